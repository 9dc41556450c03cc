/*
 * Shows consignment payment records from Payment_Konsinyasi as a paged grid, filtered by a date
 * range and an optional search keyword, and lets the user open a read-only detail dialog or
 * reverse a payment. On Load the grid columns are built, the page size is derived from the grid
 * height, and TarikSemuaDataTabel loads every matching row into dtLengkap in one query.
 * TampilkanHalaman then copies one page-sized slice of that table into the grid, so paging and
 * resizing never query the database again. Typing in the search box is debounced through
 * searchTimer before a reload. A reversal runs one Npgsql transaction that adjusts COA balances
 * and the Hutang_Konsinyasi row, deletes the ledger, cash book and payment rows, and then reloads
 * the list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GalsaNo.Helpers;
using MaterialSkin.Controls;
using Npgsql;

namespace GalsaNo
{
    public partial class Frm_HistoriKonsinyasi : MaterialForm
    {
        /// <summary>
        /// Debounce timer for the search box. Each keystroke restarts it, so a query runs only once
        /// typing has paused for the full interval.
        /// </summary>
        private Timer searchTimer;
        /// <summary>
        /// One-based page shown in the grid. Every reload in TarikSemuaDataTabel resets it to 1.
        /// </summary>
        private int currentPage = 1;
        /// <summary>
        /// Rows per page. It starts at 15 until HitungUkuranPaginasi derives it from the grid
        /// height.
        /// </summary>
        private int pageSize = 15;
        /// <summary>
        /// Row count of dtLengkap. The paging handlers use it for their maxPage ceilings, and zero
        /// makes TampilkanHalaman show the empty state.
        /// </summary>
        private int totalRecords = 0;
        /// <summary>
        /// Full result of the last successful query. It is null until the first load, and the
        /// SizeChanged handler checks for null so it does not render a page before any data exists.
        /// </summary>
        private DataTable dtLengkap = null;

        public Frm_HistoriKonsinyasi()
        {
            InitializeComponent();

            // Hides MaterialForm's status and action bar and removes padding, so the content fills
            // the whole form area.
            this.FormStyle = MaterialSkin.Controls.MaterialForm.FormStyles.StatusAndActionBar_None;
            this.Padding = new Padding(0);

            // Header colours are reapplied whenever visibility or activation changes, because
            // KunciWarnaHeader forces fixed colours back onto the panels and title.
            this.VisibleChanged += delegate { if (this.Visible) { KunciWarnaHeader(); } };
            this.Activated += delegate { KunciWarnaHeader(); };
            this.Deactivate += delegate { KunciWarnaHeader(); };
            // A resize recomputes rows per page from the new grid height and redraws the current
            // page. TampilkanHalaman clamps the page it draws into the new page range.
            this.SizeChanged += delegate
            {
                HitungUkuranPaginasi();
                if (dtLengkap != null) TampilkanHalaman(currentPage);
                KunciWarnaHeader();
            };

            // Stops any pending search so no reload fires after leaving. It then asks the hosting
            // Frm_Menu_Baru to open Frm_Hutang_Konsinyasi in its panel. When the form is not
            // hosted there, nothing else happens.
            btnKembali.Click += (s, e) => { searchTimer.Stop(); if (this.ParentForm is Frm_Menu_Baru mainMenu) { mainMenu.BukaFormDiPanel(new Frm_Hutang_Konsinyasi()); } };

            searchTimer = new Timer { Interval = 300 };
            this.Disposed += delegate { searchTimer.Dispose(); }; // Mono: the search box rewritten as the form closes must not start a search on a disposed grid.
            // The tick stops the timer first, so each burst of typing triggers exactly one reload.
            searchTimer.Tick += new EventHandler(delegate
            {
                searchTimer.Stop();
                TarikSemuaDataTabel(txtCari.Text);
            });
            // Stop followed by Start restarts the 300 ms interval. Typing three characters 100 ms
            // apart therefore gives one query, 300 ms after the third.
            txtCari.TextChanged += new EventHandler(delegate { searchTimer.Stop(); searchTimer.Start(); });
            // Reloads at once with the current dates and search text. If the box still shows the
            // hint, TarikSemuaDataTabel treats it as an empty keyword.
            btnFilter.Click += (s, e) => { TarikSemuaDataTabel(txtCari.Text); };

            btnNext.Click += (s, e) =>
            {
                // Page count is the ceiling of records over page size. For example, 31 records at
                // 15 per page gives 3 pages. With no records maxPage is 0, so the button does
                // nothing.
                int maxPage = (int)Math.Ceiling((double)totalRecords / pageSize);
                if (currentPage < maxPage) { currentPage++; TampilkanHalaman(currentPage); }
            };

            btnPrev.Click += (s, e) =>
            {
                if (currentPage > 1) { currentPage--; TampilkanHalaman(currentPage); }
            };

            // Enter jumps to the typed page. Text that is not a number is left as typed. A number
            // outside 1..maxPage restores the current page number in the box.
            txtHalaman.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Return)
                {
                    if (int.TryParse(txtHalaman.Text, out int page))
                    {
                        int maxPage = (int)Math.Ceiling((double)totalRecords / pageSize);
                        if (page >= 1 && page <= maxPage) { currentPage = page; TampilkanHalaman(currentPage); }
                        else { txtHalaman.Text = currentPage.ToString(); }
                    }
                }
            };

            // Handles clicks on the Detail and Batal button cells.
            dgvData.CellContentClick += new DataGridViewCellEventHandler(DgvData_CellContentClick);
            this.Load += new EventHandler(Frm_HistoriKonsinyasi_Load);
            // Writing the hint into the box fires TextChanged, which was wired above, so the
            // search timer starts once here. The search it triggers maps the hint back to an empty
            // keyword.
            PasangWatermark(txtCari, "🔍 Cari No Bukti atau Supplier...");
        }

        /// <summary>
        /// Emulates a placeholder by putting the hint into the real Text in gray. On focus, text
        /// equal to the hint is cleared and turned dark. On losing focus, blank text gets the hint
        /// back. Because the hint is real text, any reader of txt.Text must treat it as empty, and
        /// TarikSemuaDataTabel compares against this same literal, so both strings must change
        /// together.
        /// </summary>
        private void PasangWatermark(TextBox txt, string hint)
        {
            txt.Text = hint;
            txt.ForeColor = Color.Gray;

            txt.GotFocus += delegate
            {
                if (txt.Text == hint)
                {
                    txt.Text = "";
                    txt.ForeColor = Color.FromArgb(31, 41, 55);
                }
            };

            txt.LostFocus += delegate
            {
                if (string.IsNullOrWhiteSpace(txt.Text))
                {
                    txt.Text = hint;
                    txt.ForeColor = Color.Gray;
                }
            };
        }

        /// <summary>
        /// Gives each listed panel, here only the search panel, a rounded border that is drawn by
        /// hand. The panel's first TextBox is centred vertically with equal side margins, and focus
        /// changes on that box repaint the border.
        /// </summary>
        private void SetupModernPanels()
        {
            foreach (Panel pnl in new[] { pnlBorderCari })
            {
                if (pnl != null)
                {
                    TextBox txt = pnl.Controls.OfType<TextBox>().FirstOrDefault();

                    if (txt != null)
                    {
                        txt.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                        // Left 8 plus width minus 16 leaves an 8 px margin on each side.
                        txt.Left = 8;
                        txt.Width = pnl.Width - 16;
                        txt.Top = (pnl.Height - txt.Height) / 2;
                    }

                    // Paint clears the panel to white and strokes a rounded outline: 1 px gray
                    // normally, or 2 px blue while the text box has focus. The rectangle is inset
                    // so the thicker pen stays inside the panel. A 944x42 panel gets a normal
                    // outline at (1,1) sized 941x39.
                    pnl.Paint += new PaintEventHandler(delegate (object s, PaintEventArgs e)
                    {
                        // A zero-sized panel, such as one in a minimized form, has nothing to
                        // draw.
                        if (pnl.Width <= 0 || pnl.Height <= 0) return;

                        e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        e.Graphics.Clear(Color.White);

                        Color borderColor = Color.FromArgb(170, 170, 170);
                        int thickness = 1;
                        Rectangle rect = new Rectangle(1, 1, pnl.Width - 3, pnl.Height - 3);

                        if (txt != null && txt.Focused)
                        {
                            borderColor = Color.FromArgb(41, 128, 185);
                            thickness = 2;
                            rect = new Rectangle(2, 2, pnl.Width - 5, pnl.Height - 5);
                        }

                        using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
                        {
                            // AddArc takes the bounding box of the arc, so 8 here gives corners
                            // with a 4 px radius. The four arcs at 180, 270, 0 and 90 degrees
                            // trace the top-left, top-right, bottom-right and bottom-left corners,
                            // and CloseFigure joins the last arc back to the first.
                            int radius = 8;
                            if (rect.Width > 0 && rect.Height > 0)
                            {
                                path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                                path.AddArc(rect.Right - radius, rect.Y, radius, radius, 270, 90);
                                path.AddArc(rect.Right - radius, rect.Bottom - radius, radius, radius, 0, 90);
                                path.AddArc(rect.X, rect.Bottom - radius, radius, radius, 90, 90);
                                path.CloseFigure();

                                using (Pen pen = new Pen(borderColor, thickness)) { e.Graphics.DrawPath(pen, path); }
                            }
                        }
                    });

                    // A resize re-centres a single-line text box vertically and repaints the
                    // border at the new size.
                    pnl.Resize += new EventHandler(delegate
                    {
                        if (txt != null && !txt.Multiline)
                        {
                            txt.Top = (pnl.Height - txt.Height) / 2;
                            txt.Refresh();
                        }
                        pnl.Invalidate();
                    });

                    // Focus changes invalidate the panel so the border switches colour and
                    // thickness. Clicking the panel's margin moves focus into the text box.
                    if (txt != null)
                    {
                        txt.GotFocus += new EventHandler(delegate { pnl.Invalidate(); });
                        txt.LostFocus += new EventHandler(delegate { pnl.Invalidate(); });
                        pnl.Click += new EventHandler(delegate { txt.Focus(); });
                    }
                }
            }
        }

        /// <summary>
        /// The order matters here. The grid columns and the 45 px header height must exist before
        /// HitungUkuranPaginasi reads ColumnHeadersHeight. TampilkanHalaman also returns early
        /// while the grid has no columns.
        /// </summary>
        private void Frm_HistoriKonsinyasi_Load(object sender, EventArgs e)
        {
            SetupModernPanels();
            // The default range runs from the first day of the current month to today. Both ends
            // are compared as whole dates in the query.
            dtpAwal.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtpAkhir.Value = DateTime.Now.Date;

            dtpAwal.Format = DateTimePickerFormat.Short;
            dtpAkhir.Format = DateTimePickerFormat.Short;

            SetupGridAesthetic();
            HitungUkuranPaginasi();
            TarikSemuaDataTabel("");

            KunciWarnaHeader();
        }

        /// <summary>
        /// Rows per page equals the grid height below the header divided by the 42 px row template
        /// height. For example, a 529 px grid with a 45 px header gives 484 / 42 = 11 rows. When 42
        /// px or less is free, the previous pageSize is kept.
        /// </summary>
        private void HitungUkuranPaginasi()
        {
            int availHeight = (dgvData.Height - dgvData.ColumnHeadersHeight);
            if (availHeight > 42)
            {
                pageSize = availHeight / 42;
                if (pageSize < 1) pageSize = 1;
            }
        }

        /// <summary>
        /// Forces the header area to light gray and the grid area to white. It also rewrites the
        /// title text, font and alignment and reloads a 48x48 title icon. It runs on every
        /// visibility, activation and size change, and after dialogs, so each step must stay cheap
        /// and repeatable.
        /// </summary>
        public void KunciWarnaHeader()
        {
            Color bgHeaderColor = Color.FromArgb(243, 244, 246);
            this.BackColor = bgHeaderColor;
            if (pnlMainBackground != null) pnlMainBackground.BackColor = bgHeaderColor;
            if (pnlHeader != null) pnlHeader.BackColor = bgHeaderColor;
            if (pnlSubHeader != null) pnlSubHeader.BackColor = bgHeaderColor;
            if (pnlFilterDate != null) pnlFilterDate.BackColor = bgHeaderColor;
            if (pnlWrapCari != null) pnlWrapCari.BackColor = bgHeaderColor;
            if (pnlButtonWrapper != null) pnlButtonWrapper.BackColor = bgHeaderColor;

            pnlGridContainer.BackColor = Color.White;
            pnlGridFooter.BackColor = Color.White;
            pnlPagingControls.BackColor = Color.White;
            dgvData.BackgroundColor = Color.White;
            lblPaginationInfo.BackColor = Color.White;

            if (lblTitle != null)
            {
                lblTitle.BackColor = Color.Transparent;
                lblTitle.Text = "         Riwayat Bayar Konsinyasi";
                lblTitle.Font = new Font("Roboto", 18F, FontStyle.Bold);
                lblTitle.TextAlign = ContentAlignment.MiddleLeft;
                lblTitle.ImageAlign = ContentAlignment.MiddleLeft;
                lblTitle.Padding = new Padding(10, 0, 0, 0);
            }

            try
            {
                // The icon is looked up under the application's startup folder. If the file is
                // missing, the label keeps whatever image it already has.
                string iconPath = Path.Combine(Application.StartupPath, "Icons", "icon_riwayathutang.png");
                if (File.Exists(iconPath) && lblTitle != null)
                {
                    using (System.Drawing.Image sumberIcon = System.Drawing.Image.FromFile(iconPath))
                    {
                        // The new scaled bitmap is assigned before the old image is disposed, so
                        // the label never holds a disposed image. The using block disposes the
                        // source image, which releases the file that Image.FromFile keeps open.
                        System.Drawing.Image iconLama = lblTitle.Image;
                        lblTitle.Image = new Bitmap(sumberIcon, new Size(48, 48));
                        if (iconLama != null) iconLama.Dispose();
                    }
                }
            }
            catch { }

            btnKembali.Type = MaterialButton.MaterialButtonType.Contained;
        }

        /// <summary>
        /// Builds the grid columns by hand with AutoGenerateColumns off. TampilkanHalaman adds
        /// values by position, so the order BUKTI, TANGGAL, SUPPLIER, NOMINAL, ID must match it.
        /// The two button columns follow and receive no values. The 42 px row height here is the
        /// divisor used in HitungUkuranPaginasi.
        /// </summary>
        private void SetupGridAesthetic()
        {
            dgvData.Columns.Clear();
            dgvData.AutoGenerateColumns = false;
            dgvData.AllowUserToAddRows = false;
            dgvData.ReadOnly = true;

            // Header visual styles are turned off; otherwise the custom header back colour and
            // font would not apply.
            dgvData.EnableHeadersVisualStyles = false;
            dgvData.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvData.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56);
            dgvData.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgvData.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 10.5f, FontStyle.Bold);
            dgvData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvData.ColumnHeadersHeight = 45;
            dgvData.RowTemplate.Height = 42;
            dgvData.RowHeadersVisible = false;
            dgvData.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;

            dgvData.DefaultCellStyle.SelectionBackColor = Color.FromArgb(240, 246, 250);
            dgvData.DefaultCellStyle.SelectionForeColor = Color.Black;
            dgvData.GridColor = Color.FromArgb(220, 225, 230);
            dgvData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvData.BorderStyle = BorderStyle.None;

            dgvData.Columns.Add("BUKTI", "No. BKK");
            dgvData.Columns[0].Width = 130;

            dgvData.Columns.Add("TANGGAL", "Tgl Bayar");
            dgvData.Columns[1].Width = 150;

            dgvData.Columns.Add("SUPPLIER", "Nama Supplier Konsinyasi");
            dgvData.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvData.Columns[2].MinimumWidth = 180;

            dgvData.Columns.Add("NOMINAL", "Nominal Dibayar");
            dgvData.Columns[3].Width = 160;
            dgvData.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // The hidden ID column holds PaymentID, which the click handler reads to find the
            // record.
            dgvData.Columns.Add("ID", "PaymentID");
            dgvData.Columns["ID"].Visible = false;

            DataGridViewButtonColumn btnView = new DataGridViewButtonColumn();
            btnView.Name = "VIEW";
            btnView.HeaderText = "Detail";
            btnView.Width = 65;
            dgvData.Columns.Add(btnView);

            DataGridViewButtonColumn btnBatal = new DataGridViewButtonColumn();
            btnBatal.Name = "BATAL";
            btnBatal.HeaderText = "Batal";
            btnBatal.Width = 65;
            dgvData.Columns.Add(btnBatal);

            // The handler is removed before it is added, so calling this method again never
            // attaches the painter twice.
            dgvData.CellPainting -= DgvData_CellPainting;
            dgvData.CellPainting += DgvData_CellPainting;
        }

        /// <summary>
        /// Custom painting with three cases. Header cells get default painting plus a faint white
        /// separator at their right edge, except on the last column. NOMINAL cells draw "Rp" on the
        /// left and the amount on the right. VIEW and BATAL cells are drawn as rounded coloured
        /// buttons with an emoji. Every other cell falls through to default painting.
        /// </summary>
        private void DgvData_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                e.PaintBackground(e.CellBounds, true);
                e.PaintContent(e.CellBounds);

                if (e.ColumnIndex < dgvData.Columns.Count - 1)
                {
                    using (Pen sepPen = new Pen(Color.FromArgb(150, 255, 255, 255), 1))
                    {
                        // The separator is inset 10 px from the top and bottom of the header cell.
                        e.Graphics.DrawLine(sepPen, e.CellBounds.Right - 1, e.CellBounds.Top + 10, e.CellBounds.Right - 1, e.CellBounds.Bottom - 10);
                    }
                }
                e.Handled = true;
                return;
            }

            // Negative row indexes that reach this point belong to the top-left corner cell, which
            // keeps default painting.
            if (e.RowIndex < 0) return;

            if (e.ColumnIndex == dgvData.Columns["NOMINAL"].Index && e.Value != null)
            {
                e.PaintBackground(e.CellBounds, true);
                // The cell holds text from FormatRibuan, such as "1,250,000". Commas and dots are
                // stripped, giving 1250000, and the number is reformatted with N0 in the current
                // culture.
                double val = Convert.ToDouble(e.Value.ToString().Replace(",", "").Replace(".", ""));

                // Selected rows use the selection fore colour. Other rows use dark gray text.
                Color foreColor = (e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected
                    ? e.CellStyle.SelectionForeColor
                    : Color.FromArgb(60, 60, 60);

                // A 6 px padding on each side keeps "Rp" and the amount off the cell borders.
                Rectangle textRect = new Rectangle(e.CellBounds.X + 6, e.CellBounds.Y, e.CellBounds.Width - 12, e.CellBounds.Height);
                TextRenderer.DrawText(e.Graphics, "Rp", e.CellStyle.Font, textRect, foreColor, TextFormatFlags.VerticalCenter);
                TextRenderer.DrawText(e.Graphics, val.ToString("N0"), e.CellStyle.Font, textRect, foreColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);

                e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                e.Handled = true;
            }

            if (e.ColumnIndex == dgvData.Columns["VIEW"].Index || e.ColumnIndex == dgvData.Columns["BATAL"].Index)
            {
                e.PaintBackground(e.CellBounds, true);
                // The button sits inset 4 px horizontally and 8 px vertically. In a 42 px row that
                // leaves a 26 px tall button.
                Rectangle btnRect = new Rectangle(e.CellBounds.X + 4, e.CellBounds.Y + 8, e.CellBounds.Width - 8, e.CellBounds.Height - 16);

                Color btnFillColor = Color.Gray;
                string btnText = "";

                if (e.ColumnIndex == dgvData.Columns["VIEW"].Index)
                {
                    btnFillColor = Color.FromArgb(33, 150, 243);
                    btnText = "🔍";
                }
                else if (e.ColumnIndex == dgvData.Columns["BATAL"].Index)
                {
                    btnFillColor = Color.FromArgb(220, 53, 69);
                    btnText = "✖️";
                }

                using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
                {
                    int radius = 4;
                    path.AddArc(btnRect.X, btnRect.Y, radius, radius, 180, 90);
                    path.AddArc(btnRect.Right - radius, btnRect.Y, radius, radius, 270, 90);
                    path.AddArc(btnRect.Right - radius, btnRect.Bottom - radius, radius, radius, 0, 90);
                    path.AddArc(btnRect.X, btnRect.Bottom - radius, radius, radius, 90, 90);
                    e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    using (SolidBrush brush = new SolidBrush(btnFillColor)) { e.Graphics.FillPath(brush, path); }
                }

                Font btnFont = new Font("Segoe UI Emoji", 9F);
                TextRenderer.DrawText(e.Graphics, btnText, btnFont, btnRect, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Builds the query with an inclusive date range on the date part of Tanggal. It adds an
        /// optional case-insensitive ILIKE match on the receipt number or supplier name and sorts
        /// newest PaymentID first. The whole result replaces dtLengkap, the page resets to 1, the
        /// page size is recomputed and the first page is drawn. On an exception only a message box
        /// appears, and the previous table and grid stay as they were.
        /// </summary>
        private void TarikSemuaDataTabel(string keyword = "")
        {
            // This must match the hint text set by PasangWatermark exactly, or the hint would be
            // searched as a keyword.
            if (keyword == "🔍 Cari No Bukti atau Supplier...") keyword = "";

            string query = @"SELECT PaymentID, No_Bukti, Tanggal, Supplier_Nama, Nominal_Bayar
                           FROM Payment_Konsinyasi 
                           WHERE Tanggal::date >= @awal AND Tanggal::date <= @akhir";

            // The keyword clause and its parameter are added under the same condition, so the SQL
            // never refers to an undefined @keyword.
            if (!string.IsNullOrEmpty(keyword))
            {
                query += " AND (No_Bukti ILIKE @keyword OR Supplier_Nama ILIKE @keyword)";
            }

            query += " ORDER BY PaymentID DESC";

            try
            {
                List<NpgsqlParameter> prms = new List<NpgsqlParameter> {
                    new NpgsqlParameter("@awal", NpgsqlTypes.NpgsqlDbType.Date) { Value = dtpAwal.Value.Date },
                    new NpgsqlParameter("@akhir", NpgsqlTypes.NpgsqlDbType.Date) { Value = dtpAkhir.Value.Date }
                };
                if (!string.IsNullOrEmpty(keyword))
                {
                    // The keyword is wrapped in % on both sides to match anywhere in the text. For
                    // example, "BKK" becomes "%BKK%".
                    prms.Add(new NpgsqlParameter("@keyword", "%" + keyword + "%"));
                }

                dtLengkap = DatabaseHelper.ExecuteQuery(query, prms.ToArray());

                totalRecords = dtLengkap.Rows.Count;
                currentPage = 1;
                HitungUkuranPaginasi();
                TampilkanHalaman(currentPage);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Gagal memuat riwayat pembayaran konsinyasi: " + ex.Message);
            }
        }

        /// <summary>
        /// Clears the grid and copies rows [start, end) of dtLengkap, clamping the page into
        /// 1..maxPage. For example, with 31 records at 15 per page, page 3 gives start 30 and end
        /// 45, which is capped to 31. That shows one row and the text "Menampilkan 31-31 dari 31
        /// kuitansi".
        /// </summary>
        private void TampilkanHalaman(int page)
        {
            // Skips drawing after disposal or before SetupGridAesthetic has created the columns.
            if (this.IsDisposed || dgvData == null || dgvData.Columns.Count == 0) return;

            dgvData.Rows.Clear();

            // With no rows the footer still shows page 1 of 1, and the grid stays empty.
            if (totalRecords == 0)
            {
                lblDari.Text = "dari 1";
                txtHalaman.Text = "1";
                lblPaginationInfo.Text = "Menampilkan 0 kuitansi";
                return;
            }

            int maxPage = (int)Math.Ceiling((double)totalRecords / pageSize);
            if (page > maxPage) page = maxPage;
            if (page < 1) page = 1;

            int startIndex = (page - 1) * pageSize;
            int endIndex = startIndex + pageSize;
            if (endIndex > totalRecords) endIndex = totalRecords;

            for (int i = startIndex; i < endIndex; i++)
            {
                DataRow r = dtLengkap.Rows[i];
                // Values follow the column order set in SetupGridAesthetic. The amount goes
                // through FormatRibuan and is later reparsed by the CellPainting handler.
                int n = dgvData.Rows.Add(
                    r["No_Bukti"].ToString(),
                    Convert.ToDateTime(r["Tanggal"]).ToString("dd/MM/yyyy HH:mm"),
                    r["Supplier_Nama"].ToString(),
                    FormatRibuan(r["Nominal_Bayar"]),
                    r["PaymentID"].ToString()
                );

                // Striping uses the absolute row index i, not the index on the page. With an odd
                // page size, a page can therefore start on either shade.
                dgvData.Rows[n].DefaultCellStyle.BackColor = (i % 2 == 0) ? Color.FromArgb(248, 249, 250) : Color.White;
            }

            txtHalaman.Text = page.ToString();
            lblDari.Text = "dari " + maxPage.ToString();
            lblPaginationInfo.Text = string.Format("Menampilkan {0}-{1} dari {2} kuitansi", startIndex + 1, endIndex, totalRecords);
        }

        /// <summary>
        /// Reads the record id and receipt number from the clicked row, then acts only when the
        /// click is on the Detail or Batal column. Clicks on the header row are ignored.
        /// </summary>
        private void DgvData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;

            long paymentID = Convert.ToInt64(dgvData.Rows[e.RowIndex].Cells["ID"].Value);
            string noBukti = dgvData.Rows[e.RowIndex].Cells["BUKTI"].Value.ToString();

            if (e.ColumnIndex == dgvData.Columns["VIEW"].Index)
            {
                TampilkanDetailPembayaranReadOnly(paymentID);
            }
            else if (e.ColumnIndex == dgvData.Columns["BATAL"].Index)
            {
                // On No, only the header colours are reapplied. On Yes, the payment is read back
                // from the database rather than taken from the grid.
                if (MessageBox.Show($"Pembatalan Kuitansi [{noBukti}] akan mengembalikan saldo hutang konsinyasi, membatalkan jurnal, dan menambah kembali saldo kasir. Lanjutkan?", "Konfirmasi Pembatalan", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    DataTable dtBayar = DatabaseHelper.ExecuteQuery($"SELECT Supplier_Nama, Kode_Akun, Nominal_Bayar FROM Payment_Konsinyasi WHERE PaymentID = {paymentID}");
                    // If the payment row no longer exists, nothing happens.
                    if (dtBayar.Rows.Count > 0)
                    {
                        string namaSupplier = dtBayar.Rows[0]["Supplier_Nama"].ToString();
                        string kodeAkunBayar = dtBayar.Rows[0]["Kode_Akun"].ToString();
                        double nominalBayar = Convert.ToDouble(dtBayar.Rows[0]["Nominal_Bayar"]);

                        // This fallback code is used unless Setting_Akun holds a non-null
                        // HUTANG_KONSINYASI entry. Errors during that lookup keep the fallback.
                        string kodeAkunHutang = "2101";
                        try
                        {
                            DataTable dtSetHutang = DatabaseHelper.ExecuteQuery("SELECT Kode_Akun FROM Setting_Akun WHERE Jenis_Transaksi = 'HUTANG_KONSINYASI'");
                            if (dtSetHutang.Rows.Count > 0 && dtSetHutang.Rows[0][0] != DBNull.Value) kodeAkunHutang = dtSetHutang.Rows[0][0].ToString();
                        }
                        catch { }

                        // All the reversal writes share one connection and transaction, so they
                        // either all apply or all roll back together.
                        using (NpgsqlConnection conn = DatabaseHelper.CreateConnection())
                        {
                            if (conn.State == ConnectionState.Closed) conn.Open();
                            using (NpgsqlTransaction trans = conn.BeginTransaction())
                            {
                                try
                                {
                                    // The payment account receives a debit of the amount and the
                                    // liability account a credit. UpdateSaldoCOA turns each into a
                                    // plus or minus from the account's normal side. For example,
                                    // 500000 on a DEBET-normal cash account adds 500000, and on a
                                    // KREDIT-normal liability account also adds 500000.
                                    UpdateSaldoCOA(conn, trans, kodeAkunBayar, nominalBayar, true);
                                    UpdateSaldoCOA(conn, trans, kodeAkunHutang, nominalBayar, false);

                                    // Reduces Terbayar and increases Sisa_Hutang by the amount.
                                    // Rows are matched by supplier name, so every
                                    // Hutang_Konsinyasi row with that name changes.
                                    using (NpgsqlCommand cmdRevHutang = new NpgsqlCommand("UPDATE Hutang_Konsinyasi SET Terbayar = Terbayar - @nom, Sisa_Hutang = Sisa_Hutang + @nom WHERE Supplier_Nama = @sup", conn, trans))
                                    {
                                        cmdRevHutang.Parameters.AddWithValue("@nom", nominalBayar);
                                        cmdRevHutang.Parameters.AddWithValue("@sup", namaSupplier);
                                        cmdRevHutang.ExecuteNonQuery();
                                    }

                                    // Ledger and cash book rows are found by the receipt number,
                                    // not by PaymentID.
                                    using (NpgsqlCommand cmdHapusJurnal = new NpgsqlCommand("DELETE FROM BukuBesar WHERE NoBukti = @nobukti", conn, trans))
                                    {
                                        cmdHapusJurnal.Parameters.AddWithValue("@nobukti", noBukti);
                                        cmdHapusJurnal.ExecuteNonQuery();
                                    }

                                    using (NpgsqlCommand cmdHapusCashBook = new NpgsqlCommand("DELETE FROM CashBook WHERE NomorBukti = @nobukti", conn, trans))
                                    {
                                        cmdHapusCashBook.Parameters.AddWithValue("@nobukti", noBukti);
                                        cmdHapusCashBook.ExecuteNonQuery();
                                    }

                                    using (NpgsqlCommand cmdHapusPayment = new NpgsqlCommand("DELETE FROM Payment_Konsinyasi WHERE PaymentID = @pid", conn, trans))
                                    {
                                        cmdHapusPayment.Parameters.AddWithValue("@pid", paymentID);
                                        cmdHapusPayment.ExecuteNonQuery();
                                    }

                                    // The log entry, notification and reload happen only after the
                                    // commit succeeds.
                                    trans.Commit();
                                    DatabaseHelper.CatatLog("HAPUS", "BATAL PEMBAYARAN KONSINYASI", $"Membatalkan pelunasan voucher {noBukti}. Saldo kasir & hutang konsinyasi dikembalikan.");
                                    new MaterialSnackBar("Pembayaran berhasil dibatalkan, kas & hutang kembali sinkron!", "OK").Show(this);
                                    TarikSemuaDataTabel(txtCari.Text);
                                }
                                catch (Exception ex)
                                {
                                    // Rolling back undoes every balance change and deletion made
                                    // above in this transaction.
                                    trans.Rollback();
                                    MessageBox.Show("Gagal melakukan pembatalan akuntansi: " + ex.Message, "Fatal Rollback Error");
                                }
                                finally { KunciWarnaHeader(); }
                            }
                        }
                    }
                }
                else { KunciWarnaHeader(); }
            }
        }

        /// <summary>
        /// Reads one payment joined to COA for the account name. The LEFT JOIN keeps the payment
        /// even when its account is missing, in which case the name is blank. With no row it
        /// returns silently. Otherwise it builds a fixed-size modal dialog in code, laid out in two
        /// columns at x 40 and 350 with an amount footer. ShowDialog blocks until the user closes
        /// it, and any exception becomes a message box.
        /// </summary>
        private void TampilkanDetailPembayaranReadOnly(long paymentID)
        {
            try
            {
                string q = $@"SELECT pk.*, c.Nama_Akun 
                               FROM Payment_Konsinyasi pk
                               LEFT JOIN COA c ON pk.Kode_Akun = c.Kode_Akun 
                               WHERE pk.PaymentID = {paymentID}";

                DataTable dt = DatabaseHelper.ExecuteQuery(q);
                if (dt.Rows.Count == 0) return;
                DataRow row = dt.Rows[0];

                Form frm = new Form();
                frm.Text = "🔍 Detail Kuitansi Pembayaran Konsinyasi (Read-Only)";
                frm.Size = new Size(700, 450);
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.FormBorderStyle = FormBorderStyle.FixedDialog;
                frm.BackColor = Color.White;
                frm.MinimizeBox = false;
                frm.MaximizeBox = false;

                Panel pnlHeader = new Panel { Dock = DockStyle.Top, Height = 60, BackColor = Color.FromArgb(34, 113, 177) };
                frm.Controls.Add(pnlHeader);
                Label lblHeader = new Label { Text = "INFORMASI RINCIAN PEMBAYARAN KONSINYASI", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font("Segoe UI", 14.0F, FontStyle.Bold), ForeColor = Color.White };
                pnlHeader.Controls.Add(lblHeader);

                Font lblFont = new Font("Segoe UI", 9.5F, FontStyle.Regular);
                Font valFont = new Font("Segoe UI", 12.0F, FontStyle.Bold);
                Color cLabel = Color.DimGray;
                Color cVal = Color.FromArgb(31, 41, 55);

                frm.Controls.Add(new Label { Text = "No. Voucher / Bukti", Location = new Point(40, 90), AutoSize = true, Font = lblFont, ForeColor = cLabel });
                frm.Controls.Add(new Label { Text = row["No_Bukti"].ToString(), Location = new Point(40, 110), AutoSize = true, Font = valFont, ForeColor = cVal });

                frm.Controls.Add(new Label { Text = "Tanggal Pembayaran", Location = new Point(350, 90), AutoSize = true, Font = lblFont, ForeColor = cLabel });
                frm.Controls.Add(new Label { Text = Convert.ToDateTime(row["Tanggal"]).ToString("dd MMMM yyyy HH:mm:ss"), Location = new Point(350, 110), AutoSize = true, Font = valFont, ForeColor = cVal });

                frm.Controls.Add(new Label { Text = "Nama Penitip / Supplier", Location = new Point(40, 155), AutoSize = true, Font = lblFont, ForeColor = cLabel });
                frm.Controls.Add(new Label { Text = row["Supplier_Nama"].ToString(), Location = new Point(40, 175), AutoSize = true, Font = valFont, ForeColor = cVal });

                frm.Controls.Add(new Label { Text = "Metode Pembayaran", Location = new Point(350, 155), AutoSize = true, Font = lblFont, ForeColor = cLabel });
                frm.Controls.Add(new Label { Text = row["Metode_Bayar"].ToString(), Location = new Point(350, 175), AutoSize = true, Font = valFont, ForeColor = cVal });

                Panel pnlHr = new Panel { BackColor = Color.FromArgb(230, 235, 240), Location = new Point(40, 225), Size = new Size(600, 2) };
                frm.Controls.Add(pnlHr);

                frm.Controls.Add(new Label { Text = "Sumber Dana / Akun Kas", Location = new Point(40, 245), AutoSize = true, Font = lblFont, ForeColor = cLabel });
                // The account appears as "[code] name".
                frm.Controls.Add(new Label { Text = $"[{row["Kode_Akun"]}] {row["Nama_Akun"]}", Location = new Point(40, 265), AutoSize = true, Font = valFont, ForeColor = cVal });

                frm.Controls.Add(new Label { Text = "Catatan Pengeluaran Kas:", Location = new Point(40, 310), AutoSize = true, Font = lblFont, ForeColor = cLabel });
                // A blank or whitespace-only note is shown as "-".
                string keterangan = string.IsNullOrWhiteSpace(row["Keterangan"].ToString()) ? "-" : row["Keterangan"].ToString();
                // The note label has a fixed 300x40 area, so longer notes are limited to that
                // space.
                frm.Controls.Add(new Label { Text = keterangan, Location = new Point(40, 330), AutoSize = false, Size = new Size(300, 40), Font = new Font("Segoe UI", 10.0F, FontStyle.Regular), ForeColor = cVal });

                Panel pnlFooter = new Panel { Dock = DockStyle.Bottom, Height = 90, BackColor = Color.FromArgb(248, 249, 250) };
                frm.Controls.Add(pnlFooter);

                Label lblNominalRp = new Label { Text = "TOTAL DIBAYARKAN:", Location = new Point(350, 15), AutoSize = true, Font = new Font("Segoe UI", 11.0F, FontStyle.Bold), ForeColor = Color.DimGray };
                // The amount is formatted with N0 in the current culture and prefixed with "Rp".
                Label lblNominalNilai = new Label { Text = "Rp " + Convert.ToDouble(row["Nominal_Bayar"]).ToString("N0"), AutoSize = false, Width = 300, Height = 40, TextAlign = ContentAlignment.TopRight, Font = new Font("Segoe UI", 22.0F, FontStyle.Bold), ForeColor = Color.FromArgb(46, 204, 113) };
                // The left position is 700 - 340 = 360, so the 300 px label's right edge sits at
                // 660 inside the footer, with the text aligned right.
                lblNominalNilai.Left = frm.Width - 340;
                lblNominalNilai.Top = 35;

                pnlFooter.Controls.Add(lblNominalRp);
                pnlFooter.Controls.Add(lblNominalNilai);

                frm.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Gagal memuat rincian: " + ex.Message, "Error");
            }
        }

        /// <summary>
        /// Applies a debit or credit of nominal to Saldo_Current of one COA account, inside the
        /// caller's transaction. An empty code does nothing. If the account row is missing, its
        /// normal side defaults to DEBET. A NULL Saldo_Normal reads as an empty string, which
        /// matches neither D nor K.
        /// </summary>
        private void UpdateSaldoCOA(NpgsqlConnection conn, NpgsqlTransaction trans, string kodeAkun, double nominal, bool isDebit)
        {
            if (string.IsNullOrEmpty(kodeAkun)) return;
            string normalType = "DEBET";

            using (NpgsqlCommand cmdNorm = new NpgsqlCommand("SELECT Saldo_Normal FROM COA WHERE Kode_Akun = @kode", conn, trans))
            {
                cmdNorm.Parameters.AddWithValue("@kode", kodeAkun);
                object res = cmdNorm.ExecuteScalar();
                if (res != null) normalType = res.ToString().ToUpper();
            }

            // The sign is plus when the entry falls on the account's normal side (a debit on a D
            // account or a credit on a K account), and minus otherwise. For example, crediting a
            // DEBET account subtracts the amount.
            string op = (isDebit && normalType.StartsWith("D")) || (!isDebit && normalType.StartsWith("K")) ? "+" : "-";
            // Only the one-character operator is concatenated into the SQL. The amount and the
            // code are passed as parameters.
            using (NpgsqlCommand cmd = new NpgsqlCommand("UPDATE COA SET Saldo_Current = Saldo_Current " + op + " @nom WHERE Kode_Akun = @kode", conn, trans))
            {
                cmd.Parameters.AddWithValue("@nom", nominal);
                cmd.Parameters.AddWithValue("@kode", kodeAkun);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Keeps only the digit characters and parses them. For example, "Rp 1.250.000" gives
        /// 1250000. Blank text, or text with no digits, gives 0.
        /// </summary>
        private double CleanToDouble(string teks)
        {
            if (string.IsNullOrWhiteSpace(teks)) return 0;
            string bersih = new string(teks.Where(char.IsDigit).ToArray());
            if (!string.IsNullOrEmpty(bersih)) return Convert.ToDouble(bersih);
            return 0;
        }

        /// <summary>
        /// Null or blank values return "0". DBNull also returns "0" because its text is empty.
        /// Non-string convertible values, such as numeric database values, are converted directly.
        /// Strings go through CleanToDouble. The result uses invariant-culture grouping, for
        /// example 1250000 becomes "1,250,000".
        /// </summary>
        private string FormatRibuan(object val)
        {
            if (val == null || string.IsNullOrWhiteSpace(val.ToString())) return "0";
            if (val is IConvertible && !(val is string)) return Convert.ToDouble(val).ToString("#,##0", CultureInfo.InvariantCulture);
            return CleanToDouble(val.ToString()).ToString("#,##0", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Hides the grid container before the base class handles the handle teardown. Any
        /// exception from hiding it is ignored, so base.OnHandleDestroyed always runs.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            try { if (this.pnlGridContainer != null) this.pnlGridContainer.Visible = false; } catch { }
            base.OnHandleDestroyed(e);
        }
    }
}
