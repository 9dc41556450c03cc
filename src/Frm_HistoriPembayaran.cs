/*
 * Shows a paged, searchable history of supplier debt payments joined to their purchase invoices,
 * filtered by payment date, and lets the user open one payment in a read-only dialog or reverse
 * it. TarikSemuaDataTabel loads every matching row into dtLengkap in one query. TampilkanHalaman
 * then cuts pages from that table in memory using currentPage and pageSize, and
 * HitungUkuranPaginasi derives pageSize from the grid height, so resizing re-pages without
 * querying again. Search typing is debounced through searchTimer. A reversal runs one transaction
 * that adjusts two COA balances, lowers the invoice's paid amount and deletes the ledger,
 * cash-book and payment rows, then reloads the list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using MaterialSkin.Controls;
using Npgsql;
using NpgsqlTypes;
using System.IO;
using GalsaNo.Helpers;

namespace GalsaNo
{
    /// <summary>
    /// A MaterialForm whose action bar is switched off in the constructor; when it is embedded,
    /// ParentForm supplies both the menu used by the back button and the closing hook set in Load.
    /// </summary>
    public class Frm_HistoriPembayaran : MaterialForm
    {
        /// <summary>
        /// Restarted on every keystroke in txtCari, so it fires once, 300 ms after typing stops.
        /// </summary>
        private System.Windows.Forms.Timer searchTimer;
        /// <summary>
        /// Row count of dtLengkap; the page count used by the Next button, the page-jump box and
        /// TampilkanHalaman is derived from it.
        /// </summary>
        private int totalRecords = 0;
        /// <summary>
        /// Full result of the last query; each page is sliced from this table, so no query runs per
        /// page. It stays null until the first load succeeds.
        /// </summary>
        private DataTable dtLengkap;

        private System.ComponentModel.IContainer components = null;
        private Panel pnlMainBackground;
        private Panel pnlHeader;
        private Panel pnlSubHeader;
        private Label lblTitle;
        private Panel pnlFilterDate;
        private Panel pnlWrapCari;
        private Panel pnlBorderCari;
        private TextBox txtCari;
        private DateTimePicker dtpAwal;
        private Label lblSd;
        private DateTimePicker dtpAkhir;
        private MaterialButton btnFilter;
        private Panel pnlButtonWrapper;
        private MaterialButton btnKembali;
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
        /// <summary>
        /// In-form popup panel and its labels; InitializeComponent builds it hidden, and the close
        /// button hides it again and re-enables the panels behind it.
        /// </summary>
        private Panel pnlPopupContainer;
        private Panel pnlPopupHeader;
        private Label lblPopupTitle;
        private Panel pnlPopupBody;
        private Panel pnlPopupFooter;
        private MaterialButton btnTutupPopup;
        private Label lblTitleNoBukti;
        private Label lblValNoBukti;
        private Label lblTitleTglBayar;
        private Label lblValTglBayar;
        private Label lblTitleNoFaktur;
        private Label lblValNoFaktur;
        private Label lblTitleSupplier;
        private Label lblValSupplier;
        private Panel pnlDividerPrint;
        private Label lblTitleAkunKas;
        private Label lblValAkunKas;
        private Label lblTitleNominal;
        private Label lblValNominal;
        private Label lblTitleKeterangan;
        private Label lblValKeterangan;

        /// <summary>
        /// Replaced by the first SettingToko name, upper-cased, when that query returns a row;
        /// otherwise this default stays.
        /// </summary>
        private string namaTokoDinamis = "APOTEK SEHAT";

        /// <summary>
        /// One-based page index; every reload resets it to 1.
        /// </summary>
        private int currentPage = 1;
        /// <summary>
        /// Starting value only; HitungUkuranPaginasi recomputes it from the grid's row area on
        /// load, on resize and on each reload.
        /// </summary>
        private int pageSize = 15;

        public Frm_HistoriPembayaran()
        {
            // Must run first, because every handler below attaches to controls that
            // InitializeComponent creates.
            InitializeComponent();
            this.FormStyle = MaterialSkin.Controls.MaterialForm.FormStyles.StatusAndActionBar_None;
            this.Padding = new Padding(0);

            // Colours and title are reapplied on visibility and activation changes, so the header
            // keeps its look whenever the form is shown or refocused.
            this.VisibleChanged += (s, e) => { if (this.Visible) KunciWarnaHeader(); };
            this.Activated += (s, e) => KunciWarnaHeader();
            this.Deactivate += (s, e) => KunciWarnaHeader();
            // Page size is recomputed before the page is redrawn, so the redraw uses the new size;
            // currentPage is kept and TampilkanHalaman clamps it if it now lies past the last
            // page. The dtLengkap check skips redrawing before the first load.
            this.SizeChanged += (s, e) => { HitungUkuranPaginasi(); if (dtLengkap != null) TampilkanHalaman(currentPage); PosisiPopupTengah(); KunciWarnaHeader(); };

            // Event Tutup Pop-up
            btnTutupPopup.Click += (s, e) =>
            {
                // Leaves the popup state by hiding the panel and re-enabling the grid and both
                // header panels.
                pnlPopupContainer.Visible = false;
                pnlGridContainer.Enabled = true;
                pnlHeader.Enabled = true;
                pnlSubHeader.Enabled = true;
                KunciWarnaHeader();
            };

            // 1. BUTTON KEMBALI KE HUTANG
            btnKembali.Click += (s, e) =>
            {
                // Stopping the timer first keeps a pending search from running after the view is
                // replaced.
                searchTimer.Stop();
                // Acts only when this form is hosted in Frm_Menu_Baru; otherwise the click does
                // nothing.
                var menu = this.ParentForm as Frm_Menu_Baru;
                if (menu != null)
                {
                    menu.BukaFormDiPanel(new Frm_PelunasanHutang());
                }
            };

            // 2. ENGINE PENCARIAN
            searchTimer = new System.Windows.Forms.Timer { Interval = 300 };
            this.Disposed += delegate { searchTimer.Dispose(); }; // Mono: the search box rewritten as the form closes must not start a search on a disposed grid.
            searchTimer.Tick += (s, e) =>
            {
                // Stopped inside the tick so the search runs once per pause, not every 300 ms.
                searchTimer.Stop();
                TarikSemuaDataTabel(txtCari.Text);
            };
            txtCari.TextChanged += (s, e) =>
            {
                // Stop then Start restarts the countdown. For example, typing "abc" within 300 ms
                // sends a single query for "abc". Setting the watermark text in the constructor
                // also raises this event, and the hint text is turned into an empty keyword.
                searchTimer.Stop();
                searchTimer.Start();
            };

            // 3. ENGINE FILTER
            btnFilter.Click += (s, e) => TarikSemuaDataTabel(txtCari.Text);

            // 4. NAVIGASI HALAMAN LANJUT
            btnNext.Click += (s, e) =>
            {
                // Ceiling division. For example, 31 records with pageSize 15 give 3 pages, so Next
                // stops on page 3.
                int totalPages = (int)Math.Ceiling(totalRecords / (double)pageSize);
                if (currentPage < totalPages)
                {
                    currentPage++;
                    TampilkanHalaman(currentPage);
                }
            };

            // 5. NAVIGASI HALAMAN KEMBALI
            btnPrev.Click += (s, e) =>
            {
                if (currentPage > 1)
                {
                    currentPage--;
                    TampilkanHalaman(currentPage);
                }
            };

            // 6. LONCAT HALAMAN
            txtHalaman.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Non-numeric input is ignored and the box keeps whatever was typed.
                    if (int.TryParse(txtHalaman.Text, out int target))
                    {
                        int totalPages = (int)Math.Ceiling(totalRecords / (double)pageSize);
                        // Out-of-range targets reset the box to the current page. With no records
                        // totalPages is 0, so every target is rejected.
                        if (target >= 1 && target <= totalPages)
                        {
                            currentPage = target;
                            TampilkanHalaman(currentPage);
                        }
                        else
                        {
                            txtHalaman.Text = currentPage.ToString();
                        }
                    }
                }
            };

            // 7. CLICK KOLOM ACTION (VIEW / CANCEL)
            dgvData.CellContentClick += DgvData_CellContentClick;

            // 8. BOLT KE WINDOWS LOAD
            this.Load += Frm_HistoriPembayaran_Load;

            // Watermark Pencarian
            PasangWatermark(txtCari, "🔍 Cari No Bukti, No Faktur, atau Supplier...");
        }

        // ==========================================================
        // PEMBUAT WATERMARK KOTAK CARI
        // ==========================================================
        private void PasangWatermark(TextBox txt, string hint)
        {
            // The hint is stored as real text in gray, and the focus handlers recognise it by
            // exact string equality.
            txt.Text = hint;
            txt.ForeColor = Color.Gray;
            txt.GotFocus += (s, e) => {
                // Clears the box only while it still holds the hint, so text the user typed
                // survives a focus change.
                if (txt.Text == hint) { txt.Text = ""; txt.ForeColor = Color.FromArgb(31, 41, 55); }
            };
            txt.LostFocus += (s, e) => {
                // Empty or whitespace-only text is replaced by the hint when focus leaves.
                if (string.IsNullOrWhiteSpace(txt.Text)) { txt.Text = hint; txt.ForeColor = Color.Gray; }
            };
        }

        /// <summary>
        /// Draws a rounded border around the search box and redraws it as focus changes: a gray 1
        /// px line when idle, a blue 2 px line when the box is focused.
        /// </summary>
        private void SetupModernPanels()
        {
            // The list holds one panel, pnlBorderCari.
            Panel[] kotakList = { pnlBorderCari };
            foreach (var pnl in kotakList)
            {
                if (pnl != null)
                {
                    // The first TextBox child is the one that gets centred and whose focus state
                    // drives the border colour.
                    var txt = pnl.Controls.OfType<TextBox>().FirstOrDefault();
                    if (txt != null)
                    {
                        txt.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
                        txt.Left = 8;
                        // Leaves 8 px on each side. For example, a 944 px panel gives a 928 px
                        // text box starting at x = 8.
                        txt.Width = pnl.Width - 16;
                        txt.Top = (pnl.Height - txt.Height) / 2;
                    }

                    pnl.Paint += (s, e) =>
                    {
                        // Skips drawing while the panel has no size, because the border rectangle
                        // would otherwise have negative dimensions.
                        if (pnl.Width <= 0 || pnl.Height <= 0) return;
                        e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        e.Graphics.Clear(Color.White);

                        Color warnaInti = Color.FromArgb(170, 170, 170);
                        int tebalGaris = 1;
                        // Inset by 1 and shrunk by 3 so the 1 px pen stays fully inside the client
                        // area.
                        Rectangle rectBingkai = new Rectangle(1, 1, pnl.Width - 3, pnl.Height - 3);

                        if (txt != null && txt.Focused)
                        {
                            warnaInti = Color.FromArgb(41, 128, 185);
                            tebalGaris = 2;
                            // The 2 px pen needs a larger inset (2, shrink 5) so its outer half is
                            // not clipped.
                            rectBingkai = new Rectangle(2, 2, pnl.Width - 5, pnl.Height - 5);
                        }

                        using (GraphicsPath path = new GraphicsPath())
                        {
                            // r is the diameter of each corner arc; the four arcs run clockwise
                            // from the top-left corner and CloseFigure joins them with straight
                            // edges.
                            int r = 8;
                            if (rectBingkai.Width > 0 && rectBingkai.Height > 0)
                            {
                                path.AddArc(rectBingkai.X, rectBingkai.Y, r, r, 180, 90);
                                path.AddArc(rectBingkai.Right - r, rectBingkai.Y, r, r, 270, 90);
                                path.AddArc(rectBingkai.Right - r, rectBingkai.Bottom - r, r, r, 0, 90);
                                path.AddArc(rectBingkai.X, rectBingkai.Bottom - r, r, r, 90, 90);
                                path.CloseFigure();

                                using (System.Drawing.Pen pen = new System.Drawing.Pen(warnaInti, tebalGaris))
                                {
                                    e.Graphics.DrawPath(pen, path);
                                }
                            }
                        }
                    };

                    pnl.Resize += (s, e) =>
                    {
                        // Only a single-line box is re-centred vertically; a multiline box keeps
                        // its position.
                        if (txt != null && !txt.Multiline)
                        {
                            txt.Top = (pnl.Height - txt.Height) / 2;
                            txt.Refresh();
                        }
                        // Forces the border to be redrawn at the new size.
                        pnl.Invalidate();
                    };

                    if (txt != null)
                    {
                        // Focus changes invalidate the panel so Paint runs again and picks the
                        // matching colour.
                        txt.GotFocus += (s, e) => pnl.Invalidate();
                        txt.LostFocus += (s, e) => pnl.Invalidate();
                        // A click on the border area moves focus into the text box.
                        pnl.Click += (s, e) => txt.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// The order matters: the grid columns and page size must exist before the first data load,
        /// and the popup region handler is attached before any later resize.
        /// </summary>
        private void Frm_HistoriPembayaran_Load(object sender, EventArgs e)
        {
            AmbilNamaToko();
            SetupModernPanels();

            // The default range runs from the first day of the current month to today.
            dtpAwal.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtpAkhir.Value = DateTime.Now.Date;

            dtpAwal.Format = DateTimePickerFormat.Short;
            dtpAkhir.Format = DateTimePickerFormat.Short;

            pnlPopupContainer.BackColor = Color.FromArgb(180, 185, 190);
            pnlPopupContainer.Padding = new Padding(2);

            // Clips the popup to rounded corners with radius 16, rebuilt from the panel size on
            // every resize.
            pnlPopupContainer.Resize += (s, ev) =>
            {
                int radius = 16;
                if (pnlPopupContainer.Width > 0 && pnlPopupContainer.Height > 0)
                {
                    System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
                    path.AddArc(0, 0, radius, radius, 180, 90);
                    path.AddArc(pnlPopupContainer.Width - radius, 0, radius, radius, 270, 90);
                    path.AddArc(pnlPopupContainer.Width - radius, pnlPopupContainer.Height - radius, radius, radius, 0, 90);
                    path.AddArc(0, pnlPopupContainer.Height - radius, radius, radius, 90, 90);
                    path.CloseFigure();
                    pnlPopupContainer.Region = new System.Drawing.Region(path);
                }
            };

            // Must come before loading, because TampilkanHalaman returns early while the grid has
            // no columns, and HitungUkuranPaginasi reads the header height of 45 set here.
            SetupGridAesthetic();
            HitungUkuranPaginasi();
            // First load with an empty keyword, covering every payment in the default date range.
            TarikSemuaDataTabel();

            KunciWarnaHeader();
            PosisiPopupTengah();

            if (this.ParentForm != null)
            {
                // Hides the grid when the hosting form starts closing.
                this.ParentForm.FormClosing += (s, ev) =>
                {
                    if (pnlGridContainer != null) pnlGridContainer.Visible = false;
                };
            }
        }

        /// <summary>
        /// Any query failure is swallowed and the default store name stays.
        /// </summary>
        private void AmbilNamaToko()
        {
            try
            {
                DataTable dtSetting = DatabaseHelper.ExecuteQuery("SELECT NamaToko FROM SettingToko LIMIT 1");
                if (dtSetting.Rows.Count > 0)
                    namaTokoDinamis = dtSetting.Rows[0]["NamaToko"].ToString().ToUpper();
            }
            catch { }
        }

        /// <summary>
        /// Centres the popup from the form's width and height. For example, a 1250 px wide form and
        /// an 800 px popup give Left = 225.
        /// </summary>
        private void PosisiPopupTengah()
        {
            if (pnlPopupContainer != null && this.Width > 0 && this.Height > 0)
            {
                pnlPopupContainer.Left = (this.Width - pnlPopupContainer.Width) / 2;
                pnlPopupContainer.Top = (this.Height - pnlPopupContainer.Height) / 2;
            }
        }

        /// <summary>
        /// Rows per page is the usable grid height divided by the 42 px row template height. For
        /// example, height 529 minus a 45 px header leaves 484, and 484 / 42 = 11 rows. When 42 px
        /// or less is left, pageSize keeps its previous value.
        /// </summary>
        private void HitungUkuranPaginasi()
        {
            int heightHeaderGrid = dgvData.ColumnHeadersHeight;
            int heightAreaBaris = dgvData.Height - heightHeaderGrid;
            if (heightAreaBaris > 42)
            {
                pageSize = heightAreaBaris / 42;
                if (pageSize < 1) pageSize = 1;
            }
        }

        /// <summary>
        /// Public and called from many events; each call reapplies the background colours, title
        /// text, font and icon, and the popup and button styles.
        /// </summary>
        public void KunciWarnaHeader()
        {
            Color modernBg = Color.FromArgb(243, 244, 246);
            this.BackColor = modernBg;
            if (pnlMainBackground != null) pnlMainBackground.BackColor = modernBg;

            if (pnlHeader != null) pnlHeader.BackColor = modernBg;
            if (pnlSubHeader != null) pnlSubHeader.BackColor = modernBg;
            if (pnlFilterDate != null) pnlFilterDate.BackColor = modernBg;
            if (pnlWrapCari != null) pnlWrapCari.BackColor = modernBg;
            if (pnlButtonWrapper != null) pnlButtonWrapper.BackColor = modernBg;

            pnlGridContainer.BackColor = Color.White;
            pnlGridFooter.BackColor = Color.White;
            pnlPagingControls.BackColor = Color.White;
            dgvData.BackgroundColor = Color.White;
            lblPaginationInfo.BackColor = Color.White;

            // ==========================================================
            // PENDATAAN TITLE DAN IKON DINAMIS DARI FOLDER APPLICATION
            // ==========================================================
            if (lblTitle != null)
            {
                lblTitle.BackColor = Color.Transparent;
                lblTitle.Text = "         Riwayat Pembayaran PBF";
                lblTitle.Font = new Font("Roboto", 18, FontStyle.Bold);
                lblTitle.TextAlign = ContentAlignment.MiddleLeft;
                lblTitle.ImageAlign = ContentAlignment.MiddleLeft;
                lblTitle.Padding = new Padding(10, 0, 0, 0);

                try
                {
                    // The icon is read from an Icons folder under the application's startup path;
                    // a missing file leaves the current image in place, and any load error is
                    // ignored.
                    string iconPath = Path.Combine(Application.StartupPath, "Icons", "icon_riwayathutang.png");
                    if (File.Exists(iconPath))
                    {
                        // The source image is copied into a new 48×48 Bitmap and then disposed,
                        // which releases the lock Image.FromFile holds on the file.
                        using (Image sumberIcon = Image.FromFile(iconPath))
                        {
                            // The previous bitmap is disposed only after the new one is assigned,
                            // so the label never points at a disposed image.
                            Image iconLama = lblTitle.Image;
                            lblTitle.Image = new Bitmap(sumberIcon, new System.Drawing.Size(48, 48));
                            if (iconLama != null) iconLama.Dispose();
                        }
                    }
                }
                catch { }
            }

            pnlPopupContainer.BackColor = Color.FromArgb(180, 185, 190);
            pnlPopupHeader.BackColor = Color.FromArgb(34, 113, 177);
            lblPopupTitle.Font = new Font("Segoe UI", 16, FontStyle.Bold);
            pnlPopupBody.BackColor = Color.White;
            pnlPopupFooter.BackColor = Color.FromArgb(248, 249, 250);

            // Button types are set again on each call, along with the colours above.
            btnKembali.Type = MaterialButton.MaterialButtonType.Contained;
            btnTutupPopup.Type = MaterialButton.MaterialButtonType.Outlined;
        }

        /// <summary>
        /// Columns are cleared first, so calling this again does not duplicate them. The column
        /// order is a contract: TampilkanHalaman fills the first six by position, and the hidden ID
        /// column holds the PaymentID that the click handler reads.
        /// </summary>
        private void SetupGridAesthetic()
        {
            dgvData.Columns.Clear();
            dgvData.AutoGenerateColumns = false;
            dgvData.AllowUserToAddRows = false;
            dgvData.ReadOnly = true;

            dgvData.EnableHeadersVisualStyles = false;
            dgvData.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvData.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56);
            dgvData.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgvData.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 10.5F, FontStyle.Bold);
            dgvData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvData.ColumnHeadersHeight = 45;

            dgvData.RowTemplate.Height = 42;
            dgvData.RowHeadersVisible = false;
            dgvData.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;

            dgvData.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            dgvData.DefaultCellStyle.SelectionBackColor = Color.FromArgb(240, 246, 250);
            dgvData.DefaultCellStyle.SelectionForeColor = Color.Black;

            dgvData.GridColor = Color.FromArgb(220, 225, 230);
            dgvData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvData.BorderStyle = BorderStyle.None;

            dgvData.Columns.Add("BUKTI", "No. BKK"); dgvData.Columns[0].Width = 110;
            dgvData.Columns.Add("TANGGAL", "Tgl Bayar"); dgvData.Columns[1].Width = 125;
            dgvData.Columns.Add("FAKTUR", "No. Faktur"); dgvData.Columns[2].Width = 130;
            dgvData.Columns.Add("SUPPLIER", "Nama Supplier"); dgvData.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill; dgvData.Columns[3].MinimumWidth = 150;
            dgvData.Columns.Add("NOMINAL", "Nominal"); dgvData.Columns[4].Width = 120; dgvData.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvData.Columns.Add("ID", "PaymentID"); dgvData.Columns[5].Visible = false;

            var viewCol = new DataGridViewButtonColumn { Name = "VIEW", HeaderText = "Detail", Width = 65 };
            dgvData.Columns.Add(viewCol);

            var cancelCol = new DataGridViewButtonColumn { Name = "BATAL", HeaderText = "Batal", Width = 65 };
            dgvData.Columns.Add(cancelCol);

            // Detaching before attaching keeps exactly one CellPainting subscription even if this
            // setup runs more than once.
            dgvData.CellPainting -= DgvData_CellPainting;
            dgvData.CellPainting += DgvData_CellPainting;
        }

        /// <summary>
        /// Header cells get a translucent white divider on their right edge, except the last
        /// column. Nominal cells are drawn as "Rp" on the left with the amount on the right. Detail
        /// and Cancel cells are drawn as coloured rounded buttons.
        /// </summary>
        private void DgvData_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                e.PaintBackground(e.CellBounds, true);
                e.PaintContent(e.CellBounds);
                if (e.ColumnIndex < dgvData.Columns.Count - 1)
                {
                    using (System.Drawing.Pen p = new System.Drawing.Pen(Color.FromArgb(150, 255, 255, 255), 1.0f))
                        e.Graphics.DrawLine(p, e.CellBounds.Right - 1, e.CellBounds.Top + 10, e.CellBounds.Right - 1, e.CellBounds.Bottom - 10);
                }
                e.Handled = true;
                return;
            }

            // Past this point only data rows are handled; any other cell with a negative row index
            // keeps default painting.
            if (e.RowIndex < 0) return;

            // The displayed text is parsed by removing commas and dots, then re-formatted. For
            // example, FormatRibuan's "1,250,000" becomes 1250000 and is redrawn with N0 in the
            // current culture.
            if (e.ColumnIndex == dgvData.Columns["NOMINAL"].Index && e.Value != null)
            {
                e.PaintBackground(e.CellBounds, true);
                double val = Convert.ToDouble(e.Value.ToString().Replace(",", "").Replace(".", ""));
                // Selected rows use the grid's selection text colour; other rows use a dark gray.
                Color textColor = ((e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected) ? e.CellStyle.SelectionForeColor : Color.FromArgb(60, 60, 60);

                // Leaves 6 px of padding on each side, so "Rp" and the number do not touch the
                // cell edges.
                Rectangle rectPadded = new Rectangle(e.CellBounds.X + 6, e.CellBounds.Y, e.CellBounds.Width - 12, e.CellBounds.Height);
                TextRenderer.DrawText(e.Graphics, "Rp", e.CellStyle.Font, rectPadded, textColor, TextFormatFlags.VerticalCenter);
                TextRenderer.DrawText(e.Graphics, val.ToString("N0"), e.CellStyle.Font, rectPadded, textColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                // Only the border is repainted by the grid, because the background and text were
                // drawn manually.
                e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                e.Handled = true;
            }

            // The columns remain DataGridViewButtonColumn, so clicks still raise CellContentClick
            // even though the look is custom.
            if (e.ColumnIndex == dgvData.Columns["VIEW"].Index || e.ColumnIndex == dgvData.Columns["BATAL"].Index)
            {
                e.PaintBackground(e.CellBounds, true);
                // The button is inset 4 px horizontally and 8 px vertically within the cell.
                Rectangle btnRect = new Rectangle(e.CellBounds.X + 4, e.CellBounds.Y + 8, e.CellBounds.Width - 8, e.CellBounds.Height - 16);
                Color btnColor = Color.Gray;
                string icon = "";

                if (e.ColumnIndex == dgvData.Columns["VIEW"].Index)
                {
                    btnColor = Color.FromArgb(33, 150, 243);
                    icon = "🔍";
                }
                else if (e.ColumnIndex == dgvData.Columns["BATAL"].Index)
                {
                    btnColor = Color.FromArgb(220, 53, 69);
                    icon = "✖️";
                }

                using (GraphicsPath path = new GraphicsPath())
                {
                    int r = 4;
                    path.AddArc(btnRect.X, btnRect.Y, r, r, 180, 90);
                    path.AddArc(btnRect.Right - r, btnRect.Y, r, r, 270, 90);
                    path.AddArc(btnRect.Right - r, btnRect.Bottom - r, r, r, 0, 90);
                    path.AddArc(btnRect.X, btnRect.Bottom - r, r, r, 90, 90);
                    e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    using (SolidBrush brush = new SolidBrush(btnColor)) e.Graphics.FillPath(brush, path);
                }

                var fontIcon = new Font("Segoe UI Emoji", 9);
                TextRenderer.DrawText(e.Graphics, icon, fontIcon, btnRect, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                e.Handled = true;
            }
        }

        private void TarikSemuaDataTabel(string keyword = "")
        {
            // The watermark hint arrives here whenever the box shows it, and is treated as no
            // filter.
            if (keyword == "🔍 Cari No Bukti, No Faktur, atau Supplier...") keyword = "";

            // Query master standar untuk displai paginasi grid secara efisien
            string query = @"SELECT pd.PaymentID, pd.No_Bukti, pd.Tanggal_Bayar, p.No_Faktur, p.Supplier_Nama, 
                           pd.Nominal_Bayar
                           FROM PaymentDetails pd
                           JOIN Purchases p ON pd.FakturID = p.FakturID 
                           WHERE pd.Tanggal_Bayar::date >= @awal AND pd.Tanggal_Bayar::date <= @akhir";

            // The keyword is wrapped as %keyword% and matched case-insensitively with ILIKE
            // against the voucher number, invoice number and supplier name; % or _ typed by the
            // user act as LIKE wildcards.
            if (!string.IsNullOrEmpty(keyword))
            {
                query += " AND (pd.No_Bukti ILIKE @kw OR p.No_Faktur ILIKE @kw OR p.Supplier_Nama ILIKE @kw)";
            }
            // Newest payments (highest PaymentID) come first.
            query += " ORDER BY pd.PaymentID DESC";

            try
            {
                // Both bounds are sent as dates and compared with the column cast to ::date, so
                // the range includes both days in full. For example, a payment at 23:59 on the end
                // date is included.
                List<NpgsqlParameter> parameters = new List<NpgsqlParameter> {
                    new NpgsqlParameter("@awal", NpgsqlDbType.Date) { Value = dtpAwal.Value.Date },
                    new NpgsqlParameter("@akhir", NpgsqlDbType.Date) { Value = dtpAkhir.Value.Date }
                };
                if (!string.IsNullOrEmpty(keyword))
                {
                    parameters.Add(new NpgsqlParameter("@kw", NpgsqlDbType.Text) { Value = "%" + keyword + "%" });
                }

                // The whole result is loaded at once; the paging below is done in memory.
                dtLengkap = DatabaseHelper.ExecuteQuery(query, parameters.ToArray());
                totalRecords = dtLengkap.Rows.Count;
                currentPage = 1;
                // Page size is recomputed before slicing, in case the grid changed size since the
                // last load.
                HitungUkuranPaginasi();
                TampilkanHalaman(currentPage);
            }
            catch (Exception ex)
            {
                // On failure, dtLengkap, totalRecords and the grid keep their previous contents.
                MessageBox.Show("Gagal memuat riwayat pembayaran: " + ex.Message);
            }
        }

        private void TampilkanHalaman(int page)
        {
            // Guards against running on a disposed form or before SetupGridAesthetic has created
            // the columns.
            if (this.IsDisposed || dgvData == null || dgvData.Columns.Count == 0) return;

            dgvData.Rows.Clear();

            // With no rows, the pager shows "dari 1" and page 1 rather than page 1 of 0.
            if (totalRecords == 0)
            {
                lblDari.Text = "dari 1";
                txtHalaman.Text = "1";
                lblPaginationInfo.Text = "Menampilkan 0 kuitansi";
                return;
            }

            int totalPages = (int)Math.Ceiling(totalRecords / (double)pageSize);
            // Clamps the requested page into the range 1 to totalPages, which also covers a resize
            // that shrank the page count.
            if (page > totalPages) page = totalPages;
            if (page < 1) page = 1;

            // For example, with pageSize 11 and 25 records, page 2 covers rows 11 to 21 and page 3
            // covers rows 22 to 24, because endIndex is capped at 25; the label then reads
            // "Menampilkan 23-25 dari 25 kuitansi".
            int startIndex = (page - 1) * pageSize;
            int endIndex = startIndex + pageSize;
            if (endIndex > totalRecords) endIndex = totalRecords;

            for (int r = startIndex; r < endIndex; r++)
            {
                DataRow row = dtLengkap.Rows[r];

                // Values are passed in column order: voucher, date, invoice, supplier, formatted
                // amount and PaymentID; the two button columns get no value.
                int idxRow = dgvData.Rows.Add(
                    row["No_Bukti"].ToString(),
                    Convert.ToDateTime(row["Tanggal_Bayar"]).ToString("dd/MM/yyyy HH:mm"),
                    row["No_Faktur"].ToString(),
                    row["Supplier_Nama"].ToString(),
                    FormatRibuan(row["Nominal_Bayar"]),
                    row["PaymentID"].ToString()
                );

                // Row shading uses the absolute row index r, so the alternation continues across
                // pages. For example, with pageSize 11, page 2 starts at r = 11 and its first row
                // is white.
                dgvData.Rows[idxRow].DefaultCellStyle.BackColor = r % 2 == 0 ? Color.FromArgb(248, 249, 250) : Color.White;
            }

            txtHalaman.Text = page.ToString();
            lblDari.Text = "dari " + totalPages.ToString();
            lblPaginationInfo.Text = string.Format("Menampilkan {0}-{1} dari {2} kuitansi", startIndex + 1, endIndex, totalRecords);
        }

        /// <summary>
        /// Reads the hidden PaymentID and the voucher number of the clicked row, then opens the
        /// detail dialog or runs a confirmed reversal.
        /// </summary>
        private void DgvData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;

            // Both values are read before the column is checked, so this runs for any content cell
            // clicked in a data row.
            long payID = Convert.ToInt64(dgvData.Rows[e.RowIndex].Cells["ID"].Value);
            string noBukti = dgvData.Rows[e.RowIndex].Cells["BUKTI"].Value.ToString();

            if (e.ColumnIndex == dgvData.Columns["VIEW"].Index)
            {
                TampilkanDetailPembayaranReadOnly(payID);
            }
            else if (e.ColumnIndex == dgvData.Columns["BATAL"].Index)
            {
                if (MessageBox.Show("Pembatalan Kuitansi [" + noBukti + "] akan mengembalikan saldo hutang, membatalkan jurnal, dan menambah kembali saldo kasir. Lanjutkan?", "Konfirmasi Pembatalan", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    // Amount, cash account and invoice are read again from PaymentDetails; if the
                    // row no longer exists, nothing happens.
                    DataTable dtDetail = DatabaseHelper.ExecuteQuery($"SELECT FakturID, Kode_Akun, Nominal_Bayar FROM PaymentDetails WHERE PaymentID = {payID}");
                    if (dtDetail.Rows.Count > 0)
                    {
                        long fakturID = Convert.ToInt64(dtDetail.Rows[0]["FakturID"]);
                        string kodeAkun = dtDetail.Rows[0]["Kode_Akun"].ToString();
                        double nominal = Convert.ToDouble(dtDetail.Rows[0]["Nominal_Bayar"]);

                        // This default payable account is used when Setting_Akun has no
                        // HUTANG_DAGANG row, holds NULL, or the lookup fails.
                        string akunHutang = "2101";
                        try
                        {
                            DataTable dtSetAth = DatabaseHelper.ExecuteQuery("SELECT Kode_Akun FROM Setting_Akun WHERE Jenis_Transaksi = 'HUTANG_DAGANG'");
                            if (dtSetAth.Rows.Count > 0 && dtSetAth.Rows[0][0] != DBNull.Value)
                                akunHutang = dtSetAth.Rows[0][0].ToString();
                        }
                        catch { }

                        // Every write below shares this connection and transaction, so they are
                        // committed together or rolled back together.
                        using (var conn = DatabaseHelper.CreateConnection())
                        {
                            if (conn.State == ConnectionState.Closed) conn.Open();
                            using (var trans = conn.BeginTransaction())
                            {
                                try
                                {
                                    UpdateSaldoCOA(conn, trans, kodeAkun, nominal, true); // Debit number to add cash back
                                    UpdateSaldoCOA(conn, trans, akunHutang, nominal, false); // Kredit number to decrease Hutang

                                    // Subtracts the amount from the invoice's paid total and sets
                                    // the status to BELUM whatever the remaining total is. For
                                    // example, a paid total of 500,000 reversed by 200,000 becomes
                                    // 300,000.
                                    using (var cmdUpHutang = new NpgsqlCommand("UPDATE Purchases SET Sudah_Dibayar = Sudah_Dibayar - @nom, Status_Lunas = 'BELUM' WHERE FakturID = @fid", conn, trans))
                                    {
                                        cmdUpHutang.Parameters.AddWithValue("@nom", nominal);
                                        cmdUpHutang.Parameters.AddWithValue("@fid", fakturID);
                                        cmdUpHutang.ExecuteNonQuery();
                                    }

                                    // Deletes every ledger row carrying this voucher number.
                                    using (var cmdDelBB = new NpgsqlCommand("DELETE FROM BukuBesar WHERE NoBukti = @nobukti", conn, trans))
                                    {
                                        cmdDelBB.Parameters.AddWithValue("@nobukti", noBukti);
                                        cmdDelBB.ExecuteNonQuery();
                                    }

                                    // Deletes the matching cash-book entries, again matched by
                                    // voucher number.
                                    using (var cmdDelCB = new NpgsqlCommand("DELETE FROM CashBook WHERE NomorBukti = @nobukti", conn, trans))
                                    {
                                        cmdDelCB.Parameters.AddWithValue("@nobukti", noBukti);
                                        cmdDelCB.ExecuteNonQuery();
                                    }

                                    // The payment row is deleted last, after the other writes have
                                    // used its values.
                                    using (var cmdDelPd = new NpgsqlCommand("DELETE FROM PaymentDetails WHERE PaymentID = @pid", conn, trans))
                                    {
                                        cmdDelPd.Parameters.AddWithValue("@pid", payID);
                                        cmdDelPd.ExecuteNonQuery();
                                    }

                                    // The log entry and the confirmation are written only after a
                                    // successful commit.
                                    trans.Commit();
                                    DatabaseHelper.CatatLog("HAPUS", "BATAL PEMBAYARAN", "Membatalkan pelunasan voucher " + noBukti + ". Saldo kasir & hutang dikembalikan.");
                                    new MaterialSnackBar("Pembayaran berhasil dibatalkan, kas & hutang kembali sinkron!", "OK").Show(this);

                                    // Reloading resets the list to page 1 with the current search
                                    // text.
                                    TarikSemuaDataTabel(txtCari.Text);
                                }
                                catch (Exception ex)
                                {
                                    // Rollback undoes every balance update and deletion made
                                    // above, so no partial reversal is kept.
                                    trans.Rollback();
                                    MessageBox.Show("Gagal melakukan pembatalan akuntansi: " + ex.Message, "Fatal Rollback Error");
                                }
                                finally { KunciWarnaHeader(); }
                            }
                        }
                    }
                }
                else KunciWarnaHeader();
            }
        }

        /// <summary>
        /// Builds a new fixed dialog in code on each call. Because both joins are inner joins, a
        /// payment whose account is missing from COA returns no row, and the method then returns
        /// without showing anything.
        /// </summary>
        private void TampilkanDetailPembayaranReadOnly(long paymentID)
        {
            try
            {
                DataTable dt = DatabaseHelper.ExecuteQuery($@"SELECT pd.*, p.No_Faktur, p.Supplier_Nama, c.Nama_Akun 
                               FROM PaymentDetails pd
                               JOIN Purchases p ON pd.FakturID = p.FakturID
                               JOIN COA c ON pd.Kode_Akun = c.Kode_Akun WHERE pd.PaymentID = {paymentID}");

                if (dt.Rows.Count == 0) return;
                DataRow r = dt.Rows[0];

                // A fixed-size, centred dialog with no minimise or maximise box, so the absolute
                // label positions below stay valid.
                Form frmInfo = new Form
                {
                    Text = "🔍 Detail Kuitansi Pembayaran (Read-Only)",
                    Size = new Size(700, 450),
                    StartPosition = FormStartPosition.CenterScreen,
                    FormBorderStyle = FormBorderStyle.FixedDialog,
                    BackColor = Color.White,
                    MinimizeBox = false,
                    MaximizeBox = false
                };

                // A blue header band docked at the top, holding a centred title.
                Panel header = new Panel { Dock = DockStyle.Top, Height = 60, BackColor = Color.FromArgb(34, 113, 177) };
                frmInfo.Controls.Add(header);
                Label lblTitle = new Label { Text = "INFORMASI RINCIAN PEMBAYARAN", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font("Segoe UI", 14, FontStyle.Bold), ForeColor = Color.White };
                header.Controls.Add(lblTitle);

                Font fLabel = new Font("Segoe UI", 9.5f, FontStyle.Regular);
                Font fVal = new Font("Segoe UI", 12f, FontStyle.Bold);
                Color cTitle = Color.DimGray;
                Color cVal = Color.FromArgb(31, 41, 55);

                frmInfo.Controls.Add(new Label { Text = "No. Voucher / Bukti", Location = new Point(40, 90), AutoSize = true, Font = fLabel, ForeColor = cTitle });
                frmInfo.Controls.Add(new Label { Text = r["No_Bukti"].ToString(), Location = new Point(40, 110), AutoSize = true, Font = fVal, ForeColor = cVal });

                frmInfo.Controls.Add(new Label { Text = "Tanggal Pembayaran", Location = new Point(350, 90), AutoSize = true, Font = fLabel, ForeColor = cTitle });
                frmInfo.Controls.Add(new Label { Text = Convert.ToDateTime(r["Tanggal_Bayar"]).ToString("dd MMMM yyyy HH:mm:ss"), Location = new Point(350, 110), AutoSize = true, Font = fVal, ForeColor = cVal });

                frmInfo.Controls.Add(new Label { Text = "No. Faktur PBF", Location = new Point(40, 155), AutoSize = true, Font = fLabel, ForeColor = cTitle });
                frmInfo.Controls.Add(new Label { Text = r["No_Faktur"].ToString(), Location = new Point(40, 175), AutoSize = true, Font = fVal, ForeColor = cVal });

                frmInfo.Controls.Add(new Label { Text = "Nama Supplier", Location = new Point(350, 155), AutoSize = true, Font = fLabel, ForeColor = cTitle });
                frmInfo.Controls.Add(new Label { Text = r["Supplier_Nama"].ToString(), Location = new Point(350, 175), AutoSize = true, Font = fVal, ForeColor = cVal });

                Panel pnlLine = new Panel { BackColor = Color.FromArgb(230, 235, 240), Location = new Point(40, 225), Size = new Size(600, 2) };
                frmInfo.Controls.Add(pnlLine);

                frmInfo.Controls.Add(new Label { Text = "Sumber Dana / Akun", Location = new Point(40, 245), AutoSize = true, Font = fLabel, ForeColor = cTitle });
                frmInfo.Controls.Add(new Label { Text = $"[{r["Kode_Akun"]}] {r["Nama_Akun"]}", Location = new Point(40, 265), AutoSize = true, Font = fVal, ForeColor = cVal });

                frmInfo.Controls.Add(new Label { Text = "Catatan Pengeluaran Kas:", Location = new Point(40, 310), AutoSize = true, Font = fLabel, ForeColor = cTitle });
                // A blank or whitespace-only note is shown as "-".
                string ket = string.IsNullOrWhiteSpace(r["Keterangan"].ToString()) ? "-" : r["Keterangan"].ToString();
                frmInfo.Controls.Add(new Label { Text = ket, Location = new Point(40, 330), AutoSize = false, Size = new Size(300, 40), Font = new Font("Segoe UI", 10f), ForeColor = cVal });

                // A footer docked at the bottom, holding the total amount.
                Panel pnlFooter = new Panel { Dock = DockStyle.Bottom, Height = 90, BackColor = Color.FromArgb(248, 249, 250) };
                frmInfo.Controls.Add(pnlFooter);

                Label lblTotTitle = new Label { Text = "TOTAL DIBAYARKAN:", Location = new Point(350, 15), AutoSize = true, Font = new Font("Segoe UI", 11f, FontStyle.Bold), ForeColor = Color.DimGray };
                Label lblTot = new Label
                {
                    Text = "Rp " + Convert.ToDouble(r["Nominal_Bayar"]).ToString("N0"),
                    AutoSize = false,
                    Width = 300,
                    Height = 40,
                    TextAlign = ContentAlignment.TopRight,
                    Font = new Font("Segoe UI", 22f, FontStyle.Bold),
                    ForeColor = Color.FromArgb(46, 204, 113)
                };

                // Right-aligns the total against the dialog width. For example, a width of 700
                // gives Left = 360, and the 300 px label ends at 660.
                lblTot.Left = frmInfo.Width - 340;
                lblTot.Top = 35;
                pnlFooter.Controls.Add(lblTotTitle);
                pnlFooter.Controls.Add(lblTot);

                // Modal: the call returns only after the dialog is closed.
                frmInfo.ShowDialog();
            }
            catch (Exception ex) { MessageBox.Show("Gagal memuat rincian: " + ex.Message, "Error"); }
        }

        /// <summary>
        /// Adds the amount when the posting side matches the account's normal balance and subtracts
        /// it otherwise. For example, 200,000 credited to a KREDIT account adds 200,000, and a
        /// debit to a DEBET account also adds.
        /// </summary>
        private void UpdateSaldoCOA(NpgsqlConnection conn, NpgsqlTransaction trans, string kodeAkun, double nominal, bool isDebit)
        {
            // An empty account code skips the update entirely.
            if (string.IsNullOrEmpty(kodeAkun)) return;
            string saldoMode = "DEBET";
            using (var cmdM = new NpgsqlCommand("SELECT Saldo_Normal FROM COA WHERE Kode_Akun = @kode", conn, trans))
            {
                cmdM.Parameters.AddWithValue("@kode", kodeAkun);
                object resM = cmdM.ExecuteScalar();
                // An unknown account (null result) keeps the DEBET default. A NULL Saldo_Normal
                // comes back as DBNull, whose text is empty and matches neither letter, so the
                // amount is subtracted.
                if (resM != null) saldoMode = resM.ToString().ToUpper();
            }
            string opCOA = (isDebit && saldoMode.StartsWith("D")) || (!isDebit && saldoMode.StartsWith("K")) ? "+" : "-";
            // Only "+" or "-" is placed into the SQL text; the amount and the account code are
            // passed as parameters.
            using (var cmdCoa = new NpgsqlCommand($"UPDATE COA SET Saldo_Current = Saldo_Current {opCOA} @nom WHERE Kode_Akun = @kode", conn, trans))
            {
                cmdCoa.Parameters.AddWithValue("@nom", nominal); cmdCoa.Parameters.AddWithValue("@kode", kodeAkun); cmdCoa.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Keeps digits only, so separators, signs and decimal marks are dropped. For example,
        /// "1.250.000" gives 1250000, "-5" gives 5, and "12,5" gives 125.
        /// </summary>
        private double CleanToDouble(string teks)
        {
            if (string.IsNullOrWhiteSpace(teks)) return 0.0;
            string angka = new string(teks.Where(char.IsDigit).ToArray());
            return string.IsNullOrEmpty(angka) ? 0.0 : Convert.ToDouble(angka);
        }

        /// <summary>
        /// Null, DBNull and blank values give "0". Non-string numeric values are converted
        /// directly, so 1250000.75 becomes "1,250,001" in invariant culture. Strings are reduced to
        /// their digits first.
        /// </summary>
        private string FormatRibuan(object val)
        {
            if (val == null || string.IsNullOrWhiteSpace(val.ToString())) return "0";
            if (val is IConvertible && !(val is string)) return Convert.ToDouble(val).ToString("#,##0", CultureInfo.InvariantCulture);
            return CleanToDouble(val.ToString()).ToString("#,##0", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The grid is hidden before the handle goes away, and any error while doing so is ignored.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            try
            {
                if (pnlGridContainer != null) pnlGridContainer.Visible = false;
            }
            catch { }
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Disposes the designer container when one exists, then the base form.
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
        /// Creates and lays out every control. SetupGridAesthetic later replaces the grid's header
        /// sizing mode here and its columns, and TampilkanHalaman overwrites the placeholder pager
        /// texts.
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
            this.pnlHeader = new Panel();
            this.lblTitle = new Label();
            this.pnlFilterDate = new Panel();
            this.dtpAwal = new DateTimePicker();
            this.lblSd = new Label();
            this.dtpAkhir = new DateTimePicker();
            this.btnFilter = new MaterialButton();
            this.pnlSubHeader = new Panel();
            this.pnlWrapCari = new Panel();
            this.pnlBorderCari = new Panel();
            this.txtCari = new TextBox();
            this.pnlButtonWrapper = new Panel();
            this.btnKembali = new MaterialButton();
            this.pnlPopupContainer = new Panel();
            this.pnlPopupBody = new Panel();
            this.lblTitleNoBukti = new Label();
            this.lblValNoBukti = new Label();
            this.lblTitleTglBayar = new Label();
            this.lblValTglBayar = new Label();
            this.lblTitleNoFaktur = new Label();
            this.lblValNoFaktur = new Label();
            this.lblTitleSupplier = new Label();
            this.lblValSupplier = new Label();
            this.pnlDividerPrint = new Panel();
            this.lblTitleAkunKas = new Label();
            this.lblValAkunKas = new Label();
            this.lblTitleNominal = new Label();
            this.lblValNominal = new Label();
            this.lblTitleKeterangan = new Label();
            this.lblValKeterangan = new Label();
            this.pnlPopupFooter = new Panel();
            this.btnTutupPopup = new MaterialButton();
            this.pnlPopupHeader = new Panel();
            this.lblPopupTitle = new Label();
            this.pnlMainBackground.SuspendLayout();
            this.pnlGridContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.pnlGridFooter.SuspendLayout();
            this.pnlPagingControls.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.pnlFilterDate.SuspendLayout();
            this.pnlSubHeader.SuspendLayout();
            this.pnlWrapCari.SuspendLayout();
            this.pnlBorderCari.SuspendLayout();
            this.pnlButtonWrapper.SuspendLayout();
            this.pnlPopupContainer.SuspendLayout();
            this.pnlPopupBody.SuspendLayout();
            this.pnlPopupFooter.SuspendLayout();
            this.pnlPopupHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMainBackground
            // 
            this.pnlMainBackground.BackColor = Color.FromArgb(243, 244, 246);
            this.pnlMainBackground.Controls.Add(this.pnlPopupContainer);
            this.pnlMainBackground.Controls.Add(this.pnlGridContainer);
            this.pnlMainBackground.Controls.Add(this.pnlSubHeader);
            this.pnlMainBackground.Controls.Add(this.pnlHeader);
            this.pnlMainBackground.Dock = DockStyle.Fill;
            this.pnlMainBackground.Location = new Point(3, 64);
            this.pnlMainBackground.Name = "pnlMainBackground";
            this.pnlMainBackground.Padding = new Padding(20);
            this.pnlMainBackground.Size = new Size(1244, 783);
            this.pnlMainBackground.TabIndex = 0;
            // 
            // pnlHeader
            // 
            this.pnlHeader.Controls.Add(this.lblTitle);
            this.pnlHeader.Controls.Add(this.pnlFilterDate);
            this.pnlHeader.Dock = DockStyle.Top;
            this.pnlHeader.Location = new Point(20, 20);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new Size(1204, 60);
            this.pnlHeader.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = DockStyle.Fill;
            this.lblTitle.Font = new Font("Roboto", 18F, FontStyle.Bold);
            this.lblTitle.ForeColor = Color.FromArgb(31, 41, 55);
            this.lblTitle.Location = new Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(754, 60);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "         Riwayat Pembayaran PBF";
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlFilterDate
            // 
            this.pnlFilterDate.Controls.Add(this.dtpAwal);
            this.pnlFilterDate.Controls.Add(this.lblSd);
            this.pnlFilterDate.Controls.Add(this.dtpAkhir);
            this.pnlFilterDate.Controls.Add(this.btnFilter);
            this.pnlFilterDate.Dock = DockStyle.Right;
            this.pnlFilterDate.Location = new Point(754, 0);
            this.pnlFilterDate.Name = "pnlFilterDate";
            this.pnlFilterDate.Size = new Size(450, 60);
            this.pnlFilterDate.TabIndex = 1;
            // 
            // dtpAwal
            // 
            this.dtpAwal.Font = new Font("Roboto", 10.5F);
            this.dtpAwal.Format = DateTimePickerFormat.Short;
            this.dtpAwal.Location = new Point(10, 15);
            this.dtpAwal.Name = "dtpAwal";
            this.dtpAwal.Size = new Size(140, 24);
            this.dtpAwal.TabIndex = 0;
            // 
            // lblSd
            // 
            this.lblSd.AutoSize = true;
            this.lblSd.Font = new Font("Segoe UI", 10F);
            this.lblSd.Location = new Point(155, 19);
            this.lblSd.Name = "lblSd";
            this.lblSd.Size = new Size(28, 19);
            this.lblSd.TabIndex = 1;
            this.lblSd.Text = "s/d";
            // 
            // dtpAkhir
            // 
            this.dtpAkhir.Font = new Font("Roboto", 10.5F);
            this.dtpAkhir.Format = DateTimePickerFormat.Short;
            this.dtpAkhir.Location = new Point(195, 15);
            this.dtpAkhir.Name = "dtpAkhir";
            this.dtpAkhir.Size = new Size(140, 24);
            this.dtpAkhir.TabIndex = 2;
            // 
            // btnFilter
            // 
            this.btnFilter.AutoSize = false;
            this.btnFilter.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnFilter.Density = MaterialButton.MaterialButtonDensity.Default;
            this.btnFilter.Depth = 0;
            this.btnFilter.HighEmphasis = true;
            this.btnFilter.Icon = null;
            this.btnFilter.Location = new Point(345, 12);
            this.btnFilter.Margin = new Padding(4, 6, 4, 6);
            this.btnFilter.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.NoAccentTextColor = Color.Empty;
            this.btnFilter.Size = new Size(90, 36);
            this.btnFilter.TabIndex = 3;
            this.btnFilter.Text = "FILTER";
            this.btnFilter.Type = MaterialButton.MaterialButtonType.Contained;
            this.btnFilter.UseAccentColor = false;
            // 
            // pnlSubHeader
            // 
            this.pnlSubHeader.Controls.Add(this.pnlWrapCari);
            this.pnlSubHeader.Controls.Add(this.pnlButtonWrapper);
            this.pnlSubHeader.Dock = DockStyle.Top;
            this.pnlSubHeader.Location = new Point(20, 80);
            this.pnlSubHeader.Name = "pnlSubHeader";
            this.pnlSubHeader.Size = new Size(1204, 70);
            this.pnlSubHeader.TabIndex = 2;
            // 
            // pnlWrapCari
            // 
            this.pnlWrapCari.Controls.Add(this.pnlBorderCari);
            this.pnlWrapCari.Dock = DockStyle.Fill;
            this.pnlWrapCari.Location = new Point(0, 0);
            this.pnlWrapCari.Name = "pnlWrapCari";
            this.pnlWrapCari.Padding = new Padding(0, 15, 10, 0);
            this.pnlWrapCari.Size = new Size(954, 70);
            this.pnlWrapCari.TabIndex = 1;
            // 
            // pnlBorderCari
            // 
            this.pnlBorderCari.BackColor = Color.White;
            this.pnlBorderCari.Controls.Add(this.txtCari);
            this.pnlBorderCari.Dock = DockStyle.Top;
            this.pnlBorderCari.Location = new Point(0, 15);
            this.pnlBorderCari.Name = "pnlBorderCari";
            this.pnlBorderCari.Size = new Size(944, 42);
            this.pnlBorderCari.TabIndex = 0;
            // 
            // txtCari
            // 
            this.txtCari.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtCari.BorderStyle = BorderStyle.None;
            this.txtCari.Font = new Font("Segoe UI", 11.5F);
            this.txtCari.ForeColor = Color.FromArgb(31, 41, 55);
            this.txtCari.Location = new Point(12, 10);
            this.txtCari.Name = "txtCari";
            this.txtCari.Size = new Size(920, 26);
            this.txtCari.TabIndex = 0;
            // 
            // pnlButtonWrapper
            // 
            this.pnlButtonWrapper.Controls.Add(this.btnKembali);
            this.pnlButtonWrapper.Dock = DockStyle.Right;
            this.pnlButtonWrapper.Location = new Point(954, 0);
            this.pnlButtonWrapper.Margin = new Padding(0);
            this.pnlButtonWrapper.Name = "pnlButtonWrapper";
            this.pnlButtonWrapper.Size = new Size(250, 70);
            this.pnlButtonWrapper.TabIndex = 2;
            // 
            // btnKembali
            // 
            this.btnKembali.Anchor = AnchorStyles.Right;
            this.btnKembali.AutoSize = false;
            this.btnKembali.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnKembali.Density = MaterialButton.MaterialButtonDensity.Default;
            this.btnKembali.Depth = 0;
            this.btnKembali.HighEmphasis = true;
            this.btnKembali.Icon = null;
            this.btnKembali.Location = new Point(10, 15);
            this.btnKembali.Margin = new Padding(4, 6, 4, 6);
            this.btnKembali.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnKembali.Name = "btnKembali";
            this.btnKembali.NoAccentTextColor = Color.Empty;
            this.btnKembali.Size = new Size(230, 40);
            this.btnKembali.TabIndex = 0;
            this.btnKembali.Text = "⬅️ KEMBALI KE HUTANG";
            this.btnKembali.Type = MaterialButton.MaterialButtonType.Contained;
            this.btnKembali.UseAccentColor = false;
            // 
            // pnlGridContainer
            // 
            this.pnlGridContainer.BackColor = Color.FromArgb(255, 255, 255);
            this.pnlGridContainer.Controls.Add(this.dgvData);
            this.pnlGridContainer.Controls.Add(this.pnlGridFooter);
            this.pnlGridContainer.Depth = 0;
            this.pnlGridContainer.Dock = DockStyle.Fill;
            this.pnlGridContainer.ForeColor = Color.FromArgb(222, 0, 0, 0);
            this.pnlGridContainer.Location = new Point(20, 160);
            this.pnlGridContainer.Margin = new Padding(14);
            this.pnlGridContainer.MouseState = MaterialSkin.MouseState.HOVER;
            this.pnlGridContainer.Name = "pnlGridContainer";
            this.pnlGridContainer.Padding = new Padding(12);
            this.pnlGridContainer.Size = new Size(1204, 603);
            this.pnlGridContainer.TabIndex = 1;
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
            this.dgvData.Size = new Size(1180, 529);
            this.dgvData.TabIndex = 0;
            // 
            // pnlGridFooter
            // 
            this.pnlGridFooter.Controls.Add(this.lblPaginationInfo);
            this.pnlGridFooter.Controls.Add(this.pnlPagingControls);
            this.pnlGridFooter.Dock = DockStyle.Bottom;
            this.pnlGridFooter.Location = new Point(12, 541);
            this.pnlGridFooter.Name = "pnlGridFooter";
            this.pnlGridFooter.Size = new Size(1180, 50);
            this.pnlGridFooter.TabIndex = 1;
            // 
            // lblPaginationInfo
            // 
            this.lblPaginationInfo.Dock = DockStyle.Right;
            this.lblPaginationInfo.Font = new Font("Segoe UI", 10F);
            this.lblPaginationInfo.ForeColor = Color.Gray;
            this.lblPaginationInfo.Location = new Point(780, 0);
            this.lblPaginationInfo.Name = "lblPaginationInfo";
            this.lblPaginationInfo.Padding = new Padding(0, 0, 20, 0);
            this.lblPaginationInfo.Size = new Size(400, 50);
            this.lblPaginationInfo.TabIndex = 1;
            this.lblPaginationInfo.Text = "Menampilkan 1-15 dari 150 kuitansi";
            this.lblPaginationInfo.TextAlign = ContentAlignment.MiddleRight;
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
            this.btnNext.TabIndex = 4;
            this.btnNext.Text = ">";
            this.btnNext.UseVisualStyleBackColor = true;
            // 
            // btnPrev
            // 
            this.btnPrev.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            this.btnPrev.Location = new Point(195, 10);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new Size(35, 30);
            this.btnPrev.TabIndex = 3;
            this.btnPrev.Text = "<";
            this.btnPrev.UseVisualStyleBackColor = true;
            // 
            // lblDari
            // 
            this.lblDari.AutoSize = true;
            this.lblDari.Font = new Font("Segoe UI", 10F);
            this.lblDari.Location = new Point(125, 14);
            this.lblDari.Name = "lblDari";
            this.lblDari.Size = new Size(62, 23);
            this.lblDari.TabIndex = 2;
            this.lblDari.Text = "dari 10";
            // 
            // txtHalaman
            // 
            this.txtHalaman.Font = new Font("Segoe UI", 10F);
            this.txtHalaman.Location = new Point(83, 11);
            this.txtHalaman.Name = "txtHalaman";
            this.txtHalaman.Size = new Size(40, 30);
            this.txtHalaman.TabIndex = 1;
            this.txtHalaman.Text = "1";
            this.txtHalaman.TextAlign = HorizontalAlignment.Center;
            // 
            // lblHalaman
            // 
            this.lblHalaman.AutoSize = true;
            this.lblHalaman.Font = new Font("Segoe UI", 10F);
            this.lblHalaman.Location = new Point(3, 14);
            this.lblHalaman.Name = "lblHalaman";
            this.lblHalaman.Size = new Size(78, 23);
            this.lblHalaman.TabIndex = 0;
            this.lblHalaman.Text = "Halaman";
            // 
            // pnlPopupContainer
            // 
            this.pnlPopupContainer.BackColor = Color.White;
            this.pnlPopupContainer.Controls.Add(this.pnlPopupBody);
            this.pnlPopupContainer.Controls.Add(this.pnlPopupFooter);
            this.pnlPopupContainer.Controls.Add(this.pnlPopupHeader);
            this.pnlPopupContainer.Location = new Point(220, 90);
            this.pnlPopupContainer.Name = "pnlPopupContainer";
            this.pnlPopupContainer.Size = new Size(800, 520);
            this.pnlPopupContainer.TabIndex = 2;
            this.pnlPopupContainer.Visible = false;
            // 
            // pnlPopupBody
            // 
            this.pnlPopupBody.BackColor = Color.White;
            this.pnlPopupBody.Controls.Add(this.lblTitleNoBukti);
            this.pnlPopupBody.Controls.Add(this.lblValNoBukti);
            this.pnlPopupBody.Controls.Add(this.lblTitleTglBayar);
            this.pnlPopupBody.Controls.Add(this.lblValTglBayar);
            this.pnlPopupBody.Controls.Add(this.lblTitleNoFaktur);
            this.pnlPopupBody.Controls.Add(this.lblValNoFaktur);
            this.pnlPopupBody.Controls.Add(this.lblTitleSupplier);
            this.pnlPopupBody.Controls.Add(this.lblValSupplier);
            this.pnlPopupBody.Controls.Add(this.pnlDividerPrint);
            this.pnlPopupBody.Controls.Add(this.lblTitleAkunKas);
            this.pnlPopupBody.Controls.Add(this.lblValAkunKas);
            this.pnlPopupBody.Controls.Add(this.lblTitleNominal);
            this.pnlPopupBody.Controls.Add(this.lblValNominal);
            this.pnlPopupBody.Controls.Add(this.lblTitleKeterangan);
            this.pnlPopupBody.Controls.Add(this.lblValKeterangan);
            this.pnlPopupBody.Dock = DockStyle.Fill;
            this.pnlPopupBody.Location = new Point(0, 60);
            this.pnlPopupBody.Name = "pnlPopupBody";
            this.pnlPopupBody.Size = new Size(800, 390);
            this.pnlPopupBody.TabIndex = 1;
            // 
            // lblTitleNoBukti
            // 
            this.lblTitleNoBukti.Font = new Font("Segoe UI", 9.5F);
            this.lblTitleNoBukti.ForeColor = Color.DimGray;
            this.lblTitleNoBukti.Location = new Point(40, 30);
            this.lblTitleNoBukti.Size = new Size(340, 20);
            this.lblTitleNoBukti.Text = "No. Voucher / Bukti";
            // 
            // lblValNoBukti
            // 
            this.lblValNoBukti.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.lblValNoBukti.ForeColor = Color.FromArgb(31, 41, 55);
            this.lblValNoBukti.Location = new Point(40, 50);
            this.lblValNoBukti.Size = new Size(340, 25);
            // 
            // lblTitleTglBayar
            // 
            this.lblTitleTglBayar.Font = new Font("Segoe UI", 9.5F);
            this.lblTitleTglBayar.ForeColor = Color.DimGray;
            this.lblTitleTglBayar.Location = new Point(400, 30);
            this.lblTitleTglBayar.Size = new Size(340, 20);
            this.lblTitleTglBayar.Text = "Tanggal Pembayaran";
            // 
            // lblValTglBayar
            // 
            this.lblValTglBayar.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.lblValTglBayar.ForeColor = Color.FromArgb(31, 41, 55);
            this.lblValTglBayar.Location = new Point(400, 50);
            this.lblValTglBayar.Size = new Size(340, 25);
            // 
            // lblTitleNoFaktur
            // 
            this.lblTitleNoFaktur.Font = new Font("Segoe UI", 9.5F);
            this.lblTitleNoFaktur.ForeColor = Color.DimGray;
            this.lblTitleNoFaktur.Location = new Point(40, 95);
            this.lblTitleNoFaktur.Size = new Size(340, 20);
            this.lblTitleNoFaktur.Text = "No. Faktur PBF";
            // 
            // lblValNoFaktur
            // 
            this.lblValNoFaktur.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.lblValNoFaktur.ForeColor = Color.FromArgb(31, 41, 55);
            this.lblValNoFaktur.Location = new Point(40, 115);
            this.lblValNoFaktur.Size = new Size(340, 25);
            // 
            // lblTitleSupplier
            // 
            this.lblTitleSupplier.Font = new Font("Segoe UI", 9.5F);
            this.lblTitleSupplier.ForeColor = Color.DimGray;
            this.lblTitleSupplier.Location = new Point(400, 95);
            this.lblTitleSupplier.Size = new Size(340, 20);
            this.lblTitleSupplier.Text = "Nama Supplier PBF";
            // 
            // lblValSupplier
            // 
            this.lblValSupplier.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.lblValSupplier.ForeColor = Color.FromArgb(31, 41, 55);
            this.lblValSupplier.Location = new Point(400, 115);
            this.lblValSupplier.Size = new Size(340, 25);
            // 
            // pnlDividerPrint
            // 
            this.pnlDividerPrint.BackColor = Color.FromArgb(230, 235, 240);
            this.pnlDividerPrint.Location = new Point(40, 160);
            this.pnlDividerPrint.Size = new Size(700, 2);
            // 
            // lblTitleAkunKas
            // 
            this.lblTitleAkunKas.Font = new Font("Segoe UI", 9.5F);
            this.lblTitleAkunKas.ForeColor = Color.DimGray;
            this.lblTitleAkunKas.Location = new Point(40, 180);
            this.lblTitleAkunKas.Size = new Size(340, 20);
            this.lblTitleAkunKas.Text = "Sumber Dana / Akun Kas";
            // 
            // lblValAkunKas
            // 
            this.lblValAkunKas.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.lblValAkunKas.ForeColor = Color.FromArgb(31, 41, 55);
            this.lblValAkunKas.Location = new Point(40, 200);
            this.lblValAkunKas.Size = new Size(340, 25);
            // 
            // lblTitleNominal
            // 
            this.lblTitleNominal.Font = new Font("Segoe UI", 9.5F);
            this.lblTitleNominal.ForeColor = Color.DimGray;
            this.lblTitleNominal.Location = new Point(400, 180);
            this.lblTitleNominal.Size = new Size(340, 20);
            this.lblTitleNominal.Text = "Total Nominal Terbayar";
            // 
            // lblValNominal
            // 
            this.lblValNominal.Font = new Font("Segoe UI", 16F, FontStyle.Bold);
            this.lblValNominal.ForeColor = Color.FromArgb(46, 204, 113);
            this.lblValNominal.Location = new Point(400, 200);
            this.lblValNominal.Size = new Size(340, 35);
            // 
            // lblTitleKeterangan
            // 
            this.lblTitleKeterangan.Font = new Font("Segoe UI", 9.5F);
            this.lblTitleKeterangan.ForeColor = Color.DimGray;
            this.lblTitleKeterangan.Location = new Point(40, 255);
            this.lblTitleKeterangan.Size = new Size(700, 20);
            this.lblTitleKeterangan.Text = "Catatan Pengeluaran Kas";
            // 
            // lblValKeterangan
            // 
            this.lblValKeterangan.Font = new Font("Segoe UI", 11F);
            this.lblValKeterangan.ForeColor = Color.FromArgb(31, 41, 55);
            this.lblValKeterangan.Location = new Point(40, 275);
            this.lblValKeterangan.Size = new Size(700, 80);
            // 
            // pnlPopupFooter
            // 
            this.pnlPopupFooter.BackColor = Color.FromArgb(248, 249, 250);
            this.pnlPopupFooter.Controls.Add(this.btnTutupPopup);
            this.pnlPopupFooter.Dock = DockStyle.Bottom;
            this.pnlPopupFooter.Location = new Point(0, 450);
            this.pnlPopupFooter.Name = "pnlPopupFooter";
            this.pnlPopupFooter.Size = new Size(800, 70);
            this.pnlPopupFooter.TabIndex = 2;
            // 
            // btnTutupPopup
            // 
            this.btnTutupPopup.AutoSize = false;
            this.btnTutupPopup.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnTutupPopup.Density = MaterialButton.MaterialButtonDensity.Default;
            this.btnTutupPopup.Depth = 0;
            this.btnTutupPopup.HighEmphasis = true;
            this.btnTutupPopup.Icon = null;
            this.btnTutupPopup.Location = new Point(620, 15);
            this.btnTutupPopup.Margin = new Padding(4, 6, 4, 6);
            this.btnTutupPopup.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnTutupPopup.Name = "btnTutupPopup";
            this.btnTutupPopup.NoAccentTextColor = Color.Empty;
            this.btnTutupPopup.Size = new Size(150, 40);
            this.btnTutupPopup.TabIndex = 0;
            this.btnTutupPopup.Text = "TUTUP";
            this.btnTutupPopup.Type = MaterialButton.MaterialButtonType.Outlined;
            this.btnTutupPopup.UseAccentColor = false;
            // 
            // pnlPopupHeader
            // 
            this.pnlPopupHeader.BackColor = Color.FromArgb(34, 113, 177);
            this.pnlPopupHeader.Controls.Add(this.lblPopupTitle);
            this.pnlPopupHeader.Dock = DockStyle.Top;
            this.pnlPopupHeader.Location = new Point(0, 0);
            this.pnlPopupHeader.Name = "pnlPopupHeader";
            this.pnlPopupHeader.Size = new Size(800, 60);
            this.pnlPopupHeader.TabIndex = 0;
            // 
            // lblPopupTitle
            // 
            this.lblPopupTitle.BackColor = Color.Transparent;
            this.lblPopupTitle.Dock = DockStyle.Fill;
            this.lblPopupTitle.Font = new Font("Segoe UI", 16F, FontStyle.Bold);
            this.lblPopupTitle.ForeColor = Color.White;
            this.lblPopupTitle.Location = new Point(0, 0);
            this.lblPopupTitle.Name = "lblPopupTitle";
            this.lblPopupTitle.Size = new Size(800, 60);
            this.lblPopupTitle.TabIndex = 0;
            this.lblPopupTitle.Text = "Informasi Rincian Pembayaran";
            this.lblPopupTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Frm_HistoriPembayaran
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(243, 244, 246);
            this.ClientSize = new Size(1250, 850);
            this.Controls.Add(this.pnlMainBackground);
            this.Name = "Frm_HistoriPembayaran";
            this.Text = "Histori Kuitansi Pelunasan Hutang";
            this.pnlMainBackground.ResumeLayout(false);
            this.pnlGridContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.pnlGridFooter.ResumeLayout(false);
            this.pnlPagingControls.ResumeLayout(false);
            this.pnlPagingControls.PerformLayout();
            this.pnlHeader.ResumeLayout(false);
            this.pnlFilterDate.ResumeLayout(false);
            this.pnlFilterDate.PerformLayout();
            this.pnlSubHeader.ResumeLayout(false);
            this.pnlWrapCari.ResumeLayout(false);
            this.pnlBorderCari.ResumeLayout(false);
            this.pnlBorderCari.PerformLayout();
            this.pnlButtonWrapper.ResumeLayout(false);
            this.pnlPopupContainer.ResumeLayout(false);
            this.pnlPopupBody.ResumeLayout(false);
            this.pnlPopupFooter.ResumeLayout(false);
            this.pnlPopupHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
