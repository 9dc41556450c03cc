/*
 * Shows a receivables report with filters for date range, status, customer and free text, and
 * offers Excel, PDF, printed and message exports of the same rows. Every filter change ends in
 * LoadDataLaporan, which queries the database through DatabaseHelper and rebuilds the shared
 * dtPrint table and the three totals. It then refills the grid and the four summary cards from
 * that data. The export, print and message handlers read only dtPrint, the totals or the card
 * labels, so they always reflect the most recent load. The paged print routine keeps its position
 * in fields that ResetPrintEngine clears at the start of every print job.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using ClosedXML.Excel;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Font = System.Drawing.Font;
using Rectangle = System.Drawing.Rectangle;
using Image = System.Drawing.Image;
using GalsaNo.Helpers;
using MaterialSkin.Controls;
using System.Globalization;

namespace GalsaNo
{
    /// <summary>
    /// MaterialSkin form that builds its layout in code in InitializeComponent and wires all
    /// behaviour in its constructor.
    /// </summary>
    public class Frm_LaporanPiutang : MaterialForm
    {
        // ==========================================
        // PROTOKOL RENDER & BOOTSTRAP UI GLOBAL
        // ==========================================
        public void KunciWarnaHeader()
        {
            // Reapplies background colours, the title style and the icon. It runs on Load, on
            // every Activated and whenever the form becomes visible, so these values are set again
            // each time the form is shown or activated.
            var warnaKustom = Color.FromArgb(243, 244, 246);
            this.BackColor = warnaKustom;
            pnlMainBackground.BackColor = warnaKustom;

            mcFilter.BackColor = Color.White;
            mcGrid.BackColor = Color.White;
            pnlFooter.BackColor = Color.FromArgb(248, 249, 250);
            dgvLaporan.BackgroundColor = Color.White;
            mcCard1.BackColor = Color.White; 
            mcCard2.BackColor = Color.White;
            mcCard3.BackColor = Color.White;
            mcCard4.BackColor = Color.White;

            lblJudul.BackColor = Color.Transparent;
            lblJudul.ForeColor = Color.FromArgb(31, 41, 55);
            lblJudul.Font = new Font("Roboto", 13.8f, FontStyle.Bold);
            // The leading spaces push the title text to the right, leaving room for the 48x48 icon
            // that is drawn at the left through ImageAlign.
            lblJudul.Text = "            LAPORAN PIUTANG";
            lblJudul.TextAlign = ContentAlignment.MiddleLeft;
            lblJudul.ImageAlign = ContentAlignment.MiddleLeft;
            lblJudul.Padding = new Padding(0);

            // A missing or unreadable icon file is ignored, and the label keeps showing its text
            // with whatever image it already had.
            try {
                string path = Path.Combine(Path.Combine(Application.StartupPath, "Icons"), "icon_lappiutang.png");
                if (File.Exists(path)) {
                    // The label keeps the resized Bitmap, so the image read from the file can be
                    // disposed when the using block ends.
                    using (Image sumberIcon = Image.FromFile(path)) {
                        // The previous icon is disposed only after the new one is assigned. This
                        // method runs on every activation, so without this step each call would
                        // leave behind an undisposed bitmap.
                        Image iconLama = lblJudul.Image;
                        lblJudul.Image = new Bitmap(sumberIcon, new Size(48, 48));
                        if (iconLama != null) iconLama.Dispose();
                    }
                }
            } catch { }
        }

        public Frm_LaporanPiutang()
        {
            InitializeComponent();
            // Removes the MaterialForm status and action bars and the padding, so
            // pnlMainBackground fills the whole client area.
            this.FormStyle = MaterialForm.FormStyles.StatusAndActionBar_None;
            this.Padding = new Padding(0);

            // Both handlers reapply the header styling whenever the form is shown or regains
            // focus.
            this.VisibleChanged += (s, e) => { if (this.Visible) KunciWarnaHeader(); };
            this.Activated += (s, e) => KunciWarnaHeader();

            this.Load += new EventHandler(Frm_LaporanPiutang_Load);
            // Each date, status or customer change reloads at once. While the customer combo has
            // no selected item, LoadDataLaporan returns immediately, so events fired during setup
            // run no query.
            dtpAwal.ValueChanged += (s, e) => LoadDataLaporan();
            dtpAkhir.ValueChanged += (s, e) => LoadDataLaporan();
            cmbStatus.SelectedIndexChanged += (s, e) => LoadDataLaporan();
            cmbPelanggan.SelectedIndexChanged += (s, e) => LoadDataLaporan();

            // Debounces typing in the search box. Each keystroke restarts a 300 ms timer, so the
            // query runs once, 300 ms after the last key is pressed.
            System.Windows.Forms.Timer tmr = new System.Windows.Forms.Timer { Interval = 300 };
            tmr.Tick += (s, e) => { tmr.Stop(); LoadDataLaporan(); };
            txtCari.TextChanged += (s, e) => { tmr.Stop(); tmr.Start(); };
            txtCari.KeyDown += (s, e) => { 
                // Enter skips the wait. The timer is stopped so the pending tick cannot run a
                // second, duplicate reload.
                if (e.KeyCode == Keys.Return) 
                { 
                    // Marks Enter as handled, so the text box does no default processing of the
                    // key.
                    e.Handled = true; 
                    tmr.Stop(); 
                    LoadDataLaporan(); 
                } 
            };

            btnExcel.Click += new EventHandler(BtnExcel_Click);
            btnWhatsApp.Click += new EventHandler(BtnWhatsApp_Click);
            btnPreview.Click += new EventHandler(BtnPreview_Click);
            btnCetak.Click += new EventHandler(BtnCetak_Click);
            btnPDF.Click += new EventHandler(BtnPdf_Click);
            // Custom painting draws the header separators, the "Rp" amounts and the coloured
            // status text; see DgvLaporan_CellPainting.
            dgvLaporan.CellPainting += new DataGridViewCellPaintingEventHandler(DgvLaporan_CellPainting);
            
            // This selection fires SelectedIndexChanged. The customer combo is not bound yet at
            // this point, so LoadDataLaporan returns without querying, and the first real load
            // happens in the Load handler.
            if (cmbStatus.Items.Contains("SEMUA STATUS")) cmbStatus.SelectedItem = "SEMUA STATUS";
        }

        // ==========================================
        // UI CONTROLS
        // ==========================================
        private Panel pnlMainBackground;
        private TableLayoutPanel tlpMain;
        private MaterialCard mcFilter;
        private TableLayoutPanel tlpFilter;
        private Panel pnlMetrics;
        private TableLayoutPanel tlpCards; 
        /// <summary>
        /// Each card sits inside its own padded container panel, which takes one quarter-width cell
        /// of tlpCards.
        /// </summary>
        private Panel pnlCard1_Container, pnlCard2_Container, pnlCard3_Container, pnlCard4_Container;
        private MaterialCard mcCard1, mcCard2, mcCard3, mcCard4; 
        private System.Windows.Forms.Label lblTit1, lblTit2, lblTit3, lblTit4;
        private System.Windows.Forms.Label lblVal1, lblVal2, lblVal3, lblVal4;
        private MaterialCard mcGrid;
        private Panel pnlFooter;
        private System.Windows.Forms.Label lblJudul;
        private Panel pnlTanggalContainer;
        private TableLayoutPanel tlpTanggalSub;
        private System.Windows.Forms.DateTimePicker dtpAwal;
        private System.Windows.Forms.Label lblSampai;
        private System.Windows.Forms.DateTimePicker dtpAkhir;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ComboBox cmbStatus;
        private System.Windows.Forms.Label lblPelanggan;
        private System.Windows.Forms.ComboBox cmbPelanggan;
        private System.Windows.Forms.Label lblCari;
        private System.Windows.Forms.TextBox txtCari;
        private TableLayoutPanel tlpFooterButtons; 
        private MaterialButton btnWhatsApp, btnExcel, btnPDF, btnPreview, btnCetak;
        private System.Windows.Forms.DataGridView dgvLaporan;

        // PRINT ENGINE VARIABLES
        private DataTable dtPrint; private int printCurrentRowIndex = 0; private int printPageNumber = 1; private int printTotalPages = 0;
        /// <summary>
        /// Shared state for every output. dtPrint and the three totals are rebuilt by each
        /// LoadDataLaporan. The row index, page number, page count and summary flag carry over
        /// between PrintPage calls of one job and are reset by ResetPrintEngine.
        /// </summary>
        private bool isSummaryPrinted = false; private double totalPiutangPrint = 0; private double totalTerbayarPrint = 0; private double totalSisaPrint = 0;
        /// <summary>
        /// Default store name, kept until AmbilNamaToko reads a setting. It appears in report
        /// titles, export file names and the message text.
        /// </summary>
        private string namaTokoDinamis = "MITARA APOTEK";

        private void Frm_LaporanPiutang_Load(object sender, EventArgs e)
        {
            // The grid columns must exist before LoadDataLaporan adds rows to them by position.
            SetupGridAesthetic();
            AmbilNamaToko();
            // The customer combo is bound before the dates are set, so the ValueChanged reloads
            // triggered below pass the SelectedItem guard.
            LoadComboBoxPelanggan();
            
            dtpAwal.Format = DateTimePickerFormat.Custom; dtpAwal.CustomFormat = "dd MMM yyyy";
            dtpAkhir.Format = DateTimePickerFormat.Custom; dtpAkhir.CustomFormat = "dd MMM yyyy";
            // The default range runs from the first day of the current month to today. Assigning
            // Value fires ValueChanged, but only when the value actually changes.
            dtpAwal.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtpAkhir.Value = DateTime.Now.Date;
            
            // The explicit load ensures data appears even if neither date assignment changed a
            // picker value.
            LoadDataLaporan();
            KunciWarnaHeader();
        }

        private void AmbilNamaToko()
        {
            try
            {
                // LIMIT 1 takes the first settings row, and the name is upper-cased. If no row is
                // returned or the query fails, the default name stays.
                DataTable dt = DatabaseHelper.ExecuteQuery("SELECT NamaToko FROM SettingToko LIMIT 1");
                if (dt.Rows.Count > 0) namaTokoDinamis = dt.Rows[0]["NamaToko"].ToString().ToUpper();
            }
            catch { }
        }

        // 🔥 AMBIL DATA PELANGGAN BERDASARKAN TABEL CUSTOMERS (Bukan Pemasok)
        private void LoadComboBoxPelanggan()
        {
            try
            {
                // Menarik daftar pelanggan dari tabel Customers
                DataTable dt = DatabaseHelper.ExecuteQuery("SELECT CustomerID, Nama_Pelanggan FROM Customers ORDER BY Nama_Pelanggan ASC");
                // A placeholder row with CustomerID 0 is inserted at index 0 after the sorted
                // query, so it always heads the list. LoadDataLaporan reads ID 0 as "no customer
                // filter".
                DataRow dummy = dt.NewRow(); dummy["CustomerID"] = 0; dummy["Nama_Pelanggan"] = "SEMUA PELANGGAN"; dt.Rows.InsertAt(dummy, 0);
                
                // Binding the DataSource can raise SelectedIndexChanged, which reloads the report
                // with whatever dates the pickers hold at that moment.
                cmbPelanggan.DataSource = dt; cmbPelanggan.DisplayMember = "Nama_Pelanggan"; cmbPelanggan.ValueMember = "CustomerID";
                // Selecting index 0 starts the report on the all-customers placeholder. If loading
                // fails, the catch leaves the combo unbound, so LoadDataLaporan keeps returning
                // early.
                if (cmbPelanggan.Items.Count > 0) cmbPelanggan.SelectedIndex = 0;
            }
            catch { }
        }

        private void SetupGridAesthetic()
        {
            // Columns are defined by hand and rows are added by value, not bound. The column names
            // are what CellPainting checks, and the column order must match the positional
            // Rows.Add in LoadDataLaporan. Keterangan is not shown in the grid.
            dgvLaporan.Columns.Clear(); dgvLaporan.AutoGenerateColumns = false; dgvLaporan.AllowUserToAddRows = false; dgvLaporan.ReadOnly = true;
            dgvLaporan.BackgroundColor = Color.White; dgvLaporan.BorderStyle = BorderStyle.None;
            dgvLaporan.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal; dgvLaporan.EnableHeadersVisualStyles = false; dgvLaporan.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvLaporan.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56); dgvLaporan.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgvLaporan.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 9.5f, FontStyle.Bold); dgvLaporan.ColumnHeadersHeight = 50; dgvLaporan.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; dgvLaporan.RowHeadersVisible = false;
            // The 35-pixel row template set here replaces the 40 set in InitializeComponent.
            dgvLaporan.RowTemplate.Height = 35; dgvLaporan.DefaultCellStyle.Font = new Font("Segoe UI", 9.5f);
            dgvLaporan.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(248, 249, 250); dgvLaporan.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            dgvLaporan.Columns.Add("Tanggal", "Tanggal"); dgvLaporan.Columns["Tanggal"].Width = 130; dgvLaporan.Columns["Tanggal"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvLaporan.Columns.Add("NoBukti", "No Bukti"); dgvLaporan.Columns["NoBukti"].Width = 140; dgvLaporan.Columns["NoBukti"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvLaporan.Columns.Add("Pelanggan", "Nama Pelanggan"); dgvLaporan.Columns["Pelanggan"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill; dgvLaporan.Columns["Pelanggan"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft; // 🔥 Teks Rata Kiri Permanen
            dgvLaporan.Columns.Add("Total", "Total Piutang"); dgvLaporan.Columns["Total"].Width = 150; dgvLaporan.Columns["Total"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvLaporan.Columns.Add("Terbayar", "Telah Dibayar"); dgvLaporan.Columns["Terbayar"].Width = 150; dgvLaporan.Columns["Terbayar"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // These column styles only supply the font. CellPainting draws the Sisa and Status
            // text itself, using e.CellStyle.Font.
            dgvLaporan.Columns.Add("Sisa", "Sisa Piutang"); dgvLaporan.Columns["Sisa"].Width = 150; dgvLaporan.Columns["Sisa"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; dgvLaporan.Columns["Sisa"].DefaultCellStyle.Font = new Font("Segoe UI", 9.5f, FontStyle.Bold);
            dgvLaporan.Columns.Add("Status", "Status"); dgvLaporan.Columns["Status"].Width = 130; dgvLaporan.Columns["Status"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; dgvLaporan.Columns["Status"].DefaultCellStyle.Font = new Font("Segoe UI", 9.5f, FontStyle.Bold);
        }

        // 🔥 KUNCI MUTLAK: MENGGUNAKAN TABEL DATABASE PIUTANG
        private void LoadDataLaporan()
        {
            // Guard for events that fire before the customer combo is bound or has a selection.
            if (cmbPelanggan.SelectedItem == null) return;

            // Hard-coded time parts turn the pickers into whole days, and the time of day held by
            // each picker is ignored. The invariant culture keeps the yyyy-MM-dd digits and
            // separators fixed. If the start is later than the end, BETWEEN matches nothing.
            string tglAwal = dtpAwal.Value.ToString("yyyy-MM-dd 00:00:00", CultureInfo.InvariantCulture);
            string tglAkhir = dtpAkhir.Value.ToString("yyyy-MM-dd 23:59:59", CultureInfo.InvariantCulture);
            // The search text goes inside a PostgreSQL E'...' literal, where a backslash is an
            // escape character. Backslashes and single quotes are therefore doubled so each stands
            // for itself.
            string cariTulis = txtCari.Text.Trim().Replace("\\", "\\\\").Replace("'", "''");
            // The status filter is the combo text itself, compared below with the literal "SEMUA
            // STATUS".
            string statusPilih = cmbStatus.Text;
            
            int idPelangganDipilih = 0;
            // The customer ID is read from the bound DataRowView, with SelectedValue as a
            // fallback. If TryParse fails, the value stays 0, which means all customers.
            if (cmbPelanggan.SelectedItem is DataRowView drv) int.TryParse(drv["CustomerID"].ToString(), out idPelangganDipilih);
            else if (cmbPelanggan.SelectedValue != null) int.TryParse(cmbPelanggan.SelectedValue.ToString(), out idPelangganDipilih);

            // The LEFT JOIN keeps receivables whose customer has no row in Customers; these are
            // labelled 'UMUM'. A NULL invoice number shows as '-'.
            string q = $@"
                SELECT p.Tanggal_Hutang AS Tanggal, COALESCE(p.InvoiceNo, '-') AS NoBukti, 
                       COALESCE(c.Nama_Pelanggan, 'UMUM') AS NamaPelanggan, 
                       p.Keterangan, p.Total_Piutang, p.Terbayar, p.Sisa_Piutang, p.Status 
                FROM Piutang p
                LEFT JOIN Customers c ON p.CustomerID = c.CustomerID
                WHERE p.Tanggal_Hutang BETWEEN '{tglAwal}' AND '{tglAkhir}' ";

            // Filters by customer only for a real ID, never for the placeholder 0.
            if (idPelangganDipilih != 0) q += $" AND p.CustomerID = {idPelangganDipilih} ";
            // Matches the stored Status exactly, for example 'LUNAS' or 'BELUM LUNAS'.
            if (statusPilih != "SEMUA STATUS") q += $" AND p.Status = '{statusPilih}' ";
            // ILIKE matches the text anywhere in the invoice, the description or the customer
            // name, without regard to case. Rows without a joined customer have a NULL name, so
            // they can match only on invoice or description.
            if (!string.IsNullOrEmpty(cariTulis)) q += $" AND (COALESCE(p.InvoiceNo, '') ILIKE E'%{cariTulis}%' OR p.Keterangan ILIKE E'%{cariTulis}%' OR c.Nama_Pelanggan ILIKE E'%{cariTulis}%') ";
            
            // Ascending date order is kept by the grid, Excel, PDF and print output alike, since
            // all of them read dtPrint.
            q += " ORDER BY p.Tanggal_Hutang ASC";

            DataTable dtRaw = DatabaseHelper.ExecuteQuery(q);
            
            // A fresh table on every load. It keeps Keterangan, which only the Excel export shows.
            // Dates are stored as formatted text, and amounts as doubles.
            dtPrint = new DataTable();
            dtPrint.Columns.Add("Tanggal", typeof(string)); dtPrint.Columns.Add("NoBukti", typeof(string)); 
            dtPrint.Columns.Add("Pelanggan", typeof(string)); dtPrint.Columns.Add("Keterangan", typeof(string)); 
            dtPrint.Columns.Add("Total", typeof(double)); dtPrint.Columns.Add("Terbayar", typeof(double)); 
            dtPrint.Columns.Add("Sisa", typeof(double)); dtPrint.Columns.Add("Status", typeof(string));

            // The totals must be zeroed here, or they would add up across reloads.
            totalPiutangPrint = 0; totalTerbayarPrint = 0; totalSisaPrint = 0;

            foreach (DataRow r in dtRaw.Rows)
            {
                double total = Convert.ToDouble(r["Total_Piutang"]);
                double terbayar = Convert.ToDouble(r["Terbayar"]);
                // Sisa is summed from the stored Sisa_Piutang column, not worked out as total
                // minus paid. For example, rows with totals 100000 and 50000 and payments 40000
                // and 50000 give totals of 150000 and 90000, plus the sum of the two stored Sisa
                // values.
                double sisa = Convert.ToDouble(r["Sisa_Piutang"]);

                totalPiutangPrint += total;
                totalTerbayarPrint += terbayar;
                totalSisaPrint += sisa;

                // The date is formatted once, as dd-MMM-yy HH:mm in the current culture, and every
                // output shows it as given. Status is upper-cased, which is the form the "LUNAS"
                // check in CellPainting compares against.
                dtPrint.Rows.Add(
                    Convert.ToDateTime(r["Tanggal"]).ToString("dd-MMM-yy HH:mm"),
                    r["NoBukti"], r["NamaPelanggan"], r["Keterangan"],
                    total, terbayar, sisa, r["Status"].ToString().ToUpper()
                );
            }

            // The grid is refilled from dtPrint rather than dtRaw, so what is on screen and what
            // is exported always match.
            dgvLaporan.Rows.Clear();
            foreach (DataRow r in dtPrint.Rows)
            {
                // The value order must follow the grid columns: Tanggal, NoBukti, Pelanggan,
                // Total, Terbayar, Sisa, Status.
                dgvLaporan.Rows.Add(
                    r["Tanggal"], r["NoBukti"], r["Pelanggan"],
                    r["Total"], r["Terbayar"], r["Sisa"],
                    r["Status"]
                );
            }

            // Leaves no row highlighted after a reload.
            dgvLaporan.ClearSelection();

            // UPDATE ANGKA INFO CARD
            lblVal1.Text = (dtPrint.Rows.Count).ToString("N0", CultureInfo.GetCultureInfo("id-ID")) + " Trx";
            lblVal2.Text = "Rp " + totalPiutangPrint.ToString("N0", CultureInfo.GetCultureInfo("id-ID"));
            lblVal3.Text = "Rp " + totalTerbayarPrint.ToString("N0", CultureInfo.GetCultureInfo("id-ID"));
            lblVal4.Text = "Rp " + totalSisaPrint.ToString("N0", CultureInfo.GetCultureInfo("id-ID"));
        }

        private void DgvLaporan_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Header cells (row -1) draw their normal background and text, then a white vertical
            // separator on the right edge, inset 10 px top and bottom. The last column gets no
            // separator.
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                e.PaintBackground(e.CellBounds, true);
                e.PaintContent(e.CellBounds);
                if (e.ColumnIndex < dgvLaporan.Columns.Count - 1)
                {
                    using (Pen pPen = new Pen(Color.White, 1.0f)) e.Graphics.DrawLine(pPen, e.CellBounds.Right - 1, e.CellBounds.Top + 10, e.CellBounds.Right - 1, e.CellBounds.Bottom - 10);
                }
                // Handled stops the grid from painting the header again on top.
                e.Handled = true; return;
            }
            // Other negative row indices keep the default painting.
            if (e.RowIndex < 0) return;

            string colName = dgvLaporan.Columns[e.ColumnIndex].Name;
            // Money cells are split into a "Rp" prefix in a 30 px box 5 px from the left and a
            // bold, right-aligned number ending 10 px before the right edge. A null value falls
            // through to default painting.
            if (colName == "Total" || colName == "Terbayar" || colName == "Sisa")
            {
                if (e.Value != null)
                {
                    e.PaintBackground(e.CellBounds, true);
                    // The cell holds a double. Its current-culture string parses back in the same
                    // culture, and any failure leaves 0.
                    double val = 0; double.TryParse(e.Value.ToString(), out val);
                    // N0 here uses the current culture, unlike the cards, which force id-ID.
                    string f = val.ToString("N0");
                    Rectangle rcRp = new Rectangle(e.CellBounds.X + 5, e.CellBounds.Y, 30, e.CellBounds.Height);
                    Rectangle rcAngka = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 10, e.CellBounds.Height);
                    Color warna = Color.Black;
                    // Only positive amounts are coloured: Sisa 25000 is drawn red and Terbayar
                    // 25000 dark green, while any zero value stays black.
                    if (colName == "Sisa" && val > 0) warna = Color.Red;
                    else if (colName == "Terbayar" && val > 0) warna = Color.DarkGreen;
                    TextRenderer.DrawText(e.Graphics, "Rp", e.CellStyle.Font, rcRp, warna, TextFormatFlags.VerticalCenter);
                    TextRenderer.DrawText(e.Graphics, f, new Font(e.CellStyle.Font, FontStyle.Bold), rcAngka, warna, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                    // Only the border is painted after the custom text, so the grid's own text for
                    // this cell is never drawn.
                    e.Paint(e.CellBounds, DataGridViewPaintParts.Border); e.Handled = true;
                }
            }
            else if (colName == "Status" && e.Value != null)
            {
                e.PaintBackground(e.CellBounds, true);
                string stat = e.Value.ToString().ToUpper();
                // Any status other than exactly "LUNAS", including "BELUM LUNAS", gets the second
                // colour.
                Color wr = stat == "LUNAS" ? Color.FromArgb(46, 204, 113) : Color.FromArgb(231, 76, 60);
                TextRenderer.DrawText(e.Graphics, stat, e.CellStyle.Font, e.CellBounds, wr, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                e.Paint(e.CellBounds, DataGridViewPaintParts.Border); e.Handled = true;
            }
        }

        /// <summary>
        /// Both dates use id-ID long month names, upper-cased, with no leading zero on the day.
        /// Excel, PDF, print and the message all share this line.
        /// </summary>
        private string GetPeriodeText() { return "PERIODE : " + dtpAwal.Value.ToString("d MMMM yyyy", new CultureInfo("id-ID")).ToUpper() + " s/d " + dtpAkhir.Value.ToString("d MMMM yyyy", new CultureInfo("id-ID")).ToUpper(); }
        /// <summary>
        /// The file name is the store name with its spaces removed, then a ddMMyy_HHmm timestamp,
        /// then the extension, so exports made in different minutes get distinct default names.
        /// </summary>
        private string GenerateNamaFile(string formatExt) { string cleanToko = namaTokoDinamis.Replace(" ", ""); return $"LapPiutang_{cleanToko}_{System.DateTime.Now.ToString("ddMMyy_HHmm")}{formatExt}"; }

        // --- ENGINE EXPORT ---
        private void BtnExcel_Click(object sender, EventArgs e)
        {
            // Exports what the last load put in dtPrint, not what the filter controls show now.
            if (dtPrint == null || dtPrint.Rows.Count == 0) { MessageBox.Show("Tidak ada data untuk diexport!"); return; }
            SaveFileDialog sfd = new SaveFileDialog { Filter = "Excel Workbook|*.xlsx", FileName = GenerateNamaFile(".xlsx") };
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    using (XLWorkbook wb = new XLWorkbook())
                    {
                        var ws = wb.Worksheets.Add("Laporan Piutang");
                        // Rows 1 and 2 are merged across columns A to H for the title and period.
                        // Row 3 stays empty, headers go in row 4 and data starts in row 5.
                        ws.Cell(1, 1).Value = "LAPORAN PIUTANG PELANGGAN - " + namaTokoDinamis; ws.Range(1, 1, 1, 8).Merge().Style.Font.SetBold().Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                        ws.Cell(2, 1).Value = GetPeriodeText(); ws.Range(2, 1, 2, 8).Merge().Style.Font.SetBold().Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);

                        int r = 4;
                        // Eight columns, including KETERANGAN, which the grid, the PDF and the
                        // printout leave out.
                        string[] hd = { "TANGGAL", "NO BUKTI", "NAMA PELANGGAN", "KETERANGAN", "TOTAL PIUTANG", "TELAH DIBAYAR", "SISA PIUTANG", "STATUS" };
                        for (int i = 0; i < hd.Length; i++) ws.Cell(r, i + 1).Value = hd[i];
                        ws.Range(r, 1, r, 8).Style.Font.SetBold().Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center).Alignment.SetVertical(XLAlignmentVerticalValues.Center).Fill.SetBackgroundColor(XLColor.LightGray);
                        ws.Range(r, 1, r, 8).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin).Border.SetInsideBorder(XLBorderStyleValues.Thin);

                        int row = 5;
                        foreach (DataRow dr in dtPrint.Rows)
                        {
                            ws.Cell(row, 1).Value = dr["Tanggal"].ToString(); ws.Cell(row, 1).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                            ws.Cell(row, 2).Value = dr["NoBukti"].ToString(); ws.Cell(row, 2).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                            ws.Cell(row, 3).Value = dr["Pelanggan"].ToString();
                            ws.Cell(row, 4).Value = dr["Keterangan"].ToString();
                            
                            // Amounts are written as numbers with an accounting format that adds
                            // "Rp", so they stay numeric in the sheet.
                            double t = Convert.ToDouble(dr["Total"]); double p = Convert.ToDouble(dr["Terbayar"]); double s = Convert.ToDouble(dr["Sisa"]);
                            ws.Cell(row, 5).Value = t; ws.Cell(row, 5).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-";
                            ws.Cell(row, 6).Value = p; ws.Cell(row, 6).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-";
                            ws.Cell(row, 7).Value = s; ws.Cell(row, 7).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-"; ws.Cell(row, 7).Style.Font.SetBold();
                            
                            string stat = dr["Status"].ToString();
                            ws.Cell(row, 8).Value = stat; ws.Cell(row, 8).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center).Font.SetBold();
                            row++;
                        }
                        // The total row follows the last data row directly. With 3 data rows in
                        // rows 5 to 7, the totals land in row 8.
                        ws.Range(row, 1, row, 4).Merge().Value = "TOTAL KESELURUHAN"; 
                        ws.Range(row, 1, row, 4).Style.Font.SetBold().Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);
                        ws.Cell(row, 5).Value = totalPiutangPrint; ws.Cell(row, 5).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-"; ws.Cell(row, 5).Style.Font.SetBold();
                        ws.Cell(row, 6).Value = totalTerbayarPrint; ws.Cell(row, 6).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-"; ws.Cell(row, 6).Style.Font.SetBold();
                        ws.Cell(row, 7).Value = totalSisaPrint; ws.Cell(row, 7).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-"; ws.Cell(row, 7).Style.Font.SetBold();
                        
                        // The borders span from the header row 4 to the total row, so they grow
                        // with the data.
                        ws.Range(4, 1, row, 8).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin).Border.SetInsideBorder(XLBorderStyleValues.Thin); ws.Range(4, 1, row, 8).Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
                        // Column widths are fitted after all values are written, so titles, data
                        // and totals are all measured.
                        ws.Columns().AdjustToContents();
                        // The workbook is written only here. An exception raised earlier goes to
                        // the catch below, and the success message is not shown.
                        wb.SaveAs(sfd.FileName);
                    }
                    MessageBox.Show("Sukses Export ke Excel!", "Berhasil", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    System.Diagnostics.Process.Start(sfd.FileName);
                }
                catch (Exception ex) { MessageBox.Show("Error Excel: " + ex.Message, "Error"); }
            }
        }

        private void BtnPdf_Click(object sender, EventArgs e)
        {
            // Returns silently on empty data, while the Excel export shows a message.
            if (dtPrint == null || dtPrint.Rows.Count == 0) return;
            SaveFileDialog sfd = new SaveFileDialog { Filter = "PDF Document|*.pdf", FileName = GenerateNamaFile(".pdf") };
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // A4 rotated to landscape, with 20-point left and right margins and 30-point
                    // top and bottom margins.
                    iTextSharp.text.Document pdfDoc = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4.Rotate(), 20, 20, 30, 30);
                    // The writer takes the stream. The file is complete only after pdfDoc.Close
                    // below, which runs before the file is opened.
                    PdfWriter.GetInstance(pdfDoc, new FileStream(sfd.FileName, FileMode.Create));
                    pdfDoc.Open();

                    Paragraph title = new Paragraph("LAPORAN PIUTANG PELANGGAN (" + namaTokoDinamis + ")", FontFactory.GetFont("Helvetica-Bold", 14)); title.Alignment = Element.ALIGN_CENTER; pdfDoc.Add(title);
                    Paragraph sub = new Paragraph(GetPeriodeText() + "\n\n", FontFactory.GetFont("Helvetica-Bold", 12)); sub.Alignment = Element.ALIGN_CENTER; pdfDoc.Add(sub);

                    // Seven columns with relative widths that add up to 18, so the customer column
                    // gets 3.5/18, about 19 percent.
                    PdfPTable table = new PdfPTable(7) { WidthPercentage = 100 };
                    table.SetWidths(new float[] { 2.5f, 2.5f, 3.5f, 2.5f, 2.5f, 2.5f, 2.0f });
                    // fontS has the same settings as fontH and is used for the Sisa, status and
                    // total cells.
                    iTextSharp.text.Font fontH = FontFactory.GetFont("Helvetica-Bold", 8); iTextSharp.text.Font fontN = FontFactory.GetFont("Helvetica", 8); iTextSharp.text.Font fontS = FontFactory.GetFont("Helvetica-Bold", 8);

                    string[] headers = { "TANGGAL", "NO BUKTI", "PELANGGAN", "TOTAL (Rp)", "DIBAYAR (Rp)", "SISA (Rp)", "STATUS" };
                    foreach (string h in headers) { PdfPCell cell = new PdfPCell(new Phrase(h, fontH)) { BackgroundColor = BaseColor.LIGHT_GRAY, HorizontalAlignment = Element.ALIGN_CENTER, VerticalAlignment = Element.ALIGN_MIDDLE, Padding = 6 }; table.AddCell(cell); }

                    foreach (DataRow r in dtPrint.Rows)
                    {
                        table.AddCell(new PdfPCell(new Phrase(r["Tanggal"].ToString(), fontN)) { HorizontalAlignment = Element.ALIGN_CENTER });
                        table.AddCell(new PdfPCell(new Phrase(r["NoBukti"].ToString(), fontN)) { HorizontalAlignment = Element.ALIGN_CENTER });
                        table.AddCell(new PdfPCell(new Phrase(r["Pelanggan"].ToString(), fontN)));
                        table.AddCell(new PdfPCell(new Phrase(Convert.ToDouble(r["Total"]).ToString("N0"), fontN)) { HorizontalAlignment = Element.ALIGN_RIGHT });
                        table.AddCell(new PdfPCell(new Phrase(Convert.ToDouble(r["Terbayar"]).ToString("N0"), fontN)) { HorizontalAlignment = Element.ALIGN_RIGHT });
                        table.AddCell(new PdfPCell(new Phrase(Convert.ToDouble(r["Sisa"]).ToString("N0"), fontS)) { HorizontalAlignment = Element.ALIGN_RIGHT });
                        table.AddCell(new PdfPCell(new Phrase(r["Status"].ToString(), fontS)) { HorizontalAlignment = Element.ALIGN_CENTER });
                    }

                    // The total row uses three cells spanning the first three columns, three total
                    // cells and one empty gray cell, so it fills all seven columns.
                    table.AddCell(new PdfPCell(new Phrase("TOTAL KESELURUHAN", fontS)) { Colspan = 3, HorizontalAlignment = Element.ALIGN_RIGHT, BackgroundColor = BaseColor.LIGHT_GRAY, Padding = 6 });
                    table.AddCell(new PdfPCell(new Phrase(totalPiutangPrint.ToString("N0"), fontS)) { HorizontalAlignment = Element.ALIGN_RIGHT, BackgroundColor = BaseColor.LIGHT_GRAY, Padding = 6 });
                    table.AddCell(new PdfPCell(new Phrase(totalTerbayarPrint.ToString("N0"), fontS)) { HorizontalAlignment = Element.ALIGN_RIGHT, BackgroundColor = BaseColor.LIGHT_GRAY, Padding = 6 });
                    table.AddCell(new PdfPCell(new Phrase(totalSisaPrint.ToString("N0"), fontS)) { HorizontalAlignment = Element.ALIGN_RIGHT, BackgroundColor = BaseColor.LIGHT_GRAY, Padding = 6 });
                    table.AddCell(new PdfPCell(new Phrase("", fontS)) { BackgroundColor = BaseColor.LIGHT_GRAY });

                    pdfDoc.Add(table);
                    // The print timestamp uses id-ID month names.
                    Paragraph foot = new Paragraph("\nDicetak tanggal: " + System.DateTime.Now.ToString("dd MMMM yyyy HH:mm", new CultureInfo("id-ID")), FontFactory.GetFont("Helvetica-Oblique", 8)); pdfDoc.Add(foot);
                    pdfDoc.Close();
                    System.Diagnostics.Process.Start(sfd.FileName);
                }
                catch (Exception ex) { MessageBox.Show("Error PDF: " + ex.Message, "Error"); }
            }
        }

        private void FormatKertasPrint(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics; Font headerFont = new Font("Segoe UI", 12, FontStyle.Bold); Font tableHeaderFont = new Font("Segoe UI", 8.5f, FontStyle.Bold); Font rowFont = new Font("Segoe UI", 8.5f);
            StringFormat centerFmt = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap }; 
            StringFormat leftFmt = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };
            StringFormat rightFmt = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };

            // The column widths add up to 1115, and the table is centred on the page. For a page
            // 1169 wide, startX is (1169 - 1115) / 2 = 27.
            int tableWidth = 1115; int startX = (e.PageBounds.Width - tableWidth) / 2; int startY = 40;
            
            // The page count is estimated only on the first page of a job, because
            // ResetPrintEngine sets it to 0. It simulates 160 for the top block plus 25 per row,
            // starting a new page whenever the height passes MarginBounds.Bottom - 40, except
            // after the last row.
            if (printTotalPages == 0)
            {
                int estH = 160; printTotalPages = 1;
                for (int i = 0; i < dtPrint.Rows.Count; i++) { estH += 25; if (estH > e.MarginBounds.Bottom - 40 && i < dtPrint.Rows.Count - 1) { printTotalPages++; estH = 160; } }
                // If the last page's estimated height passes Bottom - 65, another page is counted.
                if (estH > e.MarginBounds.Bottom - 65) printTotalPages++;
            }

            // Titles are centred on the page centre. With centerFmt, the point given is the middle
            // of the text.
            g.DrawString("LAPORAN PIUTANG PELANGGAN (" + namaTokoDinamis + ")", headerFont, Brushes.Black, e.PageBounds.Width / 2, startY, centerFmt);
            g.DrawString(GetPeriodeText(), headerFont, Brushes.Black, e.PageBounds.Width / 2, startY + 25, centerFmt);
            // The title block and the column headers are drawn on every call, so each page repeats
            // them.
            startY += 60;

            int[] colWidths = { 130, 130, 365, 130, 130, 130, 100 };
            string[] headers = { "TANGGAL", "NO BUKTI", "PELANGGAN", "TOTAL (RP)", "DIBAYAR (RP)", "SISA (RP)", "STATUS" };

            g.FillRectangle(Brushes.LightGray, startX, startY, tableWidth, 35);
            int currentX = startX;
            for (int i = 0; i < headers.Length; i++) { g.DrawRectangle(Pens.Black, currentX, startY, colWidths[i], 35); g.DrawString(headers[i], tableHeaderFont, Brushes.Black, new RectangleF(currentX, startY, colWidths[i], 35), centerFmt); currentX += colWidths[i]; }
            startY += 35;

            // Starts from printCurrentRowIndex, which keeps its value between PrintPage calls, so
            // each page continues where the last one stopped.
            while (printCurrentRowIndex < dtPrint.Rows.Count)
            {
                DataRow row = dtPrint.Rows[printCurrentRowIndex]; currentX = startX;
                string[] data = { row["Tanggal"].ToString(), row["NoBukti"].ToString(), row["Pelanggan"].ToString(), 
                                  Convert.ToDouble(row["Total"]).ToString("N0"), Convert.ToDouble(row["Terbayar"]).ToString("N0"), 
                                  Convert.ToDouble(row["Sisa"]).ToString("N0"), row["Status"].ToString() };

                for (int i = 0; i < 7; i++)
                {
                    g.DrawRectangle(Pens.Black, currentX, startY, colWidths[i], 25);
                    StringFormat currentAlign = centerFmt;
                    // Column 2 (customer) is left-aligned, columns 3 to 5 (amounts) right-aligned,
                    // and the rest centred.
                    if (i == 2) currentAlign = leftFmt; 
                    else if (i >= 3 && i <= 5) currentAlign = rightFmt; 

                    // The text is inset 3 units on each side. NoWrap with EllipsisCharacter cuts
                    // long names with an ellipsis instead of wrapping into the next row.
                    RectangleF textRect = new RectangleF(currentX + 3, startY, colWidths[i] - 6, 25);
                    Brush drawBrush = Brushes.Black;
                    g.DrawString(data[i], rowFont, drawBrush, textRect, currentAlign); currentX += colWidths[i];
                }

                printCurrentRowIndex++; startY += 25;
                // Breaks the page once startY passes MarginBounds.Bottom - 40 and rows remain. If
                // Bottom is 727, the rows start at 135, and the check first passes after 23 rows
                // (135 + 23*25 = 710). The footer is drawn, the page number advances and
                // HasMorePages asks for another call.
                if (startY > e.MarginBounds.Bottom - 40 && printCurrentRowIndex < dtPrint.Rows.Count)
                {
                    g.DrawString("Dicetak tanggal: " + System.DateTime.Now.ToString("dd MMMM yyyy HH:mm", new CultureInfo("id-ID")), rowFont, Brushes.Gray, startX, e.PageBounds.Height - 30);
                    g.DrawString($"Page {printPageNumber} of {printTotalPages}", rowFont, Brushes.Gray, new RectangleF(startX, e.PageBounds.Height - 30, tableWidth, 20), new StringFormat { Alignment = StringAlignment.Far });
                    printPageNumber++; e.HasMorePages = true; return;
                }
            }

            // The summary row is drawn only once, after the last row, and isSummaryPrinted guards
            // it.
            if (printCurrentRowIndex >= dtPrint.Rows.Count && !isSummaryPrinted)
            {
                // The label cell spans the first three columns: 130 + 130 + 365 = 625 units.
                int mergedWidth = colWidths[0] + colWidths[1] + colWidths[2];
                g.FillRectangle(Brushes.LightGray, startX, startY, tableWidth, 30);
                
                g.DrawRectangle(Pens.Black, startX, startY, mergedWidth, 30);
                g.DrawString("TOTAL KESELURUHAN (RP)", tableHeaderFont, Brushes.Black, new RectangleF(startX, startY, mergedWidth - 5, 30), rightFmt);
                
                g.DrawRectangle(Pens.Black, startX + mergedWidth, startY, colWidths[3], 30);
                g.DrawString(totalPiutangPrint.ToString("N0"), tableHeaderFont, Brushes.Black, new RectangleF(startX + mergedWidth, startY, colWidths[3] - 3, 30), rightFmt);
                
                g.DrawRectangle(Pens.Black, startX + mergedWidth + colWidths[3], startY, colWidths[4], 30);
                g.DrawString(totalTerbayarPrint.ToString("N0"), tableHeaderFont, Brushes.Black, new RectangleF(startX + mergedWidth + colWidths[3], startY, colWidths[4] - 3, 30), rightFmt);
                
                g.DrawRectangle(Pens.Black, startX + mergedWidth + colWidths[3] + colWidths[4], startY, colWidths[5], 30);
                g.DrawString(totalSisaPrint.ToString("N0"), tableHeaderFont, Brushes.Black, new RectangleF(startX + mergedWidth + colWidths[3] + colWidths[4], startY, colWidths[5] - 3, 30), rightFmt);
                
                // An empty box closes the status column, so the summary row is as wide as the
                // table.
                g.DrawRectangle(Pens.Black, startX + mergedWidth + colWidths[3] + colWidths[4] + colWidths[5], startY, colWidths[6], 30);

                isSummaryPrinted = true;
                
                g.DrawString("Dicetak tanggal: " + System.DateTime.Now.ToString("dd MMMM yyyy HH:mm", new CultureInfo("id-ID")), rowFont, Brushes.Gray, startX, e.PageBounds.Height - 30);
                g.DrawString($"Page {printPageNumber} of {printTotalPages}", rowFont, Brushes.Gray, new RectangleF(startX, e.PageBounds.Height - 30, tableWidth, 20), new StringFormat { Alignment = StringAlignment.Far });
                // Ends the job. The framework stops calling PrintPage.
                e.HasMorePages = false;
            }
        }

        /// <summary>
        /// Runs on BeginPrint before every job. A preview render and a later print from that
        /// preview use the same PrintDocument, so without this reset the second pass would start
        /// past the last row with no pages to draw.
        /// </summary>
        private void ResetPrintEngine(object sender, PrintEventArgs e)
        {
            printCurrentRowIndex = 0; printPageNumber = 1; printTotalPages = 0;
            isSummaryPrinted = false;
        }

        private void BtnPreview_Click(object sender, EventArgs e)
        {
            if (dtPrint == null || dtPrint.Rows.Count == 0) return;
            // A new landscape PrintDocument is created for each click, with the reset and page
            // handlers attached.
            PrintDocument pd = new PrintDocument(); pd.DefaultPageSettings.Landscape = true; pd.BeginPrint += ResetPrintEngine; pd.PrintPage += FormatKertasPrint;
            PrintPreviewDialog preview = new PrintPreviewDialog { Document = pd, WindowState = FormWindowState.Maximized };
            // Looks up the preview's ToolStrip and swaps its print button, found by the name
            // "printToolStripButton", for one that opens a PrintDialog first. If the button is not
            // found, the preview keeps its own.
            var ts = (ToolStrip)preview.Controls.OfType<Control>().FirstOrDefault(c => c is ToolStrip);
            if (ts != null)
            {
                var bp = ts.Items["printToolStripButton"];
                if (bp != null)
                {
                    var ni = bp.Image; ts.Items.Remove(bp);
                    // The new button reuses the original button's image.
                    var np = new ToolStripButton("", ni) { ToolTipText = "Cetak Dokumen & Pilih Printer" };
                    np.Click += (s, ev) => {
                        PrintDialog pdlg = new PrintDialog { Document = pd };
                        // pd.Print raises BeginPrint again, so printing from the preview starts
                        // from the first row.
                        if (pdlg.ShowDialog() == DialogResult.OK) pd.Print();
                    };
                    ts.Items.Insert(0, np);
                }
            }
            preview.ShowDialog();
        }

        private void BtnCetak_Click(object sender, EventArgs e)
        {
            // Same document setup as the preview. The user picks a printer, then the job prints.
            if (dtPrint == null || dtPrint.Rows.Count == 0) return;
            PrintDocument pd = new PrintDocument(); pd.DefaultPageSettings.Landscape = true; pd.BeginPrint += ResetPrintEngine; pd.PrintPage += FormatKertasPrint;
            PrintDialog pDlg = new PrintDialog { Document = pd };
            if (pDlg.ShowDialog() == DialogResult.OK) pd.Print();
        }

        private void BtnWhatsApp_Click(object sender, EventArgs e)
        {
            // Checks the grid rows instead of dtPrint; both are filled from the same load.
            if (dgvLaporan.Rows.Count == 0) return;

            StringBuilder waMsg = new StringBuilder();
            // Asterisks mark bold text in the message. The amounts are taken from the card labels,
            // so they are already in id-ID format with "Rp".
            waMsg.AppendLine($"*LAPORAN PIUTANG {namaTokoDinamis}*");
            waMsg.AppendLine(GetPeriodeText()); 
            waMsg.AppendLine("-----------------------------------");
            waMsg.AppendLine($"*TOTAL PIUTANG: {lblVal2.Text}*");
            waMsg.AppendLine($"*TOTAL DIBAYAR: {lblVal3.Text}*");
            waMsg.AppendLine($"*SISA TUNGGAKAN: {lblVal4.Text}*");
            waMsg.AppendLine("-----------------------------------");

            // EscapeDataString encodes the whole message, including its newlines, so it can be
            // passed as the text query parameter.
            string url = "https://wa.me/?text=" + Uri.EscapeDataString(waMsg.ToString());
            // UseShellExecute hands the URL to the system's default handler, which opens it.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo { FileName = url, UseShellExecute = true });
        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Disposes the components container only when it is set, then lets the base form dispose
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing) { if (disposing && (components != null)) components.Dispose(); base.Dispose(disposing); }

        // 🔥 DESAIN RAPI 4 KOLOM SEIMBANG & MASTER FONT 9.5F
        private void InitializeComponent()
        {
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
            this.lblStatus = new System.Windows.Forms.Label();
            this.cmbStatus = new System.Windows.Forms.ComboBox();
            this.lblPelanggan = new System.Windows.Forms.Label();
            this.cmbPelanggan = new System.Windows.Forms.ComboBox();
            this.lblCari = new System.Windows.Forms.Label();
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
            this.pnlCard1_Container.SuspendLayout(); this.mcCard1.SuspendLayout();
            this.pnlCard2_Container.SuspendLayout(); this.mcCard2.SuspendLayout();
            this.pnlCard3_Container.SuspendLayout(); this.mcCard3.SuspendLayout();
            this.pnlCard4_Container.SuspendLayout(); this.mcCard4.SuspendLayout();
            this.mcGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLaporan)).BeginInit();
            this.pnlFooter.SuspendLayout();
            this.tlpFooterButtons.SuspendLayout();
            this.SuspendLayout();

            this.pnlMainBackground.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            this.pnlMainBackground.Controls.Add(this.tlpMain);
            this.pnlMainBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainBackground.Location = new System.Drawing.Point(0, 0);
            this.pnlMainBackground.Margin = new System.Windows.Forms.Padding(2);
            this.pnlMainBackground.Name = "pnlMainBackground";
            this.pnlMainBackground.Padding = new System.Windows.Forms.Padding(8, 10, 8, 10);
            this.pnlMainBackground.Size = new System.Drawing.Size(1350, 788);
            this.pnlMainBackground.TabIndex = 0;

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

            this.mcFilter.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.mcFilter.Controls.Add(this.tlpFilter); this.mcFilter.Depth = 0; this.mcFilter.Dock = System.Windows.Forms.DockStyle.Fill; this.mcFilter.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.mcFilter.Location = new System.Drawing.Point(14, 14); this.mcFilter.Margin = new System.Windows.Forms.Padding(14); this.mcFilter.MouseState = MaterialSkin.MouseState.HOVER; this.mcFilter.Name = "mcFilter"; this.mcFilter.Padding = new System.Windows.Forms.Padding(8, 9, 8, 9); this.mcFilter.Size = new System.Drawing.Size(1306, 72); this.mcFilter.TabIndex = 0;
            
            this.tlpFilter.ColumnCount = 8; this.tlpFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 270F)); 
            this.tlpFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 350F)); 
            this.tlpFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F)); 
            this.tlpFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F)); 
            this.tlpFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F)); 
            this.tlpFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F)); 
            this.tlpFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F)); 
            this.tlpFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFilter.Controls.Add(this.lblJudul, 0, 0); this.tlpFilter.Controls.Add(this.pnlTanggalContainer, 1, 0); this.tlpFilter.Controls.Add(this.lblStatus, 2, 0); this.tlpFilter.Controls.Add(this.cmbStatus, 3, 0); this.tlpFilter.Controls.Add(this.lblPelanggan, 4, 0); this.tlpFilter.Controls.Add(this.cmbPelanggan, 5, 0); this.tlpFilter.Controls.Add(this.lblCari, 6, 0); this.tlpFilter.Controls.Add(this.txtCari, 7, 0);
            this.tlpFilter.Dock = System.Windows.Forms.DockStyle.Fill; this.tlpFilter.Location = new System.Drawing.Point(8, 9); this.tlpFilter.Margin = new System.Windows.Forms.Padding(2); this.tlpFilter.Name = "tlpFilter"; this.tlpFilter.RowCount = 1; this.tlpFilter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F)); this.tlpFilter.Size = new System.Drawing.Size(1290, 54); this.tlpFilter.TabIndex = 0;
            
            this.lblJudul.Dock = System.Windows.Forms.DockStyle.Fill; this.lblJudul.Font = new System.Drawing.Font("Roboto", 13.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.lblJudul.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55); this.lblJudul.Location = new System.Drawing.Point(15, 0); this.lblJudul.Margin = new System.Windows.Forms.Padding(15, 0, 0, 0); this.lblJudul.Name = "lblJudul"; this.lblJudul.Size = new System.Drawing.Size(255, 54); this.lblJudul.TabIndex = 0; this.lblJudul.Text = "            LAPORAN PIUTANG"; this.lblJudul.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            
            this.pnlTanggalContainer.Controls.Add(this.tlpTanggalSub); this.pnlTanggalContainer.Dock = System.Windows.Forms.DockStyle.Fill; this.pnlTanggalContainer.Location = new System.Drawing.Point(270, 0); this.pnlTanggalContainer.Margin = new System.Windows.Forms.Padding(0); this.pnlTanggalContainer.Name = "pnlTanggalContainer"; this.pnlTanggalContainer.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0); this.pnlTanggalContainer.Size = new System.Drawing.Size(350, 54); this.pnlTanggalContainer.TabIndex = 1;
            
            this.tlpTanggalSub.ColumnCount = 3; this.tlpTanggalSub.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F)); this.tlpTanggalSub.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F)); this.tlpTanggalSub.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpTanggalSub.Controls.Add(this.dtpAwal, 0, 0); this.tlpTanggalSub.Controls.Add(this.lblSampai, 1, 0); this.tlpTanggalSub.Controls.Add(this.dtpAkhir, 2, 0); this.tlpTanggalSub.Dock = System.Windows.Forms.DockStyle.Fill; this.tlpTanggalSub.Location = new System.Drawing.Point(4, 0); this.tlpTanggalSub.Margin = new System.Windows.Forms.Padding(2); this.tlpTanggalSub.Name = "tlpTanggalSub"; this.tlpTanggalSub.RowCount = 1; this.tlpTanggalSub.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F)); this.tlpTanggalSub.Size = new System.Drawing.Size(342, 54); this.tlpTanggalSub.TabIndex = 0;
            
            this.dtpAwal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))); this.dtpAwal.CalendarFont = new System.Drawing.Font("Segoe UI", 10F); this.dtpAwal.CustomFormat = "dd MMM yyyy"; this.dtpAwal.Font = new System.Drawing.Font("Segoe UI", 10F); this.dtpAwal.Format = System.Windows.Forms.DateTimePickerFormat.Custom; this.dtpAwal.Location = new System.Drawing.Point(2, 14); this.dtpAwal.Margin = new System.Windows.Forms.Padding(2); this.dtpAwal.Name = "dtpAwal"; this.dtpAwal.Size = new System.Drawing.Size(159, 25); this.dtpAwal.TabIndex = 0;
            this.lblSampai.Dock = System.Windows.Forms.DockStyle.Fill; this.lblSampai.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold); this.lblSampai.Location = new System.Drawing.Point(165, 0); this.lblSampai.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0); this.lblSampai.Name = "lblSampai"; this.lblSampai.Size = new System.Drawing.Size(11, 54); this.lblSampai.TabIndex = 1; this.lblSampai.Text = "-"; this.lblSampai.TextAlign = System.Drawing.ContentAlignment.MiddleCenter; 
            this.dtpAkhir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))); this.dtpAkhir.CalendarFont = new System.Drawing.Font("Segoe UI", 10F); this.dtpAkhir.CustomFormat = "dd MMM yyyy"; this.dtpAkhir.Font = new System.Drawing.Font("Segoe UI", 10F); this.dtpAkhir.Format = System.Windows.Forms.DateTimePickerFormat.Custom; this.dtpAkhir.Location = new System.Drawing.Point(180, 14); this.dtpAkhir.Margin = new System.Windows.Forms.Padding(2); this.dtpAkhir.Name = "dtpAkhir"; this.dtpAkhir.Size = new System.Drawing.Size(160, 25); this.dtpAkhir.TabIndex = 2;
            
            // 🔥 SERAGAMKAN FONT FILTER KE 9.5F
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Fill; this.lblStatus.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold); this.lblStatus.ForeColor = System.Drawing.Color.DimGray; this.lblStatus.Location = new System.Drawing.Point(623, 0); this.lblStatus.Name = "lblStatus"; this.lblStatus.Size = new System.Drawing.Size(64, 54); this.lblStatus.TabIndex = 2; this.lblStatus.Text = "Status :"; this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmbStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))); this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList; this.cmbStatus.Font = new System.Drawing.Font("Segoe UI", 9.5F); this.cmbStatus.FormattingEnabled = true; this.cmbStatus.Items.AddRange(new object[] { "SEMUA STATUS", "BELUM LUNAS", "LUNAS" }); this.cmbStatus.Location = new System.Drawing.Point(693, 14); this.cmbStatus.Name = "cmbStatus"; this.cmbStatus.Size = new System.Drawing.Size(134, 25); this.cmbStatus.TabIndex = 3;
            
            this.lblPelanggan.Dock = System.Windows.Forms.DockStyle.Fill; this.lblPelanggan.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold); this.lblPelanggan.ForeColor = System.Drawing.Color.DimGray; this.lblPelanggan.Location = new System.Drawing.Point(833, 0); this.lblPelanggan.Name = "lblPelanggan"; this.lblPelanggan.Size = new System.Drawing.Size(84, 54); this.lblPelanggan.TabIndex = 4; this.lblPelanggan.Text = "Pelanggan :"; this.lblPelanggan.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.cmbPelanggan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))); this.cmbPelanggan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList; this.cmbPelanggan.Font = new System.Drawing.Font("Segoe UI", 9.5F); this.cmbPelanggan.FormattingEnabled = true; this.cmbPelanggan.Location = new System.Drawing.Point(923, 14); this.cmbPelanggan.Name = "cmbPelanggan"; this.cmbPelanggan.Size = new System.Drawing.Size(174, 25); this.cmbPelanggan.TabIndex = 5;
            
            this.lblCari.Dock = System.Windows.Forms.DockStyle.Fill; this.lblCari.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold); this.lblCari.ForeColor = System.Drawing.Color.DimGray; this.lblCari.Location = new System.Drawing.Point(1103, 0); this.lblCari.Name = "lblCari"; this.lblCari.Size = new System.Drawing.Size(54, 54); this.lblCari.TabIndex = 6; this.lblCari.Text = "Cari :"; this.lblCari.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.txtCari.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))); this.txtCari.Font = new System.Drawing.Font("Segoe UI", 9.5F); this.txtCari.Location = new System.Drawing.Point(1163, 15); this.txtCari.Margin = new System.Windows.Forms.Padding(3, 0, 20, 0); this.txtCari.Name = "txtCari"; this.txtCari.Size = new System.Drawing.Size(107, 24); this.txtCari.TabIndex = 7;
            
            // =================================================================
            // 🔥 TATA LETAK CARD SEIMBANG (4 KOLOM)
            // =================================================================
            this.pnlMetrics.Controls.Add(this.tlpCards); 
            this.pnlMetrics.Dock = System.Windows.Forms.DockStyle.Fill; 
            this.pnlMetrics.Location = new System.Drawing.Point(0, 100); 
            this.pnlMetrics.Margin = new System.Windows.Forms.Padding(0); 
            this.pnlMetrics.Name = "pnlMetrics"; 
            this.pnlMetrics.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4); 
            this.pnlMetrics.Size = new System.Drawing.Size(1334, 81);
            this.pnlMetrics.TabIndex = 1;
            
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

            this.pnlCard1_Container.Controls.Add(this.mcCard1); 
            this.pnlCard1_Container.Dock = System.Windows.Forms.DockStyle.Fill; 
            this.pnlCard1_Container.Location = new System.Drawing.Point(2, 2); 
            this.pnlCard1_Container.Margin = new System.Windows.Forms.Padding(2); 
            this.pnlCard1_Container.Name = "pnlCard1_Container"; 
            this.pnlCard1_Container.Padding = new System.Windows.Forms.Padding(2); 
            this.pnlCard1_Container.Size = new System.Drawing.Size(328, 69);
            this.pnlCard1_Container.TabIndex = 0;
            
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
            
            this.lblVal1.Dock = System.Windows.Forms.DockStyle.Fill; 
            this.lblVal1.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Bold); 
            this.lblVal1.ForeColor = System.Drawing.Color.FromArgb(52, 152, 219); 
            this.lblVal1.Location = new System.Drawing.Point(4, 27); 
            this.lblVal1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0); 
            this.lblVal1.Name = "lblVal1"; 
            this.lblVal1.Size = new System.Drawing.Size(316, 34); 
            this.lblVal1.TabIndex = 1; 
            this.lblVal1.Text = "0 Trx"; 
            this.lblVal1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            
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
            
            this.pnlCard2_Container.Controls.Add(this.mcCard2); 
            this.pnlCard2_Container.Dock = System.Windows.Forms.DockStyle.Fill; 
            this.pnlCard2_Container.Location = new System.Drawing.Point(334, 2); 
            this.pnlCard2_Container.Margin = new System.Windows.Forms.Padding(2); 
            this.pnlCard2_Container.Name = "pnlCard2_Container"; 
            this.pnlCard2_Container.Padding = new System.Windows.Forms.Padding(2); 
            this.pnlCard2_Container.Size = new System.Drawing.Size(328, 69);
            this.pnlCard2_Container.TabIndex = 1;
            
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
            
            this.lblTit2.Dock = System.Windows.Forms.DockStyle.Top; 
            this.lblTit2.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Bold); 
            this.lblTit2.ForeColor = System.Drawing.Color.DimGray; 
            this.lblTit2.Location = new System.Drawing.Point(4, 4); 
            this.lblTit2.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0); 
            this.lblTit2.Name = "lblTit2"; 
            this.lblTit2.Size = new System.Drawing.Size(316, 23); 
            this.lblTit2.TabIndex = 0; 
            this.lblTit2.Text = "TOTAL PIUTANG KOTOR"; 
            this.lblTit2.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            
            this.pnlCard3_Container.Controls.Add(this.mcCard3); 
            this.pnlCard3_Container.Dock = System.Windows.Forms.DockStyle.Fill; 
            this.pnlCard3_Container.Location = new System.Drawing.Point(666, 2); 
            this.pnlCard3_Container.Margin = new System.Windows.Forms.Padding(2); 
            this.pnlCard3_Container.Name = "pnlCard3_Container"; 
            this.pnlCard3_Container.Padding = new System.Windows.Forms.Padding(2); 
            this.pnlCard3_Container.Size = new System.Drawing.Size(328, 69);
            this.pnlCard3_Container.TabIndex = 2;
            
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
            
            this.lblVal3.Dock = System.Windows.Forms.DockStyle.Fill; 
            this.lblVal3.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Bold); 
            this.lblVal3.ForeColor = System.Drawing.Color.FromArgb(46, 204, 113); 
            this.lblVal3.Location = new System.Drawing.Point(4, 27); 
            this.lblVal3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0); 
            this.lblVal3.Name = "lblVal3"; 
            this.lblVal3.Size = new System.Drawing.Size(316, 34); 
            this.lblVal3.TabIndex = 1; 
            this.lblVal3.Text = "Rp 0"; 
            this.lblVal3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            
            this.lblTit3.Dock = System.Windows.Forms.DockStyle.Top; 
            this.lblTit3.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Bold); 
            this.lblTit3.ForeColor = System.Drawing.Color.DimGray; 
            this.lblTit3.Location = new System.Drawing.Point(4, 4); 
            this.lblTit3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0); 
            this.lblTit3.Name = "lblTit3"; 
            this.lblTit3.Size = new System.Drawing.Size(316, 23); 
            this.lblTit3.TabIndex = 0; 
            this.lblTit3.Text = "TOTAL SUDAH TERBAYAR"; 
            this.lblTit3.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            
            this.pnlCard4_Container.Controls.Add(this.mcCard4); 
            this.pnlCard4_Container.Dock = System.Windows.Forms.DockStyle.Fill; 
            this.pnlCard4_Container.Location = new System.Drawing.Point(998, 2); 
            this.pnlCard4_Container.Margin = new System.Windows.Forms.Padding(2); 
            this.pnlCard4_Container.Name = "pnlCard4_Container"; 
            this.pnlCard4_Container.Padding = new System.Windows.Forms.Padding(2); 
            this.pnlCard4_Container.Size = new System.Drawing.Size(328, 69);
            this.pnlCard4_Container.TabIndex = 3;
            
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
            
            this.lblVal4.Dock = System.Windows.Forms.DockStyle.Fill; 
            this.lblVal4.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Bold); 
            this.lblVal4.ForeColor = System.Drawing.Color.FromArgb(231, 76, 60); 
            this.lblVal4.Location = new System.Drawing.Point(4, 27); 
            this.lblVal4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0); 
            this.lblVal4.Name = "lblVal4"; 
            this.lblVal4.Size = new System.Drawing.Size(316, 34); 
            this.lblVal4.TabIndex = 1; 
            this.lblVal4.Text = "Rp 0"; 
            this.lblVal4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            
            this.lblTit4.Dock = System.Windows.Forms.DockStyle.Top; 
            this.lblTit4.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Bold); 
            this.lblTit4.ForeColor = System.Drawing.Color.DimGray; 
            this.lblTit4.Location = new System.Drawing.Point(4, 4); 
            this.lblTit4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0); 
            this.lblTit4.Name = "lblTit4"; 
            this.lblTit4.Size = new System.Drawing.Size(316, 23); 
            this.lblTit4.TabIndex = 0; 
            this.lblTit4.Text = "SISA PIUTANG (BELUM LUNAS)"; 
            this.lblTit4.TextAlign = System.Drawing.ContentAlignment.BottomCenter;

            this.mcGrid.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.mcGrid.Controls.Add(this.dgvLaporan);
            this.mcGrid.Depth = 0; this.mcGrid.Dock = System.Windows.Forms.DockStyle.Fill; this.mcGrid.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.mcGrid.Location = new System.Drawing.Point(14, 195); this.mcGrid.Margin = new System.Windows.Forms.Padding(14); this.mcGrid.MouseState = MaterialSkin.MouseState.HOVER; this.mcGrid.Name = "mcGrid"; this.mcGrid.Padding = new System.Windows.Forms.Padding(8, 9, 8, 9); this.mcGrid.Size = new System.Drawing.Size(1306, 494); this.mcGrid.TabIndex = 2;
            
            this.dgvLaporan.AllowUserToAddRows = false; this.dgvLaporan.AllowUserToDeleteRows = false; this.dgvLaporan.BackgroundColor = System.Drawing.Color.White; this.dgvLaporan.BorderStyle = System.Windows.Forms.BorderStyle.None; this.dgvLaporan.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal; this.dgvLaporan.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None; 
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle(); dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft; dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(44, 51, 56); dataGridViewCellStyle8.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold); dataGridViewCellStyle8.ForeColor = System.Drawing.Color.White; dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(44, 51, 56); dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText; dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False; this.dgvLaporan.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle8; this.dgvLaporan.ColumnHeadersHeight = 50; this.dgvLaporan.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing; 
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle(); dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft; dataGridViewCellStyle9.BackColor = System.Drawing.Color.White; dataGridViewCellStyle9.Font = new System.Drawing.Font("Segoe UI", 9.5F); dataGridViewCellStyle9.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0); dataGridViewCellStyle9.SelectionBackColor = System.Drawing.Color.FromArgb(227, 242, 253); dataGridViewCellStyle9.SelectionForeColor = System.Drawing.Color.Black; dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.False; this.dgvLaporan.DefaultCellStyle = dataGridViewCellStyle9; this.dgvLaporan.Dock = System.Windows.Forms.DockStyle.Fill; this.dgvLaporan.EnableHeadersVisualStyles = false; this.dgvLaporan.Location = new System.Drawing.Point(8, 9); this.dgvLaporan.Margin = new System.Windows.Forms.Padding(2); this.dgvLaporan.Name = "dgvLaporan"; this.dgvLaporan.ReadOnly = true; this.dgvLaporan.RowHeadersVisible = false; this.dgvLaporan.RowHeadersWidth = 51; this.dgvLaporan.RowTemplate.Height = 40; this.dgvLaporan.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect; this.dgvLaporan.Size = new System.Drawing.Size(1290, 476); this.dgvLaporan.TabIndex = 0;

            this.pnlFooter.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlFooter.Controls.Add(this.tlpFooterButtons);
            this.pnlFooter.Dock = System.Windows.Forms.DockStyle.Fill; this.pnlFooter.Location = new System.Drawing.Point(3, 706); this.pnlFooter.Name = "pnlFooter"; this.pnlFooter.Size = new System.Drawing.Size(1328, 59); this.pnlFooter.TabIndex = 3;
            
            this.tlpFooterButtons.ColumnCount = 6; this.tlpFooterButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F)); this.tlpFooterButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F)); this.tlpFooterButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F)); this.tlpFooterButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F)); this.tlpFooterButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F)); this.tlpFooterButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 135F));
            this.tlpFooterButtons.Controls.Add(this.btnCetak, 1, 0); this.tlpFooterButtons.Controls.Add(this.btnPreview, 2, 0); this.tlpFooterButtons.Controls.Add(this.btnExcel, 3, 0); this.tlpFooterButtons.Controls.Add(this.btnPDF, 4, 0); this.tlpFooterButtons.Controls.Add(this.btnWhatsApp, 5, 0);
            this.tlpFooterButtons.Dock = System.Windows.Forms.DockStyle.Fill; this.tlpFooterButtons.Location = new System.Drawing.Point(0, 0); this.tlpFooterButtons.Margin = new System.Windows.Forms.Padding(0); this.tlpFooterButtons.Name = "tlpFooterButtons"; this.tlpFooterButtons.RowCount = 1; this.tlpFooterButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F)); this.tlpFooterButtons.Size = new System.Drawing.Size(1328, 59); this.tlpFooterButtons.TabIndex = 0;

            this.btnCetak.AutoSize = false; this.btnCetak.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink; this.btnCetak.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default; this.btnCetak.Depth = 0; this.btnCetak.Dock = System.Windows.Forms.DockStyle.Fill; this.btnCetak.HighEmphasis = true; this.btnCetak.Icon = null; this.btnCetak.Location = new System.Drawing.Point(657, 8); this.btnCetak.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8); this.btnCetak.MouseState = MaterialSkin.MouseState.HOVER; this.btnCetak.Name = "btnCetak"; this.btnCetak.NoAccentTextColor = System.Drawing.Color.Empty; this.btnCetak.Size = new System.Drawing.Size(127, 43); this.btnCetak.TabIndex = 0; this.btnCetak.Text = "🖨️ CETAK"; this.btnCetak.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained; this.btnCetak.UseAccentColor = false; this.btnCetak.UseVisualStyleBackColor = true;
            this.btnPreview.AutoSize = false; this.btnPreview.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink; this.btnPreview.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default; this.btnPreview.Depth = 0; this.btnPreview.Dock = System.Windows.Forms.DockStyle.Fill; this.btnPreview.HighEmphasis = true; this.btnPreview.Icon = null; this.btnPreview.Location = new System.Drawing.Point(792, 8); this.btnPreview.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8); this.btnPreview.MouseState = MaterialSkin.MouseState.HOVER; this.btnPreview.Name = "btnPreview"; this.btnPreview.NoAccentTextColor = System.Drawing.Color.Empty; this.btnPreview.Size = new System.Drawing.Size(127, 43); this.btnPreview.TabIndex = 1; this.btnPreview.Text = "👁️ PREVIEW"; this.btnPreview.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained; this.btnPreview.UseAccentColor = false; this.btnPreview.UseVisualStyleBackColor = true;
            this.btnExcel.AutoSize = false; this.btnExcel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink; this.btnExcel.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default; this.btnExcel.Depth = 0; this.btnExcel.Dock = System.Windows.Forms.DockStyle.Fill; this.btnExcel.HighEmphasis = true; this.btnExcel.Icon = null; this.btnExcel.Location = new System.Drawing.Point(927, 8); this.btnExcel.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8); this.btnExcel.MouseState = MaterialSkin.MouseState.HOVER; this.btnExcel.Name = "btnExcel"; this.btnExcel.NoAccentTextColor = System.Drawing.Color.Empty; this.btnExcel.Size = new System.Drawing.Size(127, 43); this.btnExcel.TabIndex = 2; this.btnExcel.Text = "📊 EXPORT EXCEL"; this.btnExcel.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined; this.btnExcel.UseAccentColor = false; this.btnExcel.UseVisualStyleBackColor = true;
            this.btnPDF.AutoSize = false; this.btnPDF.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink; this.btnPDF.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default; this.btnPDF.Depth = 0; this.btnPDF.Dock = System.Windows.Forms.DockStyle.Fill; this.btnPDF.HighEmphasis = true; this.btnPDF.Icon = null; this.btnPDF.Location = new System.Drawing.Point(1062, 8); this.btnPDF.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8); this.btnPDF.MouseState = MaterialSkin.MouseState.HOVER; this.btnPDF.Name = "btnPDF"; this.btnPDF.NoAccentTextColor = System.Drawing.Color.Empty; this.btnPDF.Size = new System.Drawing.Size(127, 43); this.btnPDF.TabIndex = 3; this.btnPDF.Text = "📄 SAVE PDF"; this.btnPDF.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained; this.btnPDF.UseAccentColor = false; this.btnPDF.UseVisualStyleBackColor = true;
            this.btnWhatsApp.AutoSize = false; this.btnWhatsApp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink; this.btnWhatsApp.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default; this.btnWhatsApp.Depth = 0; this.btnWhatsApp.Dock = System.Windows.Forms.DockStyle.Fill; this.btnWhatsApp.HighEmphasis = true; this.btnWhatsApp.Icon = null; this.btnWhatsApp.Location = new System.Drawing.Point(1197, 8); this.btnWhatsApp.Margin = new System.Windows.Forms.Padding(4, 8, 4, 8); this.btnWhatsApp.MouseState = MaterialSkin.MouseState.HOVER; this.btnWhatsApp.Name = "btnWhatsApp"; this.btnWhatsApp.NoAccentTextColor = System.Drawing.Color.Empty; this.btnWhatsApp.Size = new System.Drawing.Size(127, 43); this.btnWhatsApp.TabIndex = 4; this.btnWhatsApp.Text = "🟢 KIRIM WA"; this.btnWhatsApp.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined; this.btnWhatsApp.UseAccentColor = false; this.btnWhatsApp.UseVisualStyleBackColor = true;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F); this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            this.ClientSize = new System.Drawing.Size(1350, 788);
            this.Controls.Add(this.pnlMainBackground);
            this.Margin = new System.Windows.Forms.Padding(2); this.Name = "Frm_LaporanPiutang"; 
            this.Padding = new System.Windows.Forms.Padding(0); this.Text = "Laporan Piutang GalsaNo";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized; 
            
            this.pnlMainBackground.ResumeLayout(false); this.tlpMain.ResumeLayout(false); this.mcFilter.ResumeLayout(false); this.tlpFilter.ResumeLayout(false); this.tlpFilter.PerformLayout(); this.pnlTanggalContainer.ResumeLayout(false); this.tlpTanggalSub.ResumeLayout(false);
            this.pnlMetrics.ResumeLayout(false); this.tlpCards.ResumeLayout(false);
            this.pnlCard1_Container.ResumeLayout(false); this.mcCard1.ResumeLayout(false);
            this.pnlCard2_Container.ResumeLayout(false); this.mcCard2.ResumeLayout(false);
            this.pnlCard3_Container.ResumeLayout(false); this.mcCard3.ResumeLayout(false);
            this.pnlCard4_Container.ResumeLayout(false); this.mcCard4.ResumeLayout(false);
            this.mcGrid.ResumeLayout(false); ((System.ComponentModel.ISupportInitialize)(this.dgvLaporan)).EndInit(); 
            this.pnlFooter.ResumeLayout(false); this.tlpFooterButtons.ResumeLayout(false); 
            this.ResumeLayout(false);
        }
    }
}
