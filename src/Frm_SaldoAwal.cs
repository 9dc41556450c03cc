/*
 * Keeps opening stock documents in a PostgreSQL database. A paged, searchable history grid lists
 * the saved documents. An input panel builds a cart of item rows (batch, expiry, qty, unit cost)
 * from a code lookup, a picker dialog or an Excel import. Posting runs in one transaction: it
 * writes the header and detail rows, adds each qty to the item's batch and total stock, logs a
 * stock-card entry, and books the total as an inventory debit and a capital credit. Deleting
 * reverses those effects in one transaction. Both panels live on one form. The visible panel,
 * isViewMode and editNoBukti decide whether the input panel edits or only displays. Paging fields
 * are recomputed from the grid height on every reload.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MaterialSkin.Controls;
using GalsaNo.Helpers;
using Npgsql;
using NpgsqlTypes;
using ClosedXML.Excel;
using System.IO;
using System.Threading.Tasks;
using System.Globalization;
using System.Drawing.Drawing2D;

namespace GalsaNo
{
    public partial class Frm_SaldoAwal : MaterialForm
    {
        /// <summary>
        /// True while a saved document is shown read-only. DgvDetail_CellValueChanged and
        /// DgvDetail_CellClick return early when it is set, so loading saved rows keeps the stored
        /// subtotals and the expiry picker does not open.
        /// </summary>
        private bool isViewMode = false; 
        /// <summary>
        /// Debounces typing in txtCari. Each text change restarts the 300 ms interval, so a query
        /// runs only once typing pauses.
        /// </summary>
        private System.Windows.Forms.Timer searchTimer; 
        /// <summary>
        /// Empty while a new document is being entered; the LIHAT button sets it to the viewed
        /// number. BtnSimpan_Click checks the number against existing documents only while this is
        /// empty.
        /// </summary>
        private string editNoBukti = "";
        
        /// <summary>
        /// Count of documents that match the current search. The pager uses it to cap currentPage
        /// and to build the page labels.
        /// </summary>
        private int totalRecords = 0;
        private int currentPage = 1;
        /// <summary>
        /// Only a starting value. HitungUkuranPaginasi replaces it with the number of 42 px rows
        /// that fit under the grid header.
        /// </summary>
        private int pageSize = 15; 
        
        /// <summary>
        /// The page most recently fetched by TarikSemuaDataTabel. It stays null until the first
        /// load, and the SizeChanged handler refetches only once it is set.
        /// </summary>
        private DataTable dtLengkap = null; 

        public Frm_SaldoAwal()
        {
            InitializeComponent();
            
            // A single Font instance is shared by both titles. The FontChanged handlers compare
            // size and style instead of the instance, so putting this font back raises FontChanged
            // once more without assigning it again, and the handler does not recurse.
            Font fontJudulTetap = new Font("Roboto", 18f, FontStyle.Bold);
            this.lblTitleRiwayat.Font = fontJudulTetap;
            this.lblTitleRiwayat.FontChanged += (s, e) => { if(this.lblTitleRiwayat.Font.Size != 18f || this.lblTitleRiwayat.Font.Style != FontStyle.Bold) this.lblTitleRiwayat.Font = fontJudulTetap; };
            
            this.lblTitleInput.Font = fontJudulTetap;
            this.lblTitleInput.FontChanged += (s, e) => { if(this.lblTitleInput.Font.Size != 18f || this.lblTitleInput.Font.Style != FontStyle.Bold) this.lblTitleInput.Font = fontJudulTetap; };
                
            // Removes the MaterialSkin status and action bars. With zero padding, pnlMain then
            // fills the whole client area.
            this.FormStyle = MaterialForm.FormStyles.StatusAndActionBar_None;
            this.Padding = new Padding(0);
            
            // KunciWarnaHeader runs again on show, activation, deactivation and resize, which puts
            // back colours, title texts, fonts and icons after anything has changed them.
            this.VisibleChanged += (s, e) => { if (this.Visible) KunciWarnaHeader(); };
            this.Activated += (s, e) => KunciWarnaHeader();
            this.Deactivate += (s, e) => KunciWarnaHeader();
            
            // Page size depends on the grid height, so a resize recomputes it. Once data exists,
            // the current page is refetched so the row count fits the new height.
            // TarikSemuaDataTabel recomputes the size again, which gives the same result.
            this.SizeChanged += (s, e) => {
                HitungUkuranPaginasi();
                if (dtLengkap != null) TarikSemuaDataTabel(txtCari.Text);
                KunciWarnaHeader(); 
            };

            this.toolTipHint.SetToolTip(this.btnImportExcel, "Impor Data Saldo Awal (Excel)");
            this.toolTipHint.SetToolTip(this.btnDownloadTemplate, "Download Template Saldo Awal");
            
            this.Load += Frm_SaldoAwal_Load;

            this.btnNext.Click += (s, e) => {
                // Total pages is the record count divided by the page size, rounded up. With 31
                // records at 15 per page that gives 3, so Next stops at page 3.
                int totalPages = (int)Math.Ceiling(totalRecords / (double)pageSize);
                if (currentPage < totalPages) { currentPage++; TarikSemuaDataTabel(txtCari.Text); }
            };
            this.btnPrev.Click += (s, e) => {
                if (currentPage > 1) { currentPage--; TarikSemuaDataTabel(txtCari.Text); }
            };
            // Enter jumps to the typed page. A number outside 1..totalPages puts the current page
            // back in the box. Text that is not a number leaves the box as typed and does nothing.
            this.txtHalaman.KeyDown += (s, e) => {
                if (e.KeyCode == Keys.Enter && int.TryParse(txtHalaman.Text, out int p)) {
                    int totalPages = (int)Math.Ceiling(totalRecords / (double)pageSize);
                    if (p >= 1 && p <= totalPages) { currentPage = p; TarikSemuaDataTabel(txtCari.Text); }
                    else txtHalaman.Text = currentPage.ToString();
                }
            };

            this.searchTimer = new System.Windows.Forms.Timer { Interval = 300 };
            this.Disposed += delegate { searchTimer.Dispose(); }; // Mono: the search box rewritten as the form closes must not start a search on a disposed grid.
            this.searchTimer.Tick += SearchTimer_Tick;
            // The box shows grey placeholder text instead of being empty. GotFocus clears it, and
            // LostFocus restores it when the box is blank. The handlers here and
            // TarikSemuaDataTabel compare against this exact text, so every copy must stay
            // identical.
            this.txtCari.Text = "🔍 Cari Nomor Bukti / Tanggal...";
            this.txtCari.ForeColor = Color.Gray;
            this.txtCari.GotFocus += (s, e) => { if (this.txtCari.Text == "🔍 Cari Nomor Bukti / Tanggal...") { this.txtCari.Text = ""; this.txtCari.ForeColor = Color.FromArgb(31, 41, 55); } };
            this.txtCari.LostFocus += (s, e) => { if (string.IsNullOrWhiteSpace(this.txtCari.Text)) { this.txtCari.Text = "🔍 Cari Nomor Bukti / Tanggal..."; this.txtCari.ForeColor = Color.Gray; } };
            // Writing the placeholder back does not start a search. Any other change, including
            // the clear on focus, restarts the debounce timer.
            this.txtCari.TextChanged += (s, e) => { if (this.txtCari.Text != "🔍 Cari Nomor Bukti / Tanggal...") { this.searchTimer.Stop(); this.searchTimer.Start(); } };
            // Enter searches at once with trimmed text. SuppressKeyPress stops Enter from also
            // reaching the text box as a typed character.
            this.txtCari.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.Handled = true; e.SuppressKeyPress = true; TarikSemuaDataTabel(this.txtCari.Text.Trim()); } };

            this.btnTambahDoc.Click += BtnTambahDoc_Click;
            // KEMBALI and BATAL share one handler. Both return to the history list without saving
            // anything.
            this.btnKembali.Click += BtnBatal_Click;
            this.btnBatal.Click += BtnBatal_Click;
            this.btnSimpan.Click += BtnSimpan_Click;
            this.dgvData.CellClick += DgvDataRiwayat_CellClick;
            
            // Placeholder for the product box. CariObat treats this exact text as an empty
            // keyword, so it must match the copies in the focus handlers.
            this.txtCariObat.Text = "🔍 Scan Barcode / Ketik Nama Obat (ENTER)";
            this.txtCariObat.ForeColor = Color.Gray;
            this.txtCariObat.GotFocus += (s, e) => { if (this.txtCariObat.Text == "🔍 Scan Barcode / Ketik Nama Obat (ENTER)") { this.txtCariObat.Text = ""; this.txtCariObat.ForeColor = Color.FromArgb(31, 41, 55); } };
            this.txtCariObat.LostFocus += (s, e) => { if (string.IsNullOrWhiteSpace(this.txtCariObat.Text)) { this.txtCariObat.Text = "🔍 Scan Barcode / Ketik Nama Obat (ENTER)"; this.txtCariObat.ForeColor = Color.Gray; } };
            this.txtCariObat.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.Handled = true; e.SuppressKeyPress = true; CariObat(this.txtCariObat.Text.Trim()); } };
            this.btnCariObat.Click += (s, e) => { CariObat(this.txtCariObat.Text.Trim()); };
            
            // F1 opens the picker with an empty keyword, which lists up to 50 active items. It
            // does this only while the input panel is showing.
            this.KeyDown += (s, e) => { if (e.KeyCode == Keys.F1 && pnlInput.Visible) { e.Handled = true; CariObat(""); } };
            
            this.dgvDetail.CellValueChanged += DgvDetail_CellValueChanged;
            // Commits the edited value as soon as the cell turns dirty. CellValueChanged then
            // fires right away, so the subtotal and total update without waiting for the user to
            // leave the cell.
            this.dgvDetail.CurrentCellDirtyStateChanged += (s, e) => { if (dgvDetail.IsCurrentCellDirty) dgvDetail.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            this.dgvDetail.EditingControlShowing += DgvDetail_EditingControlShowing;
            this.dgvDetail.CellClick += DgvDetail_CellClick;
            
            this.btnDownloadTemplate.Click += BtnDownloadTemplate_Click;
            this.btnImportExcel.Click += BtnImportExcel_Click;

            // The floating expiry picker writes its date back both when its calendar closes and
            // when it loses focus. simpanTanggalED ignores the second call.
            this.dtpGridED.CloseUp += (s, e) => simpanTanggalED();
            this.dtpGridED.Leave += (s, e) => simpanTanggalED();
        }

        /// <summary>
        /// Gives each of the three bordered text-box panels a rounded outline drawn in its Paint
        /// handler: blue and 2 px while its text box has focus, grey and 1 px otherwise. GotFocus
        /// and LostFocus invalidate the panel so the outline repaints. Clicking the panel's margin
        /// moves focus into the text box. A panel with no TextBox child gets no handlers at all.
        /// </summary>
        private void SetupModernPanels()
        {
            Panel[] searchPanels = { pnlBorderCari, pnlBorderNoBukti, pnlBorderCariObat };
            foreach (var pnl in searchPanels)
            {
                var txt = pnl.Controls.OfType<TextBox>().FirstOrDefault();
                if (txt != null)
                {
                    pnl.Paint += (s, e) => {
                        e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        e.Graphics.Clear(Color.White);
                        
                        Color borderColor = txt.Focused ? Color.FromArgb(41, 128, 185) : Color.FromArgb(204, 204, 204);
                        int borderWidth = txt.Focused ? 2 : 1;
                        
                        using (GraphicsPath path = new GraphicsPath())
                        {
                            int r = 8;
                            // The rectangle is inset 1 px at the top-left and 3 px at the right
                            // and bottom, so a 2 px pen stays inside the panel. A 250x40 panel
                            // gives a rectangle from (1,1) sized 246x36. Arcs in 8 px corner
                            // squares are joined by CloseFigure into one rounded outline.
                            Rectangle rect = new Rectangle(1, 1, pnl.Width - 4, pnl.Height - 4);
                            path.AddArc(rect.X, rect.Y, r, r, 180, 90);
                            path.AddArc(rect.Right - r, rect.Y, r, r, 270, 90);
                            path.AddArc(rect.Right - r, rect.Bottom - r, r, r, 0, 90);
                            path.AddArc(rect.X, rect.Bottom - r, r, r, 90, 90);
                            path.CloseFigure();
                            
                            using (Pen pen = new Pen(borderColor, borderWidth))
                            {
                                e.Graphics.DrawPath(pen, path);
                            }
                        }
                    };
                    
                    txt.GotFocus += (s, e) => pnl.Invalidate();
                    txt.LostFocus += (s, e) => pnl.Invalidate();
                    pnl.Click += (s, e) => txt.Focus();
                }
            }
        }

        /// <summary>
        /// Runs once when the form loads. It hooks the border painting, makes sure both document
        /// tables exist, and only then builds the grid columns and fetches the first page. This
        /// order matters because TarikSemuaDataTabel and the paint handlers look columns up by
        /// name.
        /// </summary>
        private void Frm_SaldoAwal_Load(object sender, EventArgs e)
        {
            SetupModernPanels();
            // CREATE TABLE IF NOT EXISTS leaves existing tables untouched. NoBukti is UNIQUE on
            // the header table, so a duplicate number also fails at insert time. Detail rows link
            // to their header by the NoBukti text, not by SAID.
            DatabaseHelper.ExecuteNonQuery(@"
                CREATE TABLE IF NOT EXISTS SaldoAwal (
                    SAID SERIAL PRIMARY KEY, NoBukti VARCHAR(100) UNIQUE,
                    Tanggal TIMESTAMP, TotalAset NUMERIC, UserID INTEGER DEFAULT 1
                );
                CREATE TABLE IF NOT EXISTS SaldoAwalDetail (
                    SADetailID SERIAL PRIMARY KEY, NoBukti VARCHAR(100), ItemID INTEGER,
                    No_Batch VARCHAR(100), Tanggal_Expired DATE, Qty NUMERIC,
                    HPP_Satuan NUMERIC, Subtotal NUMERIC
                );
            ");

            SetupGridRiwayat();
            SetupGridDetail();
            
            HitungUkuranPaginasi();
            TarikSemuaDataTabel(""); 
            KunciWarnaHeader();
        }

        /// <summary>
        /// A plain number in the current culture, as a numeric cell value's ToString() gives, is
        /// read as it is: an imported qty of 2.5 stays 2.5. Any other text keeps digits only, so
        /// "1.500" and "1,500" both become 1500. Empty or digit-free text gives 0.
        /// </summary>
        private double CleanToDouble(string teks) {
            if (string.IsNullOrWhiteSpace(teks)) return 0;
            // NumberStyles.Float accepts a sign, decimal mark and exponent but no group separator.
            // Text that uses the current culture's group separator therefore fails here and falls
            // through to the digit-only path.
            if (double.TryParse(teks, NumberStyles.Float, CultureInfo.CurrentCulture, out double v)) return v;
            // Fallback path: every non-digit is dropped, including any sign or decimal mark.
            string murni = new string(teks.Where(char.IsDigit).ToArray());
            return !string.IsNullOrEmpty(murni) ? Convert.ToDouble(murni) : 0;
        }
        
        /// <summary>
        /// Blocks every typed character except digits and control keys such as Backspace. The Qty
        /// and HPP editors therefore accept neither a decimal mark nor a minus sign from the
        /// keyboard.
        /// </summary>
        private void Numeric_KeyPress(object sender, KeyPressEventArgs e) {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) e.Handled = true;
        }

        /// <summary>
        /// Sums the SUBTOTAL cells of all detail rows through CleanToDouble, so an empty cell
        /// counts as 0. The sum is shown with invariant N0 grouping: 1234567 appears as 1,234,567.
        /// </summary>
        private void HitungUlangTotal() {
            double total = 0;
            foreach (DataGridViewRow row in dgvDetail.Rows) total += CleanToDouble(row.Cells["SUBTOTAL"].Value?.ToString());
            lblGrandTotal.Text = "Total Aset: Rp " + total.ToString("N0", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Switches the input panel between editing and read-only display. It hides the posting
        /// button and disables the number, date, product search and Excel buttons. Column flags are
        /// set for BATCH, ED, QTY and HPP only. The Contains checks skip any column that does not
        /// exist yet.
        /// </summary>
        private void AturModeInput(bool readOnly) {
            isViewMode = readOnly;
            btnSimpan.Visible = !readOnly;
            txtNoBukti.Enabled = !readOnly; dtpTanggal.Enabled = !readOnly;
            txtCariObat.Enabled = !readOnly; btnCariObat.Enabled = !readOnly;
            btnImportExcel.Enabled = !readOnly; btnDownloadTemplate.Enabled = !readOnly;
            dgvDetail.ReadOnly = readOnly; 
            if (dgvDetail.Columns.Contains("BATCH")) dgvDetail.Columns["BATCH"].ReadOnly = readOnly;
            if (dgvDetail.Columns.Contains("ED")) dgvDetail.Columns["ED"].ReadOnly = readOnly;
            if (dgvDetail.Columns.Contains("QTY")) dgvDetail.Columns["QTY"].ReadOnly = readOnly;
            if (dgvDetail.Columns.Contains("HPP")) dgvDetail.Columns["HPP"].ReadOnly = readOnly;
        }

        /// <summary>
        /// Puts back the fixed light-grey and white surfaces, the title texts and fonts, the header
        /// icons and the button styles. It is called on show, activate, deactivate, resize and
        /// whenever the form returns to the history list.
        /// </summary>
        public void KunciWarnaHeader()
        {
            Color bgLight = Color.FromArgb(243, 244, 246);
            this.BackColor = bgLight; pnlMain.BackColor = bgLight; pnlRiwayat.BackColor = bgLight; pnlInput.BackColor = bgLight;
            cardRiwayat.BackColor = Color.White; cardInput.BackColor = Color.White; 
            dgvData.BackgroundColor = Color.White; dgvDetail.BackgroundColor = Color.White; 
            pnlFooter.BackColor = Color.FromArgb(248, 249, 250);

            pnlWrapCari.BackColor = bgLight; pnlBorderCari.BackColor = Color.White;
            pnlBorderNoBukti.BackColor = Color.White; pnlBorderCariObat.BackColor = Color.White;

            // The leading spaces move the title text right, past the icon, which is also aligned
            // middle-left.
            lblTitleRiwayat.Text = "         Riwayat Saldo Awal";
            lblTitleRiwayat.Font = new Font("Roboto", 18f, FontStyle.Bold);
            lblTitleRiwayat.TextAlign = ContentAlignment.MiddleLeft;
            lblTitleRiwayat.ImageAlign = ContentAlignment.MiddleLeft;
            
            lblTitleInput.Text = "         Input Saldo Awal";
            lblTitleInput.Font = new Font("Roboto", 18f, FontStyle.Bold);
            lblTitleInput.TextAlign = ContentAlignment.MiddleLeft;
            lblTitleInput.ImageAlign = ContentAlignment.MiddleLeft;

            // Icons come from an Icons folder next to the executable and are copied into 48x48
            // bitmaps. The `using` disposes the image loaded from file right away, so the file is
            // not held open. The replaced bitmap is disposed after the new one is assigned. A
            // missing file is skipped, and any load error is swallowed, leaving the earlier icon
            // in place.
            try {
                string dir = System.IO.Path.Combine(Application.StartupPath, "Icons");
                string p1 = System.IO.Path.Combine(dir, "icon_riwayatso.png");
                if (System.IO.File.Exists(p1))
                    using (Image sumberIcon = Image.FromFile(p1))
                    {
                        Image iconLama = lblTitleRiwayat.Image;
                        lblTitleRiwayat.Image = new Bitmap(sumberIcon, new Size(48, 48));
                        if (iconLama != null) iconLama.Dispose();
                    }
                string p2 = System.IO.Path.Combine(dir, "icon_masterbarang.png");
                if (System.IO.File.Exists(p2))
                    using (Image sumberIcon = Image.FromFile(p2))
                    {
                        Image iconLama = lblTitleInput.Image;
                        lblTitleInput.Image = new Bitmap(sumberIcon, new Size(48, 48));
                        if (iconLama != null) iconLama.Dispose();
                    }
            } catch { }

            btnTambahDoc.Type = MaterialButton.MaterialButtonType.Contained; 
            btnSimpan.Type = MaterialButton.MaterialButtonType.Contained; 
            btnBatal.Type = MaterialButton.MaterialButtonType.Outlined; 
            btnKembali.Type = MaterialButton.MaterialButtonType.Outlined;
        }

        /// <summary>
        /// Rebuilds the history grid with five columns. TarikSemuaDataTabel fills the three text
        /// columns positionally in the order NoBukti, Tanggal, TotalAset. DgvDataRiwayat_CellClick
        /// handles the LIHAT and HAPUS button columns. AllowUserToAddRows is off, so every row is a
        /// real document.
        /// </summary>
        private void SetupGridRiwayat() {
            dgvData.Columns.Clear(); dgvData.AutoGenerateColumns = false;
            dgvData.AllowUserToAddRows = false; dgvData.ReadOnly = true;
            dgvData.BorderStyle = BorderStyle.None; dgvData.BackgroundColor = Color.White;
            dgvData.EnableHeadersVisualStyles = false;
            // DisableResizing fixes the header at exactly 45 px, and the row template below is 42
            // px. HitungUkuranPaginasi reads the header height and divides by 42, so both values
            // feed the page size.
            dgvData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvData.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            
            dgvData.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56); 
            dgvData.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgvData.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 11F, FontStyle.Bold);
            dgvData.ColumnHeadersHeight = 45;
            dgvData.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            dgvData.DefaultCellStyle.SelectionBackColor = Color.FromArgb(230, 240, 250); 
            dgvData.DefaultCellStyle.SelectionForeColor = Color.Black;
            dgvData.DefaultCellStyle.Font = new Font("Segoe UI", 10F); 
            dgvData.RowTemplate.Height = 42; 
            dgvData.RowHeadersVisible = false;

            dgvData.Columns.Add("NoBukti", "Nomor Bukti");
            dgvData.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvData.Columns.Add("Tanggal", "Tanggal Input");
            dgvData.Columns[1].Width = 180;
            dgvData.Columns.Add("TotalAset", "Total Aset Terposting (Rp)");
            dgvData.Columns[2].Width = 250;
            dgvData.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            
            var btnLihat = new DataGridViewButtonColumn { Name = "LIHAT", HeaderText = "Lihat", Width = 65 };
            dgvData.Columns.Add(btnLihat);
            var btnHapus = new DataGridViewButtonColumn { Name = "HAPUS", HeaderText = "Hapus", Width = 65 };
            dgvData.Columns.Add(btnHapus);

            // Replaces default painting in three cases, and each branch sets Handled so the
            // standard drawing is skipped. Header cells get a faint white divider on the right,
            // except after the last column. TotalAset cells draw Rp at the left and the amount at
            // the right. LIHAT and HAPUS cells draw a rounded blue or red badge with an icon
            // instead of a stock button.
            dgvData.CellPainting += (s, e) => {
                if (e.RowIndex == -1 && e.ColumnIndex >= 0) {
                    e.PaintBackground(e.CellBounds, true);
                    e.PaintContent(e.CellBounds);
                    if (e.ColumnIndex < dgvData.Columns.Count - 1) {
                        using (Pen p = new Pen(Color.FromArgb(150, 255, 255, 255), 1)) {
                            e.Graphics.DrawLine(p, e.CellBounds.Right - 1, e.CellBounds.Top + 10, e.CellBounds.Right - 1, e.CellBounds.Bottom - 10);
                        }
                    }
                    e.Handled = true; return;
                }
                if (e.RowIndex >= 0) {
                    if (e.ColumnIndex == dgvData.Columns["TotalAset"].Index && e.Value != null) {
                        e.PaintBackground(e.CellBounds, true);
                        // Commas and dots are removed before parsing, and the number is regrouped
                        // with N0 in the current culture. If parsing still fails, the cell shows
                        // only its background and border.
                        string cleanVal = e.Value.ToString().Replace(",", "").Replace(".", "");
                        if (double.TryParse(cleanVal, out double n)) {
                            TextRenderer.DrawText(e.Graphics, "Rp", e.CellStyle.Font, new Rectangle(e.CellBounds.X + 6, e.CellBounds.Y, 30, e.CellBounds.Height), Color.Black, TextFormatFlags.VerticalCenter);
                            TextRenderer.DrawText(e.Graphics, n.ToString("N0"), e.CellStyle.Font, new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 6, e.CellBounds.Height), Color.Black, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
                        }
                        e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                        e.Handled = true; return;
                    }
                    if (e.ColumnIndex == dgvData.Columns["LIHAT"].Index || e.ColumnIndex == dgvData.Columns["HAPUS"].Index) {
                        e.PaintBackground(e.CellBounds, true);
                        // The badge is inset 8 px on each side and 9 px at top and bottom. A 65x42
                        // cell therefore gives a 49x24 badge, rounded with arcs in 4 px corner
                        // squares.
                        Rectangle r = new Rectangle(e.CellBounds.X + 8, e.CellBounds.Y + 9, e.CellBounds.Width - 16, e.CellBounds.Height - 18);
                        Color c = e.ColumnIndex == dgvData.Columns["LIHAT"].Index ? Color.FromArgb(52, 152, 219) : Color.FromArgb(220, 53, 69);
                        string icon = e.ColumnIndex == dgvData.Columns["LIHAT"].Index ? "🔍" : "🗑️";
                        using (GraphicsPath path = new GraphicsPath()) {
                            int rs = 4; path.AddArc(r.X, r.Y, rs, rs, 180, 90); path.AddArc(r.Right - rs, r.Y, rs, rs, 270, 90); path.AddArc(r.Right - rs, r.Bottom - rs, rs, rs, 0, 90); path.AddArc(r.X, r.Bottom - rs, rs, rs, 90, 90); path.CloseFigure();
                            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                            using (SolidBrush b = new SolidBrush(c)) e.Graphics.FillPath(b, path);
                        }
                        TextRenderer.DrawText(e.Graphics, icon, new Font("Segoe UI Emoji", 9F), r, Color.White, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
                        e.Paint(e.CellBounds, DataGridViewPaintParts.Border); e.Handled = true;
                    }
                }
            };
        }

        /// <summary>
        /// Builds the nine detail columns in the exact order that MasukkanKeGrid, the Excel import
        /// and the LIHAT loader pass values to Rows.Add: ITEMID, KODE, NAMA, KEMASAN, BATCH, ED,
        /// QTY, HPP, SUBTOTAL. Reordering them shifts every positional add. ITEMID stays hidden but
        /// holds the key that posting converts to an integer.
        /// </summary>
        private void SetupGridDetail() {
            dgvDetail.Columns.Clear(); dgvDetail.AutoGenerateColumns = false; dgvDetail.AllowUserToAddRows = false;
            dgvDetail.EnableHeadersVisualStyles = false; dgvDetail.RowHeadersVisible = false;
            dgvDetail.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56); 
            dgvDetail.ColumnHeadersDefaultCellStyle.ForeColor = Color.White; 
            dgvDetail.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 11F, FontStyle.Bold);
            dgvDetail.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvDetail.ColumnHeadersHeight = 50;
            dgvDetail.RowTemplate.Height = 45; dgvDetail.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvDetail.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            dgvDetail.GridColor = Color.FromArgb(230, 230, 230); 
            dgvDetail.DefaultCellStyle.Font = new Font("Segoe UI", 10F);
            dgvDetail.DefaultCellStyle.SelectionBackColor = Color.FromArgb(230, 240, 250);
            dgvDetail.DefaultCellStyle.SelectionForeColor = Color.Black;
            // EditOnEnter starts editing as soon as a cell becomes current. When CariObat or
            // MasukkanKeGrid moves to a QTY cell, typing goes straight into it.
            dgvDetail.EditMode = DataGridViewEditMode.EditOnEnter; 

            dgvDetail.Columns.Add("ITEMID", "ID"); dgvDetail.Columns["ITEMID"].Visible = false;
            
            dgvDetail.Columns.Add("KODE", "Kode"); dgvDetail.Columns["KODE"].ReadOnly = true; dgvDetail.Columns["KODE"].Width = 90;
            dgvDetail.Columns.Add("NAMA", "Nama Obat"); dgvDetail.Columns["NAMA"].ReadOnly = true; dgvDetail.Columns["NAMA"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvDetail.Columns.Add("KEMASAN", "Satuan"); dgvDetail.Columns["KEMASAN"].ReadOnly = true; dgvDetail.Columns["KEMASAN"].Width = 80;
            
            dgvDetail.Columns.Add("BATCH", "No Batch (Opsional)"); dgvDetail.Columns["BATCH"].Width = 140;
            dgvDetail.Columns.Add("ED", "Expired Date (Opsional)"); dgvDetail.Columns["ED"].Width = 150;
            // ED is read-only, so dates only arrive through the floating dtpGridED picker that
            // DgvDetail_CellClick opens. Assigning Value from code still works on a read-only
            // cell.
            dgvDetail.Columns["ED"].ReadOnly = true; dgvDetail.Columns["ED"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            
            dgvDetail.Columns.Add("QTY", "Qty"); dgvDetail.Columns["QTY"].Width = 80; dgvDetail.Columns["QTY"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; dgvDetail.Columns["QTY"].DefaultCellStyle.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            dgvDetail.Columns.Add("HPP", "HPP Satuan"); dgvDetail.Columns["HPP"].Width = 110; dgvDetail.Columns["HPP"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns.Add("SUBTOTAL", "Subtotal"); dgvDetail.Columns["SUBTOTAL"].ReadOnly = true; dgvDetail.Columns["SUBTOTAL"].Width = 120; dgvDetail.Columns["SUBTOTAL"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; dgvDetail.Columns["SUBTOTAL"].DefaultCellStyle.BackColor = Color.FromArgb(240, 255, 240);

            // Converts text typed into QTY or HPP to a double through CleanToDouble before it is
            // stored. The cell then holds a number, and empty input becomes 0.
            dgvDetail.CellParsing += (s, e) => { 
                if (e.ColumnIndex == dgvDetail.Columns["QTY"].Index || e.ColumnIndex == dgvDetail.Columns["HPP"].Index) {
                    if (e.Value != null) { e.Value = CleanToDouble(e.Value.ToString()); e.ParsingApplied = true; }
                }
            };
            dgvDetail.CellPainting += DgvDetail_CellPainting;
        }

        /// <summary>
        /// Rows per page is the grid height minus the 45 px header, divided by the 42 px row
        /// height. A 550 px grid gives (550 - 45) / 42 = 12 rows. If 42 px or less remains, for
        /// example while the form is tiny, pageSize keeps its previous value.
        /// </summary>
        private void HitungUkuranPaginasi()
        {
            int headerHeight = this.dgvData.ColumnHeadersHeight;
            int availableHeight = dgvData.Height - headerHeight;
            if (availableHeight > 42) { pageSize = availableHeight / 42; if (pageSize < 1) pageSize = 1; }
        }

        /// <summary>
        /// Stops itself so each pause runs one search. The text is passed untrimmed, unlike the
        /// Enter path.
        /// </summary>
        private void SearchTimer_Tick(object sender, EventArgs e) { searchTimer.Stop(); TarikSemuaDataTabel(txtCari.Text); }

        /// <summary>
        /// Reloads one history page. It counts the matching documents, recomputes the page size,
        /// clamps the current page, fetches that page newest first with LIMIT and OFFSET, and
        /// refills dgvData and the three pager labels. The keyword matches anywhere in NoBukti
        /// without regard to case (ILIKE), with single quotes doubled inside the literal.
        /// </summary>
        private void TarikSemuaDataTabel(string keyword = "")
        {
            // The search placeholder must never become a filter, so it counts as no keyword.
            if (keyword == "🔍 Cari Nomor Bukti / Tanggal...") keyword = "";
            string whereQuery = "1=1";
            if (!string.IsNullOrEmpty(keyword)) whereQuery += $" AND (NoBukti ILIKE '%{keyword.Replace("'", "''")}%')";

            DataTable dtCount = DatabaseHelper.ExecuteQuery($"SELECT COUNT(*) FROM SaldoAwal WHERE {whereQuery}");
            totalRecords = dtCount.Rows.Count > 0 ? Convert.ToInt32(dtCount.Rows[0][0]) : 0;
            
            HitungUkuranPaginasi();
            int totalPages = (int)Math.Ceiling(totalRecords / (double)pageSize);
            // Clamping happens after the count. If a search shrinks the results from 5 pages to 2
            // while page 4 is showing, page 2 is shown. With no rows totalPages is 0, the first
            // check is skipped, and the second one keeps page 1.
            if (currentPage > totalPages && totalPages > 0) currentPage = totalPages;
            if (currentPage < 1) currentPage = 1;

            // The offset is the number of rows skipped before the page. Page 3 at 12 rows per page
            // gives offset 24, so rows 25 to 36 are fetched.
            int offset = (currentPage - 1) * pageSize;
            if (offset < 0) offset = 0;

            string sqlData = $@"SELECT NoBukti, Tanggal, TotalAset 
                                FROM SaldoAwal 
                                WHERE {whereQuery}
                                ORDER BY Tanggal DESC 
                                LIMIT {pageSize} OFFSET {offset}";
            
            dtLengkap = DatabaseHelper.ExecuteQuery(sqlData);
            
            // The grid is cleared before the early return below, so an empty result leaves an
            // empty grid and fixed labels.
            dgvData.Rows.Clear();

            if (totalRecords == 0) {
                lblDari.Text = "dari 1"; txtHalaman.Text = "1"; lblPaginationInfo.Text = "Menampilkan 0 dokumen"; return;
            }

            // startRecord is zero-based, and the label adds 1. Page 3 of 30 records at 12 per page
            // returns 6 rows, so the label reads 25-30 of 30.
            int startRecord = ((currentPage - 1) * pageSize);
            int endRecord = startRecord + dtLengkap.Rows.Count;

            for (int i = 0; i < dtLengkap.Rows.Count; i++) {
                DataRow r = dtLengkap.Rows[i]; 
                DateTime dt = Convert.ToDateTime(r["Tanggal"]);
                // Tanggal is shown as day, short month name, year, hour and minute. TotalAset goes
                // in as a double, which the CellPainting handler formats.
                int rowIdx = dgvData.Rows.Add(r["NoBukti"], dt.ToString("dd-MMM-yyyy HH:mm"), Convert.ToDouble(r["TotalAset"]));
                
                // Rows alternate grey and white by their position within the page.
                if (i % 2 == 0) {
                    dgvData.Rows[rowIdx].DefaultCellStyle.BackColor = Color.FromArgb(245, 245, 245);
                } else {
                    dgvData.Rows[rowIdx].DefaultCellStyle.BackColor = Color.White;
                }
            }

            txtHalaman.Text = currentPage.ToString();
            lblDari.Text = "dari " + (totalPages == 0 ? 1 : totalPages).ToString();
            lblPaginationInfo.Text = $"Menampilkan {startRecord + 1}-{endRecord} dari {totalRecords} dokumen";
        }

        /// <summary>
        /// Opens an empty input panel for a new document. It switches to editing mode and clears
        /// editNoBukti so posting checks the number for duplicates. It then suggests the next
        /// number, sets the current time, resets the product box placeholder, clears the cart and
        /// total, and swaps the panels.
        /// </summary>
        private void BtnTambahDoc_Click(object sender, EventArgs e) { 
            AturModeInput(false); 
            editNoBukti = ""; 
            txtNoBukti.Text = GenerateNomorBukti(); 
            dtpTanggal.Value = DateTime.Now;
            txtCariObat.Text = "🔍 Scan Barcode / Ketik Nama Obat (ENTER)"; txtCariObat.ForeColor = Color.Gray;
            dgvDetail.Rows.Clear(); HitungUlangTotal(); 
            pnlRiwayat.Visible = false; pnlInput.Visible = true; pnlInput.BringToFront(); 
            txtCariObat.Focus(); 
        }
        
        /// <summary>
        /// Returns to the history list and reloads it unfiltered. The cart is left as it is until
        /// Tambah or LIHAT clears it. BtnSimpan_Click also comes here through PerformClick after a
        /// successful posting.
        /// </summary>
        private void BtnBatal_Click(object sender, EventArgs e) { 
            pnlInput.Visible = false; pnlRiwayat.Visible = true; TarikSemuaDataTabel(""); KunciWarnaHeader(); 
        }

        /// <summary>
        /// Turns typed or scanned text into a cart row. Empty text or the placeholder opens the
        /// picker unfiltered. A code already in the cart only moves focus to that row's QTY.
        /// Otherwise an exact match on Kode_Barang or Barcode_SKU among active items is added
        /// directly. If nothing matches exactly, the picker opens filtered by the text.
        /// </summary>
        private void CariObat(string keyword) {
            if (keyword == "🔍 Scan Barcode / Ketik Nama Obat (ENTER)") keyword = "";
            if (string.IsNullOrEmpty(keyword)) { PopUpPilihObat(""); return; }
            bool cocok = false;
            // The in-cart check compares only against KODE. A barcode for an item that is already
            // in the cart goes on to the database lookup, and MasukkanKeGrid then finds the row by
            // ItemID and focuses it.
            foreach (DataGridViewRow row in this.dgvDetail.Rows) if (row.Cells["KODE"].Value?.ToString() == keyword) { this.dgvDetail.CurrentCell = row.Cells["QTY"]; this.dgvDetail.Focus(); cocok = true; break; }
            if (!cocok) { 
                string kataAman = keyword.Replace("'", "''");
                var dtCek = DatabaseHelper.ExecuteQuery($@"SELECT ItemID, Kode_Barang, Nama_Barang, Kemasan_Jual, Harga_Modal_Average 
                                FROM Items WHERE Is_Active = 1 AND (Kode_Barang = '{kataAman}' OR Barcode_SKU = '{kataAman}') LIMIT 1"); 
                if (dtCek.Rows.Count > 0) { MasukkanKeGrid(dtCek.Rows[0]); txtCariObat.Clear(); } 
                else PopUpPilihObat(keyword); 
            } 
            else { txtCariObat.Clear(); txtCariObat.Focus(); }
        }

        /// <summary>
        /// Builds a modal picker at run time. Its search box runs a 300 ms debounced query for up
        /// to 50 active items whose name or code contains the text, and the ItemID and average-cost
        /// columns are hidden. Enter or a double-click on a row closes the dialog and adds the
        /// item. Down arrow moves from the box into the grid. Esc or the close button closes
        /// without adding.
        /// </summary>
        private void PopUpPilihObat(string keyword) {
            Form fCari = new Form { Width = 800, Height = 450, Text = "Pilih Obat (Enter / Klik 2x)", StartPosition = FormStartPosition.CenterScreen };
            Panel pnlTop = new Panel { Height = 50, Dock = DockStyle.Top, Padding = new Padding(10) };
            TextBox txtSearch = new TextBox { Font = new Font("Segoe UI", 14), Left = 10, Top = 10, Width = 660 };
            Button btnTutup = new Button { Text = "TUTUP (ESC)", Left = 680, Top = 8, Width = 90, Height = 30, BackColor = Color.LightGray };
            pnlTop.Controls.Add(txtSearch); pnlTop.Controls.Add(btnTutup);
            DataGridView dgv = new DataGridView { Dock = DockStyle.Fill, SelectionMode = DataGridViewSelectionMode.FullRowSelect, ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, BackgroundColor = Color.White };
            fCari.Controls.Add(dgv); fCari.Controls.Add(pnlTop);
            
            btnTutup.Click += (s, e) => fCari.Close();
            txtSearch.Text = keyword;
            
            Action<string> loadData = (k) => { 
                string kAman = (k ?? "").Replace("'", "''");
                string sql = $@"SELECT ItemID, Kode_Barang, Nama_Barang, Kemasan_Jual, Stok_Total, Harga_Modal_Average 
                                FROM Items WHERE Is_Active = 1 AND (Nama_Barang ILIKE '%{kAman}%' OR Kode_Barang ILIKE '%{kAman}%') LIMIT 50";
                // A query error is swallowed and leaves the previous results in the grid.
                try { dgv.DataSource = DatabaseHelper.ExecuteQuery(sql); 
                      if (dgv.Columns.Contains("ItemID")) dgv.Columns["ItemID"].Visible = false; 
                      if (dgv.Columns.Contains("Harga_Modal_Average")) dgv.Columns["Harga_Modal_Average"].Visible = false; } catch { }
            };
            
            System.Windows.Forms.Timer tmr = new System.Windows.Forms.Timer { Interval = 300 }; 
            tmr.Tick += (s, ev) => { tmr.Stop(); loadData(txtSearch.Text); }; 
            // Each keystroke restarts the 300 ms timer, so only the text at the end of a pause is
            // queried.
            txtSearch.TextChanged += (s, ev) => { tmr.Stop(); tmr.Start(); }; 
            
            // DataBoundItem is a DataRowView over the table that loadData fetched. Its Row
            // therefore carries every column MasukkanKeGrid reads, including the hidden
            // Harga_Modal_Average.
            dgv.KeyDown += (s, ev) => { if (ev.KeyCode == Keys.Return && dgv.SelectedRows.Count > 0) { ev.Handled = true; fCari.DialogResult = DialogResult.OK; fCari.Close(); MasukkanKeGrid(((DataRowView)dgv.SelectedRows[0].DataBoundItem).Row); } }; 
            dgv.DoubleClick += (s, ev) => { if (dgv.SelectedRows.Count > 0) { fCari.DialogResult = DialogResult.OK; fCari.Close(); MasukkanKeGrid(((DataRowView)dgv.SelectedRows[0].DataBoundItem).Row); } };
            txtSearch.KeyDown += (s, ev) => { if (ev.KeyCode == Keys.Down) dgv.Focus(); };
            
            // The first query runs here with the passed keyword. The search text was set before
            // TextChanged was hooked, so the timer has not also started.
            fCari.Load += (s, ev) => { loadData(keyword); txtSearch.Focus(); txtSearch.SelectAll(); }; 
            fCari.KeyDown += (s, ev) => { if (ev.KeyCode == Keys.Escape) fCari.Close(); }; 
            // KeyPreview lets the form see Esc first while the box or the grid holds focus.
            fCari.KeyPreview = true; 
            fCari.ShowDialog();
            // However the dialog was closed, the product box is emptied and refocused for the next
            // scan.
            txtCariObat.Clear(); txtCariObat.Focus();
        }
        
        /// <summary>
        /// An item already in the cart is not added twice; focus moves to its Qty cell instead. A
        /// new row starts with qty 1, and with the item's average cost in whole rupiah as both HPP and
        /// subtotal.
        /// </summary>
        private void MasukkanKeGrid(DataRow r) {
            string id = r["ItemID"].ToString();
            foreach (DataGridViewRow row in dgvDetail.Rows) { 
                if (row.Cells["ITEMID"].Value?.ToString() == id) { dgvDetail.CurrentCell = row.Cells["QTY"]; dgvDetail.Focus(); return; } 
            }
            // A NULL average cost gives an HPP of 0, which posting refuses until the cell is
            // edited. Math.Round uses banker's rounding by default: 1234.6 gives 1235, while
            // 1234.5 gives 1234.
            double hpp = r["Harga_Modal_Average"] != DBNull.Value ? Math.Round(Convert.ToDouble(r["Harga_Modal_Average"])) : 0;
            // BATCH and ED start as empty strings. Posting later stores a dash and a far-future
            // default expiry for them.
            dgvDetail.Rows.Add(id, r["Kode_Barang"], r["Nama_Barang"], r["Kemasan_Jual"], "", "", 1, hpp, hpp); 
            HitungUlangTotal();
        }

        /// <summary>
        /// Writes an .xlsx template whose columns line up with what BtnImportExcel_Click reads:
        /// column 1 code, 5 batch, 6 expiry, 7 qty and 8 HPP. Columns 2 to 4 are only for
        /// reference. Every active item is listed by name with qty 0 and its current average cost,
        /// and the editable cells are shaded. Rows left at qty 0 still import, but posting refuses
        /// them until they are filled or removed.
        /// </summary>
        private void BtnDownloadTemplate_Click(object sender, EventArgs e) {
            using (SaveFileDialog sfd = new SaveFileDialog { Filter = "Excel Workbook|*.xlsx", FileName = "Template_Saldo_Awal.xlsx" }) {
                if (sfd.ShowDialog() == DialogResult.OK) {
                    try {
                        using (XLWorkbook wb = new XLWorkbook()) {
                            var ws = wb.Worksheets.Add("SaldoAwal");
                            string[] headers = { "Kode Obat (*)", "Barcode", "Nama Obat", "Satuan", "No Batch (Opsional)", "Expired Date (yyyy-mm-dd)", "Qty Saldo Awal (*)", "HPP Satuan (*)" };
                            for(int i=0; i<headers.Length; i++) {
                                ws.Cell(1, i+1).Value = headers[i];
                                ws.Cell(1, i+1).Style.Font.Bold = true;
                                ws.Cell(1, i+1).Style.Fill.BackgroundColor = XLColor.FromArgb(44, 51, 56);
                                ws.Cell(1, i+1).Style.Font.FontColor = XLColor.White;
                            }
                            DataTable dtMaster = DatabaseHelper.ExecuteQuery("SELECT Kode_Barang, Barcode_SKU, Nama_Barang, Kemasan_Jual, Harga_Modal_Average FROM Items WHERE Is_Active = 1 ORDER BY Nama_Barang ASC");
                            for (int i=0; i<dtMaster.Rows.Count; i++) {
                                DataRow r = dtMaster.Rows[i];
                                ws.Cell(i+2, 1).Value = r["Kode_Barang"].ToString();
                                ws.Cell(i+2, 2).Value = r["Barcode_SKU"].ToString();
                                ws.Cell(i+2, 3).Value = r["Nama_Barang"].ToString();
                                ws.Cell(i+2, 4).Value = r["Kemasan_Jual"].ToString();
                                ws.Cell(i+2, 5).Value = ""; 
                                ws.Cell(i+2, 6).Value = ""; 
                                ws.Cell(i+2, 7).Value = 0;  
                                ws.Cell(i+2, 8).Value = Convert.ToDouble(r["Harga_Modal_Average"]);
                                ws.Cell(i+2, 5).Style.Fill.BackgroundColor = XLColor.LightYellow;
                                ws.Cell(i+2, 6).Style.Fill.BackgroundColor = XLColor.LightYellow;
                                ws.Cell(i+2, 7).Style.Fill.BackgroundColor = XLColor.LightYellow;
                                ws.Cell(i+2, 8).Style.Fill.BackgroundColor = XLColor.LightYellow;
                            }
                            ws.Columns().AdjustToContents();
                            wb.SaveAs(sfd.FileName);
                            MessageBox.Show("Template Saldo Awal berhasil diunduh!\nJika 1 obat punya 2 Batch, silakan copy baris obat tersebut menjadi 2 baris di Excel.", "Sukses", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    } catch (Exception ex) { MessageBox.Show("Gagal: " + ex.Message); }
                }
            }
        }

        /// <summary>
        /// Replaces the whole cart with rows from the first sheet of the chosen workbook. The
        /// workbook and the active-item list load on a worker thread. The loop that adds grid rows
        /// runs inside Invoke, on the UI thread. The header row is skipped, and so are rows with no
        /// code or qty. Rows whose qty or HPP does not parse, or whose code is not an active item,
        /// are dropped without notice.
        /// </summary>
        private async void BtnImportExcel_Click(object sender, EventArgs e) {
            using (OpenFileDialog ofd = new OpenFileDialog { Filter = "Excel Workbook|*.xlsx", Title = "Pilih File Excel Saldo Awal" }) {
                if (ofd.ShowDialog() == DialogResult.OK) {
                    progressBarSave.Visible = true;
                    btnImportExcel.Enabled = false;
                    // The invoked delegate writes this count. Invoke waits until that delegate
                    // finishes, so the value is final by the time the await resumes and the
                    // message reads it.
                    int addedCount = 0;
                    
                    await Task.Run(() => {
                        try {
                            using (XLWorkbook wb = new XLWorkbook(ofd.FileName)) {
                                var ws = wb.Worksheet(1);
                                // RowsUsed yields only non-empty rows of the used range, and
                                // Skip(1) drops the header. A completely empty sheet has no used
                                // range, and the resulting exception is shown by the catch below.
                                var rows = ws.RangeUsed().RowsUsed().Skip(1);
                                
                                DataTable dtMaster = DatabaseHelper.ExecuteQuery("SELECT ItemID, Kode_Barang, Nama_Barang, Kemasan_Jual FROM Items WHERE Is_Active = 1");
                                
                                this.Invoke(new MethodInvoker(() => {
                                    dgvDetail.SuspendLayout();
                                    // The cart is cleared only after the workbook has opened and
                                    // the item list has loaded. A file that fails before this
                                    // point leaves the existing cart as it was.
                                    dgvDetail.Rows.Clear();
                                    
                                    foreach (var row in rows) {
                                        string kode = row.Cell(1).GetString().Trim();
                                        string batch = row.Cell(5).GetString().Trim();
                                        string ed = row.Cell(6).GetString().Trim();
                                        string qtyStr = row.Cell(7).GetString().Trim();
                                        string hppStr = row.Cell(8).GetString().Trim();
                                        
                                        if (string.IsNullOrEmpty(kode) || string.IsNullOrEmpty(qtyStr)) continue;
                                        
                                        // Both values are parsed in the current culture. An empty
                                        // HPP cell fails to parse and drops the row even when the
                                        // qty is set.
                                        if (double.TryParse(qtyStr, out double q) && double.TryParse(hppStr, out double h)) {
                                            // The code is escaped by doubling single quotes for
                                            // the DataTable.Select filter. Only Kode_Barang is
                                            // matched; the barcode column is ignored. The HPP goes
                                            // in whole rupiah, as in MasukkanKeGrid.
                                            var rMaster = dtMaster.Select($"Kode_Barang = '{kode.Replace("'", "''")}'");
                                            if (rMaster.Length > 0) {
                                                var r = rMaster[0]; h = Math.Round(h);
                                                // The subtotal is computed here from qty times the
                                                // rounded HPP: qty 3 at HPP 1234.6 becomes 3 x 1235
                                                // = 3705.
                                                dgvDetail.Rows.Add(r["ItemID"].ToString(), r["Kode_Barang"], r["Nama_Barang"], r["Kemasan_Jual"], batch, ed, q, h, q * h);
                                                addedCount++;
                                            }
                                        }
                                    }
                                    dgvDetail.ResumeLayout();
                                    HitungUlangTotal();
                                }));
                            }
                        } catch (Exception ex) {
                            // The error message is marshalled to the UI thread, because a message
                            // box must not be shown from the worker thread.
                            this.Invoke(new MethodInvoker(() => MessageBox.Show(ex.Message)));
                        }
                    });
                    
                    // Runs on the UI thread once the task ends. Because every exception was caught
                    // inside the task, the controls are restored whether or not the import failed.
                    progressBarSave.Visible = false;
                    btnImportExcel.Enabled = true;
                    
                    // No message appears when nothing was added. If the file opened, the cart has
                    // still been cleared.
                    if (addedCount > 0) {
                        MessageBox.Show($"Berhasil mengimpor {addedCount} baris Saldo Awal ke keranjang.", "Impor Sukses");
                    }
                }
            }
        }

        /// <summary>
        /// Validates the cart and posts it. The checks run in this order: the pending edit is
        /// committed, the cart is not empty, the number is filled, every row has qty &gt; 0 and HPP
        /// &gt; 0, the number is unused (for new documents only), both linked accounts exist, and
        /// the user confirms. The first failing check shows a message and nothing is written.
        /// </summary>
        private void BtnSimpan_Click(object sender, EventArgs e)
        {
            // Ends the edit so the value being typed is parsed by CellParsing and stored before
            // validation reads the cells.
            if (dgvDetail.IsCurrentCellInEditMode) dgvDetail.EndEdit();

            if (dgvDetail.Rows.Count == 0) { 
                MessageBox.Show("Keranjang Saldo Awal masih kosong!", "Peringatan", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; 
            }
            if (string.IsNullOrWhiteSpace(txtNoBukti.Text)) { 
                MessageBox.Show("Nomor Bukti wajib diisi!", "Peringatan", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; 
            }
            
            foreach (DataGridViewRow row in dgvDetail.Rows) {
                double q = CleanToDouble(row.Cells["QTY"].Value?.ToString());
                double h = CleanToDouble(row.Cells["HPP"].Value?.ToString());
                string nmObat = row.Cells["NAMA"].Value?.ToString() ?? "Obat";
                
                if (q <= 0) {
                    MessageBox.Show($"Proses Ditolak!\n\nBarang '{nmObat}' memiliki Qty 0.\n\nTidak bisa menyimpan saldo awal tanpa kuantitas fisik. Silakan isi Qty di keranjang terlebih dahulu.", "Validasi Saldo Awal", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                if (h <= 0) {
                    MessageBox.Show($"Proses Ditolak!\n\nBarang '{nmObat}' memiliki Harga Modal (HPP) Rp 0.\n\nSaldo Awal WAJIB memiliki nilai HPP agar Neraca (Aset & Modal) dapat tercatat dengan benar tanpa merusak pembukuan. Silakan isi HPP di keranjang terlebih dahulu.", "Validasi Akuntansi", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            string noBukti = txtNoBukti.Text.Trim();
            // Runs only for a new document, where editNoBukti is empty. The UNIQUE column also
            // rejects a duplicate inside the transaction.
            if (string.IsNullOrEmpty(editNoBukti) && DatabaseHelper.ExecuteQuery($"SELECT NoBukti FROM SaldoAwal WHERE NoBukti = '{noBukti.Replace("'", "''")}'").Rows.Count > 0) { MessageBox.Show("Nomor Bukti sudah digunakan!"); return; }

            string akunPersediaan = "", akunModal = "";
            // Maps the two Setting_Akun transaction types to the inventory and capital account
            // codes. A query error is swallowed and leaves the codes empty, which the next check
            // reports.
            try { foreach (DataRow r in DatabaseHelper.ExecuteQuery("SELECT Jenis_Transaksi, Kode_Akun FROM Setting_Akun WHERE Jenis_Transaksi IN ('PERSEDIAAN_OBAT', 'AKUN_MODAL_AWAL')").Rows) { if (r["Jenis_Transaksi"].ToString() == "PERSEDIAAN_OBAT") akunPersediaan = r["Kode_Akun"].ToString(); if (r["Jenis_Transaksi"].ToString() == "AKUN_MODAL_AWAL") akunModal = r["Kode_Akun"].ToString(); } } catch { }
            if (string.IsNullOrEmpty(akunPersediaan) || string.IsNullOrEmpty(akunModal)) { MessageBox.Show("Akun belum lengkap di Linked Accounts!"); return; }

            if (MessageBox.Show($"Simpan dan Posting Saldo Awal?", "Konfirmasi", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            this.Cursor = Cursors.WaitCursor; double totalSaldoAwal = 0;

            using (NpgsqlConnection conn = DatabaseHelper.CreateConnection()) {
                // Everything below shares one transaction. Any exception rolls back the header,
                // details, stock, price and ledger changes together.
                using (NpgsqlTransaction tr = conn.BeginTransaction()) {
                    try {
                        using (NpgsqlCommand cmd = new NpgsqlCommand()) {
                            cmd.Connection = conn; cmd.Transaction = tr;
                            cmd.CommandText = "INSERT INTO SaldoAwal (NoBukti, Tanggal, TotalAset, UserID) VALUES (@no, @tgl, @tot, 1)";
                            // The header is inserted with TotalAset 0. The loop adds up the
                            // subtotals, and the real total is written after it.
                            cmd.Parameters.AddWithValue("@no", noBukti); cmd.Parameters.AddWithValue("@tgl", dtpTanggal.Value); cmd.Parameters.AddWithValue("@tot", 0);
                            cmd.ExecuteNonQuery();

                            foreach (DataGridViewRow row in dgvDetail.Rows) {
                                double qty = CleanToDouble(row.Cells["QTY"].Value?.ToString());
                                int itemId = Convert.ToInt32(row.Cells["ITEMID"].Value);
                                string batch = row.Cells["BATCH"].Value?.ToString() ?? "";
                                string tglExpStr = row.Cells["ED"].Value?.ToString() ?? "";
                                double hpp = CleanToDouble(row.Cells["HPP"].Value?.ToString());
                                // The subtotal is recomputed from qty times HPP instead of being
                                // read from the SUBTOTAL cell: 3 x 1235 = 3705.
                                double subtotal = qty * hpp;
                                totalSaldoAwal += subtotal;

                                if (string.IsNullOrWhiteSpace(batch)) batch = "-"; 
                                // A missing or unparsable expiry gets a far-future default.
                                // Together with the dash used for an empty batch, this means rows
                                // of one item with no batch merge into the same Item_Batches row.
                                DateTime tglExp = DateTime.TryParse(tglExpStr, out DateTime parseTgl) ? parseTgl.Date : new DateTime(2099, 12, 31);

                                cmd.CommandText = "INSERT INTO SaldoAwalDetail (NoBukti, ItemID, No_Batch, Tanggal_Expired, Qty, HPP_Satuan, Subtotal) VALUES (@dno, @diid, @dbat, @ded, @dqty, @dhpp, @dsub)";
                                cmd.Parameters.Clear();
                                cmd.Parameters.AddWithValue("@dno", noBukti); cmd.Parameters.AddWithValue("@diid", itemId);
                                cmd.Parameters.AddWithValue("@dbat", batch); cmd.Parameters.AddWithValue("@ded", NpgsqlDbType.Date, tglExp);
                                cmd.Parameters.AddWithValue("@dqty", qty); cmd.Parameters.AddWithValue("@dhpp", hpp); cmd.Parameters.AddWithValue("@dsub", subtotal);
                                cmd.ExecuteNonQuery();

                                // Adds the qty to an existing batch of the same item and
                                // overwrites its expiry and cost. In PostgreSQL, ON CONFLICT with
                                // a column list needs a unique index on (ItemID, No_Batch).
                                cmd.CommandText = @"INSERT INTO Item_Batches (ItemID, No_Batch, Tanggal_Expired, Stok_Sisa_Batch, Harga_Beli_Faktur)
                                                    VALUES (@iid, @bat, @ed, @qty, @hpp)
                                                    ON CONFLICT (ItemID, No_Batch) DO UPDATE SET 
                                                    Stok_Sisa_Batch = Item_Batches.Stok_Sisa_Batch + @qty, 
                                                    Tanggal_Expired = @ed, 
                                                    Harga_Beli_Faktur = @hpp";
                                cmd.Parameters.Clear();
                                cmd.Parameters.AddWithValue("@iid", itemId); cmd.Parameters.AddWithValue("@bat", batch);
                                cmd.Parameters.AddWithValue("@ed", NpgsqlDbType.Date, tglExp); cmd.Parameters.AddWithValue("@qty", qty); cmd.Parameters.AddWithValue("@hpp", hpp);
                                cmd.ExecuteNonQuery();

                                cmd.CommandText = $"SELECT Golongan_Obat, Konversi FROM Items WHERE ItemID = {itemId}";
                                string kategoriOb = ""; int konversiBesar = 1;
                                // Each reader is closed by its using block before the command runs
                                // again, because a connection cannot run another command while a
                                // reader is open. A NULL Konversi counts as 1.
                                using (NpgsqlDataReader r = cmd.ExecuteReader()) { if (r.Read()) { kategoriOb = r["Golongan_Obat"].ToString(); konversiBesar = r["Konversi"] != DBNull.Value ? Convert.ToInt32(r["Konversi"]) : 1; } }
                                double hJualE = 0, hJualR = 0, hJualB = 0; bool adaMargin = false;
                                if (!string.IsNullOrEmpty(kategoriOb)) {
                                    cmd.CommandText = "SELECT Margin_Ecer, Margin_Resep FROM Setting_Harga WHERE Golongan_Obat = @gol";
                                    cmd.Parameters.Clear(); cmd.Parameters.AddWithValue("@gol", kategoriOb);
                                    // Selling prices come from the category margins. With HPP
                                    // 1000, a retail margin of 20 and a prescription margin of 25:
                                    // retail is 1000 + 200 = 1200 and prescription is 1250. The
                                    // bulk price uses HPP x Konversi with the retail margin, so
                                    // Konversi 10 gives 10000 + 2000 = 12000.
                                    using (NpgsqlDataReader rM = cmd.ExecuteReader()) { if (rM.Read()) { double mE = Convert.ToDouble(rM["Margin_Ecer"]); double mR = Convert.ToDouble(rM["Margin_Resep"]); hJualE = hpp + (hpp * (mE / 100.0)); hJualR = hpp + (hpp * (mR / 100.0)); double modalDus = hpp * konversiBesar; hJualB = modalDus + (modalDus * (mE / 100.0)); adaMargin = true; } }
                                }
                                // Without a category or a Setting_Harga row, only stock and cost
                                // change and selling prices stay as they were. Harga_Modal_Average
                                // is set to this row's HPP. Numbers are formatted with the
                                // invariant culture so the SQL always sees a dot as the decimal
                                // mark.
                                if (adaMargin) cmd.CommandText = $"UPDATE Items SET Stok_Total = Stok_Total + {qty.ToString(CultureInfo.InvariantCulture)}, Harga_Modal_Average = {hpp.ToString(CultureInfo.InvariantCulture)}, Harga_Jual_Ecer = {hJualE.ToString(CultureInfo.InvariantCulture)}, Harga_Jual_Resep = {hJualR.ToString(CultureInfo.InvariantCulture)}, Harga_Jual_Besar = {hJualB.ToString(CultureInfo.InvariantCulture)} WHERE ItemID = {itemId}";
                                else cmd.CommandText = $"UPDATE Items SET Stok_Total = Stok_Total + {qty.ToString(CultureInfo.InvariantCulture)}, Harga_Modal_Average = {hpp.ToString(CultureInfo.InvariantCulture)} WHERE ItemID = {itemId}";
                                cmd.ExecuteNonQuery();

                                // Records the qty as an incoming AWAL movement on the item's stock
                                // card.
                                cmd.CommandText = $"INSERT INTO KartuStok (ItemID, Tipe_Mutasi, Qty_Masuk, Qty_Keluar, Qty_Jual, Keterangan, UserID) VALUES ({itemId}, 'AWAL', {qty.ToString(CultureInfo.InvariantCulture)}, 0, 0, 'Posting Saldo Awal Barang', 1)";
                                cmd.ExecuteNonQuery();
                            }

                            cmd.CommandText = "UPDATE SaldoAwal SET TotalAset = @tot WHERE NoBukti = @no";
                            cmd.Parameters.Clear(); cmd.Parameters.AddWithValue("@no", noBukti); cmd.Parameters.AddWithValue("@tot", totalSaldoAwal);
                            cmd.ExecuteNonQuery();

                            // Two balancing ledger lines are written for the same total: a debit
                            // to the inventory account and a credit to the capital account. The
                            // current balances of both COA accounts then rise by that total.
                            // HapusDokumen undoes this by subtracting each line's amount.
                            if (totalSaldoAwal > 0) {
                                cmd.CommandText = "INSERT INTO BukuBesar (Tanggal, NoBukti, Kode_Akun, Debit, Kredit, Keterangan) VALUES (@tgl, @nobukti, @akunDB, @debit, 0, 'Posting Saldo Awal Persediaan')";
                                cmd.Parameters.Clear(); cmd.Parameters.AddWithValue("@tgl", dtpTanggal.Value); cmd.Parameters.AddWithValue("@nobukti", noBukti); cmd.Parameters.AddWithValue("@akunDB", akunPersediaan); cmd.Parameters.AddWithValue("@debit", totalSaldoAwal); cmd.ExecuteNonQuery();
                                
                                cmd.CommandText = "INSERT INTO BukuBesar (Tanggal, NoBukti, Kode_Akun, Debit, Kredit, Keterangan) VALUES (@tgl, @nobukti, @akunKR, 0, @kredit, 'Membuka Saldo Modal Awal')";
                                cmd.Parameters.Clear(); cmd.Parameters.AddWithValue("@tgl", dtpTanggal.Value); cmd.Parameters.AddWithValue("@nobukti", noBukti); cmd.Parameters.AddWithValue("@akunKR", akunModal); cmd.Parameters.AddWithValue("@kredit", totalSaldoAwal); cmd.ExecuteNonQuery();
                                
                                cmd.CommandText = "UPDATE COA SET Saldo_Current = Saldo_Current + @nomDB WHERE Kode_Akun = @akunDB; UPDATE COA SET Saldo_Current = Saldo_Current + @nomKR WHERE Kode_Akun = @akunKR;";
                                cmd.Parameters.Clear(); cmd.Parameters.AddWithValue("@nomDB", totalSaldoAwal); cmd.Parameters.AddWithValue("@akunDB", akunPersediaan); cmd.Parameters.AddWithValue("@nomKR", totalSaldoAwal); cmd.Parameters.AddWithValue("@akunKR", akunModal); cmd.ExecuteNonQuery();
                            }
                        }
                        tr.Commit();
                    } catch (Exception ex) { tr.Rollback(); this.Cursor = Cursors.Default; MessageBox.Show("Error Database: " + ex.Message); return; }
                }
            }
            
            this.Cursor = Cursors.Default; 
            MessageBox.Show("Saldo Awal Berhasil Diposting!", "Sukses");
            // PerformClick reuses BtnBatal_Click to return to the history list and reload it.
            this.btnBatal.PerformClick();
        }

        /// <summary>
        /// Clicks on the header row (index -1) are ignored, and only the LIHAT and HAPUS columns
        /// act. LIHAT shows a saved document read-only. AturModeInput(true) runs before any rows
        /// are added, so the stored Qty, HPP and Subtotal appear exactly as saved, sorted by item
        /// name.
        /// </summary>
        private void DgvDataRiwayat_CellClick(object sender, DataGridViewCellEventArgs e) {
            if (e.RowIndex < 0) return; 
            string targetBukti = dgvData.Rows[e.RowIndex].Cells["NoBukti"].Value.ToString();
            
            if (e.ColumnIndex == dgvData.Columns["LIHAT"].Index) {
                AturModeInput(true); 
                editNoBukti = targetBukti; 
                string buktiAman = targetBukti.Replace("'", "''");
                DataTable dtHead = DatabaseHelper.ExecuteQuery($"SELECT * FROM SaldoAwal WHERE NoBukti = '{buktiAman}'");
                if (dtHead.Rows.Count > 0) {
                    txtNoBukti.Text = targetBukti; dtpTanggal.Value = Convert.ToDateTime(dtHead.Rows[0]["Tanggal"]);
                    dgvDetail.Rows.Clear();
                    
                    DataTable dtDetail = DatabaseHelper.ExecuteQuery($"SELECT sd.*, i.Kode_Barang, i.Nama_Barang, i.Kemasan_Jual FROM SaldoAwalDetail sd JOIN Items i ON sd.ItemID = i.ItemID WHERE sd.NoBukti = '{buktiAman}' ORDER BY i.Nama_Barang ASC");
                    foreach (DataRow r in dtDetail.Rows) {
                        // The expiry uses the same yyyy-MM-dd text that simpanTanggalED writes. A
                        // NULL expiry shows as empty.
                        string tgl = r["Tanggal_Expired"] != DBNull.Value ? Convert.ToDateTime(r["Tanggal_Expired"]).ToString("yyyy-MM-dd") : "";
                        dgvDetail.Rows.Add(r["ItemID"], r["Kode_Barang"], r["Nama_Barang"], r["Kemasan_Jual"], r["No_Batch"], tgl, r["Qty"], r["HPP_Satuan"], r["Subtotal"]);
                    }
                    HitungUlangTotal(); 
                    pnlRiwayat.Visible = false; pnlInput.Visible = true; pnlInput.BringToFront();
                }
            }
            else if (e.ColumnIndex == dgvData.Columns["HAPUS"].Index) {
                HapusDokumen(targetBukti);
            }
        }

        /// <summary>
        /// Reverses a posted document in one transaction. For each detail row it subtracts the qty
        /// from the item's total stock and from the matching batch, and logs a BATAL_AWAL outgoing
        /// movement. It then subtracts every ledger line with that number from its account's
        /// current balance. Finally it deletes the ledger lines, the details and the header.
        /// </summary>
        private void HapusDokumen(string targetBukti)
        {
            if (string.IsNullOrEmpty(targetBukti)) return;
            if (MessageBox.Show($"Hapus & Tarik Mundur Dokumen Saldo Awal [{targetBukti}]?", "Konfirmasi", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes) return;
            this.Cursor = Cursors.WaitCursor;

            using (NpgsqlConnection conn = DatabaseHelper.CreateConnection()) {
                // The connection is opened only if it came back closed.
                if (conn.State == ConnectionState.Closed) conn.Open();
                using (NpgsqlTransaction tr = conn.BeginTransaction()) {
                    try {
                        using (NpgsqlCommand cmd = new NpgsqlCommand()) {
                            cmd.Connection = conn; cmd.Transaction = tr;
                            
                            cmd.CommandText = "SELECT ItemID, No_Batch, Qty FROM SaldoAwalDetail WHERE NoBukti = @no";
                            cmd.Parameters.AddWithValue("@no", targetBukti);
                            DataTable dtDetail = new DataTable();
                            // The details are loaded fully into a DataTable before the loop,
                            // because the updates below need the connection free of an open
                            // reader.
                            using (NpgsqlDataReader reader = cmd.ExecuteReader()) { dtDetail.Load(reader); }
                            
                            foreach (DataRow r in dtDetail.Rows) {
                                int itemId = Convert.ToInt32(r["ItemID"]);
                                string batch = r["No_Batch"].ToString();
                                double qtyRetur = Convert.ToDouble(r["Qty"]);

                                cmd.CommandText = $"UPDATE Items SET Stok_Total = Stok_Total - {qtyRetur.ToString(CultureInfo.InvariantCulture)} WHERE ItemID = {itemId}";
                                cmd.ExecuteNonQuery();

                                cmd.CommandText = $"UPDATE Item_Batches SET Stok_Sisa_Batch = Stok_Sisa_Batch - {qtyRetur.ToString(CultureInfo.InvariantCulture)} WHERE ItemID = {itemId} AND No_Batch = @bat";
                                cmd.Parameters.Clear();
                                cmd.Parameters.AddWithValue("@bat", batch);
                                cmd.ExecuteNonQuery();

                                cmd.CommandText = $"INSERT INTO KartuStok (ItemID, Tipe_Mutasi, Qty_Masuk, Qty_Keluar, Qty_Jual, Keterangan, UserID) VALUES ({itemId}, 'BATAL_AWAL', 0, {qtyRetur.ToString(CultureInfo.InvariantCulture)}, 0, 'Pembatalan Saldo Awal', 1)";
                                cmd.ExecuteNonQuery();
                            }

                            cmd.CommandText = "SELECT Kode_Akun, Debit, Kredit FROM BukuBesar WHERE NoBukti = @no";
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@no", targetBukti);
                            DataTable dtJurnal = new DataTable();
                            using (NpgsqlDataReader reader = cmd.ExecuteReader()) { dtJurnal.Load(reader); }
                            foreach (DataRow r in dtJurnal.Rows) {
                                string akun = r["Kode_Akun"].ToString();
                                // Each ledger line carries either a debit or a credit, and the
                                // non-zero side is the amount. Posting added the total to both
                                // accounts, so a 3705 document lowers both the inventory and the
                                // capital balance by 3705 here.
                                double nominal = Convert.ToDouble(r["Debit"]) > 0 ? Convert.ToDouble(r["Debit"]) : Convert.ToDouble(r["Kredit"]);
                                cmd.CommandText = $"UPDATE COA SET Saldo_Current = Saldo_Current - {nominal.ToString(CultureInfo.InvariantCulture)} WHERE Kode_Akun = @akun";
                                cmd.Parameters.Clear();
                                cmd.Parameters.AddWithValue("@akun", akun);
                                cmd.ExecuteNonQuery();
                            }
                            // The parameters are reset to just @no and reused by the three
                            // deletes: ledger lines first, then details, then the header.
                            cmd.Parameters.Clear();
                            cmd.Parameters.AddWithValue("@no", targetBukti);
                            cmd.CommandText = "DELETE FROM BukuBesar WHERE NoBukti = @no"; 
                            cmd.ExecuteNonQuery();

                            cmd.CommandText = "DELETE FROM SaldoAwalDetail WHERE NoBukti = @no"; 
                            cmd.ExecuteNonQuery();
                            cmd.CommandText = "DELETE FROM SaldoAwal WHERE NoBukti = @no"; 
                            cmd.ExecuteNonQuery();
                        }
                        tr.Commit();
                    } catch (Exception ex) { tr.Rollback(); this.Cursor = Cursors.Default; MessageBox.Show("Gagal: " + ex.Message); return; }
                }
            }
            this.Cursor = Cursors.Default; 
            MessageBox.Show("Dokumen berhasil dihapus dan dibatalkan sempurna!", "Sukses"); 
            TarikSemuaDataTabel("");
        }

        /// <summary>
        /// Header cells get a faint white divider, as in the history grid. For HPP and SUBTOTAL
        /// cells whose value parses as a number, Rp is drawn at the left and the N0 amount at the
        /// right, using the selection colour on selected rows. The last block then draws a white,
        /// grey-bordered box behind the default content of BATCH, QTY, HPP and ED.
        /// </summary>
        private void DgvDetail_CellPainting(object sender, DataGridViewCellPaintingEventArgs e) { 
            if (e.RowIndex == -1 && e.ColumnIndex >= 0) {
                e.PaintBackground(e.CellBounds, true); e.PaintContent(e.CellBounds);
                if (e.ColumnIndex < dgvDetail.Columns.Count - 1) {
                    using (Pen p = new Pen(Color.FromArgb(100, 255, 255, 255), 1))
                        e.Graphics.DrawLine(p, e.CellBounds.Right - 1, e.CellBounds.Top + 12, e.CellBounds.Right - 1, e.CellBounds.Bottom - 12);
                }
                e.Handled = true; return;
            }

            if (e.RowIndex >= 0) {
                if (e.ColumnIndex == dgvDetail.Columns["HPP"].Index || e.ColumnIndex == dgvDetail.Columns["SUBTOTAL"].Index) {
                    e.PaintBackground(e.CellBounds, true);
                    if (e.Value != null && double.TryParse(e.Value.ToString(), out double dVal)) {
                        Color mColor = (e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor;
                        Rectangle rRp = new Rectangle(e.CellBounds.X + 2, e.CellBounds.Y, 25, e.CellBounds.Height);
                        Rectangle rNum = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 4, e.CellBounds.Height);
                        TextRenderer.DrawText(e.Graphics, "Rp", e.CellStyle.Font, rRp, mColor, TextFormatFlags.VerticalCenter);
                        TextRenderer.DrawText(e.Graphics, dVal.ToString("N0"), e.CellStyle.Font, rNum, mColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
                        e.Paint(e.CellBounds, DataGridViewPaintParts.Border); e.Handled = true;
                    }
                } 
            }

            if (e.RowIndex >= 0 && (dgvDetail.Columns[e.ColumnIndex].Name == "BATCH" || dgvDetail.Columns[e.ColumnIndex].Name == "QTY" || dgvDetail.Columns[e.ColumnIndex].Name == "HPP" || dgvDetail.Columns[e.ColumnIndex].Name == "ED")) {
                e.PaintBackground(e.CellBounds, true);
                // The input box is inset 3 px at the sides and 6 px at top and bottom. A 140x45
                // cell gives a 134x33 box.
                Rectangle r = new Rectangle(e.CellBounds.X + 3, e.CellBounds.Y + 6, e.CellBounds.Width - 6, e.CellBounds.Height - 12);
                using (SolidBrush b = new SolidBrush(Color.White))
                using (Pen p = new Pen(Color.FromArgb(200, 200, 200), 1)) {
                    e.Graphics.FillRectangle(b, r); e.Graphics.DrawRectangle(p, r);
                }
                e.PaintContent(e.CellBounds); e.Handled = true;
            }
        }

        /// <summary>
        /// Recomputes the row's SUBTOTAL as QTY x HPP whenever either one changes, then refreshes
        /// the grand total. Writing SUBTOTAL raises this event again, but for a column the handler
        /// ignores, so it does not loop. View mode skips the handler so saved subtotals stay as
        /// loaded.
        /// </summary>
        private void DgvDetail_CellValueChanged(object sender, DataGridViewCellEventArgs e) { 
            if (isViewMode) return; 
            if (e.RowIndex >= 0 && (dgvDetail.Columns[e.ColumnIndex].Name == "QTY" || dgvDetail.Columns[e.ColumnIndex].Name == "HPP")) {
                double q = CleanToDouble(dgvDetail.Rows[e.RowIndex].Cells["QTY"].Value?.ToString());
                double h = CleanToDouble(dgvDetail.Rows[e.RowIndex].Cells["HPP"].Value?.ToString());
                dgvDetail.Rows[e.RowIndex].Cells["SUBTOTAL"].Value = q * h; HitungUlangTotal();
            }
        }

        /// <summary>
        /// The grid reuses one editing TextBox across cells. The digit filter is therefore removed
        /// first and added again only for QTY and HPP. Otherwise it would carry over to BATCH and
        /// block letters, and it would stack a new handler on every edit. For QTY and HPP the
        /// editor text is cut down to its digits, with empty becoming 0: "1,500" becomes "1500".
        /// </summary>
        private void DgvDetail_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e) { 
            e.Control.KeyPress -= Numeric_KeyPress; e.Control.ForeColor = Color.Black; e.Control.BackColor = Color.White;
            
            if (dgvDetail.CurrentCell != null && (dgvDetail.CurrentCell.ColumnIndex == dgvDetail.Columns["QTY"].Index || dgvDetail.CurrentCell.ColumnIndex == dgvDetail.Columns["HPP"].Index)) {
                if (e.Control is TextBox tb) {
                    tb.KeyPress += Numeric_KeyPress;
                    string numOnly = new string(tb.Text.Where(char.IsDigit).ToArray());
                    tb.Text = string.IsNullOrEmpty(numOnly) ? "0" : numOnly;
                }
            }
        }

        /// <summary>
        /// Places the hidden dtpGridED over the clicked ED cell. The picker belongs to the form,
        /// not the grid, so the cell rectangle is converted from grid to screen to form
        /// coordinates. The picker starts at the cell's date when that date parses and lies inside
        /// the picker's allowed range, and otherwise two years from now.
        /// </summary>
        private void DgvDetail_CellClick(object sender, DataGridViewCellEventArgs e) { 
            if (isViewMode || e.RowIndex < 0) return; 
            if (e.ColumnIndex == dgvDetail.Columns["ED"].Index) { 
                Rectangle rect = dgvDetail.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true); 
                dtpGridED.Size = new Size(rect.Width, rect.Height); 
                Point p = dgvDetail.PointToScreen(rect.Location); 
                dtpGridED.Location = this.PointToClient(p); 
                string tgl = dgvDetail.Rows[e.RowIndex].Cells["ED"].Value?.ToString(); 
                if (!string.IsNullOrEmpty(tgl) && DateTime.TryParse(tgl, out DateTime tglED) && tglED >= dtpGridED.MinDate && tglED <= dtpGridED.MaxDate) dtpGridED.Value = tglED; 
                else dtpGridED.Value = DateTime.Now.AddYears(2); 
                dtpGridED.Visible = true; dtpGridED.BringToFront(); dtpGridED.Focus(); 
            } 
        }

        /// <summary>
        /// Writes the picked date as yyyy-MM-dd only when the picker is showing and the current
        /// cell is still in ED, then hides the picker. Both CloseUp and Leave call this. After the
        /// first call hides the picker, the second call finds it invisible and does nothing.
        /// </summary>
        private void simpanTanggalED() { 
            if (dtpGridED.Visible && dgvDetail.CurrentCell != null && dgvDetail.CurrentCell.ColumnIndex == dgvDetail.Columns["ED"].Index) { 
                dgvDetail.CurrentCell.Value = dtpGridED.Value.ToString("yyyy-MM-dd");
                dtpGridED.Visible = false; 
            } 
        }

        /// <summary>
        /// Suggests the next number after the highest existing SA-&lt;digits&gt; number, padded to
        /// at least four digits. SA-0041 gives SA-0042, and SA-9999 gives SA-10000, because D4 pads
        /// but never shortens. Numbers in any other format are ignored by the regex. An empty table
        /// or a query error leaves SA-0001.
        /// </summary>
        private string GenerateNomorBukti()
        {
            string nomorFinal = "SA-0001";
            try
            {
                // PostgreSQL positions start at 1, so FROM 4 skips the three-character prefix. The
                // regex keeps only numbers made of that prefix followed by digits, so the cast
                // receives digits alone.
                DataTable dt = DatabaseHelper.ExecuteQuery(@"SELECT MAX(CAST(SUBSTRING(NoBukti FROM 4) AS INTEGER)) 
                               FROM SaldoAwal 
                               WHERE NoBukti ~ '^SA-\d+$'");
                
                if (dt.Rows.Count > 0 && dt.Rows[0][0] != DBNull.Value)
                {
                    int maxNo = Convert.ToInt32(dt.Rows[0][0]);
                    int nextNo = maxNo + 1;
                    nomorFinal = "SA-" + nextNo.ToString("D4");
                }
            }
            catch { }

            return nomorFinal;
        }
    }
}
