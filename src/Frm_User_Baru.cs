/*
 * Manages user accounts on one screen. The full result of a query on the Users table is kept in a
 * DataTable, and one page of it at a time is shown in a custom-painted grid whose page size
 * follows the grid's height. Typing in the search box restarts a 300 ms timer, and its tick
 * reloads the table with an ILIKE filter. Each row's edit and delete buttons either open a shared
 * popup or delete after confirmation. Saving checks required fields, keeps at least one ADMIN,
 * verifies the old password and rejects duplicate usernames before it inserts or updates and
 * writes a log entry.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Npgsql;
using GalsaNo.Helpers;
using System.Linq;
using System.Threading.Tasks;
using System.IO; // Tambahan untuk memeriksa file ikon

namespace GalsaNo
{
    public partial class Frm_User_Baru : MaterialSkin.Controls.MaterialForm
    {
        /// <summary>
        /// Zero means the popup is in add mode; any other value is the UserID being edited or
        /// deleted. It is set by grid clicks and reset by ResetForm, and BtnSimpan_Click chooses
        /// INSERT or UPDATE from it.
        /// </summary>
        private int editUserID = 0;
        /// <summary>
        /// Debounce timer for the search box; it fires once after typing has paused for its
        /// interval.
        /// </summary>
        private Timer searchTimer;

        // Variabel Paginasi & Masal
        private int totalRecords = 0;
        /// <summary>
        /// One-based page number. TampilkanHalaman clamps the page it draws to the available range.
        /// </summary>
        private int currentPage = 1;
        /// <summary>
        /// Rows per page; it stays 15 until HitungUkuranPaginasi recomputes it from the grid
        /// height.
        /// </summary>
        private int pageSize = 15;
        /// <summary>
        /// Holds every row of the last query; pages are sliced from it in memory. It stays null
        /// until the first load.
        /// </summary>
        private DataTable dtLengkap;
        /// <summary>
        /// Password column of the user opened for editing. It is compared with the typed old
        /// password and written back unchanged when the password is not being changed.
        /// </summary>
        private string dbOldPassword = "";

        // Fungsi sakti API Windows untuk memotong kotak jadi bulat secara organik
        [System.Runtime.InteropServices.DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        private static extern IntPtr CreateRoundRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse);

        /// <summary>
        /// Frees the GDI region handle from CreateRoundRectRgn once a Region has been built from
        /// it, so each repositioning does not keep a handle alive.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Gdi32.dll", EntryPoint = "DeleteObject")]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// Wires the form's events; the data is loaded later in the Load handler, after the grid
        /// columns exist.
        /// </summary>
        public Frm_User_Baru()
        {
            // Must run first because every control referenced below is created here.
            InitializeComponent(); // Hanya SATU KALI di awal

            // --- KUNCI FONT JUDUL PERMANEN ---
            Font fontJudulTetap = new Font("Roboto", 18, FontStyle.Bold);
            // Title font is pinned to Roboto 18 bold.
            lblTitle.Font = fontJudulTetap;
            // If anything changes the title font, it is put back. Setting it again raises
            // FontChanged once more, but the condition is then false, so this cannot loop.
            lblTitle.FontChanged += (s, e) =>
            {
                if (lblTitle.Font.Size != 18 || lblTitle.Font.Style != FontStyle.Bold)
                {
                    lblTitle.Font = fontJudulTetap;
                }
            };
            // -----------------------------------

            // --- KUNCI WARNA PERMANEN (ANTI UBAH WARNA HEADER) ---
            this.FormStyle = MaterialSkin.Controls.MaterialForm.FormStyles.StatusAndActionBar_None;
            // Removes the form padding so the content fills the whole form.
            this.Padding = new System.Windows.Forms.Padding(0);

            // Showing, activating or leaving the form all reapply the fixed colors through
            // KunciWarnaHeader.
            this.VisibleChanged += (s, e) => { if (this.Visible) KunciWarnaHeader(); };
            this.Activated += (s, e) => KunciWarnaHeader();
            this.Deactivate += (s, e) => KunciWarnaHeader();
            // ----------------------------------------------------

            this.SizeChanged += (s, e) => {
                // Page size is recomputed before the current page is redrawn, so a taller grid
                // shows more rows at once.
                HitungUkuranPaginasi();
                // dtLengkap is null before the first query, so there is nothing to redraw yet.
                if (dtLengkap != null) TampilkanHalaman(currentPage);
                PosisiPopupTengah();
                KunciWarnaHeader(); // Jaga-jaga adaptif sizing
            };

            this.chkUbahPassword.CheckedChanged += new System.EventHandler(this.ChkUbahPassword_CheckedChanged);
            this.btnTambahUser.Click += new System.EventHandler(this.BtnTambahUser_Click);
            this.btnSimpan.Click += new System.EventHandler(this.BtnSimpan_Click);
            this.btnBatal.Click += new System.EventHandler(this.BtnBatal_Click);

            // Total pages is ceil(totalRecords / pageSize), so 31 records with pageSize 15 give 3
            // pages, and Next stops on page 3.
            this.btnNext.Click += (s, e) => { int tp = (int)Math.Ceiling((double)totalRecords / pageSize); if (currentPage < tp) { currentPage++; TampilkanHalaman(currentPage); } };
            // Prev stops at page 1.
            this.btnPrev.Click += (s, e) => { if (currentPage > 1) { currentPage--; TampilkanHalaman(currentPage); } };
            // Enter jumps to the typed page when it is between 1 and the total page count. An
            // out-of-range number restores the current page text, and non-numeric text is left as
            // typed.
            this.txtHalaman.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter && int.TryParse(txtHalaman.Text, out int p)) { int tp = (int)Math.Ceiling((double)totalRecords / pageSize); if (p >= 1 && p <= tp) { currentPage = p; TampilkanHalaman(currentPage); } else { txtHalaman.Text = currentPage.ToString(); } } };

            // Load runs the initial setup and the first query.
            this.Load += new System.EventHandler(this.Frm_User_Baru_Load);

            // Each TextChanged stops and restarts this timer, so the reload happens only after 300
            // ms without typing.
            searchTimer = new Timer();
            searchTimer.Interval = 300;
            searchTimer.Tick += new System.EventHandler(this.SearchTimer_Tick);
            // A timer still running when the menu swaps the module must not reload a disposed grid.
            this.Disposed += (s, e) => searchTimer.Dispose();

            // Placeholder text. The same literal is compared in GotFocus, TextChanged and
            // TarikSemuaDataTabel, so every copy must stay identical.
            this.txtCari.Text = "🔍 Cari Nama atau Username...";
            this.txtCari.ForeColor = Color.Gray;
            // Clears the placeholder on focus. Clearing it changes the text to empty, which starts
            // the timer and reloads the unfiltered list.
            this.txtCari.GotFocus += (s, e) => { if (this.txtCari.Text == "🔍 Cari Nama atau Username...") { this.txtCari.Text = ""; this.txtCari.ForeColor = Color.FromArgb(31, 41, 55); } };
            // An empty box gets the grey placeholder back when focus leaves.
            this.txtCari.LostFocus += (s, e) => { if (string.IsNullOrWhiteSpace(this.txtCari.Text)) { this.txtCari.Text = "🔍 Cari Nama atau Username..."; this.txtCari.ForeColor = Color.Gray; } };
            // Writing the placeholder back does not start a search; any other text restarts the
            // debounce.
            this.txtCari.TextChanged += (s, e) => { if (this.txtCari.Text != "🔍 Cari Nama atau Username...") { searchTimer.Stop(); searchTimer.Start(); } };

            // Edit and delete clicks on the painted button columns arrive here.
            this.dgvData.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvData_CellContentClick);
        }

        // ==========================================
        // FUNGSI DYNAMIC POSISI POPUP TENGAH & REGION BULAT
        // ==========================================
        private void PosisiPopupTengah()
        {
            // Skipped while the form has no size, for example when it is minimized.
            if (pnlPopupContainer != null && this.Width > 0 && this.Height > 0)
            {
                // Centers the popup; a 1000 px wide form with a 500 px popup gives Left 250.
                pnlPopupContainer.Left = (this.Width - pnlPopupContainer.Width) / 2;
                pnlPopupContainer.Top = (this.Height - pnlPopupContainer.Height) / 2;

                // Memotong sudut menjadi bulat sempurna setiap kali popup pindah posisi/muncul
                IntPtr hRgn = CreateRoundRectRgn(0, 0, pnlPopupContainer.Width + 1, pnlPopupContainer.Height + 1, 15, 15);
                // The old region is kept aside and disposed only after the new one is assigned.
                Region regionLama = pnlPopupContainer.Region;
                pnlPopupContainer.Region = Region.FromHrgn(hRgn);
                // The handle is no longer needed once the Region object exists.
                DeleteObject(hRgn);
                // Disposing the replaced region frees it instead of leaving it for finalization.
                if (regionLama != null) regionLama.Dispose();
            }
        }

        // Fungsi untuk memoles semua kotak input menjadi modern berbentuk bulat (15px) dan tebal
        private void SetupModernPanels()
        {
            // Each listed panel wraps one input control and gets a rounded border drawn around it.
            foreach (Panel pnl in new[] { pnlBorderCariHeader, pnlNama, pnlRole, pnlUsername, pnlPasswordLama, pnlPassword })
            {
                var txt = pnl.Controls.OfType<TextBox>().FirstOrDefault();
                var cmb = pnl.Controls.OfType<ComboBox>().FirstOrDefault();
                // A TextBox is preferred, with the ComboBox as fallback. A panel with neither gets
                // no border or handlers.
                Control inputCtrl = (Control)txt ?? cmb;

                if (inputCtrl != null)
                {
                    if (cmb != null)
                    {
                        // The combo box is flattened and inset 8 px on each side, so its width is
                        // the panel width minus 16.
                        cmb.FlatStyle = FlatStyle.Flat;
                        cmb.Left = 8;
                        cmb.Top = 8;
                        cmb.Width = pnl.Width - 16;
                    }

                    // Draws a rounded border whose color and thickness follow the input's focus:
                    // blue and 2 px when focused, grey and 1 px otherwise.
                    pnl.Paint += (s, e) =>
                    {
                        e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        // Clearing to white first removes any 2 px border left from the focused
                        // state.
                        e.Graphics.Clear(Color.White);

                        Color borderColor = inputCtrl.Focused ? Color.FromArgb(41, 128, 185) : Color.FromArgb(204, 204, 204);
                        int thickness = inputCtrl.Focused ? 2 : 1;

                        using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
                        {
                            int radius = 8;
                            // Inset by 1 px and shrunk by 3, so even the 2 px pen stays inside the
                            // panel's bounds.
                            Rectangle rect = new Rectangle(1, 1, pnl.Width - 3, pnl.Height - 3);

                            // Four corner arcs go clockwise from the top-left. Each arc box is
                            // radius by radius, so every corner curve spans 8 px.
                            path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                            path.AddArc(rect.Right - radius, rect.Y, radius, radius, 270, 90);
                            path.AddArc(rect.Right - radius, rect.Bottom - radius, radius, radius, 0, 90);
                            path.AddArc(rect.X, rect.Bottom - radius, radius, radius, 90, 90);
                            path.CloseFigure();

                            using (Pen pen = new Pen(borderColor, thickness))
                            {
                                e.Graphics.DrawPath(pen, path);
                            }
                        }
                    };

                    // A focus change only repaints, because the Paint handler reads Focused
                    // itself.
                    inputCtrl.GotFocus += (s, e) => pnl.Invalidate();
                    inputCtrl.LostFocus += (s, e) => pnl.Invalidate();
                    // A click on the panel's padding moves focus into its input.
                    pnl.Click += (s, e) => inputCtrl.Focus();
                }
            }
        }

        /// <summary>
        /// The order matters here. Grid columns must exist before rows are added by position, page
        /// size needs the grid and its 45 px header, and the colors and popup position are applied
        /// last.
        /// </summary>
        private void Frm_User_Baru_Load(object sender, EventArgs e)
        {
            SetupModernPanels();
            SetupGridAesthetic();
            HitungUkuranPaginasi();
            TarikSemuaDataTabel();
            KunciWarnaHeader();
            PosisiPopupTengah();
        }

        /// <summary>
        /// Rows are 42 px high, as set by RowTemplate. A 600 px grid with a 45 px header gives 555
        /// / 42 = 13 rows per page. When 42 px or less is free, the previous pageSize is kept.
        /// </summary>
        private void HitungUkuranPaginasi()
        {
            int tinggiKosong = dgvData.Height - dgvData.ColumnHeadersHeight;
            if (tinggiKosong > 42)
            {
                pageSize = tinggiKosong / 42;
                if (pageSize < 1) pageSize = 1;
            }
        }

        /// <summary>
        /// Reloads from the database with an optional name or username filter and always returns to
        /// page 1.
        /// </summary>
        private void TarikSemuaDataTabel(string keyword = "")
        {
            // The placeholder text counts as no filter.
            if (keyword == "🔍 Cari Nama atau Username...") keyword = "";

            // WHERE 1=1 lets the optional filter be appended with AND.
            string q = "SELECT UserID, Nama, Username, Role FROM Users WHERE 1=1";
            NpgsqlParameter[] paramsCari = null;
            if (!string.IsNullOrEmpty(keyword))
            {
                q += " AND (Nama ILIKE @keyword OR Username ILIKE @keyword)";
                // The keyword is passed as a parameter wrapped in %, so "ani" becomes "%ani%" and
                // matches anywhere, case-insensitively, under ILIKE. Any % or _ the user types
                // also acts as a wildcard.
                paramsCari = new[] { new NpgsqlParameter("@keyword", "%" + keyword + "%") };
            }
            q += " ORDER BY Nama ASC";

            dtLengkap = DatabaseHelper.ExecuteQuery(q, paramsCari);
            totalRecords = dtLengkap.Rows.Count;

            // Every reload, including those after a save or delete, shows page 1.
            currentPage = 1;
            HitungUkuranPaginasi();
            TampilkanHalaman(currentPage);
        }

        /// <summary>
        /// Copies one page of dtLengkap into the grid and updates the page box, page count and
        /// range label.
        /// </summary>
        private void TampilkanHalaman(int page)
        {
            dgvData.Rows.Clear();

            // With no rows the labels read page 1 of 1, and the method returns before the page
            // count math.
            if (totalRecords == 0)
            {
                lblDari.Text = "dari 1";
                txtHalaman.Text = "1";
                lblPaginationInfo.Text = "Menampilkan 0 data";
                return;
            }

            // With 31 records, pageSize 15 and page 3: startIndex 30, endIndex 45 capped to 31, so
            // one row is shown and the label reads 31-31 of 31.
            int totalPages = (int)Math.Ceiling((double)totalRecords / pageSize);
            if (page > totalPages) page = totalPages;
            if (page < 1) page = 1;

            int startIndex = (page - 1) * pageSize;
            int endIndex = startIndex + pageSize;
            if (endIndex > totalRecords) endIndex = totalRecords;

            for (int i = startIndex; i < endIndex; i++)
            {
                DataRow row = dtLengkap.Rows[i];

                // Values follow the column order NAMA, USER, ROLE, ID. The button columns stay
                // empty and are drawn by DgvData_CellPainting.
                int idx = dgvData.Rows.Add(
                    row["Nama"].ToString(),
                    row["Username"].ToString(),
                    row["Role"].ToString(),
                    row["UserID"].ToString()
                );

                // Striping uses the absolute row index, not the position on the page. With
                // pageSize 13, page 2 starts at i = 13 and its first row is white.
                if (i % 2 == 0)
                    dgvData.Rows[idx].DefaultCellStyle.BackColor = Color.FromArgb(245, 245, 245);
                else
                    dgvData.Rows[idx].DefaultCellStyle.BackColor = Color.White;
            }

            // The page box shows the clamped page, not necessarily the page that was requested.
            txtHalaman.Text = page.ToString();
            lblDari.Text = "dari " + totalPages.ToString();
            lblPaginationInfo.Text = string.Format("Menampilkan {0}-{1} dari {2} pengguna", startIndex + 1, endIndex, totalRecords);
        }

        // ==========================================
        // KONTROL CHECKBOX UBAH PASSWORD
        // ==========================================
        private void ChkUbahPassword_CheckedChanged(object sender, EventArgs e)
        {
            // Turning on the password change shows the old-password field, moves the new-password
            // block down to 210 and empties both boxes.
            if (chkUbahPassword.Checked)
            {
                pnlWrapPasswordLama.Visible = true;
                // Geser wrap password baru ke bawah agar tidak saling bertabrakan
                pnlWrapPassword.Top = 210;
                lblPassword.Text = "Password Baru (*)";

                // Kosongkan text box untuk keamanan
                txtPasswordLama.Clear();
                txtPassword.Clear();
            }
            else
            {
                // Turning it off hides the old-password field and moves the new-password block
                // back to 130.
                pnlWrapPasswordLama.Visible = false;
                pnlWrapPassword.Top = 130;
                lblPassword.Text = "Password (*)";
            }
        }

        // ==========================================
        // PERBAIKAN TOTAL: GRID UI JADI PUTIH BERSIH
        // ==========================================
        private void SetupGridAesthetic()
        {
            // Rebuilds all columns. Other methods find them by the names NAMA, USER, ROLE, ID,
            // EDIT and HAPUS.
            dgvData.Columns.Clear();
            dgvData.AutoGenerateColumns = false;
            dgvData.AllowUserToAddRows = false;
            dgvData.ReadOnly = true;

            dgvData.Columns.Add("NAMA", "Nama Lengkap");
            dgvData.Columns["NAMA"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvData.Columns["NAMA"].MinimumWidth = 200;

            dgvData.Columns.Add("USER", "Username");
            dgvData.Columns["USER"].Width = 150;

            dgvData.Columns.Add("ROLE", "Hak Akses");
            dgvData.Columns["ROLE"].Width = 150;

            // The hidden ID column carries the UserID that the click handler parses.
            dgvData.Columns.Add("ID", "UserID");
            dgvData.Columns["ID"].Visible = false;

            // Button columns; their cells are painted over by DgvData_CellPainting.
            DataGridViewButtonColumn btnEdit = new DataGridViewButtonColumn();
            btnEdit.Name = "EDIT"; btnEdit.HeaderText = "Edit"; btnEdit.Width = 65;
            dgvData.Columns.Add(btnEdit);

            DataGridViewButtonColumn btnHapus = new DataGridViewButtonColumn();
            btnHapus.Name = "HAPUS"; btnHapus.HeaderText = "Hapus"; btnHapus.Width = 65;
            dgvData.Columns.Add(btnHapus);

            #region GRID KHUSUS LATAR BELAKANG PUTIH BERSIH BERGARIS TIPIS
            dgvData.BorderStyle = BorderStyle.None;
            dgvData.BackgroundColor = Color.White; // GRID BEKAS KOSONG JADI PUTIH

            dgvData.EnableHeadersVisualStyles = false;
            dgvData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;

            dgvData.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            dgvData.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvData.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56);
            dgvData.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgvData.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 11, FontStyle.Bold);
            // HitungUkuranPaginasi subtracts this header height.
            dgvData.ColumnHeadersHeight = 45;

            dgvData.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;

            dgvData.DefaultCellStyle.SelectionBackColor = Color.FromArgb(230, 240, 250);
            dgvData.DefaultCellStyle.SelectionForeColor = Color.Black;
            dgvData.DefaultCellStyle.Font = new Font("Segoe UI", 10F);
            // The row height must match the 42 px divisor in HitungUkuranPaginasi.
            dgvData.RowTemplate.Height = 42;
            dgvData.RowHeadersVisible = false;
            dgvData.GridColor = Color.FromArgb(220, 225, 230);

            // Unsubscribing first keeps repeated setup calls from attaching the painter twice.
            dgvData.CellPainting -= DgvData_CellPainting;
            dgvData.CellPainting += DgvData_CellPainting;
            #endregion
        }

        /// <summary>
        /// Header cells get their default background and text plus a thin translucent separator.
        /// Body cells in EDIT and HAPUS are drawn as rounded colored buttons, and every other cell
        /// paints normally.
        /// </summary>
        private void DgvData_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                e.PaintBackground(e.CellBounds, true);
                e.PaintContent(e.CellBounds);

                // The last column gets no separator, so none is drawn at the grid's right edge.
                if (e.ColumnIndex < dgvData.Columns.Count - 1)
                {
                    using (Pen separatorPen = new Pen(Color.FromArgb(150, 255, 255, 255), 1))
                    {
                        // The separator sits on the cell's right pixel, inset 10 px from the top
                        // and bottom.
                        int xPos = e.CellBounds.Right - 1;
                        int yTop = e.CellBounds.Top + 10;
                        int yBottom = e.CellBounds.Bottom - 10;
                        e.Graphics.DrawLine(separatorPen, xPos, yTop, xPos, yBottom);
                    }
                }
                // Handled stops the default painter from drawing over the custom header.
                e.Handled = true;
            }
            else if (e.RowIndex >= 0)
            {
                // Only the two button columns are custom-drawn; other body cells fall through to
                // default painting.
                if (e.ColumnIndex == dgvData.Columns["EDIT"].Index || e.ColumnIndex == dgvData.Columns["HAPUS"].Index)
                {
                    e.PaintBackground(e.CellBounds, true);

                    // The button is inset 10 px horizontally and 9 px vertically, so a 65 by 42
                    // cell gives a 45 by 24 button.
                    Rectangle btnRect = new Rectangle(e.CellBounds.X + 10, e.CellBounds.Y + 9, e.CellBounds.Width - 20, e.CellBounds.Height - 18);

                    // Edit is blue and delete is red, each marked with an emoji glyph.
                    Color btnColor = (e.ColumnIndex == dgvData.Columns["EDIT"].Index) ? Color.FromArgb(33, 150, 243) : Color.FromArgb(220, 53, 69);
                    string btnText = (e.ColumnIndex == dgvData.Columns["EDIT"].Index) ? "✏️" : "🗑️";

                    using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
                    {
                        int r = 6;
                        path.AddArc(btnRect.X, btnRect.Y, r, r, 180, 90);
                        path.AddArc(btnRect.Right - r, btnRect.Y, r, r, 270, 90);
                        path.AddArc(btnRect.Right - r, btnRect.Bottom - r, r, r, 0, 90);
                        path.AddArc(btnRect.X, btnRect.Bottom - r, r, r, 90, 90);
                        path.CloseFigure();

                        e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        using (SolidBrush brush = new SolidBrush(btnColor))
                        {
                            e.Graphics.FillPath(brush, path);
                        }
                    }
                    TextRenderer.DrawText(e.Graphics, btnText, new Font("Segoe UI Emoji", 9.5F), btnRect, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                    // The cell border is repainted so the horizontal grid line stays visible under
                    // the button.
                    e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Only body rows count.
        /// </summary>
        private void dgvData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            // editUserID is set on a content click in any column, and ResetForm clears it when the
            // add popup opens.
            editUserID = int.Parse(dgvData.Rows[e.RowIndex].Cells["ID"].Value.ToString());
            if (e.ColumnIndex == dgvData.Columns["EDIT"].Index)
            {
                // Edit opens the popup filled from the database.
                BukaPopupEdit(editUserID);
            }
            else if (e.ColumnIndex == dgvData.Columns["HAPUS"].Index)
            {
                string namaUser = dgvData.Rows[e.RowIndex].Cells["NAMA"].Value.ToString();
                string usernameUser = dgvData.Rows[e.RowIndex].Cells["USER"].Value.ToString();

                // === PROTEKSI: MINIMAL 1 ADMIN ===
                if (dgvData.Rows[e.RowIndex].Cells["ROLE"].Value.ToString().ToUpper() == "ADMIN")
                {
                    // Deleting an ADMIN row is refused when the table holds one ADMIN or fewer.
                    // With two admins the delete goes ahead; with one it stops here.
                    DataTable dtCountAdmin = DatabaseHelper.ExecuteQuery("SELECT COUNT(*) FROM Users WHERE Role = 'ADMIN'");
                    int totalAdmin = 0;
                    if (dtCountAdmin.Rows.Count > 0) totalAdmin = Convert.ToInt32(dtCountAdmin.Rows[0][0]);

                    if (totalAdmin <= 1)
                    {
                        MessageBox.Show("Akses Ditolak!\nSistem harus memiliki minimal 1 (satu) akun dengan hak akses ADMIN.\nSilakan buat Admin baru terlebih dahulu sebelum menghapus akun ini.", "Proteksi Sistem", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        KunciWarnaHeader();
                        return;
                    }
                }
                // ==============================================

                DialogResult dr = MessageBox.Show("Yakin ingin menghapus User '" + namaUser + "'?", "Konfirmasi Hapus", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                // The delete happens only after the user confirms.
                if (dr == DialogResult.Yes)
                {
                    // Deletes by the UserID parsed from the hidden ID column.
                    DatabaseHelper.ExecuteNonQuery(string.Format("DELETE FROM Users WHERE UserID = {0}", editUserID));
                    // Records the action with the deleted user's name and username.
                    DatabaseHelper.CatatLog("HAPUS", "MASTER PENGGUNA", "Menghapus pengguna: " + namaUser + " (Username: " + usernameUser + ")");
                    new MaterialSkin.Controls.MaterialSnackBar("User Berhasil Dihapus!", "OK").Show(this);
                    // Reloads with the current search text; the placeholder is treated as no
                    // filter.
                    TarikSemuaDataTabel(txtCari.Text);
                    KunciWarnaHeader();
                }
                else
                {
                    KunciWarnaHeader();
                }
            }
        }

        /// <summary>
        /// Opens the popup in add mode. ResetForm sets editUserID to 0, which makes BtnSimpan_Click
        /// insert.
        /// </summary>
        private async void BtnTambahUser_Click(object sender, EventArgs e)
        {
            ResetForm();
            lblPopupTitle.Text = "Tambah User Baru";
            lblPopupTitle.ForeColor = Color.White;
            pnlWrapRole.Visible = true;

            // Sembunyikan checkbox khusus edit di form tambah baru
            chkUbahPassword.Visible = false;
            chkUbahPassword.Checked = false;
            pnlWrapPasswordLama.Visible = false;
            // In add mode the password block sits at 100, since there is no old-password field.
            pnlWrapPassword.Top = 100;
            pnlWrapPassword.Visible = true;
            lblPassword.Text = "Password (*)";

            PosisiPopupTengah();

            pnlPopupContainer.Visible = true;
            pnlPopupContainer.BringToFront();

            // Focus moves only after a 100 ms yield, once the popup is visible and in front.
            await Task.Delay(100);
            txtNama.Focus();

            // While the popup is open the grid and header take no input; BtnBatal_Click enables
            // them again.
            pnlGridContainer.Enabled = false;
            tableLayoutPanelHeader.Enabled = false;
        }

        /// <summary>
        /// Fills the popup from the user's database row. When no row is found, nothing is shown.
        /// </summary>
        private async void BukaPopupEdit(int userID)
        {
            DataTable dt = DatabaseHelper.ExecuteQuery(string.Format("SELECT * FROM Users WHERE UserID = {0}", userID));
            if (dt.Rows.Count > 0)
            {
                DataRow r = dt.Rows[0];
                txtNama.Text = r["Nama"].ToString();
                txtUsername.Text = r["Username"].ToString();

                // Simpan password lama di memori sembunyi
                dbOldPassword = r["Password"].ToString();

                pnlWrapRole.Visible = true;
                // FindStringExact ignores case. A role missing from the list is written into the
                // combo text instead.
                int selectIdx = cmbRole.FindStringExact(r["Role"].ToString());
                if (selectIdx >= 0) cmbRole.SelectedIndex = selectIdx;
                else cmbRole.Text = r["Role"].ToString();

                // Tampilkan checkbox khusus edit & setel kondisi proteksi form admin
                chkUbahPassword.Visible = true;
                // The password change starts off, so a plain edit keeps the stored password.
                chkUbahPassword.Checked = false;
                pnlWrapPasswordLama.Visible = false;
                pnlWrapPassword.Top = 130;
                pnlWrapPassword.Visible = true;

                lblPassword.Text = "Password Baru (*)";

                lblPopupTitle.Text = "Edit Detail User";
                lblPopupTitle.ForeColor = Color.White;
                // The button label switches to update; ResetForm sets it back for add mode.
                btnSimpan.Text = "🔄 UPDATE";

                PosisiPopupTengah();

                pnlPopupContainer.Visible = true;
                pnlPopupContainer.BringToFront();

                await Task.Delay(100);
                txtNama.Focus();

                pnlGridContainer.Enabled = false;
                tableLayoutPanelHeader.Enabled = false;
            }
        }

        /// <summary>
        /// Closes the popup and re-enables the screen. The save path also runs this through
        /// PerformClick.
        /// </summary>
        private void BtnBatal_Click(object sender, EventArgs e)
        {
            pnlPopupContainer.Visible = false;
            pnlGridContainer.Enabled = true;
            tableLayoutPanelHeader.Enabled = true;
            KunciWarnaHeader();
        }

        /// <summary>
        /// Stopping first makes the timer fire once per pause in typing, not repeatedly.
        /// </summary>
        private void SearchTimer_Tick(object sender, EventArgs e)
        {
            searchTimer.Stop();
            TarikSemuaDataTabel(txtCari.Text);
        }

        /// <summary>
        /// Puts the popup back into add mode with empty fields.
        /// </summary>
        private void ResetForm()
        {
            editUserID = 0;
            dbOldPassword = "";
            txtNama.Clear(); txtUsername.Clear(); txtPassword.Clear(); txtPasswordLama.Clear();
            chkUbahPassword.Checked = false;
            // The first role in the list is the default when the list has any items.
            if (cmbRole.Items.Count > 0) cmbRole.SelectedIndex = 0;
            btnSimpan.Text = "💾 SIMPAN";
        }

        /// <summary>
        /// Checks run in order: required fields, the last-admin rule and old password when editing,
        /// then the duplicate username. The database is written only after all of them pass.
        /// </summary>
        private async void BtnSimpan_Click(object sender, EventArgs e)
        {
            // A save already in progress ignores further clicks until it finishes.
            if (progressBarSave.Visible) return;
            // The username is trimmed for both the duplicate check and storage; passwords are
            // stored as typed.
            string targetUsername = txtUsername.Text.Trim();

            // === 1. VALIDASI INPUT FORM KOSONG ===
            if (editUserID == 0)
            {
                // Adding needs a name, a username and a password.
                if (string.IsNullOrWhiteSpace(txtNama.Text) || string.IsNullOrWhiteSpace(targetUsername) || string.IsNullOrWhiteSpace(txtPassword.Text))
                {
                    new MaterialSkin.Controls.MaterialSnackBar("Nama, Username, dan Password wajib diisi!", "OK").Show(this);
                    return;
                }
            }
            else
            {
                // Editing does not need a password unless the password change is ticked.
                if (string.IsNullOrWhiteSpace(txtNama.Text) || string.IsNullOrWhiteSpace(targetUsername))
                {
                    new MaterialSkin.Controls.MaterialSnackBar("Nama dan Username wajib diisi!", "OK").Show(this);
                    return;
                }

                // === PROTEKSI: MINIMAL 1 ADMIN ===
                DataTable dtUserSaat = DatabaseHelper.ExecuteQuery(string.Format("SELECT * FROM Users WHERE UserID = {0}", editUserID));
                // The current role is read again from the database, not from the grid.
                if (dtUserSaat.Rows.Count > 0)
                {
                    string roleAwal = dtUserSaat.Rows[0]["Role"].ToString().ToUpper();
                    string roleBaru = cmbRole.Text.ToUpper();

                    // Peringatan jika sebuah role Admin di-downgrade paksa menjadi APOTEKER atau KASIR
                    if (roleAwal == "ADMIN" && roleBaru != "ADMIN")
                    {
                        DataTable dtCountAdmin = DatabaseHelper.ExecuteQuery("SELECT COUNT(*) FROM Users WHERE Role = 'ADMIN'");
                        int totalAdmin = 0;
                        if (dtCountAdmin.Rows.Count > 0) totalAdmin = Convert.ToInt32(dtCountAdmin.Rows[0][0]);

                        if (totalAdmin <= 1)
                        {
                            MessageBox.Show("Akses Ditolak!\nSistem harus memiliki minimal 1 (satu) akun dengan hak akses ADMIN.\nAnda tidak dapat mengubah status Admin terakhir ini menjadi Role lain.", "Proteksi Sistem", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            KunciWarnaHeader();
                            return;
                        }
                    }
                }
                // ==============================================

                // === 2. VALIDASI KEAMANAN: CEK VERIFIKASI PASSWORD LAMA ===
                if (chkUbahPassword.Checked)
                {
                    // Changing the password needs both the old and the new value.
                    if (string.IsNullOrWhiteSpace(txtPasswordLama.Text) || string.IsNullOrWhiteSpace(txtPassword.Text))
                    {
                        new MaterialSkin.Controls.MaterialSnackBar("Password Lama dan Password Baru wajib diisi!", "OK").Show(this);
                        return;
                    }

                    // Cocokkan Password Lama yang diketik vs Password Asli di Database!
                    if (txtPasswordLama.Text != dbOldPassword)
                    {
                        // The typed old password must equal the value read when the popup opened.
                        MessageBox.Show("Password Lama yang Anda ketik SALAH!\nAnda tidak berhak mengubah password pengguna ini.", "Security Alert", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        txtPasswordLama.Focus();
                        txtPasswordLama.SelectAll();
                        KunciWarnaHeader();
                        return;
                    }
                }
            }

            // === 3. VALIDASI USERNAME DUPLIKAT ===
            string queryCek = editUserID == 0
                ? "SELECT UserID FROM Users WHERE Username = @user"
                : "SELECT UserID FROM Users WHERE Username = @user AND UserID != @id";
            // When editing, the user's own row is excluded. Keeping user 7's username unchanged
            // then returns no rows and is not counted as a duplicate.
            NpgsqlParameter[] paramsCek = editUserID == 0
                ? new[] { new NpgsqlParameter("@user", targetUsername) }
                : new[] { new NpgsqlParameter("@user", targetUsername), new NpgsqlParameter("@id", editUserID) };

            DataTable dtDuplikat = DatabaseHelper.ExecuteQuery(queryCek, paramsCek);
            // Any matching row blocks the save and puts the selected username back in the box for
            // correction.
            if (dtDuplikat.Rows.Count > 0)
            {
                MessageBox.Show("Username '" + targetUsername + "' sudah dipakai oleh user lain!\nSilakan gunakan username yang berbeda.", "Username Duplikat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtUsername.Focus();
                txtUsername.SelectAll();
                KunciWarnaHeader();
                return;
            }
            // ===================================

            progressBarSave.Visible = true;
            // The progress bar turns on before the write and yields 100 ms. Its visibility is also
            // the guard against a second click.
            await Task.Delay(100);

            try
            {
                // Tentukan Password Final yang disimpan ke Database
                string passwordFinal = (editUserID != 0 && !chkUbahPassword.Checked) ? dbOldPassword : txtPassword.Text;

                // One parameter array serves both statements; the INSERT does not reference @id.
                var paramsUser = new[]
                {
                    new NpgsqlParameter("@nama", txtNama.Text.Trim()),
                    new NpgsqlParameter("@user", targetUsername),
                    new NpgsqlParameter("@pass", passwordFinal),
                    new NpgsqlParameter("@role", cmbRole.Text),
                    new NpgsqlParameter("@id", editUserID)
                };

                // jrnl holds the log action and det holds its detail text.
                string jrnl = ""; string det = "";

                if (editUserID == 0)
                {
                    DatabaseHelper.ExecuteNonQuery("INSERT INTO Users (Nama, Username, Password, Role) VALUES (@nama, @user, @pass, @role)", paramsUser);
                    jrnl = "TAMBAH"; det = "Menambah pengguna baru: " + txtNama.Text.Trim() + " (Username: " + targetUsername + ", Role: " + cmbRole.Text + ")";
                }
                else
                {
                    // The old row is read before the UPDATE so the log can list what changed. A
                    // role change from KASIR to ADMIN adds "Hak Akses (KASIR ➔ ADMIN), ", and the
                    // trailing comma and space are trimmed below.
                    DataTable dtOld = DatabaseHelper.ExecuteQuery(string.Format("SELECT * FROM Users WHERE UserID = {0}", editUserID));
                    string changes = "";
                    if (dtOld.Rows.Count > 0)
                    {
                        DataRow rO = dtOld.Rows[0];
                        if (rO["Nama"].ToString() != txtNama.Text.Trim()) changes += string.Format("Nama ({0} ➔ {1}), ", rO["Nama"], txtNama.Text.Trim());
                        if (rO["Username"].ToString() != targetUsername) changes += string.Format("Username ({0} ➔ {1}), ", rO["Username"], targetUsername);
                        if (rO["Role"].ToString() != cmbRole.Text) changes += string.Format("Hak Akses ({0} ➔ {1}), ", rO["Role"], cmbRole.Text);
                        if (chkUbahPassword.Checked) changes += "Password (Telah Diubah), ";
                    }

                    jrnl = "EDIT";
                    det = "Mengedit pengguna: " + txtNama.Text.Trim() + " (Username: " + targetUsername + ").";
                    if (!string.IsNullOrEmpty(changes)) det += " Perubahan: " + changes.TrimEnd(new char[] { ',', ' ' });

                    // The UPDATE runs only after the change list has been built from the old
                    // values.
                    DatabaseHelper.ExecuteNonQuery("UPDATE Users SET Nama=@nama, Username=@user, Password=@pass, Role=@role WHERE UserID=@id", paramsUser);
                }

                // Inserts and updates both write a log entry.
                DatabaseHelper.CatatLog(jrnl, "MASTER PENGGUNA", det);
                new MaterialSkin.Controls.MaterialSnackBar("Data User Berhasil Disimpan!", "OK").Show(this);
                // Closes the popup through the cancel handler, then reloads the list from page 1.
                btnBatal.PerformClick();
                TarikSemuaDataTabel(txtCari.Text);
            }
            catch (Exception ex) { MessageBox.Show("Gagal Simpan: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally
            {
                // Runs on every path, so the progress bar always clears and the next save click is
                // accepted.
                progressBarSave.Visible = false;
                KunciWarnaHeader();
                pnlMainBackground.Invalidate();
            }
        }

        /// <summary>
        /// Public; it reapplies the fixed colors, title text and icon, and popup styling, and is
        /// called after most events and dialogs on this screen.
        /// </summary>
        public void KunciWarnaHeader()
        {
            Color bgHeader = Color.FromArgb(243, 244, 246); // Background Slate-100

            this.BackColor = bgHeader;
            pnlMainBackground.BackColor = bgHeader;
            tableLayoutPanelHeader.BackColor = bgHeader;
            pnlSearchWrapper.BackColor = bgHeader;
            pnlButtonWrapper.BackColor = bgHeader;
            pnlHeaderSpacer.BackColor = Color.Transparent;

            // BINGKAIAN TABEL UTAMA TETAP PUTIH (Menempel elegan di atas latar abu-abu)
            pnlGridContainer.BackColor = Color.White;
            pnlGridFooter.BackColor = Color.White;
            pnlPagingControls.BackColor = Color.White;
            dgvData.BackgroundColor = Color.White;
            lblPaginationInfo.BackColor = Color.White;

            lblTitle.BackColor = Color.Transparent;
            // Leading spaces leave room for the icon drawn at the left.
            lblTitle.Text = "         Data Pengguna"; // Jarak aman padding kiri
            // The new font is Roboto 18 bold, so the FontChanged handler leaves it as it is.
            lblTitle.Font = new Font("Roboto", 18, FontStyle.Bold);
            lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            lblTitle.ImageAlign = ContentAlignment.MiddleLeft;
            try
            {
                // The icon is read from an Icons folder next to the application. If the file is
                // missing, the title keeps its current image.
                string pathIconGabungan = Path.Combine(Path.Combine(Application.StartupPath, "Icons"), "icon_user.png");
                if (File.Exists(pathIconGabungan))
                {
                    using (Image imgAsli = Image.FromFile(pathIconGabungan))
                    {
                        // The loaded image is copied into a 48 by 48 bitmap, so the file image can
                        // be released, and the previous title image is disposed after it is
                        // replaced.
                        Bitmap bmpBesar = new Bitmap(imgAsli, new Size(48, 48));
                        Image imgLama = lblTitle.Image;
                        lblTitle.Image = bmpBesar;
                        if (imgLama != null) imgLama.Dispose();
                    }
                }
            }
            catch { }

            // === PENGATURAN LAYAR POPUP & INPUT MEMBULAT PURE WHITE ===
            pnlPopupContainer.BorderStyle = BorderStyle.None;
            // The popup gets a grey background with 1 px padding.
            pnlPopupContainer.BackColor = Color.FromArgb(210, 215, 220);
            pnlPopupContainer.Padding = new Padding(1);

            pnlPopupHeader.BackColor = Color.FromArgb(34, 113, 177);
            lblPopupTitle.ForeColor = Color.White;
            lblPopupTitle.BackColor = Color.Transparent;
            lblPopupTitle.Font = new Font("Segoe UI", 16F, FontStyle.Bold);

            pnlPopupBody.BackColor = Color.White;
            pnlPopupFooter.BackColor = Color.FromArgb(248, 249, 250);

            // Wadah VIP Masukan Teks Form Tambah/Edit Pengguna
            foreach (Panel p in new[] { pnlNama, pnlRole, pnlUsername, pnlPasswordLama, pnlPassword })
            {
                // Input panels are white to match the white clear in their Paint handler.
                p.BackColor = Color.White; // Latar belakang ruang tulis DI DALAM KOTAK KAPSUL adalah PUTIH
            }

            // The search wrapper takes the page background while its bordered panel stays white.
            if (pnlWrapCariHeader != null)
            {
                pnlWrapCariHeader.BackColor = bgHeader;
                pnlBorderCariHeader.BackColor = Color.White;
            }

            txtCari.BackColor = Color.White;
            // Add and save use filled buttons; cancel uses an outlined one.
            btnTambahUser.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;

            btnSimpan.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;


            // Outlined style for cancel.
            btnBatal.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
        }
    }
}
