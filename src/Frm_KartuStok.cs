/*
 * Shows a stock card for one item: an opening balance, each stock movement in a chosen date range
 * with a running balance, and totals in five summary cards. Changing either date picker or the
 * item combo box reruns LoadDataLaporan, which queries the KartuStok table through DatabaseHelper
 * and rebuilds the shared dtPrint table. The grid, the Excel and PDF exports and the paginated
 * printout all read dtPrint, so they show what LoadDataLaporan last built. The WhatsApp message
 * reads the summary card labels instead. Printing keeps its page position in fields that
 * ResetPrintEngine clears at the start of each print run.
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
using System.Text;
using System.Windows.Forms;
using ClosedXML.Excel;
using MaterialSkin;
using MaterialSkin.Controls;
using Npgsql;
using NpgsqlTypes;
using GalsaNo.Helpers;
using iText = iTextSharp.text;
using iTextPdf = iTextSharp.text.pdf;

namespace GalsaNo
{
    /// <summary>
    /// Form with a filter bar (two date pickers and an item combo box), five metric cards, the
    /// report grid and a footer of output buttons. The layout is built in InitializeComponent and
    /// then restyled at runtime.
    /// </summary>
    public class Frm_KartuStok : MaterialSkin.Controls.MaterialForm
    {
        /// <summary>
        /// Report rows built by LoadDataLaporan: one opening-balance row followed by one row per
        /// movement, with the running balance in Saldo. It stays null until the first load, and the
        /// export and print handlers check for that before using it.
        /// </summary>
        private DataTable dtPrint;
        /// <summary>
        /// Index of the next dtPrint row to draw. It carries over between PrintPage calls so each
        /// page resumes where the previous one stopped.
        /// </summary>
        private int printCurrentRowIndex;
        /// <summary>
        /// Page count for the "Page x of y" footer. Zero means not yet computed, and the first
        /// PrintPage call of a run fills it in.
        /// </summary>
        private int printTotalPages;
        private bool isSummaryPrinted;
        /// <summary>
        /// Set at the end of the Load handler. Until then LoadDataLaporan returns at once, so
        /// events raised while the combo box and date pickers are being filled do not query the
        /// database.
        /// </summary>
        private bool isLoaded;
        private System.ComponentModel.IContainer components;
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
        private DateTimePicker dtpAwal;
        private Label lblSampai;
        private DateTimePicker dtpAkhir;
        private Label lblObat;
        private ComboBox cmbObat;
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
        private DataGridView dgvLaporan;
        private TableLayoutPanel tlpFooterButtons;
        private MaterialButton btnWhatsApp;
        private MaterialButton btnExcel;
        private MaterialButton btnPDF;
        private MaterialButton btnPreview;
        private MaterialButton btnCetak;
        /// <summary>
        /// Store name used in titles and file names. AmbilNamaToko replaces it with the upper-cased
        /// NamaToko from SettingToko when that query returns a row; otherwise this default stays.
        /// </summary>
        private string namaTokoDinamis = "APOTEK SEHAT SENTOSA";
        /// <summary>
        /// Page number shown on the page currently being drawn. It starts at 1 and is advanced just
        /// before a page break.
        /// </summary>
        private int printPageNumber = 1;

        /// <summary>
        /// Wires every handler in code rather than in InitializeComponent. All three filter
        /// controls trigger a reload, so any change of period or item refreshes the grid and cards
        /// at once.
        /// </summary>
        public Frm_KartuStok()
        {
            InitializeComponent();
            // Removes the MaterialSkin status and action bar and zeroes the padding so the content
            // panel fills the whole client area.
            FormStyle = FormStyles.StatusAndActionBar_None;
            Padding = new Padding(0);

            // Colours are re-applied whenever the form is shown or activated, so the fixed palette
            // in KunciWarnaHeader is back in place after each switch to this form.
            VisibleChanged += (s, e) =>
            {
                if (Visible)
                {
                    KunciWarnaHeader();
                }
            };
            Activated += (s, e) => KunciWarnaHeader();
            Load += Frm_KartuStok_Load;

            dtpAwal.ValueChanged += (s, e) => LoadDataLaporan();
            dtpAkhir.ValueChanged += (s, e) => LoadDataLaporan();
            cmbObat.SelectedIndexChanged += (s, e) => LoadDataLaporan();

            btnExcel.Click += BtnExcel_Click;
            btnWhatsApp.Click += BtnWhatsApp_Click;
            btnPreview.Click += BtnPreview_Click;
            btnCetak.Click += BtnCetak_Click;
            btnPDF.Click += BtnPdf_Click;
            dgvLaporan.CellPainting += DgvLaporan_CellPainting;
        }

        /// <summary>
        /// Forces the light grey background, white cards and title label style, and loads the title
        /// icon. It can run many times: each call disposes the previous icon image after assigning
        /// the new one.
        /// </summary>
        public void KunciWarnaHeader()
        {
            Color latar = Color.FromArgb(243, 244, 246);
            BackColor = latar;
            pnlMainBackground.BackColor = latar;
            mcFilter.BackColor = Color.White;
            mcGrid.BackColor = Color.White;
            pnlFooter.BackColor = Color.FromArgb(248, 249, 250);
            dgvLaporan.BackgroundColor = Color.White;
            mcCard1.BackColor = Color.White;
            mcCard2.BackColor = Color.White;
            mcCard3.BackColor = Color.White;
            mcCard4.BackColor = Color.White;
            mcCard5.BackColor = Color.White;

            lblJudul.BackColor = Color.Transparent;
            lblJudul.ForeColor = Color.FromArgb(31, 41, 55);
            lblJudul.Font = new Font("Roboto", 13.8f, FontStyle.Bold);
            // The leading spaces keep the text clear of the left-aligned 48-pixel icon drawn in
            // the same label.
            lblJudul.Text = "            KARTU STOK OBAT";
            lblJudul.TextAlign = ContentAlignment.MiddleLeft;
            lblJudul.ImageAlign = ContentAlignment.MiddleLeft;
            lblJudul.Padding = new Padding(0);

            try
            {
                // The icon is optional: if the file is missing nothing changes, and any load
                // failure is swallowed by the empty catch.
                string pathIkon = Path.Combine(Path.Combine(Application.StartupPath, "Icons"), "icon_lapkartustok.png");
                if (File.Exists(pathIkon))
                {
                    using (Image sumberIcon = Image.FromFile(pathIkon))
                    {
                        Image iconLama = lblJudul.Image;
                        // The icon is drawn into a new 48x48 Bitmap so the source image from
                        // Image.FromFile can be disposed at the end of the using block, which
                        // releases the file. The label keeps only the copy.
                        lblJudul.Image = new Bitmap(sumberIcon, new Size(48, 48));
                        // The old image is disposed only after the label points at the new one, so
                        // the label never holds a disposed image.
                        if (iconLama != null) iconLama.Dispose();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Order matters here. Columns are defined before any rows are added, the store name is
        /// read before any title is built, and the combo box is filled before the dates are set.
        /// isLoaded stays false through these steps, so the SelectedIndexChanged and ValueChanged
        /// events they raise are ignored, and exactly one report load runs at the end.
        /// </summary>
        private void Frm_KartuStok_Load(object sender, EventArgs e)
        {
            SetupGridAesthetic();
            AmbilNamaToko();
            LoadComboBoxObat();

            // Overrides the designer's short month format with the full month name.
            dtpAwal.Format = DateTimePickerFormat.Custom;
            dtpAwal.CustomFormat = "dd MMMM yyyy";
            dtpAkhir.Format = DateTimePickerFormat.Custom;
            dtpAkhir.CustomFormat = "dd MMMM yyyy";

            // The default period runs from the first day of the current month to today.
            dtpAwal.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtpAkhir.Value = DateTime.Now.Date;

            isLoaded = true;
            LoadDataLaporan();
            KunciWarnaHeader();
        }

        /// <summary>
        /// Reads the store name from the first SettingToko row. On an empty table or any query
        /// error, the default in namaTokoDinamis is kept.
        /// </summary>
        private void AmbilNamaToko()
        {
            try
            {
                DataTable dt = DatabaseHelper.ExecuteQuery("SELECT NamaToko FROM SettingToko LIMIT 1", null);
                if (dt.Rows.Count > 0)
                {
                    namaTokoDinamis = dt.Rows[0]["NamaToko"].ToString().ToUpper();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Binds the combo box to active items sorted by name, showing "code - name" and carrying
        /// ItemID as the value LoadDataLaporan reads. Selecting the first item here raises
        /// SelectedIndexChanged, but the isLoaded guard suppresses that reload. If the query fails,
        /// the combo box stays empty and LoadDataLaporan returns early.
        /// </summary>
        private void LoadComboBoxObat()
        {
            try
            {
                DataTable dt = DatabaseHelper.ExecuteQuery("SELECT ItemID, Kode_Barang || ' - ' || Nama_Barang AS NamaItem FROM Items WHERE Is_Active = 1 ORDER BY Nama_Barang ASC", null);
                cmbObat.DataSource = dt;
                cmbObat.DisplayMember = "NamaItem";
                cmbObat.ValueMember = "ItemID";
                if (cmbObat.Items.Count > 0)
                {
                    cmbObat.SelectedIndex = 0;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rebuilds the grid's six unbound columns from scratch. AutoGenerateColumns is off because
        /// LoadDataLaporan adds rows by hand in this column order: Tanggal, Tipe, Keterangan,
        /// Masuk, Keluar, Saldo. DgvLaporan_CellPainting matches on these column names, so renaming
        /// one drops its colouring.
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
            dgvLaporan.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 10f, FontStyle.Bold);
            dgvLaporan.ColumnHeadersHeight = 50;
            dgvLaporan.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvLaporan.RowHeadersVisible = false;
            dgvLaporan.RowTemplate.Height = 40;
            dgvLaporan.DefaultCellStyle.Font = new Font("Segoe UI", 10f);
            dgvLaporan.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(248, 249, 250);
            dgvLaporan.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            dgvLaporan.Columns.Add("Tanggal", "Tanggal");
            dgvLaporan.Columns["Tanggal"].Width = 140;
            dgvLaporan.Columns["Tanggal"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvLaporan.Columns.Add("Tipe", "Tipe Mutasi");
            dgvLaporan.Columns["Tipe"].Width = 180;
            dgvLaporan.Columns["Tipe"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvLaporan.Columns.Add("Keterangan", "Keterangan/No Bukti");
            // Keterangan is the only Fill column, so it absorbs all width left over after the
            // fixed-width columns.
            dgvLaporan.Columns["Keterangan"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvLaporan.Columns["Keterangan"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgvLaporan.Columns.Add("Masuk", "Masuk (In)");
            dgvLaporan.Columns["Masuk"].Width = 110;
            dgvLaporan.Columns["Masuk"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvLaporan.Columns.Add("Keluar", "Keluar (Out)");
            dgvLaporan.Columns["Keluar"].Width = 110;
            dgvLaporan.Columns["Keluar"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvLaporan.Columns.Add("Saldo", "Saldo Berjalan");
            dgvLaporan.Columns["Saldo"].Width = 140;
            dgvLaporan.Columns["Saldo"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvLaporan.Columns["Saldo"].DefaultCellStyle.Font = new Font("Segoe UI", 10f, FontStyle.Bold);
        }

        /// <summary>
        /// Builds the report for the selected item and period with three queries: the opening
        /// balance before the start date, the movements within the period, and the item's selling
        /// unit. Each movement adds Masuk and subtracts Keluar from a running balance that starts
        /// at the opening balance. Example: opening 100, then a receipt of 20 gives 120 and a sale
        /// of 35 gives 85; the cards show 100, 20, 35 and 85. A failure outside the unit lookup
        /// shows a database error box.
        /// </summary>
        private void LoadDataLaporan()
        {
            // Skips work during form setup, and when no item is selected, for example when the
            // items query returned nothing.
            if (!isLoaded || cmbObat.SelectedValue == null)
            {
                return;
            }

            try
            {
                int itemId = Convert.ToInt32(cmbObat.SelectedValue);

                // Everything before the start day counts toward the opening balance. Sales
                // (Qty_Jual) reduce stock the same way as other outgoing quantities. COALESCE
                // turns an item with no earlier movements into 0 instead of NULL.
                string sqlSaldoAwal = "SELECT COALESCE(SUM(Qty_Masuk - Qty_Keluar - Qty_Jual), 0) FROM KartuStok WHERE ItemID = @item AND Tanggal < @awal";
                NpgsqlParameter[] paramSaldoAwal = new NpgsqlParameter[]
                {
                    new NpgsqlParameter("@item", NpgsqlDbType.Integer) { Value = itemId },
                    new NpgsqlParameter("@awal", NpgsqlDbType.Timestamp) { Value = dtpAwal.Value.Date }
                };
                DataTable dtSaldoAwal = DatabaseHelper.ExecuteQuery(sqlSaldoAwal, paramSaldoAwal);
                // The DBNull check is a second guard, so an empty result still yields a zero
                // opening balance.
                double saldoAwal = dtSaldoAwal.Rows.Count > 0 && dtSaldoAwal.Rows[0][0] != DBNull.Value
                    ? Convert.ToDouble(dtSaldoAwal.Rows[0][0])
                    : 0d;

                // Within the period, outgoing and sold quantities are merged into one Qty_Keluar
                // column, matching the subtraction used for the opening balance. LogID breaks ties
                // between movements with the same timestamp, so the running balance follows a
                // fixed order.
                string sqlMutasi = "SELECT Tanggal, Tipe_Mutasi, Keterangan, Qty_Masuk, (Qty_Keluar + Qty_Jual) AS Qty_Keluar FROM KartuStok WHERE ItemID = @item AND Tanggal BETWEEN @awal AND @akhir ORDER BY Tanggal ASC, LogID ASC";
                NpgsqlParameter[] paramMutasi = new NpgsqlParameter[]
                {
                    new NpgsqlParameter("@item", NpgsqlDbType.Integer) { Value = itemId },
                    new NpgsqlParameter("@awal", NpgsqlDbType.Timestamp) { Value = dtpAwal.Value.Date },
                    new NpgsqlParameter("@akhir", NpgsqlDbType.Timestamp) { Value = dtpAkhir.Value.Date.AddDays(1d).AddTicks(-1L) }
                };
                DataTable dtMutasi = DatabaseHelper.ExecuteQuery(sqlMutasi, paramMutasi);

                // A fresh table is built on each load, so exports and printing never mix rows from
                // an earlier item or period.
                dtPrint = new DataTable();
                dtPrint.Columns.Add("Tanggal", typeof(string));
                dtPrint.Columns.Add("TipeMutasi", typeof(string));
                dtPrint.Columns.Add("Keterangan", typeof(string));
                dtPrint.Columns.Add("Masuk", typeof(double));
                dtPrint.Columns.Add("Keluar", typeof(double));
                dtPrint.Columns.Add("Saldo", typeof(double));

                // The opening-balance row is dated the day before the start date and carries zero
                // in and out. Its Saldo holds the opening balance, so the first movement row
                // continues from it.
                dtPrint.Rows.Add(
                    dtpAwal.Value.AddDays(-1d).ToString("dd-MMM-yy"),
                    "SALDO AWAL",
                    "Saldo berjalan sebelum periode dipilih",
                    0d,
                    0d,
                    saldoAwal);

                double saldoBerjalan = saldoAwal;
                double totalMasuk = 0d;
                double totalKeluar = 0d;

                // The running balance is only correct because the query returns rows in date
                // order. totalMasuk and totalKeluar cover only the movements in the period, not
                // the opening balance.
                foreach (DataRow row in dtMutasi.Rows)
                {
                    double masuk = Convert.ToDouble(row["Qty_Masuk"]);
                    double keluar = Convert.ToDouble(row["Qty_Keluar"]);
                    saldoBerjalan += masuk - keluar;
                    totalMasuk += masuk;
                    totalKeluar += keluar;

                    dtPrint.Rows.Add(
                        Convert.ToDateTime(row["Tanggal"]).ToString("dd-MMM-yy HH:mm"),
                        row["Tipe_Mutasi"].ToString(),
                        row["Keterangan"].ToString(),
                        masuk,
                        keluar,
                        saldoBerjalan);
                }

                // The grid is filled by copying dtPrint row by row, so the grid and the exports
                // show the same values in the same order.
                dgvLaporan.Rows.Clear();
                foreach (DataRow row in dtPrint.Rows)
                {
                    dgvLaporan.Rows.Add(row["Tanggal"], row["TipeMutasi"], row["Keterangan"], row["Masuk"], row["Keluar"], row["Saldo"]);
                }
                // Clears the default first-row selection so no row appears highlighted after a
                // reload.
                dgvLaporan.ClearSelection();

                // Card values use N0, which rounds to whole numbers with group separators, while
                // dtPrint keeps the unrounded doubles.
                lblVal1.Text = saldoAwal.ToString("N0");
                lblVal2.Text = totalMasuk.ToString("N0");
                lblVal3.Text = totalKeluar.ToString("N0");
                lblVal4.Text = saldoBerjalan.ToString("N0");

                // The unit lookup has its own try/catch: if it fails, the report still shows and
                // the fifth card reads "-".
                string satuan = "-";
                try
                {
                    NpgsqlParameter[] paramSatuan = new NpgsqlParameter[]
                    {
                        new NpgsqlParameter("@item", NpgsqlDbType.Integer) { Value = itemId }
                    };
                    DataTable dtSatuan = DatabaseHelper.ExecuteQuery("SELECT Kemasan_Jual FROM Items WHERE ItemID = @item", paramSatuan);
                    if (dtSatuan.Rows.Count > 0)
                    {
                        satuan = dtSatuan.Rows[0][0].ToString();
                    }
                }
                catch
                {
                }
                lblVal5.Text = satuan;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Gagal memuat Kartu Stok:\n" + ex.Message, "Error Database", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Custom painting for the grid. Header cells get a short white divider on their right
        /// edge, inset 10 pixels top and bottom, and the last column gets none. In data rows,
        /// non-zero Masuk is drawn dark green, non-zero Keluar red and every Saldo dark blue, all
        /// centred. Other cells fall through to default painting because e.Handled stays false.
        /// </summary>
        private void DgvLaporan_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                e.PaintBackground(e.CellBounds, true);
                e.PaintContent(e.CellBounds);
                if (e.ColumnIndex < dgvLaporan.Columns.Count - 1)
                {
                    using (Pen pen = new Pen(Color.White, 1f))
                    {
                        e.Graphics.DrawLine(pen, e.CellBounds.Right - 1, e.CellBounds.Top + 10, e.CellBounds.Right - 1, e.CellBounds.Bottom - 10);
                    }
                }
                e.Handled = true;
                return;
            }

            // Row header cells (column -1) and the top-left corner are left to default painting.
            if (e.RowIndex < 0)
            {
                return;
            }

            string namaKolom = dgvLaporan.Columns[e.ColumnIndex].Name;
            Brush warna = null;

            // The value is the raw double from dtPrint, so zero compares as the string "0", and a
            // cell holding 0 keeps the default colour.
            if (namaKolom == "Masuk" && e.Value != null && e.Value.ToString() != "0")
            {
                warna = Brushes.DarkGreen;
            }
            else if (namaKolom == "Keluar" && e.Value != null && e.Value.ToString() != "0")
            {
                warna = Brushes.Red;
            }
            else if (namaKolom == "Saldo" && e.Value != null)
            {
                warna = Brushes.DarkBlue;
            }

            if (warna != null)
            {
                e.PaintBackground(e.CellBounds, true);
                // Text is drawn with the value's plain ToString rather than a numeric format. The
                // grid then paints only the border part, which skips the default content painting
                // for this cell.
                StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                e.Graphics.DrawString(e.Value.ToString(), e.CellStyle.Font, warna, e.CellBounds, format);
                e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Builds the period heading with Indonesian month names, upper-cased. The Excel, PDF,
        /// print and WhatsApp outputs all share it.
        /// </summary>
        private string GetPeriodeText()
        {
            CultureInfo indo = new CultureInfo("id-ID");
            return "PERIODE : " + dtpAwal.Value.ToString("d MMMM yyyy", indo).ToUpper() + " s/d " + dtpAkhir.Value.ToString("d MMMM yyyy", indo).ToUpper();
        }

        /// <summary>
        /// The combo box items are DataRowView objects because the box is bound to a DataTable, so
        /// the display text is read from the NamaItem column.
        /// </summary>
        private string GetNamaObatText()
        {
            if (cmbObat.SelectedItem == null)
            {
                return "Obat Tidak Diketahui";
            }
            return ((DataRowView)cmbObat.SelectedItem)["NamaItem"].ToString();
        }

        /// <summary>
        /// Builds a default file name from the store name with spaces removed plus the current day,
        /// month, two-digit year, hour and minute. formatExt must include the leading dot.
        /// </summary>
        private string GenerateNamaFile(string formatExt)
        {
            string namaToko = namaTokoDinamis.Replace(" ", "");
            return "KartuStok_" + namaToko + "_" + DateTime.Now.ToString("ddMMyy_HHmm") + formatExt;
        }

        /// <summary>
        /// Writes dtPrint to a single-sheet workbook: three merged title rows across columns A to
        /// F, a grey header in row 5, and one data row per dtPrint row from row 6. Quantities are
        /// stored as numbers rather than text, with green or red font only when they are greater
        /// than zero. After saving, the file is opened with its associated program.
        /// </summary>
        private void BtnExcel_Click(object sender, EventArgs e)
        {
            if (dtPrint == null || dtPrint.Rows.Count == 0)
            {
                MessageBox.Show("Tidak ada data untuk diexport!");
                return;
            }

            SaveFileDialog sfd = new SaveFileDialog { Filter = "Excel Workbook|*.xlsx", FileName = GenerateNamaFile(".xlsx") };
            if (sfd.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            try
            {
                using (XLWorkbook wb = new XLWorkbook())
                {
                    IXLWorksheet ws = wb.Worksheets.Add("Kartu Stok");

                    ws.Cell(1, 1).Value = "KARTU STOK OBAT (" + namaTokoDinamis + ")";
                    ws.Range(1, 1, 1, 6).Merge().Style.Font.SetBold().Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                    ws.Cell(2, 1).Value = "OBAT: " + GetNamaObatText();
                    ws.Range(2, 1, 2, 6).Merge().Style.Font.SetBold().Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                    ws.Cell(3, 1).Value = GetPeriodeText();
                    ws.Range(3, 1, 3, 6).Merge().Style.Font.SetBold().Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);

                    int barisHeader = 5;
                    string[] headers = { "TANGGAL", "TIPE MUTASI", "KETERANGAN / NO BUKTI", "MASUK (IN)", "KELUAR (OUT)", "SALDO BERJALAN" };
                    for (int i = 0; i < headers.Length; i++)
                    {
                        ws.Cell(barisHeader, i + 1).Value = headers[i];
                    }
                    ws.Range(barisHeader, 1, barisHeader, 6).Style.Font.SetBold()
                        .Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center)
                        .Alignment.SetVertical(XLAlignmentVerticalValues.Center)
                        .Fill.SetBackgroundColor(XLColor.LightGray);
                    ws.Range(barisHeader, 1, barisHeader, 6).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin).Border.SetInsideBorder(XLBorderStyleValues.Thin);

                    int baris = 6;
                    foreach (DataRow row in dtPrint.Rows)
                    {
                        ws.Cell(baris, 1).Value = row["Tanggal"].ToString();
                        ws.Cell(baris, 1).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                        ws.Cell(baris, 2).Value = row["TipeMutasi"].ToString();
                        ws.Cell(baris, 2).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                        ws.Cell(baris, 3).Value = row["Keterangan"].ToString();

                        double masuk = Convert.ToDouble(row["Masuk"]);
                        double keluar = Convert.ToDouble(row["Keluar"]);
                        double saldo = Convert.ToDouble(row["Saldo"]);

                        ws.Cell(baris, 4).Value = masuk;
                        ws.Cell(baris, 4).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                        if (masuk > 0d)
                        {
                            ws.Cell(baris, 4).Style.Font.FontColor = XLColor.Green;
                        }

                        ws.Cell(baris, 5).Value = keluar;
                        ws.Cell(baris, 5).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                        if (keluar > 0d)
                        {
                            ws.Cell(baris, 5).Style.Font.FontColor = XLColor.Red;
                        }

                        ws.Cell(baris, 6).Value = saldo;
                        ws.Cell(baris, 6).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                        ws.Cell(baris, 6).Style.Font.SetBold().Font.FontColor = XLColor.DarkBlue;

                        baris++;
                    }

                    // baris was advanced once past the last data row, so baris - 1 is the last
                    // filled row. The check at the top guarantees at least the opening-balance
                    // row, so this range always spans the header and at least one data row.
                    ws.Range(5, 1, baris - 1, 6).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin).Border.SetInsideBorder(XLBorderStyleValues.Thin);
                    ws.Range(5, 1, baris - 1, 6).Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
                    // Column widths are sized after all values are written, so they fit the data
                    // and not just the headers.
                    ws.Columns().AdjustToContents();
                    wb.SaveAs(sfd.FileName);
                }

                MessageBox.Show("Sukses Export ke Excel!", "Berhasil", MessageBoxButtons.OK, MessageBoxIcon.Information);
                Process.Start(sfd.FileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Excel: " + ex.Message, "Error");
            }
        }

        /// <summary>
        /// Produces a landscape A4 PDF with the same title lines and table as the Excel export,
        /// formats quantities with N0, and ends with a printed-at line. Unlike the Excel handler,
        /// it returns silently on an empty report.
        /// </summary>
        private void BtnPdf_Click(object sender, EventArgs e)
        {
            if (dtPrint == null || dtPrint.Rows.Count == 0)
            {
                return;
            }

            SaveFileDialog sfd = new SaveFileDialog { Filter = "PDF Document|*.pdf", FileName = GenerateNamaFile(".pdf") };
            if (sfd.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            try
            {
                // Margins are 20 points left and right and 30 points top and bottom.
                iText.Document doc = new iText.Document(iText.PageSize.A4.Rotate(), 20f, 20f, 30f, 30f);
                // The writer is attached to doc, so everything added between Open and Close is
                // written to this file stream.
                iTextPdf.PdfWriter.GetInstance(doc, new FileStream(sfd.FileName, FileMode.Create));
                doc.Open();

                iText.Paragraph judul = new iText.Paragraph("KARTU STOK OBAT (" + namaTokoDinamis + ")", iText.FontFactory.GetFont("Helvetica-Bold", 14f));
                judul.Alignment = iText.Element.ALIGN_CENTER;
                doc.Add(judul);

                iText.Paragraph obat = new iText.Paragraph("Obat: " + GetNamaObatText(), iText.FontFactory.GetFont("Helvetica-Bold", 12f));
                obat.Alignment = iText.Element.ALIGN_CENTER;
                doc.Add(obat);

                iText.Paragraph periode = new iText.Paragraph(GetPeriodeText() + "\n\n", iText.FontFactory.GetFont("Helvetica-Bold", 12f));
                periode.Alignment = iText.Element.ALIGN_CENTER;
                doc.Add(periode);

                iTextPdf.PdfPTable table = new iTextPdf.PdfPTable(6) { WidthPercentage = 100f };
                // The relative widths sum to 16.5. The description column gets 6/16.5, about 36%
                // of the table width, and each quantity column about 9%.
                table.SetWidths(new float[] { 2.5f, 3f, 6f, 1.5f, 1.5f, 2f });

                iText.Font fontHeader = iText.FontFactory.GetFont("Helvetica-Bold", 8f);
                iText.Font fontIsi = iText.FontFactory.GetFont("Helvetica", 8f);
                iText.Font fontSaldo = iText.FontFactory.GetFont("Helvetica-Bold", 8f);

                foreach (string header in new string[] { "TANGGAL", "TIPE MUTASI", "KETERANGAN / NO BUKTI", "MASUK", "KELUAR", "SALDO" })
                {
                    iTextPdf.PdfPCell cell = new iTextPdf.PdfPCell(new iText.Phrase(header, fontHeader));
                    cell.BackgroundColor = iText.BaseColor.LIGHT_GRAY;
                    cell.HorizontalAlignment = iText.Element.ALIGN_CENTER;
                    cell.VerticalAlignment = iText.Element.ALIGN_MIDDLE;
                    cell.Padding = 6f;
                    table.AddCell(cell);
                }

                foreach (DataRow row in dtPrint.Rows)
                {
                    double masuk = Convert.ToDouble(row["Masuk"]);
                    double keluar = Convert.ToDouble(row["Keluar"]);
                    double saldo = Convert.ToDouble(row["Saldo"]);

                    table.AddCell(new iTextPdf.PdfPCell(new iText.Phrase(row["Tanggal"].ToString(), fontIsi)) { HorizontalAlignment = iText.Element.ALIGN_CENTER });
                    table.AddCell(new iTextPdf.PdfPCell(new iText.Phrase(row["TipeMutasi"].ToString(), fontIsi)) { HorizontalAlignment = iText.Element.ALIGN_CENTER });
                    table.AddCell(new iTextPdf.PdfPCell(new iText.Phrase(row["Keterangan"].ToString(), fontIsi)));
                    table.AddCell(new iTextPdf.PdfPCell(new iText.Phrase(masuk.ToString("N0"), fontIsi)) { HorizontalAlignment = iText.Element.ALIGN_CENTER });
                    table.AddCell(new iTextPdf.PdfPCell(new iText.Phrase(keluar.ToString("N0"), fontIsi)) { HorizontalAlignment = iText.Element.ALIGN_CENTER });
                    table.AddCell(new iTextPdf.PdfPCell(new iText.Phrase(saldo.ToString("N0"), fontSaldo)) { HorizontalAlignment = iText.Element.ALIGN_CENTER });
                }

                doc.Add(table);

                iText.Paragraph footer = new iText.Paragraph("\nDicetak tanggal: " + DateTime.Now.ToString("dd MMMM yyyy HH:mm", new CultureInfo("id-ID")), iText.FontFactory.GetFont("Helvetica-Oblique", 8f));
                doc.Add(footer);
                doc.Close();

                Process.Start(sfd.FileName);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error PDF: " + ex.Message, "Error");
            }
        }

        /// <summary>
        /// PrintPage handler, called once per page. It draws the title block and header on every
        /// page, then draws rows from printCurrentRowIndex onward until the page is full, and sets
        /// HasMorePages to request another call. The table is 1115 units wide, the sum of the six
        /// column widths, and is centred on the page: for a page 1169 units wide, the left edge
        /// sits at 27.
        /// </summary>
        private void FormatKertasPrint(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            Font fontJudul = new Font("Segoe UI", 12f, FontStyle.Bold);
            Font fontHeader = new Font("Segoe UI", 8.5f, FontStyle.Bold);
            Font fontIsi = new Font("Segoe UI", 8.5f);
            StringFormat formatTengah = new StringFormat
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center,
                Trimming = StringTrimming.EllipsisCharacter,
                FormatFlags = StringFormatFlags.NoWrap
            };
            StringFormat formatKiri = new StringFormat
            {
                Alignment = StringAlignment.Near,
                LineAlignment = StringAlignment.Center,
                Trimming = StringTrimming.EllipsisCharacter,
                FormatFlags = StringFormatFlags.NoWrap
            };

            int lebarTabel = 1115;
            int kiri = (e.PageBounds.Width - lebarTabel) / 2;
            int y = 40;

            // The page count is estimated once per run by replaying the row layout. Rows start at
            // y = 160 (40 top, 85 title block, 35 header) and each takes 25. A new page starts
            // when a row ends below MarginBounds.Bottom - 40 and rows remain. Example: with a
            // threshold of 710, 23 rows fit per page (160 + 23 × 25 = 735), so 50 rows give 3
            // pages.
            if (printTotalPages == 0)
            {
                int simulasiY = 160;
                printTotalPages = 1;
                for (int i = 0; i < dtPrint.Rows.Count; i++)
                {
                    simulasiY += 25;
                    if (simulasiY > e.MarginBounds.Bottom - 40 && i < dtPrint.Rows.Count - 1)
                    {
                        printTotalPages++;
                        simulasiY = 160;
                    }
                }
            }

            g.DrawString("KARTU STOK OBAT (" + namaTokoDinamis + ")", fontJudul, Brushes.Black, e.PageBounds.Width / 2, y, formatTengah);
            g.DrawString("Obat: " + GetNamaObatText(), fontJudul, Brushes.Black, e.PageBounds.Width / 2, y + 25, formatTengah);
            g.DrawString(GetPeriodeText(), fontJudul, Brushes.Black, e.PageBounds.Width / 2, y + 50, formatTengah);
            y += 85;

            int[] lebarKolom = { 150, 180, 475, 100, 100, 110 };
            string[] headers = { "TANGGAL", "TIPE MUTASI", "KETERANGAN / NO BUKTI", "MASUK", "KELUAR", "SALDO BERJALAN" };

            g.FillRectangle(Brushes.LightGray, kiri, y, lebarTabel, 35);
            int x = kiri;
            for (int i = 0; i < headers.Length; i++)
            {
                g.DrawRectangle(Pens.Black, x, y, lebarKolom[i], 35);
                g.DrawString(headers[i], fontHeader, Brushes.Black, new RectangleF(x, y, lebarKolom[i], 35f), formatTengah);
                x += lebarKolom[i];
            }
            y += 35;

            // Rows are drawn with the same step and break test as the estimate above, so the
            // footer count matches the pages actually produced.
            while (printCurrentRowIndex < dtPrint.Rows.Count)
            {
                DataRow row = dtPrint.Rows[printCurrentRowIndex];
                x = kiri;
                string[] nilai = new string[6];
                nilai[0] = row["Tanggal"].ToString();
                nilai[1] = row["TipeMutasi"].ToString();
                nilai[2] = row["Keterangan"].ToString();
                nilai[3] = Convert.ToDouble(row["Masuk"]).ToString("N0");
                nilai[4] = Convert.ToDouble(row["Keluar"]).ToString("N0");
                nilai[5] = Convert.ToDouble(row["Saldo"]).ToString("N0");

                for (int i = 0; i < 6; i++)
                {
                    g.DrawRectangle(Pens.Black, x, y, lebarKolom[i], 25);
                    // Only the description column is left-aligned. Every cell's text is inset 3
                    // units on each side and cut off with an ellipsis instead of wrapping.
                    StringFormat format = i == 2 ? formatKiri : formatTengah;
                    RectangleF area = new RectangleF(x + 3, y, lebarKolom[i] - 6, 25f);

                    Brush warna = Brushes.Black;
                    // These are the same colour rules as the grid, but applied to the N0 text, so
                    // a value that rounds to "0" also stays black.
                    if (i == 3 && nilai[i] != "0")
                    {
                        warna = Brushes.DarkGreen;
                    }
                    else if (i == 4 && nilai[i] != "0")
                    {
                        warna = Brushes.Red;
                    }
                    else if (i == 5)
                    {
                        warna = Brushes.DarkBlue;
                    }

                    g.DrawString(nilai[i], i == 5 ? fontHeader : fontIsi, warna, area, format);
                    x += lebarKolom[i];
                }

                printCurrentRowIndex++;
                y += 25;

                // The page breaks only if rows remain, so a report that exactly fills a page does
                // not produce an empty extra page. The footer is drawn before returning because
                // this call ends the page.
                if (y > e.MarginBounds.Bottom - 40 && printCurrentRowIndex < dtPrint.Rows.Count)
                {
                    GambarFooterHalaman(g, fontIsi, kiri, lebarTabel, e.PageBounds.Height);
                    printPageNumber++;
                    e.HasMorePages = true;
                    return;
                }
            }

            // Reached when the loop runs out of rows; draws the last footer and ends the run.
            if (printCurrentRowIndex >= dtPrint.Rows.Count)
            {
                GambarFooterHalaman(g, fontIsi, kiri, lebarTabel, e.PageBounds.Height);
                e.HasMorePages = false;
            }
        }

        /// <summary>
        /// Draws the printed-at time at the left and "Page x of y" right-aligned within the table
        /// width, both 30 units above the bottom edge of the page.
        /// </summary>
        private void GambarFooterHalaman(Graphics g, Font font, int kiri, int lebarTabel, int tinggiHalaman)
        {
            g.DrawString("Dicetak tanggal: " + DateTime.Now.ToString("dd MMMM yyyy HH:mm", new CultureInfo("id-ID")), font, Brushes.Gray, kiri, tinggiHalaman - 30);
            g.DrawString(string.Format("Page {0} of {1}", printPageNumber, printTotalPages), font, Brushes.Gray,
                new RectangleF(kiri, tinggiHalaman - 30, lebarTabel, 20f),
                new StringFormat { Alignment = StringAlignment.Far });
        }

        /// <summary>
        /// BeginPrint handler that clears the pagination fields before each run. A print started
        /// from the preview re-runs PrintPage on the same fields. Without this reset it would start
        /// at the last row, with the previous page number and page count.
        /// </summary>
        private void ResetPrintEngine(object sender, PrintEventArgs e)
        {
            printCurrentRowIndex = 0;
            printPageNumber = 1;
            printTotalPages = 0;
        }

        /// <summary>
        /// Shows a maximised print preview, using the same landscape PrintDocument setup as
        /// BtnCetak_Click.
        /// </summary>
        private void BtnPreview_Click(object sender, EventArgs e)
        {
            if (dtPrint == null || dtPrint.Rows.Count == 0)
            {
                return;
            }

            PrintDocument pd = new PrintDocument();
            pd.DefaultPageSettings.Landscape = true;
            pd.BeginPrint += ResetPrintEngine;
            pd.PrintPage += FormatKertasPrint;

            PrintPreviewDialog preview = new PrintPreviewDialog { Document = pd, WindowState = FormWindowState.Maximized };

            // The preview's own print button, found by its control name, is replaced by a button
            // in the same left-most position that reuses its icon but opens a PrintDialog first,
            // so the printer can be chosen before pd.Print runs. If the toolbar or the button is
            // not found, the preview keeps its default button.
            ToolStrip toolStrip = preview.Controls.OfType<ToolStrip>().FirstOrDefault();
            if (toolStrip != null)
            {
                ToolStripItem tombolPrintAsli = toolStrip.Items["printToolStripButton"];
                if (tombolPrintAsli != null)
                {
                    Image ikon = tombolPrintAsli.Image;
                    toolStrip.Items.Remove(tombolPrintAsli);

                    ToolStripButton tombolPrint = new ToolStripButton("", ikon);
                    tombolPrint.ToolTipText = "Cetak Dokumen & Pilih Printer";
                    tombolPrint.Click += (s, ev) =>
                    {
                        if (new PrintDialog { Document = pd }.ShowDialog() == DialogResult.OK)
                        {
                            pd.Print();
                        }
                    };
                    toolStrip.Items.Insert(0, tombolPrint);
                }
            }

            preview.ShowDialog();
        }

        /// <summary>
        /// Prints only after the user confirms the PrintDialog. Landscape is set as the document
        /// default before the dialog opens.
        /// </summary>
        private void BtnCetak_Click(object sender, EventArgs e)
        {
            if (dtPrint == null || dtPrint.Rows.Count == 0)
            {
                return;
            }

            PrintDocument pd = new PrintDocument();
            pd.DefaultPageSettings.Landscape = true;
            pd.BeginPrint += ResetPrintEngine;
            pd.PrintPage += FormatKertasPrint;

            if (new PrintDialog { Document = pd }.ShowDialog() == DialogResult.OK)
            {
                pd.Print();
            }
        }

        /// <summary>
        /// Opens a WhatsApp share link whose text holds the store, item, period and closing stock,
        /// taken from the fourth and fifth cards rather than the grid rows. Uri.EscapeDataString
        /// encodes spaces and newlines, so the multi-line message survives as one query parameter.
        /// The asterisk pairs mark lines for bold text in WhatsApp.
        /// </summary>
        private void BtnWhatsApp_Click(object sender, EventArgs e)
        {
            // Unlike the other outputs, this checks the grid rather than dtPrint; after a load,
            // the two hold the same rows.
            if (dgvLaporan.Rows.Count == 0)
            {
                return;
            }

            StringBuilder sb = new StringBuilder();
            sb.AppendLine("*KARTU STOK " + namaTokoDinamis + "*");
            sb.AppendLine("Obat: " + GetNamaObatText());
            sb.AppendLine(GetPeriodeText());
            sb.AppendLine("-----------------------------------");
            sb.AppendLine("*SISA STOK AKHIR: " + lblVal4.Text + " " + lblVal5.Text + "*");
            sb.AppendLine("-----------------------------------");

            Process.Start(new ProcessStartInfo("https://wa.me/?text=" + Uri.EscapeDataString(sb.ToString())) { UseShellExecute = true });
        }

        /// <summary>
        /// Disposes the designer components together with the form.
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
        /// Designer layout: a four-row table holding the filter card, the metric cards, the grid
        /// card and the button footer. Several properties set here are overridden at runtime,
        /// including the date picker format, the grid header font and the row height. The Load
        /// handler, SetupGridAesthetic and KunciWarnaHeader apply those overrides.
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
            lblObat = new Label();
            cmbObat = new ComboBox();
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
            pnlMainBackground.Size = new Size(1350, 850);
            pnlMainBackground.TabIndex = 0;
            // 
            // tlpMain
            // 
            tlpMain.ColumnCount = 1;
            tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tlpMain.Controls.Add(mcFilter, 0, 0);
            tlpMain.Controls.Add(pnlMetrics, 0, 1);
            tlpMain.Controls.Add(mcGrid, 0, 2);
            tlpMain.Controls.Add(pnlFooter, 0, 3);
            tlpMain.Dock = DockStyle.Fill;
            tlpMain.Location = new Point(8, 10);
            tlpMain.Margin = new Padding(2);
            tlpMain.Name = "tlpMain";
            tlpMain.RowCount = 4;
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 100f));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 81f));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 65f));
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
            mcFilter.MouseState = MouseState.HOVER;
            mcFilter.Name = "mcFilter";
            mcFilter.Padding = new Padding(8, 9, 8, 9);
            mcFilter.Size = new Size(1306, 72);
            mcFilter.TabIndex = 0;
            // 
            // tlpFilter
            // 
            tlpFilter.ColumnCount = 4;
            tlpFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 280f));
            tlpFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 350f));
            tlpFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100f));
            tlpFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tlpFilter.Controls.Add(lblJudul, 0, 0);
            tlpFilter.Controls.Add(pnlTanggalContainer, 1, 0);
            tlpFilter.Controls.Add(lblObat, 2, 0);
            tlpFilter.Controls.Add(cmbObat, 3, 0);
            tlpFilter.Dock = DockStyle.Fill;
            tlpFilter.Location = new Point(8, 9);
            tlpFilter.Margin = new Padding(2);
            tlpFilter.Name = "tlpFilter";
            tlpFilter.RowCount = 1;
            tlpFilter.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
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
            lblJudul.Size = new Size(265, 54);
            lblJudul.TabIndex = 0;
            lblJudul.Text = "            KARTU STOK OBAT";
            lblJudul.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlTanggalContainer
            // 
            pnlTanggalContainer.Controls.Add(tlpTanggalSub);
            pnlTanggalContainer.Dock = DockStyle.Fill;
            pnlTanggalContainer.Location = new Point(280, 0);
            pnlTanggalContainer.Margin = new Padding(0);
            pnlTanggalContainer.Name = "pnlTanggalContainer";
            pnlTanggalContainer.Padding = new Padding(4, 0, 4, 0);
            pnlTanggalContainer.Size = new Size(350, 54);
            pnlTanggalContainer.TabIndex = 1;
            // 
            // tlpTanggalSub
            // 
            tlpTanggalSub.ColumnCount = 3;
            tlpTanggalSub.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            tlpTanggalSub.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 15f));
            tlpTanggalSub.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            tlpTanggalSub.Controls.Add(dtpAwal, 0, 0);
            tlpTanggalSub.Controls.Add(lblSampai, 1, 0);
            tlpTanggalSub.Controls.Add(dtpAkhir, 2, 0);
            tlpTanggalSub.Dock = DockStyle.Fill;
            tlpTanggalSub.Location = new Point(4, 0);
            tlpTanggalSub.Margin = new Padding(2);
            tlpTanggalSub.Name = "tlpTanggalSub";
            tlpTanggalSub.RowCount = 1;
            tlpTanggalSub.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tlpTanggalSub.Size = new Size(342, 54);
            tlpTanggalSub.TabIndex = 0;
            // 
            // dtpAwal
            // 
            dtpAwal.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            dtpAwal.CalendarFont = new Font("Segoe UI", 10f);
            dtpAwal.CustomFormat = "dd MMM yyyy";
            dtpAwal.Font = new Font("Segoe UI", 10f);
            dtpAwal.Format = DateTimePickerFormat.Custom;
            dtpAwal.Location = new Point(2, 14);
            dtpAwal.Margin = new Padding(2);
            dtpAwal.Name = "dtpAwal";
            dtpAwal.Size = new Size(159, 25);
            dtpAwal.TabIndex = 0;
            // 
            // lblSampai
            // 
            lblSampai.Dock = DockStyle.Fill;
            lblSampai.Font = new Font("Segoe UI", 11f, FontStyle.Bold);
            lblSampai.Location = new Point(165, 0);
            lblSampai.Margin = new Padding(2, 0, 2, 0);
            lblSampai.Name = "lblSampai";
            lblSampai.Size = new Size(11, 54);
            lblSampai.TabIndex = 1;
            lblSampai.Text = "-";
            lblSampai.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // dtpAkhir
            // 
            dtpAkhir.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            dtpAkhir.CalendarFont = new Font("Segoe UI", 10f);
            dtpAkhir.CustomFormat = "dd MMM yyyy";
            dtpAkhir.Font = new Font("Segoe UI", 10f);
            dtpAkhir.Format = DateTimePickerFormat.Custom;
            dtpAkhir.Location = new Point(180, 14);
            dtpAkhir.Margin = new Padding(2);
            dtpAkhir.Name = "dtpAkhir";
            dtpAkhir.Size = new Size(160, 25);
            dtpAkhir.TabIndex = 2;
            // 
            // lblObat
            // 
            lblObat.Dock = DockStyle.Fill;
            lblObat.Font = new Font("Segoe UI", 9.5f, FontStyle.Bold);
            lblObat.ForeColor = Color.DimGray;
            lblObat.Location = new Point(633, 0);
            lblObat.Name = "lblObat";
            lblObat.Size = new Size(94, 54);
            lblObat.TabIndex = 2;
            lblObat.Text = "Pilih Obat :";
            lblObat.TextAlign = ContentAlignment.MiddleRight;
            // 
            // cmbObat
            // 
            cmbObat.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            cmbObat.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbObat.Font = new Font("Segoe UI", 10.5f);
            cmbObat.FormattingEnabled = true;
            cmbObat.Location = new Point(733, 14);
            cmbObat.Margin = new Padding(3, 0, 25, 0);
            cmbObat.Name = "cmbObat";
            cmbObat.Size = new Size(532, 27);
            cmbObat.TabIndex = 3;
            // 
            // pnlMetrics
            // 
            pnlMetrics.Controls.Add(tlpCards);
            pnlMetrics.Dock = DockStyle.Fill;
            pnlMetrics.Location = new Point(0, 100);
            pnlMetrics.Margin = new Padding(0);
            pnlMetrics.Name = "pnlMetrics";
            pnlMetrics.Padding = new Padding(3, 4, 3, 4);
            pnlMetrics.Size = new Size(1334, 81);
            pnlMetrics.TabIndex = 1;
            // 
            // tlpCards
            // 
            tlpCards.ColumnCount = 5;
            tlpCards.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
            tlpCards.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
            tlpCards.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
            tlpCards.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
            tlpCards.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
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
            tlpCards.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            tlpCards.Size = new Size(1328, 73);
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
            pnlCard1_Container.Size = new Size(261, 69);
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
            mcCard1.MouseState = MouseState.HOVER;
            mcCard1.Name = "mcCard1";
            mcCard1.Padding = new Padding(4);
            mcCard1.Size = new Size(257, 65);
            mcCard1.TabIndex = 0;
            // 
            // lblVal1
            // 
            lblVal1.Dock = DockStyle.Fill;
            lblVal1.Font = new Font("Segoe UI", 20f, FontStyle.Bold);
            lblVal1.ForeColor = Color.FromArgb(52, 152, 219);
            lblVal1.Location = new Point(4, 27);
            lblVal1.Margin = new Padding(2, 0, 2, 0);
            lblVal1.Name = "lblVal1";
            lblVal1.Size = new Size(249, 34);
            lblVal1.TabIndex = 1;
            lblVal1.Text = "0";
            lblVal1.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblTit1
            // 
            lblTit1.Dock = DockStyle.Top;
            lblTit1.Font = new Font("Segoe UI", 10.5f, FontStyle.Bold);
            lblTit1.ForeColor = Color.DimGray;
            lblTit1.Location = new Point(4, 4);
            lblTit1.Margin = new Padding(2, 0, 2, 0);
            lblTit1.Name = "lblTit1";
            lblTit1.Size = new Size(249, 23);
            lblTit1.TabIndex = 0;
            lblTit1.Text = "SALDO AWAL";
            lblTit1.TextAlign = ContentAlignment.BottomCenter;
            // 
            // pnlCard2_Container
            // 
            pnlCard2_Container.Controls.Add(mcCard2);
            pnlCard2_Container.Dock = DockStyle.Fill;
            pnlCard2_Container.Location = new Point(267, 2);
            pnlCard2_Container.Margin = new Padding(2);
            pnlCard2_Container.Name = "pnlCard2_Container";
            pnlCard2_Container.Padding = new Padding(2);
            pnlCard2_Container.Size = new Size(261, 69);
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
            mcCard2.MouseState = MouseState.HOVER;
            mcCard2.Name = "mcCard2";
            mcCard2.Padding = new Padding(4);
            mcCard2.Size = new Size(257, 65);
            mcCard2.TabIndex = 0;
            // 
            // lblVal2
            // 
            lblVal2.Dock = DockStyle.Fill;
            lblVal2.Font = new Font("Segoe UI", 20f, FontStyle.Bold);
            lblVal2.ForeColor = Color.FromArgb(46, 204, 113);
            lblVal2.Location = new Point(4, 27);
            lblVal2.Margin = new Padding(2, 0, 2, 0);
            lblVal2.Name = "lblVal2";
            lblVal2.Size = new Size(249, 34);
            lblVal2.TabIndex = 1;
            lblVal2.Text = "0";
            lblVal2.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblTit2
            // 
            lblTit2.Dock = DockStyle.Top;
            lblTit2.Font = new Font("Segoe UI", 10.5f, FontStyle.Bold);
            lblTit2.ForeColor = Color.DimGray;
            lblTit2.Location = new Point(4, 4);
            lblTit2.Margin = new Padding(2, 0, 2, 0);
            lblTit2.Name = "lblTit2";
            lblTit2.Size = new Size(249, 23);
            lblTit2.TabIndex = 0;
            lblTit2.Text = "TOTAL MASUK (+)";
            lblTit2.TextAlign = ContentAlignment.BottomCenter;
            // 
            // pnlCard3_Container
            // 
            pnlCard3_Container.Controls.Add(mcCard3);
            pnlCard3_Container.Dock = DockStyle.Fill;
            pnlCard3_Container.Location = new Point(532, 2);
            pnlCard3_Container.Margin = new Padding(2);
            pnlCard3_Container.Name = "pnlCard3_Container";
            pnlCard3_Container.Padding = new Padding(2);
            pnlCard3_Container.Size = new Size(261, 69);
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
            mcCard3.MouseState = MouseState.HOVER;
            mcCard3.Name = "mcCard3";
            mcCard3.Padding = new Padding(4);
            mcCard3.Size = new Size(257, 65);
            mcCard3.TabIndex = 0;
            // 
            // lblVal3
            // 
            lblVal3.Dock = DockStyle.Fill;
            lblVal3.Font = new Font("Segoe UI", 20f, FontStyle.Bold);
            lblVal3.ForeColor = Color.FromArgb(231, 76, 60);
            lblVal3.Location = new Point(4, 27);
            lblVal3.Margin = new Padding(2, 0, 2, 0);
            lblVal3.Name = "lblVal3";
            lblVal3.Size = new Size(249, 34);
            lblVal3.TabIndex = 1;
            lblVal3.Text = "0";
            lblVal3.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblTit3
            // 
            lblTit3.Dock = DockStyle.Top;
            lblTit3.Font = new Font("Segoe UI", 10.5f, FontStyle.Bold);
            lblTit3.ForeColor = Color.DimGray;
            lblTit3.Location = new Point(4, 4);
            lblTit3.Margin = new Padding(2, 0, 2, 0);
            lblTit3.Name = "lblTit3";
            lblTit3.Size = new Size(249, 23);
            lblTit3.TabIndex = 0;
            lblTit3.Text = "TOTAL KELUAR (-)";
            lblTit3.TextAlign = ContentAlignment.BottomCenter;
            // 
            // pnlCard4_Container
            // 
            pnlCard4_Container.Controls.Add(mcCard4);
            pnlCard4_Container.Dock = DockStyle.Fill;
            pnlCard4_Container.Location = new Point(797, 2);
            pnlCard4_Container.Margin = new Padding(2);
            pnlCard4_Container.Name = "pnlCard4_Container";
            pnlCard4_Container.Padding = new Padding(2);
            pnlCard4_Container.Size = new Size(261, 69);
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
            mcCard4.MouseState = MouseState.HOVER;
            mcCard4.Name = "mcCard4";
            mcCard4.Padding = new Padding(4);
            mcCard4.Size = new Size(257, 65);
            mcCard4.TabIndex = 0;
            // 
            // lblVal4
            // 
            lblVal4.Dock = DockStyle.Fill;
            lblVal4.Font = new Font("Segoe UI", 20f, FontStyle.Bold);
            lblVal4.ForeColor = Color.FromArgb(243, 156, 18);
            lblVal4.Location = new Point(4, 27);
            lblVal4.Margin = new Padding(2, 0, 2, 0);
            lblVal4.Name = "lblVal4";
            lblVal4.Size = new Size(249, 34);
            lblVal4.TabIndex = 1;
            lblVal4.Text = "0";
            lblVal4.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblTit4
            // 
            lblTit4.Dock = DockStyle.Top;
            lblTit4.Font = new Font("Segoe UI", 10.5f, FontStyle.Bold);
            lblTit4.ForeColor = Color.DimGray;
            lblTit4.Location = new Point(4, 4);
            lblTit4.Margin = new Padding(2, 0, 2, 0);
            lblTit4.Name = "lblTit4";
            lblTit4.Size = new Size(249, 23);
            lblTit4.TabIndex = 0;
            lblTit4.Text = "SALDO AKHIR (SKRG)";
            lblTit4.TextAlign = ContentAlignment.BottomCenter;
            // 
            // pnlCard5_Container
            // 
            pnlCard5_Container.Controls.Add(mcCard5);
            pnlCard5_Container.Dock = DockStyle.Fill;
            pnlCard5_Container.Location = new Point(1062, 2);
            pnlCard5_Container.Margin = new Padding(2);
            pnlCard5_Container.Name = "pnlCard5_Container";
            pnlCard5_Container.Padding = new Padding(2);
            pnlCard5_Container.Size = new Size(264, 69);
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
            mcCard5.MouseState = MouseState.HOVER;
            mcCard5.Name = "mcCard5";
            mcCard5.Padding = new Padding(4);
            mcCard5.Size = new Size(260, 65);
            mcCard5.TabIndex = 0;
            // 
            // lblVal5
            // 
            lblVal5.Dock = DockStyle.Fill;
            lblVal5.Font = new Font("Segoe UI", 20f, FontStyle.Bold);
            lblVal5.ForeColor = Color.FromArgb(44, 62, 80);
            lblVal5.Location = new Point(4, 27);
            lblVal5.Margin = new Padding(2, 0, 2, 0);
            lblVal5.Name = "lblVal5";
            lblVal5.Size = new Size(252, 34);
            lblVal5.TabIndex = 1;
            lblVal5.Text = "-";
            lblVal5.TextAlign = ContentAlignment.TopCenter;
            // 
            // lblTit5
            // 
            lblTit5.Dock = DockStyle.Top;
            lblTit5.Font = new Font("Segoe UI", 10.5f, FontStyle.Bold);
            lblTit5.ForeColor = Color.DimGray;
            lblTit5.Location = new Point(4, 4);
            lblTit5.Margin = new Padding(2, 0, 2, 0);
            lblTit5.Name = "lblTit5";
            lblTit5.Size = new Size(252, 23);
            lblTit5.TabIndex = 0;
            lblTit5.Text = "SATUAN";
            lblTit5.TextAlign = ContentAlignment.BottomCenter;
            // 
            // mcGrid
            // 
            mcGrid.BackColor = Color.FromArgb(255, 255, 255);
            mcGrid.Controls.Add(dgvLaporan);
            mcGrid.Depth = 0;
            mcGrid.Dock = DockStyle.Fill;
            mcGrid.ForeColor = Color.FromArgb(222, 0, 0, 0);
            mcGrid.Location = new Point(14, 195);
            mcGrid.Margin = new Padding(14);
            mcGrid.MouseState = MouseState.HOVER;
            mcGrid.Name = "mcGrid";
            mcGrid.Padding = new Padding(8, 9, 8, 9);
            mcGrid.Size = new Size(1306, 556);
            mcGrid.TabIndex = 2;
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
            headerStyle.Font = new Font("Segoe UI", 10.5f, FontStyle.Bold);
            headerStyle.ForeColor = Color.White;
            headerStyle.SelectionBackColor = Color.FromArgb(48, 63, 159);
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.False;
            dgvLaporan.ColumnHeadersDefaultCellStyle = headerStyle;
            dgvLaporan.ColumnHeadersHeight = 50;
            dgvLaporan.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            cellStyle.BackColor = Color.White;
            cellStyle.Font = new Font("Segoe UI", 10f);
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
            dgvLaporan.Size = new Size(1290, 538);
            dgvLaporan.TabIndex = 0;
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
            tlpFooterButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            tlpFooterButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 135f));
            tlpFooterButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 135f));
            tlpFooterButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 135f));
            tlpFooterButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 135f));
            tlpFooterButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 135f));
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
            tlpFooterButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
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
            btnCetak.MouseState = MouseState.HOVER;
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
            btnPreview.Location = new Point(792, 8);
            btnPreview.Margin = new Padding(4, 8, 4, 8);
            btnPreview.MouseState = MouseState.HOVER;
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
            btnExcel.Location = new Point(927, 8);
            btnExcel.Margin = new Padding(4, 8, 4, 8);
            btnExcel.MouseState = MouseState.HOVER;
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
            btnPDF.MouseState = MouseState.HOVER;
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
            btnWhatsApp.MouseState = MouseState.HOVER;
            btnWhatsApp.Name = "btnWhatsApp";
            btnWhatsApp.NoAccentTextColor = Color.Empty;
            btnWhatsApp.Size = new Size(127, 43);
            btnWhatsApp.TabIndex = 4;
            btnWhatsApp.Text = "🟢 KIRIM WA";
            btnWhatsApp.Type = MaterialButton.MaterialButtonType.Outlined;
            btnWhatsApp.UseAccentColor = false;
            btnWhatsApp.UseVisualStyleBackColor = true;
            // 
            // Frm_KartuStok
            // 
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(243, 244, 246);
            ClientSize = new Size(1350, 850);
            Controls.Add(pnlMainBackground);
            Margin = new Padding(2);
            Name = "Frm_KartuStok";
            Padding = new Padding(0);
            Text = "Kartu Stok GalsaNo";
            WindowState = FormWindowState.Maximized;
            pnlMainBackground.ResumeLayout(false);
            tlpMain.ResumeLayout(false);
            mcFilter.ResumeLayout(false);
            tlpFilter.ResumeLayout(false);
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
