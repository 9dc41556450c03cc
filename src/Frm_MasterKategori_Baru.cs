/*
 * Manages category master data on one form. It loads the Kategori table into an in-memory
 * DataTable through DatabaseHelper and slices that table into grid pages by hand, with the page
 * size taken from the grid's height. Typing in the search box reloads the table with a
 * case-insensitive filter after a short pause. Edit and delete buttons in each row either open an
 * in-form popup panel or hard-delete the row after confirmation. One popup serves both add and
 * edit: editKategoriID set to 0 means insert, any other value means update. KunciWarnaHeader is
 * re-run after many events to reapply the fixed colours, title font and icon.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using MaterialSkin.Controls;
using GalsaNo.Helpers;
using Npgsql;

namespace GalsaNo
{
    public partial class Frm_MasterKategori_Baru : MaterialForm
    {
        // --- VARIABEL LOGIKA ---
        private int editKategoriID = 0;
        /// <summary>
        /// Restarted on every keystroke in the search box, so the query only runs once typing has
        /// paused for its interval.
        /// </summary>
        private System.Windows.Forms.Timer searchTimer;
        /// <summary>
        /// The current page is 1-based. pageSize starts at 15 but is replaced by
        /// HitungUkuranPaginasi as soon as the form loads.
        /// </summary>
        private int currentPage = 1;
        private int pageSize = 15;
        /// <summary>
        /// Always equals dtLengkap.Rows.Count after a load. The paging buttons use it to work out
        /// the total number of pages.
        /// </summary>
        private int totalRecords = 0;
        /// <summary>
        /// Holds the full result of the last query. TampilkanHalaman only slices this table, so
        /// moving between pages never goes back to the database.
        /// </summary>
        private System.Data.DataTable dtLengkap;

        // --- API GDI UNTUK SUDUT MELENGKUNG ---
        [DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        private static extern IntPtr CreateRoundRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse);

        /// <summary>
        /// Used in PosisiPopupTengah to release the GDI region handle once a Region has been built
        /// from it.
        /// </summary>
        [DllImport("Gdi32.dll", EntryPoint = "DeleteObject")]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// Blocks BtnSimpan_Click from running again while an earlier save is still awaiting. It is
        /// set after validation passes and cleared in the finally block.
        /// </summary>
        private bool sedangMenyimpan = false;

        public Frm_MasterKategori_Baru()
        {
            // Must run first, because every later line hooks events on, or restyles, controls that
            // it creates.
            InitializeComponent();

            // --- ANTIDOTE FONT HANTU JUDUL ---
            System.Drawing.Font fontJudulTetap = new System.Drawing.Font("Roboto", 18, System.Drawing.FontStyle.Bold);
            this.lblTitle.Font = fontJudulTetap;
            // Whenever the title's size or style drifts from 18pt Bold, the handler puts back the
            // same Font instance. Once reassigned, the condition is false, so the handler does not
            // recurse.
            this.lblTitle.FontChanged += (s, e) =>
            {
                if (this.lblTitle.Font.Size != 18 || this.lblTitle.Font.Style != System.Drawing.FontStyle.Bold) this.lblTitle.Font = fontJudulTetap;
            };

            // --- SETTINGAN FORM ---
            this.FormStyle = MaterialSkin.Controls.MaterialForm.FormStyles.StatusAndActionBar_None;
            // Zero padding lets pnlMainBackground fill the whole client area.
            this.Padding = new Padding(0);

            // 1. Anti-Hitam saat form aktif
            this.VisibleChanged += (s, e) => { if (this.Visible) KunciWarnaHeader(); };
            // Activating or leaving the form reapplies the palette, as showing it does.
            this.Activated += (s, e) => KunciWarnaHeader();
            this.Deactivate += (s, e) => KunciWarnaHeader();

            // 2. Responsif Baris
            this.SizeChanged += (s, e) => {
                // The page size is recomputed before redrawing, so the current page is shown with
                // the new row count. TampilkanHalaman clamps the page if the resize leaves fewer
                // pages. dtLengkap is null until the first load.
                HitungUkuranPaginasi();
                if (dtLengkap != null) TampilkanHalaman(currentPage);
                PosisiPopupTengah();
                KunciWarnaHeader();
            };

            // --- EVENT HANDLERS ---
            this.btnTambahKategori.Click += BtnTambahKategori_Click;
            this.btnSimpan.Click += BtnSimpan_Click;
            this.btnBatal.Click += BtnBatal_Click;
            // Pressing Enter in the name box starts a save.
            this.txtNamaKategori.KeyDown += TxtNamaKategori_KeyDown; // Ditaruh di baris form utama!

            // EVENT PAGINASI
            this.btnNext.Click += (s, e) => {
                // Example: 31 records with pageSize 13 gives Ceiling(2.38) = 3 pages, so Next
                // stops at page 3. With 0 records, totalPages is 0 and Next does nothing.
                int totalPages = (int)Math.Ceiling((double)totalRecords / pageSize);
                if (currentPage < totalPages) { currentPage++; TampilkanHalaman(currentPage); }
            };
            this.btnPrev.Click += (s, e) => {
                // Prev stops at page 1.
                if (currentPage > 1) { currentPage--; TampilkanHalaman(currentPage); }
            };
            this.txtHalaman.KeyDown += (s, e) => {
                if (e.KeyCode == Keys.Enter)
                {
                    // Text that is not a number is left as typed. A number outside 1..totalPages
                    // puts back the current page. Example: 12 records with pageSize 13 gives one
                    // page, so typing 2 reverts to "1".
                    if (int.TryParse(this.txtHalaman.Text, out int pageInput))
                    {
                        int totalPages = (int)Math.Ceiling((double)totalRecords / pageSize);
                        if (pageInput >= 1 && pageInput <= totalPages) { currentPage = pageInput; TampilkanHalaman(currentPage); }
                        else this.txtHalaman.Text = currentPage.ToString();
                    }
                }
            };

            // LAPIS 1: LOAD FORM UTAMA
            this.Load += Frm_MasterKategori_Baru_Load;
            this.searchTimer = new System.Windows.Forms.Timer();
            this.searchTimer.Interval = 300;
            this.Disposed += delegate { searchTimer.Dispose(); }; // Mono: the search box rewritten as the form closes must not start a search on a disposed grid.
            // Each tick runs one search and then stops the timer.
            this.searchTimer.Tick += this.SearchTimer_Tick;

            // Handles the Edit and Hapus button columns added in SetupGridAesthetic.
            this.dgvData.CellContentClick += dgvData_CellContentClick;

            // --- SETTING PLACEHOLDER TEKS ABU-ABU OTOMATIS ---
            this.txtCari.Text = "🔍 Cari Nama Kategori...";
            this.txtCari.ForeColor = System.Drawing.Color.Gray;

            // Clears the box only while it still shows the placeholder. Setting it to "" fires
            // TextChanged, which starts the timer and reloads the unfiltered list.
            this.txtCari.GotFocus += (s, e) => {
                if (this.txtCari.Text == "🔍 Cari Nama Kategori...")
                {
                    this.txtCari.Text = "";
                    this.txtCari.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55); // Warna ketik hitam
                }
            };

            // A blank box gets the placeholder back on blur. The TextChanged guard below stops
            // this from starting a search.
            this.txtCari.LostFocus += (s, e) => {
                if (string.IsNullOrWhiteSpace(this.txtCari.Text))
                {
                    this.txtCari.Text = "🔍 Cari Nama Kategori...";
                    this.txtCari.ForeColor = System.Drawing.Color.Gray; // Balikin abu-abu
                }
            };

            this.txtCari.TextChanged += (s, e) => {
                if (this.txtCari.Text != "🔍 Cari Nama Kategori...")
                {
                    // Stopping before starting resets the countdown, so only the last keystroke of
                    // a burst triggers the query.
                    this.searchTimer.Stop();
                    this.searchTimer.Start();
                }
            };
        }
        private void TxtNamaKategori_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Suppressing the key press keeps the Enter character and the system beep away
                // from the TextBox.
                e.Handled = true; // Mencegah tombol aneh bunyi
                e.SuppressKeyPress = true; // Mencegah kursor klik-klik aneh
                // Goes through the same click handler as the button, so validation and the
                // sedangMenyimpan guard still apply.
                this.btnSimpan.PerformClick(); // Langsung panggil perintah klik tombol simpan
            }
        }
        private void Frm_MasterKategori_Baru_Load(object sender, EventArgs e)
        {
            // Order matters: the grid columns must exist before TarikSemuaDataTabel adds rows by
            // position, and the page size must be known before the first page is drawn.
            this.SetupGridAesthetic();
            this.SetupModernPanels();
            this.ResetForm();
            this.HitungUkuranPaginasi();
            // With no keyword, this loads every category.
            this.TarikSemuaDataTabel();
            this.KunciWarnaHeader();
            this.PosisiPopupTengah();

            // Judul selalu Roboto Bold 18pt + ikon 48px
            this.lblTitle.Text = "         Data Kategori";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // If the icon is missing or cannot be read, the error is swallowed and the title stays
            // text-only.
            try
            {
                string iconPath = System.IO.Path.Combine(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Icons"), "icon_kategori.png");
                if (System.IO.File.Exists(iconPath))
                {
                    var original = System.Drawing.Image.FromFile(iconPath);
                    this.lblTitle.Image = new System.Drawing.Bitmap(original, new System.Drawing.Size(48, 48));
                }
            }
            catch { }

            // Leaving no control focused stops the search box from taking focus at startup, which
            // would clear its placeholder through GotFocus.
            this.ActiveControl = null;
        }

        // ====================================================================
        // [MESIN LOGIKA PAGINASI KATEGORI] - Hitung jatah baris otomatis
        // ====================================================================
        private void HitungUkuranPaginasi()
        {
            // Example: a grid 569px high with the 45px header gives 524 / 42 = 12 rows per page.
            // The 42 must match RowTemplate.Height. If the body is no taller than one row, the
            // previous pageSize is kept.
            int tinggiBodyJalanan = this.dgvData.Height - this.dgvData.ColumnHeadersHeight;
            int tinggiBarisSatuan = 42;
            if (tinggiBodyJalanan > tinggiBarisSatuan)
            {
                this.pageSize = tinggiBodyJalanan / tinggiBarisSatuan;
                if (this.pageSize < 1) this.pageSize = 1;
            }
        }

        private void TarikSemuaDataTabel(string keyword = "")
        {
            // The placeholder counts as no filter.
            if (keyword == "🔍 Cari Nama Kategori...") keyword = "";

            // The always-true condition lets the optional filter be appended with AND.
            string sql = "SELECT KategoriID, Nama_Kategori FROM Kategori WHERE 1=1";
            NpgsqlParameter[] cariParams = null;
            if (!string.IsNullOrEmpty(keyword))
            {
                sql += " AND Nama_Kategori ILIKE @keyword";
                // Wrapping the keyword in % makes ILIKE match it anywhere in the name, ignoring
                // case. The value travels as a parameter; cariParams stays null when there is no
                // keyword.
                cariParams = new NpgsqlParameter[] { new NpgsqlParameter("@keyword", "%" + keyword + "%") };
            }
            sql += " ORDER BY Nama_Kategori ASC";

            dtLengkap = DatabaseHelper.ExecuteQuery(sql, cariParams);
            totalRecords = dtLengkap.Rows.Count;
            // Every reload, including each search, returns to page 1.
            currentPage = 1;

            HitungUkuranPaginasi();
            TampilkanHalaman(currentPage);
        }

        private void TampilkanHalaman(int page)
        {
            // Rows are cleared first, so an empty result leaves an empty grid.
            dgvData.Rows.Clear();
            // With no records, the labels still read page 1 "dari 1", and the function returns
            // before any paging arithmetic.
            if (totalRecords == 0)
            {
                this.lblDari.Text = "dari 1";
                this.txtHalaman.Text = "1";
                this.lblPaginationInfo.Text = "Menampilkan 0 data";
                return;
            }

            // Clamps the requested page. Example: 30 records with pageSize 12 gives 3 pages. Page
            // 3 gives startIndex 24 and endIndex 36, capped to 30, so the label reads "Menampilkan
            // 25-30 dari 30 kategori".
            int totalPages = (int)Math.Ceiling((double)totalRecords / pageSize);
            if (page > totalPages) page = totalPages;
            if (page < 1) page = 1;

            int startIndex = (page - 1) * pageSize;
            int endIndex = startIndex + pageSize;
            if (endIndex > totalRecords) endIndex = totalRecords;

            for (int i = startIndex; i < endIndex; i++)
            {
                DataRow row = dtLengkap.Rows[i];
                // Values are added by position and must follow the column order NAMA, ID from
                // SetupGridAesthetic. The EDIT and HAPUS cells stay empty and are drawn by
                // DgvData_CellPainting.
                int rowIndex = dgvData.Rows.Add(
                    row["Nama_Kategori"].ToString(),
                    row["KategoriID"].ToString()
                );

                // Striping follows i, the index in dtLengkap, not the grid row. With an even
                // pageSize every page starts grey; with an odd one, pages alternate their first
                // colour.
                if (i % 2 == 0) dgvData.Rows[rowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
                else dgvData.Rows[rowIndex].DefaultCellStyle.BackColor = System.Drawing.Color.White;
            }

            this.txtHalaman.Text = page.ToString();
            this.lblDari.Text = "dari " + totalPages.ToString();
            this.lblPaginationInfo.Text = $"Menampilkan {startIndex + 1}-{endIndex} dari {totalRecords} kategori";

            // Clearing the selection and current cell keeps any row from showing as highlighted
            // after a redraw.
            this.dgvData.ClearSelection();
            this.dgvData.CurrentCell = null;
        }

        private void SearchTimer_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the timer one-shot. The raw text is passed on, and
            // TarikSemuaDataTabel filters out the placeholder.
            this.searchTimer.Stop();
            this.TarikSemuaDataTabel(this.txtCari.Text);
        }

        // ====================================================================
        // RENDER ANTI-HITAM & PALET CAT PERMANEN STANDAR FORM APLIKASI
        // ====================================================================
        public void KunciWarnaHeader()
        {
            // 1. Kunci Warna Dasar Form & Panel Utama agar seragam abu-abu muda
            this.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            // Called after activation, resize, cancel, delete and every save attempt. It reapplies
            // every background, the title font and icon, the popup colours and the button types in
            // one pass.
            this.pnlMainBackground.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            this.tableLayoutPanelHeader.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            this.pnlSearchWrapper.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            this.pnlHeaderSpacer.BackColor = System.Drawing.Color.Transparent; // Spacer pemisah Grid tetap transparan

            // 2. Jalanan Grid & Panel Putih Total
            this.pnlGridContainer.BackColor = System.Drawing.Color.White;
            this.pnlGridFooter.BackColor = System.Drawing.Color.White;
            this.pnlPagingControls.BackColor = System.Drawing.Color.White;
            this.dgvData.BackgroundColor = System.Drawing.Color.White;
            this.lblPaginationInfo.BackColor = System.Drawing.Color.White;

            // 3. Judul & Ikon Full-Width - Transparan dan Render Ulang Konsisten
            this.lblTitle.BackColor = System.Drawing.Color.Transparent;

            // Paksa Render Ulang Konsisten Setiap Kali Diaktifkan
            this.lblTitle.Text = "         Data Kategori";
            // A new Font with the same size and style passes the FontChanged check in the
            // constructor, so that handler leaves it alone.
            this.lblTitle.Font = new System.Drawing.Font("Roboto", 18, System.Drawing.FontStyle.Bold);
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;

            try
            {
                string iconPath = System.IO.Path.Combine(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Icons"), "icon_kategori.png");
                if (System.IO.File.Exists(iconPath))
                {
                    // The file is loaded inside using, and only a resized copy is kept. The
                    // previous icon is disposed after the new one is assigned, so the label never
                    // shows a disposed image.
                    using (var original = System.Drawing.Image.FromFile(iconPath))
                    {
                        System.Drawing.Image iconLama = this.lblTitle.Image;
                        this.lblTitle.Image = new System.Drawing.Bitmap(original, new System.Drawing.Size(48, 48));
                        if (iconLama != null) iconLama.Dispose();
                    }
                }
            }
            catch { }

            // 4. Kunci Warna Popup Tambah/Edit Biru & Safe Null Check
            this.pnlPopupContainer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.pnlPopupContainer.BackColor = System.Drawing.Color.White;
            // This blue replaces the dark header colour set at design time. Load calls this
            // method, so the blue is what appears.
            this.pnlPopupHeader.BackColor = System.Drawing.Color.FromArgb(34, 113, 177);
            this.lblPopupTitle.ForeColor = System.Drawing.Color.White;
            this.lblPopupTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblPopupTitle.Font = new System.Drawing.Font("Segoe UI", 16, System.Drawing.FontStyle.Bold);
            this.pnlPopupBody.BackColor = System.Drawing.Color.White;
            this.pnlPopupFooter.BackColor = System.Drawing.Color.FromArgb(248, 249, 250);

            // The null checks let the method run even if these wrapper panels are missing.
            if (this.pnlBorderNamaKategori != null) this.pnlBorderNamaKategori.BackColor = System.Drawing.Color.White;
            if (this.pnlBorderCariHeader != null) this.pnlBorderCariHeader.BackColor = System.Drawing.Color.White;
            if (this.pnlWrapCariHeader != null) this.pnlWrapCariHeader.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);

            this.txtNamaKategori.BackColor = System.Drawing.Color.White;
            this.txtCari.BackColor = System.Drawing.Color.White;
            // Button types are reset together with the colours.
            this.btnTambahKategori.Type = MaterialButton.MaterialButtonType.Contained;
            this.btnSimpan.Type = MaterialButton.MaterialButtonType.Contained;
            this.btnBatal.Type = MaterialButton.MaterialButtonType.Outlined;
        }

        /// <summary>
        /// Gives each bordered panel that contains a TextBox a hand-drawn rounded outline. The
        /// outline is blue and 2px while the box has focus, otherwise grey and 1px. Clicking the
        /// panel's padding moves focus into its box.
        /// </summary>
        private void SetupModernPanels()
        {
            System.Windows.Forms.Panel[] inputWraps = new System.Windows.Forms.Panel[]
                { this.pnlBorderCariHeader, this.pnlBorderNamaKategori };
            foreach (var pnl in inputWraps)
            {
                var txt = pnl.Controls.OfType<System.Windows.Forms.TextBox>().FirstOrDefault();
                if (txt != null)
                {
                    pnl.Paint += (s, e) =>
                    {
                        e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        e.Graphics.Clear(System.Drawing.Color.White);
                        System.Drawing.Color borderColor = txt.Focused ? System.Drawing.Color.FromArgb(41, 128, 185) : System.Drawing.Color.FromArgb(204, 204, 204);
                        int thickness = txt.Focused ? 2 : 1;
                        using (var path = new System.Drawing.Drawing2D.GraphicsPath())
                        {
                            int radius = 8;
                            // The rectangle is inset to keep the pen inside the panel. For a
                            // 538x40 panel it is (1,1,534,36), with 8px arcs at the four corners.
                            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(1, 1, pnl.Width - 4, pnl.Height - 4);
                            path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                            path.AddArc(rect.Right - radius, rect.Y, radius, radius, 270, 90);
                            path.AddArc(rect.Right - radius, rect.Bottom - radius, radius, radius, 0, 90);
                            path.AddArc(rect.X, rect.Bottom - radius, radius, radius, 90, 90);
                            path.CloseFigure();
                            using (var pen = new System.Drawing.Pen(borderColor, thickness))
                            {
                                e.Graphics.DrawPath(pen, path);
                            }
                        }
                    };
                    // Focus changes invalidate the panel so the Paint handler redraws the border
                    // with the new colour and thickness.
                    txt.GotFocus += (s, e) => pnl.Invalidate();
                    txt.LostFocus += (s, e) => pnl.Invalidate();
                    pnl.Click += (s, e) => txt.Focus();
                }
            }
        }

        /// <summary>
        /// Centres the popup and clips it to rounded corners.
        /// </summary>
        private void PosisiPopupTengah()
        {
            if (this.pnlPopupContainer != null && this.Width > 0 && this.Height > 0)
            {
                // Tinggi diset fix 230px agar Tombol Simpan senada sejajar dengan Nama Kategori
                this.pnlPopupContainer.Size = new System.Drawing.Size(600, 230);
                // On a form shorter than 290px, the popup shrinks to leave 60px.
                if (this.pnlPopupContainer.Height > this.Height - 60) this.pnlPopupContainer.Height = this.Height - 60;

                // Example: a 1024x768 form gives Left (1024-600)/2 = 212 and Top (768-230)/2 =
                // 269.
                this.pnlPopupContainer.Left = (this.Width - this.pnlPopupContainer.Width) / 2;
                this.pnlPopupContainer.Top = (this.Height - this.pnlPopupContainer.Height) / 2;

                // Membentuk tepi melengkung halus
                IntPtr hRgn = CreateRoundRectRgn(0, 0, this.pnlPopupContainer.Width + 1, this.pnlPopupContainer.Height + 1, 15, 15);
                this.pnlPopupContainer.Region = System.Drawing.Region.FromHrgn(hRgn);
                // The handle is freed once the Region has been built from it.
                DeleteObject(hRgn);
            }
        }

        /// <summary>
        /// ResetForm sets editKategoriID to 0, so the next save inserts. DoEvents lets the popup
        /// paint before the 100ms delay, after which focus moves into the name box. The grid and
        /// header stay disabled until BtnBatal_Click enables them again.
        /// </summary>
        private async void BtnTambahKategori_Click(object sender, EventArgs e)
        {
            this.ResetForm();
            this.lblPopupTitle.Text = "Tambah Kategori Baru";
            this.lblPopupTitle.ForeColor = System.Drawing.Color.White;
            this.PosisiPopupTengah();
            this.pnlPopupContainer.Visible = true;
            this.pnlPopupContainer.BringToFront();
            System.Windows.Forms.Application.DoEvents();

            await System.Threading.Tasks.Task.Delay(100);
            this.ActiveControl = this.txtNamaKategori;
            this.txtNamaKategori.Focus();
            this.txtNamaKategori.Select();

            this.pnlGridContainer.Enabled = false;
            this.tableLayoutPanelHeader.Enabled = false;
        }
        /// <summary>
        /// The caller has already set editKategoriID, and ResetForm is not called here, so the ID
        /// survives into BtnSimpan_Click. If the row no longer exists, no popup opens.
        /// </summary>
        private async void BukaPopupEdit(int kategoriID)
        {
            var dt = DatabaseHelper.ExecuteQuery($"SELECT * FROM Kategori WHERE KategoriID = {kategoriID}");
            if (dt.Rows.Count > 0)
            {
                var row = dt.Rows[0];
                this.txtNamaKategori.Text = row["Nama_Kategori"].ToString();

                this.lblPopupTitle.Text = "Edit Detail Kategori";
                this.lblPopupTitle.ForeColor = System.Drawing.Color.White;
                this.btnSimpan.Text = "🔄 UPDATE";
                this.PosisiPopupTengah();
                this.pnlPopupContainer.Visible = true;
                this.pnlPopupContainer.BringToFront();
                System.Windows.Forms.Application.DoEvents();

                await System.Threading.Tasks.Task.Delay(100);
                this.ActiveControl = this.txtNamaKategori;
                this.txtNamaKategori.Focus();
                this.txtNamaKategori.Select();

                this.pnlGridContainer.Enabled = false;
                this.tableLayoutPanelHeader.Enabled = false;
            }
        }

        /// <summary>
        /// Also triggered by PerformClick after a successful save. The name box is not cleared
        /// here; ResetForm does that on the next add.
        /// </summary>
        private void BtnBatal_Click(object sender, EventArgs e)
        {
            this.pnlPopupContainer.Visible = false;
            this.pnlGridContainer.Enabled = true;
            this.tableLayoutPanelHeader.Enabled = true;
            this.KunciWarnaHeader();
        }

        /// <summary>
        /// Puts the popup back into add mode: ID 0, empty name, save label.
        /// </summary>
        private void ResetForm()
        {
            this.editKategoriID = 0;
            this.txtNamaKategori.Clear();
            this.btnSimpan.Text = "💾 SIMPAN";
        }

        private void dgvData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative row index means the header row, so the click is ignored.
            if (e.RowIndex < 0) return;

            // The ID is read from the hidden ID column on every content click, including clicks on
            // the name, before the column is checked.
            this.editKategoriID = int.Parse(dgvData.Rows[e.RowIndex].Cells["ID"].Value.ToString());

            if (e.ColumnIndex == dgvData.Columns["EDIT"].Index)
            {
                BukaPopupEdit(editKategoriID);
            }
            // ANTIDOTE HARD DELETE KATEGORI
            else if (e.ColumnIndex == dgvData.Columns["HAPUS"].Index)
            {
                string namaEntitasLog = dgvData.Rows[e.RowIndex].Cells["NAMA"].Value.ToString();

                // Only Yes deletes. Both branches reapply the palette once the dialog has closed.
                if (MessageBox.Show("Yakin mau MENGHAPUS PERMANEN kategori '" + namaEntitasLog + "'?\n\n⚠️ Peringatan: Data yang dihapus tidak bisa dikembalikan!", "Konfirmasi Hard Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    // Deletes by ID and logs using the name captured before the reload. The reload
                    // keeps the current search text.
                    DatabaseHelper.ExecuteNonQuery($"DELETE FROM Kategori WHERE KategoriID = {editKategoriID}");
                    DatabaseHelper.CatatLog("HAPUS", "MASTER KATEGORI", $"Menghapus permanen kategori: {namaEntitasLog}");

                    new MaterialSkin.Controls.MaterialSnackBar("Data Kategori Berhasil Dihapus Permanen!", "OK").Show(this);
                    TarikSemuaDataTabel(txtCari.Text);
                    KunciWarnaHeader();
                }
                else KunciWarnaHeader();
            }
        }

        private async void BtnSimpan_Click(object sender, EventArgs e)
        {
            // Checks run in order: re-entry, empty name, then duplicates. Each failed check
            // returns before the progress bar is shown.
            if (sedangMenyimpan) return;
            if (string.IsNullOrWhiteSpace(txtNamaKategori.Text))
            {
                new MaterialSkin.Controls.MaterialSnackBar("Nama Kategori Wajib Diisi!", "OK").Show(this);
                txtNamaKategori.Focus();
                return;
            }

            // The trimmed name is used for both the duplicate check and the save.
            // IsNullOrWhiteSpace above guarantees it is not empty.
            string namaKategori = txtNamaKategori.Text.Trim();

            // 🛡️ ANTIDOTE 1: DUPLICATE CHECK (Cegah Kategori Kembar)
            var dtCek = DatabaseHelper.ExecuteQuery($"SELECT KategoriID FROM Kategori WHERE Nama_Kategori ILIKE @nama AND KategoriID != {editKategoriID}", new NpgsqlParameter[] { new NpgsqlParameter("@nama", namaKategori) });
            // The case-insensitive match skips the row being edited, so saving an unchanged name,
            // or only changing its case, is not reported as a duplicate.
            if (dtCek.Rows.Count > 0)
            {
                MessageBox.Show("Kategori ini sudah ada di database!", "Duplikat Terdeteksi", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtNamaKategori.Focus();
                txtNamaKategori.SelectAll();
                KunciWarnaHeader();
                return;
            }

            // The flag and progress bar are set only after validation passes. The short delay lets
            // the bar paint before the synchronous database calls.
            sedangMenyimpan = true;
            progressBarSave.Visible = true;
            await System.Threading.Tasks.Task.Delay(100);

            try
            {
                // 🛡️ PARAMETERIZED REAL SECURE: Anti SQL Injection
                NpgsqlParameter[] parameters = {
            new NpgsqlParameter("@nama", namaKategori),
            new NpgsqlParameter("@id", editKategoriID)
        };

                // Filled by whichever branch runs and written to the log after both.
                string actionLog = ""; string descLog = "";

                // An ID of 0 means add mode. The same parameter array is reused, and the INSERT
                // ignores @id.
                if (editKategoriID == 0)
                {
                    DatabaseHelper.ExecuteNonQuery("INSERT INTO Kategori (Nama_Kategori) VALUES (@nama)", parameters);
                    actionLog = "TAMBAH";
                    descLog = "Menambah master kategori baru: " + namaKategori;
                }
                else
                {
                    // 🛡️ ANTIDOTE 2: DIFF LOGGING (Cuma catat yang berubah doang)
                    string diffLog = "";
                    // The old row is read before the UPDATE, so the diff shows the previous name.
                    // Example: "Nama (Makanan ➔ Minuman)". If the name is unchanged, only
                    // "Mengedit kategori." is logged.
                    var dtOld = DatabaseHelper.ExecuteQuery($"SELECT * FROM Kategori WHERE KategoriID = {editKategoriID}");
                    if (dtOld.Rows.Count > 0)
                    {
                        var oldRow = dtOld.Rows[0];
                        if (oldRow["Nama_Kategori"].ToString() != namaKategori) diffLog += $"Nama ({oldRow["Nama_Kategori"]} ➔ {namaKategori})";
                    }

                    actionLog = "EDIT";
                    descLog = "Mengedit kategori.";
                    if (!string.IsNullOrEmpty(diffLog)) descLog += " Perubahan: " + diffLog;

                    DatabaseHelper.ExecuteNonQuery("UPDATE Kategori SET Nama_Kategori = @nama WHERE KategoriID = @id", parameters);
                }

                DatabaseHelper.CatatLog(actionLog, "MASTER KATEGORI", descLog);
                new MaterialSkin.Controls.MaterialSnackBar("Data Kategori Berhasil Disimpan!", "OK").Show(this);

                // Clicking Batal closes the popup and re-enables the grid before the reload.
                btnBatal.PerformClick();
                TarikSemuaDataTabel(txtCari.Text);
            }
            catch (Exception ex)
            {
                // On failure the popup stays open with the typed name, so the save can be retried.
                MessageBox.Show("Gagal Simpan: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on every path after validation, so the flag always clears and the bar
                // always hides.
                progressBarSave.Visible = false;
                sedangMenyimpan = false;
                KunciWarnaHeader();
            }
        }

        // Kolom grid, tombol aksi, dan header kolom abu-abu gelap
        private void SetupGridAesthetic()
        {
            // Columns are rebuilt from scratch in the order NAMA, ID, EDIT, HAPUS.
            // TampilkanHalaman adds values by that order, and the click and paint handlers look
            // columns up by these names.
            this.dgvData.Columns.Clear();
            this.dgvData.AutoGenerateColumns = false;
            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.ReadOnly = true;

            this.dgvData.Columns.Add("NAMA", "Nama Kategori");
            this.dgvData.Columns["NAMA"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.dgvData.Columns["NAMA"].MinimumWidth = 200;

            this.dgvData.Columns.Add("ID", "KategoriID");
            this.dgvData.Columns["ID"].Visible = false;

            DataGridViewButtonColumn btnEdit = new DataGridViewButtonColumn
            {
                Name = "EDIT",
                HeaderText = "Edit",
                Width = 65,
            };
            dgvData.Columns.Add(btnEdit);

            DataGridViewButtonColumn btnHapus = new DataGridViewButtonColumn
            {
                Name = "HAPUS",
                HeaderText = "Hapus",
                Width = 65,
            };
            dgvData.Columns.Add(btnHapus);

            this.dgvData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvData.BackgroundColor = System.Drawing.Color.White;
            this.dgvData.EnableHeadersVisualStyles = false;
            this.dgvData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvData.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.dgvData.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;

            this.dgvData.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(44, 51, 56);
            this.dgvData.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.White;
            this.dgvData.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            // HitungUkuranPaginasi subtracts this 45px header height.
            this.dgvData.ColumnHeadersHeight = 45;

            this.dgvData.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            this.dgvData.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(230, 240, 250);
            this.dgvData.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            this.dgvData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvData.DefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 10F);
            // Must match the 42px row height assumed in HitungUkuranPaginasi.
            this.dgvData.RowTemplate.Height = 42;
            this.dgvData.RowHeadersVisible = false;
            this.dgvData.GridColor = System.Drawing.Color.FromArgb(220, 225, 230);

            // Removing before adding keeps the handler attached once, even if this method runs
            // again.
            this.dgvData.CellPainting -= new DataGridViewCellPaintingEventHandler(DgvData_CellPainting);
            this.dgvData.CellPainting += new DataGridViewCellPaintingEventHandler(DgvData_CellPainting);
        }

        private void DgvData_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // --- PENGECATAN HEADER KOLOM NORMAL (ROW -1) ---
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                // Draws the default header, then a semi-transparent white divider inset 10px top
                // and bottom. The last column, HAPUS, gets no divider.
                e.PaintBackground(e.CellBounds, true);
                e.PaintContent(e.CellBounds);

                // Garis pemisah vertikal putih antar kolom header
                if (e.ColumnIndex < dgvData.Columns.Count - 1)
                {
                    using (var pen = new Pen(Color.FromArgb(150, 255, 255, 255), 1f))
                    {
                        int x = e.CellBounds.Right - 1;
                        int y1 = e.CellBounds.Top + 10;
                        int y2 = e.CellBounds.Bottom - 10;
                        e.Graphics.DrawLine(pen, x, y1, x, y2);
                    }
                }
                e.Handled = true;
                return;
            }

            // Other negative rows are left to default painting.
            if (e.RowIndex < 0) return;

            // --- PENGECATAN DATA TEKS NAMA KATEGORI STANDAR ---
            if (e.ColumnIndex == dgvData.Columns["NAMA"].Index)
            {
                // Every part is painted except the focus rectangle, so name cells never show a
                // dotted focus frame.
                e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.SelectionBackground);
                e.Handled = true;
            }

            // --- PENGECATAN SANGKAR TOMBOL EDIT & HAPUS FLAT NEON DINAMIS ---
            else if (e.ColumnIndex == dgvData.Columns["EDIT"].Index || e.ColumnIndex == dgvData.Columns["HAPUS"].Index)
            {
                // The standard button is not drawn; a rounded fill replaces it. The fill is inset
                // 10px on each side and 9px top and bottom, so a 65x42 cell gets a 45x24 button:
                // blue with a pencil for Edit, red with a bin for Hapus.
                e.PaintBackground(e.CellBounds, true);
                System.Drawing.Rectangle btnRect = new System.Drawing.Rectangle(e.CellBounds.X + 10, e.CellBounds.Y + 9, e.CellBounds.Width - 20, e.CellBounds.Height - 18);
                System.Drawing.Color btnColor = (e.ColumnIndex == dgvData.Columns["EDIT"].Index) ? System.Drawing.Color.FromArgb(33, 150, 243) : System.Drawing.Color.FromArgb(220, 53, 69);
                string btnText = (e.ColumnIndex == dgvData.Columns["EDIT"].Index) ? "✏️" : "🗑️";

                using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
                {
                    int radius = 6;
                    path.AddArc(btnRect.X, btnRect.Y, radius, radius, 180, 90);
                    path.AddArc(btnRect.Right - radius, btnRect.Y, radius, radius, 270, 90);
                    path.AddArc(btnRect.Right - radius, btnRect.Bottom - radius, radius, radius, 0, 90);
                    path.AddArc(btnRect.X, btnRect.Bottom - radius, radius, radius, 90, 90);
                    path.CloseFigure();

                    e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(btnColor))
                    {
                        e.Graphics.FillPath(brush, path);
                    }
                }

                System.Windows.Forms.TextRenderer.DrawText(e.Graphics, btnText, new System.Drawing.Font("Segoe UI Emoji", 9.5F), btnRect, System.Drawing.Color.White, System.Windows.Forms.TextFormatFlags.HorizontalCenter | System.Windows.Forms.TextFormatFlags.VerticalCenter);
                // The cell border is painted last so the horizontal grid line stays over the fill.
                e.Paint(e.CellBounds, System.Windows.Forms.DataGridViewPaintParts.Border);
                e.Handled = true;
            }
        }
    }
}
