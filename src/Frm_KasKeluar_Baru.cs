/*
 * Lists cash-out entries (CashBook rows with Tipe 'OUT') in a paged grid, and lets the user add,
 * edit, delete and print them through a popup panel inside the form. TarikSemuaDataTabel loads
 * every matching row into dtLengkap once per search. TampilkanHalaman then cuts that table into
 * pages, whose size HitungUkuranPaginasi works out from the grid height. Saving and deleting each
 * run in one Npgsql transaction that writes the CashBook row, adjusts COA balances through
 * UpdateSaldoCOA, and writes or removes the paired BukuBesar rows. The field editNomorBukti is
 * shared state: any content click on a grid row sets it, ResetForm clears it, and BtnSimpan_Click
 * inserts when it is empty and updates otherwise.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Npgsql;
using MaterialSkin.Controls;
using GalsaNo.Helpers;

namespace GalsaNo
{
    // =========================================================================
    // FORM KAS KELUAR
    // =========================================================================
    public class Frm_KasKeluar_Baru : MaterialForm
    {
        // =========================================================================
        // VARIABEL GLOBAL
        // =========================================================================
        private string editNomorBukti = "";
        /// <summary>
        /// 1-based page number shown in the grid. Every new search resets it to 1, and the paging
        /// handlers keep it within 1 to the total page count.
        /// </summary>
        private int currentPage = 1;
        /// <summary>
        /// Rows per page. It starts at 15, but HitungUkuranPaginasi replaces it with how many
        /// 42-pixel rows fit below the header, e.g. (569 − 45) / 42 = 12.
        /// </summary>
        private int pageSize = 15;
        /// <summary>
        /// Row count of dtLengkap. The paging math divides it by pageSize, and a value of 0 sends
        /// TampilkanHalaman into its empty branch.
        /// </summary>
        private int totalRecords = 0;
        /// <summary>
        /// The whole result of the last search, held in memory. Paging slices this table instead of
        /// querying again. It stays null until the first load, which the SizeChanged handler
        /// checks.
        /// </summary>
        private DataTable dtLengkap;
        /// <summary>
        /// Fallback store name, replaced by the uppercased value from SettingToko when
        /// AmbilNamaToko succeeds.
        /// </summary>
        private string namaTokoDinamis = "SEHAT SENTOSA";
        /// <summary>
        /// Receipt number handed from CetakBKK to PdBKK_PrintPage, because the print-page event
        /// carries no argument of its own.
        /// </summary>
        private string printNoBukti = "";
        private Timer searchTimer;

        /// <summary>
        /// Container created in InitializeComponent that owns the tooltip; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Panel pnlMainBackground;
        private TableLayoutPanel tableLayoutPanelHeader;
        private Label lblTitle;
        private Panel pnlSearchWrapper;
        private Panel pnlButtonWrapper;
        private Panel pnlHeaderSpacer;
        private MaterialCard pnlGridContainer;
        private DataGridView dgvData;
        private Panel pnlGridFooter;
        private Label lblPaginationInfo;
        private Panel pnlPagingControls;
        private Button btnNext;
        private Button btnPrev;
        private Label lblDari;
        private TextBox txtHalaman;
        private Label lblHalaman;
        private Panel pnlPopupContainer;
        private Panel pnlPopupHeader;
        private Label lblPopupTitle;
        private Panel pnlPopupBody;
        private TableLayoutPanel tlpPopupBody;
        private Panel pnlLeftPopup;
        private Panel pnlRightPopup;
        private Panel pnlPopupFooter;
        private TableLayoutPanel tlpFooterButtons;
        private MaterialButton btnBatal;
        private MaterialButton btnSimpan;
        private MaterialButton btnTambahKasKeluar;
        private ToolTip toolTipHint;
        private Panel pnlWrapCariHeader;
        private Panel pnlBorderCariHeader;
        private TextBox txtCari;
        private Panel wrapNomorBukti;
        private Label lblNomorBukti;
        private Panel pnlBorderNomorBukti;
        private TextBox txtNomorBukti;
        private Panel wrapJumlah;
        private Label lblJumlah;
        private Panel pnlBorderJumlah;
        private TextBox txtJumlah;
        private Panel wrapTanggal;
        private Label lblTanggal;
        private Panel pnlBorderTanggal;
        private DateTimePicker dtpTanggal;
        private Panel wrapAkunKas;
        private Label lblAkunKas;
        private Panel pnlBorderAkunKas;
        private ComboBox cmbAkunKas;
        private Panel wrapLawanAkun;
        private Label lblLawanAkun;
        private Panel pnlBorderLawanAkun;
        private ComboBox cmbLawanAkun;
        private Panel wrapKeterangan;
        private Label lblKeterangan;
        private Panel pnlBorderKeterangan;
        private TextBox txtKeterangan;

        /// <summary>
        /// Native GDI call that PosisiPopupTengah uses to build a rounded-rectangle region for the
        /// popup; DeleteObject below releases its handle.
        /// </summary>
        [DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        private static extern IntPtr CreateRoundRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse);

        [DllImport("Gdi32.dll", EntryPoint = "DeleteObject")]
        private static extern bool DeleteObject(IntPtr hObject);


        // =========================================================================
        // KONSTRUKTOR & INITIALIZATION
        // =========================================================================
        public Frm_KasKeluar_Baru()
        {
            // This must run first, because every handler wired below refers to controls that this
            // call creates.
            InitializeComponent();
            // Inisialisasi Placeholder teks di kolom pencarian (Abu-abu)
            txtCari.Text = "🔍 Cari No Bukti / Keterangan...";
            txtCari.ForeColor = Color.Gray;

            // The exact placeholder string turns into an empty box with dark text on focus, and
            // comes back when focus leaves with only whitespace. TextChanged is hooked after the
            // placeholder is assigned, so the initial placeholder does not trigger a query.
            txtCari.GotFocus += (s, e) => {
                if (txtCari.Text == "🔍 Cari No Bukti / Keterangan...")
                {
                    txtCari.Text = "";
                    txtCari.ForeColor = Color.FromArgb(31, 41, 55);
                }
            };
            txtCari.LostFocus += (s, e) => {
                if (string.IsNullOrWhiteSpace(txtCari.Text))
                {
                    txtCari.Text = "🔍 Cari No Bukti / Keterangan...";
                    txtCari.ForeColor = Color.Gray;
                }
            };

            // Daftarkan event textchanged langsung ke instan TextBox
            txtCari.TextChanged += (s, e) => {
                // Every keystroke reruns the database query. The placeholder text is skipped, so
                // restoring it on LostFocus does not filter. Clearing it on focus fires a reload
                // with an empty keyword, which returns all rows.
                if (txtCari.Text != "🔍 Cari No Bukti / Keterangan...")
                    TarikSemuaDataTabel(txtCari.Text);
            };

            // Removes the MaterialSkin status and action bar so the form content starts at the top
            // edge.
            this.FormStyle = FormStyles.StatusAndActionBar_None;
            this.Padding = new Padding(0);

            // One font instance is kept and put back whenever the title font differs from 18 pt
            // bold. The check compares only size and style, so putting it back raises FontChanged
            // once more without looping.
            Font fontJudulTetap = new Font("Roboto", 18, FontStyle.Bold);
            lblTitle.Font = fontJudulTetap;
            lblTitle.FontChanged += (s, e) => {
                if (lblTitle.Font.Size != 18 || lblTitle.Font.Style != FontStyle.Bold)
                {
                    lblTitle.Font = fontJudulTetap;
                }
            };

            // KunciWarnaHeader only assigns fixed values and swaps the icon bitmap, so calling it
            // from show, activation and deactivation repeats the same styling. On show it runs
            // only when the form becomes visible, not when it is hidden.
            this.VisibleChanged += (s, e) => { if (this.Visible == true) KunciWarnaHeader(); };
            this.Activated += (s, e) => KunciWarnaHeader();
            this.Deactivate += (s, e) => KunciWarnaHeader();

            // Resizing changes the grid height, so page size is recalculated before the current
            // page is redrawn; TampilkanHalaman clamps the page if it now exceeds the page count.
            // The popup is then re-centered and its rounded region rebuilt.
            this.SizeChanged += (s, e) =>
            {
                HitungUkuranPaginasi();
                if (dtLengkap != null) TampilkanHalaman(currentPage);
                PosisiPopupTengah();
                KunciWarnaHeader(); // Anti Putih Tertimpa
            };

            // Industry-Standard Money Interactive Input
            txtJumlah.Enter += (s, e) =>
            {
                // On entry the formatted amount, e.g. "1,500,000", is reduced to its digits
                // "1500000" for editing; an empty result becomes "0".
                string cleanVal = new string(txtJumlah.Text.Where(char.IsDigit).ToArray());
                txtJumlah.Text = string.IsNullOrEmpty(cleanVal) ? "0" : cleanVal;
                // Selection is deferred with BeginInvoke so it runs after the focus and mouse
                // handling that would otherwise place the caret and cancel the selection.
                BeginInvoke((MethodInvoker)delegate { txtJumlah.SelectAll(); });
            };
            txtJumlah.Click += (s, e) => { BeginInvoke((MethodInvoker)delegate { txtJumlah.SelectAll(); }); };
            // On leave the digits are reformatted with invariant grouping, so 2500000 shows as
            // "2,500,000"; CleanToDouble later strips the commas again.
            txtJumlah.Leave += (s, e) =>
            {
                string cleanVal = new string(txtJumlah.Text.Where(char.IsDigit).ToArray());
                if (string.IsNullOrEmpty(cleanVal)) cleanVal = "0";
                double val = Convert.ToDouble(cleanVal);
                txtJumlah.Text = val.ToString("#,##0", System.Globalization.CultureInfo.InvariantCulture);
            };
            txtJumlah.KeyPress += (s, e) =>
            {
                // Only digits and control characters get through, so Backspace works. Ctrl+V
                // arrives as a control character and is allowed, so pasted text can hold anything;
                // the Leave handler and CleanToDouble keep only its digits.
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) e.Handled = true;
            };

            // Registrasi Event Tombol
            btnTambahKasKeluar.Click += BtnTambahKasKeluar_Click;
            btnSimpan.Click += BtnSimpan_Click;
            btnBatal.Click += BtnBatal_Click;
            btnNext.Click += (s, e) =>
            {
                // The page count is rounded up: 40 rows at 12 per page gives ceil(3.33) = 4, and
                // Next stops on page 4.
                int totalPages = (int)Math.Ceiling((double)totalRecords / pageSize);
                if (currentPage < totalPages) { currentPage++; TampilkanHalaman(currentPage); }
            };
            btnPrev.Click += (s, e) =>
            {
                if (currentPage > 1) { currentPage--; TampilkanHalaman(currentPage); }
            };
            // Enter jumps to the typed page. An out-of-range number restores the current page
            // number, while non-numeric text is left as typed and nothing changes.
            txtHalaman.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (int.TryParse(txtHalaman.Text, out int p))
                    {
                        int totalPages = (int)Math.Ceiling((double)totalRecords / pageSize);
                        if (p >= 1 && p <= totalPages) { currentPage = p; TampilkanHalaman(currentPage); }
                        else txtHalaman.Text = currentPage.ToString();
                    }
                }
            };

            // Edit, delete and print are all dispatched from this one handler by column.
            dgvData.CellContentClick += new DataGridViewCellEventHandler(dgvData_CellContentClick);
            this.Load += new EventHandler(Frm_KasKeluar_Baru_Load);
        }

        /// <summary>
        /// The load order matters. SetupGridAesthetic must create the grid columns and the 45-pixel
        /// header before HitungUkuranPaginasi measures and TarikSemuaDataTabel adds rows. The
        /// account combos must also be filled before any edit popup looks up an account in them.
        /// </summary>
        private void Frm_KasKeluar_Baru_Load(object sender, EventArgs e)
        {
            SetupModernPanels();
            AmbilNamaToko();
            dtpTanggal.Font = new Font("Segoe UI", 12, FontStyle.Regular);
            dtpTanggal.Format = DateTimePickerFormat.Custom;
            dtpTanggal.CustomFormat = "dd MMMM yyyy";
            SetupGridAesthetic();
            LoadDaftarAkunKeMemory(); // Mutasi Akun Kredit-Debit
            HitungUkuranPaginasi();
            TarikSemuaDataTabel();
            KunciWarnaHeader();
            PosisiPopupTengah();
            
            // Removing the handler before adding it keeps exactly one subscription if Load ever
            // runs again.
            dgvData.RowPrePaint -= DgvData_RowPrePaint;
            dgvData.RowPrePaint += DgvData_RowPrePaint;
            this.ActiveControl = null;
        }

        private void DgvData_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Clearing the Focus flag stops the grid from drawing the dotted focus rectangle on
            // the current cell.
            e.PaintParts &= ~DataGridViewPaintParts.Focus;
        }

        /// <summary>
        /// Any failure, including a missing table, is swallowed and the default name stays.
        /// </summary>
        private void AmbilNamaToko()
        {
            try
            {
                DataTable dt = DatabaseHelper.ExecuteQuery("SELECT NamaToko FROM SettingToko LIMIT 1");
                if (dt.Rows.Count > 0) namaTokoDinamis = dt.Rows[0]["NamaToko"].ToString().ToUpper();
            }
            catch { }
        }

        /// <summary>
        /// Both combos get the same list: active non-header accounts in code order. The "[kode]
        /// nama" text is a format the rest of the form parses. BtnSimpan_Click extracts the code
        /// between the brackets, and BukaPopupEdit finds an entry by its "[kode]" prefix.
        /// </summary>
        private void LoadDaftarAkunKeMemory()
        {
            // Clearing first means a reload replaces the entries instead of duplicating them.
            cmbAkunKas.Items.Clear();
            cmbLawanAkun.Items.Clear();
            try
            {
                DataTable dtCoa = DatabaseHelper.ExecuteQuery("SELECT Kode_Akun, Nama_Akun FROM COA WHERE Is_Header = 0 AND Is_Active = 1 ORDER BY Kode_Akun ASC");
                foreach (DataRow row in dtCoa.Rows)
                {
                    string opsyAkun = $"[{row["Kode_Akun"]}] {row["Nama_Akun"]}";
                    cmbAkunKas.Items.Add(opsyAkun);
                    cmbLawanAkun.Items.Add(opsyAkun);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Gagal memuat COA. Error: " + ex.Message);
            }
        }

        /// <summary>
        /// Centers the popup on the form and clips it to rounded corners with a 15-pixel ellipse.
        /// The width and height guard skips a form that has no size yet or is minimized.
        /// </summary>
        private void PosisiPopupTengah()
        {
            if (pnlPopupContainer != null && this.Width > 0 && this.Height > 0)
            {
                pnlPopupContainer.Left = (this.Width - pnlPopupContainer.Width) / 2;
                pnlPopupContainer.Top = (this.Height - pnlPopupContainer.Height) / 2;
                // The +1 is there because the region's right and bottom edges are exclusive, so
                // the region still covers the panel's last pixel column and row.
                IntPtr hRgn = CreateRoundRectRgn(0, 0, pnlPopupContainer.Width + 1, pnlPopupContainer.Height + 1, 15, 15);
                pnlPopupContainer.Region = Region.FromHrgn(hRgn);
                DeleteObject(hRgn);
            }
        }

        /// <summary>
        /// Each row is 42 pixels (RowTemplate.Height in SetupGridAesthetic), so the visible area
        /// below the header sets the page size. A 569-pixel grid with a 45-pixel header fits 524 /
        /// 42 = 12 rows. When the grid is 42 pixels or less, the previous page size is kept.
        /// </summary>
        private void HitungUkuranPaginasi()
        {
            int gridTinggiAktual = dgvData.Height - dgvData.ColumnHeadersHeight;
            if (gridTinggiAktual > 42) pageSize = gridTinggiAktual / 42;
            if (pageSize < 1) pageSize = 15;
        }

        /// <summary>
        /// Gives each bordered input panel a custom-painted rounded border that turns blue and 2
        /// pixels wide while its input has focus.
        /// </summary>
        private void SetupModernPanels()
        {
            Panel[] borders = new Panel[] { pnlBorderCariHeader, pnlBorderNomorBukti, pnlBorderJumlah, pnlBorderTanggal, pnlBorderAkunKas, pnlBorderLawanAkun, pnlBorderKeterangan };

            foreach (Panel pnl in borders)
            {
                if (pnl == null) continue;

                // The input inside each panel is searched for in TextBox, DateTimePicker, ComboBox
                // order. It decides when the border is drawn as focused and where a click on the
                // panel sends focus.
                Control inputCtrl = pnl.Controls.OfType<TextBox>().FirstOrDefault() ?? (Control)pnl.Controls.OfType<DateTimePicker>().FirstOrDefault() ?? (Control)pnl.Controls.OfType<ComboBox>().FirstOrDefault();

                // Combos are stretched across the panel with 8-pixel side margins and centered
                // vertically.
                if (pnl.Controls.OfType<ComboBox>().FirstOrDefault() is ComboBox cmb)
                {
                    cmb.FlatStyle = FlatStyle.Flat;
                    cmb.Left = 8;
                    cmb.Top = (pnl.Height - cmb.Height) / 2;
                    cmb.Width = pnl.Width - 16;
                }

                pnl.Paint += (s, e) =>
                {
                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    // The whole panel is filled white first, so the corners outside the rounded
                    // path show no leftover pixels.
                    e.Graphics.FillRectangle(Brushes.White, 0, 0, pnl.Width, pnl.Height);
                    Color borderColor = Color.FromArgb(170, 170, 170);
                    int lineWidth = 1;
                    if (inputCtrl != null && inputCtrl.Focused)
                    {
                        borderColor = Color.FromArgb(41, 128, 185);
                        lineWidth = 2;
                    }
                    using (GraphicsPath path = new GraphicsPath())
                    {
                        int r = 8;
                        // The path is inset one pixel and shrunk by three so a 2-pixel pen stays
                        // inside the panel bounds; panels with no area are skipped.
                        Rectangle area = new Rectangle(1, 1, pnl.Width - 3, pnl.Height - 3);
                        if (area.Width > 0 && area.Height > 0)
                        {
                            // Four 8-pixel arcs, starting top-left at 180 degrees and going
                            // clockwise, form the rounded corners; CloseFigure joins them with
                            // straight edges.
                            path.AddArc(area.X, area.Y, r, r, 180, 90);
                            path.AddArc(area.Right - r, area.Y, r, r, 270, 90);
                            path.AddArc(area.Right - r, area.Bottom - r, r, r, 0, 90);
                            path.AddArc(area.X, area.Bottom - r, r, r, 90, 90);
                            path.CloseFigure();
                            using (Pen pen = new Pen(borderColor, lineWidth)) e.Graphics.DrawPath(pen, path);
                        }
                    }
                };
                // Focus and size changes only invalidate the panel; the Paint handler above reads
                // the current focus state when it redraws.
                pnl.Resize += (s, e) => pnl.Invalidate();
                if (inputCtrl != null)
                {
                    inputCtrl.GotFocus += (s, e) => pnl.Invalidate();
                    inputCtrl.LostFocus += (s, e) => pnl.Invalidate();
                    pnl.Click += (s, e) => inputCtrl.Focus();
                }
            }
        }

        /// <summary>
        /// Runs one parameterized query on a new connection and returns all rows as a DataTable.
        /// The connection, command and reader are all disposed before it returns.
        /// </summary>
        private DataTable QueryDenganParameter(string query, params NpgsqlParameter[] parameters)
        {
            DataTable dt = new DataTable();
            using (NpgsqlConnection conn = DatabaseHelper.CreateConnection())
            {
                if (conn.State == ConnectionState.Closed) conn.Open();
                using (NpgsqlCommand cmd = new NpgsqlCommand(query, conn))
                {
                    foreach (NpgsqlParameter p in parameters) cmd.Parameters.Add(p);
                    using (NpgsqlDataReader reader = cmd.ExecuteReader()) dt.Load(reader);
                }
            }
            return dt;
        }

        /// <summary>
        /// The keyword defaults to empty, which loads every cash-out row.
        /// </summary>
        private void TarikSemuaDataTabel(string keyword = "")
        {
            // Cegah teks placeholder ikut masuk ke pencarian
            if (keyword == "🔍 Cari No Bukti / Keterangan...") keyword = "";

            // Query JOIN PostgreSQL
            string query = @"SELECT c.NomorBukti, c.Tanggal, 
                                  COALESCE(a1.Nama_Akun, 'KAS') AS NamaKas, 
                                  COALESCE(a2.Nama_Akun, c.Kategori) AS NamaLawan, 
                                  c.Keterangan, c.Nominal 
                           FROM CashBook c 
                           LEFT JOIN COA a1 ON c.Kode_Akun_Kas = a1.Kode_Akun 
                           LEFT JOIN COA a2 ON c.Kode_Akun_Lawan = a2.Kode_Akun 
                           WHERE c.Tipe = 'OUT'";
            
            if (!string.IsNullOrEmpty(keyword))
            {
                // The keyword is matched case-insensitively anywhere in the receipt number, the
                // description or either account name, and the one @kw parameter serves all four.
                query += " AND (c.NomorBukti ILIKE @kw OR c.Keterangan ILIKE @kw OR a1.Nama_Akun ILIKE @kw OR a2.Nama_Akun ILIKE @kw)";
            }
            
            // Newest first, so page 1 shows the latest entries.
            query += " ORDER BY c.Tanggal DESC";

            try
            {
                // Without a keyword the plain helper runs. With one, the keyword is wrapped as
                // %keyword%, so 'atk' becomes '%atk%'.
                dtLengkap = string.IsNullOrEmpty(keyword) ? DatabaseHelper.ExecuteQuery(query) : QueryDenganParameter(query, new NpgsqlParameter("@kw", "%" + keyword + "%"));
                totalRecords = dtLengkap.Rows.Count;
                // A new result always restarts at page 1, and the page size is measured again
                // before display.
                currentPage = 1;
                
                HitungUkuranPaginasi();
                TampilkanHalaman(currentPage);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Gagal menarik data Kas Keluar: " + ex.Message);
            }
        }

        /// <summary>
        /// Rebuilds the grid from dtLengkap for one page. The page is clamped to 1 through the
        /// total page count first, so callers can pass a stale number after a resize or delete.
        /// </summary>
        private void TampilkanHalaman(int page)
        {
            // Rows are cleared first, so each call fully replaces the grid contents.
            dgvData.Rows.Clear();
            // With no rows, the labels show page 1 of 1 and the grid stays empty.
            if (totalRecords == 0)
            {
                lblDari.Text = "dari 1";
                txtHalaman.Text = "1";
                lblPaginationInfo.Text = "Menampilkan 0 data";
                return;
            }

            int totalPages = (int)Math.Ceiling((double)totalRecords / pageSize);
            if (page > totalPages) page = totalPages;
            if (page < 1) page = 1;

            // Example: 40 rows at 12 per page, page 4, gives skip 36 and take 48, clamped to 40.
            // Rows 36–39 are shown and the label reads "37-40".
            int skip = (page - 1) * pageSize;
            int take = skip + pageSize;
            if (take > totalRecords) take = totalRecords;

            for (int i = skip; i < take; i++)
            {
                DataRow dr = dtLengkap.Rows[i];
                DateTime tglParsed = Convert.ToDateTime(dr["Tanggal"]);
                // The amount is formatted with Indonesian grouping, so 1500000 shows as
                // "1.500.000"; the cell painter and CleanToDouble both strip the separators to
                // read it back.
                string nominalRaw = Convert.ToDouble(dr["Nominal"]).ToString("#,##0", System.Globalization.CultureInfo.GetCultureInfo("id-ID"));
                string akunStr = $"Dari [{dr["NamaKas"]}] ke [{dr["NamaLawan"]}]";

                // Values are positional and fill the first five columns defined in
                // SetupGridAesthetic. The three button columns stay empty, and
                // dgvData_CellPainting draws them.
                int rowIdx = dgvData.Rows.Add(
                    dr["NomorBukti"].ToString(),
                    tglParsed.ToString("dd-MMM-yyyy"),
                    akunStr,
                    dr["Keterangan"].ToString(),
                    nominalRaw);

                // Shading uses the absolute row index i, so with an odd page size a page can start
                // with either shade.
                dgvData.Rows[rowIdx].DefaultCellStyle.BackColor = (i % 2 == 0) ? Color.FromArgb(245, 245, 245) : Color.White;
            }

            // The labels show the clamped page, which may differ from the page that was requested.
            txtHalaman.Text = page.ToString();
            lblDari.Text = $"dari {totalPages}";
            lblPaginationInfo.Text = $"Menampilkan {skip + 1}-{take} dari {totalRecords} transaksi kas keluar";
        }

        /// <summary>
        /// Takes the largest numeric suffix after 'KK-' and adds one, zero-padded to four digits,
        /// so KK-0012 gives KK-0013. With no KK- rows, or when the query throws, for instance on a
        /// suffix that is not a number, it returns KK-0001. Past 9999 the number just grows beyond
        /// four digits.
        /// </summary>
        private string GenerateNomorBukti()
        {
            string autoNum = "KK-0001";
            try
            {
                DataTable dt = DatabaseHelper.ExecuteQuery("SELECT MAX(CAST(SUBSTRING(NomorBukti FROM 4) AS INTEGER)) FROM CashBook WHERE NomorBukti LIKE 'KK-%'");
                if (dt.Rows.Count > 0 && dt.Rows[0][0] != DBNull.Value)
                {
                    int lastNum = Convert.ToInt32(dt.Rows[0][0]);
                    autoNum = "KK-" + (lastNum + 1).ToString("D4");
                }
            }
            catch { }
            return autoNum;
        }

        /// <summary>
        /// Opens the popup in add mode; ResetForm clears editNomorBukti, which makes
        /// BtnSimpan_Click insert. The grid and header are disabled so the list cannot be used
        /// while the popup is open.
        /// </summary>
        private void BtnTambahKasKeluar_Click(object sender, EventArgs e)
        {
            ResetForm();
            lblPopupTitle.Text = "Tambah Pengeluaran Kas";
            lblPopupTitle.ForeColor = Color.White;
            pnlGridContainer.Enabled = false;
            tableLayoutPanelHeader.Enabled = false;
            pnlPopupContainer.Visible = true;
            pnlPopupContainer.BringToFront();
            // Focus goes to the number field, which holds the suggested KK- number and can be
            // overwritten.
            txtNomorBukti.Focus();
        }

        /// <summary>
        /// Closes the popup and re-enables the list. It also re-enables btnSimpan, undoing the
        /// disable made at the start of a save.
        /// </summary>
        private void BtnBatal_Click(object sender, EventArgs e)
        {
            btnSimpan.Enabled = true;
            pnlPopupContainer.Visible = false;
            pnlGridContainer.Enabled = true;
            tableLayoutPanelHeader.Enabled = true;
            KunciWarnaHeader();
        }

        // =========================================================================
        // SETUP GRID AESTHETIC
        // =========================================================================
        private void SetupGridAesthetic()
        {
            // Columns are rebuilt from scratch, and their order is the positional order
            // TampilkanHalaman relies on in Rows.Add.
            dgvData.Columns.Clear();
            dgvData.AutoGenerateColumns = false;
            dgvData.AllowUserToAddRows = false;
            dgvData.ReadOnly = true;

            dgvData.Columns.Add("NOBUKTI", "No. Bukti");
            dgvData.Columns["NOBUKTI"].Width = 120;

            dgvData.Columns.Add("TANGGAL", "Tanggal");
            dgvData.Columns["TANGGAL"].Width = 120;

            dgvData.Columns.Add("AKUN", "Mutasi Akun (Kre ⇨ Deb)");
            dgvData.Columns["AKUN"].Width = 280;

            dgvData.Columns.Add("KETERANGAN", "Keterangan");
            dgvData.Columns["KETERANGAN"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvData.Columns["KETERANGAN"].MinimumWidth = 200;

            dgvData.Columns.Add("NOMINAL", "Nominal");
            dgvData.Columns["NOMINAL"].Width = 150;
            dgvData.Columns["NOMINAL"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewButtonColumn colCetak = new DataGridViewButtonColumn { Name = "CETAK", HeaderText = "Cetak", Width = 65 };
            dgvData.Columns.Add(colCetak);

            DataGridViewButtonColumn colEdit = new DataGridViewButtonColumn { Name = "EDIT", HeaderText = "Edit", Width = 65 };
            dgvData.Columns.Add(colEdit);

            DataGridViewButtonColumn colDel = new DataGridViewButtonColumn { Name = "HAPUS", HeaderText = "Hapus", Width = 65 };
            dgvData.Columns.Add(colDel);

            dgvData.BorderStyle = BorderStyle.None;
            dgvData.BackgroundColor = Color.White;
            dgvData.EnableHeadersVisualStyles = false;
            // Header height is locked so the 45 pixels set below stay in place;
            // HitungUkuranPaginasi subtracts this height.
            dgvData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvData.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            dgvData.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvData.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56);
            dgvData.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgvData.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 11, FontStyle.Bold);
            dgvData.ColumnHeadersHeight = 45;
            dgvData.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            dgvData.DefaultCellStyle.SelectionBackColor = Color.FromArgb(250, 230, 230);
            dgvData.DefaultCellStyle.SelectionForeColor = Color.Black;
            dgvData.DefaultCellStyle.Font = new Font("Segoe UI", 10F);
            // This must match the 42-pixel divisor in HitungUkuranPaginasi, or pages will overflow
            // the grid or leave empty space.
            dgvData.RowTemplate.Height = 42;
            dgvData.RowHeadersVisible = false;
            dgvData.GridColor = Color.FromArgb(220, 225, 230);

            dgvData.CellPainting += new DataGridViewCellPaintingEventHandler(dgvData_CellPainting);
        }

        /// <summary>
        /// Custom painting for three cases: header cells get a faint divider line, nominal cells
        /// show "Rp" on the left and the amount on the right, and the three action columns show
        /// colored emoji badges. Setting e.Handled stops the grid's default painting for those
        /// cells.
        /// </summary>
        private void dgvData_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Custom Sophisticated Header Vertical Spacer Lines
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                e.PaintBackground(e.CellBounds, true);
                e.PaintContent(e.CellBounds);
                // The last column gets no divider, so no line appears at the grid's right edge.
                if (e.ColumnIndex < dgvData.Columns.Count - 1)
                {
                    using (Pen p = new Pen(Color.FromArgb(150, 255, 255, 255), 1f))
                    {
                        int x = e.CellBounds.Right - 1;
                        e.Graphics.DrawLine(p, x, e.CellBounds.Top + 10, x, e.CellBounds.Bottom - 10);
                    }
                }
                e.Handled = true;
                return;
            }

            if (e.RowIndex < 0) return;

            if (e.ColumnIndex == dgvData.Columns["NOMINAL"].Index && e.Value != null)
            {
                e.PaintBackground(e.CellBounds, true);
                // Both separators are removed before parsing, so "1.500.000" reads as 1500000 and
                // is redrawn with the current culture's N0 grouping.
                if (double.TryParse(e.Value.ToString().Replace(",", "").Replace(".", ""), out double nominalVal))
                {
                    // Amounts are red, except on a selected row, where SelectionForeColor (black)
                    // is used.
                    Color clrCell = (e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected ? e.CellStyle.SelectionForeColor : Color.FromArgb(231, 76, 60);
                    // Both texts share one rectangle with 8-pixel side insets, and left and right
                    // alignment place them at opposite ends.
                    Rectangle cellPadding = new Rectangle(e.CellBounds.X + 8, e.CellBounds.Y, e.CellBounds.Width - 16, e.CellBounds.Height);
                    TextRenderer.DrawText(e.Graphics, "Rp", e.CellStyle.Font, cellPadding, clrCell, TextFormatFlags.VerticalCenter);
                    TextRenderer.DrawText(e.Graphics, nominalVal.ToString("N0"), e.CellStyle.Font, cellPadding, clrCell, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                    e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                    e.Handled = true;
                }
            }

            // Badges are drawn inside the cell with 6-pixel side insets and 9-pixel top and bottom
            // insets. The default button look is not painted, but clicks still reach
            // CellContentClick.
            if (e.ColumnIndex == dgvData.Columns["EDIT"].Index || e.ColumnIndex == dgvData.Columns["HAPUS"].Index || e.ColumnIndex == dgvData.Columns["CETAK"].Index)
            {
                e.PaintBackground(e.CellBounds, true);
                Rectangle r = new Rectangle(e.CellBounds.X + 6, e.CellBounds.Y + 9, e.CellBounds.Width - 12, e.CellBounds.Height - 18);

                Color badgeColor = Color.Gray;
                string icon = "";
                if (e.ColumnIndex == dgvData.Columns["EDIT"].Index) { badgeColor = Color.FromArgb(33, 150, 243); icon = "✏️"; }
                else if (e.ColumnIndex == dgvData.Columns["HAPUS"].Index) { badgeColor = Color.FromArgb(220, 53, 69); icon = "🗑️"; }
                else if (e.ColumnIndex == dgvData.Columns["CETAK"].Index) { badgeColor = Color.FromArgb(46, 204, 113); icon = "🖨️"; }

                using (GraphicsPath path = new GraphicsPath())
                {
                    int rad = 6;
                    path.AddArc(r.X, r.Y, rad, rad, 180, 90);
                    path.AddArc(r.Right - rad, r.Y, rad, rad, 270, 90);
                    path.AddArc(r.Right - rad, r.Bottom - rad, rad, rad, 0, 90);
                    path.AddArc(r.X, r.Bottom - rad, rad, rad, 90, 90);
                    path.CloseFigure();
                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    using (SolidBrush brush = new SolidBrush(badgeColor)) e.Graphics.FillPath(brush, path);
                }
                TextRenderer.DrawText(e.Graphics, icon, new Font("Segoe UI Emoji", 9.5F), r, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Any content click on a row stores that row's receipt number in editNomorBukti before the
        /// column decides the action; BtnSimpan_Click later reads this same field to choose update
        /// mode.
        /// </summary>
        private void dgvData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            editNomorBukti = dgvData.Rows[e.RowIndex].Cells["NOBUKTI"].Value.ToString();

            if (e.ColumnIndex == dgvData.Columns["CETAK"].Index)
            {
                // Printing reads the row back from the database by number, not from the grid.
                CetakBKK(editNomorBukti);
            }
            else if (e.ColumnIndex == dgvData.Columns["EDIT"].Index)
            {
                // Numbers starting with BKK- or RKP- are refused here; the same check guards both
                // edit and delete.
                if (editNomorBukti.StartsWith("BKK-") || editNomorBukti.StartsWith("RKP-"))
                {
                    MessageBox.Show("Transaksi otomatis dari sistem (Pelunasan Hutang PBF atau Rekap Kasir) tidak dapat diedit melalui form ini!", "Akses Ditolak", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                BukaPopupEdit(editNomorBukti);
            }
            else if (e.ColumnIndex == dgvData.Columns["HAPUS"].Index)
            {
                if (editNomorBukti.StartsWith("BKK-") || editNomorBukti.StartsWith("RKP-"))
                {
                    MessageBox.Show("Transaksi otomatis dari sistem (Pelunasan Hutang PBF atau Rekap Kasir) tidak boleh dihapus secara manual dari form ini!", "Akses Ditolak", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                string ket = dgvData.Rows[e.RowIndex].Cells["KETERANGAN"].Value.ToString();
                string nom = dgvData.Rows[e.RowIndex].Cells["NOMINAL"].Value.ToString();
                // The grid text, e.g. "1.500.000", is reduced to digits, giving 1500000, which the
                // SQL below matches against Nominal.
                double nominalVal = CleanToDouble(nom);

                if (MessageBox.Show($"Yakin ingin menghapus Pengeluaran Kas ini?\nBukti: {editNomorBukti}\n\n⚠️ Menghapus transaksi ini akan membalikkan saldo akun keuangan dan menghapus Buku Besar secara otomatis.", "Konfirmasi Hapus", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    using (NpgsqlConnection conn = DatabaseHelper.CreateConnection())
                    {
                        if (conn.State == ConnectionState.Closed) conn.Open();
                        // The reversal and both deletes share one transaction, so a failure leaves
                        // balances, journal and CashBook as they were.
                        using (NpgsqlTransaction trans = conn.BeginTransaction())
                        {
                            try
                            {
                                // A blank receipt number cannot be matched with '=', so the
                                // conditions switch to matching NULL or empty values; the amount
                                // match then narrows which rows are touched.
                                string idWhere = string.IsNullOrWhiteSpace(editNomorBukti) ? "(NomorBukti IS NULL OR NomorBukti = '')" : "NomorBukti = @nobukti";
                                string noBuktiWhere = string.IsNullOrWhiteSpace(editNomorBukti) ? "(NoBukti IS NULL OR NoBukti = '')" : "NoBukti = @nobukti";

                                DataTable dtRef = new DataTable();
                                // The lookup also matches the amount from the grid, and LIMIT 1
                                // takes the first matching row.
                                using (NpgsqlCommand cmdSelect = new NpgsqlCommand("SELECT Kode_Akun_Kas, Kode_Akun_Lawan, Nominal FROM CashBook WHERE " + idWhere + " AND Nominal = @nom LIMIT 1", conn, trans))
                                {
                                    cmdSelect.Parameters.AddWithValue("@nom", nominalVal);
                                    cmdSelect.Parameters.AddWithValue("@nobukti", editNomorBukti);
                                    using (NpgsqlDataReader reader = cmdSelect.ExecuteReader()) dtRef.Load(reader);
                                }

                                // Balances are reversed only when the CashBook row is found. The
                                // reversal uses the opposite sides from the save path.
                                if (dtRef.Rows.Count > 0)
                                {
                                    string kasRef = dtRef.Rows[0]["Kode_Akun_Kas"].ToString();
                                    string lawanRef = dtRef.Rows[0]["Kode_Akun_Lawan"].ToString();
                                    double nominalRef = Convert.ToDouble(dtRef.Rows[0]["Nominal"]);

                                    // Balik saldo: akun Kas/Bank sumber dana dikembalikan (isDebit = true)
                                    UpdateSaldoCOA(conn, trans, kasRef, nominalRef, true);
                                    // Balik saldo: akun lawan/kategori dikurangi (isDebit = false)
                                    UpdateSaldoCOA(conn, trans, lawanRef, nominalRef, false);
                                }

                                // Journal lines for this receipt are removed when either side
                                // equals the amount, which catches both the debit and the credit
                                // line written by InjeksiJurnal.
                                using (NpgsqlCommand cmd1 = new NpgsqlCommand("DELETE FROM BukuBesar WHERE " + noBuktiWhere + " AND (Kredit = @nom OR Debit = @nom)", conn, trans))
                                {
                                    cmd1.Parameters.AddWithValue("@nom", nominalVal);
                                    cmd1.Parameters.AddWithValue("@nobukti", editNomorBukti);
                                    cmd1.ExecuteNonQuery();
                                }
                                // Only CashBook rows with this number and this amount are removed.
                                using (NpgsqlCommand cmd2 = new NpgsqlCommand("DELETE FROM CashBook WHERE " + idWhere + " AND Nominal = @nom", conn, trans))
                                {
                                    cmd2.Parameters.AddWithValue("@nom", nominalVal);
                                    cmd2.Parameters.AddWithValue("@nobukti", editNomorBukti);
                                    cmd2.ExecuteNonQuery();
                                }

                                // The log, message and reload happen only after commit; any
                                // exception before it rolls back every change made in this
                                // transaction.
                                trans.Commit();
                                DatabaseHelper.CatatLog("HAPUS", "KAS KELUAR", "Menghapus pengeluaran kas: " + ket + " (Nomor: " + editNomorBukti + ", Rp " + nom + ")");
                                new MaterialSnackBar("Transaksi Berhasil Dihapus & Saldo Disesuaikan!", "OK").Show(this);
                                TarikSemuaDataTabel(txtCari.Text);
                            }
                            catch (Exception ex)
                            {
                                trans.Rollback();
                                MessageBox.Show("Gagal menghapus: " + ex.Message);
                            }
                        }
                    }
                }
                KunciWarnaHeader();
            }
        }

        /// <summary>
        /// Fills the popup from the stored row and switches it to update mode. Account combos are
        /// matched by their "[kode]" prefix, and the closing bracket keeps "[11]" from matching
        /// "[110] ...". An account not in the list leaves the combo empty, which BtnSimpan_Click
        /// then rejects. If no row is found, the popup does not open.
        /// </summary>
        private void BukaPopupEdit(string noBukti)
        {
            DataTable dt = QueryDenganParameter("SELECT * FROM CashBook WHERE NomorBukti = @nobukti", new NpgsqlParameter("@nobukti", noBukti));
            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                txtNomorBukti.Text = dr["NomorBukti"].ToString();
                dtpTanggal.Value = Convert.ToDateTime(dr["Tanggal"]);
                
                string akunKasRaw = dr["Kode_Akun_Kas"].ToString();
                int idxKas = cmbAkunKas.FindString("[" + akunKasRaw + "]");
                if (idxKas >= 0) cmbAkunKas.SelectedIndex = idxKas;
                else cmbAkunKas.SelectedIndex = -1;

                string akunLawanRaw = dr["Kode_Akun_Lawan"].ToString();
                int idxLawan = cmbLawanAkun.FindString("[" + akunLawanRaw + "]");
                if (idxLawan >= 0) cmbLawanAkun.SelectedIndex = idxLawan;
                else cmbLawanAkun.SelectedIndex = -1;

                txtKeterangan.Text = dr["Keterangan"].ToString();
                // Shown with invariant comma grouping, the same as the Leave handler of txtJumlah.
                txtJumlah.Text = Convert.ToDouble(dr["Nominal"]).ToString("#,##0", System.Globalization.CultureInfo.InvariantCulture);

                lblPopupTitle.Text = "Edit Pengeluaran Kas";
                lblPopupTitle.ForeColor = Color.White;
                // The title and button text show update mode, but editNomorBukti, already set by
                // the grid click, is what decides the mode.
                btnSimpan.Text = "🔄 UPDATE";
                pnlGridContainer.Enabled = false;
                tableLayoutPanelHeader.Enabled = false;
                pnlPopupContainer.Visible = true;
                pnlPopupContainer.BringToFront();
            }
        }

        private void SearchTimer_Tick(object sender, EventArgs e)
        {
            searchTimer.Stop();
            TarikSemuaDataTabel(txtCari.Text);
        }

        /// <summary>
        /// Puts the popup in add mode: clears editNomorBukti, suggests the next KK- number, and
        /// restores defaults and enabled state for every input.
        /// </summary>
        private void ResetForm()
        {
            editNomorBukti = "";
            txtNomorBukti.Text = GenerateNomorBukti();
            dtpTanggal.Value = DateTime.Now;
            txtNomorBukti.Enabled = true;
            dtpTanggal.Enabled = true;
            txtJumlah.Enabled = true;
            cmbAkunKas.Enabled = true;
            cmbLawanAkun.Enabled = true;
            cmbAkunKas.SelectedIndex = -1;
            cmbLawanAkun.SelectedIndex = -1;
            txtKeterangan.Clear();
            txtJumlah.Text = "0";
            btnSimpan.Text = "💾 SIMPAN";
        }

        /// <summary>
        /// Validates the input and rejects a receipt number already in use. It then writes the
        /// CashBook row, both balance adjustments and both journal lines in one transaction.
        /// </summary>
        private void BtnSimpan_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtNomorBukti.Text) || string.IsNullOrWhiteSpace(txtKeterangan.Text))
            {
                new MaterialSnackBar("Nomor Bukti & Keterangan Wajib Diisi!", "OK").Show(this);
                return;
            }
            // Input is read as digits only, so "2,500,000" becomes 2500000; zero or empty is
            // rejected below.
            double nominalVal = CleanToDouble(txtJumlah.Text);
            if (nominalVal <= 0)
            {
                new MaterialSnackBar("Jumlah Nominal harus lebih dari 0!", "OK").Show(this);
                return;
            }
            // Both accounts must be chosen. The combos are drop-down lists, so any selection comes
            // from the loaded COA list.
            if (cmbAkunKas.SelectedIndex == -1 || cmbLawanAkun.SelectedIndex == -1)
            {
                MessageBox.Show("Akun Kas / Lawan Akun belum dipilih!", "Validasi Gagal");
                return;
            }

            // In edit mode the duplicate check leaves out the entry's own old number, so saving
            // without changing the number passes, while a changed number is checked like a new
            // one.
            string noBuktiFinal = txtNomorBukti.Text.Trim();
            // Anti Duplikat
            DataTable dtCek = QueryDenganParameter(string.IsNullOrEmpty(editNomorBukti) ? "SELECT NomorBukti FROM CashBook WHERE NomorBukti = @nobukti" : "SELECT NomorBukti FROM CashBook WHERE NomorBukti = @nobukti AND NomorBukti != @oldid", new NpgsqlParameter("@nobukti", noBuktiFinal), new NpgsqlParameter("@oldid", editNomorBukti));
            if (dtCek.Rows.Count > 0)
            {
                MessageBox.Show("Nomor Bukti ini sudah digunakan.", "Duplikat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string akunKasStr = cmbAkunKas.Text;
            // The account code is the text between the leading "[" and the first "]": "[5101]
            // Beban Listrik" gives "5101". The name after the bracket, "Beban Listrik", is stored
            // as Kategori.
            string kodeKasFinal = akunKasStr.Contains(']') ? akunKasStr.Substring(1, akunKasStr.IndexOf(']') - 1) : "";

            string akunLawanStr = cmbLawanAkun.Text;
            string kodeLawanFinal = akunLawanStr.Contains(']') ? akunLawanStr.Substring(1, akunLawanStr.IndexOf(']') - 1) : "";
            string namaLawanFinal = akunLawanStr.Contains(']') ? akunLawanStr.Substring(akunLawanStr.IndexOf(']') + 1).Trim() : akunLawanStr;

            // The button is disabled and pending messages are processed so the disabled state
            // shows before the synchronous database work; BtnBatal_Click or the error path
            // re-enables it.
            btnSimpan.Enabled = false;
            Application.DoEvents();

            string logOp = "";
            string logDet = "";

            using (NpgsqlConnection conn = DatabaseHelper.CreateConnection())
            {
                if (conn.State == ConnectionState.Closed) conn.Open();
                using (NpgsqlTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        // An empty editNomorBukti means add mode; only ResetForm (empty) and a
                        // grid click (the row's number) set it.
                        if (string.IsNullOrEmpty(editNomorBukti))
                        {
                            string qInsert = "INSERT INTO CashBook (NomorBukti, Tanggal, Tipe, Nominal, Keterangan, Kategori, UserID, Kode_Akun_Kas, Kode_Akun_Lawan) " +
                                             "VALUES (@nobukti, @tgl, 'OUT', @nom, @ket, @kat, 1, @kas, @lawan)";
                            using (NpgsqlCommand cmd = new NpgsqlCommand(qInsert, conn, trans))
                            {
                                cmd.Parameters.AddWithValue("@nobukti", noBuktiFinal);
                                cmd.Parameters.AddWithValue("@tgl", NpgsqlTypes.NpgsqlDbType.Timestamp, dtpTanggal.Value);
                                cmd.Parameters.AddWithValue("@nom", nominalVal);
                                cmd.Parameters.AddWithValue("@ket", txtKeterangan.Text.Trim());
                                cmd.Parameters.AddWithValue("@kat", namaLawanFinal);
                                cmd.Parameters.AddWithValue("@kas", kodeKasFinal);
                                cmd.Parameters.AddWithValue("@lawan", kodeLawanFinal);
                                cmd.ExecuteNonQuery();
                            }

                            // ====================================================================
                            // INDUSTRY-STANDARD TRANSACTION MAPPING: 
                            // Kas Keluar = Akun Asset (Kas/Bank) DIPOTONG Saldonya (isDebit = FALSE)
                            // Kas Keluar = Akun Lawan (Beban/Kategori) DITAMBAH Saldonya (isDebit = TRUE)
                            // ====================================================================
                            UpdateSaldoCOA(conn, trans, kodeKasFinal, nominalVal, false);
                            UpdateSaldoCOA(conn, trans, kodeLawanFinal, nominalVal, true);

                            // Injek Jurnal Berpasangan (Debitur = Lawan Akun, Kreditur = Sumber Kas)
                            InjeksiJurnal(conn, trans, noBuktiFinal, kodeLawanFinal, nominalVal, 0, txtKeterangan.Text.Trim(), dtpTanggal.Value);
                            // Paired with the debit line above, with the same receipt number, date
                            // and amount, and the cash account on the credit side.
                            InjeksiJurnal(conn, trans, noBuktiFinal, kodeKasFinal, 0, nominalVal, txtKeterangan.Text.Trim(), dtpTanggal.Value);

                            logOp = "TAMBAH";
                            logDet = "Keluar dari [" + kodeKasFinal + "] ke [" + kodeLawanFinal + "]: " + txtKeterangan.Text.Trim() + " (Rp " + nominalVal.ToString("N0") + ")";
                        }
                        else
                        {
                            // Edit mode first undoes the stored entry, using its old accounts and
                            // amount. Then it updates the row and posts it again like a new entry,
                            // so a changed account or amount moves balances between the right
                            // accounts.
                            DataTable dtOld = new DataTable();
                            using (NpgsqlCommand cmdOld = new NpgsqlCommand("SELECT * FROM CashBook WHERE NomorBukti = @oldid", conn, trans))
                            {
                                cmdOld.Parameters.AddWithValue("@oldid", editNomorBukti);
                                using (NpgsqlDataReader reader = cmdOld.ExecuteReader()) dtOld.Load(reader);
                            }

                            string detailPerubahan = "";
                            if (dtOld.Rows.Count > 0)
                            {
                                DataRow oldRow = dtOld.Rows[0];
                                string oldKas = oldRow["Kode_Akun_Kas"].ToString(), oldLawan = oldRow["Kode_Akun_Lawan"].ToString();
                                double oldNom = Convert.ToDouble(oldRow["Nominal"]);
                                string oldKet = oldRow["Keterangan"].ToString(), oldTgl = Convert.ToDateTime(oldRow["Tanggal"]).ToString("yyyy-MM-dd");
                                string newTgl = dtpTanggal.Value.ToString("yyyy-MM-dd");

                                // These reversal sides are the opposite of the posting below: the
                                // old cash account is debited back and the old counter account is
                                // credited.
                                UpdateSaldoCOA(conn, trans, oldKas, oldNom, true);
                                UpdateSaldoCOA(conn, trans, oldLawan, oldNom, false);
                                using (NpgsqlCommand cmdDelJur = new NpgsqlCommand("DELETE FROM BukuBesar WHERE NoBukti = @oldid", conn, trans))
                                {
                                    cmdDelJur.Parameters.AddWithValue("@oldid", editNomorBukti);
                                    cmdDelJur.ExecuteNonQuery();
                                }

                                // Each changed field adds an "old ➔ new" fragment; the trailing
                                // comma and space are trimmed when the log text is built.
                                if (oldKas != kodeKasFinal) detailPerubahan += "Akun (" + oldKas + " ➔ " + kodeKasFinal + "), ";
                                if (oldLawan != kodeLawanFinal) detailPerubahan += "Lawan Akun (" + oldLawan + " ➔ " + kodeLawanFinal + "), ";
                                if (oldNom != nominalVal) detailPerubahan += "Nominal (Rp " + oldNom.ToString("N0") + " ➔ Rp " + nominalVal.ToString("N0") + "), ";
                                if (oldKet != txtKeterangan.Text.Trim()) detailPerubahan += "Ket (" + oldKet + " ➔ " + txtKeterangan.Text.Trim() + "), ";
                                if (oldTgl != newTgl) detailPerubahan += "Tgl (" + oldTgl + " ➔ " + newTgl + "), ";
                            }

                            // The WHERE uses the old number, so the receipt number itself can be
                            // changed in the same statement.
                            string qUp = "UPDATE CashBook SET NomorBukti=@nobukti, Tanggal=@tgl, Nominal=@nom, Keterangan=@ket, Kategori=@kat, Kode_Akun_Kas=@kas, Kode_Akun_Lawan=@lawan WHERE NomorBukti=@oldid";
                            using (NpgsqlCommand cmd = new NpgsqlCommand(qUp, conn, trans))
                            {
                                cmd.Parameters.AddWithValue("@nobukti", noBuktiFinal);
                                cmd.Parameters.AddWithValue("@tgl", NpgsqlTypes.NpgsqlDbType.Timestamp, dtpTanggal.Value);
                                cmd.Parameters.AddWithValue("@nom", nominalVal);
                                cmd.Parameters.AddWithValue("@ket", txtKeterangan.Text.Trim());
                                cmd.Parameters.AddWithValue("@kat", namaLawanFinal);
                                cmd.Parameters.AddWithValue("@kas", kodeKasFinal);
                                cmd.Parameters.AddWithValue("@lawan", kodeLawanFinal);
                                cmd.Parameters.AddWithValue("@oldid", editNomorBukti);
                                cmd.ExecuteNonQuery();
                            }

                            // Terapkan logika pemotongan/penambahan yang sama untuk mode Edit
                            UpdateSaldoCOA(conn, trans, kodeKasFinal, nominalVal, false);
                            UpdateSaldoCOA(conn, trans, kodeLawanFinal, nominalVal, true);
                            InjeksiJurnal(conn, trans, noBuktiFinal, kodeLawanFinal, nominalVal, 0, txtKeterangan.Text.Trim(), dtpTanggal.Value);
                            InjeksiJurnal(conn, trans, noBuktiFinal, kodeKasFinal, 0, nominalVal, txtKeterangan.Text.Trim(), dtpTanggal.Value);

                            logOp = "EDIT";
                            logDet = "Mengedit transaksi Kas Keluar (Nomor: " + editNomorBukti + ").";
                            if (!string.IsNullOrEmpty(detailPerubahan)) logDet += " Perubahan: " + detailPerubahan.TrimEnd(',', ' ');
                        }

                        // Reached only when every step succeeded. The catch rolls back and
                        // returns, leaving the popup open with the button re-enabled.
                        trans.Commit();
                    }
                    catch (Exception ex)
                    {
                        trans.Rollback();
                        MessageBox.Show("Gagal Simpan: " + ex.Message, "Error");
                        btnSimpan.Enabled = true;
                        return;
                    }
                }
            }

            // Logging runs after commit and its failure is ignored, so a log error cannot undo a
            // transaction that is already saved.
            if (!string.IsNullOrEmpty(logOp))
            {
                try { DatabaseHelper.CatatLog(logOp, "KAS KELUAR", logDet); } catch { }
            }

            new MaterialSnackBar("Transaksi Berhasil Disimpan & Jurnal Telah Diupdate!", "OK").Show(this);
            // PerformClick reuses BtnBatal_Click to close the popup and re-enable the list and the
            // save button.
            btnBatal.PerformClick();
            TarikSemuaDataTabel(txtCari.Text);
        }

        // =========================================================================
        // CETAK BUKTI PENGELUARAN KAS (BKK)
        // =========================================================================
        private void CetakBKK(string noBukti)
        {
            // The number is kept in a field because PdBKK_PrintPage reads it when the preview
            // renders.
            printNoBukti = noBukti;
            PrintDocument pd = new PrintDocument();
            pd.PrintPage += new PrintPageEventHandler(PdBKK_PrintPage);

            PrintPreviewDialog ppd = new PrintPreviewDialog();
            ppd.Document = pd;
            ppd.WindowState = FormWindowState.Maximized;

            // The preview's own print button is replaced by one that first shows a printer dialog
            // and prints only on OK. If the toolbar or the button is not found, the preview keeps
            // its default.
            ToolStrip ts = ppd.Controls.OfType<Control>().FirstOrDefault(c => c is ToolStrip) as ToolStrip;
            if (ts != null)
            {
                var standardPrintBtn = ts.Items["printToolStripButton"];
                if (standardPrintBtn != null)
                {
                    Image originalIcon = standardPrintBtn.Image;
                    ts.Items.Remove(standardPrintBtn);

                    ToolStripButton customPrintBtn = new ToolStripButton("", originalIcon);
                    customPrintBtn.ToolTipText = "Cetak Dokumen & Pilih Printer";
                    customPrintBtn.Click += (s, ev) =>
                    {
                        PrintDialog pd1 = new PrintDialog();
                        pd1.Document = pd;
                        if (pd1.ShowDialog() == DialogResult.OK) pd.Print();
                    };
                    ts.Items.Insert(0, customPrintBtn);
                }
            }

            ppd.ShowDialog();
        }

        /// <summary>
        /// Draws a one-page cash-out receipt: store name, title and number, label-colon-value rows,
        /// an amount box, the amount in words, the description and three signature blocks. curY
        /// moves down after each block.
        /// </summary>
        private void PdBKK_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            int marginX = 50;
            int rightX = e.PageBounds.Width - 50;
            int curY = 50;

            Font fnt1 = new Font("Segoe UI", 16, FontStyle.Bold);
            Font fntUl = new Font("Segoe UI", 16, FontStyle.Bold | FontStyle.Underline);
            Font fnt2 = new Font("Segoe UI", 12, FontStyle.Regular);
            Font fntB = new Font("Segoe UI", 11, FontStyle.Regular);
            Font fntI = new Font("Segoe UI", 11, FontStyle.Regular);
            Font fntW = new Font("Segoe UI", 12, FontStyle.Bold);

            string namaTokoF = namaTokoDinamis;
            // The store name is read again here without uppercasing; on failure the cached,
            // uppercased name is used.
            try { DataTable dt = DatabaseHelper.ExecuteQuery("SELECT NamaToko FROM SettingToko LIMIT 1"); if(dt.Rows.Count>0) namaTokoF = dt.Rows[0]["NamaToko"].ToString(); } catch {}

            g.DrawString(namaTokoF, fnt1, Brushes.Black, marginX, curY);
            curY += 40;
            g.DrawLine(new Pen(Color.LightGray, 2), marginX, curY, rightX, curY);
            curY += 30;

            // Same blank-number fallback as the delete path; if no row matches, the page is left
            // with only the header.
            string whereClause = string.IsNullOrWhiteSpace(printNoBukti) ? "(c.NomorBukti IS NULL OR c.NomorBukti = '')" : "c.NomorBukti = @nobukti";
            string query = @"SELECT c.*, COALESCE(a1.Nama_Akun, 'KAS') as NamaKas, COALESCE(a2.Nama_Akun, c.Kategori) as NamaLawan 
                             FROM CashBook c LEFT JOIN COA a1 ON c.Kode_Akun_Kas = a1.Kode_Akun 
                             LEFT JOIN COA a2 ON c.Kode_Akun_Lawan = a2.Kode_Akun WHERE " + whereClause + " LIMIT 1";

            DataTable dtBKK = QueryDenganParameter(query, new NpgsqlParameter("@nobukti", printNoBukti));
            if (dtBKK.Rows.Count == 0) return;
            DataRow rw = dtBKK.Rows[0];

            StringFormat cf = new StringFormat { Alignment = StringAlignment.Center };
            g.DrawString("BUKTI PENGELUARAN KAS", fntUl, Brushes.Black, e.PageBounds.Width / 2, curY, cf);
            curY += 35;
            g.DrawString("Nomor : " + rw["NomorBukti"].ToString(), fnt2, Brushes.Black, e.PageBounds.Width / 2, curY, cf);
            curY += 60;

            int labelX = marginX;
            // Labels start at the margin, colons sit 150 pixels in, and values 170 pixels in.
            int colonX = marginX + 150;
            int valX = marginX + 170;
            double nominalVal = Convert.ToDouble(rw["Nominal"]);

            g.DrawString("Tanggal", fntB, Brushes.Black, labelX, curY);
            g.DrawString(":", fntB, Brushes.Black, colonX, curY);
            g.DrawString(Convert.ToDateTime(rw["Tanggal"]).ToString("dd MMMM yyyy HH:mm"), fntI, Brushes.Black, valX, curY);
            curY += 35;

            g.DrawString("Dari Kas/Bank", fntB, Brushes.Black, labelX, curY);
            g.DrawString(":", fntB, Brushes.Black, colonX, curY);
            g.DrawString($"[{rw["Kode_Akun_Kas"]}] {rw["NamaKas"]}", fntI, Brushes.Black, valX, curY);
            curY += 35;

            g.DrawString("Untuk Keperluan", fntB, Brushes.Black, labelX, curY);
            g.DrawString(":", fntB, Brushes.Black, colonX, curY);
            g.DrawString($"[{rw["Kode_Akun_Lawan"]}] {rw["NamaLawan"]}", fntI, Brushes.Black, valX, curY);
            curY += 45;

            g.DrawString("Jumlah Uang", fntB, Brushes.Black, labelX, curY + 5);
            g.DrawString(":", fntB, Brushes.Black, colonX, curY + 5);

            RectangleF boxRect = new RectangleF(valX, curY, 300, 32);
            g.FillRectangle(new SolidBrush(Color.FromArgb(240, 240, 240)), boxRect);
            g.DrawRectangle(Pens.Black, boxRect.X, boxRect.Y, boxRect.Width, boxRect.Height);
            // The boxed amount uses Indonesian grouping, e.g. Rp 1.500.000.
            g.DrawString("Rp " + nominalVal.ToString("N0", System.Globalization.CultureInfo.GetCultureInfo("id-ID")), fntW, Brushes.Black, valX + 10, curY + 5);
            curY += 50;

            g.DrawString("Terbilang", fntB, Brushes.Black, labelX, curY);
            g.DrawString(":", fntB, Brushes.Black, colonX, curY);
            // The words wrap within the width left before the right margin, in a box 40 pixels
            // high.
            g.DrawString(Terbilang(nominalVal) + " Rupiah", new Font("Segoe UI", 11, FontStyle.Italic), Brushes.Black, new RectangleF(valX, curY, e.PageBounds.Width - valX - 50, 40));
            curY += 45;

            g.DrawString("Keterangan", fntB, Brushes.Black, labelX, curY);
            g.DrawString(":", fntB, Brushes.Black, colonX, curY);
            g.DrawString(rw["Keterangan"].ToString(), fntI, Brushes.Black, new RectangleF(valX, curY, e.PageBounds.Width - valX - 50, 60));
            curY += 80;

            int signW = 200;
            RectangleF rectL = new RectangleF(marginX, curY, signW, 20);
            // Three 200-pixel blocks, aligned left, center and right. The same rectangles move
            // down 70 pixels for the name lines.
            RectangleF rectC = new RectangleF(e.PageBounds.Width / 2 - signW / 2, curY, signW, 20);
            RectangleF rectR = new RectangleF(rightX - signW, curY, signW, 20);

            g.DrawString("Dibuat Oleh,", fntB, Brushes.Black, rectL, cf);
            g.DrawString("Disetujui Oleh,", fntB, Brushes.Black, rectC, cf);
            g.DrawString("Diterima Oleh,", fntB, Brushes.Black, rectR, cf);
            curY += 70;

            rectL.Y = curY; rectC.Y = curY; rectR.Y = curY;
            g.DrawString("(__________________)", fntB, Brushes.Black, rectL, cf);
            g.DrawString("(__________________)", fntB, Brushes.Black, rectC, cf);
            g.DrawString("(__________________)", fntB, Brushes.Black, rectR, cf);
        }

        // =========================================================================
        // FUNGSI PENDUKUNG MUTLAK
        // =========================================================================
        private string Terbilang(double angka)
        {
            // Spells a whole number in Indonesian words by recursion. Divisions produce fractions,
            // e.g. 25 / 10 = 2.5, and the (int) cast at the base case truncates them, so 25 gives
            // "Dua" + " Puluh " + "Lima". 0 maps to the empty entry, so round numbers can end with
            // a trailing space. Amounts of 10^12 or more return an empty string.
            string[] huruf = { "", "Satu", "Dua", "Tiga", "Empat", "Lima", "Enam", "Tujuh", "Delapan", "Sembilan", "Sepuluh", "Sebelas" };
            if (angka < 12) return huruf[(int)angka];
            // 11 comes straight from the table, so 12–19 become digit + " Belas", e.g. 15 gives
            // "Lima Belas".
            if (angka < 20) return Terbilang(angka - 10) + " Belas";
            if (angka < 100) return Terbilang(angka / 10) + " Puluh " + Terbilang(angka % 10);
            // Special forms cover 100–199 and 1000–1999: 150 gives "Seratus Lima Puluh " and 1500
            // gives "Seribu Lima Ratus ".
            if (angka < 200) return "Seratus " + Terbilang(angka - 100);
            if (angka < 1000) return Terbilang(angka / 100) + " Ratus " + Terbilang(angka % 100);
            if (angka < 2000) return "Seribu " + Terbilang(angka - 1000);
            if (angka < 1000000) return Terbilang(angka / 1000) + " Ribu " + Terbilang(angka % 1000);
            if (angka < 1000000000) return Terbilang(angka / 1000000) + " Juta " + Terbilang(angka % 1000000);
            if (angka < 1000000000000) return Terbilang(angka / 1000000000) + " Miliar " + Terbilang(angka % 1000000000);
            return "";
        }

        /// <summary>
        /// Inserts one journal line inside the caller's transaction. Callers pass the amount in
        /// exactly one of debit or kredit and zero in the other.
        /// </summary>
        private void InjeksiJurnal(NpgsqlConnection conn, NpgsqlTransaction trans, string noBukti, string kodeAkun, double debit, double kredit, string keterangan, DateTime tgl)
        {
            string qJurnal = @"INSERT INTO BukuBesar (Tanggal, NoBukti, Kode_Akun, Debit, Kredit, Keterangan) 
                                  VALUES (@tgl, @nobukti, @akun, @debit, @kredit, @ket)";
            using (NpgsqlCommand cmd = new NpgsqlCommand(qJurnal, conn, trans))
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
        /// Adjusts an account's Saldo_Current by its normal balance: the amount is added when the
        /// posting side matches the normal side (debit on a D account, credit on a K account) and
        /// subtracted otherwise. A cash account with normal 'DEBET' that is credited 500000 loses
        /// 500000. A blank code is skipped.
        /// </summary>
        private void UpdateSaldoCOA(NpgsqlConnection conn, NpgsqlTransaction trans, string kodeAkun, double nominal, bool isDebit)
        {
            if (string.IsNullOrEmpty(kodeAkun)) return;
            string saldoNormal = "DEBET";

            using (NpgsqlCommand cmdNormal = new NpgsqlCommand("SELECT Saldo_Normal FROM COA WHERE Kode_Akun = @kode", conn, trans))
            {
                cmdNormal.Parameters.AddWithValue("@kode", kodeAkun);
                object res = cmdNormal.ExecuteScalar();
                // With no matching account, saldoNormal stays DEBET and the UPDATE below touches
                // no row. A null Saldo_Normal becomes an empty string, matches neither prefix, and
                // so leads to subtraction.
                if (res != null) saldoNormal = res.ToString().ToUpper();
            }

            // Only the sign is concatenated into the SQL, and it can only be "+" or "-"; the
            // amount and the code stay parameters.
            string operatorMatematika = (isDebit && saldoNormal.StartsWith("D")) || (!isDebit && saldoNormal.StartsWith("K")) ? "+" : "-";
            string qUpdate = "UPDATE COA SET Saldo_Current = Saldo_Current " + operatorMatematika + " @nom WHERE Kode_Akun = @kode";

            using (NpgsqlCommand cmdUpdate = new NpgsqlCommand(qUpdate, conn, trans))
            {
                cmdUpdate.Parameters.AddWithValue("@nom", nominal);
                cmdUpdate.Parameters.AddWithValue("@kode", kodeAkun);
                cmdUpdate.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Keeps only the digits, so both grouping styles read the same: "1.500.000" and
        /// "1,500,000" both give 1500000. Blank text, or text with no digits, gives 0.
        /// </summary>
        private double CleanToDouble(string teks)
        {
            if (string.IsNullOrWhiteSpace(teks)) return 0;
            string digitsOnly = new string(teks.Where(char.IsDigit).ToArray());
            if (!string.IsNullOrEmpty(digitsOnly)) return Convert.ToDouble(digitsOnly);
            return 0;
        }

        /// <summary>
        /// Sets the fixed colors, title text, font and icon, popup styling and button types again.
        /// It only assigns set values, so it can run as often as the events above fire.
        /// </summary>
        public void KunciWarnaHeader()
        {
            this.BackColor = Color.FromArgb(243, 244, 246);
            pnlMainBackground.BackColor = Color.FromArgb(243, 244, 246);
            tableLayoutPanelHeader.BackColor = Color.FromArgb(243, 244, 246);
            pnlSearchWrapper.BackColor = Color.FromArgb(243, 244, 246);
            pnlButtonWrapper.BackColor = Color.FromArgb(243, 244, 246);
            pnlGridContainer.BackColor = Color.White;
            pnlGridFooter.BackColor = Color.White;
            pnlPagingControls.BackColor = Color.White;
            dgvData.BackgroundColor = Color.White;
            lblPaginationInfo.BackColor = Color.White;

            lblTitle.BackColor = Color.Transparent;
            lblTitle.Text = "       Kas Keluar";
            // A new 18 pt bold font passes the FontChanged check in the constructor, so that
            // handler does not replace it again.
            lblTitle.Font = new Font("Roboto", 18, FontStyle.Bold);
            lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblTitle.Padding = new Padding(10, 0, 0, 0);
            try
            {
                // The icon loads only if the file exists under the startup folder. A scaled 48×48
                // copy is kept so the source image can be disposed, and the previous icon is
                // disposed to free its bitmap.
                string pathIcon = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Icons", "icon_kaskeluar.png");
                if (System.IO.File.Exists(pathIcon))
                {
                    using (System.Drawing.Image sumberIcon = System.Drawing.Image.FromFile(pathIcon))
                    {
                        System.Drawing.Image iconLama = lblTitle.Image;
                        lblTitle.Image = new System.Drawing.Bitmap(sumberIcon, new System.Drawing.Size(48, 48));
                        if (iconLama != null) iconLama.Dispose();
                    }
                }
            }
            catch { }

            pnlPopupContainer.BorderStyle = BorderStyle.None;
            pnlPopupContainer.BackColor = Color.White;
            pnlPopupHeader.BackColor = Color.FromArgb(220, 53, 69);
            lblPopupTitle.ForeColor = Color.White;
            lblPopupTitle.BackColor = Color.Transparent;
            lblPopupTitle.Font = new Font("Segoe UI", 16, FontStyle.Bold);
            pnlPopupBody.BackColor = Color.White;
            pnlPopupFooter.BackColor = Color.FromArgb(248, 249, 250);
            tlpFooterButtons.BackColor = Color.FromArgb(248, 249, 250);

            if (pnlWrapCariHeader != null)
            {
                pnlWrapCariHeader.BackColor = Color.FromArgb(243, 244, 246);
                pnlBorderCariHeader.BackColor = Color.White;
            }
            txtCari.BackColor = Color.White;

            // Border panels are invalidated so their custom Paint redraws after the background
            // change.
            Panel[] modernBorders = new Panel[] { pnlBorderCariHeader, pnlBorderNomorBukti, pnlBorderJumlah, pnlBorderTanggal, pnlBorderAkunKas, pnlBorderLawanAkun, pnlBorderKeterangan };
            foreach (var border in modernBorders)
            {
                if (border != null)
                {
                    border.BackColor = Color.White;
                    border.Invalidate();
                }
            }

            txtNomorBukti.BackColor = Color.White;
            txtJumlah.BackColor = Color.White;
            dtpTanggal.BackColor = Color.White;
            cmbAkunKas.BackColor = Color.White;
            cmbLawanAkun.BackColor = Color.White;
            txtKeterangan.BackColor = Color.White;

            btnTambahKasKeluar.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            btnSimpan.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            btnBatal.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
        }

        /// <summary>
        /// Releases the designer container, which owns the tooltip, before the base form disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // =========================================================================
        // LAYOUT FORM
        // =========================================================================
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTipHint = new ToolTip(this.components);
            this.pnlMainBackground = new Panel();
            this.pnlPopupContainer = new Panel();
            this.pnlPopupHeader = new Panel();
            this.lblPopupTitle = new Label();
            this.pnlPopupBody = new Panel();
            this.tlpPopupBody = new TableLayoutPanel();
            this.pnlLeftPopup = new Panel();
            this.pnlRightPopup = new Panel();
            this.pnlPopupFooter = new Panel();
            this.tlpFooterButtons = new TableLayoutPanel();
            this.btnBatal = new MaterialButton();
            this.btnSimpan = new MaterialButton();
            this.pnlGridContainer = new MaterialCard();
            this.dgvData = new DataGridView();
            this.pnlGridFooter = new Panel();
            this.lblPaginationInfo = new Label();
            this.pnlPagingControls = new Panel();
            this.btnNext = new Button();
            this.btnPrev = new Button();
            this.lblDari = new Label();
            this.txtHalaman = new TextBox();
            this.lblHalaman = new Label();
            this.pnlHeaderSpacer = new Panel();
            this.tableLayoutPanelHeader = new TableLayoutPanel();
            this.lblTitle = new Label();
            this.pnlSearchWrapper = new Panel();
            this.pnlWrapCariHeader = new Panel();
            this.pnlBorderCariHeader = new Panel();
            this.txtCari = new TextBox();
            this.pnlButtonWrapper = new Panel();
            this.btnTambahKasKeluar = new MaterialButton();
            this.wrapNomorBukti = new Panel();
            this.lblNomorBukti = new Label();
            this.pnlBorderNomorBukti = new Panel();
            this.txtNomorBukti = new TextBox();
            this.wrapJumlah = new Panel();
            this.lblJumlah = new Label();
            this.pnlBorderJumlah = new Panel();
            this.txtJumlah = new TextBox();
            this.wrapTanggal = new Panel();
            this.lblTanggal = new Label();
            this.pnlBorderTanggal = new Panel();
            this.dtpTanggal = new DateTimePicker();
            this.wrapAkunKas = new Panel();
            this.lblAkunKas = new Label();
            this.pnlBorderAkunKas = new Panel();
            this.cmbAkunKas = new ComboBox();
            this.wrapLawanAkun = new Panel();
            this.lblLawanAkun = new Label();
            this.pnlBorderLawanAkun = new Panel();
            this.cmbLawanAkun = new ComboBox();
            this.wrapKeterangan = new Panel();
            this.lblKeterangan = new Label();
            this.pnlBorderKeterangan = new Panel();
            this.txtKeterangan = new TextBox();
            this.pnlMainBackground.SuspendLayout();
            this.pnlPopupContainer.SuspendLayout();
            this.pnlPopupBody.SuspendLayout();
            this.tlpPopupBody.SuspendLayout();
            this.pnlLeftPopup.SuspendLayout();
            this.pnlRightPopup.SuspendLayout();
            this.pnlPopupFooter.SuspendLayout();
            this.tlpFooterButtons.SuspendLayout();
            this.pnlPopupHeader.SuspendLayout();
            this.pnlGridContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.pnlGridFooter.SuspendLayout();
            this.pnlPagingControls.SuspendLayout();
            this.tableLayoutPanelHeader.SuspendLayout();
            this.pnlSearchWrapper.SuspendLayout();
            this.pnlWrapCariHeader.SuspendLayout();
            this.pnlBorderCariHeader.SuspendLayout();
            this.pnlButtonWrapper.SuspendLayout();
            this.wrapNomorBukti.SuspendLayout();
            this.pnlBorderNomorBukti.SuspendLayout();
            this.wrapJumlah.SuspendLayout();
            this.pnlBorderJumlah.SuspendLayout();
            this.wrapTanggal.SuspendLayout();
            this.pnlBorderTanggal.SuspendLayout();
            this.wrapAkunKas.SuspendLayout();
            this.pnlBorderAkunKas.SuspendLayout();
            this.wrapLawanAkun.SuspendLayout();
            this.pnlBorderLawanAkun.SuspendLayout();
            this.wrapKeterangan.SuspendLayout();
            this.pnlBorderKeterangan.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMainBackground
            // 
            this.pnlMainBackground.BackColor = Color.FromArgb(243, 244, 246);
            this.pnlMainBackground.Controls.Add(this.pnlPopupContainer);
            this.pnlMainBackground.Controls.Add(this.pnlGridContainer);
            this.pnlMainBackground.Controls.Add(this.pnlHeaderSpacer);
            this.pnlMainBackground.Controls.Add(this.tableLayoutPanelHeader);
            this.pnlMainBackground.Dock = DockStyle.Fill;
            this.pnlMainBackground.Location = new Point(0, 0);
            this.pnlMainBackground.Name = "pnlMainBackground";
            this.pnlMainBackground.Padding = new Padding(20);
            this.pnlMainBackground.Size = new Size(1024, 768);
            this.pnlMainBackground.TabIndex = 0;
            // 
            // tableLayoutPanelHeader
            // 
            this.tableLayoutPanelHeader.ColumnCount = 3;
            this.tableLayoutPanelHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250F));
            this.tableLayoutPanelHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 240F));
            this.tableLayoutPanelHeader.Controls.Add(this.lblTitle, 0, 0);
            this.tableLayoutPanelHeader.Controls.Add(this.pnlWrapCariHeader, 1, 0);
            this.tableLayoutPanelHeader.Controls.Add(this.pnlButtonWrapper, 2, 0);
            this.tableLayoutPanelHeader.Dock = DockStyle.Top;
            this.tableLayoutPanelHeader.Location = new Point(20, 20);
            this.tableLayoutPanelHeader.Name = "tableLayoutPanelHeader";
            this.tableLayoutPanelHeader.RowCount = 1;
            this.tableLayoutPanelHeader.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelHeader.Size = new Size(984, 70);
            this.tableLayoutPanelHeader.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = DockStyle.Fill;
            this.lblTitle.Font = new Font("Roboto", 18F, FontStyle.Bold);
            this.lblTitle.ForeColor = Color.FromArgb(31, 41, 55);
            this.lblTitle.Location = new Point(3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(244, 70);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "         Kas Keluar";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlWrapCariHeader
            // 
            this.pnlWrapCariHeader.Controls.Add(this.pnlBorderCariHeader);
            this.pnlWrapCariHeader.Dock = DockStyle.Fill;
            this.pnlWrapCariHeader.Location = new Point(253, 3);
            this.pnlWrapCariHeader.Name = "pnlWrapCariHeader";
            this.pnlWrapCariHeader.Padding = new Padding(0, 15, 10, 0);
            this.pnlWrapCariHeader.Size = new Size(488, 64);
            this.pnlWrapCariHeader.TabIndex = 1;
            // 
            // pnlBorderCariHeader
            // 
            this.pnlBorderCariHeader.BackColor = Color.White;
            this.pnlBorderCariHeader.Controls.Add(this.txtCari);
            this.pnlBorderCariHeader.Dock = DockStyle.Top;
            this.pnlBorderCariHeader.Location = new Point(0, 15);
            this.pnlBorderCariHeader.Name = "pnlBorderCariHeader";
            this.pnlBorderCariHeader.Size = new Size(478, 40);
            this.pnlBorderCariHeader.TabIndex = 0;
            // 
            // txtCari
            // 
            this.txtCari.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtCari.BorderStyle = BorderStyle.None;
            this.txtCari.Font = new Font("Segoe UI", 11.5F);
            this.txtCari.ForeColor = Color.FromArgb(31, 41, 55);
            this.txtCari.Location = new Point(12, 10);
            this.txtCari.Name = "txtCari";
            this.txtCari.Size = new Size(454, 21);
            this.txtCari.TabIndex = 0;
            // 
            // pnlButtonWrapper
            // 
            this.pnlButtonWrapper.Controls.Add(this.btnTambahKasKeluar);
            this.pnlButtonWrapper.Dock = DockStyle.Fill;
            this.pnlButtonWrapper.Location = new Point(747, 3);
            this.pnlButtonWrapper.Name = "pnlButtonWrapper";
            this.pnlButtonWrapper.Size = new Size(234, 64);
            this.pnlButtonWrapper.TabIndex = 2;
            // 
            // btnTambahKasKeluar
            // 
            this.btnTambahKasKeluar.Anchor = AnchorStyles.Right;
            this.btnTambahKasKeluar.AutoSize = false;
            this.btnTambahKasKeluar.Location = new Point(14, 12);
            this.btnTambahKasKeluar.Size = new Size(220, 40);
            this.btnTambahKasKeluar.TabIndex = 0;
            this.btnTambahKasKeluar.Text = "➕ Tambah Kas Keluar";
            this.btnTambahKasKeluar.Type = MaterialButton.MaterialButtonType.Contained;
            // 
            // pnlHeaderSpacer
            // 
            this.pnlHeaderSpacer.Dock = DockStyle.Top;
            this.pnlHeaderSpacer.Location = new Point(20, 90);
            this.pnlHeaderSpacer.Name = "pnlHeaderSpacer";
            this.pnlHeaderSpacer.Size = new Size(984, 15);
            this.pnlHeaderSpacer.TabIndex = 1;
            // 
            // pnlGridContainer
            // 
            this.pnlGridContainer.BackColor = Color.FromArgb(255, 255, 255);
            this.pnlGridContainer.Controls.Add(this.dgvData);
            this.pnlGridContainer.Controls.Add(this.pnlGridFooter);
            this.pnlGridContainer.Depth = 0;
            this.pnlGridContainer.Dock = DockStyle.Fill;
            this.pnlGridContainer.Location = new Point(20, 105);
            this.pnlGridContainer.Name = "pnlGridContainer";
            this.pnlGridContainer.Padding = new Padding(12);
            this.pnlGridContainer.Size = new Size(984, 643);
            this.pnlGridContainer.TabIndex = 2;
            // 
            // dgvData
            // 
            this.dgvData.BackgroundColor = Color.White;
            this.dgvData.BorderStyle = BorderStyle.None;
            this.dgvData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Dock = DockStyle.Fill;
            this.dgvData.Location = new Point(12, 12);
            this.dgvData.Name = "dgvData";
            this.dgvData.RowHeadersWidth = 51;
            this.dgvData.Size = new Size(960, 569);
            this.dgvData.TabIndex = 0;
            // 
            // pnlGridFooter
            // 
            this.pnlGridFooter.Controls.Add(this.lblPaginationInfo);
            this.pnlGridFooter.Controls.Add(this.pnlPagingControls);
            this.pnlGridFooter.Dock = DockStyle.Bottom;
            this.pnlGridFooter.Location = new Point(12, 581);
            this.pnlGridFooter.Name = "pnlGridFooter";
            this.pnlGridFooter.Size = new Size(960, 50);
            this.pnlGridFooter.TabIndex = 1;
            // 
            // lblPaginationInfo
            // 
            this.lblPaginationInfo.Dock = DockStyle.Right;
            this.lblPaginationInfo.Font = new Font("Segoe UI", 10F);
            this.lblPaginationInfo.ForeColor = Color.Gray;
            this.lblPaginationInfo.Location = new Point(560, 0);
            this.lblPaginationInfo.Name = "lblPaginationInfo";
            this.lblPaginationInfo.Padding = new Padding(0, 0, 20, 0);
            this.lblPaginationInfo.Size = new Size(400, 50);
            this.lblPaginationInfo.Text = "Menampilkan 1-25 dari 250 transaksi";
            this.lblPaginationInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlPagingControls
            // 
            this.pnlPagingControls.Controls.Add(this.btnNext);
            this.pnlPagingControls.Controls.Add(this.btnPrev);
            this.pnlPagingControls.Controls.Add(this.lblDari);
            this.pnlPagingControls.Controls.Add(this.txtHalaman);
            this.pnlPagingControls.Controls.Add(this.lblHalaman);
            this.pnlPagingControls.Dock = DockStyle.Left;
            this.pnlPagingControls.Location = new Point(0, 0);
            this.pnlPagingControls.Name = "pnlPagingControls";
            this.pnlPagingControls.Size = new Size(350, 50);
            this.pnlPagingControls.TabIndex = 0;
            // 
            // btnNext
            // 
            this.btnNext.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            this.btnNext.Location = new Point(236, 10);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(35, 30);
            this.btnNext.Text = ">";
            // 
            // btnPrev
            // 
            this.btnPrev.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            this.btnPrev.Location = new Point(195, 10);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new Size(35, 30);
            this.btnPrev.Text = "<";
            // 
            // lblDari
            // 
            this.lblDari.AutoSize = true;
            this.lblDari.Font = new Font("Segoe UI", 10F);
            this.lblDari.Location = new Point(125, 14);
            this.lblDari.Name = "lblDari";
            this.lblDari.Text = "dari 10";
            // 
            // txtHalaman
            // 
            this.txtHalaman.Font = new Font("Segoe UI", 10F);
            this.txtHalaman.Location = new Point(82, 11);
            this.txtHalaman.Name = "txtHalaman";
            this.txtHalaman.Size = new Size(40, 25);
            this.txtHalaman.Text = "1";
            this.txtHalaman.TextAlign = HorizontalAlignment.Center;
            // 
            // lblHalaman
            // 
            this.lblHalaman.AutoSize = true;
            this.lblHalaman.Font = new Font("Segoe UI", 10F);
            this.lblHalaman.Location = new Point(3, 14);
            this.lblHalaman.Name = "lblHalaman";
            this.lblHalaman.Text = "Halaman";
            // 
            // pnlPopupContainer
            // 
            this.pnlPopupContainer.BackColor = Color.White;
            this.pnlPopupContainer.BorderStyle = BorderStyle.None;
            this.pnlPopupContainer.Controls.Add(this.pnlPopupBody);
            this.pnlPopupContainer.Controls.Add(this.pnlPopupFooter);
            this.pnlPopupContainer.Controls.Add(this.pnlPopupHeader);
            this.pnlPopupContainer.Location = new Point(100, 100);
            this.pnlPopupContainer.Name = "pnlPopupContainer";
            this.pnlPopupContainer.Size = new Size(820, 520);
            this.pnlPopupContainer.TabIndex = 3;
            this.pnlPopupContainer.Visible = false;
            // 
            // pnlPopupHeader
            // 
            this.pnlPopupHeader.BackColor = Color.FromArgb(44, 51, 56);
            this.pnlPopupHeader.Controls.Add(this.lblPopupTitle);
            this.pnlPopupHeader.Dock = DockStyle.Top;
            this.pnlPopupHeader.Height = 60;
            this.pnlPopupHeader.TabIndex = 0;
            // 
            // lblPopupTitle
            // 
            this.lblPopupTitle.Dock = DockStyle.Fill;
            this.lblPopupTitle.Font = new Font("Segoe UI", 16F, FontStyle.Bold);
            this.lblPopupTitle.ForeColor = Color.White;
            this.lblPopupTitle.Name = "lblPopupTitle";
            this.lblPopupTitle.Text = "Tambah Pengeluaran Kas";
            this.lblPopupTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlPopupBody
            // 
            this.pnlPopupBody.AutoScroll = true;
            this.pnlPopupBody.Controls.Add(this.tlpPopupBody);
            this.pnlPopupBody.Dock = DockStyle.Fill;
            this.pnlPopupBody.Location = new Point(0, 60);
            this.pnlPopupBody.Padding = new Padding(15);
            this.pnlPopupBody.Size = new Size(818, 388);
            this.pnlPopupBody.TabIndex = 1;
            // 
            // tlpPopupBody
            // 
            this.tlpPopupBody.ColumnCount = 2;
            this.tlpPopupBody.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpPopupBody.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpPopupBody.Controls.Add(this.pnlLeftPopup, 0, 0);
            this.tlpPopupBody.Controls.Add(this.pnlRightPopup, 1, 0);
            this.tlpPopupBody.Dock = DockStyle.Fill;
            this.tlpPopupBody.Location = new Point(15, 15);
            this.tlpPopupBody.Name = "tlpPopupBody";
            this.tlpPopupBody.RowCount = 1;
            this.tlpPopupBody.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpPopupBody.Size = new Size(788, 358);
            this.tlpPopupBody.TabIndex = 0;
            // 
            // pnlLeftPopup
            // 
            this.pnlLeftPopup.Controls.Add(this.wrapNomorBukti);
            this.pnlLeftPopup.Controls.Add(this.wrapTanggal);
            this.pnlLeftPopup.Controls.Add(this.wrapAkunKas);
            this.pnlLeftPopup.Dock = DockStyle.Fill;
            this.pnlLeftPopup.Location = new Point(3, 3);
            this.pnlLeftPopup.Name = "pnlLeftPopup";
            this.pnlLeftPopup.Size = new Size(388, 352);
            this.pnlLeftPopup.TabIndex = 0;
            // 
            // wrapNomorBukti
            // 
            this.wrapNomorBukti.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.wrapNomorBukti.Controls.Add(this.pnlBorderNomorBukti);
            this.wrapNomorBukti.Controls.Add(this.lblNomorBukti);
            this.wrapNomorBukti.Location = new Point(10, 5);
            this.wrapNomorBukti.Name = "wrapNomorBukti";
            this.wrapNomorBukti.Size = new Size(368, 70);
            this.wrapNomorBukti.TabIndex = 0;
            // 
            // lblNomorBukti
            // 
            this.lblNomorBukti.AutoSize = true;
            this.lblNomorBukti.Font = new Font("Segoe UI Semibold", 9.5F, FontStyle.Bold);
            this.lblNomorBukti.ForeColor = Color.FromArgb(80, 80, 80);
            this.lblNomorBukti.Location = new Point(0, 0);
            this.lblNomorBukti.Name = "lblNomorBukti";
            this.lblNomorBukti.Text = "Nomor Bukti (Auto/Bisa Diedit)";
            // 
            // pnlBorderNomorBukti
            // 
            this.pnlBorderNomorBukti.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlBorderNomorBukti.BackColor = Color.White;
            this.pnlBorderNomorBukti.Controls.Add(this.txtNomorBukti);
            this.pnlBorderNomorBukti.Location = new Point(0, 25);
            this.pnlBorderNomorBukti.Name = "pnlBorderNomorBukti";
            this.pnlBorderNomorBukti.Size = new Size(368, 42);
            this.pnlBorderNomorBukti.TabIndex = 1;
            // 
            // txtNomorBukti
            // 
            this.txtNomorBukti.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtNomorBukti.BorderStyle = BorderStyle.None;
            this.txtNomorBukti.Font = new Font("Segoe UI", 11.5F);
            this.txtNomorBukti.ForeColor = Color.FromArgb(31, 41, 55);
            this.txtNomorBukti.Location = new Point(12, 10);
            this.txtNomorBukti.Name = "txtNomorBukti";
            this.txtNomorBukti.Size = new Size(344, 21);
            this.txtNomorBukti.TabIndex = 0;
            // 
            // wrapTanggal
            // 
            this.wrapTanggal.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.wrapTanggal.Controls.Add(this.pnlBorderTanggal);
            this.wrapTanggal.Controls.Add(this.lblTanggal);
            this.wrapTanggal.Location = new Point(10, 85);
            this.wrapTanggal.Name = "wrapTanggal";
            this.wrapTanggal.Size = new Size(368, 70);
            this.wrapTanggal.TabIndex = 1;
            // 
            // lblTanggal
            // 
            this.lblTanggal.AutoSize = true;
            this.lblTanggal.Font = new Font("Segoe UI Semibold", 9.5F, FontStyle.Bold);
            this.lblTanggal.ForeColor = Color.FromArgb(80, 80, 80);
            this.lblTanggal.Location = new Point(0, 0);
            this.lblTanggal.Name = "lblTanggal";
            this.lblTanggal.Text = "Tanggal Transaksi";
            // 
            // pnlBorderTanggal
            // 
            this.pnlBorderTanggal.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlBorderTanggal.BackColor = Color.White;
            this.pnlBorderTanggal.Controls.Add(this.dtpTanggal);
            this.pnlBorderTanggal.Location = new Point(0, 25);
            this.pnlBorderTanggal.Name = "pnlBorderTanggal";
            this.pnlBorderTanggal.Size = new Size(368, 42);
            this.pnlBorderTanggal.TabIndex = 1;
            // 
            // dtpTanggal
            // 
            this.dtpTanggal.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dtpTanggal.Location = new Point(8, 8);
            this.dtpTanggal.Name = "dtpTanggal";
            this.dtpTanggal.Size = new Size(352, 22);
            this.dtpTanggal.TabIndex = 0;
            // 
            // wrapAkunKas
            // 
            this.wrapAkunKas.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.wrapAkunKas.Controls.Add(this.pnlBorderAkunKas);
            this.wrapAkunKas.Controls.Add(this.lblAkunKas);
            this.wrapAkunKas.Location = new Point(10, 165);
            this.wrapAkunKas.Name = "wrapAkunKas";
            this.wrapAkunKas.Size = new Size(368, 70);
            this.wrapAkunKas.TabIndex = 2;
            // 
            // lblAkunKas
            // 
            this.lblAkunKas.AutoSize = true;
            this.lblAkunKas.Font = new Font("Segoe UI Semibold", 9.5F, FontStyle.Bold);
            this.lblAkunKas.ForeColor = Color.FromArgb(80, 80, 80);
            this.lblAkunKas.Location = new Point(0, 0);
            this.lblAkunKas.Name = "lblAkunKas";
            this.lblAkunKas.Text = "Dari Akun (KREDIT) / Sumber Dana";
            // 
            // pnlBorderAkunKas
            // 
            this.pnlBorderAkunKas.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlBorderAkunKas.BackColor = Color.White;
            this.pnlBorderAkunKas.Controls.Add(this.cmbAkunKas);
            this.pnlBorderAkunKas.Location = new Point(0, 25);
            this.pnlBorderAkunKas.Name = "pnlBorderAkunKas";
            this.pnlBorderAkunKas.Size = new Size(368, 42);
            this.pnlBorderAkunKas.TabIndex = 1;
            // 
            // cmbAkunKas
            // 
            this.cmbAkunKas.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbAkunKas.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbAkunKas.FlatStyle = FlatStyle.Flat;
            this.cmbAkunKas.Font = new Font("Segoe UI", 11.5F);
            this.cmbAkunKas.ForeColor = Color.FromArgb(31, 41, 55);
            this.cmbAkunKas.Location = new Point(8, 6);
            this.cmbAkunKas.Name = "cmbAkunKas";
            this.cmbAkunKas.Size = new Size(352, 28);
            this.cmbAkunKas.TabIndex = 0;
            // 
            // pnlRightPopup
            // 
            this.pnlRightPopup.Controls.Add(this.wrapJumlah);
            this.pnlRightPopup.Controls.Add(this.wrapLawanAkun);
            this.pnlRightPopup.Controls.Add(this.wrapKeterangan);
            this.pnlRightPopup.Dock = DockStyle.Fill;
            this.pnlRightPopup.Location = new Point(397, 3);
            this.pnlRightPopup.Name = "pnlRightPopup";
            this.pnlRightPopup.Size = new Size(388, 352);
            this.pnlRightPopup.TabIndex = 1;
            // 
            // wrapJumlah
            // 
            this.wrapJumlah.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.wrapJumlah.Controls.Add(this.pnlBorderJumlah);
            this.wrapJumlah.Controls.Add(this.lblJumlah);
            this.wrapJumlah.Location = new Point(10, 5);
            this.wrapJumlah.Name = "wrapJumlah";
            this.wrapJumlah.Size = new Size(368, 70);
            this.wrapJumlah.TabIndex = 0;
            // 
            // lblJumlah
            // 
            this.lblJumlah.AutoSize = true;
            this.lblJumlah.Font = new Font("Segoe UI Semibold", 9.5F, FontStyle.Bold);
            this.lblJumlah.ForeColor = Color.FromArgb(80, 80, 80);
            this.lblJumlah.Location = new Point(0, 0);
            this.lblJumlah.Name = "lblJumlah";
            this.lblJumlah.Text = "Nominal Pengeluaran";
            // 
            // pnlBorderJumlah
            // 
            this.pnlBorderJumlah.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlBorderJumlah.BackColor = Color.White;
            this.pnlBorderJumlah.Controls.Add(this.txtJumlah);
            this.pnlBorderJumlah.Location = new Point(0, 25);
            this.pnlBorderJumlah.Name = "pnlBorderJumlah";
            this.pnlBorderJumlah.Size = new Size(368, 42);
            this.pnlBorderJumlah.TabIndex = 1;
            // 
            // txtJumlah
            // 
            this.txtJumlah.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtJumlah.BorderStyle = BorderStyle.None;
            this.txtJumlah.Font = new Font("Segoe UI", 11.5F);
            this.txtJumlah.ForeColor = Color.FromArgb(31, 41, 55);
            this.txtJumlah.Location = new Point(12, 10);
            this.txtJumlah.Name = "txtJumlah";
            this.txtJumlah.Size = new Size(344, 21);
            this.txtJumlah.TabIndex = 0;
            // 
            // wrapLawanAkun
            // 
            this.wrapLawanAkun.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.wrapLawanAkun.Controls.Add(this.pnlBorderLawanAkun);
            this.wrapLawanAkun.Controls.Add(this.lblLawanAkun);
            this.wrapLawanAkun.Location = new Point(10, 85);
            this.wrapLawanAkun.Name = "wrapLawanAkun";
            this.wrapLawanAkun.Size = new Size(368, 70);
            this.wrapLawanAkun.TabIndex = 1;
            // 
            // lblLawanAkun
            // 
            this.lblLawanAkun.AutoSize = true;
            this.lblLawanAkun.Font = new Font("Segoe UI Semibold", 9.5F, FontStyle.Bold);
            this.lblLawanAkun.ForeColor = Color.FromArgb(80, 80, 80);
            this.lblLawanAkun.Location = new Point(0, 0);
            this.lblLawanAkun.Name = "lblLawanAkun";
            this.lblLawanAkun.Text = "Ke Akun (DEBIT) / Tujuan Dana";
            // 
            // pnlBorderLawanAkun
            // 
            this.pnlBorderLawanAkun.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlBorderLawanAkun.BackColor = Color.White;
            this.pnlBorderLawanAkun.Controls.Add(this.cmbLawanAkun);
            this.pnlBorderLawanAkun.Location = new Point(0, 25);
            this.pnlBorderLawanAkun.Name = "pnlBorderLawanAkun";
            this.pnlBorderLawanAkun.Size = new Size(368, 42);
            this.pnlBorderLawanAkun.TabIndex = 1;
            // 
            // cmbLawanAkun
            // 
            this.cmbLawanAkun.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbLawanAkun.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbLawanAkun.FlatStyle = FlatStyle.Flat;
            this.cmbLawanAkun.Font = new Font("Segoe UI", 11.5F);
            this.cmbLawanAkun.ForeColor = Color.FromArgb(31, 41, 55);
            this.cmbLawanAkun.Location = new Point(8, 6);
            this.cmbLawanAkun.Name = "cmbLawanAkun";
            this.cmbLawanAkun.Size = new Size(352, 28);
            this.cmbLawanAkun.TabIndex = 0;
            // 
            // wrapKeterangan
            // 
            this.wrapKeterangan.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.wrapKeterangan.Controls.Add(this.pnlBorderKeterangan);
            this.wrapKeterangan.Controls.Add(this.lblKeterangan);
            this.wrapKeterangan.Location = new Point(10, 165);
            this.wrapKeterangan.Name = "wrapKeterangan";
            this.wrapKeterangan.Size = new Size(368, 120);
            this.wrapKeterangan.TabIndex = 2;
            // 
            // lblKeterangan
            // 
            this.lblKeterangan.AutoSize = true;
            this.lblKeterangan.Font = new Font("Segoe UI Semibold", 9.5F, FontStyle.Bold);
            this.lblKeterangan.ForeColor = Color.FromArgb(80, 80, 80);
            this.lblKeterangan.Location = new Point(0, 0);
            this.lblKeterangan.Name = "lblKeterangan";
            this.lblKeterangan.Text = "Keterangan";
            // 
            // pnlBorderKeterangan
            // 
            this.pnlBorderKeterangan.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlBorderKeterangan.BackColor = Color.White;
            this.pnlBorderKeterangan.Controls.Add(this.txtKeterangan);
            this.pnlBorderKeterangan.Location = new Point(0, 25);
            this.pnlBorderKeterangan.Name = "pnlBorderKeterangan";
            this.pnlBorderKeterangan.Size = new Size(368, 90);
            this.pnlBorderKeterangan.TabIndex = 1;
            // 
            // txtKeterangan
            // 
            this.txtKeterangan.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtKeterangan.BorderStyle = BorderStyle.None;
            this.txtKeterangan.Font = new Font("Segoe UI", 11.5F);
            this.txtKeterangan.ForeColor = Color.FromArgb(31, 41, 55);
            this.txtKeterangan.Location = new Point(12, 8);
            this.txtKeterangan.Multiline = true;
            this.txtKeterangan.Name = "txtKeterangan";
            this.txtKeterangan.Size = new Size(344, 74);
            this.txtKeterangan.TabIndex = 0;
            // 
            // pnlPopupFooter
            // 
            this.pnlPopupFooter.BackColor = Color.FromArgb(248, 249, 250);
            this.pnlPopupFooter.Controls.Add(this.tlpFooterButtons);
            this.pnlPopupFooter.Dock = DockStyle.Bottom;
            this.pnlPopupFooter.Location = new Point(0, 450);
            this.pnlPopupFooter.Name = "pnlPopupFooter";
            this.pnlPopupFooter.Size = new Size(820, 70);
            this.pnlPopupFooter.TabIndex = 2;
            // 
            // tlpFooterButtons
            // 
            this.tlpFooterButtons.ColumnCount = 2;
            this.tlpFooterButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpFooterButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpFooterButtons.Controls.Add(this.btnBatal, 0, 0);
            this.tlpFooterButtons.Controls.Add(this.btnSimpan, 1, 0);
            this.tlpFooterButtons.Dock = DockStyle.Right;
            this.tlpFooterButtons.Location = new Point(560, 0);
            this.tlpFooterButtons.Name = "tlpFooterButtons";
            this.tlpFooterButtons.Padding = new Padding(0, 10, 20, 10);
            this.tlpFooterButtons.RowCount = 1;
            this.tlpFooterButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpFooterButtons.Size = new Size(260, 70);
            this.tlpFooterButtons.TabIndex = 0;
            // 
            // btnBatal
            // 
            this.btnBatal.Dock = DockStyle.Fill;
            this.btnBatal.AutoSize = false;
            this.btnBatal.Location = new Point(5, 15);
            this.btnBatal.Margin = new Padding(5);
            this.btnBatal.Name = "btnBatal";
            this.btnBatal.Size = new Size(110, 40);
            this.btnBatal.TabIndex = 0;
            this.btnBatal.Text = "BATAL";
            this.btnBatal.Type = MaterialButton.MaterialButtonType.Outlined;
            // 
            // btnSimpan
            // 
            this.btnSimpan.Dock = DockStyle.Fill;
            this.btnSimpan.AutoSize = false;
            this.btnSimpan.Location = new Point(125, 15);
            this.btnSimpan.Margin = new Padding(5);
            this.btnSimpan.Name = "btnSimpan";
            this.btnSimpan.Size = new Size(110, 40);
            this.btnSimpan.TabIndex = 1;
            this.btnSimpan.Text = "💾 SIMPAN";
            this.btnSimpan.Type = MaterialButton.MaterialButtonType.Contained;
            // 
            // Frm_KasKeluar_Baru
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(243, 244, 246);
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(this.pnlMainBackground);
            this.Name = "Frm_KasKeluar_Baru";
            this.Padding = new Padding(0);
            this.Text = "Pengeluaran Kas";
            this.pnlMainBackground.ResumeLayout(false);
            this.pnlPopupContainer.ResumeLayout(false);
            this.pnlPopupBody.ResumeLayout(false);
            this.tlpPopupBody.ResumeLayout(false);
            this.pnlLeftPopup.ResumeLayout(false);
            this.pnlRightPopup.ResumeLayout(false);
            this.pnlPopupFooter.ResumeLayout(false);
            this.tlpFooterButtons.ResumeLayout(false);
            this.tlpFooterButtons.PerformLayout();
            this.pnlPopupHeader.ResumeLayout(false);
            this.pnlGridContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.pnlGridFooter.ResumeLayout(false);
            this.pnlPagingControls.ResumeLayout(false);
            this.pnlPagingControls.PerformLayout();
            this.tableLayoutPanelHeader.ResumeLayout(false);
            this.pnlSearchWrapper.ResumeLayout(false);
            this.pnlWrapCariHeader.ResumeLayout(false);
            this.pnlBorderCariHeader.ResumeLayout(false);
            this.pnlBorderCariHeader.PerformLayout();
            this.pnlButtonWrapper.ResumeLayout(false);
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
            this.ResumeLayout(false);
        }
    }
}
