/*
 * Builds a stock-movement report for a chosen date range and shows it as a grid plus five total
 * cards, with export to Excel and PDF, paged printing and a WhatsApp share. GetMutasiData is the
 * only data source. For each non-consignment item it sums stock-card entries dated before the
 * start date as the opening quantity, sums entries inside the range as quantity in and quantity
 * out, and derives the closing quantity from those three. LoadDataLaporan puts that result into
 * the grid and the cards. The Excel, PDF and print paths each call GetMutasiData again, so they
 * follow the current filter controls rather than the rows already in the grid. Printing keeps its
 * page state in fields that BeginPrint resets and each PrintPage call advances.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Npgsql;
using GalsaNo.Helpers;
using MaterialSkin;
using MaterialSkin.Controls;
using System.Globalization;

using ClosedXML.Excel;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Font = System.Drawing.Font;
using Image = System.Drawing.Image;

namespace GalsaNo
{
    /// <summary>
    /// The form is a MaterialSkin form. The constructor wires every event, and the Load handler
    /// prepares the grid, the store name, the combo boxes and the default dates before the first
    /// full load.
    /// </summary>
    public class Frm_LaporanMutasiStok : MaterialForm
    {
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
        private DateTimePicker dtpAwal;
        private Label lblSampai;
        private DateTimePicker dtpAkhir;
        private ComboBox cmbKategori;
        private ComboBox cmbGolongan;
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
        /// This name goes into every report title, export file name and WhatsApp message. It keeps
        /// this default when the SettingToko query fails or returns no row. Otherwise AmbilNamaToko
        /// replaces it with the stored name in upper case.
        /// </summary>
        private string namaTokoDinamis = "TOKO CONTOH";

        public Frm_LaporanMutasiStok()
        {
            // Pastikan InitializeComponent pertama kali agar Padding di belakang tidak tertimpa
            InitializeComponent();

            // Hides the MaterialSkin status and action bar, so the filter card sits at the very
            // top of the form.
            this.FormStyle = FormStyles.StatusAndActionBar_None;
            this.Padding = new Padding(0);

            // DataGridView does not expose DoubleBuffered publicly, so reflection sets the
            // non-public property. This reduces flicker while rows are rebuilt and while
            // CellPainting draws headers and colored numbers.
            typeof(DataGridView).InvokeMember("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.SetProperty, null, dgvLaporan, new object[] { true });

            // KunciWarnaHeader runs again every time the form becomes visible or is activated. It
            // must therefore be safe to repeat, which is why it disposes the previous title icon
            // before replacing it.
            this.VisibleChanged += (s, e) => { if (this.Visible) KunciWarnaHeader(); };
            this.Activated += (s, e) => KunciWarnaHeader();

            this.Load += Frm_LaporanMutasiStok_Load;

            // These handlers are attached after InitializeComponent, so the designer values do not
            // fire them. The Load handler does fire them: it sets the combo indices and both
            // dates, and each change reruns the full query before the explicit LoadDataLaporan
            // call.
            dtpAwal.ValueChanged += (s, e) => LoadDataLaporan();
            dtpAkhir.ValueChanged += (s, e) => LoadDataLaporan();
            cmbKategori.SelectedIndexChanged += (s, e) => LoadDataLaporan();
            cmbGolongan.SelectedIndexChanged += (s, e) => LoadDataLaporan();

            // Debounces the search box. Each keystroke restarts a 300 ms timer, and the query runs
            // only after typing pauses that long. Typing four letters quickly therefore produces a
            // single reload rather than four.
            System.Windows.Forms.Timer tmr = new System.Windows.Forms.Timer { Interval = 300 };
            tmr.Tick += (s, e) => { tmr.Stop(); LoadDataLaporan(); };
            txtCari.TextChanged += (s, e) => { tmr.Stop(); tmr.Start(); };
            // Enter skips the wait and reloads at once. Stopping the timer first keeps a pending
            // tick from running a second, identical query. Setting Handled stops further default
            // handling of the key.
            txtCari.KeyDown += (s, e) => { if (e.KeyCode == Keys.Return) { e.Handled = true; tmr.Stop(); LoadDataLaporan(); } };

            btnExcel.Click += BtnExcel_Click;
            btnWhatsApp.Click += BtnWhatsApp_Click;
            btnPreview.Click += BtnPreview_Click;
            btnCetak.Click += BtnCetak_Click;
            btnPDF.Click += BtnPdf_Click;

            // Paksa DataGridView menggunakan pelukisan kustom warna header garis
            dgvLaporan.CellPainting += DgvLaporan_CellPainting;
        }

        /// <summary>
        /// Resets the background colors, the title label and the five card titles every time it is
        /// called. The card titles here replace the designer texts, so the WhatsApp message always
        /// reads "TOTAL QTY AKHIR" from lblTit5.
        /// </summary>
        public void KunciWarnaHeader()
        {
            Color softGrayBg = Color.FromArgb(243, 244, 246);

            this.BackColor = softGrayBg;
            pnlMainBackground.BackColor = softGrayBg;

            mcFilter.BackColor = Color.White;
            mcGrid.BackColor = Color.White;
            pnlFooter.BackColor = Color.FromArgb(248, 249, 250);
            dgvLaporan.BackgroundColor = Color.White;

            // Terapkan Background Putih pada semua Card Metrik
            mcCard1.BackColor = Color.White;
            mcCard2.BackColor = Color.White;
            mcCard3.BackColor = Color.White;
            mcCard4.BackColor = Color.White;
            mcCard5.BackColor = Color.White;

            // ATUR TEKS HEADER FORM UTAMA
            lblJudul.BackColor = Color.Transparent;
            lblJudul.ForeColor = Color.FromArgb(31, 41, 55);
            lblJudul.Font = new Font("Roboto", 13.8F, FontStyle.Bold);
            // The leading spaces push the text to the right of the 48-pixel icon. Both the icon
            // and the text are aligned MiddleLeft, so without the spaces the text would be drawn
            // over the image.
            lblJudul.Text = "          LAPORAN MUTASI";
            lblJudul.TextAlign = ContentAlignment.MiddleLeft;
            lblJudul.ImageAlign = ContentAlignment.MiddleLeft;
            lblJudul.Padding = new Padding(0);

            // ATUR TEKS TITLE
            lblTit1.Text = "TOTAL ITEM";
            lblTit2.Text = "TOTAL QTY AWAL";
            lblTit3.Text = "TOTAL QTY MASUK";
            lblTit4.Text = "TOTAL QTY KELUAR";
            lblTit5.Text = "TOTAL QTY AKHIR";

            try
            {
                // The icon is looked up in an Icons folder under the application's startup folder.
                // If the file is missing, the label keeps whatever image it already has.
                string iconPath = Path.Combine(Path.Combine(Application.StartupPath, "Icons"), "icon_lapmutasistok.png");
                if (File.Exists(iconPath))
                {
                    // Image.FromFile keeps the file locked while the image is alive. The icon is
                    // copied into a new 48x48 Bitmap so the source can be released when the using
                    // block ends. The old label image is disposed only after the new one is
                    // assigned, so the label never points at a disposed image.
                    using (Image sumberIcon = Image.FromFile(iconPath))
                    {
                        Image iconLama = lblJudul.Image;
                        lblJudul.Image = new Bitmap(sumberIcon, new Size(48, 48));
                        if (iconLama != null) iconLama.Dispose();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Adds the Golongan_Obat column to Items if it is missing, using PostgreSQL's IF NOT
        /// EXISTS, because both LoadComboBoxes and GetMutasiData read that column. Any error from
        /// this step is ignored, and loading carries on.
        /// </summary>
        private void Frm_LaporanMutasiStok_Load(object sender, EventArgs e)
        {
            // Auto-migrasi kolom Golongan_Obat
            try { DatabaseHelper.ExecuteNonQuery("ALTER TABLE Items ADD COLUMN IF NOT EXISTS Golongan_Obat VARCHAR(255) DEFAULT '-'", null); }
            catch { }

            // This order matters. LoadComboBoxes sets SelectedIndex, and that fires
            // LoadDataLaporan, which builds rows from the grid's columns. The columns must
            // therefore already exist. The store name is read before any report text is built.
            SetupGridAesthetic();
            AmbilNamaToko();
            LoadComboBoxes();

            dtpAwal.Format = DateTimePickerFormat.Custom;
            dtpAwal.CustomFormat = "dd MMM yyyy";
            dtpAkhir.Format = DateTimePickerFormat.Custom;
            dtpAkhir.CustomFormat = "dd MMM yyyy";

            // The default range runs from the first day of the current month to today. Opened on
            // the 17th, for example, it covers days 1 to 17.
            dtpAwal.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtpAkhir.Value = DateTime.Now.Date;

            // Called explicitly as well, because the ValueChanged handlers do not fire if the new
            // date equals the value the picker already held.
            LoadDataLaporan();
            KunciWarnaHeader();
        }

        private void AmbilNamaToko()
        {
            try
            {
                // LIMIT 1 takes whichever single row the database returns. A NULL NamaToko
                // converts to an empty string, and the store name then becomes empty.
                DataTable dt = DatabaseHelper.ExecuteQuery("SELECT NamaToko FROM SettingToko LIMIT 1");
                if (dt.Rows.Count > 0)
                {
                    namaTokoDinamis = dt.Rows[0]["NamaToko"].ToString().ToUpper();
                }
            }
            catch { }
        }

        /// <summary>
        /// Fills both filters and puts a sentinel entry first in each list. GetMutasiData compares
        /// the selected text to these exact sentinel strings to mean "no filter", so the two places
        /// must use the same text. Query errors in this method are not caught here.
        /// </summary>
        private void LoadComboBoxes()
        {
            cmbKategori.Items.Clear();
            cmbKategori.Items.Add("SEMUA KATEGORI");
            DataTable dtKat = DatabaseHelper.ExecuteQuery("SELECT Nama_Kategori FROM Kategori ORDER BY Nama_Kategori ASC");
            foreach (DataRow r in dtKat.Rows)
            {
                cmbKategori.Items.Add(r[0].ToString());
            }
            if (cmbKategori.Items.Count > 0) cmbKategori.SelectedIndex = 0;

            // Muat Golongan Obat (DISTINCT per-kolom Golongan_Obat)
            cmbGolongan.Items.Clear();
            cmbGolongan.Items.Add("SEMUA GOLONGAN");
            // Leaves out NULL, empty and '-' values, so only real group names are listed. The '-'
            // is the default the migration gives the column.
            DataTable dtGol = DatabaseHelper.ExecuteQuery(
                "SELECT DISTINCT Golongan_Obat FROM Items WHERE Golongan_Obat IS NOT NULL AND Golongan_Obat != '' AND Golongan_Obat != '-' ORDER BY Golongan_Obat ASC");
            foreach (DataRow r in dtGol.Rows)
            {
                cmbGolongan.Items.Add(r[0].ToString());
            }
            if (cmbGolongan.Items.Count > 0) cmbGolongan.SelectedIndex = 0;
        }

        /// <summary>
        /// Clears the columns and re-adds seven unbound ones. Their order must match the value
        /// order in LoadDataLaporan's SetValues call. Their names must match the checks in
        /// DgvLaporan_CellPainting.
        /// </summary>
        private void SetupGridAesthetic()
        {
            // 1. Inisialisasi dasar agar layout kolom dimuat persis di bawah header
            dgvLaporan.Columns.Clear();
            dgvLaporan.AutoGenerateColumns = false;
            dgvLaporan.AllowUserToAddRows = false;
            dgvLaporan.ReadOnly = true;

            // GARIS TABEL PALING TENGAH (GridColor)
            dgvLaporan.BackgroundColor = Color.White;
            dgvLaporan.BorderStyle = BorderStyle.None;
            // This replaces the designer's SingleHorizontal setting, so each cell also gets
            // vertical lines.
            dgvLaporan.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            dgvLaporan.GridColor = Color.FromArgb(220, 225, 230); // Retensi Garis Tabel Original

            // Baris zebra halus dan seleksi baris biru elegan
            dgvLaporan.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(240, 246, 250);
            dgvLaporan.DefaultCellStyle.SelectionBackColor = Color.FromArgb(232, 240, 254);
            dgvLaporan.DefaultCellStyle.SelectionForeColor = Color.Black;

            // HEADER FORM DATA TABEL (Hapus Garis Pemisah Vertikal agar garis ditimpa secara manual di CellPainting)
            dgvLaporan.EnableHeadersVisualStyles = false;
            // Header borders are switched off here because DgvLaporan_CellPainting draws its own
            // white separators between header cells.
            dgvLaporan.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;

            dgvLaporan.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56);
            dgvLaporan.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgvLaporan.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Bold);

            // TINGGI DIBALIKIN AMAN KE FORMAT AWAL
            dgvLaporan.ColumnHeadersHeight = 60;
            dgvLaporan.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Matikan header baris depan
            dgvLaporan.RowHeadersVisible = false;

            // FORMAT VERTIKAL: Dicetak dengan Tinggi Standar Desktop
            dgvLaporan.RowTemplate.Height = 40;
            dgvLaporan.DefaultCellStyle.Font = new Font("Segoe UI", 10F, FontStyle.Regular);
            // This replaces the alternating color set earlier in this method, so this grey is the
            // one shown.
            dgvLaporan.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(248, 249, 250); // Stabilo abu-abu memanjang setinggi Baris
            dgvLaporan.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // ATUR LEBAR KOLOM BANTU AGAR TEPAT BERSAMA HEADER (NORMAL KEMBALI)
            dgvLaporan.Columns.Add("Kode", "Kode Barang");
            dgvLaporan.Columns["Kode"].Width = 120;

            dgvLaporan.Columns.Add("Nama", "Nama Barang");
            // Fill gives the product name all the width left over after the fixed-width columns.
            dgvLaporan.Columns["Nama"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvLaporan.Columns["Nama"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgvLaporan.Columns.Add("Satuan", "Satuan");
            dgvLaporan.Columns["Satuan"].Width = 90;

            dgvLaporan.Columns.Add("QtyAwal", "Qty\nAwal");
            dgvLaporan.Columns["QtyAwal"].Width = 100;
            dgvLaporan.Columns["QtyAwal"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvLaporan.Columns.Add("QtyMasuk", "Qty\nMasuk");
            dgvLaporan.Columns["QtyMasuk"].Width = 100;
            dgvLaporan.Columns["QtyMasuk"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvLaporan.Columns.Add("QtyKeluar", "Qty\nKeluar");
            dgvLaporan.Columns["QtyKeluar"].Width = 100;
            dgvLaporan.Columns["QtyKeluar"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvLaporan.Columns.Add("QtyAkhir", "Qty\nAkhir");
            dgvLaporan.Columns["QtyAkhir"].Width = 100;
            dgvLaporan.Columns["QtyAkhir"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvLaporan.Columns["QtyAkhir"].DefaultCellStyle.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
        }

        /// <summary>
        /// Builds and runs the report query from the current filter controls. Worked example:
        /// before the range an item has 50 units in and 10 sold, so QtyAwal is 40. Inside the range
        /// it has 20 in, 5 out and 3 sold, so QtyMasuk is 20, QtyKeluar is 8 and QtyAkhir is 52. An
        /// item is kept if any of these is nonzero or if Stok_Total is positive. Items with
        /// Is_Konsinyasi set to a nonzero value are left out.
        /// </summary>
        private DataTable GetMutasiData()
        {
            string keyword = txtCari.Text.Trim();
            // A null selection is read as the sentinel, so it applies no filter.
            string kat = cmbKategori.SelectedItem?.ToString() ?? "SEMUA KATEGORI";
            string gol = cmbGolongan.SelectedItem?.ToString() ?? "SEMUA GOLONGAN";

            // Query mutasi harian berjalan berbasis rentang tanggal
            string sql = @"
                SELECT 
                    i.Kode_Barang, i.Nama_Barang, i.Kemasan_Jual,
                    COALESCE(Awal.QtyAwal, 0) AS QtyAwal,
                    COALESCE(Mutasi.QtyMasuk, 0) AS QtyMasuk,
                    COALESCE(Mutasi.QtyKeluar, 0) AS QtyKeluar,
                    (COALESCE(Awal.QtyAwal, 0) + COALESCE(Mutasi.QtyMasuk, 0) - COALESCE(Mutasi.QtyKeluar, 0)) AS QtyAkhir
                FROM Items i
                LEFT JOIN (
                    SELECT ItemID, SUM(Qty_Masuk - Qty_Keluar - Qty_Jual) AS QtyAwal
                    FROM KartuStok
                    WHERE Tanggal < @awal
                    GROUP BY ItemID
                ) Awal ON i.ItemID = Awal.ItemID
                LEFT JOIN (
                    SELECT ItemID, 
                           SUM(Qty_Masuk) AS QtyMasuk,
                           SUM(Qty_Keluar + Qty_Jual) AS QtyKeluar
                    FROM KartuStok
                    WHERE Tanggal BETWEEN @awal AND @akhir
                    GROUP BY ItemID
                ) Mutasi ON i.ItemID = Mutasi.ItemID
                WHERE (COALESCE(Awal.QtyAwal, 0) != 0 OR COALESCE(Mutasi.QtyMasuk, 0) != 0 OR COALESCE(Mutasi.QtyKeluar, 0) != 0 OR i.Stok_Total > 0) 
                AND COALESCE(i.Is_Konsinyasi, 0) = 0 ";

            // Filter Kategori
            if (kat != "SEMUA KATEGORI")
            {
                // Matches on the category name itself, because the combo holds Nama_Kategori text.
                sql += " AND i.Kategori = @kat ";
            }

            // Filter Golongan Obat (DINAMIS DARI KOLOM Golongan_Obat DI DATABASE)
            if (gol != "SEMUA GOLONGAN")
            {
                // COALESCE turns a NULL group into '-'. The combo never offers '-', so items
                // without a group drop out whenever a specific group is selected.
                sql += " AND COALESCE(i.Golongan_Obat, '-') = @gol ";
            }

            if (!string.IsNullOrEmpty(keyword))
            {
                // ILIKE matches without regard to case. The keyword is wrapped in % when the
                // parameter is built. A % or _ typed by the user also acts as a wildcard.
                sql += " AND (i.Kode_Barang ILIKE @key OR i.Nama_Barang ILIKE @key) ";
            }

            // Each filter clause above has a matching parameter added below under the same
            // condition. The two sets of conditions must stay in step, or the query will reference
            // a parameter that does not exist.
            sql += " ORDER BY i.Nama_Barang ASC";

            List<NpgsqlParameter> lp = new List<NpgsqlParameter>();
            // The start is midnight of the start date. Entries strictly before it count toward the
            // opening quantity, and entries from that moment on count as movement.
            lp.Add(new NpgsqlParameter("@awal", NpgsqlTypes.NpgsqlDbType.Timestamp) { Value = dtpAwal.Value.Date });
            // The end is the last tick of the end date, so BETWEEN covers the whole final day. For
            // an end date of the 17th, that is 23:59:59.9999999 on the 17th.
            lp.Add(new NpgsqlParameter("@akhir", NpgsqlTypes.NpgsqlDbType.Timestamp) { Value = dtpAkhir.Value.Date.AddDays(1).AddTicks(-1) });
            if (kat != "SEMUA KATEGORI") lp.Add(new NpgsqlParameter("@kat", kat));
            if (gol != "SEMUA GOLONGAN") lp.Add(new NpgsqlParameter("@gol", gol));
            if (!string.IsNullOrEmpty(keyword)) lp.Add(new NpgsqlParameter("@key", $"%{keyword}%"));

            return DatabaseHelper.ExecuteQuery(sql, lp.ToArray());
        }

        /// <summary>
        /// Runs the query, builds every grid row off-screen, and adds them to the grid in one call.
        /// It also totals the five card values. The totals use long, so adding many int quantities
        /// cannot overflow them.
        /// </summary>
        private void LoadDataLaporan()
        {
            try
            {
                DataTable dt = GetMutasiData();

                int totalItem = 0;
                long totalAwal = 0;
                long totalMasuk = 0;
                long totalKeluar = 0;
                long totalAkhir = 0;

                // Hiding the grid and suspending layout while it is cleared and refilled avoids
                // redrawing it once per row.
                dgvLaporan.SuspendLayout();
                dgvLaporan.Visible = false;
                dgvLaporan.Rows.Clear();

                List<DataGridViewRow> rows = new List<DataGridViewRow>();

                foreach (DataRow row in dt.Rows)
                {
                    // Convert.ToInt32 throws if a database sum falls outside the int range. The
                    // catch below reports that as a load error.
                    int qtyAwal = Convert.ToInt32(row["QtyAwal"]);
                    int qtyMasuk = Convert.ToInt32(row["QtyMasuk"]);
                    int qtyKeluar = Convert.ToInt32(row["QtyKeluar"]);
                    int qtyAkhir = Convert.ToInt32(row["QtyAkhir"]);

                    totalItem++;
                    totalAwal += qtyAwal;
                    totalMasuk += qtyMasuk;
                    totalKeluar += qtyKeluar;
                    totalAkhir += qtyAkhir;

                    DataGridViewRow dgvRow = new DataGridViewRow();
                    // CreateCells gives the new row one cell per current grid column. This is why
                    // the columns must exist before the first load.
                    dgvRow.CreateCells(dgvLaporan);
                    dgvRow.SetValues(new object[] {
                        row["Kode_Barang"],
                        row["Nama_Barang"],
                        row["Kemasan_Jual"],
                        qtyAwal,
                        qtyMasuk,
                        qtyKeluar,
                        qtyAkhir
                    });

                    rows.Add(dgvRow);
                }

                dgvLaporan.Rows.AddRange(rows.ToArray());
                dgvLaporan.ResumeLayout();
                dgvLaporan.Visible = true;

                // Deseleksi otomatis pada baris pertama agar tidak ada highlight saat load awal
                dgvLaporan.ClearSelection();

                // N0 inserts the current culture's thousands separator and no decimals. With the
                // id-ID culture, for example, 12345 becomes "12.345".
                lblVal1.Text = totalItem.ToString("N0") + " Item";
                lblVal2.Text = totalAwal.ToString("N0") + " Pcs";
                lblVal3.Text = totalMasuk.ToString("N0") + " Pcs";
                lblVal4.Text = totalKeluar.ToString("N0") + " Pcs";
                lblVal5.Text = totalAkhir.ToString("N0") + " Pcs";
            }
            catch (Exception ex)
            {
                // Restores layout and visibility so a failed query does not leave the grid hidden.
                // The total cards keep their previous values.
                dgvLaporan.ResumeLayout();
                dgvLaporan.Visible = true;
                MessageBox.Show("Gagal memuat Laporan Mutasi Stok:\n" + ex.Message, "Error Database", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Pengecatan manual garis kolom dengan warna putih pada header utama DataGridView
        private void DgvLaporan_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Handles header cells only. ColumnIndex -1 would be the top-left corner cell, which
            // is excluded. The header is painted by hand, then a white line is drawn on its right
            // edge, inset 10 pixels at the top and bottom. The last column gets no line, so none
            // appears at the grid's outer edge.
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                // Gambar teks header normal (MiddleCenter untuk 2 baris)
                e.PaintBackground(e.CellBounds, true);
                e.PaintContent(e.CellBounds);

                // Gambar Garis Pemisah Vertikal Putih di celah-celah header persis
                if (e.ColumnIndex < dgvLaporan.Columns.Count - 1)
                {
                    using (Pen whitePen = new Pen(Color.White, 1F))
                    {
                        e.Graphics.DrawLine(whitePen, e.CellBounds.Right - 1, e.CellBounds.Top + 10, e.CellBounds.Right - 1, e.CellBounds.Bottom - 10);
                    }
                }
                // Handled stops the default header painting, which would otherwise draw over the
                // custom separator.
                e.Handled = true;
                return;
            }

            if (e.RowIndex < 0) return;

            string colName = dgvLaporan.Columns[e.ColumnIndex].Name;

            // Only the in, out and closing columns are recolored. The opening column and the text
            // columns keep the default painting.
            if (colName == "QtyMasuk" || colName == "QtyKeluar" || colName == "QtyAkhir")
            {
                // A value that does not parse as int falls through to the default painting. Only
                // positive numbers are colored: an out quantity of 5 is drawn red, while 0 or a
                // negative value stays black.
                if (e.Value != null && int.TryParse(e.Value.ToString(), out int val))
                {
                    // Passing true paints the selection background on selected rows, so
                    // custom-painted cells keep the row highlight.
                    e.PaintBackground(e.CellBounds, true);

                    Color color = Color.Black;
                    if (val > 0)
                    {
                        if (colName == "QtyMasuk") color = Color.FromArgb(46, 204, 113); // Hijau mutasi masuk
                        else if (colName == "QtyKeluar") color = Color.FromArgb(231, 76, 60); // Merah mutasi keluar
                        else if (colName == "QtyAkhir") color = Color.FromArgb(41, 128, 185); // Biru stok akhir
                    }

                    TextRenderer.DrawText(e.Graphics, val.ToString("N0"), new Font(e.CellStyle.Font, FontStyle.Bold), e.CellBounds, color, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                    // The border is painted after the text so the grid lines stay visible under
                    // the custom drawing.
                    e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                    e.Handled = true;
                }
            }
        }

        // --- FUNGSI PEMBANTU PRINTING & EXPORTING PDF/EXCEL ---
        private string GetPeriodeText()
        {
            // Uses the id-ID culture for full Indonesian month names and upper-cases the result.
            // The same line appears in the Excel, PDF and print titles and in the WhatsApp
            // message.
            return $"PERIODE : {dtpAwal.Value.ToString("d MMMM yyyy", new CultureInfo("id-ID")).ToUpper()} s/d {dtpAkhir.Value.ToString("d MMMM yyyy", new CultureInfo("id-ID")).ToUpper()}";
        }

        // Penamaan File Export PDF & Excel sesuai rentang tanggal + Nama Toko
        private string GenerateNamaFile(string formatExt)
        {
            // Spaces are removed from the store name, and the dates use the compact d-M-yy
            // pattern. The result has the form Lap_MutasiStok_<store>_<start>_sd_<end> plus the
            // extension.
            string cleanToko = namaTokoDinamis.Replace(" ", "");
            string strAwal = dtpAwal.Value.ToString("d-M-yy");
            string strAkhir = dtpAkhir.Value.ToString("d-M-yy");
            return $"Lap_MutasiStok_{cleanToko}_{strAwal}_sd_{strAkhir}{formatExt}";
        }

        private void BtnExcel_Click(object sender, EventArgs e)
        {
            // Queries again with the current filters rather than reading the grid. A search that
            // is still waiting on the debounce timer is therefore already applied here.
            DataTable dt = GetMutasiData();
            if (dt.Rows.Count == 0) { MessageBox.Show("Tidak ada data untuk diexport!"); return; }

            SaveFileDialog sfd = new SaveFileDialog { Filter = "Excel Workbook|*.xlsx", FileName = GenerateNamaFile(".xlsx") };
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    using (XLWorkbook wb = new XLWorkbook())
                    {
                        var ws = wb.Worksheets.Add("Mutasi Stok");
                        // Layout: row 1 holds the title and row 2 the period, each merged across
                        // the seven columns. Row 4 is the header, data starts at row 5, and the
                        // totals row comes straight after the last item. With three items, for
                        // example, the data fills rows 5 to 7 and the totals sit in row 8.
                        ws.Cell(1, 1).Value = $"LAPORAN MUTASI STOK ({namaTokoDinamis})";
                        ws.Range(1, 1, 1, 7).Merge().Style.Font.SetBold().Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);

                        ws.Cell(2, 1).Value = GetPeriodeText();
                        ws.Range(2, 1, 2, 7).Merge().Style.Font.SetBold().Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);

                        int headerRow = 4;
                        ws.Cell(headerRow, 1).Value = "KODE";
                        ws.Cell(headerRow, 2).Value = "NAMA PRODUK";
                        ws.Cell(headerRow, 3).Value = "SATUAN";
                        ws.Cell(headerRow, 4).Value = "QTY AWAL";
                        ws.Cell(headerRow, 5).Value = "QTY MASUK";
                        ws.Cell(headerRow, 6).Value = "QTY KELUAR";
                        ws.Cell(headerRow, 7).Value = "QTY AKHIR";

                        ws.Range(headerRow, 1, headerRow, 7).Style.Font.SetBold().Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center).Alignment.SetVertical(XLAlignmentVerticalValues.Center);
                        ws.Range(headerRow, 1, headerRow, 7).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin).Border.SetInsideBorder(XLBorderStyleValues.Thin);
                        ws.Range(headerRow, 1, headerRow, 7).Style.Fill.SetBackgroundColor(XLColor.LightGray);

                        int row = 5;
                        long totalAwal = 0, totalMasuk = 0, totalKeluar = 0, totalAkhir = 0;

                        foreach (DataRow dr in dt.Rows)
                        {
                            int qa = Convert.ToInt32(dr["QtyAwal"]);
                            int qm = Convert.ToInt32(dr["QtyMasuk"]);
                            int qk = Convert.ToInt32(dr["QtyKeluar"]);
                            int qt = Convert.ToInt32(dr["QtyAkhir"]);

                            totalAwal += qa;
                            totalMasuk += qm;
                            totalKeluar += qk;
                            totalAkhir += qt;

                            ws.Cell(row, 1).Value = dr["Kode_Barang"].ToString();
                            ws.Cell(row, 1).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                            ws.Cell(row, 2).Value = dr["Nama_Barang"].ToString();
                            ws.Cell(row, 3).Value = dr["Kemasan_Jual"].ToString();
                            ws.Cell(row, 3).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                            ws.Cell(row, 4).Value = qa;
                            ws.Cell(row, 4).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                            ws.Cell(row, 5).Value = qm;
                            ws.Cell(row, 5).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                            ws.Cell(row, 6).Value = qk;
                            ws.Cell(row, 6).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                            ws.Cell(row, 7).Value = qt;
                            ws.Cell(row, 7).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                            row++;
                        }

                        // The label is merged across the code, name and unit columns, so the four
                        // totals sit under their own quantity columns.
                        ws.Range(row, 1, row, 3).Merge().Value = "TOTAL KESELURUHAN (PCS)";
                        ws.Cell(row, 4).Value = totalAwal;
                        ws.Cell(row, 5).Value = totalMasuk;
                        ws.Cell(row, 6).Value = totalKeluar;
                        ws.Cell(row, 7).Value = totalAkhir;
                        ws.Range(row, 1, row, 7).Style.Font.SetBold().Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center).Fill.SetBackgroundColor(XLColor.LightGray);

                        // The borders span from the header row through the totals row, covering
                        // every table cell with thin inside and outside lines.
                        ws.Range(headerRow, 1, row, 7).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin).Border.SetInsideBorder(XLBorderStyleValues.Thin);
                        ws.Range(headerRow, 1, row, 7).Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
                        // Column widths are fitted only after all the content, including the
                        // totals row, has been written.
                        ws.Columns().AdjustToContents();
                        wb.SaveAs(sfd.FileName);
                    }
                    MessageBox.Show($"Sukses Export ke Excel!", "Berhasil", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Opens the saved file straight after export. A failure here lands in the same
                    // catch and shows as an Excel error, even though the workbook was already
                    // saved.
                    Process.Start(sfd.FileName);
                }
                catch (Exception ex) { MessageBox.Show("Error Excel: " + ex.Message, "Error"); }
            }
        }

        private void BtnPdf_Click(object sender, EventArgs e)
        {
            DataTable dt = GetMutasiData();
            // Unlike the Excel export, an empty result simply returns with no message.
            if (dt.Rows.Count == 0) return;

            SaveFileDialog sfd = new SaveFileDialog { Filter = "PDF Document|*.pdf", FileName = GenerateNamaFile(".pdf") };
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // A4 with 20-point side margins and 30-point top and bottom margins.
                    Document doc = new Document(PageSize.A4, 20, 20, 30, 30);
                    PdfWriter.GetInstance(doc, new FileStream(sfd.FileName, FileMode.Create));
                    doc.Open();

                    Paragraph title = new Paragraph($"LAPORAN MUTASI STOK ({namaTokoDinamis})", FontFactory.GetFont("Helvetica-Bold", 14));
                    title.Alignment = Element.ALIGN_CENTER; doc.Add(title);

                    Paragraph p = new Paragraph(GetPeriodeText() + "\n\n", FontFactory.GetFont("Helvetica-Bold", 12));
                    p.Alignment = Element.ALIGN_CENTER; doc.Add(p);

                    PdfPTable table = new PdfPTable(7) { WidthPercentage = 100 };
                    // These are relative widths summing to 15. The product name therefore gets
                    // 5/15, a third of the table, and each quantity column gets a tenth.
                    table.SetWidths(new float[] { 2f, 5f, 2f, 1.5f, 1.5f, 1.5f, 1.5f });
                    iTextSharp.text.Font fontHeader = FontFactory.GetFont("Helvetica-Bold", 8);
                    iTextSharp.text.Font fontRow = FontFactory.GetFont("Helvetica", 8);

                    string[] cols = { "KODE", "NAMA PRODUK", "SATUAN", "QTY AWAL", "QTY MASUK", "QTY KELUAR", "QTY AKHIR" };

                    foreach (string c in cols)
                    {
                        PdfPCell cell = new PdfPCell(new Phrase(c, fontHeader)) { BackgroundColor = BaseColor.LIGHT_GRAY, HorizontalAlignment = Element.ALIGN_CENTER, VerticalAlignment = Element.ALIGN_MIDDLE, Padding = 6 };
                        table.AddCell(cell);
                    }

                    long totalAwal = 0, totalMasuk = 0, totalKeluar = 0, totalAkhir = 0;

                    foreach (DataRow row in dt.Rows)
                    {
                        int qa = Convert.ToInt32(row["QtyAwal"]);
                        int qm = Convert.ToInt32(row["QtyMasuk"]);
                        int qk = Convert.ToInt32(row["QtyKeluar"]);
                        int qt = Convert.ToInt32(row["QtyAkhir"]);

                        totalAwal += qa; totalMasuk += qm; totalKeluar += qk; totalAkhir += qt;

                        table.AddCell(new PdfPCell(new Phrase(row["Kode_Barang"].ToString(), fontRow)) { HorizontalAlignment = Element.ALIGN_CENTER, Padding = 4 });
                        table.AddCell(new PdfPCell(new Phrase(row["Nama_Barang"].ToString(), fontRow)) { Padding = 4 });
                        table.AddCell(new PdfPCell(new Phrase(row["Kemasan_Jual"].ToString(), fontRow)) { HorizontalAlignment = Element.ALIGN_CENTER, Padding = 4 });
                        table.AddCell(new PdfPCell(new Phrase(qa.ToString("N0"), fontRow)) { HorizontalAlignment = Element.ALIGN_CENTER, Padding = 4 });
                        table.AddCell(new PdfPCell(new Phrase(qm.ToString("N0"), fontRow)) { HorizontalAlignment = Element.ALIGN_CENTER, Padding = 4 });
                        table.AddCell(new PdfPCell(new Phrase(qk.ToString("N0"), fontRow)) { HorizontalAlignment = Element.ALIGN_CENTER, Padding = 4 });
                        // The closing quantity uses the bold header font, to match its bold column
                        // in the grid.
                        table.AddCell(new PdfPCell(new Phrase(qt.ToString("N0"), fontHeader)) { HorizontalAlignment = Element.ALIGN_CENTER, Padding = 4 });
                    }

                    // Colspan 3 lines the label up with the code, name and unit columns, so the
                    // four totals fall under the quantity headers.
                    table.AddCell(new PdfPCell(new Phrase("TOTAL KESELURUHAN (PCS)", fontHeader)) { Colspan = 3, HorizontalAlignment = Element.ALIGN_RIGHT, Padding = 5, BackgroundColor = BaseColor.LIGHT_GRAY });
                    table.AddCell(new PdfPCell(new Phrase(totalAwal.ToString("N0"), fontHeader)) { HorizontalAlignment = Element.ALIGN_CENTER, Padding = 5, BackgroundColor = BaseColor.LIGHT_GRAY });
                    table.AddCell(new PdfPCell(new Phrase(totalMasuk.ToString("N0"), fontHeader)) { HorizontalAlignment = Element.ALIGN_CENTER, Padding = 5, BackgroundColor = BaseColor.LIGHT_GRAY });
                    table.AddCell(new PdfPCell(new Phrase(totalKeluar.ToString("N0"), fontHeader)) { HorizontalAlignment = Element.ALIGN_CENTER, Padding = 5, BackgroundColor = BaseColor.LIGHT_GRAY });
                    table.AddCell(new PdfPCell(new Phrase(totalAkhir.ToString("N0"), fontHeader)) { HorizontalAlignment = Element.ALIGN_CENTER, Padding = 5, BackgroundColor = BaseColor.LIGHT_GRAY });

                    doc.Add(table);
                    Paragraph ft = new Paragraph($"\nDicetak tanggal: {DateTime.Now.ToString("dd MMMM yyyy HH:mm", new CultureInfo("id-ID"))}", FontFactory.GetFont("Helvetica-Oblique", 8));
                    doc.Add(ft);

                    // The document must be closed before the file is opened, so the PDF is
                    // complete when the viewer reads it.
                    doc.Close();
                    Process.Start(sfd.FileName);
                }
                catch (Exception ex) { MessageBox.Show("Error PDF: " + ex.Message, "Error"); }
            }
        }

        // --- SISTEM PRINTING NATIVE GDI+ PURE C# ---
        private List<DataRow> printDataList;
        /// <summary>
        /// This page state is shared across PrintPage calls. printCurrentRowIndex is the next row
        /// to draw. printTotalPages is 0 until the first page of a run estimates it.
        /// ResetPrintEngine clears all three at BeginPrint.
        /// </summary>
        private int printCurrentRowIndex = 0;
        private int printPageNumber = 1;
        private int printTotalPages = 0;

        /// <summary>
        /// Takes a snapshot of the query rows. A preview and a print started from that preview both
        /// page through the same snapshot.
        /// </summary>
        private void PreparePrintData()
        {
            printDataList = GetMutasiData().AsEnumerable().ToList();
        }

        /// <summary>
        /// Called once per printed page, in hundredths of an inch. It draws the title and period,
        /// then a 30-high header at y 100, then 25-high rows from y 130. It stops when the next row
        /// would pass 40 above the bottom margin.
        /// </summary>
        private void FormatKertasPrint(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            Font fontHeader = new Font("Segoe UI", 12, FontStyle.Bold);
            Font fontHeaderSmall = new Font("Segoe UI", 9, FontStyle.Bold);
            Font fontRow = new Font("Segoe UI", 9);

            StringFormat strFormat = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };
            StringFormat strFormatLeft = new StringFormat() { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };

            int tableWidth = 760;
            // The seven column widths add up to 760, matching tableWidth. On an A4 page 827 wide,
            // startX is 33.
            int startX = (e.PageBounds.Width - tableWidth) / 2;
            int currentY = 40;

            // Estimated once per run by stepping through the rows with the same 25-unit height.
            // With one-inch margins on A4, the limit is 1029, so 36 rows fit on a page. Eighty
            // rows then give 36, 36 and 8, which is 3 pages.
            if (printTotalPages == 0)
            {
                int estimateY = 135;
                printTotalPages = 1;
                for (int i = 0; i < printDataList.Count; i++)
                {
                    estimateY += 25;
                    if (estimateY > e.MarginBounds.Bottom - 40 && i < printDataList.Count - 1) { printTotalPages++; estimateY = 135; }
                }
            }

            g.DrawString($"LAPORAN MUTASI STOK ({namaTokoDinamis})", fontHeader, Brushes.Black, e.PageBounds.Width / 2, currentY, strFormat);
            g.DrawString(GetPeriodeText(), fontHeader, Brushes.Black, e.PageBounds.Width / 2, currentY + 25, strFormat);
            currentY += 60;

            int[] colWidths = { 100, 260, 100, 75, 75, 75, 75 };
            string[] colNames = { "KODE", "NAMA PRODUK", "SATUAN", "QTY AWAL", "MASUK", "KELUAR", "AKHIR" };

            g.FillRectangle(Brushes.LightGray, startX, currentY, tableWidth, 30);
            int currentX = startX;
            for (int i = 0; i < colNames.Length; i++)
            {
                g.DrawRectangle(Pens.Black, currentX, currentY, colWidths[i], 30);
                g.DrawString(colNames[i], fontHeaderSmall, Brushes.Black, new RectangleF(currentX, currentY, colWidths[i], 30), strFormat);
                currentX += colWidths[i];
            }
            currentY += 30;

            while (printCurrentRowIndex < printDataList.Count)
            {
                DataRow dr = printDataList[printCurrentRowIndex];
                currentX = startX;
                string[] rowValues = {
                    dr["Kode_Barang"].ToString(),
                    dr["Nama_Barang"].ToString(),
                    dr["Kemasan_Jual"].ToString(),
                    Convert.ToInt32(dr["QtyAwal"]).ToString("N0"),
                    Convert.ToInt32(dr["QtyMasuk"]).ToString("N0"),
                    Convert.ToInt32(dr["QtyKeluar"]).ToString("N0"),
                    Convert.ToInt32(dr["QtyAkhir"]).ToString("N0")
                };

                for (int i = 0; i < 7; i++)
                {
                    g.DrawRectangle(Pens.Black, currentX, currentY, colWidths[i], 25);
                    StringFormat colStrFormat = (i == 1) ? strFormatLeft : strFormat;
                    RectangleF textRect = new RectangleF(currentX + 3, currentY, colWidths[i] - 6, 25);

                    Brush pBrush = Brushes.Black;
                    // The values are compared as N0 text. Any nonzero in or out value is colored,
                    // including negatives, while the grid colors only positives. The closing
                    // column is always dark blue and bold.
                    if (i == 4 && rowValues[i] != "0") pBrush = Brushes.DarkGreen;
                    else if (i == 5 && rowValues[i] != "0") pBrush = Brushes.Red;
                    else if (i == 6) pBrush = Brushes.DarkBlue;

                    g.DrawString(rowValues[i], (i == 6 ? fontHeaderSmall : fontRow), pBrush, textRect, colStrFormat);
                    currentX += colWidths[i];
                }

                printCurrentRowIndex++;
                currentY += 25;

                // A page break happens only when rows remain. The final page's footer is therefore
                // drawn by the block below, not here.
                if (currentY > e.MarginBounds.Bottom - 40 && printCurrentRowIndex < printDataList.Count)
                {
                    g.DrawString("Dicetak: " + DateTime.Now.ToString("dd MMM yyyy HH:mm"), fontRow, Brushes.Gray, startX, e.PageBounds.Height - 30);
                    g.DrawString(string.Format("Page {0} of {1}", printPageNumber, printTotalPages), fontRow, Brushes.Gray, new RectangleF(startX, e.PageBounds.Height - 30, tableWidth, 20), new StringFormat() { Alignment = StringAlignment.Far });
                    printPageNumber++;
                    // Returning with HasMorePages set makes the framework call this method again
                    // for the next page. That call redraws the title and header and then continues
                    // from printCurrentRowIndex.
                    e.HasMorePages = true;
                    return;
                }
            }

            if (printCurrentRowIndex >= printDataList.Count)
            {
                g.DrawString("Dicetak: " + DateTime.Now.ToString("dd MMM yyyy HH:mm"), fontRow, Brushes.Gray, startX, e.PageBounds.Height - 30);
                g.DrawString(string.Format("Page {0} of {1}", printPageNumber, printTotalPages), fontRow, Brushes.Gray, new RectangleF(startX, e.PageBounds.Height - 30, tableWidth, 20), new StringFormat() { Alignment = StringAlignment.Far });
                // Clearing HasMorePages ends the print run after this page.
                e.HasMorePages = false;
            }
        }

        private void ResetPrintEngine(object sender, PrintEventArgs e)
        {
            // BeginPrint fires at the start of every print run, including every preview rendering.
            // The row index, page number and page estimate therefore always start fresh.
            printCurrentRowIndex = 0;
            printPageNumber = 1;
            printTotalPages = 0;
        }

        /// <summary>
        /// Shows a maximized print preview. The dialog's own print button is swapped for one that
        /// opens a PrintDialog first, so the user can pick a printer instead of printing straight
        /// to the default one.
        /// </summary>
        private void BtnPreview_Click(object sender, EventArgs e)
        {
            PreparePrintData();
            if (printDataList == null || printDataList.Count == 0) return;

            PrintDocument pd = new PrintDocument();
            pd.DefaultPageSettings.Landscape = false;
            pd.BeginPrint += new PrintEventHandler(ResetPrintEngine);
            pd.PrintPage += new PrintPageEventHandler(FormatKertasPrint);

            PrintPreviewDialog ppd = new PrintPreviewDialog();
            ppd.Document = pd;
            ppd.WindowState = FormWindowState.Maximized;

            // Finds the preview dialog's toolbar and its built-in print button by the name
            // printToolStripButton. If either is not found, the built-in button stays as it is.
            ToolStrip toolbar = ppd.Controls.OfType<Control>().FirstOrDefault(c => c is ToolStrip) as ToolStrip;
            if (toolbar != null)
            {
                ToolStripItem printButton = toolbar.Items["printToolStripButton"];
                if (printButton != null)
                {
                    Image iconObj = printButton.Image;
                    toolbar.Items.Remove(printButton);

                    // The new button reuses the original button's icon and takes its first
                    // position on the toolbar.
                    ToolStripButton custPrintButton = new ToolStripButton("", iconObj);
                    custPrintButton.ToolTipText = "Cetak Dokumen & Pilih Printer";
                    custPrintButton.Click += (s, ev) => {
                        PrintDialog pDialog = new PrintDialog(); pDialog.Document = pd;
                        // Print fires BeginPrint again, so the page state is reset before real
                        // printing starts.
                        if (pDialog.ShowDialog() == DialogResult.OK) pd.Print();
                    };
                    toolbar.Items.Insert(0, custPrintButton);
                }
            }
            ppd.ShowDialog();
        }

        private void BtnCetak_Click(object sender, EventArgs e)
        {
            // Uses the same document setup as the preview, but goes straight to the printer
            // dialog.
            PreparePrintData();
            if (printDataList == null || printDataList.Count == 0) return;

            PrintDocument pd = new PrintDocument();
            pd.DefaultPageSettings.Landscape = false;
            pd.BeginPrint += new PrintEventHandler(ResetPrintEngine);
            pd.PrintPage += new PrintPageEventHandler(FormatKertasPrint);

            PrintDialog pDialog = new PrintDialog();
            pDialog.Document = pd;
            if (pDialog.ShowDialog() == DialogResult.OK) pd.Print();
        }

        private void BtnWhatsApp_Click(object sender, EventArgs e)
        {
            // Needs rows from the last load. The period comes from the current pickers, and the
            // closing total is copied from the card label as last loaded.
            if (dgvLaporan.Rows.Count == 0) return;
            StringBuilder sb = new StringBuilder();
            // The asterisks give bold text in WhatsApp.
            sb.AppendLine($"*LAPORAN MUTASI STOK {namaTokoDinamis}*");
            sb.AppendLine(GetPeriodeText());
            sb.AppendLine("-----------------------------------");
            sb.AppendLine($"*{lblTit5.Text}: {lblVal5.Text}*");
            sb.AppendLine("-----------------------------------");

            // The whole message is percent-encoded so that line breaks and symbols survive as a
            // single text parameter.
            string pesanWA = Uri.EscapeDataString(sb.ToString());
            // UseShellExecute hands the link to the system's default handler, usually a browser.
            Process.Start(new ProcessStartInfo($"https://wa.me/?text={pesanWA}") { UseShellExecute = true });
        }

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base form release
        /// its own resources.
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
        /// The main table stacks four rows: the filter card at 100 pixels, the metric cards at 81,
        /// the grid filling the remaining height, and the footer at 65. The footer's first column
        /// is a 100% spacer that pushes the five 135-pixel buttons to the right. KunciWarnaHeader
        /// and SetupGridAesthetic later override several of these settings, including the title
        /// text, card titles, grid border style and fonts.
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
            this.cmbKategori = new ComboBox();
            this.cmbGolongan = new ComboBox();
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
            ((ISupportInitialize)(this.dgvLaporan)).BeginInit();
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
            this.tlpFilter.ColumnCount = 5;
            this.tlpFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 270F));
            this.tlpFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 350F));
            this.tlpFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180F));
            this.tlpFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180F));
            this.tlpFilter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpFilter.Controls.Add(this.lblJudul, 0, 0);
            this.tlpFilter.Controls.Add(this.pnlTanggalContainer, 1, 0);
            this.tlpFilter.Controls.Add(this.cmbKategori, 2, 0);
            this.tlpFilter.Controls.Add(this.cmbGolongan, 3, 0);
            this.tlpFilter.Controls.Add(this.txtCari, 4, 0);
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
            this.lblJudul.Size = new Size(255, 54);
            this.lblJudul.TabIndex = 0;
            this.lblJudul.Text = "            LAPORAN MUTASI";
            this.lblJudul.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlTanggalContainer
            // 
            this.pnlTanggalContainer.Controls.Add(this.tlpTanggalSub);
            this.pnlTanggalContainer.Dock = DockStyle.Fill;
            this.pnlTanggalContainer.Location = new Point(270, 0);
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
            // cmbKategori
            // 
            this.cmbKategori.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cmbKategori.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbKategori.Font = new Font("Segoe UI", 9.5F);
            this.cmbKategori.FormattingEnabled = true;
            this.cmbKategori.Location = new Point(625, 14);
            this.cmbKategori.Margin = new Padding(5, 0, 5, 0);
            this.cmbKategori.Name = "cmbKategori";
            this.cmbKategori.Size = new Size(170, 25);
            this.cmbKategori.TabIndex = 3;
            // 
            // cmbGolongan
            // 
            this.cmbGolongan.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.cmbGolongan.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbGolongan.Font = new Font("Segoe UI", 9.5F);
            this.cmbGolongan.FormattingEnabled = true;
            this.cmbGolongan.Location = new Point(805, 14);
            this.cmbGolongan.Margin = new Padding(5, 0, 5, 0);
            this.cmbGolongan.Name = "cmbGolongan";
            this.cmbGolongan.Size = new Size(170, 25);
            this.cmbGolongan.TabIndex = 5;
            // 
            // txtCari
            // 
            this.txtCari.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.txtCari.Font = new Font("Segoe UI", 10.5F);
            this.txtCari.Location = new Point(985, 14);
            this.txtCari.Margin = new Padding(5, 0, 20, 0);
            this.txtCari.Name = "txtCari";
            this.txtCari.Size = new Size(285, 26);
            this.txtCari.TabIndex = 7;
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
            this.lblVal1.ForeColor = Color.FromArgb(52, 152, 219);
            this.lblVal1.Location = new Point(4, 27);
            this.lblVal1.Margin = new Padding(2, 0, 2, 0);
            this.lblVal1.Name = "lblVal1";
            this.lblVal1.Size = new Size(249, 34);
            this.lblVal1.TabIndex = 1;
            this.lblVal1.Text = "0 Item";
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
            this.lblTit1.Text = "TOTAL ITEM";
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
            this.lblVal2.Text = "0 Pcs";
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
            this.lblTit2.Text = "TOTAL QTY AWAL";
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
            this.lblVal3.Text = "0 Pcs";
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
            this.lblTit3.Text = "TOTAL QTY MASUK (+)";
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
            this.lblVal4.Text = "0 Pcs";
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
            this.lblTit4.Text = "TOTAL QTY KELUAR (-)";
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
            this.mcCard5.Margin = new Padding(5);
            this.mcCard5.MouseState = MouseState.HOVER;
            this.mcCard5.Name = "mcCard5";
            this.mcCard5.Padding = new Padding(5);
            this.mcCard5.Size = new Size(260, 65);
            this.mcCard5.TabIndex = 0;
            // 
            // lblVal5
            // 
            this.lblVal5.Dock = DockStyle.Fill;
            this.lblVal5.Font = new Font("Segoe UI", 20F, FontStyle.Bold);
            this.lblVal5.ForeColor = Color.FromArgb(142, 68, 173);
            this.lblVal5.Location = new Point(4, 27);
            this.lblVal5.Margin = new Padding(2, 0, 2, 0);
            this.lblVal5.Name = "lblVal5";
            this.lblVal5.Size = new Size(252, 34);
            this.lblVal5.TabIndex = 1;
            this.lblVal5.Text = "0 Pcs";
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
            this.lblTit5.Text = "TOTAL QTY AKHIR";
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
            this.dgvLaporan.ColumnHeadersHeight = 60;
            this.dgvLaporan.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = Color.White;
            dataGridViewCellStyle2.Font = new Font("Segoe UI", 9.5F);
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
            this.dgvLaporan.RowTemplate.Height = 40;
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
            // Frm_LaporanMutasiStok
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(243, 244, 246);
            this.ClientSize = new Size(1350, 850);
            this.Controls.Add(this.pnlMainBackground);
            this.Margin = new Padding(2);
            this.Name = "Frm_LaporanMutasiStok";
            this.Padding = new Padding(0);
            this.Text = "Laporan Mutasi Stok GalsaNo";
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
            ((ISupportInitialize)(this.dgvLaporan)).EndInit();
            this.pnlFooter.ResumeLayout(false);
            this.tlpFooterButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
