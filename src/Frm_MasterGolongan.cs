/*
 * Shows the rows of the PostgreSQL table Golongan in a paged, searchable grid and lets the user
 * add, rename or permanently delete rows through a popup panel inside the form. On Load the grid
 * columns are built, the page size is worked out from the grid's height, and every matching row is
 * read into dtLengkap; TampilkanHalaman then copies one page of that table into the grid, so
 * paging never queries again. Typing in the search box restarts a 300 ms timer whose tick reloads
 * dtLengkap with an ILIKE filter. The popup and the grid share editGolonganID, where 0 means
 * insert and any other value means update. KunciWarnaHeader is called again after most events to
 * put back colours, fonts, the title icon and button styles.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Npgsql;
using GalsaNo.Helpers;
using MaterialSkin.Controls;
using System.Threading.Tasks;
using System.Drawing.Drawing2D;
using System.IO;

namespace GalsaNo
{
    /// <summary>
    /// Inherits MaterialForm, so its MaterialSkin styling applies on top of the colours set here,
    /// which is why the colours are set again so often.
    /// </summary>
    public class Frm_MasterGolongan : MaterialForm
    {
        /// <summary>
        /// Gives the GDI region handle that PosisiPopupTengah uses to cut the popup into a rounded
        /// rectangle. Region.FromHrgn does not take ownership of that handle, so it is released
        /// with DeleteObject.
        /// </summary>
        [DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        private static extern IntPtr CreateRoundRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse);

        [DllImport("Gdi32.dll", EntryPoint = "DeleteObject")]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// Page number, counted from 1, into dtLengkap. Each reload sets it back to 1.
        /// </summary>
        private int currentPage = 1;
        /// <summary>
        /// Rows per page. It is 15 until HitungUkuranPaginasi replaces it with the number of 42 px
        /// rows that fit in the grid.
        /// </summary>
        private int pageSize = 15;
        /// <summary>
        /// 0 makes BtnSimpan_Click insert a row; any other value makes it update that GolonganID
        /// and leaves that row out of the duplicate check. Every content click in the grid
        /// overwrites it, and only ResetForm sets it back to 0.
        /// </summary>
        private int editGolonganID = 0;
        /// <summary>
        /// Debounce timer for the search box, created in the constructor and disposed through the
        /// form's Disposed event.
        /// </summary>
        private Timer searchTimer;
        /// <summary>
        /// Row count of dtLengkap. Both the page count and the Next and page-jump bounds come from
        /// it.
        /// </summary>
        private int totalRecords = 0;
        /// <summary>
        /// Holds every row that matches the current search, sorted by name. Pages are cut from it
        /// in memory.
        /// </summary>
        private DataTable dtLengkap;
        /// <summary>
        /// Set by the focus handlers of txtNamaGolongan and read by PnlInputNama_Paint to pick the
        /// border colour and width.
        /// </summary>
        private bool isInputNamaFocused = false;

        private System.ComponentModel.IContainer components = null;
        private Panel pnlMainBackground;
        private TableLayoutPanel tableLayoutPanelHeader;
        private Label lblTitle;
        private Panel pnlSearchWrapper;
        private Panel pnlWrapCariHeader;
        private Panel pnlBorderCariHeader;
        private TextBox txtCari;
        private Label lblCariDummy;
        private MaterialButton btnTambahGolongan;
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
        private Panel pnlPopupFooter;
        private MaterialButton btnBatal;
        private MaterialButton btnSimpan;
        private MaterialProgressBar progressBarSave;
        private Label lblLabelNama;
        private Panel pnlInputNama;
        private TextBox txtNamaGolongan;

        public Frm_MasterGolongan()
        {

            // Must run first, because every line below attaches handlers to controls that it
            // creates.
            InitializeComponent();

            // --- INTEGRASI KOMPONEN SAAS INPUT BOX ---
            // 1. Setup Input Box Pencarian Header (Label disuntikkan style ringkas berdempetan)
            CreateSaaSInput(out pnlWrapCariHeader, out pnlBorderCariHeader, out txtCari, out lblCariDummy, "", 0, true);
            // The out arguments replace the four search controls that InitializeComponent created
            // with new ones. Only the new wrapper goes into pnlSearchWrapper, and every later
            // handler on txtCari and pnlBorderCariHeader binds to these new instances.
            this.pnlSearchWrapper.Controls.Add(this.pnlWrapCariHeader);

                    // 🛡️ KUNCI JUDUL FORM AGAR FONT 18F TIDAK BERUBAH MENJADI LEBIH BESAR SAAT FOCUS / BLUR MATERIAL SKIN
            System.Drawing.Font fontJudulTetap = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Font = fontJudulTetap;
            // Whenever the title font drifts from 18 pt bold, the handler sets the same Font
            // instance back. That assignment raises FontChanged again, but the check then passes,
            // so there is no recursion. The new 18 pt bold Font set by KunciWarnaHeader also
            // passes the check.
            this.lblTitle.FontChanged += (s, e) =>
            {
                if (this.lblTitle.Font.Size != 18F || this.lblTitle.Font.Style != System.Drawing.FontStyle.Bold)
                {
                    this.lblTitle.Font = fontJudulTetap;
                }
            };

    
            
                                    // Removes MaterialForm's status and action bars and zeroes the
                                    // padding, so pnlMainBackground fills the whole form.
                                    this.FormStyle = MaterialSkin.Controls.MaterialForm.FormStyles.StatusAndActionBar_None;
                        this.Padding = new System.Windows.Forms.Padding(0);

            // Colours are set again when the form is shown, activated and deactivated.
            this.VisibleChanged += (s, e) => { if (this.Visible) KunciWarnaHeader(); };
            this.Activated += (s, e) => { KunciWarnaHeader(); };
            this.Deactivate += (s, e) => { KunciWarnaHeader(); };

            // 📏 AUTO-SIZING GRID & POPUP LISTENER
            this.SizeChanged += (s, e) =>
            {
                // The page size is recomputed before the current page is redrawn, so the redraw
                // uses the new row count. dtLengkap is checked for null because the form can be
                // resized before Load has read any data.
                HitungUkuranPaginasi();
                if (dtLengkap != null) TampilkanHalaman(currentPage);
                PosisiPopupTengah();
                KunciWarnaHeader(); // 🛡️ Selalu kunci warna header agar tidak bisa ditimpa tema
            };

            // Marks the name box as focused and repaints its wrapper so the border turns blue and
            // 2 px wide.
            this.txtNamaGolongan.GotFocus += (s, e) =>
            {
                this.isInputNamaFocused = true;
                this.pnlInputNama.Invalidate();
            };

            // Clears the flag and repaints, giving back the grey 1 px border.
            this.txtNamaGolongan.LostFocus += (s, e) =>
            {
                this.isInputNamaFocused = false;
                this.pnlInputNama.Invalidate();
            };

            // 🌟 Klik pada wrapper arahkan cursor fokus ke dalam kotak input
            this.pnlInputNama.Click += (s, e) => { this.txtNamaGolongan.Focus(); };

            // Both Paint handlers draw only borders. The popup's rounded clipping comes from the
            // Region set in PosisiPopupTengah.
            this.pnlInputNama.Paint += PnlInputNama_Paint;
            this.pnlPopupContainer.Paint += PnlPopupContainer_Paint;

            // 🔗 PENGIKATAN TOMBOL & EVENT (Modal Popup)
            this.btnTambahGolongan.Click += BtnTambahGolongan_Click;
            // Save covers both insert and update; which one runs depends on editGolonganID.
            this.btnSimpan.Click += BtnSimpan_Click;
            // Cancel also closes the popup after a save, through PerformClick.
            this.btnBatal.Click += BtnBatal_Click;
            
            // 🌟 Enter di Input Golongan menjalankan tombol Simpan (tanpa bunyi 'Ding')
            this.txtNamaGolongan.KeyDown += TxtNamaGolongan_KeyDown;

            // 🔗 Event Handler Pagination
        btnNext.Click += (s,e) => {
            // The page count rounds up: 31 records with pageSize 15 give 3 pages. With no records
            // the count is 0, so Next does nothing.
            int totalPage = (int)Math.Ceiling((double)totalRecords / pageSize);
            if(currentPage < totalPage) { currentPage++; TampilkanHalaman(currentPage); }
        };
        btnPrev.Click += (s,e) => {
            // Stops at page 1. Going back does not read the database again.
            if(currentPage > 1) { currentPage--; TampilkanHalaman(currentPage); }
        };
        txtHalaman.KeyDown += (s,e) => {
            // A page number is applied only when the user presses Enter on a parsable number. An
            // out-of-range number puts the current page back into the box, and text that is not a
            // number is left as typed.
            if(e.KeyCode == Keys.Enter && int.TryParse(txtHalaman.Text, out int targetPage)) {
                int totalPage = (int)Math.Ceiling((double)totalRecords / pageSize);
                if(targetPage >= 1 && targetPage <= totalPage) { currentPage = targetPage; TampilkanHalaman(currentPage); }
                else txtHalaman.Text = currentPage.ToString();
            }
        };

            // Load runs the first grid setup and data read, after the constructor has wired every
            // handler.
            this.Load += Frm_MasterGolongan_Load;
            // 300 ms of quiet after the last keystroke before a search runs.
            searchTimer = new Timer { Interval = 300 };

            this.Disposed += delegate { searchTimer.Dispose(); }; // Mono: the search box rewritten as the form closes must not start a search on a disposed grid.
            // The tick reads txtCari.Text at that moment, not the text at the time the key was
            // pressed.
            this.searchTimer.Tick += SearchTimer_Tick;
            
            // This hint text is compared exactly in the focus handlers, the TextChanged handler
            // and TarikSemuaDataTabel, so any change to it must be made in every place it appears.
            this.txtCari.Text = "🔍 Cari Nama Golongan...";
            this.txtCari.ForeColor = Color.Gray;
            // Clearing the hint raises TextChanged with an empty string. That starts the timer,
            // and the list reloads unfiltered.
            this.txtCari.GotFocus += (s, e) => { if (this.txtCari.Text == "🔍 Cari Nama Golongan...") { this.txtCari.Text = ""; this.txtCari.ForeColor = Color.FromArgb(31, 41, 55); } };
            // Putting the hint back also raises TextChanged, but the check below ignores it, so no
            // search starts.
            this.txtCari.LostFocus += (s, e) => { if (string.IsNullOrWhiteSpace(this.txtCari.Text)) { this.txtCari.Text = "🔍 Cari Nama Golongan..."; this.txtCari.ForeColor = Color.Gray; } };

            this.txtCari.TextChanged += (s, e) =>
            {
                // Keeps the hint text itself from starting a search.
                if (this.txtCari.Text != "🔍 Cari Nama Golongan...")
                {
                    // Stop followed by Start restarts the interval. Typing "abc" quickly gives one
                    // query, 300 ms after the "c".
                    this.searchTimer.Stop();
                    this.searchTimer.Start();
                }
            };

            // Content clicks drive both the edit and the delete buttons drawn in
            // DgvData_CellPainting.
            this.dgvData.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvData_CellContentClick);

            // 🎨 Border melengkung kotak pencarian, biru saat fokus
            if (this.pnlBorderCariHeader != null)
            {
                // Clears the panel to white and draws a rounded outline whose colour and width
                // follow txtCari's focus.
                this.pnlBorderCariHeader.Paint += (s, e) =>
                {
                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    e.Graphics.Clear(Color.White);
                    Color borderColor = this.txtCari.Focused ? Color.FromArgb(41, 128, 185) : Color.FromArgb(204, 204, 204);
                    int borderSize = this.txtCari.Focused ? 2 : 1;
                    using (GraphicsPath path = new GraphicsPath())
                    {
                        int radius = 8;
                        // The rectangle is inset so a 2 px pen stays inside the panel. A 300×40
                        // panel gives the rectangle (1,1,296,36), with its right edge at 297 and
                        // its bottom edge at 37.
                        Rectangle rect = new Rectangle(1, 1, this.pnlBorderCariHeader.Width - 4, this.pnlBorderCariHeader.Height - 4);
                        // Each AddArc call draws one quarter of an 8×8 ellipse, so the corners are
                        // rounded with a 4 px radius. The calls start at 180° for the top-left
                        // corner, then 270°, 0° and 90° clockwise, and CloseFigure joins them with
                        // straight sides.
                        path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                        path.AddArc(rect.Right - radius, rect.Y, radius, radius, 270, 90);
                        path.AddArc(rect.Right - radius, rect.Bottom - radius, radius, radius, 0, 90);
                        path.AddArc(rect.X, rect.Bottom - radius, radius, radius, 90, 90);
                        path.CloseFigure();
                        using (Pen pen = new Pen(borderColor, borderSize))
                        {
                            e.Graphics.DrawPath(pen, path);
                        }
                    }
                };
                // The paint depends on txtCari.Focused, so every change of focus needs a repaint.
                this.txtCari.GotFocus += (s, e) => { this.pnlBorderCariHeader.Invalidate(); };
                this.txtCari.LostFocus += (s, e) => { this.pnlBorderCariHeader.Invalidate(); };
            }
        }

         // 🛠️ METODE CreateSaaSInput (Template Utama Komponen Input Box SaaS)
        private void CreateSaaSInput(out Panel outWrap, out Panel outBorder, out TextBox outTxt, out Label outLbl, string labelText, int tabIndex = 0, bool isHeader = false)
        {
            // Builds a wrapper panel that holds a 40 px white border panel, with a borderless text
            // box inside it. Paint handlers for the border are attached by the caller. A label is
            // added to the wrapper only when isHeader is false.
            Panel wrap = new Panel(); Panel borderPanel = new Panel(); TextBox txt = new TextBox(); Label lbl = new Label();
            // Form-field layout: the label sits at the top and the border panel starts 22 px down.
            if (!isHeader) {
                lbl.Text = labelText; lbl.AutoSize = true; lbl.Location = new System.Drawing.Point(0, 0);
                lbl.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, FontStyle.Bold); lbl.ForeColor = Color.FromArgb(80, 80, 80);
                borderPanel.Location = new System.Drawing.Point(0, 22); borderPanel.Height = 40; wrap.Controls.Add(lbl);
            } else { borderPanel.Dock = DockStyle.Top; borderPanel.Height = 40; }
            borderPanel.BackColor = Color.White; borderPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            borderPanel.Cursor = Cursors.IBeam;
            // 🔗 PENGIKAT: Event Paint khusus border akan di-hook di luar fungsi ini
            
            txt.BorderStyle = BorderStyle.None; txt.Font = new System.Drawing.Font("Segoe UI", 11.5F); txt.ForeColor = Color.FromArgb(31, 41, 55);
            // The text box sits 8 px in from the border panel's corner. The Resize handlers keep
            // its width at the panel's width minus 16, giving 8 px on each side; a 300 px panel
            // gives a 284 px box.
            txt.Location = new System.Drawing.Point(8, 8); txt.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txt.TabIndex = tabIndex; borderPanel.Controls.Add(txt); wrap.Controls.Add(borderPanel);
            if (!isHeader) {
                borderPanel.Resize += (s, e) => { txt.Width = borderPanel.Width - 16; };
            } else {
                // Header layout: the wrapper fills its parent and the border panel is docked to
                // the top, with the same width rule.
                wrap.Dock = DockStyle.Fill; borderPanel.Resize += (s, e) => { txt.Width = borderPanel.Width - 16; };
            }
            // All four outputs are assigned even in header mode, where the label is returned
            // without being placed in any container.
            outWrap = wrap; outBorder = borderPanel; outTxt = txt; outLbl = lbl;
        }

        private void TxtNamaGolongan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                // SuppressKeyPress keeps the Enter key from reaching the single-line box, which
                // stops the system beep. PerformClick sends Enter through the same validation as a
                // mouse click.
                e.SuppressKeyPress = true;
                this.btnSimpan.PerformClick();
            }
        }

        private void Frm_MasterGolongan_Load(object sender, EventArgs e)
        {
            // Order matters here: SetupGridAesthetic fixes the 45 px header and 42 px row heights
            // that HitungUkuranPaginasi relies on, and both run before the first page is drawn.
            SetupGridAesthetic();
            HitungUkuranPaginasi();
            TarikSemuaDataTabel();
            KunciWarnaHeader();
            PosisiPopupTengah();
        }

        private void HitungUkuranPaginasi()
        {
            // Counts only whole rows. A 569 px grid minus a 45 px header leaves 524 px, and 524 /
            // 42 gives 12 rows per page. If 42 px or less is left, pageSize keeps its previous
            // value.
            int tinggiArea = this.dgvData.Height - this.dgvData.ColumnHeadersHeight;
            if (tinggiArea > 42) // 42 adalah RowTemplate.Height grid
            {
                // 42 must match RowTemplate.Height set in SetupGridAesthetic.
                pageSize = tinggiArea / 42;
                if (pageSize < 1) pageSize = 1;
            }
        }

        // 🎨 GAMBAR BORDER BIRU CERDAS SAAT INPUT BOX DIFOKUSKAN & PANEL INPUT NAMA
        private void PnlInputNama_Paint(object sender, PaintEventArgs e)
        {
            Panel pnl = sender as Panel;
            if (pnl == null) return;

            Color borderColor = this.isInputNamaFocused ? Color.FromArgb(41, 128, 185) : Color.FromArgb(204, 204, 204);
            int borderSize = this.isInputNamaFocused ? 2 : 1;

            using (GraphicsPath path = new GraphicsPath())
            {
                int radius = 8;
                path.AddArc(0, 0, radius, radius, 180, 90);
                // Subtracting 1 keeps the right and bottom arcs inside the client area. With a
                // width of 538, the top-right arc starts at x 529 and ends at 537.
                path.AddArc(pnl.Width - radius - 1, 0, radius, radius, 270, 90);
                path.AddArc(pnl.Width - radius - 1, pnl.Height - radius - 1, radius, radius, 0, 90);
                path.AddArc(0, pnl.Height - radius - 1, radius, radius, 90, 90);
                path.CloseFigure();

                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                using (Pen pen = new Pen(borderColor, borderSize))
                {
                    e.Graphics.DrawPath(pen, path);
                }
            }
        }

        // 🎨 GAMBAR SUDUT MELENGKUNG 20PX ANGGUN PADA CONTAINER POPUP
        private void PnlPopupContainer_Paint(object sender, PaintEventArgs e)
        {
            // Draws a 2 px light-grey outline whose 20 px arcs follow the 20×20 corner ellipses of
            // the clipping region made in PosisiPopupTengah.
            using (GraphicsPath path = new GraphicsPath())
            {
                int radius = 20;
                path.AddArc(0, 0, radius, radius, 180, 90);
                path.AddArc(this.pnlPopupContainer.Width - radius - 1, 0, radius, radius, 270, 90);
                path.AddArc(this.pnlPopupContainer.Width - radius - 1, this.pnlPopupContainer.Height - radius - 1, radius, radius, 0, 90);
                path.AddArc(0, this.pnlPopupContainer.Height - radius - 1, radius, radius, 90, 90);
                path.CloseFigure();

                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                using (Pen pen = new Pen(Color.FromArgb(218, 222, 229), 2f))
                {
                    e.Graphics.DrawPath(pen, path);
                }
            }
        }

        private void PosisiPopupTengah()
        {
            if (this.pnlPopupContainer != null && this.Width > 0 && this.Height > 0)
            {
                // Shrinks the popup so it leaves at least 60 px of the form free. Nothing here
                // makes it taller again when the form grows.
                if (this.pnlPopupContainer.Height > this.Height - 60)
                {
                    this.pnlPopupContainer.Height = this.Height - 60;
                }
                // Centres the popup on the form's Width and Height. With 1024 and 768, a 600×250
                // popup gets Left 212 and Top 259.
                this.pnlPopupContainer.Left = (this.Width - this.pnlPopupContainer.Width) / 2;
                this.pnlPopupContainer.Top = (this.Height - this.pnlPopupContainer.Height) / 2;
                // The region is rebuilt on every call because the popup's size may have just
                // changed. The handle is deleted right after Region.FromHrgn copies it.
                IntPtr hRgn = CreateRoundRectRgn(0, 0, this.pnlPopupContainer.Width, this.pnlPopupContainer.Height, 20, 20);
                this.pnlPopupContainer.Region = Region.FromHrgn(hRgn);
                DeleteObject(hRgn);
            }
        }

        private void TarikSemuaDataTabel(string keyword = "")
        {
            // The search hint counts as "no filter".
            if (keyword == "🔍 Cari Nama Golongan...") keyword = "";
            
            // WHERE 1=1 lets the optional filter be added with a plain " AND ...".
            string sql = "SELECT GolonganID, Nama_Golongan FROM Golongan WHERE 1=1";
            NpgsqlParameter[] cariParams = null;
            if (!string.IsNullOrEmpty(keyword))
            {
                sql += " AND Nama_Golongan ILIKE @keyword";
                // Wrapping the keyword in % makes the match a case-insensitive substring match
                // with ILIKE. Any % or _ the user types keeps its LIKE wildcard meaning.
                cariParams = new NpgsqlParameter[] { new NpgsqlParameter("@keyword", "%" + keyword + "%") };
            }
            sql += " ORDER BY Nama_Golongan ASC";

            // Every matching row is read at once. Paging after this point works only on this
            // table.
            dtLengkap = DatabaseHelper.ExecuteQuery(sql, cariParams);
            totalRecords = dtLengkap.Rows.Count;
            // Every reload, whether from a search, a save or a delete, goes back to the first
            // page.
            currentPage = 1;

            HitungUkuranPaginasi();
            TampilkanHalaman(currentPage);
        }

        private void TampilkanHalaman(int page)
        {
            // With no rows the grid is left empty, and the footer shows page 1 of 1.
            dgvData.Rows.Clear();
            if (totalRecords == 0)
            {
                this.lblDari.Text = "dari 1";
                this.txtHalaman.Text = "1";
                this.lblPaginationInfo.Text = "Menampilkan 0 data";
                return;
            }

            // The page is clamped only inside this method. Example: 31 records, pageSize 12, page
            // 3 gives start 24 and end 36, cut down to 31, so rows 24 to 30 are shown as "25-31
            // dari 31".
            int totalPage = (int)Math.Ceiling((double)totalRecords / pageSize);
            if (page > totalPage) page = totalPage;
            if (page < 1) page = 1;

            int startIndex = (page - 1) * pageSize;
            int endIndex = startIndex + pageSize;
            if (endIndex > totalRecords) endIndex = totalRecords;

            for (int i = startIndex; i < endIndex; i++)
            {
                DataRow row = dtLengkap.Rows[i];
                // The values fill the columns by position, NAMA and then ID. The button columns
                // get no value because they are painted by hand.
                int rowIndex = dgvData.Rows.Add(row["Nama_Golongan"].ToString(), row["GolonganID"].ToString());
                
                // Stripes follow the absolute row index, not the grid row. With pageSize 15, page
                // 2 starts at index 15, so its first row is white.
                if (i % 2 == 0)
                {
                    dgvData.Rows[rowIndex].DefaultCellStyle.BackColor = Color.FromArgb(245, 245, 245);
                }
                else
                {
                    dgvData.Rows[rowIndex].DefaultCellStyle.BackColor = Color.White;
                }
            }

            this.txtHalaman.Text = page.ToString();
            this.lblDari.Text = "dari " + totalPage;
            this.lblPaginationInfo.Text = string.Format("Menampilkan {0}-{1} dari {2} golongan", (startIndex + 1), endIndex, totalRecords);
        }

        private void SearchTimer_Tick(object sender, EventArgs e)
        {
            // Stopping the timer makes one pause run exactly one search.
            this.searchTimer.Stop();
            TarikSemuaDataTabel(this.txtCari.Text);
        }

        private async void BtnTambahGolongan_Click(object sender, EventArgs e)
        {
            // ResetForm puts editGolonganID back to 0, so this popup always inserts.
            ResetForm(); 
            this.lblPopupTitle.Text = "Tambah Golongan Baru";
            this.lblPopupTitle.ForeColor = Color.White; // 👈 KUNCI TULISAN PUTIH DI SINI!
            PosisiPopupTengah();
            this.pnlPopupContainer.Visible = true;
            this.pnlPopupContainer.BringToFront();
            // DoEvents and the 100 ms await let the popup paint before focus moves into it. After
            // the await the method continues on the UI thread.
            Application.DoEvents();
            await Task.Delay(100);
            this.ActiveControl = this.txtNamaGolongan;
            this.txtNamaGolongan.Focus();
            this.txtNamaGolongan.SelectAll();
            // The grid and header are disabled so that, until Cancel or a save, only the popup
            // takes input.
            this.pnlGridContainer.Enabled = false; 
            this.tableLayoutPanelHeader.Enabled = false;
        }

        private async void BukaPopupEdit(int golonganID)
        {
            // Reads the stored name again by id. If no row comes back, nothing is shown, but
            // editGolonganID keeps the clicked id.
            DataTable dt = DatabaseHelper.ExecuteQuery($"SELECT * FROM Golongan WHERE GolonganID = {golonganID}", null);
            if (dt.Rows.Count > 0)
            {
                DataRow row = dt.Rows[0];
                this.txtNamaGolongan.Text = row["Nama_Golongan"].ToString();

                this.lblPopupTitle.Text = "Edit Detail Golongan";
                this.lblPopupTitle.ForeColor = Color.White; // 👈 KUNCI TULISAN PUTIH DI SINI!
                // The button text changes to mark an update. ResetForm is the only place that sets
                // it back.
                this.btnSimpan.Text = "🔄 UPDATE";
                PosisiPopupTengah();
                this.pnlPopupContainer.Visible = true;
                this.pnlPopupContainer.BringToFront();
                Application.DoEvents();
                await Task.Delay(100);
                this.ActiveControl = this.txtNamaGolongan;
                this.txtNamaGolongan.Focus();
                this.txtNamaGolongan.SelectAll();
                this.pnlGridContainer.Enabled = false;
                this.tableLayoutPanelHeader.Enabled = false;
            }
        }

        private void BtnBatal_Click(object sender, EventArgs e)
        {
            // Hides the popup and re-enables the grid and header. editGolonganID is left as it is.
            this.pnlPopupContainer.Visible = false;
            this.pnlGridContainer.Enabled = true; 
            this.tableLayoutPanelHeader.Enabled = true;
            KunciWarnaHeader();
        }

        private void ResetForm()
        {
            // Puts the popup into insert mode: id 0, empty name and the save label.
            editGolonganID = 0; txtNamaGolongan.Clear(); btnSimpan.Text = "💾 SIMPAN";
        }

        private void dgvData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks (RowIndex -1) are ignored.
            if (e.RowIndex < 0) return;
            // The id comes from the hidden ID column. It is stored even when the click was on the
            // name text, which opens nothing.
            editGolonganID = int.Parse(dgvData.Rows[e.RowIndex].Cells["ID"].Value.ToString());

            if (e.ColumnIndex == dgvData.Columns["EDIT"].Index)
            {
                BukaPopupEdit(editGolonganID);
            }
            else if (e.ColumnIndex == dgvData.Columns["HAPUS"].Index)
            {
                string nama = dgvData.Rows[e.RowIndex].Cells["NAMA"].Value.ToString();
                DialogResult dr = MessageBox.Show($"Yakin mau MENGHAPUS PERMANEN golongan '{nama}'?\n\n⚠️ Peringatan: Data yang dihapus tidak bisa dikembalikan!", "Konfirmasi Hard Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (dr == DialogResult.Yes)
                {
                    // The hard delete runs only after the user answers Yes. A log entry is then
                    // written, and the list reloads with the current search text, starting again
                    // at page 1.
                    DatabaseHelper.ExecuteNonQuery($"DELETE FROM Golongan WHERE GolonganID = {editGolonganID}", null);
                    DatabaseHelper.CatatLog("HAPUS", "MASTER GOLONGAN", "Menghapus permanen golongan: " + nama);
                    new MaterialSnackBar("Data Golongan Berhasil Dihapus Permanen!", "OK").Show(this);
                    TarikSemuaDataTabel(this.txtCari.Text);
                    KunciWarnaHeader();
                }
                else KunciWarnaHeader();
            }
        }

        private async void BtnSimpan_Click(object sender, EventArgs e)
        {
            // A save already in progress ignores further clicks until it finishes.
            if (progressBarSave.Visible) return;
            // Whitespace-only names are refused before any database call.
            if (string.IsNullOrWhiteSpace(txtNamaGolongan.Text))
            {
                new MaterialSnackBar("Nama Golongan Wajib Diisi!", "OK").Show(this); txtNamaGolongan.Focus(); return;
            }

            string namaGol = txtNamaGolongan.Text.Trim();
            // ILIKE with no wildcards acts as a case-insensitive equality test, and the row being
            // edited is left out. Example: if "Antibiotik" exists, typing " antibiotik " is
            // trimmed and refused as a duplicate.
            DataTable dtCek = DatabaseHelper.ExecuteQuery($"SELECT GolonganID FROM Golongan WHERE Nama_Golongan ILIKE @nama AND GolonganID != {editGolonganID}", new NpgsqlParameter[] { new NpgsqlParameter("@nama", namaGol) });
            if (dtCek.Rows.Count > 0)
            {
                MessageBox.Show("Golongan ini sudah ada di database!", "Duplikat Terdeteksi", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtNamaGolongan.Focus(); txtNamaGolongan.SelectAll(); KunciWarnaHeader(); return;
            }

            // The visible progress bar is also the flag checked at the top. The 100 ms await lets
            // it paint before the synchronous database calls.
            progressBarSave.Visible = true;
            await Task.Delay(100);

            try
            {
                NpgsqlParameter[] parameters = new NpgsqlParameter[] {
                    new NpgsqlParameter("@nama", namaGol), new NpgsqlParameter("@id", editGolonganID)
                };

                string aksi = ""; string ket = "";
                if (editGolonganID == 0) { 
                    DatabaseHelper.ExecuteNonQuery("INSERT INTO Golongan (Nama_Golongan) VALUES (@nama)", parameters); 
                    aksi = "TAMBAH"; ket = "Menambah master golongan baru: " + namaGol;
                }
                else { 
                    // For an edit, the old name is read before the update so the log can record,
                    // for example, "Nama (Analgesik ➔ Analgetik)". Only a case-sensitive
                    // difference counts.
                    DataTable dtOld = DatabaseHelper.ExecuteQuery($"SELECT * FROM Golongan WHERE GolonganID = {editGolonganID}", null);
                    string changes = "";
                    if (dtOld.Rows.Count > 0) {
                        DataRow rowOld = dtOld.Rows[0];
                        if (rowOld["Nama_Golongan"].ToString() != namaGol) changes += $"Nama ({rowOld["Nama_Golongan"]} ➔ {namaGol})";
                    }

                    DatabaseHelper.ExecuteNonQuery("UPDATE Golongan SET Nama_Golongan = @nama WHERE GolonganID = @id", parameters); 
                    aksi = "EDIT"; ket = "Mengedit data golongan.";
                    if (!string.IsNullOrEmpty(changes)) ket += " Perubahan: " + changes;
                }

                // The log is written only after the insert or update returned without an
                // exception.
                DatabaseHelper.CatatLog(aksi, "MASTER GOLONGAN", ket);
                new MaterialSnackBar("Data Golongan Berhasil Disimpan!", "OK").Show(this);
                // Closing through the Cancel button re-enables the grid before the reload.
                btnBatal.PerformClick(); 
                TarikSemuaDataTabel(this.txtCari.Text);
            }
            catch (Exception ex) { MessageBox.Show("Gagal Simpan: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally { progressBarSave.Visible = false; KunciWarnaHeader(); }
        }

        private void SetupGridAesthetic()
        {
            // Columns are rebuilt by name, and NAMA, ID, EDIT and HAPUS are looked up by these
            // exact names elsewhere. AllowUserToAddRows is false, so the grid holds only the rows
            // of the current page.
            dgvData.Columns.Clear(); dgvData.AutoGenerateColumns = false; dgvData.AllowUserToAddRows = false; dgvData.ReadOnly = true;
            dgvData.Columns.Add("NAMA", "Nama Golongan Obat"); 
            dgvData.Columns["NAMA"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill; 
            dgvData.Columns["NAMA"].MinimumWidth = 200;
            
            dgvData.Columns.Add("ID", "GolonganID"); dgvData.Columns["ID"].Visible = false;
            DataGridViewButtonColumn btnEdit = new DataGridViewButtonColumn(); btnEdit.Name = "EDIT"; btnEdit.HeaderText = "Edit"; btnEdit.Width = 65; dgvData.Columns.Add(btnEdit);
            DataGridViewButtonColumn btnHapus = new DataGridViewButtonColumn(); btnHapus.Name = "HAPUS"; btnHapus.HeaderText = "Hapus"; btnHapus.Width = 65; dgvData.Columns.Add(btnHapus);

            dgvData.BorderStyle = BorderStyle.None; dgvData.BackgroundColor = Color.White; 
            dgvData.EnableHeadersVisualStyles = false;
            // The header height is fixed at 45 px, replacing the AutoSize setting from
            // InitializeComponent, because HitungUkuranPaginasi subtracts it.
            dgvData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvData.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            dgvData.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            
            dgvData.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56);
            dgvData.ColumnHeadersDefaultCellStyle.ForeColor = Color.White; 
            dgvData.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 11, FontStyle.Bold);
            dgvData.ColumnHeadersHeight = 45;

            dgvData.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            dgvData.DefaultCellStyle.SelectionBackColor = Color.FromArgb(230, 240, 250);
            dgvData.DefaultCellStyle.SelectionForeColor = Color.Black;
            dgvData.DefaultCellStyle.Font = new Font("Segoe UI", 10);
            // Row height that the page-size maths divides by.
            dgvData.RowTemplate.Height = 42;
            dgvData.RowHeadersVisible = false; 
            dgvData.GridColor = Color.FromArgb(220, 225, 230);

            // Removing the handler before adding it keeps repeated setup calls from attaching it
            // twice.
            this.dgvData.CellPainting -= DgvData_CellPainting;
            this.dgvData.CellPainting += DgvData_CellPainting;
        }

        private void DgvData_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Header cells are drawn with the default look, plus a faint white divider 10 px
            // shorter than the cell at top and bottom. The last column gets no divider. Handled
            // stops the default painting from drawing over it.
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                e.PaintBackground(e.CellBounds, true); 
                e.PaintContent(e.CellBounds);         
                
                if (e.ColumnIndex < dgvData.Columns.Count - 1)
                {
                    using (Pen pen = new Pen(Color.FromArgb(150, 255, 255, 255), 1))
                    {
                        int pathX = e.CellBounds.Right - 1;
                        int pathYTop = e.CellBounds.Top + 10;
                        int pathYBtm = e.CellBounds.Bottom - 10;
                        e.Graphics.DrawLine(pen, pathX, pathYTop, pathX, pathYBtm);
                    }
                }
                e.Handled = true; 
            }
            else if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == dgvData.Columns["EDIT"].Index || e.ColumnIndex == dgvData.Columns["HAPUS"].Index)
                {
                    e.PaintBackground(e.CellBounds, true); 
                    // The coloured button is inset from the cell. A 65×42 cell gives a 45×24
                    // button with 6 px ellipse corners.
                    Rectangle btnRect = new Rectangle(e.CellBounds.X + 10, e.CellBounds.Y + 9, e.CellBounds.Width - 20, e.CellBounds.Height - 18);
                    Color bColor = e.ColumnIndex == dgvData.Columns["EDIT"].Index ? Color.FromArgb(33, 150, 243) : Color.FromArgb(220, 53, 69);
                    string bSymbol = e.ColumnIndex == dgvData.Columns["EDIT"].Index ? "✏️" : "🗑️";

                    using (GraphicsPath path = new GraphicsPath())
                    {
                        int r = 6;
                        path.AddArc(btnRect.X, btnRect.Y, r, r, 180, 90);
                        path.AddArc(btnRect.Right - r, btnRect.Y, r, r, 270, 90);
                        path.AddArc(btnRect.Right - r, btnRect.Bottom - r, r, r, 0, 90);
                        path.AddArc(btnRect.X, btnRect.Bottom - r, r, r, 90, 90);
                        path.CloseFigure();
                        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                        using (SolidBrush brush = new SolidBrush(bColor)) e.Graphics.FillPath(brush, path);
                    }
                    TextRenderer.DrawText(e.Graphics, bSymbol, new Font("Segoe UI Emoji", 9.5F), btnRect, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                    // The cell border is painted again so the horizontal grid line stays under the
                    // custom button.
                    e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                    e.Handled = true;
                }
            }
        }

        public void KunciWarnaHeader()
        {
            // Sets every surface colour again, rewrites the title text and font, reloads the icon
            // and resets the popup and button styles. Calling it many times gives the same look
            // each time.
            this.BackColor = Color.FromArgb(243, 244, 246);
            this.pnlMainBackground.BackColor = Color.FromArgb(243, 244, 246);
            this.tableLayoutPanelHeader.BackColor = Color.FromArgb(243, 244, 246);
            this.pnlSearchWrapper.BackColor = Color.FromArgb(243, 244, 246);
            this.pnlHeaderSpacer.BackColor = Color.Transparent;
            
            this.pnlGridContainer.BackColor = Color.White;
            this.pnlGridFooter.BackColor = Color.White;
            this.pnlPagingControls.BackColor = Color.White;
            this.dgvData.BackgroundColor = Color.White;
            this.lblPaginationInfo.BackColor = Color.White;
            
            this.lblTitle.BackColor = Color.Transparent; 
            
            // The leading spaces leave room for the icon drawn at the left through ImageAlign
            // MiddleLeft.
            this.lblTitle.Text = "         Data Golongan";
            this.lblTitle.Font = new System.Drawing.Font("Roboto", 18F, FontStyle.Bold);
            
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            this.lblTitle.ImageAlign = ContentAlignment.MiddleLeft;
            try
            {
                // The icon is read from an Icons folder under the startup path. A scaled 48×48
                // copy is kept, so the source file is released when the using block ends, and the
                // old image is disposed only after it has been replaced. A missing file leaves the
                // title as it is, and any other failure is swallowed.
                string ip = Path.Combine(Path.Combine(Application.StartupPath, "Icons"), "icon_golongan.png");
                if (File.Exists(ip))
                    using (Image sumberIcon = Image.FromFile(ip))
                    {
                        Image iconLama = this.lblTitle.Image;
                        this.lblTitle.Image = new Bitmap(sumberIcon, new System.Drawing.Size(48, 48));
                        if (iconLama != null) iconLama.Dispose();
                    }
            }
            catch { }
            
            this.pnlPopupContainer.BackColor = Color.White;
            this.pnlPopupHeader.BackColor = Color.FromArgb(34, 113, 177);
            this.lblPopupTitle.ForeColor = Color.White;
            this.lblPopupTitle.BackColor = Color.Transparent;
            this.lblPopupTitle.Font = new System.Drawing.Font("Segoe UI", 16F, FontStyle.Bold);
            this.pnlPopupBody.BackColor = Color.White; 
            this.pnlPopupFooter.BackColor = Color.FromArgb(248, 249, 250);

            // The search panels are checked for null before their colours are set.
            if (pnlWrapCariHeader != null)
            {
                 pnlWrapCariHeader.BackColor = Color.FromArgb(243, 244, 246);
            }

             if (pnlBorderCariHeader != null)
             {
                 pnlBorderCariHeader.BackColor = Color.White;
             }

            this.txtCari.BackColor = Color.White;

            // Button types are assigned again, together with the colours.
            this.btnTambahGolongan.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained; 
            this.btnSimpan.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnBatal.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null in this code, so only base disposal runs. The search timer is
            // disposed through the Disposed handler instead.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree with layout suspended. pnlMainBackground docks the controls
        /// added to it last first, so the header takes the top, the spacer sits below it and the
        /// grid container fills the rest, while the popup panel is positioned by hand.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMainBackground = new System.Windows.Forms.Panel();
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
            this.pnlSearchWrapper = new System.Windows.Forms.Panel();
            this.btnTambahGolongan = new MaterialSkin.Controls.MaterialButton();
            this.pnlPopupContainer = new System.Windows.Forms.Panel();
            this.pnlPopupBody = new System.Windows.Forms.Panel();
            this.pnlInputNama = new System.Windows.Forms.Panel();
            this.txtNamaGolongan = new System.Windows.Forms.TextBox();
            this.lblLabelNama = new System.Windows.Forms.Label();
            this.pnlPopupFooter = new System.Windows.Forms.Panel();
            this.btnBatal = new MaterialSkin.Controls.MaterialButton();
            this.btnSimpan = new MaterialSkin.Controls.MaterialButton();
            this.progressBarSave = new MaterialSkin.Controls.MaterialProgressBar();
            this.pnlPopupHeader = new System.Windows.Forms.Panel();
            this.lblPopupTitle = new System.Windows.Forms.Label();
            this.pnlWrapCariHeader = new System.Windows.Forms.Panel();
            this.pnlBorderCariHeader = new System.Windows.Forms.Panel();
            this.txtCari = new System.Windows.Forms.TextBox();
            this.lblCariDummy = new System.Windows.Forms.Label();
            this.pnlMainBackground.SuspendLayout();
            this.pnlGridContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.pnlGridFooter.SuspendLayout();
            this.pnlPagingControls.SuspendLayout();
            this.tableLayoutPanelHeader.SuspendLayout();
            this.pnlPopupContainer.SuspendLayout();
            this.pnlPopupBody.SuspendLayout();
            this.pnlInputNama.SuspendLayout();
            this.pnlPopupFooter.SuspendLayout();
            this.pnlPopupHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMainBackground
            // 
            this.pnlMainBackground.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            this.pnlMainBackground.Controls.Add(this.pnlGridContainer);
            this.pnlMainBackground.Controls.Add(this.pnlHeaderSpacer);
            this.pnlMainBackground.Controls.Add(this.tableLayoutPanelHeader);
            this.pnlMainBackground.Controls.Add(this.pnlPopupContainer);
            this.pnlMainBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainBackground.Location = new System.Drawing.Point(0, 0);
            this.pnlMainBackground.Name = "pnlMainBackground";
            this.pnlMainBackground.Padding = new System.Windows.Forms.Padding(20);
            this.pnlMainBackground.Size = new System.Drawing.Size(1024, 768);
            this.pnlMainBackground.TabIndex = 0;
            // 
            // pnlGridContainer
            // 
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
            this.pnlGridContainer.TabIndex = 1;
            // 
            // dgvData
            // 
            this.dgvData.BackgroundColor = System.Drawing.Color.White;
            this.dgvData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.Location = new System.Drawing.Point(12, 12);
            this.dgvData.Name = "dgvData";
            this.dgvData.RowHeadersWidth = 51;
            this.dgvData.Size = new System.Drawing.Size(960, 569);
            this.dgvData.TabIndex = 0;
            // 
            // pnlGridFooter
            // 
            this.pnlGridFooter.Controls.Add(this.lblPaginationInfo);
            this.pnlGridFooter.Controls.Add(this.pnlPagingControls);
            this.pnlGridFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlGridFooter.Location = new System.Drawing.Point(12, 581);
            this.pnlGridFooter.Name = "pnlGridFooter";
            this.pnlGridFooter.Size = new System.Drawing.Size(960, 50);
            this.pnlGridFooter.TabIndex = 1;
            // 
            // lblPaginationInfo
            // 
            this.lblPaginationInfo.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblPaginationInfo.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblPaginationInfo.ForeColor = System.Drawing.Color.Gray;
            this.lblPaginationInfo.Location = new System.Drawing.Point(560, 0);
            this.lblPaginationInfo.Name = "lblPaginationInfo";
            this.lblPaginationInfo.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.lblPaginationInfo.Size = new System.Drawing.Size(400, 50);
            this.lblPaginationInfo.TabIndex = 1;
            this.lblPaginationInfo.Text = "Menampilkan 1-25 dari 250 golongan";
            this.lblPaginationInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlPagingControls
            // 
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
            // 
            // btnNext
            // 
            this.btnNext.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnNext.Location = new System.Drawing.Point(236, 10);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(35, 30);
            this.btnNext.TabIndex = 4;
            this.btnNext.Text = ">";
            this.btnNext.UseVisualStyleBackColor = true;
            // 
            // btnPrev
            // 
            this.btnPrev.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnPrev.Location = new System.Drawing.Point(195, 10);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(35, 30);
            this.btnPrev.TabIndex = 3;
            this.btnPrev.Text = "<";
            this.btnPrev.UseVisualStyleBackColor = true;
            // 
            // lblDari
            // 
            this.lblDari.AutoSize = true;
            this.lblDari.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblDari.Location = new System.Drawing.Point(125, 14);
            this.lblDari.Name = "lblDari";
            this.lblDari.Size = new System.Drawing.Size(52, 19);
            this.lblDari.TabIndex = 2;
            this.lblDari.Text = "dari 10";
            // 
            // txtHalaman
            // 
            this.txtHalaman.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.txtHalaman.Location = new System.Drawing.Point(82, 11);
            this.txtHalaman.Name = "txtHalaman";
            this.txtHalaman.Size = new System.Drawing.Size(40, 25);
            this.txtHalaman.TabIndex = 1;
            this.txtHalaman.Text = "1";
            this.txtHalaman.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblHalaman
            // 
            this.lblHalaman.AutoSize = true;
            this.lblHalaman.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblHalaman.Location = new System.Drawing.Point(3, 14);
            this.lblHalaman.Name = "lblHalaman";
            this.lblHalaman.Size = new System.Drawing.Size(63, 19);
            this.lblHalaman.TabIndex = 0;
            this.lblHalaman.Text = "Halaman";
            // 
            // pnlHeaderSpacer
            // 
            this.pnlHeaderSpacer.BackColor = System.Drawing.Color.Transparent;
            this.pnlHeaderSpacer.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeaderSpacer.Location = new System.Drawing.Point(20, 90);
            this.pnlHeaderSpacer.Name = "pnlHeaderSpacer";
            this.pnlHeaderSpacer.Size = new System.Drawing.Size(984, 15);
            this.pnlHeaderSpacer.TabIndex = 3;
            // 
            // tableLayoutPanelHeader
            // 
            this.tableLayoutPanelHeader.ColumnCount = 3;
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelHeader.Controls.Add(this.lblTitle, 0, 0);
            this.tableLayoutPanelHeader.Controls.Add(this.pnlSearchWrapper, 1, 0);
            this.tableLayoutPanelHeader.Controls.Add(this.btnTambahGolongan, 2, 0);
            this.tableLayoutPanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelHeader.Location = new System.Drawing.Point(20, 20);
            this.tableLayoutPanelHeader.Name = "tableLayoutPanelHeader";
            this.tableLayoutPanelHeader.RowCount = 1;
            this.tableLayoutPanelHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelHeader.Size = new System.Drawing.Size(984, 70);
            this.tableLayoutPanelHeader.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.lblTitle.Location = new System.Drawing.Point(3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.lblTitle.Size = new System.Drawing.Size(241, 70);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "         Data Golongan";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlSearchWrapper
            // 
            this.pnlSearchWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSearchWrapper.Location = new System.Drawing.Point(250, 3);
            this.pnlSearchWrapper.Name = "pnlSearchWrapper";
            this.pnlSearchWrapper.Padding = new System.Windows.Forms.Padding(10, 15, 20, 10);
            this.pnlSearchWrapper.Size = new System.Drawing.Size(539, 64);
            this.pnlSearchWrapper.TabIndex = 1;
            // 
            // btnTambahGolongan
            // 
            this.btnTambahGolongan.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnTambahGolongan.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnTambahGolongan.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnTambahGolongan.Depth = 0;
            this.btnTambahGolongan.HighEmphasis = true;
            this.btnTambahGolongan.Icon = null;
            this.btnTambahGolongan.Location = new System.Drawing.Point(802, 17);
            this.btnTambahGolongan.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnTambahGolongan.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnTambahGolongan.Name = "btnTambahGolongan";
            this.btnTambahGolongan.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnTambahGolongan.Size = new System.Drawing.Size(182, 36);
            this.btnTambahGolongan.TabIndex = 2;
            this.btnTambahGolongan.Text = "➕ TAMBAH GOLONGAN";
            this.btnTambahGolongan.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnTambahGolongan.UseAccentColor = false;
            // 
            // pnlPopupContainer
            // 
            this.pnlPopupContainer.BackColor = System.Drawing.Color.White;
            this.pnlPopupContainer.Controls.Add(this.pnlPopupBody);
            this.pnlPopupContainer.Controls.Add(this.pnlPopupFooter);
            this.pnlPopupContainer.Controls.Add(this.pnlPopupHeader);
            this.pnlPopupContainer.Location = new System.Drawing.Point(212, 209);
            this.pnlPopupContainer.Name = "pnlPopupContainer";
            this.pnlPopupContainer.Size = new System.Drawing.Size(600, 250);
            this.pnlPopupContainer.TabIndex = 2;
            this.pnlPopupContainer.Visible = false;
            // 
            // pnlPopupBody
            // 
            this.pnlPopupBody.AutoScroll = true;
            this.pnlPopupBody.Controls.Add(this.pnlInputNama);
            this.pnlPopupBody.Controls.Add(this.lblLabelNama);
            this.pnlPopupBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPopupBody.Location = new System.Drawing.Point(0, 60);
            this.pnlPopupBody.Name = "pnlPopupBody";
            this.pnlPopupBody.Padding = new System.Windows.Forms.Padding(30, 20, 30, 20);
            this.pnlPopupBody.Size = new System.Drawing.Size(600, 120);
            this.pnlPopupBody.TabIndex = 1;
            // 
            // pnlInputNama
            // 
            this.pnlInputNama.BackColor = System.Drawing.Color.White;
            this.pnlInputNama.Controls.Add(this.txtNamaGolongan);
            this.pnlInputNama.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.pnlInputNama.Location = new System.Drawing.Point(30, 50);
            this.pnlInputNama.Name = "pnlInputNama";
            this.pnlInputNama.Padding = new System.Windows.Forms.Padding(12, 10, 12, 10);
            this.pnlInputNama.Size = new System.Drawing.Size(538, 48);
            this.pnlInputNama.TabIndex = 1;
            // 
            // txtNamaGolongan
            // 
            this.txtNamaGolongan.BackColor = System.Drawing.Color.White;
            this.txtNamaGolongan.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNamaGolongan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtNamaGolongan.Font = new System.Drawing.Font("Segoe UI", 12.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNamaGolongan.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtNamaGolongan.Location = new System.Drawing.Point(12, 10);
            this.txtNamaGolongan.Name = "txtNamaGolongan";
            this.txtNamaGolongan.Size = new System.Drawing.Size(514, 23);
            this.txtNamaGolongan.TabIndex = 0;
            // 
            // lblLabelNama
            // 
            this.lblLabelNama.AutoSize = true;
            this.lblLabelNama.Font = new System.Drawing.Font("Segoe UI Semibold", 10.5F, System.Drawing.FontStyle.Bold);
            this.lblLabelNama.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblLabelNama.Location = new System.Drawing.Point(26, 20);
            this.lblLabelNama.Name = "lblLabelNama";
            this.lblLabelNama.Size = new System.Drawing.Size(131, 19);
            this.lblLabelNama.TabIndex = 0;
            this.lblLabelNama.Text = "Nama Golongan (*)";
            // 
            // pnlPopupFooter
            // 
            this.pnlPopupFooter.BackColor = System.Drawing.Color.FromArgb(248, 249, 250);
            this.pnlPopupFooter.Controls.Add(this.btnBatal);
            this.pnlPopupFooter.Controls.Add(this.btnSimpan);
            this.pnlPopupFooter.Controls.Add(this.progressBarSave);
            this.pnlPopupFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlPopupFooter.Location = new System.Drawing.Point(0, 180);
            this.pnlPopupFooter.Name = "pnlPopupFooter";
            this.pnlPopupFooter.Size = new System.Drawing.Size(600, 70);
            this.pnlPopupFooter.TabIndex = 2;
            // 
            // btnBatal
            // 
            this.btnBatal.AutoSize = false;
            this.btnBatal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnBatal.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnBatal.Depth = 0;
            this.btnBatal.HighEmphasis = true;
            this.btnBatal.Icon = null;
            this.btnBatal.Location = new System.Drawing.Point(340, 15);
            this.btnBatal.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnBatal.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnBatal.Name = "btnBatal";
            this.btnBatal.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnBatal.Size = new System.Drawing.Size(100, 36);
            this.btnBatal.TabIndex = 1;
            this.btnBatal.Text = "BATAL";
            this.btnBatal.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            this.btnBatal.UseAccentColor = false;
            // 
            // btnSimpan
            // 
            this.btnSimpan.AutoSize = false;
            this.btnSimpan.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSimpan.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnSimpan.Depth = 0;
            this.btnSimpan.HighEmphasis = true;
            this.btnSimpan.Icon = null;
            this.btnSimpan.Location = new System.Drawing.Point(448, 15);
            this.btnSimpan.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnSimpan.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnSimpan.Name = "btnSimpan";
            this.btnSimpan.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnSimpan.Size = new System.Drawing.Size(120, 36);
            this.btnSimpan.TabIndex = 2;
            this.btnSimpan.Text = "💾 SIMPAN";
            this.btnSimpan.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnSimpan.UseAccentColor = false;
            // 
            // progressBarSave
            // 
            this.progressBarSave.Depth = 0;
            this.progressBarSave.Dock = System.Windows.Forms.DockStyle.Top;
            this.progressBarSave.Location = new System.Drawing.Point(0, 0);
            this.progressBarSave.MouseState = MaterialSkin.MouseState.HOVER;
            this.progressBarSave.Name = "progressBarSave";
            this.progressBarSave.Size = new System.Drawing.Size(600, 5);
            this.progressBarSave.TabIndex = 3;
            this.progressBarSave.Visible = false;
            // 
            // pnlPopupHeader
            // 
            this.pnlPopupHeader.BackColor = System.Drawing.Color.FromArgb(44, 51, 56);
            this.pnlPopupHeader.Controls.Add(this.lblPopupTitle);
            this.pnlPopupHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPopupHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlPopupHeader.Name = "pnlPopupHeader";
            this.pnlPopupHeader.Size = new System.Drawing.Size(600, 60);
            this.pnlPopupHeader.TabIndex = 0;
            // 
            // lblPopupTitle
            // 
            this.lblPopupTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblPopupTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPopupTitle.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Bold);
            this.lblPopupTitle.ForeColor = System.Drawing.Color.White;
            this.lblPopupTitle.Location = new System.Drawing.Point(0, 0);
            this.lblPopupTitle.Name = "lblPopupTitle";
            this.lblPopupTitle.Size = new System.Drawing.Size(600, 60);
            this.lblPopupTitle.TabIndex = 0;
            this.lblPopupTitle.Text = "Tambah Golongan Baru";
            this.lblPopupTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlWrapCariHeader
            // 
            this.pnlWrapCariHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlWrapCariHeader.Name = "pnlWrapCariHeader";
            this.pnlWrapCariHeader.Size = new System.Drawing.Size(200, 100);
            this.pnlWrapCariHeader.TabIndex = 0;
            // 
            // pnlBorderCariHeader
            // 
            this.pnlBorderCariHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlBorderCariHeader.Name = "pnlBorderCariHeader";
            this.pnlBorderCariHeader.Size = new System.Drawing.Size(200, 100);
            this.pnlBorderCariHeader.TabIndex = 0;
            // 
            // txtCari
            // 
            this.txtCari.Location = new System.Drawing.Point(0, 0);
            this.txtCari.Name = "txtCari";
            this.txtCari.Size = new System.Drawing.Size(100, 20);
            this.txtCari.TabIndex = 0;
            // 
            // lblCariDummy
            // 
            this.lblCariDummy.Location = new System.Drawing.Point(0, 0);
            this.lblCariDummy.Name = "lblCariDummy";
            this.lblCariDummy.Size = new System.Drawing.Size(100, 23);
            this.lblCariDummy.TabIndex = 0;
            // 
            // Frm_MasterGolongan
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.pnlMainBackground);
            this.Name = "Frm_MasterGolongan";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "Master Data Golongan";
            this.pnlMainBackground.ResumeLayout(false);
            this.pnlGridContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.pnlGridFooter.ResumeLayout(false);
            this.pnlPagingControls.ResumeLayout(false);
            this.pnlPagingControls.PerformLayout();
            this.tableLayoutPanelHeader.ResumeLayout(false);
            this.tableLayoutPanelHeader.PerformLayout();
            this.pnlPopupContainer.ResumeLayout(false);
            this.pnlPopupBody.ResumeLayout(false);
            this.pnlPopupBody.PerformLayout();
            this.pnlInputNama.ResumeLayout(false);
            this.pnlInputNama.PerformLayout();
            this.pnlPopupFooter.ResumeLayout(false);
            this.pnlPopupHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
