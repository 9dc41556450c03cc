/*
 * Manages cash-in records (CashBook rows with Tipe 'IN') in a PostgreSQL database. It loads the
 * matching rows into an in-memory DataTable, pages them into a custom-painted grid, and opens a
 * centred popup panel to add or edit one entry. Saving or deleting runs in one Npgsql transaction
 * that writes the CashBook row, adjusts COA running balances through UpdateSaldoCOA, and adds or
 * removes the paired BukuBesar debit and credit rows. The field editNomorBukti carries the
 * selected voucher number from the grid click through the popup to BtnSimpan_Click, where an empty
 * value means insert. Any row can be printed as a receipt whose amount is also spelled out in
 * words by Terbilang.
 */
using System;
using System.Linq;

namespace GalsaNo
{
    /// <summary>
    /// The constructor only wires handlers; columns, account lists and data are first built in the
    /// Load handler. Styling is put back over and over by KunciWarnaHeader, so a style set
    /// elsewhere on the controls it touches will not last.
    /// </summary>
    public class Frm_KasMasuk_Baru : MaterialSkin.Controls.MaterialForm
    {
        private System.Windows.Forms.Timer searchTimer;
        /// <summary>
        /// Row count of dtLengkap, refreshed on every load; the paging handlers divide it by
        /// pageSize to get the page count.
        /// </summary>
        private int totalRecords = 0;
        /// <summary>
        /// Holds the whole filtered result; TampilkanHalaman copies only one page of it into the
        /// grid. It stays null until the first successful load, which the resize handler checks
        /// before redrawing.
        /// </summary>
        private System.Data.DataTable dtLengkap = null;

        private System.ComponentModel.IContainer components = null;

        // --- ELEMEN UI UTAMA ---
        private System.Windows.Forms.Panel pnlMainBackground;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelHeader;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlSearchWrapper;
        private System.Windows.Forms.Panel pnlButtonWrapper;
        private System.Windows.Forms.TableLayoutPanel tlpButtons;
        private System.Windows.Forms.Panel pnlHeaderSpacer;

        // --- ELEMEN DATAGRIDVIEW & PAGINASI ---
        private MaterialSkin.Controls.MaterialCard pnlGridContainer;
        private System.Windows.Forms.DataGridView dgvData;
        private System.Windows.Forms.Panel pnlGridFooter;
        private System.Windows.Forms.Label lblPaginationInfo;
        private System.Windows.Forms.Panel pnlPagingControls;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Label lblDari;
        private System.Windows.Forms.TextBox txtHalaman;
        private System.Windows.Forms.Label lblHalaman;

        // --- ELEMEN SLIDING POPUP FORM TENGAH RESPONSIF ---
        private System.Windows.Forms.Panel pnlPopupContainer;
        private System.Windows.Forms.Panel pnlPopupHeader;
        private System.Windows.Forms.Label lblPopupTitle;
        private System.Windows.Forms.Panel pnlPopupBody;
        private System.Windows.Forms.TableLayoutPanel tlpPopupBody;
        private System.Windows.Forms.Panel pnlLeftPopup;
        private System.Windows.Forms.Panel pnlRightPopup;
        private System.Windows.Forms.Panel pnlPopupFooter;
        private System.Windows.Forms.TableLayoutPanel tlpFooterButtons;
        private MaterialSkin.Controls.MaterialButton btnBatal;
        private MaterialSkin.Controls.MaterialButton btnSimpan;

        // --- KOMPONEN BARU ---
        private MaterialSkin.Controls.MaterialButton btnTambahKasMasuk;
        private System.Windows.Forms.ToolTip toolTipHint;

        // --- ELEMEN HEADER GRID ---
        private System.Windows.Forms.Panel pnlWrapCariHeader;
        private System.Windows.Forms.Panel pnlBorderCariHeader;
        private System.Windows.Forms.TextBox txtCari;

        // --- ELEMEN FORM INPUT BOX ---
        private System.Windows.Forms.Panel wrapNomorBukti;
        private System.Windows.Forms.Label lblNomorBukti;
        private System.Windows.Forms.Panel pnlBorderNomorBukti;
        private System.Windows.Forms.TextBox txtNomorBukti;

        private System.Windows.Forms.Panel wrapJumlah;
        private System.Windows.Forms.Label lblJumlah;
        private System.Windows.Forms.Panel pnlBorderJumlah;
        private System.Windows.Forms.TextBox txtJumlah;

        private System.Windows.Forms.Panel wrapTanggal;
        private System.Windows.Forms.Label lblTanggal;
        private System.Windows.Forms.Panel pnlBorderTanggal;
        private System.Windows.Forms.DateTimePicker dtpTanggal;

        private System.Windows.Forms.Panel wrapAkunKas;
        private System.Windows.Forms.Label lblAkunKas;
        private System.Windows.Forms.Panel pnlBorderAkunKas;
        private System.Windows.Forms.ComboBox cmbAkunKas;

        private System.Windows.Forms.Panel wrapLawanAkun;
        private System.Windows.Forms.Label lblLawanAkun;
        private System.Windows.Forms.Panel pnlBorderLawanAkun;
        private System.Windows.Forms.ComboBox cmbLawanAkun;

        private System.Windows.Forms.Panel wrapKeterangan;
        private System.Windows.Forms.Label lblKeterangan;
        private System.Windows.Forms.Panel pnlBorderKeterangan;
        private System.Windows.Forms.TextBox txtKeterangan;

        // Import fungsi pembentuk rounded corners window jendela Windows
        [System.Runtime.InteropServices.DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        private static extern IntPtr CreateRoundRectRgn(
            int nLeftRect,
            int nTopRect,
            int nRightRect,
            int nBottomRect,
            int nWidthEllipse,
            int nHeightEllipse);

        [System.Runtime.InteropServices.DllImport("Gdi32.dll", EntryPoint = "DeleteObject")]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// Voucher number of the row last clicked in the grid. Empty makes the popup insert a new
        /// row, an 'RKP-IN' prefix limits saving to the description, and anything else updates that
        /// row. ResetForm clears it.
        /// </summary>
        private string editNomorBukti = "";
        /// <summary>
        /// 1-based page on screen; every reload sets it back to 1.
        /// </summary>
        private int currentPage = 1;
        /// <summary>
        /// Rows per page. It starts at 15 and HitungUkuranPaginasi recomputes it from the grid's
        /// height.
        /// </summary>
        private int pageSize = 15;
        /// <summary>
        /// Store name for the receipt; AmbilNamaToko replaces this default when the settings table
        /// has a row.
        /// </summary>
        private string namaTokoDinamis = "MITARA APOTEK";
        /// <summary>
        /// Voucher number passed from CetakBKM to PdBKM_PrintPage, which gets nothing else that
        /// says which row to print.
        /// </summary>
        private string printNoBukti = "";

        public Frm_KasMasuk_Baru()
        {
            // Must run first, because every statement below reaches into the controls it creates.
            InitializeComponent();

            // The placeholder is set before the TextChanged handler is attached, so setting it
            // starts no query. The same literal is compared in both focus handlers, in TextChanged
            // and in TarikSemuaDataTabel, so all of them must stay identical.
            txtCari.Text = "🔍 Cari No Bukti / Keterangan...";
            txtCari.ForeColor = System.Drawing.Color.Gray;
            // Focus swaps the placeholder for an empty box in the normal text colour. That empty
            // text fires TextChanged and reloads all rows. Leaving a blank box restores the grey
            // placeholder, which TextChanged then ignores.
            txtCari.GotFocus += (s, e) => { if (txtCari.Text == "🔍 Cari No Bukti / Keterangan...") { txtCari.Text = ""; txtCari.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55); } };
            txtCari.LostFocus += (s, e) => { if (string.IsNullOrWhiteSpace(txtCari.Text)) { txtCari.Text = "🔍 Cari No Bukti / Keterangan..."; txtCari.ForeColor = System.Drawing.Color.Gray; } };
            // Every keystroke runs the database query again with the current text and goes back to
            // page 1.
            txtCari.TextChanged += (s, e) => { if (txtCari.Text != "🔍 Cari No Bukti / Keterangan...") TarikSemuaDataTabel(txtCari.Text); };
            this.FormStyle = MaterialSkin.Controls.MaterialForm.FormStyles.StatusAndActionBar_None;
            this.Padding = new System.Windows.Forms.Padding(0);

            // =========================================================================
            // FIKSASI UKURAN JUDUL & LEBAR KOLOM GRIDVIEW ANTI-RESET MATERIAL LOGIC
            // =========================================================================
            System.Drawing.Font fontJudulTetap = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold);
            lblTitle.Font = fontJudulTetap;
            // Puts the 18pt bold title back whenever its font changes to anything else. The
            // restored font passes the check, so assigning it does not trigger the handler again
            // in a loop.
            lblTitle.FontChanged += (s, e) => { if (lblTitle.Font.Size != 18F || lblTitle.Font.Style != System.Drawing.FontStyle.Bold) lblTitle.Font = fontJudulTetap; };

            // KunciWarnaHeader runs again on showing, activation and deactivation, so colours, the
            // title and the popup style are reset each time.
            this.VisibleChanged += (s, e) => { if (this.Visible) KunciWarnaHeader(); };
            this.Activated += (s, e) => KunciWarnaHeader();
            this.Deactivate += (s, e) => KunciWarnaHeader();

            // Update dynamic layout on resize
            this.SizeChanged += (s, e) =>
            {
                // On resize the page size is taken again from the new grid height and the current
                // page is redrawn (TampilkanHalaman clamps the page it draws if it now exceeds the
                // page count). The popup is then centred again and gets a new rounded region.
                HitungUkuranPaginasi();
                if (dtLengkap != null) TampilkanHalaman(currentPage);
                PosisiPopupTengah();
                KunciWarnaHeader();
            };

            // Aksi fokus khusus kolom nominal
            txtJumlah.Enter += (s, e) =>
            {
                // Entering the nominal box strips the grouping so the raw number is edited, for
                // example '1,500,000' becomes '1500000'; a box with no digits becomes '0'.
                string val = new string(txtJumlah.Text.Where(char.IsDigit).ToArray());
                txtJumlah.Text = string.IsNullOrEmpty(val) ? "0" : val;
                // SelectAll is posted with BeginInvoke, so it runs after the current focus and
                // click handling has finished rather than inside it.
                this.BeginInvoke((System.Windows.Forms.MethodInvoker)(() => txtJumlah.SelectAll()));
            };
            txtJumlah.Click += (s, e) =>
            {
                this.BeginInvoke((System.Windows.Forms.MethodInvoker)(() => txtJumlah.SelectAll()));
            };

            txtJumlah.Leave += (s, e) =>
            {
                string val = new string(txtJumlah.Text.Where(char.IsDigit).ToArray());
                if (string.IsNullOrEmpty(val)) val = "0";
                // On leaving, the digits are regrouped with the invariant culture, so '2500000'
                // becomes '2,500,000'; CleanToDouble strips the commas again when saving.
                txtJumlah.Text = Convert.ToDouble(val).ToString("#,##0", System.Globalization.CultureInfo.InvariantCulture);
            };

            txtJumlah.KeyPress += (s, e) =>
            {
                // Only digits and control characters such as backspace get through; every other
                // typed character is swallowed.
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                {
                    e.Handled = true;
                }
            };

            // Event Listener Button Otonom
            btnTambahKasMasuk.Click += BtnTambahKasMasuk_Click;
            btnSimpan.Click += BtnSimpan_Click;
            btnBatal.Click += BtnBatal_Click;
            this.btnNext.Click += (s, e) =>
            {
                // The page count rounds up, so 31 rows at 12 per page give ceil(2.58) = 3 pages;
                // Next stops at the last one.
                int totalPages = (int)Math.Ceiling(totalRecords / (double)pageSize);
                if (currentPage < totalPages) { currentPage++; TampilkanHalaman(currentPage); }
            };

            this.btnPrev.Click += (s, e) =>
            {
                if (currentPage > 1) { currentPage--; TampilkanHalaman(currentPage); }
            };

            this.txtHalaman.KeyDown += (s, e) =>
            {
                if (e.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    // Only Enter does anything. Text that is not a number is left as typed, while
                    // a number outside 1..totalPages is replaced by the current page.
                    if (int.TryParse(txtHalaman.Text, out int targetPage))
                    {
                        int totalPages = (int)Math.Ceiling(totalRecords / (double)pageSize);
                        if (targetPage >= 1 && targetPage <= totalPages)
                        {
                            currentPage = targetPage; TampilkanHalaman(currentPage);
                        }
                        else { txtHalaman.Text = currentPage.ToString(); }
                    }
                }
            };

            // Subscribe event klik Grid
            this.dgvData.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvData_CellContentClick);

            // Inisialisasi otonom saat dibuka
            this.Load += new System.EventHandler(this.Frm_KasMasuk_Baru_Load);
        }

        /// <summary>
        /// The order matters here. The border panels and account lists are ready before data
        /// arrives. SetupGridAesthetic must create the columns and fix the 45px header before
        /// HitungUkuranPaginasi measures the grid and before TarikSemuaDataTabel adds rows by
        /// column position.
        /// </summary>
        private void Frm_KasMasuk_Baru_Load(object? sender, EventArgs e)
        {
            SetupModernPanels();
            AmbilNamaToko();

            dtpTanggal.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular);
            dtpTanggal.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            dtpTanggal.CustomFormat = "dd MMMM yyyy";

            SetupGridAesthetic();
            LoadDaftarAkunKeMemory();
            HitungUkuranPaginasi();
            TarikSemuaDataTabel();

            KunciWarnaHeader();
            PosisiPopupTengah();

            // Removing the handler before adding it leaves exactly one RowPrePaint subscription,
            // even if this code runs more than once.
            dgvData.RowPrePaint -= new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.DgvData_RowPrePaint);
            dgvData.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.DgvData_RowPrePaint);

            // FIKSASI: Kosongkan fokus pertama kali form di-load agar tidak otomatis aktif di grid pertama
            this.ActiveControl = null;
        }

        /// <summary>
        /// Clears the Focus flag from the parts to paint, so the grid never draws the dotted focus
        /// rectangle around the current cell.
        /// </summary>
        private void DgvData_RowPrePaint(object? sender, System.Windows.Forms.DataGridViewRowPrePaintEventArgs e)
        {
            e.PaintParts &= ~System.Windows.Forms.DataGridViewPaintParts.Focus;
        }

        /// <summary>
        /// Any failure or an empty settings table keeps the default name. The name stored here is
        /// upper-cased, while the receipt reads it again without upper-casing.
        /// </summary>
        private void AmbilNamaToko()
        {
            try
            {
                string query = "SELECT NamaToko FROM SettingToko LIMIT 1";
                var dt = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery(query);
                if (dt.Rows.Count > 0) namaTokoDinamis = dt.Rows[0]["NamaToko"].ToString()?.ToUpper() ?? "MITARA APOTEK";
            }
            catch { }
        }

        /// <summary>
        /// Opens its own connection, runs the parameterized reader and loads every row into a new
        /// DataTable. Connection, command and reader are disposed before returning, and exceptions
        /// reach the caller.
        /// </summary>
        private System.Data.DataTable AmbilData(string query, params Npgsql.NpgsqlParameter[] parameter)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            using (var conn = GalsaNo.Helpers.DatabaseHelper.CreateConnection())
            {
                if (conn.State == System.Data.ConnectionState.Closed) conn.Open();
                using (var cmd = new Npgsql.NpgsqlCommand(query, conn))
                {
                    cmd.Parameters.AddRange(parameter);
                    using (var rdr = cmd.ExecuteReader()) dt.Load(rdr);
                }
            }
            return dt;
        }

        private void LoadDaftarAkunKeMemory()
        {
            // Both combos get the same active, non-header accounts in code order, written as
            // '[code] name'. BukaPopupEdit finds items by that bracket prefix, and BtnSimpan_Click
            // cuts the code out of it.
            cmbAkunKas.Items.Clear(); cmbLawanAkun.Items.Clear();
            try
            {
                string query = "SELECT Kode_Akun, Nama_Akun FROM COA WHERE Is_Header = 0 AND Is_Active = 1 ORDER BY Kode_Akun ASC";
                var dt = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery(query);
                foreach (System.Data.DataRow row in dt.Rows)
                {
                    string item = $"[{row["Kode_Akun"]}] {row["Nama_Akun"]}";
                    cmbAkunKas.Items.Add(item);
                    cmbLawanAkun.Items.Add(item);
                }
            }
            catch (System.Exception ex) { System.Windows.Forms.MessageBox.Show("Gagal memuat COA. Error: " + ex.Message); }
        }

        /// <summary>
        /// Centres the popup using the form's outer size and clips it to a rectangle with 15px
        /// rounded corners. The +1 on width and height makes the region take in the panel's last
        /// pixel column and row.
        /// </summary>
        private void PosisiPopupTengah()
        {
            if (pnlPopupContainer != null && this.Width > 0 && this.Height > 0)
            {
                pnlPopupContainer.Left = (this.Width - pnlPopupContainer.Width) / 2;
                pnlPopupContainer.Top = (this.Height - pnlPopupContainer.Height) / 2;
                // Aplikasi sudut tumpul halus pada popup
                IntPtr hRgn = CreateRoundRectRgn(0, 0, pnlPopupContainer.Width + 1, pnlPopupContainer.Height + 1, 15, 15);
                pnlPopupContainer.Region = System.Drawing.Region.FromHrgn(hRgn);
                // The GDI region handle is released once the Region has been built from it, so
                // repeated resizes do not pile up GDI objects.
                DeleteObject(hRgn);
            }
        }

        // --- LOGIKA HITUNG KAPASITAS PAGING OTOMATIS ---
        private void HitungUkuranPaginasi()
        {
            // Rows that fit = (grid height − header height) / the 42px row height set in
            // SetupGridAesthetic. For example, 569 − 45 = 524 gives 12 rows. If 42px or less
            // remains, the previous pageSize stays.
            int availableHeight = dgvData.Height - dgvData.ColumnHeadersHeight;
            if (availableHeight > 42) pageSize = availableHeight / 42;
            if (pageSize < 1) pageSize = 15;
        }

        // --- METODE AESTHETIC KOTAK INPUT MODERN ---
        private void SetupModernPanels()
        {
            // Each of these panels wraps one input and gets a drawn rounded border in place of the
            // input's own look.
            System.Windows.Forms.Panel[] panelsToSetup = { pnlBorderCariHeader,
                pnlBorderNomorBukti, pnlBorderJumlah, pnlBorderTanggal,
                pnlBorderAkunKas, pnlBorderLawanAkun, pnlBorderKeterangan };

            foreach (var pnl in panelsToSetup)
            {
                var tb = pnl.Controls.OfType<System.Windows.Forms.TextBox>().FirstOrDefault();
                var dtp = pnl.Controls.OfType<System.Windows.Forms.DateTimePicker>().FirstOrDefault();
                var cmb = pnl.Controls.OfType<System.Windows.Forms.ComboBox>().FirstOrDefault();
                // Picks the wrapped input in the order TextBox, then DateTimePicker, then
                // ComboBox; a panel holding none of them is left alone.
                System.Windows.Forms.Control? inputCtrl = (System.Windows.Forms.Control?)tb ?? (System.Windows.Forms.Control?)dtp ?? cmb;

                if (inputCtrl != null)
                {
                    if (cmb != null)
                    {
                        cmb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                        // The combo is stretched to the panel width with 8px on each side, so the
                        // drawn border frames it.
                        cmb.Left = 8; cmb.Top = 6; cmb.Width = pnl.Width - 16;
                    }

                    // The paint handler clears the panel and strokes a rounded rectangle with 8px
                    // corners: 2px blue while the input has focus, 1px grey otherwise. The
                    // rectangle is inset by one pixel plus the width change, so the pen stays
                    // inside the panel.
                    pnl.Paint += (s, e) =>
                    {
                        e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        e.Graphics.Clear(pnl.BackColor);
                        System.Drawing.Color borderColor = inputCtrl.Focused ? System.Drawing.Color.FromArgb(41, 128, 185) : System.Drawing.Color.FromArgb(204, 204, 204);
                        int th = inputCtrl.Focused ? 2 : 1;
                        using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
                        {
                            int rad = 8; System.Drawing.Rectangle r = new System.Drawing.Rectangle(1, 1, pnl.Width - 3, pnl.Height - 3);
                            path.AddArc(r.X, r.Y, rad, rad, 180, 90); path.AddArc(r.Right - rad, r.Y, rad, rad, 270, 90);
                            path.AddArc(r.Right - rad, r.Bottom - rad, rad, rad, 0, 90); path.AddArc(r.X, r.Bottom - rad, rad, rad, 90, 90);
                            path.CloseFigure();
                            using (System.Drawing.Pen borderPen = new System.Drawing.Pen(borderColor, th))
                            { e.Graphics.DrawPath(borderPen, path); }
                        }
                    };

                    // Focus changes only ask for a repaint; the colour is decided in the Paint
                    // handler above. Clicking the panel's margin around the input moves focus into
                    // the input.
                    inputCtrl.GotFocus += (s, e) => pnl.Invalidate();
                    inputCtrl.LostFocus += (s, e) => pnl.Invalidate();
                    pnl.Click += (s, e) => inputCtrl.Focus();
                }
            }
        }

        // --- METODE PAGINASI / TARIK DATA TABEL MEMORY ---
        private void TarikSemuaDataTabel(string keyword = "")
        {
            // The placeholder counts as no keyword, so all rows are loaded.
            if (keyword == "🔍 Cari No Bukti / Keterangan...") keyword = "";

            // Both account names come from LEFT JOINs. A missing cash account shows as 'KAS', and
            // a missing counter account falls back to the stored Kategori text, which saving fills
            // with the account name.
            string query = @"SELECT c.NomorBukti, c.Tanggal, 
                                  COALESCE(a1.Nama_Akun, 'KAS') AS NamaKas, 
                                  COALESCE(a2.Nama_Akun, c.Kategori) AS NamaLawan, 
                                  c.Keterangan, c.Nominal 
                           FROM CashBook c 
                           LEFT JOIN COA a1 ON c.Kode_Akun_Kas = a1.Kode_Akun 
                           LEFT JOIN COA a2 ON c.Kode_Akun_Lawan = a2.Kode_Akun 
                           WHERE c.Tipe = 'IN'";

            var paramCari = new System.Collections.Generic.List<Npgsql.NpgsqlParameter>();
            if (!string.IsNullOrEmpty(keyword))
            {
                // One '%keyword%' parameter serves all four ILIKE tests, giving a case-insensitive
                // substring match on number, description or either account name.
                query += " AND (c.NomorBukti ILIKE @kw OR c.Keterangan ILIKE @kw OR a1.Nama_Akun ILIKE @kw OR a2.Nama_Akun ILIKE @kw)";
                paramCari.Add(new Npgsql.NpgsqlParameter("@kw", "%" + keyword + "%"));
            }
            query += " ORDER BY c.Tanggal DESC";

            try
            {
                // The whole filtered result is held in memory. Paging then never queries again
                // until the next search, save or delete.
                dtLengkap = AmbilData(query, paramCari.ToArray());
                totalRecords = dtLengkap.Rows.Count;
                currentPage = 1;
                HitungUkuranPaginasi();
                TampilkanHalaman(currentPage);
            }
            catch (System.Exception ex) { System.Windows.Forms.MessageBox.Show("Gagal menarik data Kas Masuk: " + ex.Message); }
        }

        // --- METODE PAGINASI / TARIK DATA TABEL MEMORY ---
        private void TampilkanHalaman(int page)
        {
            // Rows are added by position, so the values below must follow the column order
            // NOBUKTI, TANGGAL, AKUN, KETERANGAN, NOMINAL set in SetupGridAesthetic.
            dgvData.Rows.Clear();
            if (totalRecords == 0)
            {
                lblDari.Text = "dari 1"; txtHalaman.Text = "1";
                lblPaginationInfo.Text = "Menampilkan 0 data";
                return;
            }

            // Example: 30 rows, pageSize 12, page 3 gives 3 pages, startIndex 24, and endIndex 36
            // clamped to 30. The label then reads 'Menampilkan 25-30 dari 30 …'.
            int totalPages = (int)Math.Ceiling(totalRecords / (double)pageSize);
            if (page > totalPages) page = totalPages;
            if (page < 1) page = 1;
            int startIndex = (page - 1) * pageSize;
            int endIndex = startIndex + pageSize;
            if (endIndex > totalRecords) endIndex = totalRecords;

            // The nominal is written with Indonesian grouping, such as '1.500.000'. The NOMINAL
            // cell painter and the delete handler both strip these dots to read the number back.
            var idInfo = System.Globalization.CultureInfo.GetCultureInfo("id-ID");
            for (int i = startIndex; i < endIndex; i++)
            {
                var row = dtLengkap.Rows[i];
                DateTime tgl = Convert.ToDateTime(row["Tanggal"]);
                string nominalFormatted = Convert.ToDouble(row["Nominal"]).ToString("#,##0", idInfo);
                string detailMutasi = $"[{row["NamaKas"]}] dari [{row["NamaLawan"]}]";

                int rIndex = dgvData.Rows.Add(row["NomorBukti"].ToString(), tgl.ToString("dd-MMM-yyyy"),
                                             detailMutasi, row["Keterangan"].ToString(),
                                             nominalFormatted);
                // Striping uses the absolute row index i, so the alternating shade carries on
                // across pages.
                dgvData.Rows[rIndex].DefaultCellStyle.BackColor = (i % 2 == 0) ? System.Drawing.Color.FromArgb(245, 245, 245) : System.Drawing.Color.White;
            }
            txtHalaman.Text = page.ToString(); lblDari.Text = "dari " + totalPages.ToString();
            lblPaginationInfo.Text = $"Menampilkan {startIndex + 1}-{endIndex} dari {totalRecords} transaksi kas masuk";
        }

        /// <summary>
        /// The next number is the highest numeric suffix after 'KM-' plus one, padded to four
        /// digits: a highest of 'KM-0012' gives 'KM-0013', and 9999 gives the longer 'KM-10000'.
        /// With no KM rows, a null maximum, or any query failure (such as a suffix that cannot be
        /// cast to integer), 'KM-0001' is returned.
        /// </summary>
        private string GenerateNomorBukti()
        {
            string newId = "KM-0001";
            try
            {
                string query = "SELECT MAX(CAST(SUBSTRING(NomorBukti FROM 4) AS INTEGER)) FROM CashBook WHERE NomorBukti LIKE 'KM-%'";
                var dt = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery(query);
                if (dt.Rows.Count > 0 && dt.Rows[0][0] != System.DBNull.Value)
                {
                    int lastNum = Convert.ToInt32(dt.Rows[0][0]);
                    newId = "KM-" + (lastNum + 1).ToString("D4");
                }
            }
            catch { }
            return newId;
        }

        // --- METODE KONTROL TOMBOL RESET & ACTION FORM POPUP ---
        private void BtnTambahKasMasuk_Click(object? sender, EventArgs e)
        {
            // ResetForm clears editNomorBukti, so BtnSimpan_Click treats this popup as a new
            // entry.
            ResetForm(); // Atur ke mode input baru
            lblPopupTitle.Text = "Tambah Penerimaan Kas Masuk";
            lblPopupTitle.ForeColor = System.Drawing.Color.White;

            // Matikan interaksi latar belakang dari navbar dan grid untuk fokus popup
            this.pnlGridContainer.Enabled = false;
            this.tableLayoutPanelHeader.Enabled = false;

            pnlPopupContainer.Visible = true;
            pnlPopupContainer.BringToFront();
            txtKeterangan.Focus();
        }

        private void BtnBatal_Click(object? sender, EventArgs e)
        {
            // BtnSimpan_Click also runs this path through PerformClick after a successful save.
            pnlPopupContainer.Visible = false;

            // Pulihkan kembali interaksi layar utama
            this.pnlGridContainer.Enabled = true;
            this.tableLayoutPanelHeader.Enabled = true;
            KunciWarnaHeader();
        }


        /// <summary>
        /// Columns are built in code. The three button columns come after the data columns, and
        /// dgvData_CellPainting paints their cells completely.
        /// </summary>
        private void SetupGridAesthetic()
        {
            dgvData.Columns.Clear(); dgvData.AutoGenerateColumns = false; dgvData.AllowUserToAddRows = false; dgvData.ReadOnly = true;

            // Kolom Data (Fixes Width Proporsional Tanpa Lebar Berantakan)
            dgvData.Columns.Add("NOBUKTI", "No. Bukti"); dgvData.Columns["NOBUKTI"].Width = 120;
            dgvData.Columns.Add("TANGGAL", "Tanggal"); dgvData.Columns["TANGGAL"].Width = 120;
            dgvData.Columns.Add("AKUN", "Mutasi Akun (Deb ⇦ Kre)"); dgvData.Columns["AKUN"].Width = 280;

            // FIKSASI: Keterangan dengan AutoSize = Fill agar lebar total pas dan proporsional dengan container kartu
            dgvData.Columns.Add("KETERANGAN", "Keterangan"); dgvData.Columns["KETERANGAN"].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill; dgvData.Columns["KETERANGAN"].MinimumWidth = 200;

            dgvData.Columns.Add("NOMINAL", "Nominal"); dgvData.Columns["NOMINAL"].Width = 150; dgvData.Columns["NOMINAL"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;

            // Kolom Aksi Otonom Tanpa Bug Text
            System.Windows.Forms.DataGridViewButtonColumn btnPrintCol = new System.Windows.Forms.DataGridViewButtonColumn { Name = "CETAK", HeaderText = "Cetak", Width = 65 };
            dgvData.Columns.Add(btnPrintCol);
            System.Windows.Forms.DataGridViewButtonColumn btnEditCol = new System.Windows.Forms.DataGridViewButtonColumn { Name = "EDIT", HeaderText = "Edit", Width = 65 };
            dgvData.Columns.Add(btnEditCol);
            System.Windows.Forms.DataGridViewButtonColumn btnDelCol = new System.Windows.Forms.DataGridViewButtonColumn { Name = "HAPUS", HeaderText = "Hapus", Width = 65 };
            dgvData.Columns.Add(btnDelCol);

            dgvData.BorderStyle = System.Windows.Forms.BorderStyle.None; dgvData.BackgroundColor = System.Drawing.Color.White; dgvData.EnableHeadersVisualStyles = false;

            // FIKSASI HEADER GRID: Set AutoSize Mode ke DisableResizing agar tinggi header tetap
            dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvData.ColumnHeadersDefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            dgvData.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dgvData.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(44, 51, 56);
            dgvData.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.White;
            dgvData.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            // The fixed 45px header height is what HitungUkuranPaginasi subtracts; DisableResizing
            // keeps the grid from recalculating it.
            dgvData.ColumnHeadersHeight = 45;
            dgvData.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            dgvData.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(230, 240, 250); dgvData.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            dgvData.DefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 10F);
            // The 42px row height is the divisor in HitungUkuranPaginasi, so changing it changes
            // the rows per page.
            dgvData.RowTemplate.Height = 42; dgvData.RowHeadersVisible = false; dgvData.GridColor = System.Drawing.Color.FromArgb(220, 225, 230);

            dgvData.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(dgvData_CellPainting);
        }

        /// <summary>
        /// Header cells (row −1) are painted fully here: background and text, then a translucent
        /// white divider 10px short of top and bottom on every column except the last.
        /// </summary>
        private void dgvData_CellPainting(object? sender, System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                e.PaintBackground(e.CellBounds, true);
                e.PaintContent(e.CellBounds);
                if (e.ColumnIndex < dgvData.Columns.Count - 1)
                {
                    using (System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(150, 255, 255, 255), 1))
                    {
                        int x = e.CellBounds.Right - 1; int topY = e.CellBounds.Top + 10; int bottomY = e.CellBounds.Bottom - 10;
                        e.Graphics.DrawLine(pen, x, topY, x, bottomY);
                    }
                }
                e.Handled = true; return;
            }

            // Other negative row indexes are left to the default painting.
            if (e.RowIndex < 0) return;

            if (e.ColumnIndex == dgvData.Columns["NOMINAL"].Index && e.Value != null)
            {
                e.PaintBackground(e.CellBounds, true);
                // Dots and commas are removed before parsing, so '1.500.000' reads as 1500000.
                // 'Rp' is drawn left-aligned and the number right-aligned in the same inset
                // rectangle, using N0 in the current culture. If parsing fails, the default cell
                // painting is kept.
                if (double.TryParse(e.Value.ToString()!.Replace(",", "").Replace(".", ""), out double val))
                {
                    // Selected rows use the style's selection text colour; other rows use dark
                    // grey.
                    System.Drawing.Color foreC = ((e.State & System.Windows.Forms.DataGridViewElementStates.Selected) == System.Windows.Forms.DataGridViewElementStates.Selected) ? e.CellStyle!.SelectionForeColor : System.Drawing.Color.FromArgb(60, 60, 60);
                    System.Drawing.Rectangle textRect = new System.Drawing.Rectangle(e.CellBounds.X + 8, e.CellBounds.Y, e.CellBounds.Width - 16, e.CellBounds.Height);
                    System.Windows.Forms.TextRenderer.DrawText(e.Graphics!, "Rp", e.CellStyle!.Font!, textRect, foreC, System.Windows.Forms.TextFormatFlags.VerticalCenter);
                    System.Windows.Forms.TextRenderer.DrawText(e.Graphics!, val.ToString("N0"), e.CellStyle.Font!, textRect, foreC, System.Windows.Forms.TextFormatFlags.Right | System.Windows.Forms.TextFormatFlags.VerticalCenter);
                    e.Paint(e.CellBounds, System.Windows.Forms.DataGridViewPaintParts.Border);
                    e.Handled = true;
                }
            }

            // Button cells ignore the column's own text. A rounded badge with 6px corners, in a
            // colour set per column and carrying an emoji, is drawn inset 6px on each side and 9px
            // top and bottom.
            if (e.ColumnIndex == dgvData.Columns["EDIT"].Index || e.ColumnIndex == dgvData.Columns["HAPUS"].Index || e.ColumnIndex == dgvData.Columns["CETAK"].Index)
            {
                e.PaintBackground(e.CellBounds, true);
                System.Drawing.Rectangle r = new System.Drawing.Rectangle(e.CellBounds.X + 6, e.CellBounds.Y + 9, e.CellBounds.Width - 12, e.CellBounds.Height - 18);
                System.Drawing.Color bgC = System.Drawing.Color.Gray; string txt = "";
                if (e.ColumnIndex == dgvData.Columns["EDIT"].Index) { bgC = System.Drawing.Color.FromArgb(33, 150, 243); txt = "✏️"; }
                else if (e.ColumnIndex == dgvData.Columns["HAPUS"].Index) { bgC = System.Drawing.Color.FromArgb(220, 53, 69); txt = "🗑️"; }
                else if (e.ColumnIndex == dgvData.Columns["CETAK"].Index) { bgC = System.Drawing.Color.FromArgb(46, 204, 113); txt = "🖨️"; }
                using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
                {
                    int rad = 6; path.AddArc(r.X, r.Y, rad, rad, 180, 90); path.AddArc(r.Right - rad, r.Y, rad, rad, 270, 90);
                    path.AddArc(r.Right - rad, r.Bottom - rad, rad, rad, 0, 90); path.AddArc(r.X, r.Bottom - rad, rad, rad, 90, 90); path.CloseFigure();
                    e.Graphics!.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(bgC)) { e.Graphics!.FillPath(brush, path); }
                }
                System.Windows.Forms.TextRenderer.DrawText(e.Graphics!, txt, new System.Drawing.Font("Segoe UI Emoji", 9.5F), r, System.Drawing.Color.White, System.Windows.Forms.TextFormatFlags.HorizontalCenter | System.Windows.Forms.TextFormatFlags.VerticalCenter);
                e.Paint(e.CellBounds, System.Windows.Forms.DataGridViewPaintParts.Border);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Any content click stores that row's number in editNomorBukti before the column is
        /// checked; that value then drives the print, edit or delete branch.
        /// </summary>
        private void dgvData_CellContentClick(object? sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            editNomorBukti = dgvData.Rows[e.RowIndex].Cells["NOBUKTI"].Value?.ToString() ?? "";

            if (e.ColumnIndex == dgvData.Columns["CETAK"].Index) { CetakBKM(editNomorBukti); }
            else if (e.ColumnIndex == dgvData.Columns["EDIT"].Index)
            {
                // Numbers starting with 'RKP-IN' are refused for editing and deleting here, with
                // an error box.
                if (editNomorBukti.StartsWith("RKP-IN"))
                {
                    System.Windows.Forms.MessageBox.Show("Data Rekap Shift Kasir otomatis dari sistem tidak boleh diedit secara manual!", "Akses Ditolak", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
                BukaPopupEdit(editNomorBukti);
            }
            else if (e.ColumnIndex == dgvData.Columns["HAPUS"].Index)
            {
                if (editNomorBukti.StartsWith("RKP-IN"))
                {
                    System.Windows.Forms.MessageBox.Show("Data Rekap Shift Kasir otomatis dari sistem tidak boleh dihapus secara manual!", "Akses Ditolak", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }

                string keterangan = dgvData.Rows[e.RowIndex].Cells["KETERANGAN"].Value?.ToString() ?? "";
                string nominalStr = dgvData.Rows[e.RowIndex].Cells["NOMINAL"].Value?.ToString() ?? "";
                // The grid shows the nominal with id-ID dots. CleanToDouble keeps only the digits,
                // giving the whole-number amount used to match rows below.
                double nominal = CleanToDouble(nominalStr);

                string displayBukti = string.IsNullOrWhiteSpace(editNomorBukti) ? "[KOSONG]" : editNomorBukti;

                if (System.Windows.Forms.MessageBox.Show($"Yakin ingin menghapus Kas Masuk ini?\nBukti: {displayBukti}" +
                    "\n\n⚠️ Menghapus transaksi ini akan membalikkan saldo akun keuangan dan menghapus Buku Besar secara otomatis.", "Konfirmasi Hapus",
                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Warning) == System.Windows.Forms.DialogResult.Yes)
                {
                    using (var conn = GalsaNo.Helpers.DatabaseHelper.CreateConnection())
                    {
                        if (conn.State == System.Data.ConnectionState.Closed) conn.Open();
                        using (var transaction = conn.BeginTransaction())
                        {
                            try
                            {
                                // 1. REVERSE SALDO COA: Tarik info sisipan akun untuk dieksekusi balik agar saldo balance
                                string reverseFilter = string.IsNullOrWhiteSpace(editNomorBukti) ? "(NomorBukti IS NULL OR NomorBukti = '')" : "NomorBukti = @nobukti";
                                string reverseFilterBB = string.IsNullOrWhiteSpace(editNomorBukti) ? "(NoBukti IS NULL OR NoBukti = '')" : "NoBukti = @nobukti";
                                // The nominal is part of every filter, so only rows with both this
                                // number and this amount are touched.
                                string queryGetCOA = $"SELECT Kode_Akun_Kas, Kode_Akun_Lawan, Nominal FROM CashBook WHERE {reverseFilter} AND Nominal = @nom LIMIT 1";
                                System.Data.DataTable dtReverse = new System.Data.DataTable();
                                using (var cmdR = new Npgsql.NpgsqlCommand(queryGetCOA, conn, transaction))
                                {
                                    cmdR.Parameters.AddWithValue("@nom", nominal);
                                    cmdR.Parameters.AddWithValue("@nobukti", editNomorBukti);
                                    using (var rdrR = cmdR.ExecuteReader()) dtReverse.Load(rdrR);
                                }
                                // When no CashBook row matches, balances are left unchanged, but
                                // the two delete statements still run.
                                if (dtReverse.Rows.Count > 0)
                                {
                                    string akunKas = dtReverse.Rows[0]["Kode_Akun_Kas"].ToString() ?? "";
                                    string akunLawan = dtReverse.Rows[0]["Kode_Akun_Lawan"].ToString() ?? "";
                                    double nomR = Convert.ToDouble(dtReverse.Rows[0]["Nominal"]);
                                    // Deposit masuk -> kredit akunLawan, debit akunKas. Hapus kembalikan = kurangi akunLawan, kurangi akunKas
                                    UpdateSaldoCOA(conn, transaction, akunKas, nomR, false); // kas menurun
                                    UpdateSaldoCOA(conn, transaction, akunLawan, nomR, true); // pendapatan menurun
                                }

                                // HAPUS PERGERAKAN BUKU BESAR (Dinamis)
                                using (var cmdDelBB = new Npgsql.NpgsqlCommand($"DELETE FROM BukuBesar WHERE {reverseFilterBB} AND (Kredit = @nom OR Debit = @nom)", conn, transaction))
                                {
                                    // Both journal rows written by the save match this filter,
                                    // because one carries the amount as Debit and the other as
                                    // Kredit.
                                    cmdDelBB.Parameters.AddWithValue("@nom", nominal);
                                    cmdDelBB.Parameters.AddWithValue("@nobukti", editNomorBukti);
                                    cmdDelBB.ExecuteNonQuery();
                                }

                                // HAPUS TRANSAKSI UTAMA SECARA DINAMIS
                                string where = string.IsNullOrWhiteSpace(editNomorBukti) 
                                    ? "(NomorBukti IS NULL OR NomorBukti = '')" 
                                    : "NomorBukti = @nobukti";
                                // The CashBook row is removed last, after its balances and journal
                                // rows, inside the same transaction.
                                using (var cmdDel = new Npgsql.NpgsqlCommand($"DELETE FROM CashBook WHERE {where} AND Nominal = @nom", conn, transaction))
                                {
                                    cmdDel.Parameters.AddWithValue("@nom", nominal);
                                    cmdDel.Parameters.AddWithValue("@nobukti", editNomorBukti);
                                    cmdDel.ExecuteNonQuery();
                                }

                                // The commit comes before logging and refreshing; the reload keeps
                                // the current search text.
                                transaction.Commit();

                                GalsaNo.Helpers.DatabaseHelper.CatatLog("HAPUS", "KAS MASUK", $"Menghapus penerimaan kas: {keterangan} (Nomor: {displayBukti}, Rp {nominalStr})");

                                ((System.Windows.Forms.Form)new MaterialSkin.Controls.MaterialSnackBar("Transaksi Berhasil Dihapus & Saldo Disesuaikan!", "OK")).Show((System.Windows.Forms.IWin32Window)this);
                                TarikSemuaDataTabel(txtCari.Text);
                            }
                            catch (System.Exception ex) { transaction.Rollback(); System.Windows.Forms.MessageBox.Show("Gagal menghapus: " + ex.Message); }
                        }
                    }
                }
                // Runs after the confirmation box whether or not deletion was confirmed, and puts
                // the header styling back.
                KunciWarnaHeader(); // Defend UI dari state reset seleksi re-render klik delete
            }
        }

        /// <summary>
        /// Fills the popup from one CashBook row; if the number is not found, nothing opens. The
        /// account combos are matched by their '[code]' prefix through FindString. A code missing
        /// from the active list leaves its combo unselected, and BtnSimpan_Click then rejects the
        /// save.
        /// </summary>
        private void BukaPopupEdit(string noBukti)
        {
            string query = "SELECT * FROM CashBook WHERE NomorBukti = @nobukti";
            var dt = AmbilData(query, new Npgsql.NpgsqlParameter("@nobukti", noBukti));
            if (dt.Rows.Count > 0)
            {
                var row = dt.Rows[0];
                txtNomorBukti.Text = row["NomorBukti"].ToString();
                dtpTanggal.Value = Convert.ToDateTime(row["Tanggal"]);

                string kodeAkunKas = row["Kode_Akun_Kas"].ToString() ?? "";
                int idxKas = cmbAkunKas.FindString("[" + kodeAkunKas + "]");
                if (idxKas >= 0) cmbAkunKas.SelectedIndex = idxKas; else cmbAkunKas.SelectedIndex = -1;

                string kodeAkunLawan = row["Kode_Akun_Lawan"].ToString() ?? "";
                int idxLawan = cmbLawanAkun.FindString("[" + kodeAkunLawan + "]");
                if (idxLawan >= 0) cmbLawanAkun.SelectedIndex = idxLawan; else cmbLawanAkun.SelectedIndex = -1;

                txtKeterangan.Text = row["Keterangan"].ToString();
                // Invariant grouping matches the format the txtJumlah Leave handler produces.
                txtJumlah.Text = Convert.ToDouble(row["Nominal"]).ToString("#,##0", System.Globalization.CultureInfo.InvariantCulture);

                // Mode Read-Only untuk data transaksi otomatis material RKP-IN
                bool isRekap = noBukti.StartsWith("RKP-IN");
                txtNomorBukti.Enabled = !isRekap;
                dtpTanggal.Enabled = !isRekap;
                txtJumlah.Enabled = !isRekap;
                cmbAkunKas.Enabled = !isRekap;
                cmbLawanAkun.Enabled = !isRekap;

                if (isRekap)
                {
                    lblPopupTitle.Text = "Edit Keterangan Rekap Kasir";
                    ((System.Windows.Forms.Form)new MaterialSkin.Controls.MaterialSnackBar("Data Rekap Sistem! Anda hanya diperbolehkan mengubah Keterangan.", "MENGERTI")).Show((System.Windows.Forms.IWin32Window)this);
                }
                else
                {
                    lblPopupTitle.Text = "Edit Penerimaan Kas Masuk";
                }

                lblPopupTitle.ForeColor = System.Drawing.Color.White;
                ((System.Windows.Forms.Button)btnSimpan).Text = "🔄 UPDATE";

                // Matikan interaksi background grid saat popup terbuka
                this.pnlGridContainer.Enabled = false;
                this.tableLayoutPanelHeader.Enabled = false;

                pnlPopupContainer.Visible = true;
                pnlPopupContainer.BringToFront();
            }
        }

        /// <summary>
        /// Stops the timer first, so each start leads to one reload, then searches with the box's
        /// text; TarikSemuaDataTabel filters out the placeholder.
        /// </summary>
        private void SearchTimer_Tick(object? sender, EventArgs e)
        {
            searchTimer.Stop();
            TarikSemuaDataTabel(txtCari.Text);
        }

        /// <summary>
        /// Prepares the popup for a new entry. It clears editNomorBukti, fetches a fresh KM number
        /// from the database, sets the date to now, enables every field and shows an amount of 0.
        /// </summary>
        private void ResetForm()
        {
            editNomorBukti = "";
            txtNomorBukti.Text = GenerateNomorBukti();
            dtpTanggal.Value = System.DateTime.Now;

            txtNomorBukti.Enabled = true;
            dtpTanggal.Enabled = true;
            txtJumlah.Enabled = true;
            cmbAkunKas.Enabled = true;
            cmbLawanAkun.Enabled = true;
            cmbAkunKas.Enabled = true;
            cmbLawanAkun.Enabled = true;
            txtKeterangan.Clear();
            txtJumlah.Text = "0";
            ((System.Windows.Forms.Button)btnSimpan).Text = "💾 SIMPAN";
        }

        /// <summary>
        /// Checks run in this order: number and description filled, amount above zero, both
        /// accounts chosen, and number not used by another row. The first failure stops the save
        /// and leaves the popup open.
        /// </summary>
        private void BtnSimpan_Click(object? sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtNomorBukti.Text) || string.IsNullOrWhiteSpace(txtKeterangan.Text))
            {
                ((System.Windows.Forms.Form)new MaterialSkin.Controls.MaterialSnackBar("Nomor Bukti & Keterangan Wajib Diisi!", "OK")).Show((System.Windows.Forms.IWin32Window)this);
                return;
            }

            double nominal = CleanToDouble(txtJumlah.Text);
            if (nominal <= 0) { ((System.Windows.Forms.Form)new MaterialSkin.Controls.MaterialSnackBar("Jumlah Nominal harus lebih dari 0!", "OK")).Show((System.Windows.Forms.IWin32Window)this); return; }

            if (cmbAkunKas.SelectedIndex == -1 || cmbLawanAkun.SelectedIndex == -1) { System.Windows.Forms.MessageBox.Show("Akun Kas / Lawan Akun belum dipilih!", "Validasi Gagal"); return; }

            string nobukti = txtNomorBukti.Text.Trim();
            // When editing, the row's own old number is excluded, so keeping the same number is
            // not reported as a duplicate.
            string queryCek = string.IsNullOrEmpty(editNomorBukti) ? "SELECT NomorBukti FROM CashBook WHERE NomorBukti = @nobukti" : "SELECT NomorBukti FROM CashBook WHERE NomorBukti = @nobukti AND NomorBukti != @oldid";
            if (AmbilData(queryCek, new Npgsql.NpgsqlParameter("@nobukti", nobukti), new Npgsql.NpgsqlParameter("@oldid", editNomorBukti)).Rows.Count > 0) { System.Windows.Forms.MessageBox.Show("Nomor Bukti ini sudah digunakan.", "Duplikat", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning); return; }

            string kas = cmbAkunKas.Text;
            // The code is cut from between '[' and the first ']', so '[A01] Modal' gives code
            // 'A01' and name 'Modal'. Text without ']' gives an empty code, which UpdateSaldoCOA
            // skips.
            string kodeAkunKas = kas.Contains(']') ? kas.Substring(1, kas.IndexOf(']') - 1) : "";
            string lawan = cmbLawanAkun.Text;
            string kodeAkunLawan = lawan.Contains(']') ? lawan.Substring(1, lawan.IndexOf(']') - 1) : "";
            string namaAkunLawan = lawan.Contains(']') ? lawan.Substring(lawan.IndexOf(']') + 1).Trim() : lawan;

            // The button is disabled and pending messages are processed, so the disabled state is
            // painted before the synchronous database work starts.
            btnSimpan.Enabled = false;
            System.Windows.Forms.Application.DoEvents();

            string jAksi = "";
            string logDesc = "";

            using (var conn = GalsaNo.Helpers.DatabaseHelper.CreateConnection())
            {
                if (conn.State == System.Data.ConnectionState.Closed) conn.Open();
                using (var trans = conn.BeginTransaction())
                {
                    try
                    {
                        // An empty editNomorBukti means insert. The cash account is debited and
                        // the counter account credited by the same amount, and a matching debit
                        // and credit journal pair is written, all in the open transaction.
                        if (string.IsNullOrEmpty(editNomorBukti))
                        {
                            string qInsert = "INSERT INTO CashBook (NomorBukti, Tanggal, Tipe, Nominal, Keterangan, Kategori, UserID, Kode_Akun_Kas, Kode_Akun_Lawan) VALUES (@nobukti, @tgl, 'IN', @nom, @ket, @kat, 1, @kas, @lawan)";
                            using (var cmd = new Npgsql.NpgsqlCommand(qInsert, conn, trans))
                            {
                                cmd.Parameters.AddWithValue("@nobukti", nobukti);
                                cmd.Parameters.AddWithValue("@tgl", NpgsqlTypes.NpgsqlDbType.Timestamp, dtpTanggal.Value);
                                cmd.Parameters.AddWithValue("@nom", nominal);
                                cmd.Parameters.AddWithValue("@ket", txtKeterangan.Text.Trim());
                                // Kategori stores the counter account's name; the grid and the
                                // receipt fall back to it when the code no longer joins to COA.
                                cmd.Parameters.AddWithValue("@kat", namaAkunLawan);
                                cmd.Parameters.AddWithValue("@kas", kodeAkunKas);
                                cmd.Parameters.AddWithValue("@lawan", kodeAkunLawan);
                                cmd.ExecuteNonQuery();
                            }
                            UpdateSaldoCOA(conn, trans, kodeAkunKas, nominal, true);
                            UpdateSaldoCOA(conn, trans, kodeAkunLawan, nominal, false);
                            InjeksiJurnal(conn, trans, nobukti, kodeAkunKas, nominal, 0, txtKeterangan.Text.Trim(), dtpTanggal.Value);
                            InjeksiJurnal(conn, trans, nobukti, kodeAkunLawan, 0, nominal, txtKeterangan.Text.Trim(), dtpTanggal.Value);
                            jAksi = "TAMBAH";
                            logDesc = $"Masuk ke [{kodeAkunKas}] dari [{kodeAkunLawan}]: {txtKeterangan.Text.Trim()} (Rp {nominal.ToString("N0")})";
                        }
                        else if (editNomorBukti.StartsWith("RKP-IN"))
                        {
                            // RKP-IN rows only get a new description; their balances and journal
                            // rows stay as they are.
                            string qUpdateKeterangan = "UPDATE CashBook SET Keterangan = @ket WHERE NomorBukti = @oldid";
                            using (var cmd = new Npgsql.NpgsqlCommand(qUpdateKeterangan, conn, trans))
                            {
                                cmd.Parameters.AddWithValue("@ket", txtKeterangan.Text.Trim());
                                cmd.Parameters.AddWithValue("@oldid", editNomorBukti);
                                cmd.ExecuteNonQuery();
                            }
                            jAksi = "EDIT";
                            logDesc = $"Memperbarui Keterangan Rekap Kasir (Nomor: {editNomorBukti}) menjadi: {txtKeterangan.Text.Trim()}";
                        }
                        else
                        {
                            // Editing a normal row: the old row is read inside the transaction, so
                            // its effect can be undone before the new values are applied.
                            System.Data.DataTable dtOld = new System.Data.DataTable();
                            using (var cmdOld = new Npgsql.NpgsqlCommand("SELECT * FROM CashBook WHERE NomorBukti = @oldid", conn, trans))
                            {
                                cmdOld.Parameters.AddWithValue("@oldid", editNomorBukti);
                                using (var rdrOld = cmdOld.ExecuteReader()) dtOld.Load(rdrOld);
                            }

                            string diffDetail = "";
                            if (dtOld.Rows.Count > 0)
                            {
                                var oldRow = dtOld.Rows[0];
                                string oldKasCode = oldRow["Kode_Akun_Kas"].ToString() ?? "";
                                string oldLawanCode = oldRow["Kode_Akun_Lawan"].ToString() ?? "";
                                double oldNom = Convert.ToDouble(oldRow["Nominal"]);
                                string oldKet = oldRow["Keterangan"].ToString() ?? "";
                                string oldTgl = Convert.ToDateTime(oldRow["Tanggal"]).ToString("yyyy-MM-dd");
                                string newTgl = dtpTanggal.Value.ToString("yyyy-MM-dd");

                                // Uses the opposite flags of a save (cash credit, counter debit)
                                // to remove the old amount from the old accounts, even when the
                                // accounts are being changed.
                                UpdateSaldoCOA(conn, trans, oldKasCode, oldNom, false);
                                UpdateSaldoCOA(conn, trans, oldLawanCode, oldNom, true);

                                // Every journal row of the old number is removed; the new pair is
                                // written below under the number that may have been changed.
                                string delBukuBesar = "DELETE FROM BukuBesar WHERE NoBukti = @oldid";
                                using (var rmBB = new Npgsql.NpgsqlCommand(delBukuBesar, conn, trans))
                                {
                                    rmBB.Parameters.AddWithValue("@oldid", editNomorBukti);
                                    rmBB.ExecuteNonQuery();
                                }

                                // Collects only the changed fields for the log, for example
                                // 'Nominal (Rp 100,000 ➔ Rp 150,000), '. The trailing comma and
                                // space are trimmed when the log text is built.
                                if (oldKasCode != kodeAkunKas) diffDetail += "Akun (" + oldKasCode + " ➔ " + kodeAkunKas + "), ";
                                if (oldLawanCode != kodeAkunLawan) diffDetail += "Lawan Akun (" + oldLawanCode + " ➔ " + kodeAkunLawan + "), ";
                                if (oldNom != nominal) diffDetail += "Nominal (Rp " + oldNom.ToString("N0") + " ➔ Rp " + nominal.ToString("N0") + "), ";
                                if (oldKet != txtKeterangan.Text.Trim()) diffDetail += "Ket (" + oldKet + " ➔ " + txtKeterangan.Text.Trim() + "), ";
                                if (oldTgl != newTgl) diffDetail += "Tgl (" + oldTgl + " ➔ " + newTgl + "), ";
                            }

                            // WHERE uses the old number while SET may rename it; the earlier
                            // duplicate check keeps the new number unique.
                            string qUpdate = "UPDATE CashBook SET NomorBukti=@nobukti, Tanggal=@tgl, Nominal=@nom, Keterangan=@ket, Kategori=@kat, Kode_Akun_Kas=@kas, Kode_Akun_Lawan=@lawan WHERE NomorBukti=@oldid";
                            using (var cmd = new Npgsql.NpgsqlCommand(qUpdate, conn, trans))
                            {
                                cmd.Parameters.AddWithValue("@nobukti", nobukti);
                                cmd.Parameters.AddWithValue("@tgl", NpgsqlTypes.NpgsqlDbType.Timestamp, dtpTanggal.Value);
                                cmd.Parameters.AddWithValue("@nom", nominal);
                                cmd.Parameters.AddWithValue("@ket", txtKeterangan.Text.Trim());
                                cmd.Parameters.AddWithValue("@kat", namaAkunLawan);
                                cmd.Parameters.AddWithValue("@kas", kodeAkunKas);
                                cmd.Parameters.AddWithValue("@lawan", kodeAkunLawan);
                                cmd.Parameters.AddWithValue("@oldid", editNomorBukti);
                                cmd.ExecuteNonQuery();
                            }

                            // The new values are applied the same way as for an insert: cash
                            // debited, counter credited, two journal rows.
                            UpdateSaldoCOA(conn, trans, kodeAkunKas, nominal, true);
                            UpdateSaldoCOA(conn, trans, kodeAkunLawan, nominal, false);
                            InjeksiJurnal(conn, trans, nobukti, kodeAkunKas, nominal, 0, txtKeterangan.Text.Trim(), dtpTanggal.Value);
                            InjeksiJurnal(conn, trans, nobukti, kodeAkunLawan, 0, nominal, txtKeterangan.Text.Trim(), dtpTanggal.Value);
                            jAksi = "EDIT";
                            logDesc = "Mengedit transaksi (Nomor: " + editNomorBukti + ").";
                            if (!string.IsNullOrEmpty(diffDetail)) logDesc += " Perubahan: " + diffDetail.TrimEnd(',', ' ');
                        }
                        trans.Commit();
                    }
                    catch (System.Exception ex) { trans.Rollback(); btnSimpan.Enabled = true; System.Windows.Forms.MessageBox.Show("Gagal Simpan: " + ex.Message, "Error"); return; }
                }
            }

            // Logging happens after the connection is closed, and any log failure is ignored, so
            // it cannot undo a committed save.
            if (!string.IsNullOrEmpty(jAksi))
            {
                try { GalsaNo.Helpers.DatabaseHelper.CatatLog(jAksi, "KAS MASUK", logDesc); } catch { }
            }

            ((System.Windows.Forms.Form)new MaterialSkin.Controls.MaterialSnackBar("Transaksi Berhasil Disimpan & Jurnal Telah Diupdate!", "OK")).Show((System.Windows.Forms.IWin32Window)this);
            // PerformClick reuses the cancel path to hide the popup and enable the grid and header
            // before reloading.
            btnBatal.PerformClick();
            TarikSemuaDataTabel(txtCari.Text);
            btnSimpan.Enabled = true;
        }

        /// <summary>
        /// Opens a maximized print preview of one receipt; the actual drawing happens in
        /// PdBKM_PrintPage.
        /// </summary>
        private void CetakBKM(string noBukti)
        {
            // Must be set before the preview renders, because the PrintPage handler reads it.
            printNoBukti = noBukti;
            System.Drawing.Printing.PrintDocument printDocBKM = new System.Drawing.Printing.PrintDocument();
            printDocBKM.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PdBKM_PrintPage);
            System.Windows.Forms.PrintPreviewDialog previewBKM = new System.Windows.Forms.PrintPreviewDialog { Document = printDocBKM, WindowState = System.Windows.Forms.FormWindowState.Maximized };
            System.Windows.Forms.ToolStrip? tsBKM = (System.Windows.Forms.ToolStrip?)System.Linq.Enumerable.FirstOrDefault<System.Windows.Forms.Control>(previewBKM.Controls.OfType<System.Windows.Forms.Control>(), c => c is System.Windows.Forms.ToolStrip);
            if (tsBKM != null)
            {
                // The preview's own print button is looked up by its toolbar item name and
                // replaced, at the first position, by a button that shows a PrintDialog so a
                // printer can be chosen first. If no such item is found, the standard button
                // stays.
                System.Windows.Forms.ToolStripItem? pBtn = tsBKM.Items["printToolStripButton"];
                if (pBtn != null)
                {
                    System.Drawing.Image? icon = pBtn.Image;
                    tsBKM.Items.Remove(pBtn);
                    System.Windows.Forms.ToolStripButton newB = new System.Windows.Forms.ToolStripButton("", icon);
                    newB.ToolTipText = "Cetak Dokumen & Pilih Printer";
                    newB.Click += (s, ev) =>
                    {
                        System.Windows.Forms.PrintDialog dlg = new System.Windows.Forms.PrintDialog { Document = printDocBKM };
                        if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK) printDocBKM.Print();
                    };
                    tsBKM.Items.Insert(0, newB);
                }
            }
            // ShowDialog renders the preview, which calls PdBKM_PrintPage.
            previewBKM.ShowDialog();
        }

        /// <summary>
        /// Draws a single-page receipt at fixed pixel positions from a 50px margin, moving currentY
        /// down after each line.
        /// </summary>
        private void PdBKM_PrintPage(object? sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            System.Drawing.Graphics g = e.Graphics!; int leftX = 50; int rightX = e.PageBounds.Width - 50; int currentY = 50;
            System.Drawing.Font fontTokoBKM = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Bold);
            System.Drawing.Font fontJudulBKM = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
            System.Drawing.Font fontInfoBKM = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular);
            System.Drawing.Font fontLabelBKM = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular);
            System.Drawing.Font fontNilaiBKM = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Regular);
            System.Drawing.Font fontAmountBKM = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);

            string tokoN = this.namaTokoDinamis;
            // The store name is read again on every render without upper-casing; if that fails,
            // the cached namaTokoDinamis is used.
            try { System.Data.DataTable dtT = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery("SELECT NamaToko FROM SettingToko LIMIT 1"); if (dtT.Rows.Count > 0) tokoN = dtT.Rows[0]["NamaToko"].ToString() ?? ""; } catch { }

            g.DrawString(tokoN, fontTokoBKM, System.Drawing.Brushes.Black, leftX, currentY); currentY += 40;
            g.DrawLine(new System.Drawing.Pen(System.Drawing.Color.LightGray, 2), leftX, currentY, rightX, currentY); currentY += 30;

            // An empty number is matched as NULL or '', the same way as in the delete handler.
            string jWhereD = string.IsNullOrWhiteSpace(printNoBukti) ? "(c.NomorBukti IS NULL OR c.NomorBukti = '')" : "c.NomorBukti = @nobukti";
            System.Data.DataTable dtJd = AmbilData($"SELECT c.*, COALESCE(a1.Nama_Akun, 'KAS') as NamaKas, COALESCE(a2.Nama_Akun, c.Kategori) as NamaLawan \r\n                                                             FROM CashBook c LEFT JOIN COA a1 ON c.Kode_Akun_Kas = a1.Kode_Akun \r\n                                                             LEFT JOIN COA a2 ON c.Kode_Akun_Lawan = a2.Kode_Akun WHERE {jWhereD} LIMIT 1", new Npgsql.NpgsqlParameter("@nobukti", printNoBukti));
            // When the row is gone, the page keeps only the store name and the rule already drawn.
            if (dtJd.Rows.Count == 0) return;
            System.Data.DataRow rw = dtJd.Rows[0];

            // Otomatis rata tengah kertas cetak A4/Struk secara proporsional
            System.Drawing.StringFormat sfCenter = new System.Drawing.StringFormat { Alignment = System.Drawing.StringAlignment.Center };
            g.DrawString("BUKTI PENERIMAAN KAS", fontJudulBKM, System.Drawing.Brushes.Black, e.PageBounds.Width / 2, currentY, sfCenter);
            currentY += 35;

            // Render nomor bukti otomatis rata tengah kartu
            string printTxt = rw["NomorBukti"] == System.DBNull.Value || string.IsNullOrWhiteSpace(rw["NomorBukti"].ToString()) ? "-" : rw["NomorBukti"].ToString()!;
            g.DrawString($"Nomor : {printTxt}", fontInfoBKM, System.Drawing.Brushes.Black, e.PageBounds.Width / 2, currentY, sfCenter);

            // Labels start at the margin, colons 150px in and values 170px in; each later line
            // moves down 35–50px.
            currentY += 60; int xLbl = leftX; int xCol = leftX + 150; int xVal = leftX + 170;
            double valN = Convert.ToDouble(rw["Nominal"]);

            g.DrawString("Tanggal", fontLabelBKM, System.Drawing.Brushes.Black, xLbl, currentY); g.DrawString(":", fontLabelBKM, System.Drawing.Brushes.Black, xCol, currentY); g.DrawString(Convert.ToDateTime(rw["Tanggal"]).ToString("dd MMMM yyyy HH:mm"), fontNilaiBKM, System.Drawing.Brushes.Black, xVal, currentY); currentY += 35;
            g.DrawString("Diterima Ke Kas", fontLabelBKM, System.Drawing.Brushes.Black, xLbl, currentY); g.DrawString(":", fontLabelBKM, System.Drawing.Brushes.Black, xCol, currentY); g.DrawString($"[{rw["Kode_Akun_Kas"]}] {rw["NamaKas"]}", fontNilaiBKM, System.Drawing.Brushes.Black, xVal, currentY); currentY += 35;
            g.DrawString("Telah Terima Dari", fontLabelBKM, System.Drawing.Brushes.Black, xLbl, currentY); g.DrawString(":", fontLabelBKM, System.Drawing.Brushes.Black, xCol, currentY); g.DrawString($"[{rw["Kode_Akun_Lawan"]}] {rw["NamaLawan"]}", fontNilaiBKM, System.Drawing.Brushes.Black, xVal, currentY); currentY += 45;
            g.DrawString("Jumlah Uang", fontLabelBKM, System.Drawing.Brushes.Black, xLbl, currentY + 5); g.DrawString(":", fontLabelBKM, System.Drawing.Brushes.Black, xCol, currentY + 5);

            System.Drawing.RectangleF boxAmt = new System.Drawing.RectangleF(xVal, currentY, 300, 32);
            g.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(240, 240, 240)), boxAmt);
            g.DrawRectangle(System.Drawing.Pens.Black, boxAmt.X, boxAmt.Y, boxAmt.Width, boxAmt.Height);
            // The amount uses Indonesian grouping, so 1500000 prints as 'Rp 1.500.000' inside a
            // shaded 300×32 box.
            g.DrawString("Rp " + valN.ToString("N0", System.Globalization.CultureInfo.GetCultureInfo("id-ID")), fontAmountBKM, System.Drawing.Brushes.Black, xVal + 10, currentY + 5); currentY += 50;

            // The spelled-out amount wraps inside a 40px-high box that reaches to 50px from the
            // right edge.
            g.DrawString("Terbilang", fontLabelBKM, System.Drawing.Brushes.Black, xLbl, currentY); g.DrawString(":", fontLabelBKM, System.Drawing.Brushes.Black, xCol, currentY); g.DrawString(this.Terbilang(valN) + " Rupiah", new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Italic), System.Drawing.Brushes.Black, new System.Drawing.RectangleF(xVal, currentY, e.PageBounds.Width - xVal - 50, 40)); currentY += 45;
            g.DrawString("Keterangan", fontLabelBKM, System.Drawing.Brushes.Black, xLbl, currentY); g.DrawString(":", fontLabelBKM, System.Drawing.Brushes.Black, xCol, currentY); g.DrawString(rw["Keterangan"].ToString() ?? "", fontNilaiBKM, System.Drawing.Brushes.Black, new System.Drawing.RectangleF(xVal, currentY, e.PageBounds.Width - xVal - 50, 60)); currentY += 80;

            // FIKSASI: ATUR TATA LETAK KOLOM MUTLAK TANDA TANGAN DI PERFECT CENTER PROPORTIONAL PAGE BOUNDS
            int colWidth = 200;
            // Three 200px signature columns: one at the left margin, one centred on the page, one
            // ending at the right margin. Labels and blank lines are centred in each.
            System.Drawing.RectangleF rectOut = new System.Drawing.RectangleF(leftX, currentY, colWidth, 20);
            System.Drawing.RectangleF rectCenter = new System.Drawing.RectangleF((e.PageBounds.Width / 2) - (colWidth / 2), currentY, colWidth, 20);
            System.Drawing.RectangleF rectIn = new System.Drawing.RectangleF(rightX - colWidth, currentY, colWidth, 20);

            g.DrawString("Diserahkan Oleh,", fontLabelBKM, System.Drawing.Brushes.Black, rectOut, sfCenter);
            g.DrawString("Mengetahui,", fontLabelBKM, System.Drawing.Brushes.Black, rectCenter, sfCenter);
            g.DrawString("Diterima Oleh,", fontLabelBKM, System.Drawing.Brushes.Black, rectIn, sfCenter);

            // Leaves 70px of space to sign above the bracketed blank lines.
            currentY += 70; 
            rectOut.Y = currentY; rectCenter.Y = currentY; rectIn.Y = currentY;

            g.DrawString("(__________________)", fontLabelBKM, System.Drawing.Brushes.Black, rectOut, sfCenter);
            g.DrawString("(__________________)", fontLabelBKM, System.Drawing.Brushes.Black, rectCenter, sfCenter);
            g.DrawString("(__________________)", fontLabelBKM, System.Drawing.Brushes.Black, rectIn, sfCenter);
        }

        /// <summary>
        /// Spells a whole amount in Indonesian words by recursion. Each step divides a double, and
        /// the fractions are only cut off by the (int) cast at the base case. Example 1250: under
        /// 2000 gives 'Seribu ' + Terbilang(250). 250 gives Terbilang(2.5) = 'Dua' + ' Ratus ' +
        /// Terbilang(50). 50 gives 'Lima' + ' Puluh ' + Terbilang(0) = ''. The result is 'Seribu
        /// Dua Ratus Lima Puluh '.
        /// </summary>
        private string Terbilang(double angka)
        {
            string[] satuan = { "", "Satu", "Dua", "Tiga", "Empat", "Lima", "Enam", "Tujuh", "Delapan", "Sembilan", "Sepuluh", "Sebelas" };
            // 0 maps to the empty string, 10 and 11 have their own words, and 12–19 become '<unit>
            // Belas'.
            if (angka < 12) return satuan[(int)angka];
            else if (angka < 20) return Terbilang(angka - 10) + " Belas";
            else if (angka < 100) return Terbilang(angka / 10) + " Puluh " + Terbilang(angka % 10);
            else if (angka < 200) return "Seratus " + Terbilang(angka - 100);
            else if (angka < 1000) return Terbilang(angka / 100) + " Ratus " + Terbilang(angka % 100);
            else if (angka < 2000) return "Seribu " + Terbilang(angka - 1000);
            else if (angka < 1000000) return Terbilang(angka / 1000) + " Ribu " + Terbilang(angka % 1000);
            else if (angka < 1000000000) return Terbilang(angka / 1000000) + " Juta " + Terbilang(angka % 1000000);
            else if (angka < 1000000000000) return Terbilang(angka / 1000000000) + " Miliar " + Terbilang(angka % 1000000000);
            // Amounts of 10^12 or more produce an empty string.
            return "";
        }

        /// <summary>
        /// Writes one ledger row inside the caller's transaction; callers pass the amount as either
        /// debit or kredit and 0 in the other.
        /// </summary>
        private void InjeksiJurnal(Npgsql.NpgsqlConnection conn, Npgsql.NpgsqlTransaction trans, string noBukti, string kodeAkun, double debit, double kredit, string keterangan, DateTime tgl)
        {
            string query = "INSERT INTO BukuBesar (Tanggal, NoBukti, Kode_Akun, Debit, Kredit, Keterangan) VALUES (@tgl, @nobukti, @akun, @debit, @kredit, @ket)";
            using (var cmd = new Npgsql.NpgsqlCommand(query, conn, trans))
            {
                cmd.Parameters.AddWithValue("@tgl", NpgsqlTypes.NpgsqlDbType.Timestamp, tgl);
                cmd.Parameters.AddWithValue("@nobukti", noBukti);
                cmd.Parameters.AddWithValue("@akun", kodeAkun);
                cmd.Parameters.AddWithValue("@debit", debit);
                cmd.Parameters.AddWithValue("@kredit", kredit);
                cmd.Parameters.AddWithValue("@ket", keterangan);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Adds to or subtracts from an account's Saldo_Current according to its normal side. It
        /// uses '+' when a debit hits a DEBET-normal account or a credit hits a KREDIT-normal one
        /// (only the first letter is checked), and '−' otherwise. Example: 500000 credited to a
        /// DEBET-normal cash account lowers its balance by 500000.
        /// </summary>
        private void UpdateSaldoCOA(Npgsql.NpgsqlConnection conn, Npgsql.NpgsqlTransaction trans, string kodeAkun, double nominal, bool isDebit)
        {
            // An empty account code is skipped without error.
            if (string.IsNullOrEmpty(kodeAkun)) return;
            string queryGetNormal = "SELECT Saldo_Normal FROM COA WHERE Kode_Akun = @kode";
            // An account with no COA row is treated as DEBET.
            string saldoNormal = "DEBET"; // Default jika tidak ditemukan di COA
            using (var cmdGet = new Npgsql.NpgsqlCommand(queryGetNormal, conn, trans))
            {
                cmdGet.Parameters.AddWithValue("@kode", kodeAkun);
                object? result = cmdGet.ExecuteScalar();
                if (result != null) saldoNormal = result.ToString()!.ToUpper();
            }
            
            string operand = (isDebit && saldoNormal.StartsWith("D")) || (!isDebit && saldoNormal.StartsWith("K")) ? "+" : "-";
            // The operand is one of two fixed literals, so only the amount and the code go in as
            // parameters.
            string query = $"UPDATE COA SET Saldo_Current = Saldo_Current {operand} @nom WHERE Kode_Akun = @kode";
            using (var cmd = new Npgsql.NpgsqlCommand(query, conn, trans))
            {
                cmd.Parameters.AddWithValue("@nom", nominal);
                cmd.Parameters.AddWithValue("@kode", kodeAkun);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Keeps digits only, so grouping in either culture disappears: 'Rp 1.500.000' gives
        /// 1500000, and text with no digits gives 0.
        /// </summary>
        private double CleanToDouble(string teks)
        {
            if (string.IsNullOrWhiteSpace(teks)) return 0;
            string hanyaAngka = new string(teks.Where(char.IsDigit).ToArray());
            return string.IsNullOrEmpty(hanyaAngka) ? 0 : Convert.ToDouble(hanyaAngka);
        }

        /// <summary>
        /// Runs on every visibility, activation, deactivation and resize change, so it must give
        /// the same result when repeated. It resets colours, the title text, font and padding,
        /// loads the title icon from disk again, and restyles the popup, the input borders and the
        /// button types.
        /// </summary>
        public void KunciWarnaHeader()
        {
            System.Drawing.Color mainHeaderBgColor = System.Drawing.Color.FromArgb(243, 244, 246);
            this.BackColor = mainHeaderBgColor;
            pnlMainBackground.BackColor = mainHeaderBgColor; tableLayoutPanelHeader.BackColor = mainHeaderBgColor;
            pnlSearchWrapper.BackColor = mainHeaderBgColor; pnlButtonWrapper.BackColor = mainHeaderBgColor;

            pnlGridContainer.BackColor = System.Drawing.Color.White;
            pnlGridFooter.BackColor = System.Drawing.Color.White; pnlPagingControls.BackColor = System.Drawing.Color.White;
            dgvData.BackgroundColor = System.Drawing.Color.White; lblPaginationInfo.BackColor = System.Drawing.Color.White;

            lblTitle.BackColor = System.Drawing.Color.Transparent;
            lblTitle.Text = "        Kas Masuk";
            lblTitle.Font = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold);
            lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblTitle.Padding = new System.Windows.Forms.Padding(15, 0, 0, 0);

            try
            {
                // The icon is read from Icons\icon_kasmasuk.png next to the executable. A missing
                // file keeps the current image, and errors are ignored.
                string iconPath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Icons", "icon_kasmasuk.png");
                if (System.IO.File.Exists(iconPath))
                    using (System.Drawing.Image sumberIcon = System.Drawing.Image.FromFile(iconPath))
                    {
                        System.Drawing.Image iconLama = lblTitle.Image;
                        // A 48×48 copy is assigned so the source image can be disposed, releasing
                        // the file; the previous image is disposed after it is replaced.
                        lblTitle.Image = new System.Drawing.Bitmap(sumberIcon, new System.Drawing.Size(48, 48));
                        if (iconLama != null) iconLama.Dispose();
                    }
            }
            catch { }

            pnlPopupContainer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            pnlPopupContainer.BackColor = System.Drawing.Color.FromArgb(210, 215, 220); pnlPopupContainer.Padding = new System.Windows.Forms.Padding(1);
            pnlPopupHeader.BackColor = System.Drawing.Color.FromArgb(34, 113, 177);
            lblPopupTitle.ForeColor = System.Drawing.Color.White; lblPopupTitle.BackColor = System.Drawing.Color.Transparent;
            lblPopupTitle.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Bold);
            pnlPopupBody.BackColor = System.Drawing.Color.White; pnlPopupFooter.BackColor = System.Drawing.Color.FromArgb(248, 249, 250);
            tlpFooterButtons.BackColor = System.Drawing.Color.FromArgb(248, 249, 250);

            if (pnlWrapCariHeader != null)
            {
                pnlWrapCariHeader.BackColor = mainHeaderBgColor; pnlBorderCariHeader.BackColor = System.Drawing.Color.White;
            }
            txtCari.BackColor = System.Drawing.Color.White;

            System.Windows.Forms.Panel[] allWrapBorders = { pnlBorderNomorBukti, pnlBorderJumlah, pnlBorderTanggal, pnlBorderAkunKas, pnlBorderLawanAkun,
                                                           pnlBorderKeterangan };
            foreach (var b in allWrapBorders) if (b != null) b.BackColor = System.Drawing.Color.White;

            txtNomorBukti.BackColor = System.Drawing.Color.White; txtJumlah.BackColor = System.Drawing.Color.White;
            dtpTanggal.BackColor = System.Drawing.Color.White; cmbAkunKas.BackColor = System.Drawing.Color.White;
            cmbLawanAkun.BackColor = System.Drawing.Color.White; txtKeterangan.BackColor = System.Drawing.Color.White;

            btnTambahKasMasuk.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            btnSimpan.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            btnBatal.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree. The main panel fills the form with 20px padding and holds the
        /// header row (250px title, search filling the middle, 240px button), a 15px spacer, the
        /// grid card filling the rest, and the hidden 820×520 popup. Docked controls are laid out
        /// from the last one added, so the header takes the top first. The popup, added first and
        /// not docked, sits in front of the grid when shown, with its fields in two 50% columns
        /// between a 60px header and a 70px footer.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTipHint = new System.Windows.Forms.ToolTip(this.components);
            this.pnlMainBackground = new System.Windows.Forms.Panel();
            this.pnlPopupContainer = new System.Windows.Forms.Panel();
            this.pnlPopupBody = new System.Windows.Forms.Panel();
            this.tlpPopupBody = new System.Windows.Forms.TableLayoutPanel();
            this.pnlLeftPopup = new System.Windows.Forms.Panel();
            this.wrapNomorBukti = new System.Windows.Forms.Panel();
            this.pnlBorderNomorBukti = new System.Windows.Forms.Panel();
            this.txtNomorBukti = new System.Windows.Forms.TextBox();
            this.lblNomorBukti = new System.Windows.Forms.Label();
            this.wrapTanggal = new System.Windows.Forms.Panel();
            this.pnlBorderTanggal = new System.Windows.Forms.Panel();
            this.dtpTanggal = new System.Windows.Forms.DateTimePicker();
            this.lblTanggal = new System.Windows.Forms.Label();
            this.wrapAkunKas = new System.Windows.Forms.Panel();
            this.pnlBorderAkunKas = new System.Windows.Forms.Panel();
            this.cmbAkunKas = new System.Windows.Forms.ComboBox();
            this.lblAkunKas = new System.Windows.Forms.Label();
            this.pnlRightPopup = new System.Windows.Forms.Panel();
            this.wrapJumlah = new System.Windows.Forms.Panel();
            this.pnlBorderJumlah = new System.Windows.Forms.Panel();
            this.txtJumlah = new System.Windows.Forms.TextBox();
            this.lblJumlah = new System.Windows.Forms.Label();
            this.wrapLawanAkun = new System.Windows.Forms.Panel();
            this.pnlBorderLawanAkun = new System.Windows.Forms.Panel();
            this.cmbLawanAkun = new System.Windows.Forms.ComboBox();
            this.lblLawanAkun = new System.Windows.Forms.Label();
            this.wrapKeterangan = new System.Windows.Forms.Panel();
            this.pnlBorderKeterangan = new System.Windows.Forms.Panel();
            this.txtKeterangan = new System.Windows.Forms.TextBox();
            this.lblKeterangan = new System.Windows.Forms.Label();
            this.pnlPopupFooter = new System.Windows.Forms.Panel();
            this.tlpFooterButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnBatal = new MaterialSkin.Controls.MaterialButton();
            this.btnSimpan = new MaterialSkin.Controls.MaterialButton();
            this.pnlPopupHeader = new System.Windows.Forms.Panel();
            this.lblPopupTitle = new System.Windows.Forms.Label();
            this.pnlGridContainer = new MaterialSkin.Controls.MaterialCard();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.pnlGridFooter = new System.Windows.Forms.Panel();
            this.lblPaginationInfo = new System.Windows.Forms.Label();
            this.pnlPagingControls = new System.Windows.Forms.Panel();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.lblDari = new System.Windows.Forms.Label();
            this.txtHalaman = new System.Windows.Forms.TextBox();
            this.lblHalaman = new System.Windows.Forms.Label();
            this.pnlHeaderSpacer = new System.Windows.Forms.Panel();
            this.tableLayoutPanelHeader = new System.Windows.Forms.TableLayoutPanel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlWrapCariHeader = new System.Windows.Forms.Panel();
            this.pnlBorderCariHeader = new System.Windows.Forms.Panel();
            this.txtCari = new System.Windows.Forms.TextBox();
            this.pnlButtonWrapper = new System.Windows.Forms.Panel();
            this.btnTambahKasMasuk = new MaterialSkin.Controls.MaterialButton();
            this.pnlSearchWrapper = new System.Windows.Forms.Panel();
            this.pnlMainBackground.SuspendLayout();
            this.pnlPopupContainer.SuspendLayout();
            this.pnlPopupBody.SuspendLayout();
            this.tlpPopupBody.SuspendLayout();
            this.pnlLeftPopup.SuspendLayout();
            this.wrapNomorBukti.SuspendLayout();
            this.pnlBorderNomorBukti.SuspendLayout();
            this.wrapTanggal.SuspendLayout();
            this.pnlBorderTanggal.SuspendLayout();
            this.wrapAkunKas.SuspendLayout();
            this.pnlBorderAkunKas.SuspendLayout();
            this.pnlRightPopup.SuspendLayout();
            this.wrapJumlah.SuspendLayout();
            this.pnlBorderJumlah.SuspendLayout();
            this.wrapLawanAkun.SuspendLayout();
            this.pnlBorderLawanAkun.SuspendLayout();
            this.wrapKeterangan.SuspendLayout();
            this.pnlBorderKeterangan.SuspendLayout();
            this.pnlPopupFooter.SuspendLayout();
            this.tlpFooterButtons.SuspendLayout();
            this.pnlPopupHeader.SuspendLayout();
            this.pnlGridContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.pnlGridFooter.SuspendLayout();
            this.pnlPagingControls.SuspendLayout();
            this.tableLayoutPanelHeader.SuspendLayout();
            this.pnlWrapCariHeader.SuspendLayout();
            this.pnlBorderCariHeader.SuspendLayout();
            this.pnlButtonWrapper.SuspendLayout();
            this.SuspendLayout();

            // =========================================================================
            // 1. BACKGROUND UTAMA
            // =========================================================================
            this.pnlMainBackground.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            this.pnlMainBackground.Controls.Add(this.pnlPopupContainer);
            this.pnlMainBackground.Controls.Add(this.pnlGridContainer);
            this.pnlMainBackground.Controls.Add(this.pnlHeaderSpacer);
            this.pnlMainBackground.Controls.Add(this.tableLayoutPanelHeader);
            this.pnlMainBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainBackground.Location = new System.Drawing.Point(0, 0);
            this.pnlMainBackground.Name = "pnlMainBackground";
            this.pnlMainBackground.Padding = new System.Windows.Forms.Padding(20);
            this.pnlMainBackground.Size = new System.Drawing.Size(1024, 768);
            this.pnlMainBackground.TabIndex = 0;

            // =========================================================================
            // 3. POPUP BOX CUSTOM ABSOLUTE LOCATION RESPONSIVE KERUWAT
            // =========================================================================
            this.pnlPopupContainer.BackColor = System.Drawing.Color.White;
            this.pnlPopupContainer.Controls.Add(this.pnlPopupBody);
            this.pnlPopupContainer.Controls.Add(this.pnlPopupFooter);
            this.pnlPopupContainer.Controls.Add(this.pnlPopupHeader);
            this.pnlPopupContainer.Location = new System.Drawing.Point(100, 100);
            this.pnlPopupContainer.Name = "pnlPopupContainer";
            this.pnlPopupContainer.Size = new System.Drawing.Size(820, 520);
            this.pnlPopupContainer.TabIndex = 3;
            this.pnlPopupContainer.Visible = false;

            this.pnlPopupBody.AutoScroll = true;
            this.pnlPopupBody.Controls.Add(this.tlpPopupBody);
            this.pnlPopupBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPopupBody.Location = new System.Drawing.Point(0, 60);
            this.pnlPopupBody.Name = "pnlPopupBody";
            this.pnlPopupBody.Padding = new System.Windows.Forms.Padding(15);
            this.pnlPopupBody.Size = new System.Drawing.Size(820, 390);
            this.pnlPopupBody.TabIndex = 1;

            this.tlpPopupBody.ColumnCount = 2;
            this.tlpPopupBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPopupBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPopupBody.Controls.Add(this.pnlLeftPopup, 0, 0);
            this.tlpPopupBody.Controls.Add(this.pnlRightPopup, 1, 0);
            this.tlpPopupBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPopupBody.Location = new System.Drawing.Point(15, 15);
            this.tlpPopupBody.Name = "tlpPopupBody";
            this.tlpPopupBody.RowCount = 1;
            this.tlpPopupBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPopupBody.Size = new System.Drawing.Size(790, 360);
            this.tlpPopupBody.TabIndex = 0;

            // Left Popup
            this.pnlLeftPopup.Controls.Add(this.wrapNomorBukti);
            this.pnlLeftPopup.Controls.Add(this.wrapTanggal);
            this.pnlLeftPopup.Controls.Add(this.wrapAkunKas);
            this.pnlLeftPopup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeftPopup.Location = new System.Drawing.Point(3, 3);
            this.pnlLeftPopup.Name = "pnlLeftPopup";
            this.pnlLeftPopup.Size = new System.Drawing.Size(389, 354);
            this.pnlLeftPopup.TabIndex = 0;

            this.wrapNomorBukti.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.wrapNomorBukti.Controls.Add(this.pnlBorderNomorBukti);
            this.wrapNomorBukti.Controls.Add(this.lblNomorBukti);
            this.wrapNomorBukti.Location = new System.Drawing.Point(10, 5);
            this.wrapNomorBukti.Name = "wrapNomorBukti";
            this.wrapNomorBukti.Size = new System.Drawing.Size(369, 70);
            this.wrapNomorBukti.TabIndex = 0;

            this.pnlBorderNomorBukti.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlBorderNomorBukti.BackColor = System.Drawing.Color.White;
            this.pnlBorderNomorBukti.Controls.Add(this.txtNomorBukti);
            this.pnlBorderNomorBukti.Location = new System.Drawing.Point(0, 25);
            this.pnlBorderNomorBukti.Name = "pnlBorderNomorBukti";
            this.pnlBorderNomorBukti.Size = new System.Drawing.Size(369, 42);
            this.pnlBorderNomorBukti.TabIndex = 1;

            this.txtNomorBukti.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtNomorBukti.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNomorBukti.Font = new System.Drawing.Font("Segoe UI", 11.5F);
            this.txtNomorBukti.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtNomorBukti.Location = new System.Drawing.Point(12, 10);
            this.txtNomorBukti.Name = "txtNomorBukti";
            this.txtNomorBukti.Size = new System.Drawing.Size(345, 21);
            this.txtNomorBukti.TabIndex = 0;

            this.lblNomorBukti.AutoSize = true;
            this.lblNomorBukti.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblNomorBukti.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblNomorBukti.Location = new System.Drawing.Point(0, 0);
            this.lblNomorBukti.Name = "lblNomorBukti";
            this.lblNomorBukti.Size = new System.Drawing.Size(196, 17);
            this.lblNomorBukti.TabIndex = 2;
            this.lblNomorBukti.Text = "Nomor Bukti (Auto/Bisa Diedit)";

            this.wrapTanggal.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.wrapTanggal.Controls.Add(this.pnlBorderTanggal);
            this.wrapTanggal.Controls.Add(this.lblTanggal);
            this.wrapTanggal.Location = new System.Drawing.Point(10, 85);
            this.wrapTanggal.Name = "wrapTanggal";
            this.wrapTanggal.Size = new System.Drawing.Size(369, 70);
            this.wrapTanggal.TabIndex = 1;

            this.pnlBorderTanggal.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlBorderTanggal.BackColor = System.Drawing.Color.White;
            this.pnlBorderTanggal.Controls.Add(this.dtpTanggal);
            this.pnlBorderTanggal.Location = new System.Drawing.Point(0, 25);
            this.pnlBorderTanggal.Name = "pnlBorderTanggal";
            this.pnlBorderTanggal.Size = new System.Drawing.Size(369, 42);
            this.pnlBorderTanggal.TabIndex = 1;

            this.dtpTanggal.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dtpTanggal.Location = new System.Drawing.Point(8, 8);
            this.dtpTanggal.Name = "dtpTanggal";
            this.dtpTanggal.Size = new System.Drawing.Size(353, 20);
            this.dtpTanggal.TabIndex = 0;

            this.lblTanggal.AutoSize = true;
            this.lblTanggal.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblTanggal.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblTanggal.Location = new System.Drawing.Point(0, 0);
            this.lblTanggal.Name = "lblTanggal";
            this.lblTanggal.Size = new System.Drawing.Size(114, 17);
            this.lblTanggal.TabIndex = 2;
            this.lblTanggal.Text = "Tanggal Transaksi";

            this.wrapAkunKas.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.wrapAkunKas.Controls.Add(this.pnlBorderAkunKas);
            this.wrapAkunKas.Controls.Add(this.lblAkunKas);
            this.wrapAkunKas.Location = new System.Drawing.Point(10, 165);
            this.wrapAkunKas.Name = "wrapAkunKas";
            this.wrapAkunKas.Size = new System.Drawing.Size(369, 70);
            this.wrapAkunKas.TabIndex = 2;

            this.pnlBorderAkunKas.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlBorderAkunKas.BackColor = System.Drawing.Color.White;
            this.pnlBorderAkunKas.Controls.Add(this.cmbAkunKas);
            this.pnlBorderAkunKas.Location = new System.Drawing.Point(0, 25);
            this.pnlBorderAkunKas.Name = "pnlBorderAkunKas";
            this.pnlBorderAkunKas.Size = new System.Drawing.Size(369, 42);
            this.pnlBorderAkunKas.TabIndex = 1;

            this.cmbAkunKas.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cmbAkunKas.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAkunKas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbAkunKas.Font = new System.Drawing.Font("Segoe UI", 11.5F);
            this.cmbAkunKas.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.cmbAkunKas.Location = new System.Drawing.Point(8, 6);
            this.cmbAkunKas.Name = "cmbAkunKas";
            this.cmbAkunKas.Size = new System.Drawing.Size(353, 28);
            this.cmbAkunKas.TabIndex = 0;

            this.lblAkunKas.AutoSize = true;
            this.lblAkunKas.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblAkunKas.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblAkunKas.Location = new System.Drawing.Point(0, 0);
            this.lblAkunKas.Name = "lblAkunKas";
            this.lblAkunKas.Size = new System.Drawing.Size(150, 17);
            this.lblAkunKas.TabIndex = 2;
            this.lblAkunKas.Text = "Terima Ke Akun (DEBIT)";

            // Right Popup
            this.pnlRightPopup.Controls.Add(this.wrapJumlah);
            this.pnlRightPopup.Controls.Add(this.wrapLawanAkun);
            this.pnlRightPopup.Controls.Add(this.wrapKeterangan);
            this.pnlRightPopup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRightPopup.Location = new System.Drawing.Point(398, 3);
            this.pnlRightPopup.Name = "pnlRightPopup";
            this.pnlRightPopup.Size = new System.Drawing.Size(389, 354);
            this.pnlRightPopup.TabIndex = 1;

            this.wrapJumlah.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.wrapJumlah.Controls.Add(this.pnlBorderJumlah);
            this.wrapJumlah.Controls.Add(this.lblJumlah);
            this.wrapJumlah.Location = new System.Drawing.Point(10, 5);
            this.wrapJumlah.Name = "wrapJumlah";
            this.wrapJumlah.Size = new System.Drawing.Size(369, 70);
            this.wrapJumlah.TabIndex = 0;

            this.pnlBorderJumlah.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlBorderJumlah.BackColor = System.Drawing.Color.White;
            this.pnlBorderJumlah.Controls.Add(this.txtJumlah);
            this.pnlBorderJumlah.Location = new System.Drawing.Point(0, 25);
            this.pnlBorderJumlah.Name = "pnlBorderJumlah";
            this.pnlBorderJumlah.Size = new System.Drawing.Size(369, 42);
            this.pnlBorderJumlah.TabIndex = 1;

            this.txtJumlah.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtJumlah.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtJumlah.Font = new System.Drawing.Font("Segoe UI", 11.5F);
            this.txtJumlah.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtJumlah.Location = new System.Drawing.Point(12, 10);
            this.txtJumlah.Name = "txtJumlah";
            this.txtJumlah.Size = new System.Drawing.Size(345, 21);
            this.txtJumlah.TabIndex = 0;

            this.lblJumlah.AutoSize = true;
            this.lblJumlah.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblJumlah.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblJumlah.Location = new System.Drawing.Point(0, 0);
            this.lblJumlah.Name = "lblJumlah";
            this.lblJumlah.Size = new System.Drawing.Size(128, 17);
            this.lblJumlah.TabIndex = 2;
            this.lblJumlah.Text = "Nominal Kas Masuk";

            this.wrapLawanAkun.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.wrapLawanAkun.Controls.Add(this.pnlBorderLawanAkun);
            this.wrapLawanAkun.Controls.Add(this.lblLawanAkun);
            this.wrapLawanAkun.Location = new System.Drawing.Point(10, 85);
            this.wrapLawanAkun.Name = "wrapLawanAkun";
            this.wrapLawanAkun.Size = new System.Drawing.Size(369, 70);
            this.wrapLawanAkun.TabIndex = 1;

            this.pnlBorderLawanAkun.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlBorderLawanAkun.BackColor = System.Drawing.Color.White;
            this.pnlBorderLawanAkun.Controls.Add(this.cmbLawanAkun);
            this.pnlBorderLawanAkun.Location = new System.Drawing.Point(0, 25);
            this.pnlBorderLawanAkun.Name = "pnlBorderLawanAkun";
            this.pnlBorderLawanAkun.Size = new System.Drawing.Size(369, 42);
            this.pnlBorderLawanAkun.TabIndex = 1;

            this.cmbLawanAkun.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cmbLawanAkun.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLawanAkun.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbLawanAkun.Font = new System.Drawing.Font("Segoe UI", 11.5F);
            this.cmbLawanAkun.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.cmbLawanAkun.Location = new System.Drawing.Point(8, 6);
            this.cmbLawanAkun.Name = "cmbLawanAkun";
            this.cmbLawanAkun.Size = new System.Drawing.Size(353, 28);
            this.cmbLawanAkun.TabIndex = 0;

            this.lblLawanAkun.AutoSize = true;
            this.lblLawanAkun.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblLawanAkun.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblLawanAkun.Location = new System.Drawing.Point(0, 0);
            this.lblLawanAkun.Name = "lblLawanAkun";
            this.lblLawanAkun.Size = new System.Drawing.Size(196, 17);
            this.lblLawanAkun.TabIndex = 2;
            this.lblLawanAkun.Text = "Dari Akun / Asal Dana (KREDIT)";

            this.wrapKeterangan.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.wrapKeterangan.Controls.Add(this.pnlBorderKeterangan);
            this.wrapKeterangan.Controls.Add(this.lblKeterangan);
            this.wrapKeterangan.Location = new System.Drawing.Point(10, 165);
            this.wrapKeterangan.Name = "wrapKeterangan";
            this.wrapKeterangan.Size = new System.Drawing.Size(369, 120);
            this.wrapKeterangan.TabIndex = 2;

            this.pnlBorderKeterangan.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlBorderKeterangan.BackColor = System.Drawing.Color.White;
            this.pnlBorderKeterangan.Controls.Add(this.txtKeterangan);
            this.pnlBorderKeterangan.Location = new System.Drawing.Point(0, 25);
            this.pnlBorderKeterangan.Name = "pnlBorderKeterangan";
            this.pnlBorderKeterangan.Size = new System.Drawing.Size(369, 90);
            this.pnlBorderKeterangan.TabIndex = 1;

            this.txtKeterangan.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtKeterangan.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtKeterangan.Font = new System.Drawing.Font("Segoe UI", 11.5F);
            this.txtKeterangan.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtKeterangan.Location = new System.Drawing.Point(12, 8);
            this.txtKeterangan.Multiline = true;
            this.txtKeterangan.Name = "txtKeterangan";
            this.txtKeterangan.Size = new System.Drawing.Size(345, 74);
            this.txtKeterangan.TabIndex = 0;

            this.lblKeterangan.AutoSize = true;
            this.lblKeterangan.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblKeterangan.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblKeterangan.Location = new System.Drawing.Point(0, 0);
            this.lblKeterangan.Name = "lblKeterangan";
            this.lblKeterangan.Size = new System.Drawing.Size(78, 17);
            this.lblKeterangan.TabIndex = 2;
            this.lblKeterangan.Text = "Keterangan";

            // Popup Footer
            this.pnlPopupFooter.BackColor = System.Drawing.Color.FromArgb(248, 249, 250);
            this.pnlPopupFooter.Controls.Add(this.tlpFooterButtons);
            this.pnlPopupFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlPopupFooter.Location = new System.Drawing.Point(0, 450);
            this.pnlPopupFooter.Name = "pnlPopupFooter";
            this.pnlPopupFooter.Size = new System.Drawing.Size(820, 70);
            this.pnlPopupFooter.TabIndex = 2;

            this.tlpFooterButtons.ColumnCount = 2;
            this.tlpFooterButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpFooterButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpFooterButtons.Controls.Add(this.btnBatal, 0, 0);
            this.tlpFooterButtons.Controls.Add(this.btnSimpan, 1, 0);
            this.tlpFooterButtons.Dock = System.Windows.Forms.DockStyle.Right;
            this.tlpFooterButtons.Location = new System.Drawing.Point(560, 0);
            this.tlpFooterButtons.Name = "tlpFooterButtons";
            this.tlpFooterButtons.Padding = new System.Windows.Forms.Padding(0, 10, 20, 10);
            this.tlpFooterButtons.RowCount = 1;
            this.tlpFooterButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFooterButtons.Size = new System.Drawing.Size(260, 70);
            this.tlpFooterButtons.TabIndex = 0;

            this.btnBatal.AutoSize = false;
            this.btnBatal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnBatal.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnBatal.Depth = 0;
            this.btnBatal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBatal.HighEmphasis = true;
            this.btnBatal.Icon = null;
            this.btnBatal.Location = new System.Drawing.Point(5, 15);
            this.btnBatal.Margin = new System.Windows.Forms.Padding(5);
            this.btnBatal.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnBatal.Name = "btnBatal";
            this.btnBatal.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnBatal.Size = new System.Drawing.Size(110, 40);
            this.btnBatal.TabIndex = 0;
            this.btnBatal.Text = "BATAL";
            this.btnBatal.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            this.btnBatal.UseAccentColor = false;

            this.btnSimpan.AutoSize = false;
            this.btnSimpan.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSimpan.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnSimpan.Depth = 0;
            this.btnSimpan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSimpan.HighEmphasis = true;
            this.btnSimpan.Icon = null;
            this.btnSimpan.Location = new System.Drawing.Point(125, 15);
            this.btnSimpan.Margin = new System.Windows.Forms.Padding(5);
            this.btnSimpan.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnSimpan.Name = "btnSimpan";
            this.btnSimpan.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnSimpan.Size = new System.Drawing.Size(110, 40);
            this.btnSimpan.TabIndex = 1;
            this.btnSimpan.Text = "💾 SIMPAN";
            this.btnSimpan.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnSimpan.UseAccentColor = false;

            // Popup Header
            this.pnlPopupHeader.BackColor = System.Drawing.Color.FromArgb(44, 51, 56);
            this.pnlPopupHeader.Controls.Add(this.lblPopupTitle);
            this.pnlPopupHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPopupHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlPopupHeader.Name = "pnlPopupHeader";
            this.pnlPopupHeader.Size = new System.Drawing.Size(820, 60);
            this.pnlPopupHeader.TabIndex = 0;

            this.lblPopupTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPopupTitle.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Bold);
            this.lblPopupTitle.ForeColor = System.Drawing.Color.White;
            this.lblPopupTitle.Location = new System.Drawing.Point(0, 0);
            this.lblPopupTitle.Name = "lblPopupTitle";
            this.lblPopupTitle.Size = new System.Drawing.Size(820, 60);
            this.lblPopupTitle.TabIndex = 0;
            this.lblPopupTitle.Text = "Tambah Penerimaan Kas Masuk";
            this.lblPopupTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // =========================================================================
            // 5. DATAGRIDVIEW RESPONSIVE VERTIKAL DEEP
            // =========================================================================
            this.pnlGridContainer.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.pnlGridContainer.Controls.Add(this.dgvData);
            this.pnlGridContainer.Controls.Add(this.pnlGridFooter);
            this.pnlGridContainer.Depth = 0;
            this.pnlGridContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGridContainer.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.pnlGridContainer.Location = new System.Drawing.Point(20, 105);
            this.pnlGridContainer.Margin = new System.Windows.Forms.Padding(14);
            this.pnlGridContainer.MouseState = MaterialSkin.MouseState.HOVER;
            this.pnlGridContainer.Name = "pnlGridContainer";
            this.pnlGridContainer.Padding = new System.Windows.Forms.Padding(12);
            this.pnlGridContainer.Size = new System.Drawing.Size(984, 643);
            this.pnlGridContainer.TabIndex = 2;

            this.dgvData.BackgroundColor = System.Drawing.Color.White;
            this.dgvData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.Location = new System.Drawing.Point(12, 12);
            this.dgvData.Name = "dgvData";
            this.dgvData.RowHeadersWidth = 51;
            this.dgvData.Size = new System.Drawing.Size(960, 569);
            this.dgvData.TabIndex = 0;

            this.pnlGridFooter.Controls.Add(this.lblPaginationInfo);
            this.pnlGridFooter.Controls.Add(this.pnlPagingControls);
            this.pnlGridFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlGridFooter.Location = new System.Drawing.Point(12, 581);
            this.pnlGridFooter.Name = "pnlGridFooter";
            this.pnlGridFooter.Size = new System.Drawing.Size(960, 50);
            this.pnlGridFooter.TabIndex = 1;

            this.lblPaginationInfo.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblPaginationInfo.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblPaginationInfo.ForeColor = System.Drawing.Color.Gray;
            this.lblPaginationInfo.Location = new System.Drawing.Point(560, 0);
            this.lblPaginationInfo.Name = "lblPaginationInfo";
            this.lblPaginationInfo.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.lblPaginationInfo.Size = new System.Drawing.Size(400, 50);
            this.lblPaginationInfo.TabIndex = 0;
            this.lblPaginationInfo.Text = "Menampilkan 1-25 dari 250 transaksi";
            this.lblPaginationInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            this.pnlPagingControls.Controls.Add(this.btnNext);
            this.pnlPagingControls.Controls.Add(this.btnPrev);
            this.pnlPagingControls.Controls.Add(this.lblDari);
            this.pnlPagingControls.Controls.Add(this.txtHalaman);
            this.pnlPagingControls.Controls.Add(this.lblHalaman);
            this.pnlPagingControls.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlPagingControls.Location = new System.Drawing.Point(0, 0);
            this.pnlPagingControls.Name = "pnlPagingControls";
            this.pnlPagingControls.Size = new System.Drawing.Size(350, 50);
            this.pnlPagingControls.TabIndex = 0;

            this.btnNext.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnNext.Location = new System.Drawing.Point(236, 10);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(35, 30);
            this.btnNext.TabIndex = 0;
            this.btnNext.Text = ">";

            this.btnPrev.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnPrev.Location = new System.Drawing.Point(195, 10);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(35, 30);
            this.btnPrev.TabIndex = 1;
            this.btnPrev.Text = "<";

            this.lblDari.AutoSize = true;
            this.lblDari.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblDari.Location = new System.Drawing.Point(125, 14);
            this.lblDari.Name = "lblDari";
            this.lblDari.Size = new System.Drawing.Size(52, 19);
            this.lblDari.TabIndex = 2;
            this.lblDari.Text = "dari 10";

            this.txtHalaman.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.txtHalaman.Location = new System.Drawing.Point(82, 11);
            this.txtHalaman.Name = "txtHalaman";
            this.txtHalaman.Size = new System.Drawing.Size(40, 25);
            this.txtHalaman.TabIndex = 3;
            this.txtHalaman.Text = "1";
            this.txtHalaman.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.lblHalaman.AutoSize = true;
            this.lblHalaman.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblHalaman.Location = new System.Drawing.Point(3, 14);
            this.lblHalaman.Name = "lblHalaman";
            this.lblHalaman.Size = new System.Drawing.Size(63, 19);
            this.lblHalaman.TabIndex = 4;
            this.lblHalaman.Text = "Halaman";

            this.pnlHeaderSpacer.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeaderSpacer.Location = new System.Drawing.Point(20, 90);
            this.pnlHeaderSpacer.Name = "pnlHeaderSpacer";
            this.pnlHeaderSpacer.Size = new System.Drawing.Size(984, 15);
            this.pnlHeaderSpacer.TabIndex = 1;

            this.tableLayoutPanelHeader.ColumnCount = 3;
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F)); // Judul
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F)); // Pencarian mengisi sisa Fill
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F)); // Tombol pas Right
            this.tableLayoutPanelHeader.Controls.Add(this.lblTitle, 0, 0);
            this.tableLayoutPanelHeader.Controls.Add(this.pnlWrapCariHeader, 1, 0);
            this.tableLayoutPanelHeader.Controls.Add(this.pnlButtonWrapper, 2, 0);
            this.tableLayoutPanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelHeader.Location = new System.Drawing.Point(20, 20);
            this.tableLayoutPanelHeader.Name = "tableLayoutPanelHeader";
            this.tableLayoutPanelHeader.RowCount = 1;
            this.tableLayoutPanelHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelHeader.Size = new System.Drawing.Size(984, 70);
            this.tableLayoutPanelHeader.TabIndex = 0;

            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.lblTitle.Location = new System.Drawing.Point(3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(244, 70);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "         Kas Masuk";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.pnlWrapCariHeader.Controls.Add(this.pnlBorderCariHeader);
            this.pnlWrapCariHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWrapCariHeader.Location = new System.Drawing.Point(253, 3);
            this.pnlWrapCariHeader.Name = "pnlWrapCariHeader";
            this.pnlWrapCariHeader.Padding = new System.Windows.Forms.Padding(0, 15, 10, 0);
            this.pnlWrapCariHeader.Size = new System.Drawing.Size(488, 64);
            this.pnlWrapCariHeader.TabIndex = 1;

            this.pnlBorderCariHeader.BackColor = System.Drawing.Color.White;
            this.pnlBorderCariHeader.Controls.Add(this.txtCari);
            this.pnlBorderCariHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBorderCariHeader.Location = new System.Drawing.Point(0, 15);
            this.pnlBorderCariHeader.Name = "pnlBorderCariHeader";
            this.pnlBorderCariHeader.Size = new System.Drawing.Size(478, 40);
            this.pnlBorderCariHeader.TabIndex = 0;

            this.txtCari.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtCari.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCari.Font = new System.Drawing.Font("Segoe UI", 11.5F);
            this.txtCari.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtCari.Location = new System.Drawing.Point(12, 10);
            this.txtCari.Name = "txtCari";
            this.txtCari.Size = new System.Drawing.Size(454, 21);
            this.txtCari.TabIndex = 0;

            this.pnlButtonWrapper.Controls.Add(this.btnTambahKasMasuk);
            this.pnlButtonWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlButtonWrapper.Location = new System.Drawing.Point(747, 3);
            this.pnlButtonWrapper.Name = "pnlButtonWrapper";
            this.pnlButtonWrapper.Size = new System.Drawing.Size(234, 64);
            this.pnlButtonWrapper.TabIndex = 2;

            this.btnTambahKasMasuk.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnTambahKasMasuk.AutoSize = false;
            this.btnTambahKasMasuk.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnTambahKasMasuk.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnTambahKasMasuk.Depth = 0;
            this.btnTambahKasMasuk.HighEmphasis = true;
            this.btnTambahKasMasuk.Icon = null;
            this.btnTambahKasMasuk.Location = new System.Drawing.Point(14, 12);
            this.btnTambahKasMasuk.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnTambahKasMasuk.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnTambahKasMasuk.Name = "btnTambahKasMasuk";
            this.btnTambahKasMasuk.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnTambahKasMasuk.Size = new System.Drawing.Size(220, 40);
            this.btnTambahKasMasuk.TabIndex = 0;
            this.btnTambahKasMasuk.Text = "➕ Tambah Kas Masuk";
            this.btnTambahKasMasuk.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnTambahKasMasuk.UseAccentColor = false;

            this.pnlSearchWrapper.Location = new System.Drawing.Point(0, 0);
            this.pnlSearchWrapper.Name = "pnlSearchWrapper";
            this.pnlSearchWrapper.Size = new System.Drawing.Size(200, 100);
            this.pnlSearchWrapper.TabIndex = 0;

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.pnlMainBackground);
            this.Name = "Frm_KasMasuk_Baru";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "Penerimaan Kas Masuk";
            this.pnlMainBackground.ResumeLayout(false);
            this.pnlPopupContainer.ResumeLayout(false);
            this.pnlPopupBody.ResumeLayout(false);
            this.tlpPopupBody.ResumeLayout(false);
            this.pnlLeftPopup.ResumeLayout(false);
            this.wrapNomorBukti.ResumeLayout(false);
            this.wrapNomorBukti.PerformLayout();
            this.pnlBorderNomorBukti.ResumeLayout(false);
            this.pnlBorderNomorBukti.PerformLayout();
            this.wrapTanggal.ResumeLayout(false);
            this.wrapTanggal.PerformLayout();
            this.pnlBorderTanggal.ResumeLayout(false);
            this.wrapAkunKas.ResumeLayout(false);
            this.wrapAkunKas.PerformLayout();
            this.pnlBorderAkunKas.ResumeLayout(false);
            this.pnlRightPopup.ResumeLayout(false);
            this.wrapJumlah.ResumeLayout(false);
            this.wrapJumlah.PerformLayout();
            this.pnlBorderJumlah.ResumeLayout(false);
            this.pnlBorderJumlah.PerformLayout();
            this.wrapLawanAkun.ResumeLayout(false);
            this.wrapLawanAkun.PerformLayout();
            this.pnlBorderLawanAkun.ResumeLayout(false);
            this.wrapKeterangan.ResumeLayout(false);
            this.wrapKeterangan.PerformLayout();
            this.pnlBorderKeterangan.ResumeLayout(false);
            this.pnlBorderKeterangan.PerformLayout();
            this.pnlPopupFooter.ResumeLayout(false);
            this.tlpFooterButtons.ResumeLayout(false);
            this.pnlPopupHeader.ResumeLayout(false);
            this.pnlGridContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.pnlGridFooter.ResumeLayout(false);
            this.pnlPagingControls.ResumeLayout(false);
            this.pnlPagingControls.PerformLayout();
            this.tableLayoutPanelHeader.ResumeLayout(false);
            this.pnlWrapCariHeader.ResumeLayout(false);
            this.pnlBorderCariHeader.ResumeLayout(false);
            this.pnlBorderCariHeader.PerformLayout();
            this.pnlButtonWrapper.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
