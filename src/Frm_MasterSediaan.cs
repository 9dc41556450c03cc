/*
 * Windows Forms master-data screen for Sediaan records, stored in PostgreSQL through Npgsql
 * parameters and DatabaseHelper. It lists names in a paged grid, filters them with a debounced
 * search box, and adds, edits or deletes records through a popup panel drawn inside the form.
 * TarikSemuaDataTabel loads the whole filtered result into dtLengkap, and TampilkanHalaman copies
 * one page of it into the grid, with pageSize derived from the grid's height; currentPage,
 * pageSize and totalRecords are shared by the paging buttons, the page box and the resize handler.
 * A grid click stores the row's ID in editSediaanID, which BtnSimpan_Click uses to choose INSERT
 * (0) or UPDATE, while the popup keeps the grid and header disabled until BtnBatal_Click reverses
 * it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Threading.Tasks;
using System.Runtime.InteropServices;
using System.Linq;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using GalsaNo.Helpers;

namespace GalsaNo
{
    public class Frm_MasterSediaan : MaterialSkin.Controls.MaterialForm
    {
        /// <summary>
        /// Zero means the popup saves a new record; any other value is the SediaanID being edited
        /// or deleted, set by dgvData_CellContentClick and reset to 0 by ResetForm.
        /// </summary>
        int editSediaanID = 0;
        /// <summary>
        /// Restarted on every keystroke in txtCari, so a query runs only after 300 ms without
        /// typing.
        /// </summary>
        Timer searchTimer;

        /// <summary>
        /// Paging state; paging is done in memory over dtLengkap, which holds every row matching
        /// the current search.
        /// </summary>
        private int currentPage = 1;
        /// <summary>
        /// Recomputed from the grid height by HitungUkuranPaginasi; 15 applies only until that
        /// first runs.
        /// </summary>
        private int pageSize = 15;
        private int totalRecords = 0;
        private DataTable dtLengkap;

        // =========================================================
        // FUNGSI BANTU BUAT SAAS MODERN UNTUK NOMOR 3 (FORM POPUP)
        // =========================================================
        private void CreateSaaSInput(out Panel outWrap, out Panel outBorder, out TextBox outTxt, out Label outLbl, string labelText, int tabIndex, bool isHeader)
        {
            // Builds a labelled, borderless text box inside a white border panel and hands all
            // four controls back through the out parameters. In header mode the label is returned
            // but never added, and the border panel docks to the top of a wrapper that fills its
            // parent.
            Panel wrap = new Panel();
            Panel borderPanel = new Panel();
            TextBox txt = new TextBox();
            Label lbl = new Label();

            if (!isHeader)
            {
                lbl.Text = labelText;
                lbl.AutoSize = true;
                lbl.Location = new Point(0, 0);
                lbl.Font = new Font("Segoe UI Semibold", 9.5F, FontStyle.Bold);
                lbl.ForeColor = Color.FromArgb(80, 80, 80);
                // The 22-pixel offset places the border box just below the label at the top of the
                // wrapper.
                borderPanel.Location = new Point(0, 22);
                borderPanel.Height = 40;
                wrap.Controls.Add(lbl);
            }
            else
            {
                borderPanel.Dock = DockStyle.Top;
                borderPanel.Height = 40;
            }

            borderPanel.BackColor = Color.White;
            borderPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            borderPanel.Cursor = Cursors.IBeam;

            txt.BorderStyle = BorderStyle.None;
            txt.Font = new Font("Segoe UI", 11.5F);
            txt.ForeColor = Color.FromArgb(31, 41, 55);
            // The 8-pixel inset here pairs with the Width - 16 in the Resize handlers below,
            // leaving 8 pixels of margin on both sides.
            txt.Location = new Point(8, 8);
            txt.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txt.TabIndex = tabIndex;
            borderPanel.Controls.Add(txt);

            wrap.Controls.Add(borderPanel);

            if (!isHeader)
            {
                // Keeps the text box tracking the panel width; for example a 538-pixel panel gives
                // a 522-pixel text box.
                borderPanel.Resize += (s, e) => { txt.Width = borderPanel.Width - 16; };
            }
            else
            {
                wrap.Dock = DockStyle.Fill;
                borderPanel.Resize += (s, e) => { txt.Width = borderPanel.Width - 16; };
            }

            outWrap = wrap;
            outBorder = borderPanel;
            outTxt = txt;
            outLbl = lbl;
        }

        public Frm_MasterSediaan()
        {
            // Must run first, because every handler wired below refers to controls it creates.
            InitializeComponent();

            // ==========================================================
            // SOLUSI JUARA: KUNCI FONT JUDUL HEADER ANTI-TERGESER/BLOK!
            // ==========================================================
            Font fontJudulTetap = new Font("Roboto", 18F, FontStyle.Bold);
            // The same Font instance is kept in fontJudulTetap so the FontChanged guard can put it
            // back.
            lblTitle.Font = fontJudulTetap;

            // Gembok Ghaib: Jika MaterialSkin mencoba mengubah font judul secara diam-diam, paksa balikin
            lblTitle.FontChanged += (s, e) => 
            {
                // Any font change that keeps Roboto-style size 18 bold is allowed; only a
                // different size or style is reverted, which also stops the reassignment from
                // looping.
                if (lblTitle.Font.Size != 18F || lblTitle.Font.Style != FontStyle.Bold)
                {
                    lblTitle.Font = fontJudulTetap;
                }
            };
            // ==========================================================

            this.FormStyle = MaterialSkin.Controls.MaterialForm.FormStyles.ActionBar_None;
            // ActionBar_None and zero padding let pnlMainBackground fill the whole client area.
            this.Padding = new Padding(0);

            // Colours and the title are reapplied whenever the form is shown, activated or
            // deactivated, since KunciWarnaHeader is the one place that sets them after startup.
            this.VisibleChanged += (s, e) => { if (this.Visible) KunciWarnaHeader(); };
            this.Activated += (s, e) => { KunciWarnaHeader(); };
            this.Deactivate += (s, e) => { KunciWarnaHeader(); };

            // Re-layout popup di tengah jika form di-resize
            this.SizeChanged += (s, e) =>
            {
                // Order matters: pageSize is recomputed for the new grid height before the current
                // page is redrawn, then the popup is re-centred for the new form size.
                HitungUkuranPaginasi();
                // dtLengkap is null until the first load, so early resize events during
                // construction skip redrawing.
                if (dtLengkap != null) TampilkanHalaman(currentPage);

                PosisiPopupTengah();
                KunciWarnaHeader();
            };

            btnTambahSediaan.Click += BtnTambahSediaan_Click;
            btnSimpan.Click += BtnSimpan_Click;
            btnBatal.Click += BtnBatal_Click;

            // Shortcut Keyboard Enter = Simpan
            txtNamaSediaan.KeyDown += TxtNamaSediaan_KeyDown;

            // Tombol Paginasi
            btnNext.Click += (s, e) =>
            {
                // For example 30 records at 12 per page gives ceil(2.5) = 3 pages; with no records
                // there are 0 pages and Next does nothing.
                int totalHalaman = (int)Math.Ceiling((double)totalRecords / pageSize);
                if (currentPage < totalHalaman) { currentPage++; TampilkanHalaman(currentPage); }
            };

            btnPrev.Click += (s, e) =>
            {
                if (currentPage > 1) { currentPage--; TampilkanHalaman(currentPage); }
            };

            txtHalaman.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Non-numeric text is left as typed; a number outside 1..total pages is
                    // replaced with the current page.
                    if (int.TryParse(txtHalaman.Text, out int hal))
                    {
                        int totalHalaman = (int)Math.Ceiling((double)totalRecords / pageSize);
                        if (hal >= 1 && hal <= totalHalaman) { currentPage = hal; TampilkanHalaman(currentPage); }
                        else { txtHalaman.Text = currentPage.ToString(); }
                    }
                }
            };

            // Data loading waits for Load, when the grid has its docked size and the page size can
            // be measured.
            this.Load += Frm_MasterSediaan_Load;

            // Setup Timer Pencarian SaaS
            searchTimer = new Timer();
            // Debounce delay in milliseconds between the last keystroke and the search query.
            searchTimer.Interval = 300;
            this.Disposed += delegate { searchTimer.Dispose(); }; // Mono: the search box rewritten as the form closes must not start a search on a disposed grid.
            // Tick stops the timer itself, so each pause in typing triggers exactly one query.
            searchTimer.Tick += SearchTimer_Tick;

            // Placeholder Pencarian Modern
            txtCari.Text = "🔍 Cari Nama Sediaan...";
            // The placeholder is set before TextChanged is wired below, so it starts no search
            // here.
            txtCari.ForeColor = Color.Gray;
            txtCari.GotFocus += (s, e) =>
            {
                // Only the exact placeholder string is cleared, so text the user typed survives a
                // focus change.
                if (txtCari.Text == "🔍 Cari Nama Sediaan...")
                {
                    txtCari.Text = "";
                    txtCari.ForeColor = Color.FromArgb(31, 41, 55);
                }
            };
            txtCari.LostFocus += (s, e) =>
            {
                if (string.IsNullOrWhiteSpace(txtCari.Text))
                {
                    txtCari.Text = "🔍 Cari Nama Sediaan...";
                    txtCari.ForeColor = Color.Gray;
                }
            };
            txtCari.TextChanged += (s, e) =>
            {
                // Writing the placeholder back in LostFocus raises TextChanged too; this check
                // keeps that from starting a search.
                if (txtCari.Text != "🔍 Cari Nama Sediaan...")
                {
                    searchTimer.Stop();
                    searchTimer.Start();
                }
            };

            dgvData.CellContentClick += dgvData_CellContentClick;
        }

        /// <summary>
        /// Enter in the name box saves the popup.
        /// </summary>
        private void TxtNamaSediaan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                // SuppressKeyPress stops the key from reaching the text box; PerformClick goes
                // through BtnSimpan_Click with its validation and busy check.
                e.SuppressKeyPress = true;
                btnSimpan.PerformClick();
            }
        }

        private void Frm_MasterSediaan_Load(object sender, EventArgs e)
        {
            // The grid columns and header height from SetupGridAesthetic must exist before
            // HitungUkuranPaginasi reads ColumnHeadersHeight.
            SetupModernPanels();
            SetupGridAesthetic();

            HitungUkuranPaginasi();

            TarikSemuaDataTabel();
            KunciWarnaHeader();

            PosisiPopupTengah();

            // With no focused control the search box keeps its placeholder, because its GotFocus
            // handler would clear it.
            this.ActiveControl = null;
        }

        /// <summary>
        /// Derives how many 42-pixel rows fit below the column header. Example: a 569-pixel grid
        /// with a 45-pixel header leaves 524, and 524 / 42 = 12 rows per page.
        /// </summary>
        private void HitungUkuranPaginasi()
        {
            // Must match dgvData.RowTemplate.Height in SetupGridAesthetic, otherwise pages
            // overflow or leave gaps.
            int tinggiBarisGrid = 42;
            int tinggiHeaderGrid = dgvData.ColumnHeadersHeight;

            int areaKosong = dgvData.Height - tinggiHeaderGrid;
            // When the grid is too short for one row, the previous pageSize is kept.
            if (areaKosong > tinggiBarisGrid)
            {
                pageSize = areaKosong / tinggiBarisGrid;
                if (pageSize < 1) pageSize = 1;
            }
        }

        // =========================================================
        // LOGIKA DATABASE GRID (PAGINASI SOURCELOCAT)
        // =========================================================
        private void TarikSemuaDataTabel(string keyword = "")
        {
            // Callers pass txtCari.Text directly, which may still be the placeholder; it is
            // treated as no filter.
            if (keyword == "🔍 Cari Nama Sediaan...") keyword = "";

            // WHERE 1=1 lets the optional keyword condition be appended with a plain AND.
            string q = "SELECT SediaanID, Nama_Sediaan FROM Sediaan WHERE 1=1";
            Npgsql.NpgsqlParameter[] prmsCari = null;
            if (!string.IsNullOrEmpty(keyword))
            {
                q += " AND Nama_Sediaan ILIKE @keyword";
                // The keyword is wrapped in % wildcards so ILIKE matches it anywhere in the name,
                // ignoring case.
                prmsCari = new Npgsql.NpgsqlParameter[] { new Npgsql.NpgsqlParameter("@keyword", "%" + keyword + "%") };
            }
            q += " ORDER BY Nama_Sediaan ASC";

            // prmsCari stays null when there is no keyword, so the query runs without parameters.
            dtLengkap = DatabaseHelper.ExecuteQuery(q, prmsCari);
            totalRecords = dtLengkap.Rows.Count;
            // Every reload, including after a save or delete, returns to the first page.
            currentPage = 1;

            HitungUkuranPaginasi();
            TampilkanHalaman(currentPage);
        }

        /// <summary>
        /// Replaces the grid rows with one page of dtLengkap and updates the page box and info
        /// labels.
        /// </summary>
        private void TampilkanHalaman(int page)
        {
            dgvData.Rows.Clear();

            // With no rows the labels show page 1 of 1 and "0 data" rather than dividing by the
            // row count.
            if (totalRecords == 0)
            {
                lblDari.Text = "dari 1";
                txtHalaman.Text = "1";
                lblPaginationInfo.Text = "Menampilkan 0 data";
                return;
            }

            int totalHalaman = (int)Math.Ceiling((double)totalRecords / pageSize);
            // Out-of-range pages are clamped, e.g. after a resize reduces the page count.
            if (page > totalHalaman) page = totalHalaman;
            if (page < 1) page = 1;

            // Example: 30 records, pageSize 12, page 3 gives start 24 and end 36, clamped to 30,
            // so rows 24..29 are shown as "25-30 dari 30".
            int startIndex = (page - 1) * pageSize;
            int endIndex = startIndex + pageSize;
            if (endIndex > totalRecords) endIndex = totalRecords;

            for (int i = startIndex; i < endIndex; i++)
            {
                DataRow row = dtLengkap.Rows[i];
                // Values are added by position, so the column order NAMA then ID set in
                // SetupGridAesthetic must be kept; the button columns stay empty and are drawn in
                // CellPainting.
                int rIdx = dgvData.Rows.Add(row["Nama_Sediaan"].ToString(), row["SediaanID"].ToString());

                // Striping uses the index in dtLengkap, not in the grid page.
                if (i % 2 == 0) dgvData.Rows[rIdx].DefaultCellStyle.BackColor = Color.FromArgb(245, 245, 245);
                else dgvData.Rows[rIdx].DefaultCellStyle.BackColor = Color.White;
            }

            txtHalaman.Text = page.ToString();
            lblDari.Text = "dari " + totalHalaman.ToString();
            lblPaginationInfo.Text = string.Format("Menampilkan {0}-{1} dari {2} sediaan", startIndex + 1, endIndex, totalRecords);

            // Clearing selection and the current cell leaves no row highlighted after each redraw.
            dgvData.ClearSelection();
            dgvData.CurrentCell = null;
        }

        private void SearchTimer_Tick(object sender, EventArgs e)
        {
            searchTimer.Stop();
            TarikSemuaDataTabel(txtCari.Text);
        }

        // FUNGSI KUNCI WARNA HEADER
        public void KunciWarnaHeader()
        {
            this.BackColor = Color.FromArgb(243, 244, 246);
            pnlMainBackground.BackColor = Color.FromArgb(243, 244, 246);
            tableLayoutPanelHeader.BackColor = Color.FromArgb(243, 244, 246);
            pnlSearchWrapper.BackColor = Color.FromArgb(243, 244, 246);
            pnlHeaderSpacer.BackColor = Color.Transparent; 

            pnlGridContainer.BackColor = Color.White;
            pnlGridFooter.BackColor = Color.White;
            pnlPagingControls.BackColor = Color.White;
            dgvData.BackgroundColor = Color.White;
            lblPaginationInfo.BackColor = Color.White;

            // ========================================================
            // SOLUSI JUARA: PAKSA 'lblTitle' TAMPIL FULL KEREN & KOKOH!
            // ========================================================
            lblTitle.BackColor = Color.Transparent;
            // The leading spaces push the text right so it does not sit on the 48x48 icon, which
            // is also aligned middle-left.
            lblTitle.Text = "         Data Sediaan";
            
            // Paksa font judul balik ke Roboto Bold 18 (Cegah pecah saat di-resize)
            lblTitle.Font = new Font("Roboto", 18F, FontStyle.Bold);
            lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            lblTitle.ImageAlign = ContentAlignment.MiddleLeft;

            // Muat Ikon Sediaan dengan ukuran presisi 48x48
            try
            {
                string imgPath = System.IO.Path.Combine(System.IO.Path.Combine(Application.StartupPath, "Icons"), "icon_sediaan.png");
                if (System.IO.File.Exists(imgPath))
                {
                    // The file image is disposed by the using block; the label keeps only the
                    // resized Bitmap copy.
                    using (Image originalImg = Image.FromFile(imgPath))
                    {
                        Image gambarLama = lblTitle.Image;
                        lblTitle.Image = new Bitmap(originalImg, new Size(48, 48));
                        // The previous icon is disposed only after the new one is assigned, so the
                        // label never holds a disposed image.
                        if (gambarLama != null) gambarLama.Dispose();
                    }
                }
            }
            catch { }
            // ========================================================

            pnlPopupContainer.BorderStyle = BorderStyle.None;
            pnlPopupContainer.BackColor = Color.White;

            // Popup Header Tema Biru Angkasa Tua yg Clean
            pnlPopupHeader.BackColor = Color.FromArgb(34, 113, 177);
            lblPopupTitle.ForeColor = Color.White;
            lblPopupTitle.BackColor = Color.Transparent;
            lblPopupTitle.Font = new Font("Segoe UI", 16F, FontStyle.Bold);

            pnlPopupBody.BackColor = Color.White;
            pnlPopupFooter.BackColor = Color.FromArgb(248, 249, 250);

            // The null checks let this run even if the input panels have not been created.
            if (pnlBorderNamaSediaan != null) pnlBorderNamaSediaan.BackColor = Color.White;
            if (pnlBorderCariHeader != null) pnlBorderCariHeader.BackColor = Color.White;
            if (pnlWrapCariHeader != null) pnlWrapCariHeader.BackColor = Color.FromArgb(243, 244, 246);

            txtNamaSediaan.BackColor = Color.White;
            txtCari.BackColor = Color.White;

            // Button types are set again on each call, along with the other styling.
            btnTambahSediaan.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            btnSimpan.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            btnBatal.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
        }

        /// <summary>
        /// Gives each bordered input panel a custom-painted rounded border that turns blue and 2
        /// pixels wide while its text box has focus.
        /// </summary>
        private void SetupModernPanels()
        {
            Panel[] allBorders = new Panel[] { pnlBorderCariHeader, pnlBorderNamaSediaan };

            foreach (var pnl in allBorders)
            {
                // A panel without a text box is skipped and keeps default painting.
                TextBox txt = pnl.Controls.OfType<TextBox>().FirstOrDefault();
                if (txt != null)
                {
                    pnl.Paint += (s, e) =>
                    {
                        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                        e.Graphics.Clear(Color.White);

                        Color borderColor = txt.Focused ? Color.FromArgb(41, 128, 185) : Color.FromArgb(204, 204, 204);
                        int borderWidth = txt.Focused ? 2 : 1;

                        using (GraphicsPath path = new GraphicsPath())
                        {
                            int radius = 8;
                            // The rectangle is inset so a 2-pixel pen stays inside the panel
                            // bounds.
                            Rectangle rect = new Rectangle(1, 1, pnl.Width - 4, pnl.Height - 4);
                            path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                            path.AddArc(rect.Right - radius, rect.Y, radius, radius, 270, 90);
                            path.AddArc(rect.Right - radius, rect.Bottom - radius, radius, radius, 0, 90);
                            path.AddArc(rect.X, rect.Bottom - radius, radius, radius, 90, 90);
                            path.CloseFigure();

                            using (Pen pen = new Pen(borderColor, borderWidth))
                            {
                                e.Graphics.DrawPath(pen, path);
                            }
                        }
                    };

                    // Focus changes happen on the text box, so the panel is invalidated to repaint
                    // its border colour.
                    txt.GotFocus += (s, e) => pnl.Invalidate();
                    txt.LostFocus += (s, e) => pnl.Invalidate();
                    // Clicks on the padding around the text box still focus it.
                    pnl.Click += (s, e) => txt.Focus();
                }
            }
        }

        // =========================================================
        // POSISIKAN POPUP TEPAT DI TENGAH WINDOW
        // =========================================================
        private void PosisiPopupTengah()
        {
            // Sizes the popup and centres it in the form. Example: a 1024x768 form puts a 600x230
            // popup at Left 212, Top 269.
            if (pnlPopupContainer == null) return;

            int fw = this.Width;
            int fh = this.Height;

            // A minimised or not-yet-sized form reports zero size; centring is skipped then.
            if (fw <= 0 || fh <= 0) return;

            // Dikecilin karena cuma 1 input
            pnlPopupContainer.Size = new Size(600, 230);

            // Keeps 60 pixels of form height free; a 250-pixel form shrinks the popup to 190.
            if (pnlPopupContainer.Height > fh - 60) pnlPopupContainer.Height = fh - 60;

            pnlPopupContainer.Left = (fw - pnlPopupContainer.Width) / 2;
            pnlPopupContainer.Top = (fh - pnlPopupContainer.Height) / 2;

            // The region is one pixel larger than the panel so the right and bottom edges are not
            // clipped, and corners are rounded with a 15-pixel ellipse.
            IntPtr hRgn = CreateRoundRectRgn(0, 0, pnlPopupContainer.Width + 1, pnlPopupContainer.Height + 1, 15, 15);
            pnlPopupContainer.Region = Region.FromHrgn(hRgn);
            // The GDI handle is released once the Region has been built from it.
            DeleteObject(hRgn);
        }

        // =====================================================================
        // LOGIKA MENAMPILKAN POPUP & CLICK EVENT
        // =====================================================================
        private async void BtnTambahSediaan_Click(object sender, EventArgs e)
        {
            // ResetForm sets editSediaanID to 0, so the next save inserts a new row.
            ResetForm();
            lblPopupTitle.Text = "Tambah Sediaan Baru";
            lblPopupTitle.ForeColor = Color.White;

            PosisiPopupTengah();
            pnlPopupContainer.Visible = true;
            pnlPopupContainer.BringToFront();

            // DoEvents and the short delay let the popup paint before focus is moved into the name
            // box.
            Application.DoEvents(); await Task.Delay(100);
            this.ActiveControl = txtNamaSediaan;
            txtNamaSediaan.Focus();
            txtNamaSediaan.Select();

            // Disabling the grid and header makes the popup the only interactive area until
            // BtnBatal_Click re-enables them.
            pnlGridContainer.Enabled = false;
            tableLayoutPanelHeader.Enabled = false;
        }

        /// <summary>
        /// Reloads the record from the database rather than from the grid, then opens the popup in
        /// update mode; if no row is found the popup stays closed. editSediaanID has already been
        /// set by the grid click.
        /// </summary>
        private async void BukaPopupEdit(int sediaanID)
        {
            DataTable dt = DatabaseHelper.ExecuteQuery(string.Format("SELECT * FROM Sediaan WHERE SediaanID = {0}", sediaanID));
            if (dt.Rows.Count > 0)
            {
                DataRow row = dt.Rows[0];
                txtNamaSediaan.Text = row["Nama_Sediaan"].ToString();

                lblPopupTitle.Text = "Edit Detail Sediaan";
                lblPopupTitle.ForeColor = Color.White;
                // Not calling ResetForm here keeps editSediaanID, so BtnSimpan_Click takes the
                // UPDATE branch.
                btnSimpan.Text = "🔄 UPDATE";

                PosisiPopupTengah();
                pnlPopupContainer.Visible = true;
                pnlPopupContainer.BringToFront();

                Application.DoEvents(); await Task.Delay(100);
                this.ActiveControl = txtNamaSediaan;
                txtNamaSediaan.Focus();
                txtNamaSediaan.Select();

                pnlGridContainer.Enabled = false;
                tableLayoutPanelHeader.Enabled = false;
            }
        }

        /// <summary>
        /// Closes the popup and restores the grid and header; BtnSimpan_Click also closes the popup
        /// through this handler.
        /// </summary>
        private void BtnBatal_Click(object sender, EventArgs e)
        {
            pnlPopupContainer.Visible = false;
            pnlGridContainer.Enabled = true;
            tableLayoutPanelHeader.Enabled = true;
            KunciWarnaHeader();
        }

        private void ResetForm()
        {
            editSediaanID = 0;
            txtNamaSediaan.Clear();
            btnSimpan.Text = "💾 SIMPAN";
        }

        /// <summary>
        /// Handles the Edit and Hapus button columns; header clicks (RowIndex -1) are ignored.
        /// </summary>
        private void dgvData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;

            // The ID comes from the hidden ID column and is stored before the column is checked,
            // so the edit and delete paths both use editSediaanID.
            editSediaanID = int.Parse(dgvData.Rows[e.RowIndex].Cells["ID"].Value.ToString());

            if (e.ColumnIndex == dgvData.Columns["EDIT"].Index)
            {
                BukaPopupEdit(editSediaanID);
            }
            else if (e.ColumnIndex == dgvData.Columns["HAPUS"].Index)
            {
                string namaSediaan = dgvData.Rows[e.RowIndex].Cells["NAMA"].Value.ToString();
                // Deletion is permanent and asks for confirmation first.
                DialogResult dr = MessageBox.Show("Yakin mau MENGHAPUS PERMANEN sediaan '" + namaSediaan + "'?\n\n⚠\uFE0F Peringatan: Data yang dihapus tidak bisa dikembalikan!",
                    "Konfirmasi Hard Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                if (dr == DialogResult.Yes)
                {
                    // Delete, then audit log, then notice, then reload with the current search
                    // text so the list and paging reflect the removal.
                    DatabaseHelper.ExecuteNonQuery(string.Format("DELETE FROM Sediaan WHERE SediaanID = {0}", editSediaanID));
                    DatabaseHelper.CatatLog("HAPUS", "MASTER SEDIAAN", "Menghapus permanen sediaan: " + namaSediaan);

                    new MaterialSkin.Controls.MaterialSnackBar("Data Sediaan Berhasil Dihapus Permanen!", "OK").Show(this);

                    TarikSemuaDataTabel(txtCari.Text);
                    // Colours are reapplied after the message box in both branches, since the
                    // dialog changes form activation.
                    KunciWarnaHeader();
                }
                else
                {
                    KunciWarnaHeader();
                }
            }
        }

        /// <summary>
        /// Validates the name, rejects a case-insensitive duplicate, then inserts or updates, logs
        /// the action and reloads the grid. The progress bar's visibility doubles as the busy flag.
        /// </summary>
        private async void BtnSimpan_Click(object sender, EventArgs e)
        {
            // A save already in progress ignores further clicks until it finishes.
            if (progressBarSave.Visible) return;
            // Whitespace-only names are refused; otherwise the name is saved trimmed.
            if (string.IsNullOrWhiteSpace(txtNamaSediaan.Text))
            {
                new MaterialSkin.Controls.MaterialSnackBar("Nama Sediaan Wajib Diisi!", "OK").Show(this);
                txtNamaSediaan.Focus();
                return;
            }

            string namaSediaan = txtNamaSediaan.Text.Trim();

            // Validasi pencegah duplikasi case-insensitive nama sediaan
            Npgsql.NpgsqlParameter[] prmsDup = { new Npgsql.NpgsqlParameter("@nama", namaSediaan) };
            // ILIKE with no added wildcards compares names ignoring case; excluding editSediaanID
            // keeps an edited record from matching itself.
            DataTable cekDup = DatabaseHelper.ExecuteQuery(string.Format("SELECT SediaanID FROM Sediaan WHERE Nama_Sediaan ILIKE @nama AND SediaanID != {0}", editSediaanID), prmsDup);
            if (cekDup.Rows.Count > 0)
            {
                MessageBox.Show("Sediaan ini sudah ada di database!", "Duplikat Terdeteksi", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtNamaSediaan.Focus();
                txtNamaSediaan.SelectAll();
                KunciWarnaHeader();
                return;
            }

            // The short delay lets the progress bar show before the database calls run on the UI
            // thread.
            progressBarSave.Visible = true;
            await Task.Delay(100);

            try
            {
                Npgsql.NpgsqlParameter[] prms = {
                    new Npgsql.NpgsqlParameter("@nama", namaSediaan),
                    new Npgsql.NpgsqlParameter("@id", editSediaanID)
                };

                string aksiLog = "";
                string detailLog = "";

                // editSediaanID 0 selects INSERT; any other value selects UPDATE of that ID.
                if (editSediaanID == 0)
                {
                    DatabaseHelper.ExecuteNonQuery("INSERT INTO Sediaan (Nama_Sediaan) VALUES (@nama)", prms);
                    aksiLog = "TAMBAH";
                    detailLog = "Menambah master sediaan baru: " + namaSediaan;
                }
                else
                {
                    // The old row is read before the UPDATE so the log can record the name change
                    // as "old ➔ new".
                    DataTable dtLama = DatabaseHelper.ExecuteQuery(string.Format("SELECT * FROM Sediaan WHERE SediaanID = {0}", editSediaanID));
                    string perubahan = "";

                    if (dtLama.Rows.Count > 0)
                    {
                        DataRow b = dtLama.Rows[0];
                        // An edit that keeps the same name logs only "Mengedit sediaan." with no
                        // change detail.
                        if (b["Nama_Sediaan"].ToString() != namaSediaan) perubahan += string.Format("Nama ({0} ➔ {1})", b["Nama_Sediaan"], namaSediaan);
                    }

                    aksiLog = "EDIT";
                    detailLog = "Mengedit sediaan.";
                    if (!string.IsNullOrEmpty(perubahan)) detailLog += " Perubahan: " + perubahan;

                    DatabaseHelper.ExecuteNonQuery("UPDATE Sediaan SET Nama_Sediaan = @nama WHERE SediaanID = @id", prms);
                }

                // The log is written only after the insert or update succeeded; a failure jumps to
                // the catch and leaves the popup open with its input.
                DatabaseHelper.CatatLog(aksiLog, "MASTER SEDIAAN", detailLog);
                new MaterialSkin.Controls.MaterialSnackBar("Data Sediaan Berhasil Disimpan!", "OK").Show(this);

                // Closes the popup and re-enables the grid before reloading it.
                btnBatal.PerformClick();
                TarikSemuaDataTabel(txtCari.Text);
            }
            catch (Exception ex) { MessageBox.Show("Gagal Simpan: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally { progressBarSave.Visible = false; KunciWarnaHeader(); }
        }

        /// <summary>
        /// Defines the four grid columns and the fixed styling that paging and custom painting
        /// depend on.
        /// </summary>
        private void SetupGridAesthetic()
        {
            // Manual columns and no new-row line, so Rows.Count is exactly the rows added by
            // TampilkanHalaman.
            dgvData.Columns.Clear(); dgvData.AutoGenerateColumns = false; dgvData.AllowUserToAddRows = false; dgvData.ReadOnly = true;

            dgvData.Columns.Add("NAMA", "Bentuk Sediaan");
            dgvData.Columns["NAMA"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvData.Columns["NAMA"].MinimumWidth = 200;

            // Hidden, but read by dgvData_CellContentClick to find the record's ID.
            dgvData.Columns.Add("ID", "SediaanID"); dgvData.Columns["ID"].Visible = false;

            DataGridViewButtonColumn btnE = new DataGridViewButtonColumn(); btnE.Name = "EDIT"; btnE.HeaderText = "Edit"; btnE.Width = 65; dgvData.Columns.Add(btnE);
            DataGridViewButtonColumn btnD = new DataGridViewButtonColumn(); btnD.Name = "HAPUS"; btnD.HeaderText = "Hapus"; btnD.Width = 65; dgvData.Columns.Add(btnD);

            dgvData.SelectionMode = DataGridViewSelectionMode.FullRowSelect; dgvData.BorderStyle = BorderStyle.None; dgvData.BackgroundColor = Color.White; dgvData.EnableHeadersVisualStyles = false;

            // SINKRON SaaS AESTHETIC
            dgvData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvData.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            dgvData.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvData.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56);
            dgvData.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgvData.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 11F, FontStyle.Bold);
            dgvData.ColumnHeadersHeight = 45;

            dgvData.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            dgvData.DefaultCellStyle.SelectionBackColor = Color.FromArgb(230, 240, 250);
            dgvData.DefaultCellStyle.SelectionForeColor = Color.Black;
            dgvData.DefaultCellStyle.Font = new Font("Segoe UI", 10F);
            // Must stay equal to tinggiBarisGrid in HitungUkuranPaginasi.
            dgvData.RowTemplate.Height = 42;
            dgvData.RowHeadersVisible = false; dgvData.GridColor = Color.FromArgb(220, 225, 230);

            // Removing before adding keeps a single subscription if this setup runs again.
            dgvData.CellPainting -= DgvData_CellPainting; dgvData.CellPainting += DgvData_CellPainting;
            dgvData.RowPrePaint -= DgvData_RowPrePaint; dgvData.RowPrePaint += DgvData_RowPrePaint;
        }

        private void DgvData_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Drops the dotted focus rectangle from every row.
            e.PaintParts &= ~DataGridViewPaintParts.Focus;
        }

        private void DgvData_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Header cells are drawn manually, with a faint white divider between columns except
            // after the last one.
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                e.PaintBackground(e.CellBounds, true);
                e.PaintContent(e.CellBounds);
                if (e.ColumnIndex < dgvData.Columns.Count - 1)
                {
                    using (Pen sepPen = new Pen(Color.FromArgb(150, 255, 255, 255), 1))
                    {
                        int x = e.CellBounds.Right - 1; int ty = e.CellBounds.Top + 10; int by = e.CellBounds.Bottom - 10;
                        e.Graphics.DrawLine(sepPen, x, ty, x, by);
                    }
                }
                // Handled stops the grid from drawing the cell again over the custom painting.
                e.Handled = true;
            }
            else if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == dgvData.Columns["NAMA"].Index) 
                {
                    // Every part except Focus is painted for name cells.
                    e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.SelectionBackground);
                    e.Handled = true;
                }
                else if (e.ColumnIndex == dgvData.Columns["EDIT"].Index || e.ColumnIndex == dgvData.Columns["HAPUS"].Index)
                {
                    e.PaintBackground(e.CellBounds, true);

                    // The button is inset 10 pixels at the sides and 9 at top and bottom; a 65x42
                    // cell gives a 45x24 rounded rectangle.
                    Rectangle b = new Rectangle(e.CellBounds.X + 10, e.CellBounds.Y + 9, e.CellBounds.Width - 20, e.CellBounds.Height - 18);
                    // Edit is blue and Hapus red; the same column test picks the icon text below.
                    Color bgColor = (e.ColumnIndex == dgvData.Columns["EDIT"].Index) ? Color.FromArgb(33, 150, 243) : Color.FromArgb(220, 53, 69);
                    string iconText = (e.ColumnIndex == dgvData.Columns["EDIT"].Index) ? "✏\uFE0F" : "🗑\uFE0F";

                    using (GraphicsPath path = new GraphicsPath())
                    {
                        int r = 6; path.AddArc(b.X, b.Y, r, r, 180, 90); path.AddArc(b.Right - r, b.Y, r, r, 270, 90); path.AddArc(b.Right - r, b.Bottom - r, r, r, 0, 90); path.AddArc(b.X, b.Bottom - r, r, r, 90, 90); path.CloseFigure();
                        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                        using (SolidBrush brush = new SolidBrush(bgColor)) { e.Graphics.FillPath(brush, path); }
                    }

                    TextRenderer.DrawText(e.Graphics, iconText, new Font("Segoe UI Emoji", 9.5F), b, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                    // The cell border is painted after the button so the row's horizontal grid
                    // line stays visible.
                    e.Paint(e.CellBounds, DataGridViewPaintParts.Border); e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Disposing components also disposes toolTipHint; searchTimer is disposed separately by
        /// the Disposed handler in the constructor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        // =====================================================================
        // UI GENERATOR
        // =====================================================================
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTipHint = new ToolTip(this.components);
            
            this.pnlMainBackground = new Panel(); this.pnlPopupContainer = new Panel(); this.pnlPopupHeader = new Panel(); this.lblPopupTitle = new Label();
            this.pnlPopupFooter = new Panel(); this.btnBatal = new MaterialSkin.Controls.MaterialButton(); this.btnSimpan = new MaterialSkin.Controls.MaterialButton();
            this.progressBarSave = new MaterialSkin.Controls.MaterialProgressBar(); this.pnlPopupBody = new Panel();
            this.pnlWrapNamaSediaan = new Panel(); this.lblNamaSediaan = new Label(); this.pnlBorderNamaSediaan = new Panel(); this.txtNamaSediaan = new TextBox();
            this.pnlGridContainer = new MaterialSkin.Controls.MaterialCard(); this.dgvData = new DataGridView();
            this.pnlGridFooter = new Panel(); this.lblPaginationInfo = new Label(); this.pnlPagingControls = new Panel();
            this.btnNext = new Button(); this.btnPrev = new Button(); this.lblDari = new Label(); this.txtHalaman = new TextBox(); this.lblHalaman = new Label();
            this.pnlHeaderSpacer = new Panel();
            this.tableLayoutPanelHeader = new TableLayoutPanel(); this.lblTitle = new Label(); this.pnlSearchWrapper = new Panel(); 
            this.pnlWrapCariHeader = new Panel(); this.pnlBorderCariHeader = new Panel(); this.txtCari = new TextBox();
            this.btnTambahSediaan = new MaterialSkin.Controls.MaterialButton(); 
            this.lblCariDummy = new Label();

            this.pnlMainBackground.SuspendLayout(); this.pnlPopupContainer.SuspendLayout(); this.pnlPopupHeader.SuspendLayout();
            this.pnlPopupFooter.SuspendLayout(); this.pnlPopupBody.SuspendLayout(); this.pnlWrapNamaSediaan.SuspendLayout();
            this.pnlBorderNamaSediaan.SuspendLayout(); this.pnlGridContainer.SuspendLayout(); ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.pnlGridFooter.SuspendLayout(); this.pnlPagingControls.SuspendLayout();
            this.tableLayoutPanelHeader.SuspendLayout(); this.pnlSearchWrapper.SuspendLayout();
            this.pnlWrapCariHeader.SuspendLayout(); this.pnlBorderCariHeader.SuspendLayout(); this.SuspendLayout();

            this.pnlMainBackground.BackColor = Color.FromArgb(243, 244, 246); this.pnlMainBackground.Controls.Add(this.pnlPopupContainer); this.pnlMainBackground.Controls.Add(this.pnlGridContainer); this.pnlMainBackground.Controls.Add(this.pnlHeaderSpacer); this.pnlMainBackground.Controls.Add(this.tableLayoutPanelHeader); this.pnlMainBackground.Dock = DockStyle.Fill; this.pnlMainBackground.Location = new Point(0, 0); this.pnlMainBackground.Name = "pnlMainBackground"; this.pnlMainBackground.Padding = new Padding(20); this.pnlMainBackground.Size = new Size(1024, 768); this.pnlMainBackground.TabIndex = 0;

            // Popup (Tinggi disesuaikan karena cuma 1 inputan)
            this.pnlPopupContainer.BackColor = Color.White; this.pnlPopupContainer.Controls.Add(this.pnlPopupHeader); this.pnlPopupContainer.Controls.Add(this.pnlPopupFooter); this.pnlPopupContainer.Controls.Add(this.pnlPopupBody); this.pnlPopupContainer.Location = new Point(212, 209); this.pnlPopupContainer.Name = "pnlPopupContainer"; this.pnlPopupContainer.Size = new Size(600, 230); this.pnlPopupContainer.TabIndex = 2; this.pnlPopupContainer.Visible = false;
            this.pnlPopupHeader.BackColor = Color.FromArgb(44, 51, 56); this.pnlPopupHeader.Controls.Add(this.lblPopupTitle); this.pnlPopupHeader.Location = new Point(0, 0); this.pnlPopupHeader.Name = "pnlPopupHeader"; this.pnlPopupHeader.Size = new Size(600, 60); this.pnlPopupHeader.TabIndex = 0;
            this.lblPopupTitle.BackColor = Color.Transparent; this.lblPopupTitle.Dock = DockStyle.Fill; this.lblPopupTitle.Font = new Font("Segoe UI", 16F, FontStyle.Bold); this.lblPopupTitle.ForeColor = Color.White; this.lblPopupTitle.Location = new Point(0, 0); this.lblPopupTitle.Name = "lblPopupTitle"; this.lblPopupTitle.Size = new Size(600, 60); this.lblPopupTitle.TabIndex = 0; this.lblPopupTitle.Text = "Tambah Sediaan Baru"; this.lblPopupTitle.TextAlign = ContentAlignment.MiddleCenter;
            this.pnlPopupFooter.BackColor = Color.FromArgb(248, 249, 250); this.pnlPopupFooter.Controls.Add(this.btnBatal); this.pnlPopupFooter.Controls.Add(this.btnSimpan); this.pnlPopupFooter.Controls.Add(this.progressBarSave); this.pnlPopupFooter.Location = new Point(0, 160); this.pnlPopupFooter.Name = "pnlPopupFooter"; this.pnlPopupFooter.Size = new Size(600, 70); this.pnlPopupFooter.TabIndex = 2;
            this.btnBatal.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default; this.btnBatal.Depth = 0; this.btnBatal.HighEmphasis = true; this.btnBatal.Icon = null; this.btnBatal.Location = new Point(367, 15); this.btnBatal.Margin = new Padding(4, 6, 4, 6); this.btnBatal.MouseState = MaterialSkin.MouseState.HOVER; this.btnBatal.Name = "btnBatal"; this.btnBatal.NoAccentTextColor = System.Drawing.Color.Empty; this.btnBatal.Size = new Size(67, 36); this.btnBatal.TabIndex = 1; this.btnBatal.Text = "BATAL"; this.btnBatal.UseAccentColor = false; this.btnBatal.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined; this.btnBatal.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnSimpan.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default; this.btnSimpan.Depth = 0; this.btnSimpan.HighEmphasis = true; this.btnSimpan.Icon = null; this.btnSimpan.Location = new Point(448, 15); this.btnSimpan.Margin = new Padding(4, 6, 4, 6); this.btnSimpan.MouseState = MaterialSkin.MouseState.HOVER; this.btnSimpan.Name = "btnSimpan"; this.btnSimpan.NoAccentTextColor = System.Drawing.Color.Empty; this.btnSimpan.Size = new Size(86, 36); this.btnSimpan.TabIndex = 2; this.btnSimpan.Text = "💾 SIMPAN"; this.btnSimpan.UseAccentColor = false; this.btnSimpan.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained; this.btnSimpan.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.progressBarSave.Depth = 0; this.progressBarSave.Dock = DockStyle.Top; this.progressBarSave.Location = new Point(0, 0); this.progressBarSave.MouseState = MaterialSkin.MouseState.HOVER; this.progressBarSave.Name = "progressBarSave"; this.progressBarSave.Size = new Size(600, 5); this.progressBarSave.TabIndex = 3; this.progressBarSave.Visible = false;
            this.pnlPopupBody.AutoScroll = true; this.pnlPopupBody.Controls.Add(this.pnlWrapNamaSediaan); this.pnlPopupBody.Location = new Point(0, 60); this.pnlPopupBody.Name = "pnlPopupBody"; this.pnlPopupBody.Padding = new Padding(30, 20, 30, 20); this.pnlPopupBody.Size = new Size(600, 100); this.pnlPopupBody.TabIndex = 1;
            // Wrapper Nama Sediaan
            this.pnlWrapNamaSediaan.Controls.Add(this.lblNamaSediaan); this.pnlWrapNamaSediaan.Controls.Add(this.pnlBorderNamaSediaan); this.pnlWrapNamaSediaan.Location = new Point(30, 20); this.pnlWrapNamaSediaan.Name = "pnlWrapNamaSediaan"; this.pnlWrapNamaSediaan.Size = new Size(538, 65); this.pnlWrapNamaSediaan.TabIndex = 0;
            this.lblNamaSediaan.AutoSize = true; this.lblNamaSediaan.Font = new Font("Segoe UI Semibold", 9.5F, FontStyle.Bold); this.lblNamaSediaan.ForeColor = Color.FromArgb(80, 80, 80); this.lblNamaSediaan.Location = new Point(0, 0); this.lblNamaSediaan.Name = "lblNamaSediaan"; this.lblNamaSediaan.Size = new Size(113, 17); this.lblNamaSediaan.TabIndex = 0; this.lblNamaSediaan.Text = "Nama Sediaan (*)";
            this.pnlBorderNamaSediaan.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right; this.pnlBorderNamaSediaan.BackColor = Color.White; this.pnlBorderNamaSediaan.Controls.Add(this.txtNamaSediaan); this.pnlBorderNamaSediaan.Cursor = Cursors.IBeam; this.pnlBorderNamaSediaan.Location = new Point(0, 22); this.pnlBorderNamaSediaan.Name = "pnlBorderNamaSediaan"; this.pnlBorderNamaSediaan.Padding = new Padding(8, 9, 8, 9); this.pnlBorderNamaSediaan.Size = new Size(538, 40); this.pnlBorderNamaSediaan.TabIndex = 1;
            this.txtNamaSediaan.BorderStyle = BorderStyle.None; this.txtNamaSediaan.Dock = DockStyle.Fill; this.txtNamaSediaan.Font = new Font("Segoe UI", 11.5F); this.txtNamaSediaan.ForeColor = Color.FromArgb(31, 41, 55); this.txtNamaSediaan.Location = new Point(8, 9); this.txtNamaSediaan.Name = "txtNamaSediaan"; this.txtNamaSediaan.Size = new Size(522, 21); this.txtNamaSediaan.TabIndex = 1;
            // Grid
            this.pnlGridContainer.BackColor = Color.FromArgb(255, 255, 255); this.pnlGridContainer.Controls.Add(this.dgvData); this.pnlGridContainer.Controls.Add(this.pnlGridFooter); this.pnlGridContainer.Depth = 0; this.pnlGridContainer.Dock = DockStyle.Fill; this.pnlGridContainer.ForeColor = Color.FromArgb(222, 0, 0, 0); this.pnlGridContainer.Location = new Point(20, 105);
            this.pnlGridContainer.Margin = new Padding(14); this.pnlGridContainer.MouseState = MaterialSkin.MouseState.HOVER; this.pnlGridContainer.Name = "pnlGridContainer"; this.pnlGridContainer.Padding = new Padding(12); this.pnlGridContainer.Size = new Size(984, 643); this.pnlGridContainer.TabIndex = 1;
            this.dgvData.BackgroundColor = Color.White; this.dgvData.BorderStyle = BorderStyle.None; this.dgvData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize; this.dgvData.Dock = DockStyle.Fill; this.dgvData.Location = new Point(12, 12); this.dgvData.Name = "dgvData"; this.dgvData.RowHeadersWidth = 51; this.dgvData.Size = new Size(960, 569); this.dgvData.TabIndex = 0;
            this.pnlGridFooter.Controls.Add(this.lblPaginationInfo); this.pnlGridFooter.Controls.Add(this.pnlPagingControls); this.pnlGridFooter.Dock = DockStyle.Bottom; this.pnlGridFooter.Location = new Point(12, 581); this.pnlGridFooter.Name = "pnlGridFooter"; this.pnlGridFooter.Size = new Size(960, 50); this.pnlGridFooter.TabIndex = 1;
            this.lblPaginationInfo.Dock = DockStyle.Right; this.lblPaginationInfo.Font = new Font("Segoe UI", 10F); this.lblPaginationInfo.ForeColor = Color.Gray; this.lblPaginationInfo.Name = "lblPaginationInfo"; this.lblPaginationInfo.Padding = new Padding(0, 0, 20, 0); this.lblPaginationInfo.Size = new Size(400, 50); this.lblPaginationInfo.TabIndex = 1; this.lblPaginationInfo.Text = "Menampilkan 1-25 dari 250 sediaan"; this.lblPaginationInfo.TextAlign = ContentAlignment.MiddleRight; this.lblPaginationInfo.Location = new Point(560, 0);
            this.pnlPagingControls.Controls.Add(this.btnNext); this.pnlPagingControls.Controls.Add(this.btnPrev); this.pnlPagingControls.Controls.Add(this.lblDari); this.pnlPagingControls.Controls.Add(this.txtHalaman); this.pnlPagingControls.Controls.Add(this.lblHalaman); this.pnlPagingControls.Dock = DockStyle.Left; this.pnlPagingControls.Location = new Point(0, 0); this.pnlPagingControls.Name = "pnlPagingControls"; this.pnlPagingControls.Size = new Size(350, 50); this.pnlPagingControls.TabIndex = 0;
            this.btnNext.Font = new Font("Segoe UI", 10F, FontStyle.Bold); this.btnNext.Location = new Point(236, 10); this.btnNext.Name = "btnNext"; this.btnNext.Size = new Size(35, 30); this.btnNext.TabIndex = 4; this.btnNext.Text = ">"; this.btnNext.UseVisualStyleBackColor = true;
            this.btnPrev.Font = new Font("Segoe UI", 10F, FontStyle.Bold); this.btnPrev.Location = new Point(195, 10); this.btnPrev.Name = "btnPrev"; this.btnPrev.Size = new Size(35, 30); this.btnPrev.TabIndex = 3; this.btnPrev.Text = "<"; this.btnPrev.UseVisualStyleBackColor = true;
            this.lblDari.AutoSize = true; this.lblDari.Font = new Font("Segoe UI", 10F); this.lblDari.Location = new Point(125, 14); this.lblDari.Name = "lblDari"; this.lblDari.Size = new Size(52, 19); this.lblDari.TabIndex = 2; this.lblDari.Text = "dari 10";
            this.txtHalaman.Font = new Font("Segoe UI", 10F); this.txtHalaman.Location = new Point(82, 11); this.txtHalaman.Name = "txtHalaman"; this.txtHalaman.Size = new Size(40, 25); this.txtHalaman.TabIndex = 1; this.txtHalaman.Text = "1"; this.txtHalaman.TextAlign = HorizontalAlignment.Center;
            this.lblHalaman.AutoSize = true; this.lblHalaman.Font = new Font("Segoe UI", 10F); this.lblHalaman.Location = new Point(3, 14); this.lblHalaman.Name = "lblHalaman"; this.lblHalaman.Size = new Size(63, 19); this.lblHalaman.TabIndex = 0; this.lblHalaman.Text = "Halaman";
            this.pnlHeaderSpacer.BackColor = Color.Transparent; this.pnlHeaderSpacer.Dock = DockStyle.Top; this.pnlHeaderSpacer.Location = new Point(20, 90); this.pnlHeaderSpacer.Name = "pnlHeaderSpacer"; this.pnlHeaderSpacer.Size = new Size(984, 15); this.pnlHeaderSpacer.TabIndex = 3;

            // Header Table
            this.tableLayoutPanelHeader.ColumnCount = 3; this.tableLayoutPanelHeader.ColumnStyles.Add(new ColumnStyle()); this.tableLayoutPanelHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F)); this.tableLayoutPanelHeader.ColumnStyles.Add(new ColumnStyle()); this.tableLayoutPanelHeader.Controls.Add(this.lblTitle, 0, 0); this.tableLayoutPanelHeader.Controls.Add(this.pnlSearchWrapper, 1, 0); this.tableLayoutPanelHeader.Controls.Add(this.btnTambahSediaan, 2, 0); this.tableLayoutPanelHeader.Dock = DockStyle.Top; this.tableLayoutPanelHeader.Location = new Point(20, 20); this.tableLayoutPanelHeader.Name = "tableLayoutPanelHeader"; this.tableLayoutPanelHeader.RowCount = 1; this.tableLayoutPanelHeader.RowStyles.Add(new RowStyle(SizeType.Percent, 100F)); this.tableLayoutPanelHeader.Size = new Size(984, 70); this.tableLayoutPanelHeader.TabIndex = 0;
            this.lblTitle.AutoSize = true; this.lblTitle.Dock = DockStyle.Fill; this.lblTitle.Font = new Font("Roboto", 18F, FontStyle.Bold); this.lblTitle.ForeColor = Color.FromArgb(31, 41, 55); this.lblTitle.Location = new Point(3, 0); this.lblTitle.Name = "lblTitle"; this.lblTitle.Padding = new Padding(0, 0, 15, 0); this.lblTitle.Size = new Size(225, 70); this.lblTitle.TabIndex = 0; this.lblTitle.Text = "         Data Sediaan"; this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.pnlSearchWrapper.Controls.Add(this.pnlWrapCariHeader); this.pnlSearchWrapper.Dock = DockStyle.Fill; this.pnlSearchWrapper.Location = new Point(234, 3); this.pnlSearchWrapper.Name = "pnlSearchWrapper"; this.pnlSearchWrapper.Padding = new Padding(10, 15, 20, 10); this.pnlSearchWrapper.Size = new Size(572, 64); this.pnlSearchWrapper.TabIndex = 1;
            this.pnlWrapCariHeader.BackColor = Color.Transparent; this.pnlWrapCariHeader.Controls.Add(this.pnlBorderCariHeader); this.pnlWrapCariHeader.Dock = DockStyle.Fill; this.pnlWrapCariHeader.Location = new Point(10, 15); this.pnlWrapCariHeader.Name = "pnlWrapCariHeader"; this.pnlWrapCariHeader.Size = new Size(542, 39); this.pnlWrapCariHeader.TabIndex = 0;
            this.pnlBorderCariHeader.BackColor = Color.White; this.pnlBorderCariHeader.Controls.Add(this.txtCari); this.pnlBorderCariHeader.Cursor = Cursors.IBeam; this.pnlBorderCariHeader.Dock = DockStyle.Top; this.pnlBorderCariHeader.Location = new Point(0, 0); this.pnlBorderCariHeader.Name = "pnlBorderCariHeader"; this.pnlBorderCariHeader.Padding = new Padding(8, 9, 8, 9); this.pnlBorderCariHeader.Size = new Size(542, 40); this.pnlBorderCariHeader.TabIndex = 0;
            this.txtCari.BorderStyle = BorderStyle.None; this.txtCari.Dock = DockStyle.Fill; this.txtCari.Font = new Font("Segoe UI", 11.5F); this.txtCari.ForeColor = Color.FromArgb(31, 41, 55); this.txtCari.Location = new Point(8, 9); this.txtCari.Name = "txtCari"; this.txtCari.Size = new Size(526, 21); this.txtCari.TabIndex = 0;

            this.btnTambahSediaan.Anchor = AnchorStyles.Right; this.btnTambahSediaan.Location = new Point(819, 17); this.btnTambahSediaan.Margin = new Padding(10, 0, 0, 0);
            this.btnTambahSediaan.Depth = 0; this.btnTambahSediaan.HighEmphasis = true; this.btnTambahSediaan.Icon = null; this.btnTambahSediaan.Name = "btnTambahSediaan"; this.btnTambahSediaan.NoAccentTextColor = System.Drawing.Color.Empty; this.btnTambahSediaan.MouseState = MaterialSkin.MouseState.HOVER; this.btnTambahSediaan.Size = new Size(165, 36); this.btnTambahSediaan.TabIndex = 2; this.btnTambahSediaan.Text = "➕ TAMBAH SEDIAAN"; this.btnTambahSediaan.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained; this.btnTambahSediaan.UseAccentColor = false; this.btnTambahSediaan.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default; this.btnTambahSediaan.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.lblCariDummy.Location = new Point(0, 0); this.lblCariDummy.Name = "lblCariDummy"; this.lblCariDummy.Size = new Size(100, 23); this.lblCariDummy.TabIndex = 0;

            this.AutoScaleMode = AutoScaleMode.None; this.BackColor = Color.FromArgb(243, 244, 246); this.ClientSize = new Size(1024, 768);
            this.Controls.Add(this.pnlMainBackground); this.Name = "Frm_MasterSediaan"; this.Padding = new Padding(0); this.Text = "Master Data Sediaan";
            this.pnlMainBackground.ResumeLayout(false); this.pnlPopupContainer.ResumeLayout(false); this.pnlPopupHeader.ResumeLayout(false); this.pnlPopupFooter.ResumeLayout(false); this.pnlPopupFooter.PerformLayout(); this.pnlPopupBody.ResumeLayout(false); this.pnlWrapNamaSediaan.ResumeLayout(false); this.pnlWrapNamaSediaan.PerformLayout();
            this.pnlBorderNamaSediaan.ResumeLayout(false); this.pnlBorderNamaSediaan.PerformLayout(); this.pnlGridContainer.ResumeLayout(false); ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.pnlGridFooter.ResumeLayout(false); this.pnlPagingControls.ResumeLayout(false); this.pnlPagingControls.PerformLayout(); this.tableLayoutPanelHeader.ResumeLayout(false); this.tableLayoutPanelHeader.PerformLayout(); this.pnlSearchWrapper.ResumeLayout(false);
            this.pnlWrapCariHeader.ResumeLayout(false); this.pnlBorderCariHeader.ResumeLayout(false); this.pnlBorderCariHeader.PerformLayout(); this.ResumeLayout(false);
        }

        /// <summary>
        /// Owns toolTipHint, created with this container in InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Panel pnlMainBackground; private TableLayoutPanel tableLayoutPanelHeader; private Label lblTitle;
        private Panel pnlSearchWrapper; private MaterialSkin.Controls.MaterialButton btnTambahSediaan; private System.Windows.Forms.ToolTip toolTipHint;
        private Panel pnlHeaderSpacer;
        private MaterialSkin.Controls.MaterialCard pnlGridContainer; private DataGridView dgvData;
        private Panel pnlGridFooter; private Label lblPaginationInfo; private Panel pnlPagingControls; private Button btnNext; private Button btnPrev; private Label lblDari; private TextBox txtHalaman; private Label lblHalaman;

        // Variabel UI Popup
        private Panel pnlPopupContainer; private Panel pnlPopupHeader; private Label lblPopupTitle;
        private Panel pnlPopupBody;
        private Panel pnlPopupFooter; private MaterialSkin.Controls.MaterialButton btnBatal; private MaterialSkin.Controls.MaterialButton btnSimpan; private MaterialSkin.Controls.MaterialProgressBar progressBarSave;
        private Panel pnlWrapNamaSediaan, pnlWrapCariHeader, pnlBorderNamaSediaan, pnlBorderCariHeader; private TextBox txtNamaSediaan, txtCari; private Label lblNamaSediaan, lblCariDummy;
        /// <summary>
        /// Used by PosisiPopupTengah to make the popup's rounded clipping region.
        /// </summary>
        [DllImport("Gdi32.dll")]
        private static extern IntPtr CreateRoundRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse);
        /// <summary>
        /// Frees the region handle from CreateRoundRectRgn once the popup's Region has been built.
        /// </summary>
        [DllImport("Gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);
    }
}
