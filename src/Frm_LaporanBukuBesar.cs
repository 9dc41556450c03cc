/*
 * Shows a ledger for one account over a date range, read from the BukuBesar table in PostgreSQL,
 * and exports the same result to the grid, Excel, PDF, paper and a WhatsApp message. The Load
 * handler creates and seeds the tables, builds the grid columns, fills the account combo, sets the
 * dates and then sets isLoaded, so the filter events that call LoadDataLaporan only take effect
 * after setup. LoadDataLaporan computes the opening balance and a running balance, storing them in
 * dtPrint, which every export reads. Printing is paged through shared fields: ResetPrintEngine
 * clears them at BeginPrint and FormatKertasPrint advances them one page per call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ClosedXML.Excel;
using MaterialSkin.Controls;
using GalsaNo.Helpers;
using Npgsql;

using iTextSharp.text;
using iTextSharp.text.pdf;
using System.IO;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Globalization;

using Font = System.Drawing.Font;
using Rectangle = System.Drawing.Rectangle;
using Image = System.Drawing.Image;

namespace GalsaNo
{
    public partial class Frm_LaporanBukuBesar : MaterialForm
    {
        /// <summary>
        /// Used in titles and file names; AmbilNamaToko replaces it with the upper-cased shop name
        /// when SettingToko has a row, otherwise this default stays.
        /// </summary>
        private string namaTokoDinamis = "MITARA APOTEK";
        /// <summary>
        /// Rebuilt on every LoadDataLaporan call; row 0 is always the opening balance row, so once
        /// data has loaded it never has zero rows. The export and print handlers check for null
        /// because no load may have run.
        /// </summary>
        private DataTable dtPrint;
        /// <summary>
        /// Index of the next dtPrint row to print; it survives between PrintPage calls so each page
        /// continues where the last one stopped.
        /// </summary>
        private int printCurrentRowIndex = 0;
        private int printPageNumber = 1;
        /// <summary>
        /// Zero means "not yet counted"; FormatKertasPrint computes the page count on the first
        /// page of each print job and ResetPrintEngine sets it back to zero.
        /// </summary>
        private int printTotalPages = 0;
        private bool isSummaryPrinted = false;
        private double totalAwalPrint = 0;
        private double totalMasukPrint = 0;
        private double totalKeluarPrint = 0;
        private double totalAkhirPrint = 0;
        /// <summary>
        /// Setting SelectedIndex and the picker values during Load raises the handlers wired in the
        /// constructor; while this is false LoadDataLaporan returns at once.
        /// </summary>
        private bool isLoaded = false; // Anti-error saat event dipicu saat layar belum ada

        public Frm_LaporanBukuBesar()
        {
            // Must run first, because every later line attaches handlers to controls it creates.
            InitializeComponent();


            // -- 🎨 MASTER COLOR LOCK --
            this.FormStyle = MaterialForm.FormStyles.StatusAndActionBar_None;
            this.Padding = new Padding(0);





            // Re-applies the colours and title icon each time the form becomes visible or is
            // activated, not only once at load.
            this.VisibleChanged += (s, e) => { if (this.Visible) KunciWarnaHeader(); };
            this.Activated += (s, e) => KunciWarnaHeader();
            // ----------------------- 

            this.Load += Frm_LaporanBukuBesar_Load;
            // Each filter change reloads the whole report; during Load these fire before isLoaded
            // is set and are ignored.
            dtpAwal.ValueChanged += (s, e) => LoadDataLaporan();
            dtpAkhir.ValueChanged += (s, e) => LoadDataLaporan();
            cmbAkun.SelectedIndexChanged += (s, e) => LoadDataLaporan();
            
            // Debounces search: each keystroke restarts the 300 ms timer, so typing a word quickly
            // triggers one query after the last key instead of one per character.
            System.Windows.Forms.Timer tmrCari = new System.Windows.Forms.Timer { Interval = 300 };
            // Stopping first makes the timer fire once per pause rather than repeating every 300
            // ms.
            tmrCari.Tick += (s, e) => { tmrCari.Stop(); LoadDataLaporan(); };
            txtCari.TextChanged += (s, e) => { tmrCari.Stop(); tmrCari.Start(); };
            
            // Enter runs the search immediately; stopping the timer prevents a second identical
            // reload 300 ms later.
            txtCari.KeyDown += (s, e) => 
            { 
                if(e.KeyCode == Keys.Return) 
                { 
                    // Marks the key as handled so Enter is not processed further by the text box.
                    e.Handled = true; 
                    tmrCari.Stop(); 
                    LoadDataLaporan(); 
                } 
            };

            // Event Click Tombol
            btnExcel.Click += BtnExcel_Click;
            btnWhatsApp.Click += BtnWhatsApp_Click;
            btnPreview.Click += BtnPreview_Click;
            btnCetak.Click += BtnCetak_Click;
            btnPDF.Click += BtnPdf_Click;
            // Takes over drawing of header cells and of the Debit, Kredit and Saldo cells; see
            // DgvLaporan_CellPainting.
            dgvLaporan.CellPainting += DgvLaporan_CellPainting;

        }

        // -- 🎨 METODE KUNCI WARNA PUTIH --
        public void KunciWarnaHeader()
        {
            // Same grey as the designer background, so the form and the main panel match.
            Color bgKlasik = Color.FromArgb(243, 244, 246);
            
            // 1. Form & Background Utama
            this.BackColor = bgKlasik;
            pnlMainBackground.BackColor = bgKlasik;

            // 2. Paksa Panel & Card menjadi PUTIH BERSIH (Opacity 100%)
            mcFilter.BackColor = Color.White;
            mcGrid.BackColor = Color.White;
            // The footer uses a lighter grey here than the WhiteSmoke set in the designer, so the
            // runtime colour is this one.
            pnlFooter.BackColor = Color.FromArgb(248, 249, 250);
            
            dgvLaporan.BackgroundColor = Color.White;

            mcCard1.BackColor = Color.White;
            mcCard2.BackColor = Color.White;
            mcCard3.BackColor = Color.White;
            mcCard4.BackColor = Color.White;
            mcCard5.BackColor = Color.White;
            
            // 3. Atur teks dan ikon judul
            lblJudul.BackColor = Color.Transparent;
            lblJudul.ForeColor = Color.FromArgb(31, 41, 55);
            // A new Font object is created on every call, since this method runs on each
            // activation.
            lblJudul.Font = new Font("Roboto", 13.8F, FontStyle.Bold);

            // The leading spaces push the text right so it does not overlap the icon drawn at the
            // left by ImageAlign.
            lblJudul.Text        = "            BUKU BESAR";
            lblJudul.TextAlign   = ContentAlignment.MiddleLeft;
            lblJudul.ImageAlign  = ContentAlignment.MiddleLeft;
            lblJudul.Padding     = new Padding(0);

            // Muat gambar ikon secara langsung ke dalam Label lblJudul
            try
            {
                // The icon is optional: if the file is missing or fails to load, the title shows
                // text only and the empty catch hides the error.
                string pIkon = System.IO.Path.Combine(Application.StartupPath, "Icons", "icon_lapbukubesar.png");
                if (System.IO.File.Exists(pIkon))
                {
                    // Image.FromFile keeps the file open until the image is disposed, so the using
                    // block releases it once the 48x48 copy exists.
                    using (Image gambarIkon = Image.FromFile(pIkon))
                    {
                        // The previous icon is disposed only after the new one is set, so the
                        // label never holds a disposed image; without this each activation would
                        // leave an old bitmap behind.
                        Image iconLama = lblJudul.Image;
                        lblJudul.Image = new Bitmap(gambarIkon, new Size(48, 48));
                        if (iconLama != null) iconLama.Dispose();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Order matters: schema and seed first, then grid columns, shop name and accounts, then
        /// dates, and only then isLoaded and the first real load.
        /// </summary>
        private void Frm_LaporanBukuBesar_Load(object sender, EventArgs e)
        {
            // Both statements use IF NOT EXISTS, so running this on every open leaves existing
            // tables and data untouched.
            try 
            { 
                // 1. Buat tabel COA (Akun Utama) jika belum ada
                DatabaseHelper.ExecuteNonQuery("CREATE TABLE IF NOT EXISTS COA (Kode_Akun VARCHAR PRIMARY KEY, Nama_Akun VARCHAR, Kategori VARCHAR, Saldo_Current NUMERIC DEFAULT 0)");
                
                // 2. Buat tabel BukuBesar (Jurnal) jika belum ada
                DatabaseHelper.ExecuteNonQuery("CREATE TABLE IF NOT EXISTS BukuBesar (Tanggal TIMESTAMP, NoBukti VARCHAR, Kode_Akun VARCHAR, Debit NUMERIC DEFAULT 0, Kredit NUMERIC DEFAULT 0, Keterangan TEXT)");
            }
            catch { }

            // -- 🛡️ PASTIKAN KOLOM KODE AKUN ADA --
            try { DatabaseHelper.ExecuteNonQuery("ALTER TABLE BukuBesar ADD COLUMN Kode_Akun VARCHAR DEFAULT '-'"); } catch { }
            // These ALTERs raise an error when the column already exists; the per-statement
            // try/catch swallows it so the remaining steps still run.
            try { DatabaseHelper.ExecuteNonQuery("ALTER TABLE COA ADD COLUMN Kode_Akun VARCHAR DEFAULT '-'"); } catch { }

            // 3. Otomatis buatkan daftar COA contoh jika COA masih benar-benar kosong melompong
            try
            {
                // Seeding happens only when COA has no rows at all; ON CONFLICT DO NOTHING also
                // skips any code that is already present.
                DataTable dtCek = DatabaseHelper.ExecuteQuery("SELECT * FROM COA");
                if (dtCek.Rows.Count == 0)
                {
                    // Masukkan default standar apotek
                    DatabaseHelper.ExecuteNonQuery("INSERT INTO COA (Kode_Akun, Nama_Akun) VALUES ('1101', 'KAS LACI/TUNAI') ON CONFLICT DO NOTHING");
                    DatabaseHelper.ExecuteNonQuery("INSERT INTO COA (Kode_Akun, Nama_Akun) VALUES ('1102', 'REKENING BANK BCA') ON CONFLICT DO NOTHING");
                    DatabaseHelper.ExecuteNonQuery("INSERT INTO COA (Kode_Akun, Nama_Akun) VALUES ('20001', 'BAYAR LISTRIK') ON CONFLICT DO NOTHING");
                    DatabaseHelper.ExecuteNonQuery("INSERT INTO COA (Kode_Akun, Nama_Akun) VALUES ('4101', 'PENDAPATAN PENJUALAN') ON CONFLICT DO NOTHING");
                    DatabaseHelper.ExecuteNonQuery("INSERT INTO COA (Kode_Akun, Nama_Akun) VALUES ('4102', 'RETUR PENJUALAN') ON CONFLICT DO NOTHING");
                    DatabaseHelper.ExecuteNonQuery("INSERT INTO COA (Kode_Akun, Nama_Akun) VALUES ('5101', 'BIAYA PEMBELIAN/HPP') ON CONFLICT DO NOTHING");
                }
            }
            catch { }

            // Clears the designer columns and defines the seven named columns that LoadDataLaporan
            // fills by position.
            SetupGridAesthetic();
            AmbilNamaToko();
            // Selecting the first account here raises SelectedIndexChanged, but LoadDataLaporan
            // ignores it because isLoaded is still false.
            LoadComboBoxAkun();

            // Repeats the designer format so both pickers show day, short month name and year
            // regardless of the designer settings.
            dtpAwal.Format = DateTimePickerFormat.Custom;
            dtpAwal.CustomFormat = "dd MMM yyyy";
            dtpAkhir.Format = DateTimePickerFormat.Custom;
            dtpAkhir.CustomFormat = "dd MMM yyyy";

            // Default range runs from the first day of the current month to today.
            dtpAwal.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtpAkhir.Value = DateTime.Now.Date;

            // From here on, filter changes reload the report; the explicit call below produces the
            // first result.
            isLoaded = true;
            LoadDataLaporan();
            
            // 🔒 KUNCI WARNA PUTIH BERSIH
            KunciWarnaHeader();
        }

        /// <summary>
        /// Any failure (missing table, no column) is swallowed and leaves the default name in
        /// place.
        /// </summary>
        private void AmbilNamaToko()
        {
            try
            {
                DataTable dt = DatabaseHelper.ExecuteQuery("SELECT NamaToko FROM SettingToko LIMIT 1");
                if (dt.Rows.Count > 0)
                {
                    // Upper-cased so titles and the compacted file name stay consistent.
                    namaTokoDinamis = dt.Rows[0]["NamaToko"].ToString().ToUpper();
                }
            }
            catch { }
        }

        /// <summary>
        /// Binds the combo to a DataTable, so SelectedItem is a DataRowView; LoadDataLaporan and
        /// GetNamaAkunText rely on that.
        /// </summary>
        private void LoadComboBoxAkun()
        {
            try
            {
                // Tarik dari tabel COA (Akun Utama) terurut naik berdasarkan kode akun
                DataTable dt = DatabaseHelper.ExecuteQuery("SELECT Kode_Akun, Kode_Akun || ' - ' || Nama_Akun AS DisplayAkun FROM COA ORDER BY Kode_Akun ASC");
                // Display text is "code - name" built by SQL string concatenation, while the value
                // stays the bare code used in the ledger queries.
                cmbAkun.DataSource = dt;
                cmbAkun.DisplayMember = "DisplayAkun";
                cmbAkun.ValueMember = "Kode_Akun";
                
                // With an empty COA the combo stays unselected and LoadDataLaporan returns early
                // because SelectedItem is null.
                if (cmbAkun.Items.Count > 0)
                    cmbAkun.SelectedIndex = 0; // Pilih akun dengan kode terkecil
            }
            catch { }
        }

        /// <summary>
        /// AutoGenerateColumns is turned off and rows are added by position, so the Add order here
        /// (Tanggal, NoBukti, Kategori, Keterangan, Debit, Kredit, Saldo) must match the values
        /// passed to Rows.Add in LoadDataLaporan.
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
            // These header settings override the designer's header style;
            // EnableHeadersVisualStyles false is what lets the custom back colour show.
            dgvLaporan.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56); // Dark Charcoal
            dgvLaporan.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgvLaporan.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 9.5F, FontStyle.Bold);
            dgvLaporan.ColumnHeadersHeight = 60;
            dgvLaporan.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvLaporan.RowHeadersVisible = false;
            dgvLaporan.RowTemplate.Height = 40;
            dgvLaporan.DefaultCellStyle.Font = new Font("Segoe UI", 9.5F);
            dgvLaporan.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(248, 249, 250);
            dgvLaporan.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            dgvLaporan.Columns.Add("Tanggal", "Tanggal");
            dgvLaporan.Columns["Tanggal"].Width = 140;
            dgvLaporan.Columns["Tanggal"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvLaporan.Columns.Add("NoBukti", "No Bukti");
            dgvLaporan.Columns["NoBukti"].Width = 160;
            dgvLaporan.Columns["NoBukti"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvLaporan.Columns.Add("Kategori", "Kategori");
            dgvLaporan.Columns["Kategori"].Width = 160;
            // Kept but hidden so the grid's column positions still line up with dtPrint, whose
            // Kategori column is always "-".
            dgvLaporan.Columns["Kategori"].Visible = false; // Sembunyikan kolom kategori

            dgvLaporan.Columns.Add("Keterangan", "Keterangan");
            // Fill makes Keterangan take whatever width the fixed-width columns leave.
            dgvLaporan.Columns["Keterangan"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvLaporan.Columns["Keterangan"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            dgvLaporan.Columns.Add("Debit", "Debit (Rp)");
            dgvLaporan.Columns["Debit"].Width = 150;
            dgvLaporan.Columns["Debit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            dgvLaporan.Columns.Add("Kredit", "Kredit (Rp)");
            dgvLaporan.Columns["Kredit"].Width = 150;
            dgvLaporan.Columns["Kredit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            dgvLaporan.Columns.Add("Saldo", "Saldo Berjalan (Rp)");
            dgvLaporan.Columns["Saldo"].Width = 170;
            dgvLaporan.Columns["Saldo"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Saldo cells are actually drawn in DgvLaporan_CellPainting with a bold copy of the
            // cell font.
            dgvLaporan.Columns["Saldo"].DefaultCellStyle.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
        }

        /// <summary>
        /// Rebuilds dtPrint, the grid and the five summary cards from two queries: the balance
        /// before the period and the entries inside it.
        /// </summary>
        private void LoadDataLaporan()
        {
            // Guards against calls from handlers fired during Load, and against an empty account
            // list.
            if (!isLoaded) return;
            if (cmbAkun.SelectedItem == null) return;

            DateTime tglAwal = dtpAwal.Value.Date;
            // Makes the end inclusive up to the last second of the chosen day; an end date of the
            // 31st becomes the 31st at 23:59:59 for the BETWEEN below.
            DateTime tglAkhir = dtpAkhir.Value.Date.AddDays(1).AddSeconds(-1);
            string searchQuery = txtCari.Text.Trim();
            
            string selectedAkunKode = "";
            // The bound item is normally a DataRowView; the SelectedValue branch is a fallback
            // when it is not.
            DataRowView drv = cmbAkun.SelectedItem as DataRowView;
            if (drv != null)
            {
                selectedAkunKode = drv["Kode_Akun"].ToString();
            }
            else
            {
                selectedAkunKode = cmbAkun.SelectedValue?.ToString() ?? "";
            }

            // Without an account code both queries would match nothing useful, so the report is
            // left as it was.
            if (string.IsNullOrEmpty(selectedAkunKode)) return;

            // 1. Hitung Saldo Awal (Akumulasi Debit - Kredit sebelum periode) berdasarkan Kode_Akun
            string qAwal = "SELECT COALESCE(SUM(Debit - Kredit), 0) FROM BukuBesar WHERE Kode_Akun = @kode AND Tanggal < @awal";
            // The opening balance ignores the search text, so it is always the full balance of the
            // account before the start date.
            DataTable dtAwal = DatabaseHelper.ExecuteQuery(qAwal, new NpgsqlParameter[]
            {
                new NpgsqlParameter("@kode", selectedAkunKode),
                new NpgsqlParameter("@awal", tglAwal)
            });
            // COALESCE makes SUM return 0 instead of NULL when there are no earlier entries, so
            // the conversion always gets a number.
            double saldoAwalSebelum = dtAwal.Rows.Count > 0 ? Convert.ToDouble(dtAwal.Rows[0][0]) : 0;

            // 2. Tarik Rincian Mutasi di Periode Ini berdasarkan Kode_Akun
            string filter = @"
                SELECT Tanggal, COALESCE(NoBukti, '-') AS NoBukti, Keterangan, Debit, Kredit 
                FROM BukuBesar 
                WHERE Kode_Akun = @kode AND Tanggal BETWEEN @awal AND @akhir ";

            // The search term is bound as a parameter, never spliced into the SQL text.
            List<NpgsqlParameter> parameters = new List<NpgsqlParameter>
            {
                new NpgsqlParameter("@kode", selectedAkunKode),
                new NpgsqlParameter("@awal", tglAwal),
                new NpgsqlParameter("@akhir", tglAkhir)
            };

            // ILIKE is PostgreSQL's case-insensitive match; the term is wrapped in % on both sides
            // so it matches anywhere in NoBukti or Keterangan.
            if (!string.IsNullOrEmpty(searchQuery))
            {
                filter += " AND (COALESCE(NoBukti, '') ILIKE @cari OR Keterangan ILIKE @cari) ";
                parameters.Add(new NpgsqlParameter("@cari", "%" + searchQuery + "%"));
            }
            
            // Ascending date order is required because the running balance below is accumulated
            // row by row in this order.
            filter += " ORDER BY Tanggal ASC";
            
            // With a search term only matching rows are listed, so the running balance and closing
            // balance then cover the opening balance plus those rows only.
            DataTable dt = DatabaseHelper.ExecuteQuery(filter, parameters.ToArray());

            // --- RAKIT DATATABLE UNTUK PRINT ENGINE CETAK & PDF ---
            dtPrint = new DataTable();
            // Tanggal is stored as already formatted text, so exports print it as text rather than
            // as dates.
            dtPrint.Columns.Add("Tanggal", typeof(string));
            dtPrint.Columns.Add("NoBukti", typeof(string));
            dtPrint.Columns.Add("Kategori", typeof(string));
            dtPrint.Columns.Add("Keterangan", typeof(string));
            dtPrint.Columns.Add("Debit", typeof(double));
            dtPrint.Columns.Add("Kredit", typeof(double));
            dtPrint.Columns.Add("Saldo", typeof(double));

            // Synthetic first row dated the day before the start with zero debit and credit; it
            // carries the opening balance so the running balance starts from it.
            dtPrint.Rows.Add((dtpAwal.Value.AddDays(-1)).ToString("dd-MMM-yy"), "-", "-", "SALDO AWAL", 0, 0, saldoAwalSebelum);

            // Example: opening 1,000,000, then debit 200,000 gives 1,200,000, then credit 50,000
            // gives 1,150,000; the totals become 200,000 and 50,000 and exclude the opening row.
            double runningSaldoScreen = saldoAwalSebelum;
            double totalMasukScreen = 0;
            double totalKeluarScreen = 0;

            foreach (DataRow row in dt.Rows)
            {
                // Converting each row to double means fractional rupiah are kept in the arithmetic
                // but dropped by the N0 display formats.
                double d = Convert.ToDouble(row["Debit"]);
                double k = Convert.ToDouble(row["Kredit"]);
                totalMasukScreen += d;
                totalKeluarScreen += k;

                // Saldo bertambah jika Debit (+), berkurang jika Kredit (-)
                runningSaldoScreen = runningSaldoScreen + d - k;

                // Each ledger row keeps its running balance at that point, so every export shows
                // the same saldo column without recomputing it.
                dtPrint.Rows.Add(
                    Convert.ToDateTime(row["Tanggal"]).ToString("dd-MMM-yy HH:mm"),
                    row["NoBukti"],
                    "-",
                    row["Keterangan"],
                    d,
                    k,
                    runningSaldoScreen
                );
            }

            // --- RAKIT TAMPILAN GRID MATERIAL UI ---
            dgvLaporan.Rows.Clear();
            // The grid is filled from dtPrint, not from the query result, so the screen always
            // shows the opening row and the same values the exports use.
            foreach (DataRow row in dtPrint.Rows)
            {
                dgvLaporan.Rows.Add(
                    row["Tanggal"],
                    row["NoBukti"],
                    row["Kategori"],
                    row["Keterangan"],
                    row["Debit"],
                    row["Kredit"],
                    row["Saldo"]
                );
            }
            // Removes the default selection of the first row so no row starts highlighted.
            dgvLaporan.ClearSelection();
            
            // Net movement equals debits minus credits for the listed rows; the closing card shows
            // the running balance, which is opening plus this net.
            double bersihMutasiScreen = totalMasukScreen - totalKeluarScreen;
            // id-ID uses dots as thousands separators, so 1500000 shows as "Rp 1.500.000" and a
            // negative value as "Rp -250.000".
            lblVal1.Text = $"Rp {saldoAwalSebelum.ToString("N0", CultureInfo.GetCultureInfo("id-ID"))}";
            lblVal2.Text = $"Rp {totalMasukScreen.ToString("N0", CultureInfo.GetCultureInfo("id-ID"))}";
            lblVal3.Text = $"Rp {totalKeluarScreen.ToString("N0", CultureInfo.GetCultureInfo("id-ID"))}";
            lblVal4.Text = $"Rp {bersihMutasiScreen.ToString("N0", CultureInfo.GetCultureInfo("id-ID"))}";
            lblVal5.Text = $"Rp {runningSaldoScreen.ToString("N0", CultureInfo.GetCultureInfo("id-ID"))}";

            // Pewarnaan warna angka mutasi bersih di card
            if (bersihMutasiScreen < 0) lblVal4.ForeColor = Color.FromArgb(231, 76, 60); // Merah
            else if (bersihMutasiScreen > 0) lblVal4.ForeColor = Color.FromArgb(46, 204, 113); // Hijau
            else lblVal4.ForeColor = Color.FromArgb(44, 62, 80); // Abu-abu pekat

            // The closing balance is shown red only when negative; zero and positive share the
            // dark colour.
            if (runningSaldoScreen < 0) lblVal5.ForeColor = Color.FromArgb(231, 76, 60);
            else lblVal5.ForeColor = Color.FromArgb(44, 62, 80);
        }

        /// <summary>
        /// Handles two cases itself and leaves all other cells to default painting by not setting
        /// Handled.
        /// </summary>
        private void DgvLaporan_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // 1. Gaya Header Tabel Utama dengan garis pemisah putih
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                // Paints the normal header first, then adds a white divider on the right edge
                // inset 10 px from top and bottom, skipped on the last column.
                e.PaintBackground(e.CellBounds, true);
                e.PaintContent(e.CellBounds);
                // Columns.Count includes the hidden Kategori column; the last column is Saldo,
                // which is visible, so only it loses the divider.
                if (e.ColumnIndex < dgvLaporan.Columns.Count - 1)
                {
                    using (Pen pen = new Pen(Color.White, 1))
                    {
                        e.Graphics.DrawLine(pen, e.CellBounds.Right - 1, e.CellBounds.Top + 10, e.CellBounds.Right - 1, e.CellBounds.Bottom - 10);
                    }
                }
                // Setting Handled stops the grid from painting the header again over the custom
                // drawing.
                e.Handled = true;
                return;
            }

            // 2. Paksa Penggambaran Simbol "Rp" Kiri dan Angka Ribuan Kanan
            if (e.RowIndex >= 0)
            {
                // Only the three money columns are custom drawn, and only for cells with a value;
                // others fall through to the grid.
                string colName = dgvLaporan.Columns[e.ColumnIndex].Name;
                if (colName == "Debit" || colName == "Kredit" || colName == "Saldo")
                {
                    if (e.Value != null)
                    {
                        e.PaintBackground(e.CellBounds, true);

                        double val = 0;
                        // The boxed double is round-tripped through text; if parsing fails val
                        // stays 0 and the cell is treated as empty.
                        double.TryParse(e.Value.ToString(), out val);

                        // Zero debits or credits show a grey centred "-", but Saldo is always
                        // drawn, even when it is 0.
                        if (val != 0 || colName == "Saldo")
                        {
                            // N0 here uses the current culture, unlike the id-ID cards above, so
                            // separators follow the machine setting.
                            string formattedVal = val.ToString("N0"); 
                            // "Rp" is drawn in a fixed 30 px box at the left edge and the number
                            // right-aligned 10 px short of the right edge, so the symbols line up
                            // down the column.
                            Rectangle rectRp = new Rectangle(e.CellBounds.X + 5, e.CellBounds.Y, 30, e.CellBounds.Height);
                            Rectangle rectNilai = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 10, e.CellBounds.Height);

                            Color textColor = Color.Black;
                            if (colName == "Debit") textColor = Color.DarkGreen;
                            else if (colName == "Kredit") textColor = Color.Red;
                            else if (colName == "Saldo") textColor = Color.DarkBlue;

                            TextRenderer.DrawText(e.Graphics, "Rp", e.CellStyle.Font, rectRp, textColor, TextFormatFlags.VerticalCenter);
                            TextRenderer.DrawText(e.Graphics, formattedVal, new Font(e.CellStyle.Font, FontStyle.Bold), rectNilai, textColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                        }
                        else
                        {
                            TextRenderer.DrawText(e.Graphics, "-", e.CellStyle.Font, e.CellBounds, Color.Gray, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                        }

                        // Background and text are drawn manually, so the border is painted
                        // explicitly before marking the cell handled.
                        e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                        e.Handled = true;
                    }
                }
            }
        }

        private string GetPeriodeText()
        {
            // Both dates use the id-ID culture with the full month name, then upper-case the whole
            // string for headings.
            return $"PERIODE : {dtpAwal.Value.ToString("d MMMM yyyy", new CultureInfo("id-ID")).ToUpper()} s/d {dtpAkhir.Value.ToString("d MMMM yyyy", new CultureInfo("id-ID")).ToUpper()}";
        }

        private string GetNamaAkunText()
        {
            if (cmbAkun.SelectedItem == null) return "Akun Tidak Diketahui";
            // Assumes the bound item is a DataRowView; returns the same "code - name" text shown
            // in the combo.
            return ((DataRowView)cmbAkun.SelectedItem)["DisplayAkun"].ToString();
        }

        /// <summary>
        /// Spaces are removed from the shop name and the current time is added in ddMMyy_HHmm form,
        /// so a shop called "TOKO A B" gives "BukuBesar_TOKOAB_" followed by that stamp and the
        /// extension.
        /// </summary>
        private string GenerateNamaFile(string formatExt)
        {
            // For example, store "MITARA APOTEK" at 14:05 on 3 Feb 2025 gives
            // "BukuBesar_GALSANOPOTEK_030225_1405.xlsx".
            string tglFormat = DateTime.Now.ToString("ddMMyy_HHmm"); 
            string tokoFormat = namaTokoDinamis.Replace(" ", ""); 
            return $"BukuBesar_{tokoFormat}_{tglFormat}{formatExt}";
        }

        private void BtnExcel_Click(object sender, EventArgs e)
        {
            // dtPrint is null until a load has run; after that it always has at least the opening
            // row.
            if (dtPrint == null || dtPrint.Rows.Count == 0) { MessageBox.Show("Tidak ada data untuk diexport!"); return; }
            SaveFileDialog sfd = new SaveFileDialog { Filter = "Excel Workbook|*.xlsx", FileName = GenerateNamaFile(".xlsx") };
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    using (XLWorkbook wb = new XLWorkbook())
                    {
                        // The sheet has three merged title rows over columns A to F, a blank row
                        // 4, headers on row 5 and data from row 6.
                        IXLWorksheet ws = wb.Worksheets.Add("Buku Besar");

                        ws.Cell(1, 1).Value = $"LAPORAN BUKU BESAR (GENERAL LEDGER) - {namaTokoDinamis}";
                        ws.Range(1, 1, 1, 6).Merge().Style.Font.SetBold().Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);

                        ws.Cell(2, 1).Value = $"AKUN: {GetNamaAkunText()}";
                        ws.Range(2, 1, 2, 6).Merge().Style.Font.SetBold().Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);

                        ws.Cell(3, 1).Value = GetPeriodeText();
                        ws.Range(3, 1, 3, 6).Merge().Style.Font.SetBold().Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);

                        int rowIdx = 5;
                        // Six columns only: Kategori from dtPrint is not exported.
                        string[] headers = { "TANGGAL", "NO BUKTI", "KETERANGAN", "DEBIT (Rp)", "KREDIT (Rp)", "SALDO BERJALAN (Rp)" };
                        for (int i = 0; i < headers.Length; i++) ws.Cell(rowIdx, i + 1).Value = headers[i];
                        
                        ws.Range(rowIdx, 1, rowIdx, 6).Style.Font.SetBold().Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center).Alignment.SetVertical(XLAlignmentVerticalValues.Center).Fill.SetBackgroundColor(XLColor.LightGray);
                        ws.Range(rowIdx, 1, rowIdx, 6).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin).Border.SetInsideBorder(XLBorderStyleValues.Thin);

                        // r ends one past the last data row, which is why the border range below
                        // stops at r - 1.
                        int r = rowIdx + 1;
                        foreach (DataRow row in dtPrint.Rows)
                        {
                            ws.Cell(r, 1).Value = row["Tanggal"].ToString();
                            ws.Cell(r, 1).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                            ws.Cell(r, 2).Value = row["NoBukti"].ToString();
                            ws.Cell(r, 2).Style.Alignment.SetHorizontal(XLAlignmentHorizontalValues.Center);
                            ws.Cell(r, 3).Value = row["Keterangan"].ToString();
                            
                            double db = Convert.ToDouble(row["Debit"]);
                            double kr = Convert.ToDouble(row["Kredit"]);
                            double sl = Convert.ToDouble(row["Saldo"]);

                            // Values are written as numbers so they stay usable in formulas; the
                            // Rp accounting format is applied only when debit or credit is above
                            // zero.
                            ws.Cell(r, 4).Value = db;
                            if (db > 0) ws.Cell(r, 4).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-";
                            
                            ws.Cell(r, 5).Value = kr;
                            if (kr > 0) ws.Cell(r, 5).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-";

                            ws.Cell(r, 6).Value = sl;
                            // Saldo is always formatted and bold, including zero and negative
                            // balances.
                            ws.Cell(r, 6).Style.NumberFormat.Format = "_-\"Rp\"* #,##0_-";
                            ws.Cell(r, 6).Style.Font.SetBold();

                            r++;
                        }

                        ws.Range(rowIdx, 1, r - 1, 6).Style.Border.SetOutsideBorder(XLBorderStyleValues.Thin).Border.SetInsideBorder(XLBorderStyleValues.Thin);
                        ws.Range(rowIdx, 1, r - 1, 6).Style.Alignment.SetVertical(XLAlignmentVerticalValues.Center);
                        ws.Columns().AdjustToContents();
                        wb.SaveAs(sfd.FileName);
                    }
                    MessageBox.Show("Sukses Export ke Excel!", "Berhasil", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Opens the saved file with its associated application once the workbook has
                    // been written and disposed.
                    Process.Start(sfd.FileName);
                }
                catch (Exception ex) { MessageBox.Show("Error Excel: " + ex.Message, "Error"); }
            }
        }

        private void BtnPdf_Click(object sender, EventArgs e)
        {
            // Unlike Excel, an empty report returns here without a message.
            if (dtPrint == null || dtPrint.Rows.Count == 0) return;
            SaveFileDialog sfd = new SaveFileDialog { Filter = "PDF Document|*.pdf", FileName = GenerateNamaFile(".pdf") };
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // A4 landscape with 20 pt left and right margins and 30 pt top and bottom
                    // margins.
                    Document doc = new Document(PageSize.A4.Rotate(), 20, 20, 30, 30);
                    PdfWriter.GetInstance(doc, new FileStream(sfd.FileName, FileMode.Create));
                    doc.Open();

                    Paragraph title = new Paragraph($"LAPORAN BUKU BESAR ({namaTokoDinamis})", FontFactory.GetFont("Helvetica-Bold", 14f)); 
                    title.Alignment = Element.ALIGN_CENTER; doc.Add(title);

                    Paragraph pAkun = new Paragraph($"Akun: {GetNamaAkunText()}", FontFactory.GetFont("Helvetica-Bold", 12f)); 
                    pAkun.Alignment = Element.ALIGN_CENTER; doc.Add(pAkun);

                    Paragraph pRange = new Paragraph(GetPeriodeText() + "\n\n", FontFactory.GetFont("Helvetica-Bold", 12f)); 
                    pRange.Alignment = Element.ALIGN_CENTER; doc.Add(pRange);

                    PdfPTable table = new PdfPTable(6) { WidthPercentage = 100 };
                    // Relative widths summing to 16.5, so Keterangan gets about 30 percent of the
                    // table width and each money column about 12.
                    table.SetWidths(new float[] { 2.5f, 2.5f, 5f, 2f, 2f, 2.5f });

                    iTextSharp.text.Font fHead = FontFactory.GetFont("Helvetica-Bold", 8f);
                    iTextSharp.text.Font fBody = FontFactory.GetFont("Helvetica", 8f);
                    iTextSharp.text.Font fND   = FontFactory.GetFont("Helvetica-Bold", 8f);

                    foreach (string s in new string[] { "TANGGAL", "NO BUKTI", "KETERANGAN", "DEBIT (Rp)", "KREDIT (Rp)", "SALDO (Rp)" })
                    {
                        PdfPCell head = new PdfPCell(new Phrase(s, fHead)); 
                        head.BackgroundColor = BaseColor.LIGHT_GRAY; 
                        // In iTextSharp HorizontalAlignment 1 is centre and VerticalAlignment 5 is
                        // middle; 2, used below, is right.
                        head.HorizontalAlignment = 1; head.VerticalAlignment = 5; head.Padding = 6;
                        table.AddCell(head);
                    }

                    foreach (DataRow row in dtPrint.Rows)
                    {
                        double db = Convert.ToDouble(row["Debit"]);
                        double kr = Convert.ToDouble(row["Kredit"]);
                        double sl = Convert.ToDouble(row["Saldo"]);

                        PdfPCell c1 = new PdfPCell(new Phrase(row["Tanggal"].ToString(), fBody)); c1.HorizontalAlignment = 1; table.AddCell(c1);
                        PdfPCell c2 = new PdfPCell(new Phrase(row["NoBukti"].ToString(), fBody)); c2.HorizontalAlignment = 1; table.AddCell(c2);
                        PdfPCell c3 = new PdfPCell(new Phrase(row["Keterangan"].ToString(), fBody)); table.AddCell(c3);
                        
                        // Zero debit or credit prints "-", while the balance is always printed in
                        // bold.
                        PdfPCell c4 = new PdfPCell(new Phrase(db > 0 ? db.ToString("N0") : "-", fBody)); c4.HorizontalAlignment = 2; table.AddCell(c4);
                        PdfPCell c5 = new PdfPCell(new Phrase(kr > 0 ? kr.ToString("N0") : "-", fBody)); c5.HorizontalAlignment = 2; table.AddCell(c5);
                        PdfPCell c6 = new PdfPCell(new Phrase(sl.ToString("N0"), fND)); c6.HorizontalAlignment = 2; table.AddCell(c6);
                    }
                    doc.Add(table);

                    // The print timestamp uses id-ID month names.
                    Paragraph pFooter = new Paragraph($"\nDicetak tanggal: {DateTime.Now.ToString("dd MMMM yyyy HH:mm", new CultureInfo("id-ID"))}", FontFactory.GetFont("Helvetica-Oblique", 8f));
                    doc.Add(pFooter);

                    doc.Close();
                    Process.Start(sfd.FileName);
                }
                catch (Exception ex) { MessageBox.Show("Error PDF: " + ex.Message, "Error"); }
            }
        }

        /// <summary>
        /// Called once per printed page; it resumes at printCurrentRowIndex and sets HasMorePages
        /// to ask for another call.
        /// </summary>
        private void FormatKertasPrint(object sender, PrintPageEventArgs e)
        {
            Graphics gfx = e.Graphics;
            Font fTitle = new Font("Segoe UI", 12, FontStyle.Bold);
            Font fHeader = new Font("Segoe UI", 8.5f, FontStyle.Bold);
            Font fBody = new Font("Segoe UI", 8.5f);

            StringFormat sfCenter = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };
            StringFormat sfLeft = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };
            StringFormat sfRight = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };

            // 1115 is the sum of colWidths below; startX centres the table, giving 27 on a page
            // 1169 units wide.
            int contentWidth = 1115;
            int startX = (e.PageBounds.Width - contentWidth) / 2;
            int currentY = 40;

            // Counts pages by repeating the row loop's layout without drawing: rows start at y 160
            // (40 + 85 title block + 35 header) and each adds 25. With a MarginBounds.Bottom of
            // 750 the limit is 710, so a page holds 23 rows (160 + 23 × 25 = 735).
            if (printTotalPages == 0)
            {
                int tempY = 160;
                printTotalPages = 1;
                for (int i = 0; i < dtPrint.Rows.Count; i++)
                {
                    tempY += 25;
                    // The same test as the row loop below, including "not the last row", so the
                    // count matches the pages actually produced.
                    if (tempY > e.MarginBounds.Bottom - 40 && i < dtPrint.Rows.Count - 1)
                    {
                        printTotalPages++;
                        tempY = 160;
                    }
                }
            }

            // Titles and column headers are repeated at the top of every page.
            gfx.DrawString($"BUKU BESAR KAS ({namaTokoDinamis})", fTitle, Brushes.Black, e.PageBounds.Width / 2, currentY, sfCenter);
            gfx.DrawString($"Akun: {GetNamaAkunText()}", fTitle, Brushes.Black, e.PageBounds.Width / 2, currentY + 25, sfCenter);
            gfx.DrawString(GetPeriodeText(), fTitle, Brushes.Black, e.PageBounds.Width / 2, currentY + 50, sfCenter);
            currentY += 85;

            int[] colWidths = { 130, 150, 485, 110, 110, 130 };
            string[] headers = { "TANGGAL", "NO BUKTI", "KETERANGAN", "DEBIT (RP)", "KREDIT (RP)", "SALDO (RP)" };

            gfx.FillRectangle(Brushes.LightGray, startX, currentY, contentWidth, 35);
            int xPos = startX; 
            for (int i = 0; i < headers.Length; i++)
            {
                gfx.DrawRectangle(Pens.Black, xPos, currentY, colWidths[i], 35);
                gfx.DrawString(headers[i], fHeader, Brushes.Black, new RectangleF(xPos, currentY, colWidths[i], 35), sfCenter);
                xPos += colWidths[i];
            }
            currentY += 35;

            // After each row, the page breaks when y passes 40 units above the bottom margin and
            // rows remain.
            while (printCurrentRowIndex < dtPrint.Rows.Count)
            {
                DataRow row = dtPrint.Rows[printCurrentRowIndex];
                xPos = startX;
                
                string[] rowValues = {
                    row["Tanggal"].ToString(),
                    row["NoBukti"].ToString(),
                    row["Keterangan"].ToString(),
                    Convert.ToDouble(row["Debit"]) > 0 ? Convert.ToDouble(row["Debit"]).ToString("N0") : "-",
                    Convert.ToDouble(row["Kredit"]) > 0 ? Convert.ToDouble(row["Kredit"]).ToString("N0") : "-",
                    Convert.ToDouble(row["Saldo"]).ToString("N0")
                };

                for (int i = 0; i < 6; i++)
                {
                    gfx.DrawRectangle(Pens.Black, xPos, currentY, colWidths[i], 25);
                    // Text alignment by column: Keterangan left, money columns right, others
                    // centred; the saldo column uses the bold header font.
                    StringFormat sfCell = sfCenter;
                    if (i == 2) sfCell = sfLeft; // Keterangan di kiri
                    else if (i >= 3) sfCell = sfRight; // Debit, Kredit, Saldo di kanan

                    // Text is inset 3 units from each side of its cell box so it does not touch
                    // the lines; longer text is cut with an ellipsis.
                    RectangleF textRect = new RectangleF(xPos + 3, currentY, colWidths[i] - 6, 25);
                    Brush brushText = Brushes.Black;
                    // The "-" placeholders for zero debit or credit are drawn grey.
                    if (rowValues[i] == "-") brushText = Brushes.Gray;
                    
                    gfx.DrawString(rowValues[i], (i == 5) ? fHeader : fBody, brushText, textRect, sfCell);
                    xPos += colWidths[i];
                }

                printCurrentRowIndex++;
                currentY += 25;

                // The page footer with timestamp and "Page n of total" is drawn before returning
                // for the next page.
                if (currentY > e.MarginBounds.Bottom - 40 && printCurrentRowIndex < dtPrint.Rows.Count)
                {
                    gfx.DrawString($"Dicetak tanggal: {DateTime.Now.ToString("dd MMMM yyyy HH:mm", new CultureInfo("id-ID"))}", fBody, Brushes.Gray, startX, e.PageBounds.Height - 30);
                    gfx.DrawString($"Page {printPageNumber} of {printTotalPages}", fBody, Brushes.Gray, new RectangleF(startX, e.PageBounds.Height - 30, contentWidth, 20), new StringFormat { Alignment = StringAlignment.Far });
                    printPageNumber++;
                    e.HasMorePages = true;
                    return;
                }
            }

            // Only reached after the last row, so the final footer is drawn once and printing
            // stops.
            if (printCurrentRowIndex >= dtPrint.Rows.Count)
            {
                gfx.DrawString($"Dicetak tanggal: {DateTime.Now.ToString("dd MMMM yyyy HH:mm", new CultureInfo("id-ID"))}", fBody, Brushes.Gray, startX, e.PageBounds.Height - 30);
                gfx.DrawString($"Page {printPageNumber} of {printTotalPages}", fBody, Brushes.Gray, new RectangleF(startX, e.PageBounds.Height - 30, contentWidth, 20), new StringFormat { Alignment = StringAlignment.Far });
                e.HasMorePages = false;
            }
        }

        /// <summary>
        /// Hooked to BeginPrint, so every preview render and every print starts again from row 0
        /// and page 1 with a fresh page count.
        /// </summary>
        private void ResetPrintEngine(object sender, PrintEventArgs e)
        {
            printCurrentRowIndex = 0;
            printPageNumber = 1;
            printTotalPages = 0;
        }

        /// <summary>
        /// Builds a landscape document wired to the paged renderer and shows it in a maximised
        /// preview.
        /// </summary>
        private void BtnPreview_Click(object sender, EventArgs e)
        {
            if (dtPrint == null || dtPrint.Rows.Count == 0) return;
            PrintDocument pd = new PrintDocument();
            pd.DefaultPageSettings.Landscape = true;
            pd.BeginPrint += ResetPrintEngine;
            pd.PrintPage += FormatKertasPrint;

            PrintPreviewDialog ppd = new PrintPreviewDialog { Document = pd, WindowState = FormWindowState.Maximized };
            // Looks for the preview dialog's toolbar among its child controls; if it or the item
            // named printToolStripButton is absent, the standard print button stays.
            ToolStrip ts = ppd.Controls.OfType<Control>().FirstOrDefault(c => c is ToolStrip) as ToolStrip;
            if (ts != null)
            {
                ToolStripItem oldBtn = ts.Items["printToolStripButton"];
                if (oldBtn != null)
                {
                    // The new button reuses the old icon but shows a printer dialog first, while
                    // the standard button prints at once to the default printer.
                    Image icon = oldBtn.Image;
                    ts.Items.Remove(oldBtn);
                    ToolStripButton newBtn = new ToolStripButton("", icon);
                    newBtn.ToolTipText = "Cetak Dokumen & Pilih Printer";
                    newBtn.Click += (s, ev) => {
                        PrintDialog pd2 = new PrintDialog { Document = pd };
                        // Printing the same document again raises BeginPrint, so ResetPrintEngine
                        // restarts paging after the preview has used it.
                        if (pd2.ShowDialog() == DialogResult.OK) pd.Print();
                    };
                    ts.Items.Insert(0, newBtn);
                }
            }
            ppd.ShowDialog();
        }

        /// <summary>
        /// Same document setup as the preview, but goes straight to printer selection.
        /// </summary>
        private void BtnCetak_Click(object sender, EventArgs e)
        {
            if (dtPrint == null || dtPrint.Rows.Count == 0) return;
            PrintDocument pd = new PrintDocument();
            pd.DefaultPageSettings.Landscape = true;
            pd.BeginPrint += ResetPrintEngine;
            pd.PrintPage += FormatKertasPrint;

            PrintDialog pdg = new PrintDialog { Document = pd };
            if (pdg.ShowDialog() == DialogResult.OK) pd.Print();
        }

        /// <summary>
        /// Sends only the summary: shop, account, period and closing balance taken from the card
        /// text.
        /// </summary>
        private void BtnWhatsApp_Click(object sender, EventArgs e)
        {
            // After the first load the grid always has the opening row, so this check stops only
            // before any data has loaded.
            if (dgvLaporan.Rows.Count == 0) return;
            StringBuilder sb = new StringBuilder();
            sb.AppendLine($"*BUKU BESAR {namaTokoDinamis}*");
            sb.AppendLine($"Akun: {GetNamaAkunText()}");
            sb.AppendLine(GetPeriodeText());
            sb.AppendLine("-----------------------------------");
            sb.AppendLine($"*SALDO AKHIR: {lblVal5.Text}*");
            sb.AppendLine($"-----------------------------------");
            // The text is URL-encoded and opened through the shell, so the default browser or
            // handler opens a WhatsApp share with the message filled in.
            Process.Start(new ProcessStartInfo($"https://wa.me/?text={Uri.EscapeDataString(sb.ToString())}") { UseShellExecute = true });
        }
    }
}
