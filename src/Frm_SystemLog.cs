/*
 * Shows the audit log as a paged, searchable grid inside a MaterialSkin form. On load it builds
 * the grid columns and the cell painter and works out a page size from the grid height.
 * TarikSemuaDataTabel then reads every matching SystemLogs row once into dtLengkap, and
 * TampilkanHalaman copies only one page's slice of that table into the unbound grid. The paging
 * buttons, the page box, resizing and the debounced search box all go through these two methods
 * and share currentPage, pageSize and totalRecords. KunciWarnaHeader reapplies the colors, the
 * title font and the icon whenever the form is shown, activated, deactivated or resized.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using GalsaNo.Helpers;
using MaterialSkin.Controls;

namespace GalsaNo
{
    public class Frm_SystemLog : MaterialForm
    {
        // Variabel Kustom UI Footer Paginasi
        private Panel pnlGridFooter;
        private Label lblPaginationInfo;
        private Panel pnlPagingControls;
        private Button btnNext;
        private Button btnPrev;
        private Label lblDari;
        private TextBox txtHalaman;
        private Label lblHalaman;

        // Variabel state paginasi virtual client
        private DataTable dtLengkap;
        private int currentPage = 1;
        /// <summary>
        /// The starting value of 15 only lasts until HitungUkuranPaginasi replaces it with the
        /// number of rows that fit in the grid.
        /// </summary>
        private int pageSize = 15;
        /// <summary>
        /// Always equals dtLengkap.Rows.Count after a load, and every page-count calculation
        /// divides this value by pageSize.
        /// </summary>
        private int totalRecords = 0;
        private Timer searchTimer;

        public Frm_SystemLog()
        {
            InitializeComponent();
            // ── GEMBOK Font Judul: 18pt Bold & Tikam Semua Screening Designer ──
            Font fontJudulTetap = new Font("Roboto", 18f, FontStyle.Bold);
            lblTitle.Font = fontJudulTetap;
            // Any later font change that is not 18pt bold is reverted to the same Font instance.
            // The reassignment raises FontChanged again, but the check then fails, so the handler
            // does not loop.
            lblTitle.FontChanged += (s, e) => 
            {
                if (lblTitle.Font.Size != 18f || lblTitle.Font.Style != FontStyle.Bold)
                {
                    lblTitle.Font = fontJudulTetap;
                }
            };
            // 1. Pastikan Form induk transparan sempurna untuk render efek kartu putih
            this.FormStyle = MaterialForm.FormStyles.StatusAndActionBar_None;
            this.Padding = new Padding(0);

            // ==============================================================
            // KUNCI SECURITY ANTI-TIMPAYAN (PENGUNCIAN 4 TITIK LAYAR)
            // ==============================================================
            
            // 1. Saat window POP-UP form ini didalam tab MDI dirender Windows
            this.VisibleChanged += (s, e) => 
            {
                if (this.Visible) KunciWarnaHeader();
            };

            // 2. Saat user mengklik form ini atau pindah tab/window
            this.Activated += (s, e) => 
            {
                KunciWarnaHeader();
            };

            // 3. Saat form kehilangan fokus kursor
            this.Deactivate += (s, e) => 
            {
                KunciWarnaHeader();
            };

            // Evaluasi ulang paginasi saat form diperbesar/maximize oleh user
            this.SizeChanged += (s, e) => 
            {
                // pageSize is recomputed before redrawing so the current page is shown with the
                // row count that fits the new height.
                HitungUkuranPaginasi();
                if (dtLengkap != null)
                {
                    TampilkanHalaman(currentPage);
                }
                KunciWarnaHeader();
            };

            // ── Hubungkan komponen Paginasi Tombol & Teks Footer ──
            btnRefresh.Click += (s, e) =>
            {
                txtCari.Clear();
                TarikSemuaDataTabel(""); // Eksekusi via tombol dipanggil langsung
            };

            btnNext.Click += (s, e) =>
            {
                // Ceiling division: 40 records at 12 per page gives 4 pages. With no records
                // totalPages is 0, so the button does nothing.
                int totalPages = (int)Math.Ceiling((double)totalRecords / pageSize);
                if (currentPage < totalPages)
                {
                    currentPage++;
                    TampilkanHalaman(currentPage);
                }
            };

            btnPrev.Click += (s, e) =>
            {
                if (currentPage > 1)
                {
                    currentPage--;
                    TampilkanHalaman(currentPage);
                }
            };

            txtHalaman.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Text that is not a number is left as typed. A number outside 1..totalPages
                    // is replaced with the current page.
                    if (int.TryParse(txtHalaman.Text, out int targetPage))
                    {
                        int totalPages = (int)Math.Ceiling((double)totalRecords / pageSize);
                        if (targetPage >= 1 && targetPage <= totalPages)
                        {
                            currentPage = targetPage;
                            TampilkanHalaman(currentPage);
                        }
                        else
                        {
                            txtHalaman.Text = currentPage.ToString();
                        }
                    }
                }
            };
            this.Load += Frm_SystemLog_Load;

            // ── Inisialisasi timer debounce pencarian ──
            searchTimer = new Timer();
            searchTimer.Interval = 300; // Jeda 300ms setelah pengetikan terakhir
            searchTimer.Tick += SearchTimer_Tick;
            // A timer still running when the menu swaps the module must not reload a disposed grid.
            this.Disposed += (s, e) => searchTimer.Dispose();

            // Initialize placeholder
            txtCari.Text = "🔍 Cari User / Aksi / Modul / Keterangan...";
            txtCari.ForeColor = Color.Gray;
            txtCari.GotFocus += (s, e) =>
            {
                // The placeholder is real Text, so focusing clears it. Clearing raises TextChanged
                // with an empty string, which starts the debounce timer and reloads the unfiltered
                // list.
                if (txtCari.Text == "🔍 Cari User / Aksi / Modul / Keterangan...")
                {
                    txtCari.Text = "";
                    txtCari.ForeColor = Color.FromArgb(31, 41, 55);
                }
            };
            txtCari.LostFocus += (s, e) =>
            {
                if (string.IsNullOrWhiteSpace(txtCari.Text))
                {
                    txtCari.Text = "🔍 Cari User / Aksi / Modul / Keterangan...";
                    txtCari.ForeColor = Color.Gray;
                }
            };
            txtCari.TextChanged += (s, e) =>
            {
                // Text equal to the placeholder never starts a search, so putting the placeholder
                // back on focus loss does not trigger a reload.
                if (txtCari.Text != "🔍 Cari User / Aksi / Modul / Keterangan...")
                {
                    searchTimer.Stop();
                    searchTimer.Start();
                }
            };
        }

        private void Frm_SystemLog_Load(object sender, EventArgs e)
        {
            // SetupGridAesthetic must run first because it sets the 45px header height that
            // HitungUkuranPaginasi subtracts.
            SetupModernPanels();
            SetupGridAesthetic();
            
            HitungUkuranPaginasi();
            TarikSemuaDataTabel(""); // Load pertama kali langsung
            
            KunciWarnaHeader();
        }

        // =========================================================
        // 🎨 FUNGSI ESTETIKA UI MODERN (CANVAS & GRID ZEBRA AESTHETIC)
        // =========================================================
        private void SetupModernPanels()
        {
            pnlBorderCariHeader.Paint += (s, e) =>
            {
                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                e.Graphics.Clear(Color.White);
                // The focused state gets a blue 2px border and the unfocused state a grey 1px
                // border. Handlers added further down invalidate the panel on each focus change so
                // this paint runs again.
                Color borderColor = txtCari.Focused ? Color.FromArgb(41, 128, 185) : Color.FromArgb(204, 204, 204);
                int borderThickness = txtCari.Focused ? 2 : 1;

                using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
                {
                    int cornerRadius = 8;
                    // The rectangle is inset 1px and shrunk by 4px so the thicker 2px pen still
                    // lands inside the panel bounds.
                    Rectangle rect = new Rectangle(1, 1, pnlBorderCariHeader.Width - 4, pnlBorderCariHeader.Height - 4);
                    // Four 90-degree arcs with an 8px diameter, one at each corner, joined by
                    // CloseFigure, make a rounded rectangle.
                    path.AddArc(rect.X, rect.Y, cornerRadius, cornerRadius, 180, 90);
                    path.AddArc(rect.Right - cornerRadius, rect.Y, cornerRadius, cornerRadius, 270, 90);
                    path.AddArc(rect.Right - cornerRadius, rect.Bottom - cornerRadius, cornerRadius, cornerRadius, 0, 90);
                    path.AddArc(rect.X, rect.Bottom - cornerRadius, cornerRadius, cornerRadius, 90, 90);
                    path.CloseFigure();
                    using (Pen pen = new Pen(borderColor, borderThickness))
                    {
                        e.Graphics.DrawPath(pen, path);
                    }
                }
            };

            txtCari.GotFocus += (s, e) => pnlBorderCariHeader.Invalidate();
            txtCari.LostFocus += (s, e) => pnlBorderCariHeader.Invalidate();
        }

        /// <summary>
        /// Divides the grid's body height by the fixed 42px row height. For example, a 569px grid
        /// minus a 45px header leaves 524px, and 524 / 42 gives 12 rows per page.
        /// </summary>
        private void HitungUkuranPaginasi()
        {
            // Kalkulasi otomatis berdasarkan space tinggi grid dikurangi tinggi header table (tiap row = 42px)
            int bodyGridHeight = dgvData.Height - dgvData.ColumnHeadersHeight;
            // When the body is 42px or less, such as a collapsed window, pageSize keeps its
            // previous value instead of dropping to zero.
            if (bodyGridHeight > 42)
            {
                pageSize = bodyGridHeight / 42;
                if (pageSize < 1) pageSize = 1;
            }
        }

        /// <summary>
        /// Loads every matching row in one query and resets paging to the first page. It runs on
        /// load, on refresh and after each search pause.
        /// </summary>
        private void TarikSemuaDataTabel(string keyword = "")
        {
            // Jangan proses jika keyword masih dalam status placeholder aktif
            if (keyword == "🔍 Cari User / Aksi / Modul / Keterangan...")
            {
                // Placeholder text is treated as no keyword, so the unfiltered list is returned.
                keyword = "";
            }

            // Tarik semua list log yang memenuhi syarat pencarian sekaligus sekali saja dari database
            string sql = "SELECT Tanggal, NamaUser, Aksi, Modul, Keterangan FROM SystemLogs WHERE 1=1";
            // The base query ends in WHERE 1=1 so the filter can be appended with AND. ILIKE is
            // PostgreSQL's case-insensitive match, applied to four text columns with the keyword
            // anywhere inside.
            if (!string.IsNullOrEmpty(keyword))
            {
                // Single quotes are doubled so the keyword stays inside the quoted pattern.
                string keywordAman = keyword.Replace("'", "''");
                sql += " AND (NamaUser ILIKE '%" + keywordAman + "%' OR Aksi ILIKE '%" + keywordAman + "%' OR Modul ILIKE '%" + keywordAman + "%' OR Keterangan ILIKE '%" + keywordAman + "%')";
            }
            // Rows come back with the highest LogID first, and pages are cut from that order.
            sql += " ORDER BY LogID DESC";

            dtLengkap = DatabaseHelper.ExecuteQuery(sql, null);
            totalRecords = dtLengkap.Rows.Count;
            
            currentPage = 1; // Reset kembali ke hal-1
            // pageSize is recomputed here as well so a fresh load uses the grid's current height.
            HitungUkuranPaginasi();
            TampilkanHalaman(currentPage);
        }

        /// <summary>
        /// Rebuilds the grid rows for one page from dtLengkap, then updates the page box and both
        /// footer labels.
        /// </summary>
        private void TampilkanHalaman(int page)
        {
            dgvData.Rows.Clear();
            // With no rows, the footer still shows page 1 of 1 and a count of zero.
            if (totalRecords == 0)
            {
                lblDari.Text = "dari 1";
                txtHalaman.Text = "1";
                lblPaginationInfo.Text = "Menampilkan 0 log";
                return;
            }

            // An out-of-range page is pulled into 1..totalPages before the slice is taken.
            int totalPages = (int)Math.Ceiling((double)totalRecords / pageSize);
            if (page > totalPages) page = totalPages;
            if (page < 1) page = 1;

            // Example: page 3 at 12 per page with 30 records gives startIndex 24 and endIndex 36,
            // which is clipped to 30. The footer then reads "25-30 dari 30".
            int startIndex = (page - 1) * pageSize;
            int endIndex = startIndex + pageSize;
            if (endIndex > totalRecords) endIndex = totalRecords;

            for (int i = startIndex; i < endIndex; i++)
            {
                DataRow row = dtLengkap.Rows[i];
                string tanggalFormatted = "-";
                // A null Tanggal is shown as "-" instead of being converted.
                if (row["Tanggal"] != DBNull.Value)
                {
                    tanggalFormatted = Convert.ToDateTime(row["Tanggal"]).ToString("dd MMM yyyy - HH:mm:ss");
                }

                // The values are passed in the column order set in SetupGridAesthetic: TANGGAL,
                // USER, AKSI, MODUL, KETERANGAN.
                int rowIndex = dgvData.Rows.Add(
                    tanggalFormatted,
                    row["NamaUser"].ToString(),
                    row["Aksi"].ToString(),
                    row["Modul"].ToString(),
                    row["Keterangan"].ToString()
                );
                
                // Striping uses the row's index in the full table, not its position on the page.
                // With an odd pageSize, a page can therefore start on a white row.
                if (i % 2 == 0)
                {
                    dgvData.Rows[rowIndex].DefaultCellStyle.BackColor = Color.FromArgb(245, 245, 245);
                }
                else
                {
                    dgvData.Rows[rowIndex].DefaultCellStyle.BackColor = Color.White;
                }
            }

            txtHalaman.Text = page.ToString();
            lblDari.Text = "dari " + totalPages.ToString();
            lblPaginationInfo.Text = $"Menampilkan {startIndex + 1}-{endIndex} dari {totalRecords} rekam jejak";
        }

        private void SetupGridAesthetic()
        {
            // Columns are cleared first so running this setup again does not add duplicate
            // columns.
            dgvData.Columns.Clear();
            dgvData.AutoGenerateColumns = false;
            dgvData.AllowUserToAddRows = false;
            dgvData.ReadOnly = true;

            dgvData.Columns.Add("TANGGAL", "Waktu Eksekusi");
            dgvData.Columns["TANGGAL"].Width = 180;

            dgvData.Columns.Add("USER", "Nama User");
            dgvData.Columns["USER"].Width = 160;

            dgvData.Columns.Add("AKSI", "Status");
            dgvData.Columns["AKSI"].Width = 100;

            dgvData.Columns.Add("MODUL", "Lokasi Menu");
            dgvData.Columns["MODUL"].Width = 160;

            dgvData.Columns.Add("KETERANGAN", "Keterangan Log");
            // The description column takes whatever width the four fixed columns leave, but never
            // less than 200px.
            dgvData.Columns["KETERANGAN"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvData.Columns["KETERANGAN"].MinimumWidth = 200;

            dgvData.BorderStyle = BorderStyle.None;
            dgvData.BackgroundColor = Color.White;
            dgvData.EnableHeadersVisualStyles = false;

            // Header resizing is disabled so the 45px height stays fixed. The designer's AutoSize
            // setting would otherwise change the height used by HitungUkuranPaginasi.
            dgvData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvData.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            dgvData.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvData.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56);
            dgvData.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgvData.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 11f, FontStyle.Bold);
            dgvData.ColumnHeadersHeight = 45;

            dgvData.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            dgvData.DefaultCellStyle.SelectionBackColor = Color.FromArgb(230, 240, 250);
            dgvData.DefaultCellStyle.SelectionForeColor = Color.Black;
            dgvData.DefaultCellStyle.Font = new Font("Segoe UI", 10f);
            // 42px must match the divisor in HitungUkuranPaginasi, or pages will overflow or leave
            // gaps.
            dgvData.RowTemplate.Height = 42;
            dgvData.RowHeadersVisible = false;
            dgvData.GridColor = Color.FromArgb(220, 225, 230);

            // Hubungkan Painter
            dgvData.CellPainting -= DgvData_CellPainting;
            // Detaching the handler before attaching it keeps exactly one subscription even if
            // setup runs more than once.
            dgvData.CellPainting += DgvData_CellPainting;
        }

        /// <summary>
        /// Draws the column headers with separators and draws the AKSI cells as colored badges. All
        /// other cells use default painting.
        /// </summary>
        private void DgvData_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Column header cells have RowIndex -1. The top-left corner cell also has ColumnIndex
            // -1 and falls through to the return below.
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                e.PaintBackground(e.CellBounds, true);
                e.PaintContent(e.CellBounds);
                // A translucent white divider is drawn on each header's right edge, inset 10px top
                // and bottom, except after the last column.
                if (e.ColumnIndex < dgvData.Columns.Count - 1)
                {
                    using (Pen currentPen = new Pen(Color.FromArgb(150, 255, 255, 255), 1f))
                    {
                        int xLine = e.CellBounds.Right - 1;
                        int yTop = e.CellBounds.Top + 10;
                        int yBottom = e.CellBounds.Bottom - 10;
                        e.Graphics.DrawLine(currentPen, xLine, yTop, xLine, yBottom);
                    }
                }
                // Marking the cell handled stops the grid from painting the header again over this
                // drawing.
                e.Handled = true;
                return;
            }

            if (e.RowIndex < 0) return;
            // The column index is looked up by name, so the AKSI column must exist whenever a cell
            // is painted.
            if (e.ColumnIndex == dgvData.Columns["AKSI"].Index)
            {
                e.PaintBackground(e.CellBounds, true);

                // A null value leaves the event unhandled, so the grid paints its default content
                // over the background already drawn.
                if (e.Value != null)
                {
                    string statusText = e.Value.ToString().ToUpper();
                    Color badgeColor;

                    // The comparison uses the upper-cased text, so "login" and "Login" get the
                    // same green badge, and the badge always shows capitals. Unlisted actions are
                    // grey.
                    if (statusText == "TAMBAH" || statusText == "SIMPAN" || statusText == "LOGIN" || statusText == "POSTING")
                    {
                        badgeColor = Color.FromArgb(46, 204, 113);
                    }
                    else if (statusText == "EDIT" || statusText == "UPDATE" || statusText == "SIMPAN DRAFT")
                    {
                        badgeColor = Color.FromArgb(52, 152, 219);
                    }
                    else if (statusText == "HAPUS" || statusText == "DELETE")
                    {
                        badgeColor = Color.FromArgb(231, 76, 60);
                    }
                    else
                    {
                        badgeColor = Color.Gray;
                    }

                    // The badge is inset 8px on each side. In the 100px AKSI column with 42px
                    // rows, it measures 84 by 26.
                    Rectangle badgeRect = new Rectangle(e.CellBounds.X + 8, e.CellBounds.Y + 8, e.CellBounds.Width - 16, e.CellBounds.Height - 16);
                    using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
                    {
                        int cornerRadius = 4;
                        path.AddArc(badgeRect.X, badgeRect.Y, cornerRadius, cornerRadius, 180, 90);
                        path.AddArc(badgeRect.Right - cornerRadius, badgeRect.Y, cornerRadius, cornerRadius, 270, 90);
                        path.AddArc(badgeRect.Right - cornerRadius, badgeRect.Bottom - cornerRadius, cornerRadius, cornerRadius, 0, 90);
                        path.AddArc(badgeRect.X, badgeRect.Bottom - cornerRadius, cornerRadius, cornerRadius, 90, 90);
                        path.CloseFigure();

                        e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        using (SolidBrush fillBrush = new SolidBrush(badgeColor))
                        {
                            e.Graphics.FillPath(fillBrush, path);
                        }
                    }

                    using (Font badgeFont = new Font("Segoe UI", 8.5f, FontStyle.Bold))
                    {
                        TextRenderer.DrawText(e.Graphics, statusText, badgeFont, badgeRect, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                    }
                    // The border is painted explicitly because setting Handled skips the grid's
                    // own border painting.
                    e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                    e.Handled = true;
                }
            }
        }

        private void SearchTimer_Tick(object sender, EventArgs e)
        {
            // Stopping first makes each pause in typing fire exactly one query.
            searchTimer.Stop();
            TarikSemuaDataTabel(txtCari.Text); // Pencarian keyword jalan otomatis Delay ~300ms
        }

        // =========================================================
        // 🚨 FUNGSI ANTI-TIMPAYAN: KUNCI MUTLAK PINTU GERBANG TABEL TOPMOST
        // =========================================================
        public void KunciWarnaHeader()
        {
            // Reapplies the background colors, title text, font and icon. Because it runs on every
            // show, activate, deactivate and resize, everything set here must be cheap and
            // repeatable.
            Color warnaTemaGlobal = Color.FromArgb(243, 244, 246);
            
            this.BackColor = warnaTemaGlobal;
            pnlMainBackground.BackColor = warnaTemaGlobal;
            tableLayoutPanelHeader.BackColor = warnaTemaGlobal;
            pnlButtonWrapper.BackColor = warnaTemaGlobal;
            
            // Jaga background tabel Grid dan footer tetap putih solid di atas window
            pnlHeaderSpacer.BackColor = Color.Transparent;
            // The card, footer, grid and info label are forced to white so the table area stays
            // distinct from the grey page background.
            this.pnlGridContainer.BackColor = Color.White;
            this.pnlGridFooter.BackColor = Color.White;
            this.pnlPagingControls.BackColor = Color.White;
            this.dgvData.BackgroundColor = Color.White;
            this.lblPaginationInfo.BackColor = Color.White;

            lblTitle.BackColor = Color.Transparent; 
            // The leading spaces leave room for the 36px icon, which is drawn at the label's left
            // edge.
            lblTitle.Text = "         Audit Trail / Log"; 

            // This new font is 18pt bold, so the FontChanged lock in the constructor accepts it.
            lblTitle.Font = new Font("Roboto", 18f, FontStyle.Bold); 
            lblTitle.ForeColor = Color.FromArgb(31, 41, 55); 
            lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // Any failure while loading the icon is swallowed, and the title keeps its previous
            // image.
            try { 
                string fullIconPath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Icons", "icon_log.png"); 
                if (System.IO.File.Exists(fullIconPath)) {
                    // A 36x36 Bitmap copy is made and the file image is disposed right away, so
                    // the icon file is not held open. The old label image is disposed only after
                    // the new one is assigned.
                    using (Image sumberIcon = Image.FromFile(fullIconPath))
                    {
                        Image iconLama = lblTitle.Image;
                        lblTitle.Image = new Bitmap(sumberIcon, new Size(36, 36));
                        if (iconLama != null) iconLama.Dispose();
                    }
                }
            } catch { }

            if (pnlWrapCariHeader != null)
            {
                pnlWrapCariHeader.BackColor = warnaTemaGlobal;
                pnlBorderCariHeader.BackColor = Color.White;
            }
            txtCari.BackColor = Color.White;
            btnRefresh.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
        }
        // =========================================================
        // 🚨 DESIGNER BARU: KLASIK FULL FILL + PAGINASI FOOTER (NO GARIS)
        // =========================================================
        private Panel pnlMainBackground;
        private TableLayoutPanel tableLayoutPanelHeader;
        private Label lblTitle;
        private Panel pnlWrapCariHeader;
        private Panel pnlBorderCariHeader;
        private TextBox txtCari;
        private Panel pnlButtonWrapper;
        private MaterialButton btnRefresh;
        private Panel pnlHeaderSpacer;
        private MaterialCard pnlGridContainer;
        private DataGridView dgvData;

        /// <summary>
        /// Stays null in this form, so Dispose only reaches base.Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree. WinForms docks in reverse order of addition: the header (Top)
        /// is placed first, then the spacer, and the card fills the rest. Inside the card the
        /// footer (Bottom) docks before the grid fills, so the grid height excludes the footer.
        /// AutoScaleMode None keeps the pixel sizes unscaled, which the 42px row arithmetic relies
        /// on. The footer texts set here are replaced by TampilkanHalaman on load.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMainBackground = new Panel();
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
            this.pnlWrapCariHeader = new Panel();
            this.pnlBorderCariHeader = new Panel();
            this.txtCari = new TextBox();
            this.pnlButtonWrapper = new Panel();
            this.btnRefresh = new MaterialButton();
            this.pnlMainBackground.SuspendLayout();
            this.pnlGridContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.pnlGridFooter.SuspendLayout();
            this.pnlPagingControls.SuspendLayout();
            this.tableLayoutPanelHeader.SuspendLayout();
            this.pnlWrapCariHeader.SuspendLayout();
            this.pnlBorderCariHeader.SuspendLayout();
            this.pnlButtonWrapper.SuspendLayout();
            this.SuspendLayout();

            // =========================================================
            // pnlMainBackground
            // =========================================================
            this.pnlMainBackground.BackColor = Color.FromArgb(243, 244, 246);
            this.pnlMainBackground.Controls.Add(this.pnlGridContainer);
            this.pnlMainBackground.Controls.Add(this.pnlHeaderSpacer);
            this.pnlMainBackground.Controls.Add(this.tableLayoutPanelHeader);
            this.pnlMainBackground.Dock = DockStyle.Fill;
            this.pnlMainBackground.Location = new Point(0, 0);
            this.pnlMainBackground.Name = "pnlMainBackground";
            this.pnlMainBackground.Padding = new Padding(20);
            this.pnlMainBackground.Size = new Size(1024, 768);
            this.pnlMainBackground.TabIndex = 0;

            // =========================================================
            // pnlGridContainer
            // =========================================================
            this.pnlGridContainer.BackColor = Color.FromArgb(255, 255, 255);
            this.pnlGridContainer.Controls.Add(this.dgvData);
            this.pnlGridContainer.Controls.Add(this.pnlGridFooter); // Tergabung di dalam kartu putih
            this.pnlGridContainer.Depth = 0;
            this.pnlGridContainer.Dock = DockStyle.Fill;
            this.pnlGridContainer.ForeColor = Color.FromArgb(222, 0, 0, 0);
            this.pnlGridContainer.Location = new Point(20, 105);
            this.pnlGridContainer.Margin = new Padding(14);
            this.pnlGridContainer.MouseState = MaterialSkin.MouseState.HOVER;
            this.pnlGridContainer.Name = "pnlGridContainer";
            this.pnlGridContainer.Padding = new Padding(12);
            this.pnlGridContainer.Size = new Size(984, 643);
            this.pnlGridContainer.TabIndex = 1;

            // =========================================================
            // dgvData (FOKUS ATAS KLASIK & PAGING GRID)
            // =========================================================
            this.dgvData.BackgroundColor = Color.White;
            this.dgvData.BorderStyle = BorderStyle.None;
            this.dgvData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Dock = DockStyle.Fill;
            this.dgvData.Location = new Point(12, 12);
            this.dgvData.Name = "dgvData";
            this.dgvData.RowHeadersWidth = 51;
            this.dgvData.Size = new Size(960, 569); // Tinggi grid dikurangi menyisakan ruang untuk footer paginasi di bawahnya
            this.dgvData.TabIndex = 0;

            // =========================================================
            // pnlGridFooter (DOCK BOTTOM FOOTER PAGINASI TANPA GARIS)
            // =========================================================
            this.pnlGridFooter.Controls.Add(this.lblPaginationInfo);
            this.pnlGridFooter.Controls.Add(this.pnlPagingControls);
            this.pnlGridFooter.Dock = DockStyle.Bottom;
            this.pnlGridFooter.Location = new Point(12, 581);
            this.pnlGridFooter.Name = "pnlGridFooter";
            this.pnlGridFooter.Size = new Size(960, 50);
            this.pnlGridFooter.TabIndex = 1;

            // Label teks status (Kanan Footer)
            this.lblPaginationInfo.Dock = DockStyle.Right;
            this.lblPaginationInfo.Font = new Font("Segoe UI", 10f);
            this.lblPaginationInfo.ForeColor = Color.Gray;
            this.lblPaginationInfo.Location = new Point(560, 0);
            this.lblPaginationInfo.Name = "lblPaginationInfo";
            this.lblPaginationInfo.Padding = new Padding(0, 0, 20, 0);
            this.lblPaginationInfo.Size = new System.Drawing.Size(400, 50);
            this.lblPaginationInfo.TabIndex = 1;
            this.lblPaginationInfo.Text = "Menampilkan 1-25 dari 250 log";
            this.lblPaginationInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // Panel Navigasi Paging (Kiri Footer)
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

            // btnNext (>)
            this.btnNext.Font = new Font("Segoe UI", 10f, FontStyle.Bold);
            this.btnNext.Location = new Point(236, 10);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(35, 30);
            this.btnNext.TabIndex = 4;
            this.btnNext.Text = ">";
            this.btnNext.UseVisualStyleBackColor = true;

            // btnPrev (<)
            this.btnPrev.Font = new Font("Segoe UI", 10f, FontStyle.Bold);
            this.btnPrev.Location = new Point(195, 10);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new Size(35, 30);
            this.btnPrev.TabIndex = 3;
            this.btnPrev.Text = "<";
            this.btnPrev.UseVisualStyleBackColor = true;

            // lblDari
            this.lblDari.AutoSize = true;
            this.lblDari.Font = new Font("Segoe UI", 10f);
            this.lblDari.Location = new Point(125, 14);
            this.lblDari.Name = "lblDari";
            this.lblDari.Size = new Size(62, 23);
            this.lblDari.TabIndex = 2;
            this.lblDari.Text = "dari 10";

            // txtHalaman
            this.txtHalaman.Font = new Font("Segoe UI", 10f);
            this.txtHalaman.Location = new Point(82, 11);
            this.txtHalaman.Name = "txtHalaman";
            this.txtHalaman.Size = new Size(40, 30);
            this.txtHalaman.TabIndex = 1;
            this.txtHalaman.Text = "1";
            this.txtHalaman.TextAlign = HorizontalAlignment.Center;

            // lblHalaman
            this.lblHalaman.AutoSize = true;
            this.lblHalaman.Font = new Font("Segoe UI", 10f);
            this.lblHalaman.Location = new Point(3, 14);
            this.lblHalaman.Name = "lblHalaman";
            this.lblHalaman.Size = new Size(78, 23);
            this.lblHalaman.TabIndex = 0;
            this.lblHalaman.Text = "Halaman";

            // =========================================================
            // pnlHeaderSpacer
            // =========================================================
            this.pnlHeaderSpacer.BackColor = Color.Transparent;
            this.pnlHeaderSpacer.Dock = DockStyle.Top;
            this.pnlHeaderSpacer.Location = new Point(20, 90);
            this.pnlHeaderSpacer.Name = "pnlHeaderSpacer";
            this.pnlHeaderSpacer.Size = new Size(984, 15);
            this.pnlHeaderSpacer.TabIndex = 3;

            // =========================================================
            // tableLayoutPanelHeader
            // =========================================================
            this.tableLayoutPanelHeader.ColumnCount = 3;
            this.tableLayoutPanelHeader.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.tableLayoutPanelHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220F));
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
            
            this.lblTitle.AutoSize = true;
            this.lblTitle.Dock = DockStyle.Fill;
            this.lblTitle.Padding = new Padding(0, 0, 15, 0);
            this.lblTitle.Font = new Font("Roboto", 18F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = Color.FromArgb(31, 41, 55);
            this.lblTitle.Location = new System.Drawing.Point(3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(240, 70);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "         Audit Trail / Log";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.pnlWrapCariHeader.Controls.Add(this.pnlBorderCariHeader);
            this.pnlWrapCariHeader.Dock = DockStyle.Fill;
            this.pnlWrapCariHeader.Location = new Point(249, 3);
            this.pnlWrapCariHeader.Name = "pnlWrapCariHeader";
            this.pnlWrapCariHeader.Padding = new Padding(0, 15, 10, 0);
            this.pnlWrapCariHeader.Size = new Size(509, 64);
            this.pnlWrapCariHeader.TabIndex = 1;

            this.pnlBorderCariHeader.BackColor = Color.White;
            this.pnlBorderCariHeader.Controls.Add(this.txtCari);
            this.pnlBorderCariHeader.Dock = DockStyle.Top;
            this.pnlBorderCariHeader.Location = new Point(0, 15);
            this.pnlBorderCariHeader.Name = "pnlBorderCariHeader";
            this.pnlBorderCariHeader.Size = new Size(499, 40);
            this.pnlBorderCariHeader.TabIndex = 0;

            this.txtCari.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
            this.txtCari.BorderStyle = BorderStyle.None;
            this.txtCari.Font = new Font("Segoe UI", 11.5F);
            this.txtCari.ForeColor = Color.FromArgb(31, 41, 55);
            this.txtCari.Location = new Point(10, 10);
            this.txtCari.Name = "txtCari";
            this.txtCari.Size = new Size(479, 26);
            this.txtCari.TabIndex = 0;

            this.pnlButtonWrapper.Controls.Add(this.btnRefresh);
            this.pnlButtonWrapper.Dock = DockStyle.Fill;
            this.pnlButtonWrapper.Location = new Point(764, 3);
            this.pnlButtonWrapper.Name = "pnlButtonWrapper";
            this.pnlButtonWrapper.Size = new Size(217, 64);
            this.pnlButtonWrapper.TabIndex = 2;

            this.btnRefresh.Anchor = AnchorStyles.Right;
            this.btnRefresh.AutoSize = false;
            this.btnRefresh.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnRefresh.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnRefresh.Depth = 0;
            this.btnRefresh.HighEmphasis = true;
            this.btnRefresh.Icon = null;
            this.btnRefresh.Location = new Point(37, 12);
            this.btnRefresh.Margin = new Padding(4, 6, 4, 6);
            this.btnRefresh.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.NoAccentTextColor = Color.Empty;
            this.btnRefresh.Size = new System.Drawing.Size(180, 40); 
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.Text = "🔄 REFRESH DATA";
            this.btnRefresh.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnRefresh.UseAccentColor = false;

            // =========================================================
            // SETINGS FORM UTAMA
            // =========================================================
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = Color.FromArgb(243, 244, 246);
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(this.pnlMainBackground);
            this.Name = "Frm_SystemLog";
            this.Padding = new Padding(0);
            this.Text = "Log Sistem";
            this.pnlMainBackground.ResumeLayout(false);
            this.pnlGridContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.pnlGridFooter.ResumeLayout(false);
            this.pnlPagingControls.ResumeLayout(false);
            this.pnlPagingControls.PerformLayout();
            this.tableLayoutPanelHeader.ResumeLayout(false);
            this.tableLayoutPanelHeader.PerformLayout();
            this.pnlWrapCariHeader.ResumeLayout(false);
            this.pnlBorderCariHeader.ResumeLayout(false);
            this.pnlBorderCariHeader.PerformLayout();
            this.pnlButtonWrapper.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
