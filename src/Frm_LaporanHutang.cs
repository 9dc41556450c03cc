/*
 * Shows a report of supplier purchases paid on credit or tempo terms, filtered by date range,
 * payment status, supplier and free-text search. Every filter change runs LoadDataLaporan, which
 * queries Purchases, copies each row into dtPrint with the date as text and the amounts as
 * doubles, adds up three running totals, and refills the grid and the four summary labels. dtPrint
 * and the totals are shared state: the Excel, PDF, preview, print and WhatsApp actions read them,
 * so each export reflects the last load and not a new query. Printing uses a PrintDocument whose
 * BeginPrint handler resets the pagination fields before FormatKertasPrint draws dtPrint page by
 * page.
 */
using System;
using System.Windows.Forms;
using MaterialSkin;
using MaterialSkin.Controls;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Runtime.InteropServices;
using System.IO;
using System.Drawing.Printing;
using System.Globalization;
using System.Text;
using System.Diagnostics;
using ClosedXML.Excel;
using iTextSharp.text;
using iTextSharp.text.pdf;
using GalsaNo.Helpers;

namespace GalsaNo
{
    /// <summary>
    /// MaterialSkin form. Its only data source is dtPrint, which LoadDataLaporan rebuilds from
    /// scratch on every filter change.
    /// </summary>
    public class Frm_LaporanHutang : MaterialForm
    {
        /// <summary>
        /// Snapshot of the last query result, with Tanggal already formatted as text and
        /// Total/Terbayar/Sisa typed as double. It is null before the first load, and every export
        /// or print action returns early while it is null or empty.
        /// </summary>
        private DataTable dtPrint;
        /// <summary>
        /// Index of the next dtPrint row to draw. It survives between PrintPage calls, so each page
        /// resumes where the previous page stopped, and ResetPrintEngine sets it back to 0.
        /// </summary>
        private int printCurrentRowIndex = 0;
        /// <summary>
        /// Page count for the "Page x of y" footer. The value 0 means the count has not been
        /// computed yet, which makes the first PrintPage call estimate it.
        /// </summary>
        private int printTotalPages = 0;
        /// <summary>
        /// Ensures the grand-total row is drawn once, on the page that holds the last data row.
        /// </summary>
        private bool isSummaryPrinted = false;

        /// <summary>
        /// Sums over the current dtPrint rows, recomputed in LoadDataLaporan. The summary labels,
        /// the Excel and PDF totals rows and the printed totals all read these, so they always
        /// agree with the grid.
        /// </summary>
        private double totalHutangPrint = 0;
        private double totalTerbayarPrint = 0;
        private double totalSisaPrint = 0;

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
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.ComboBox cmbStatus;
        private System.Windows.Forms.Label lblSupplier;
        private System.Windows.Forms.ComboBox cmbSupplier;
        private System.Windows.Forms.Label lblCari;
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
        /// Store name used in report titles and export file names. The default is kept when the
        /// SettingToko query fails or returns no row.
        /// </summary>
        private string namaTokoDinamis = "MITARA APOTEK";
        /// <summary>
        /// One-based number of the page being printed, incremented each time a page ends with rows
        /// still left.
        /// </summary>
        private int printPageNumber = 1;

        public Frm_LaporanHutang()
        {
            // Controls must exist before the handlers below can be attached to them.
            InitializeComponent();

            // Hides the MaterialSkin status and action bar, and zero padding lets the content
            // start at the form's edge.
            this.FormStyle = MaterialForm.FormStyles.StatusAndActionBar_None;
            this.Padding = new Padding(0);

            // Re-applies the colours, title and icon every time the form becomes visible or
            // regains focus, not only once at Load.
            this.VisibleChanged += (s, e) => { if (this.Visible) KunciWarnaHeader(); };
            this.Activated += (s, e) => KunciWarnaHeader();

            this.Load += Frm_LaporanHutang_Load;
            // Any change to either date picker or either combo box reloads the report immediately.
            // Setting these values in code, as Load does, also triggers a reload.
            this.dtpAwal.ValueChanged += (s, e) => LoadDataLaporan();
            this.dtpAkhir.ValueChanged += (s, e) => LoadDataLaporan();
            this.cmbStatus.SelectedIndexChanged += (s, e) => LoadDataLaporan();
            this.cmbSupplier.SelectedIndexChanged += (s, e) => LoadDataLaporan();

            // Debounces the search box. Each keystroke stops and restarts a 300 ms countdown, so
            // typing "abc" quickly produces a single Tick, and that Tick stops the timer before it
            // reloads once.
            System.Windows.Forms.Timer timerPencarianHutang = new System.Windows.Forms.Timer { Interval = 300 };
            timerPencarianHutang.Tick += (s, e) => { timerPencarianHutang.Stop(); LoadDataLaporan(); };
            txtCari.TextChanged += (s, e) => { timerPencarianHutang.Stop(); timerPencarianHutang.Start(); };

            this.txtCari.KeyDown += (s, e) => {
                // Enter skips the debounce wait. Handled suppresses the default key handling, and
                // stopping the timer prevents a second reload from a pending Tick.
                if (e.KeyCode == Keys.Return)
                {
                    e.Handled = true;
                    timerPencarianHutang.Stop();
                    LoadDataLaporan();
                }
            };

            btnExcel.Click += BtnExcel_Click;
            btnWhatsApp.Click += BtnWhatsApp_Click;
            btnPreview.Click += BtnPreview_Click;
            btnCetak.Click += BtnCetak_Click;
            btnPDF.Click += BtnPdf_Click;

            // Custom painting draws the header separators, the "Rp"-prefixed amounts and the
            // coloured status text.
            dgvLaporan.CellPainting += new DataGridViewCellPaintingEventHandler(DgvLaporan_CellPainting);

            // The selection is set only if the designer list contains this item. Because the
            // handler is already attached, setting it also raises SelectedIndexChanged and so runs
            // LoadDataLaporan.
            if (cmbStatus.Items.Contains("SEMUA STATUS"))
            {
                cmbStatus.SelectedItem = "SEMUA STATUS";
            }
        }

        /// <summary>
        /// Public so callers can force the fixed look again. It sets the background colours, the
        /// title font and text, and a 48x48 icon. The leading spaces in the title text leave room
        /// for the icon, which is aligned to the left of the label.
        /// </summary>
        public void KunciWarnaHeader()
        {
            Color background = Color.FromArgb(243, 244, 246);
            this.BackColor = background;
            pnlMainBackground.BackColor = background;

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

            lblJudul.Font = new System.Drawing.Font("Roboto", 13.8f, System.Drawing.FontStyle.Bold);
            lblJudul.Text = "            LAPORAN HUTANG";
            lblJudul.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblJudul.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblJudul.Padding = new Padding(0);

            // Loading the icon is best effort: a missing file skips it, and any exception is
            // swallowed so the form still shows without an icon.
            try
            {
                // The icon is looked up in an Icons folder beside the executable.
                string iconPath = System.IO.Path.Combine(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Icons"), "icon_laphutangdagang.png");
                if (System.IO.File.Exists(iconPath))
                {
                    // The image is copied into a new 48x48 Bitmap so the source loaded from file
                    // can be disposed by the using block. The previous label image is disposed
                    // after replacement, because this method runs on every activation and would
                    // otherwise pile up bitmaps.
                    using (System.Drawing.Image sumberIcon = System.Drawing.Image.FromFile(iconPath))
                    {
                        System.Drawing.Image iconLama = lblJudul.Image;
                        lblJudul.Image = new System.Drawing.Bitmap(sumberIcon, new System.Drawing.Size(48, 48));
                        if (iconLama != null) iconLama.Dispose();
                    }
                }
            }
            catch { }
        }

        private void Frm_LaporanHutang_Load(object sender, EventArgs e)
        {
            // Order matters here. The grid columns must exist before LoadDataLaporan adds rows,
            // and the supplier list must be filled before the query reads cmbSupplier.Text as its
            // filter.
            SetupGridAesthetic();
            AmbilNamaToko();
            LoadComboBoxSupplier();

            dtpAwal.Format = DateTimePickerFormat.Custom;
            dtpAwal.CustomFormat = "dd MMM yyyy";
            dtpAkhir.Format = DateTimePickerFormat.Custom;
            dtpAkhir.CustomFormat = "dd MMM yyyy";

            // The default range runs from the first day of the current month to today. Assigning
            // each value raises ValueChanged and reloads when the value actually changes.
            dtpAwal.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtpAkhir.Value = DateTime.Now.Date;

            // An explicit load guarantees the grid is filled even when neither picker value
            // changed above.
            LoadDataLaporan();

            KunciWarnaHeader();
        }

        private void AmbilNamaToko()
        {
            try
            {
                // Reads only the first SettingToko row and uppercases the name. Any error keeps
                // the default name.
                DataTable dtToko = DatabaseHelper.ExecuteQuery("SELECT NamaToko FROM SettingToko LIMIT 1", null);
                if (dtToko.Rows.Count > 0) namaTokoDinamis = dtToko.Rows[0]["NamaToko"].ToString().ToUpper();
            }
            catch { }
        }

        private void LoadComboBoxSupplier()
        {
            try
            {
                // The list is rebuilt with the sentinel "SEMUA PEMASOK" first. LoadDataLaporan
                // treats that exact text as "no supplier filter", so it must stay identical in
                // both places.
                cmbSupplier.Items.Clear();
                cmbSupplier.Items.Add("SEMUA PEMASOK");

                DataTable dt = DatabaseHelper.ExecuteQuery("SELECT Nama_Supplier FROM Suppliers ORDER BY Nama_Supplier ASC", null);
                foreach (DataRow row in dt.Rows)
                {
                    cmbSupplier.Items.Add(row["Nama_Supplier"].ToString());
                }

                // Selecting index 0 selects the sentinel and triggers a reload. If the query
                // throws, the list keeps only the items added before the failure.
                if (cmbSupplier.Items.Count > 0)
                    cmbSupplier.SelectedIndex = 0;
            }
            catch { }
        }

        private void SetupGridAesthetic()
        {
            // Columns are defined in code and AutoGenerateColumns is off. The column Names must
            // match the names checked in CellPainting ("Total", "Terbayar", "Sisa", "Status"), and
            // the column order must match the value order in Rows.Add inside LoadDataLaporan.
            // Clearing first prevents duplicate columns if this method runs again.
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
            dgvLaporan.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5f, System.Drawing.FontStyle.Bold);
            dgvLaporan.ColumnHeadersHeight = 50;
            dgvLaporan.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvLaporan.RowHeadersVisible = false;
            // These settings override the designer's grid style: rows are 35 px high instead of
            // 40, and headers are centred instead of left-aligned.
            dgvLaporan.RowTemplate.Height = 35;
            dgvLaporan.DefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 9.5f);
            dgvLaporan.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(248, 249, 250);
            dgvLaporan.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            dgvLaporan.Columns.Add("Tanggal", "Tanggal");
            dgvLaporan.Columns["Tanggal"].Width = 130;
            dgvLaporan.Columns["Tanggal"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvLaporan.Columns.Add("NoBukti", "No Faktur PBF");
            dgvLaporan.Columns["NoBukti"].Width = 140;
            dgvLaporan.Columns["NoBukti"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvLaporan.Columns.Add("Supplier", "Nama Pemasok / PBF");
            // The supplier column absorbs the width left over after the fixed-width columns.
            dgvLaporan.Columns["Supplier"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvLaporan.Columns["Supplier"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgvLaporan.Columns.Add("Total", "Total Hutang");
            dgvLaporan.Columns["Total"].Width = 150;
            dgvLaporan.Columns["Total"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            dgvLaporan.Columns.Add("Terbayar", "Telah Dibayar");
            dgvLaporan.Columns["Terbayar"].Width = 150;
            dgvLaporan.Columns["Terbayar"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            dgvLaporan.Columns.Add("Sisa", "Sisa Hutang");
            dgvLaporan.Columns["Sisa"].Width = 150;
            dgvLaporan.Columns["Sisa"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvLaporan.Columns["Sisa"].DefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 9.5f, System.Drawing.FontStyle.Bold);

            dgvLaporan.Columns.Add("Status", "Status");
            dgvLaporan.Columns["Status"].Width = 130;
            dgvLaporan.Columns["Status"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvLaporan.Columns["Status"].DefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 9.5f, System.Drawing.FontStyle.Bold);
        }

        private void LoadDataLaporan()
        {
            // The end date is pinned to 23:59:59 so BETWEEN includes the whole last day. The
            // invariant culture keeps the digits and separators in the literal from being
            // localised.
            string tglAwal = dtpAwal.Value.ToString("yyyy-MM-dd 00:00:00", CultureInfo.InvariantCulture);
            string tglAkhir = dtpAkhir.Value.ToString("yyyy-MM-dd 23:59:59", CultureInfo.InvariantCulture);
            // Single quotes are doubled because the search text goes inside quoted SQL literals
            // below. For example, O'Brien becomes O''Brien.
            string cari = txtCari.Text.Trim().Replace("'", "''");
            string statusFilter = cmbStatus.Text;
            string supplierFilter = cmbSupplier.Text;

            // Only purchases whose Metode_Bayar contains KREDIT or TEMPO are selected, matched
            // case-insensitively with ILIKE. Sisa is computed in SQL as Grand_Total minus
            // Sudah_Dibayar. A stored 'BELUM' is shown as 'BELUM LUNAS', and other status values
            // pass through unchanged. A null invoice number becomes '-' and a null supplier
            // becomes 'UMUM'.
            string query = $@"
                SELECT Tanggal_Faktur AS Tanggal, COALESCE(No_Faktur, '-') AS NoBukti, 
                       COALESCE(Supplier_Nama, 'UMUM') AS NamaSupplier, 
                       Grand_Total AS Total, Sudah_Dibayar AS Terbayar, 
                       (Grand_Total - Sudah_Dibayar) AS Sisa, 
                       CASE WHEN Status_Lunas = 'BELUM' THEN 'BELUM LUNAS' ELSE Status_Lunas END AS Status 
                FROM Purchases
                WHERE Tanggal_Faktur BETWEEN '{tglAwal}' AND '{tglAkhir}'
                AND (Metode_Bayar ILIKE '%KREDIT%' OR Metode_Bayar ILIKE '%TEMPO%') ";

            // The sentinel item means all suppliers, so no clause is added.
            if (supplierFilter != "SEMUA PEMASOK")
            {
                query += $" AND Supplier_Nama = '{supplierFilter.Replace("'", "''")}' ";
            }

            // The combo shows "BELUM LUNAS", but the column stores 'BELUM', so that choice is
            // mapped back. Any other status text is compared verbatim.
            if (statusFilter != "SEMUA STATUS")
            {
                if (statusFilter == "BELUM LUNAS") query += " AND Status_Lunas = 'BELUM' ";
                else query += $" AND Status_Lunas = '{statusFilter}' ";
            }

            if (!string.IsNullOrEmpty(cari))
            {
                // Matches the search text anywhere in the invoice number or the supplier name.
                // COALESCE treats a null invoice number as empty text.
                query += $" AND (COALESCE(No_Faktur, '') ILIKE '%{cari}%' OR Supplier_Nama ILIKE '%{cari}%') ";
            }

            // Ascending date order carries through to the grid, the exports and the printout,
            // since all of them read dtPrint in row order.
            query += " ORDER BY Tanggal_Faktur ASC";

            DataTable dt = DatabaseHelper.ExecuteQuery(query, null);

            // dtPrint is rebuilt fresh on each load. The three amount columns are typed double so
            // the exporters and the print code can convert them directly.
            dtPrint = new DataTable();
            dtPrint.Columns.Add("Tanggal");
            dtPrint.Columns.Add("NoBukti");
            dtPrint.Columns.Add("Supplier");
            dtPrint.Columns.Add("Total", typeof(double));
            dtPrint.Columns.Add("Terbayar", typeof(double));
            dtPrint.Columns.Add("Sisa", typeof(double));
            dtPrint.Columns.Add("Status");

            // The totals are reset so they cover only the rows of this load.
            totalHutangPrint = 0; totalTerbayarPrint = 0; totalSisaPrint = 0;

            foreach (DataRow row in dt.Rows)
            {
                double tot = Convert.ToDouble(row["Total"]);
                double byr = Convert.ToDouble(row["Terbayar"]);
                double sisa = Convert.ToDouble(row["Sisa"]);

                totalHutangPrint += tot;
                totalTerbayarPrint += byr;
                totalSisaPrint += sisa;

                // The date becomes dd-MMM-yy text in the current culture, so the grid, Excel, PDF
                // and print all show the same string, and the original DateTime is not kept. The
                // status is uppercased for the colour check in CellPainting.
                dtPrint.Rows.Add(Convert.ToDateTime(row["Tanggal"]).ToString("dd-MMM-yy"), row["NoBukti"], row["NamaSupplier"], tot, byr, sisa, row["Status"].ToString().ToUpper());
            }

            // The grid is filled by hand from dtPrint, not bound to it, so its rows match dtPrint
            // one-to-one.
            dgvLaporan.Rows.Clear();
            foreach (DataRow row in dtPrint.Rows)
            {
                dgvLaporan.Rows.Add(row["Tanggal"], row["NoBukti"], row["Supplier"], row["Total"], row["Terbayar"], row["Sisa"], row["Status"]);
            }
            // Clears the default selection so no row appears highlighted after a reload.
            dgvLaporan.ClearSelection();

            // Labels use the id-ID culture, where the group separator is a dot and N0 rounds to
            // whole numbers. For example, 1234567.4 becomes "Rp 1.234.567" and a count of 1500
            // becomes "1.500 Trx".
            lblVal1.Text = dtPrint.Rows.Count.ToString("N0", System.Globalization.CultureInfo.GetCultureInfo("id-ID")) + " Trx";
            lblVal2.Text = "Rp " + totalHutangPrint.ToString("N0", System.Globalization.CultureInfo.GetCultureInfo("id-ID"));
            lblVal3.Text = "Rp " + totalTerbayarPrint.ToString("N0", System.Globalization.CultureInfo.GetCultureInfo("id-ID"));
            lblVal4.Text = "Rp " + totalSisaPrint.ToString("N0", System.Globalization.CultureInfo.GetCultureInfo("id-ID"));
        }

        // =========================================================
        // EVENT: CELL PAINTING (BOLD/MERAH/HIJAU)
        // =========================================================
        private void DgvLaporan_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Header cells have RowIndex -1, and ColumnIndex >= 0 excludes the top-left corner
            // cell. The background and text are painted first, then a short white divider is drawn
            // just inside the right edge, inset 10 px from the top and bottom and skipped on the
            // last column.
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                e.PaintBackground(e.CellBounds, true);
                e.PaintContent(e.CellBounds);
                if (e.ColumnIndex < dgvLaporan.Columns.Count - 1)
                {
                    using (Pen p = new Pen(Color.White, 1))
                    {
                        e.Graphics.DrawLine(p, e.CellBounds.Right - 1, e.CellBounds.Top + 10, e.CellBounds.Right - 1, e.CellBounds.Bottom - 10);
                    }
                }
                // Handled stops the default renderer from painting over the custom header.
                e.Handled = true;
            }
            else if (e.RowIndex >= 0)
            {
                // Only the amount and status columns are custom-drawn. All other data cells keep
                // the default painting.
                string colName = dgvLaporan.Columns[e.ColumnIndex].Name;

                if (colName == "Total" || colName == "Terbayar" || colName == "Sisa")
                {
                    // A null value falls through to the default painting.
                    if (e.Value != null)
                    {
                        e.PaintBackground(e.CellBounds, true);
                        // The value is re-parsed from its string form, and text that fails to
                        // parse is drawn as 0. N0 here uses the current culture, unlike the id-ID
                        // summary labels.
                        double val = 0; double.TryParse(e.Value.ToString(), out val);
                        string angka = val.ToString("N0");

                        // "Rp" goes in a 30 px box 5 px from the left edge, while the number is
                        // right-aligned in a box ending 10 px before the right edge, which gives
                        // an accounting-style column.
                        System.Drawing.Rectangle rectRp = new System.Drawing.Rectangle(e.CellBounds.X + 5, e.CellBounds.Y, 30, e.CellBounds.Height);
                        System.Drawing.Rectangle rectAngka = new System.Drawing.Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 10, e.CellBounds.Height);
                        Color clr = Color.Black;
                        // Colour rule: Sisa above 0 is red and Terbayar above 0 is dark green.
                        // Total, and any zero amount, stays black.
                        if (colName == "Sisa" && val > 0) clr = Color.Red;
                        else if (colName == "Terbayar" && val > 0) clr = Color.DarkGreen;

                        TextRenderer.DrawText(e.Graphics, "Rp", e.CellStyle.Font, rectRp, clr, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
                        TextRenderer.DrawText(e.Graphics, angka, new System.Drawing.Font(e.CellStyle.Font, System.Drawing.FontStyle.Bold), rectAngka, clr, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);

                        // With Handled set, nothing else paints the cell border, so it is drawn
                        // explicitly here.
                        e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                        e.Handled = true;
                    }
                }
                else if (colName == "Status")
                {
                    if (e.Value != null)
                    {
                        e.PaintBackground(e.CellBounds, true);
                        string status = e.Value.ToString().ToUpper();
                        // Only the exact text "LUNAS" is green. Everything else, including "BELUM
                        // LUNAS", is red.
                        Color statusColor = status == "LUNAS" ? Color.FromArgb(46, 204, 113) : Color.FromArgb(231, 76, 60);

                        TextRenderer.DrawText(e.Graphics, status, e.CellStyle.Font, e.CellBounds, statusColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);

                        e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                        e.Handled = true;
                    }
                }
            }
        }

        private string GetPeriodeText()
        {
            // Uses Indonesian month names, uppercased. The Excel, PDF, print and WhatsApp outputs
            // share this text.
            return "PERIODE : " + dtpAwal.Value.ToString("d MMMM yyyy", new CultureInfo("id-ID")).ToUpper() + " s/d " + dtpAkhir.Value.ToString("d MMMM yyyy", new CultureInfo("id-ID")).ToUpper();
        }

        private string GenerateNamaFile(string formatExt)
        {
            // Spaces are removed from the store name, then a ddMMyy_HHmm timestamp and the
            // extension are appended. For example, a store named "TOKO A" with ".pdf" gives
            // LapHutang_TOKOA_<timestamp>.pdf.
            string namaPendek = namaTokoDinamis.Replace(" ", "");
            return $"LapHutang_{namaPendek}_{DateTime.Now.ToString("ddMMyy_HHmm")}{formatExt}";
        }

        private void BtnExcel_Click(object sender, EventArgs e)
        {
            // Excel export writes dtPrint, not the grid, so it reflects the last load.
            if (dtPrint == null || dtPrint.Rows.Count == 0) { MessageBox.Show("Tidak ada data untuk diexport!"); return; }
            SaveFileDialog sfd = new SaveFileDialog { Filter = "Excel Workbook|*.xlsx", FileName = GenerateNamaFile(".xlsx") };
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    using (XLWorkbook wb = new XLWorkbook())
                    {
                        IXLWorksheet ws = wb.Worksheets.Add("Laporan Hutang");
                        ws.Cell(1, 1).Value = "LAPORAN HUTANG PEMASOK - " + namaTokoDinamis;
                        // The title is merged across columns 1–7 to match the seven headers.
                        ws.Range(1, 1, 1, 7).Merge().Style.Font.SetBold().Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);

                        ws.Cell(2, 1).Value = GetPeriodeText();
                        ws.Range(2, 1, 2, 7).Merge().Style.Font.SetBold().Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);

                        // The header sits on row 4, leaving row 3 empty as a spacer, and data
                        // starts on row 5.
                        int hr = 4;
                        string[] headers = { "TANGGAL", "NO BUKTI", "NAMA PEMASOK", "TOTAL HUTANG", "TELAH DIBAYAR", "SISA HUTANG", "STATUS" };
                        for (int i = 0; i < headers.Length; i++) ws.Cell(hr, i + 1).Value = headers[i];
                        ws.Range(hr, 1, hr, 7).Style.Font.SetBold().Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center).Alignment.SetVertical(XLAlignmentVerticalValues.Center).Fill.SetBackgroundColor(XLColor.LightGray);
                        ws.Range(hr, 1, hr, 7).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin).Border.SetInsideBorder(XLBorderStyleValues.Thin);

                        int r = 5;
                        foreach (DataRow row in dtPrint.Rows)
                        {
                            ws.Cell(r, 1).Value = row["Tanggal"].ToString(); ws.Cell(r, 1).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                            ws.Cell(r, 2).Value = row["NoBukti"].ToString(); ws.Cell(r, 2).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                            ws.Cell(r, 3).Value = row["Supplier"].ToString();

                            double hut = Convert.ToDouble(row["Total"]);
                            double byr = Convert.ToDouble(row["Terbayar"]);
                            double sisa = Convert.ToDouble(row["Sisa"]);

                            // Amounts are stored as numbers with an accounting format that shows
                            // "Rp", so Excel can still sum them.
                            ws.Cell(r, 4).Value = hut; ws.Cell(r, 4).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-";
                            ws.Cell(r, 5).Value = byr; ws.Cell(r, 5).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-";
                            ws.Cell(r, 6).Value = sisa; ws.Cell(r, 6).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-"; ws.Cell(r, 6).Style.Font.SetBold();

                            string stat = row["Status"].ToString();
                            ws.Cell(r, 7).Value = stat; ws.Cell(r, 7).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center).Font.SetBold();
                            r++;
                        }

                        // After the loop, r points to the first empty row. With 3 data rows in
                        // rows 5–7, the totals go on row 8, with the label merged over the first
                        // three columns.
                        ws.Range(r, 1, r, 3).Merge().Value = "TOTAL KESELURUHAN";
                        ws.Range(r, 1, r, 3).Style.Font.SetBold().Alignment.SetHorizontal(XLAlignmentHorizontalValues.Right);

                        ws.Cell(r, 4).Value = totalHutangPrint;
                        ws.Cell(r, 4).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-";
                        ws.Cell(r, 4).Style.Font.SetBold();

                        ws.Cell(r, 5).Value = totalTerbayarPrint;
                        ws.Cell(r, 5).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-"; ws.Cell(r, 5).Style.Font.SetBold();

                        ws.Cell(r, 6).Value = totalSisaPrint;
                        ws.Cell(r, 6).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-"; ws.Cell(r, 6).Style.Font.SetBold();

                        // Borders and vertical centring cover the whole block, from the header row
                        // through the totals row.
                        ws.Range(hr, 1, r, 7).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin).Border.SetInsideBorder(XLBorderStyleValues.Thin);
                        ws.Range(hr, 1, r, 7).Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
                        ws.Columns().AdjustToContents();
                        wb.SaveAs(sfd.FileName);
                    }
                    MessageBox.Show("Sukses Export ke Excel!", "Berhasil", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Opens the saved workbook with its associated application.
                    System.Diagnostics.Process.Start(sfd.FileName);
                }
                catch (Exception ex) { MessageBox.Show("Error Excel: " + ex.Message, "Error"); }
            }
        }

        private void BtnPdf_Click(object sender, EventArgs e)
        {
            // Unlike Excel export, an empty report returns here without any message.
            if (dtPrint == null || dtPrint.Rows.Count == 0) return;
            SaveFileDialog sfd = new SaveFileDialog { Filter = "PDF Document|*.pdf", FileName = GenerateNamaFile(".pdf") };
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // A4 landscape page with 20-point left and right margins and 30-point top and
                    // bottom margins.
                    iTextSharp.text.Document doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4.Rotate(), 20f, 20f, 30f, 30f);
                    // The writer is attached to a new FileStream for the chosen path. doc.Close at
                    // the end flushes and closes it.
                    PdfWriter.GetInstance(doc, new FileStream(sfd.FileName, FileMode.Create));
                    doc.Open();
                    iTextSharp.text.Paragraph pjdl = new iTextSharp.text.Paragraph("LAPORAN HUTANG PEMASOK (" + namaTokoDinamis + ")", FontFactory.GetFont("Helvetica-Bold", 14)); pjdl.Alignment = iTextSharp.text.Element.ALIGN_CENTER; doc.Add(pjdl);
                    iTextSharp.text.Paragraph pper = new iTextSharp.text.Paragraph(GetPeriodeText() + "\n\n", FontFactory.GetFont("Helvetica-Bold", 12)); pper.Alignment = iTextSharp.text.Element.ALIGN_CENTER; doc.Add(pper);

                    // Seven columns with relative widths, the supplier column being the widest.
                    PdfPTable pt = new PdfPTable(7) { WidthPercentage = 100 }; pt.SetWidths(new float[] { 2.5f, 2.5f, 3.5f, 2.5f, 2.5f, 2.5f, 2.0f });
                    iTextSharp.text.Font hFont = FontFactory.GetFont("Helvetica-Bold", 8f); iTextSharp.text.Font rFont = FontFactory.GetFont("Helvetica", 8f); iTextSharp.text.Font bFont = FontFactory.GetFont("Helvetica-Bold", 8f);

                    string[] cH = { "TANGGAL", "NO BUKTI", "PEMASOK", "TOTAL (Rp)", "DIBAYAR (Rp)", "SISA (Rp)", "STATUS" };
                    // HorizontalAlignment 1 centres a cell and 2 right-aligns it, and this applies
                    // to all the cells below.
                    foreach (var h in cH) { var c = new iTextSharp.text.pdf.PdfPCell(new Phrase(h, hFont)); c.BackgroundColor = BaseColor.LIGHT_GRAY; c.HorizontalAlignment = 1; c.VerticalAlignment = PdfPCell.ALIGN_MIDDLE; c.Padding = 6f; pt.AddCell(c); }
                    foreach (DataRow r in dtPrint.Rows)
                    {
                        pt.AddCell(new iTextSharp.text.pdf.PdfPCell(new Phrase(r["Tanggal"].ToString(), rFont)) { HorizontalAlignment = 1 });
                        pt.AddCell(new iTextSharp.text.pdf.PdfPCell(new Phrase(r["NoBukti"].ToString(), rFont)) { HorizontalAlignment = 1 });
                        pt.AddCell(new iTextSharp.text.pdf.PdfPCell(new Phrase(r["Supplier"].ToString(), rFont)));

                        pt.AddCell(new iTextSharp.text.pdf.PdfPCell(new Phrase(Convert.ToDouble(r["Total"]).ToString("N0"), rFont)) { HorizontalAlignment = 2 });
                        pt.AddCell(new iTextSharp.text.pdf.PdfPCell(new Phrase(Convert.ToDouble(r["Terbayar"]).ToString("N0"), rFont)) { HorizontalAlignment = 2 });
                        pt.AddCell(new iTextSharp.text.pdf.PdfPCell(new Phrase(Convert.ToDouble(r["Sisa"]).ToString("N0"), bFont)) { HorizontalAlignment = 2 });

                        pt.AddCell(new iTextSharp.text.pdf.PdfPCell(new Phrase(r["Status"].ToString(), bFont)) { HorizontalAlignment = 1 });
                    }

                    // [STANDAR MITARA A4 LANDSCAPE] Total Keseluruhan diberi kotak bold di kanan sejajar kolom angka
                    pt.AddCell(new iTextSharp.text.pdf.PdfPCell(new Phrase("TOTAL KESELURUHAN", bFont)) { Colspan = 3, HorizontalAlignment = 2, BackgroundColor = BaseColor.LIGHT_GRAY, Padding = 6f });
                    // The totals row has a label spanning three columns, then the three sums, then
                    // an empty grey cell that fills the seventh column so the row is complete.
                    pt.AddCell(new iTextSharp.text.pdf.PdfPCell(new Phrase(totalHutangPrint.ToString("N0"), bFont)) { HorizontalAlignment = 2, BackgroundColor = BaseColor.LIGHT_GRAY, Padding = 6f });
                    pt.AddCell(new iTextSharp.text.pdf.PdfPCell(new Phrase(totalTerbayarPrint.ToString("N0"), bFont)) { HorizontalAlignment = 2, BackgroundColor = BaseColor.LIGHT_GRAY, Padding = 6f });
                    pt.AddCell(new iTextSharp.text.pdf.PdfPCell(new Phrase(totalSisaPrint.ToString("N0"), bFont)) { HorizontalAlignment = 2, BackgroundColor = BaseColor.LIGHT_GRAY, Padding = 6f });
                    pt.AddCell(new iTextSharp.text.pdf.PdfPCell(new Phrase("", bFont)) { BackgroundColor = BaseColor.LIGHT_GRAY });

                    doc.Add(pt);
                    // Footer line with the print timestamp in Indonesian format.
                    iTextSharp.text.Paragraph pFooter = new iTextSharp.text.Paragraph("\nDicetak tanggal: " + DateTime.Now.ToString("dd MMMM yyyy HH:mm", new CultureInfo("id-ID")), FontFactory.GetFont("Helvetica-Oblique", 8)); doc.Add(pFooter);

                    doc.Close(); System.Diagnostics.Process.Start(sfd.FileName);
                }
                catch (Exception ex) { MessageBox.Show("Error PDF: " + ex.Message, "Error"); }
            }
        }

        // ============================================================================
        // DRAWING A4 LANDSCAPE
        // ============================================================================
        private void FormatKertasPrint(object sender, PrintPageEventArgs e)
        {
            // Called once per printed page. Each call redraws the titles and the header, then
            // continues drawing rows from printCurrentRowIndex.
            Graphics g = e.Graphics;
            System.Drawing.Font fJudul = new System.Drawing.Font("Segoe UI", 12, System.Drawing.FontStyle.Bold);
            System.Drawing.Font fSub = new System.Drawing.Font("Segoe UI", 8.5f, System.Drawing.FontStyle.Bold);
            System.Drawing.Font fIsi = new System.Drawing.Font("Segoe UI", 8.5f);

            StringFormat sfCenter = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };
            StringFormat sfLeft = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };
            StringFormat sfRight = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };

            // W is the sum of the column widths: 130+130+365+130+130+130+100 = 1115. startX
            // centres the table, so a page 1169 units wide gives (1169-1115)/2 = 27.
            int W = 1115;
            int startX = (e.PageBounds.Width - W) / 2;
            int yPos = 40;

            int[] widths;
            string[] headers;

            // The page count is estimated once, on the first page. Each row adds 25 to a simulated
            // y starting at 160, and passing MarginBounds.Bottom-40 before the last row starts a
            // new page. A final page is added when less than 65 units remain.
            if (printTotalPages == 0)
            {
                int tempY = 160; printTotalPages = 1;
                for (int i = 0; i < dtPrint.Rows.Count; i++)
                {
                    tempY += 25;
                    if (tempY > e.MarginBounds.Bottom - 40 && i < dtPrint.Rows.Count - 1) { printTotalPages++; tempY = 160; }
                }
                if (tempY > e.MarginBounds.Bottom - 65) printTotalPages++;
            }

            // Both titles are centred on the page width, at y=40 and y=65.
            g.DrawString("LAPORAN HUTANG PEMASOK (" + namaTokoDinamis + ")", fJudul, Brushes.Black, e.PageBounds.Width / 2, yPos, sfCenter); yPos += 25;
            g.DrawString(GetPeriodeText(), fJudul, Brushes.Black, e.PageBounds.Width / 2, yPos, sfCenter); yPos += 35;

            // [STANDAR MITARA A4 LANDSCAPE] Perataan Kiri & Hutang/Angka Rata Kanan
            widths = new int[] { 130, 130, 365, 130, 130, 130, 100 };
            headers = new string[] { "TANGGAL", "NO BUKTI", "PEMASOK", "TOTAL (RP)", "DIBAYAR (RP)", "SISA (RP)", "STATUS" };

            // A grey 35 px header band with bordered cells, repeated on every page because it is
            // drawn before the row loop.
            g.FillRectangle(Brushes.LightGray, startX, yPos, W, 35);
            int curX = startX;
            for (int x = 0; x < headers.Length; x++) { g.DrawRectangle(Pens.Black, curX, yPos, widths[x], 35); g.DrawString(headers[x], fSub, Brushes.Black, new RectangleF(curX, yPos, widths[x], 35), sfCenter); curX += widths[x]; }
            yPos += 35;

            while (printCurrentRowIndex < dtPrint.Rows.Count)
            {
                DataRow row = dtPrint.Rows[printCurrentRowIndex];
                curX = startX;
                string[] cells = new string[] { row["Tanggal"].ToString(), row["NoBukti"].ToString(), row["Supplier"].ToString(), Convert.ToDouble(row["Total"]).ToString("N0"), Convert.ToDouble(row["Terbayar"]).ToString("N0"), Convert.ToDouble(row["Sisa"]).ToString("N0"), row["Status"].ToString() };

                for (int i = 0; i < 7; i++)
                {
                    g.DrawRectangle(Pens.Black, curX, yPos, widths[i], 25);
                    // Column 2 (supplier) is left-aligned, columns 3–5 (amounts) are
                    // right-aligned, and the rest are centred. Text is inset 3 px on each side,
                    // and NoWrap with ellipsis trims long values.
                    StringFormat sf = sfCenter;
                    if (i == 2) sf = sfLeft;
                    else if (i >= 3 && i <= 5) sf = sfRight;

                    RectangleF rF = new RectangleF(curX + 3, yPos, widths[i] - 6, 25);
                    Brush b = Brushes.Black;
                    g.DrawString(cells[i], fIsi, b, rF, sf);
                    curX += widths[i];
                }
                printCurrentRowIndex++; yPos += 25;

                // A page breaks once y passes Bottom-40 while rows remain. The footer is drawn,
                // the page number advances and HasMorePages asks for another call. Breaking only
                // when rows remain keeps the totals row on the same page as the last data row.
                if (yPos > e.MarginBounds.Bottom - 40 && printCurrentRowIndex < dtPrint.Rows.Count)
                {
                    g.DrawString("Dicetak tanggal: " + DateTime.Now.ToString("dd MMMM yyyy HH:mm", new CultureInfo("id-ID")), fIsi, Brushes.Gray, startX, e.PageBounds.Height - 30);
                    g.DrawString($"Page {printPageNumber} of {printTotalPages}", fIsi, Brushes.Gray, new RectangleF(startX, e.PageBounds.Height - 30, W, 20), new StringFormat { Alignment = StringAlignment.Far });
                    printPageNumber++; e.HasMorePages = true; return;
                }
            }

            if (printCurrentRowIndex >= dtPrint.Rows.Count && !isSummaryPrinted)
            {
                // The label cell spans the first three columns: 130+130+365 = 625 units.
                int label_width = widths[0] + widths[1] + widths[2];

                // The whole totals row is shaded, and then each cell is outlined separately over
                // the shading.
                g.FillRectangle(Brushes.LightGray, startX, yPos, W, 30);

                g.DrawRectangle(Pens.Black, startX, yPos, label_width, 30);
                g.DrawString("TOTAL KESELURUHAN (RP)", fSub, Brushes.Black, new RectangleF(startX, yPos, label_width - 5, 30), sfRight);

                g.DrawRectangle(Pens.Black, startX + label_width, yPos, widths[3], 30);
                g.DrawString(totalHutangPrint.ToString("N0"), fSub, Brushes.Black, new RectangleF(startX + label_width, yPos, widths[3] - 3, 30), sfRight);

                g.DrawRectangle(Pens.Black, startX + label_width + widths[3], yPos, widths[4], 30);
                g.DrawString(totalTerbayarPrint.ToString("N0"), fSub, Brushes.Black, new RectangleF(startX + label_width + widths[3], yPos, widths[4] - 3, 30), sfRight);

                g.DrawRectangle(Pens.Black, startX + label_width + widths[3] + widths[4], yPos, widths[5], 30);
                g.DrawString(totalSisaPrint.ToString("N0"), fSub, Brushes.Black, new RectangleF(startX + label_width + widths[3] + widths[4], yPos, widths[5] - 3, 30), sfRight);

                // The status cell of the totals row is an empty bordered box.
                g.DrawRectangle(Pens.Black, startX + label_width + widths[3] + widths[4] + widths[5], yPos, widths[6], 30);

                // Setting the flag and leaving HasMorePages false ends the print job.
                isSummaryPrinted = true;
                g.DrawString("Dicetak tanggal: " + DateTime.Now.ToString("dd MMMM yyyy HH:mm", new CultureInfo("id-ID")), fIsi, Brushes.Gray, startX, e.PageBounds.Height - 30);
                g.DrawString($"Page {printPageNumber} of {printTotalPages}", fIsi, Brushes.Gray, new RectangleF(startX, e.PageBounds.Height - 30, W, 20), new StringFormat { Alignment = StringAlignment.Far });
                e.HasMorePages = false;
            }
        }

        /// <summary>
        /// Attached to BeginPrint, so every preview or print run restarts at row 0 and page 1 and
        /// recounts the pages. Without it, a second run on the same document would start past the
        /// last row and draw only headers.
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
            if (dtPrint == null || dtPrint.Rows.Count == 0) return;
            // The document is built fresh for each click, and landscape matches the 1115-unit
            // table width.
            PrintDocument pd = new PrintDocument();
            pd.DefaultPageSettings.Landscape = true;
            pd.BeginPrint += new PrintEventHandler(ResetPrintEngine);
            pd.PrintPage += new PrintPageEventHandler(FormatKertasPrint);

            PrintPreviewDialog ppd = new PrintPreviewDialog { Document = pd, WindowState = FormWindowState.Maximized };

            // The preview toolbar's built-in print button, found by its item name, is replaced
            // with a button that reuses its icon but opens a PrintDialog first. If either lookup
            // fails, the default toolbar stays as it is.
            var toolStrip = ppd.Controls.OfType<Control>().FirstOrDefault(c => c is ToolStrip) as ToolStrip;
            if (toolStrip != null)
            {
                var printButton = toolStrip.Items["printToolStripButton"];
                if (printButton != null)
                {
                    System.Drawing.Image icon = printButton.Image;
                    toolStrip.Items.Remove(printButton);
                    var customPrintBtn = new ToolStripButton("", icon);
                    customPrintBtn.ToolTipText = "Cetak Dokumen & Pilih Printer";
                    customPrintBtn.Click += (s, ev) => {
                        PrintDialog pdialog = new PrintDialog { Document = pd };
                        // Print raises BeginPrint again, so the reset runs before the pages are
                        // printed.
                        if (pdialog.ShowDialog() == DialogResult.OK) pd.Print();
                    };
                    toolStrip.Items.Insert(0, customPrintBtn);
                }
            }
            ppd.ShowDialog();
        }

        private void BtnCetak_Click(object sender, EventArgs e)
        {
            if (dtPrint == null || dtPrint.Rows.Count == 0) return;
            // Same document setup as the preview, printed only after the user confirms the dialog.
            PrintDocument pd = new PrintDocument();
            pd.DefaultPageSettings.Landscape = true;
            pd.BeginPrint += new PrintEventHandler(ResetPrintEngine);
            pd.PrintPage += new PrintPageEventHandler(FormatKertasPrint);
            PrintDialog pdg = new PrintDialog { Document = pd };
            if (pdg.ShowDialog() == DialogResult.OK) pd.Print();
        }

        private void BtnWhatsApp_Click(object sender, EventArgs e)
        {
            // The guard checks the grid's row count rather than dtPrint. The message reuses the
            // already-formatted id-ID label texts.
            if (dgvLaporan.Rows.Count == 0) return;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Asterisks wrap the lines in WhatsApp's bold markup.
            sb.AppendLine("*LAPORAN HUTANG " + namaTokoDinamis + "*");
            sb.AppendLine(GetPeriodeText());
            sb.AppendLine("-----------------------------------");
            sb.AppendLine("*TOTAL HUTANG: " + lblVal2.Text + "*");
            sb.AppendLine("*TOTAL DIBAYAR: " + lblVal3.Text + "*");
            sb.AppendLine("*SISA TUNGGAKAN: " + lblVal4.Text + "*");
            sb.AppendLine("-----------------------------------");
            // The text is URL-encoded into a WhatsApp share link, and shell execute opens it with
            // the default handler.
            string linkWa = "https://wa.me/?text=" + Uri.EscapeDataString(sb.ToString());
            Process.Start(new ProcessStartInfo(linkWa) { UseShellExecute = true });
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only when called from Dispose(), not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: tlpMain stacks the filter card (100 px), the four metric cards (81
        /// px), the grid (fill) and the footer (65 px). In the footer, a 100% spacer column pushes
        /// the five 135 px buttons to the right. The grid styles set here are partly overridden
        /// later by SetupGridAesthetic.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle headerStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle cellStyle = new System.Windows.Forms.DataGridViewCellStyle();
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
            this.lblSupplier = new System.Windows.Forms.Label();
            this.cmbSupplier = new System.Windows.Forms.ComboBox();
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
            this.tlpFilter.ColumnCount = 8;
            this.tlpFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 270F));
            this.tlpFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 350F));
            this.tlpFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
            this.tlpFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tlpFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tlpFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tlpFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpFilter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFilter.Controls.Add(this.lblJudul, 0, 0);
            this.tlpFilter.Controls.Add(this.pnlTanggalContainer, 1, 0);
            this.tlpFilter.Controls.Add(this.lblStatus, 2, 0);
            this.tlpFilter.Controls.Add(this.cmbStatus, 3, 0);
            this.tlpFilter.Controls.Add(this.lblSupplier, 4, 0);
            this.tlpFilter.Controls.Add(this.cmbSupplier, 5, 0);
            this.tlpFilter.Controls.Add(this.lblCari, 6, 0);
            this.tlpFilter.Controls.Add(this.txtCari, 7, 0);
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
            this.lblJudul.Size = new System.Drawing.Size(255, 54);
            this.lblJudul.TabIndex = 0;
            this.lblJudul.Text = "            LAPORAN HUTANG";
            this.lblJudul.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlTanggalContainer
            // 
            this.pnlTanggalContainer.Controls.Add(this.tlpTanggalSub);
            this.pnlTanggalContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTanggalContainer.Location = new System.Drawing.Point(270, 0);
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
            this.dtpAwal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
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
            this.dtpAkhir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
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
            // lblStatus
            // 
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStatus.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblStatus.ForeColor = System.Drawing.Color.DimGray;
            this.lblStatus.Location = new System.Drawing.Point(623, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(64, 54);
            this.lblStatus.TabIndex = 2;
            this.lblStatus.Text = "Status :";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbStatus
            // 
            this.cmbStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatus.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.cmbStatus.FormattingEnabled = true;
            this.cmbStatus.Items.AddRange(new object[] {
            "SEMUA STATUS",
            "BELUM LUNAS",
            "LUNAS"});
            this.cmbStatus.Location = new System.Drawing.Point(693, 14);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(134, 25);
            this.cmbStatus.TabIndex = 3;
            // 
            // lblSupplier
            // 
            this.lblSupplier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSupplier.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblSupplier.ForeColor = System.Drawing.Color.DimGray;
            this.lblSupplier.Location = new System.Drawing.Point(833, 0);
            this.lblSupplier.Name = "lblSupplier";
            this.lblSupplier.Size = new System.Drawing.Size(74, 54);
            this.lblSupplier.TabIndex = 4;
            this.lblSupplier.Text = "Supplier :";
            this.lblSupplier.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cmbSupplier
            // 
            this.cmbSupplier.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSupplier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSupplier.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.cmbSupplier.FormattingEnabled = true;
            this.cmbSupplier.Location = new System.Drawing.Point(913, 14);
            this.cmbSupplier.Name = "cmbSupplier";
            this.cmbSupplier.Size = new System.Drawing.Size(174, 25);
            this.cmbSupplier.TabIndex = 5;
            // 
            // lblCari
            // 
            this.lblCari.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCari.Font = new System.Drawing.Font("Segoe UI", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblCari.ForeColor = System.Drawing.Color.DimGray;
            this.lblCari.Location = new System.Drawing.Point(1093, 0);
            this.lblCari.Name = "lblCari";
            this.lblCari.Size = new System.Drawing.Size(54, 54);
            this.lblCari.TabIndex = 6;
            this.lblCari.Text = "Cari :";
            this.lblCari.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtCari
            // 
            this.txtCari.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCari.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            this.txtCari.Location = new System.Drawing.Point(1153, 15);
            this.txtCari.Margin = new System.Windows.Forms.Padding(3, 0, 20, 0);
            this.txtCari.Name = "txtCari";
            this.txtCari.Size = new System.Drawing.Size(117, 24);
            this.txtCari.TabIndex = 7;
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
            this.lblVal1.Text = "0 Trx";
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
            this.lblTit2.Text = "TOTAL HUTANG KOTOR";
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
            this.lblVal3.ForeColor = System.Drawing.Color.FromArgb(46, 204, 113);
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
            this.lblTit3.Text = "TOTAL SUDAH DIBAYAR";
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
            this.lblVal4.Font = new System.Drawing.Font("Segoe UI", 20F, System.Drawing.FontStyle.Bold);
            this.lblVal4.ForeColor = System.Drawing.Color.FromArgb(231, 76, 60);
            this.lblVal4.Location = new System.Drawing.Point(4, 27);
            this.lblVal4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblVal4.Name = "lblVal4";
            this.lblVal4.Size = new System.Drawing.Size(316, 34);
            this.lblVal4.TabIndex = 1;
            this.lblVal4.Text = "Rp 0";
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
            this.lblTit4.Text = "SISA HUTANG (BELUM LUNAS)";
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
            headerStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = System.Drawing.Color.FromArgb(44, 51, 56);
            headerStyle.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            headerStyle.ForeColor = System.Drawing.Color.White;
            headerStyle.SelectionBackColor = System.Drawing.Color.FromArgb(44, 51, 56);
            headerStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvLaporan.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dgvLaporan.ColumnHeadersHeight = 50;
            this.dgvLaporan.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            cellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = System.Drawing.Color.White;
            cellStyle.Font = new System.Drawing.Font("Segoe UI", 9.5F);
            cellStyle.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            cellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(227, 242, 253);
            cellStyle.SelectionForeColor = System.Drawing.Color.Black;
            cellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvLaporan.DefaultCellStyle = cellStyle;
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
            // Frm_LaporanHutang
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            this.ClientSize = new System.Drawing.Size(1350, 788);
            this.Controls.Add(this.pnlMainBackground);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "Frm_LaporanHutang";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "Laporan Hutang GalsaNo";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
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
            this.mcGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvLaporan)).EndInit();
            this.pnlFooter.ResumeLayout(false);
            this.tlpFooterButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
