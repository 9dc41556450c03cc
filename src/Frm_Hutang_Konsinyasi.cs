/*
 * Shows suppliers whose consignment debt still has a balance and records a payment against one of
 * them. On load the form makes sure its two tables exist, reads the shop name, styles the input
 * boxes and grid, fills the cash-account list and loads the grid. Clicking a row's pay button
 * copies that row into a popup, proposes a voucher and receipt number, and locks the grid and
 * header until the popup closes. Saving runs one transaction that writes the payment, lowers the
 * supplier's balance, adds a cash-out entry, posts a two-line journal and adjusts both account
 * balances, then reloads the grid.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Npgsql;
using NpgsqlTypes;
using MaterialSkin.Controls;
using GalsaNo.Helpers;

namespace GalsaNo
{
    public partial class Frm_Hutang_Konsinyasi : MaterialForm
    {
        /// <summary>
        /// Debounces the search box: each keystroke restarts it, and only a 300 ms pause lets a
        /// tick run the query.
        /// </summary>
        private Timer searchTimer;
        /// <summary>
        /// Supplier chosen by the last pay-button click; the save uses it as the key for both the
        /// payment row and the balance update.
        /// </summary>
        private string selectedSupplier = "";
        /// <summary>
        /// Stays false until Load finishes its setup, so LoadGridData does nothing for searches
        /// fired earlier, such as the one started when the watermark text is set.
        /// </summary>
        private bool isLoaded = false;

        /// <summary>
        /// Fallback shop name used for receipt initials when the SettingToko lookup fails or
        /// returns no row.
        /// </summary>
        private string namaTokoDinamis = "DEMO APOTEK";

        public Frm_Hutang_Konsinyasi()
        {
            InitializeComponent();

            this.FormStyle = FormStyles.StatusAndActionBar_None;
            this.Padding = new Padding(0);
            // Colours and the title icon are re-applied whenever the form is shown, activated,
            // deactivated or resized, so the header always ends in the same look.
            this.VisibleChanged += (s, e) => { if (this.Visible) KunciWarnaHeader(); };
            this.Activated += (s, e) => KunciWarnaHeader();
            this.Deactivate += (s, e) => KunciWarnaHeader();
            this.SizeChanged += (s, e) => { PosisiPopupTengah(); KunciWarnaHeader(); };

            // ====================================================================
            // EVENT FORMATTING RUPIAH & PENGAMAN SELECTION
            // ====================================================================
            txtJumlahBayar.GotFocus += (s, e) => {
                // On entry the amount is reduced to bare digits for editing, e.g. "1,500,000"
                // becomes "1500000"; an empty box becomes "0".
                TextBox tb = s as TextBox; if (tb == null) return;
                string digits = new string(tb.Text.Where(char.IsDigit).ToArray());
                tb.Text = string.IsNullOrEmpty(digits) ? "0" : digits;
            };
            // Selecting everything on click lets a typed amount replace the proposed one rather
            // than append to it.
            txtJumlahBayar.Click += (s, e) => { TextBox tb = s as TextBox; if (tb != null) tb.SelectAll(); };
            // On exit the digits are regrouped with comma thousands separators in the invariant
            // culture, e.g. "2500000" becomes "2,500,000"; the save later strips them back out.
            txtJumlahBayar.LostFocus += (s, e) => {
                TextBox tb = s as TextBox; if (tb == null) return;
                string digits = new string(tb.Text.Where(char.IsDigit).ToArray());
                if (string.IsNullOrEmpty(digits)) digits = "0";
                tb.Text = Convert.ToDouble(digits).ToString("#,##0", CultureInfo.InvariantCulture);
            };
            // Only digits and control keys such as Backspace reach the box; any other typed
            // character is swallowed.
            txtJumlahBayar.KeyPress += (s, e) => {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) e.Handled = true;
            };

            // Changing the payment method reloads the cash-account list filtered for that method.
            cmbMetodeBayar.SelectedIndexChanged += (s, e) => LoadAkunKasKeMemory();
            btnSimpan.Click += BtnSimpan_Click;
            btnBatal.Click += BtnBatal_Click;
            btnRiwayat.Click += BtnRiwayat_Click;

            // Each tick stops the timer first so a single pause triggers exactly one reload.
            searchTimer = new Timer { Interval = 300 };
            searchTimer.Tick += (s, e) => { searchTimer.Stop(); LoadGridData(txtCari.Text); };
            txtCari.TextChanged += (s, e) => { searchTimer.Stop(); searchTimer.Start(); };
            // The watermark rewrites txtCari while the form is torn down; the timer must not then
            // reload a disposed grid.
            this.Disposed += (s, e) => searchTimer.Dispose();
            // CellContentClick fires for the button column, which is how the pay popup is opened.
            dgvData.CellContentClick += DgvData_CellContentClick;
            this.Load += Frm_Hutang_Konsinyasi_Load;

            // Registered after the TextChanged handler, so setting the hint here already starts
            // the search timer; LoadGridData treats the hint text as an empty keyword.
            PasangWatermark(txtCari, "🔍 Cari PBF / Supplier...");
        }

        /// <summary>
        /// Shows a grey hint while the box is empty and unfocused; the hint is recognised purely by
        /// exact text match, so a box whose text equals the hint is treated as empty on focus.
        /// </summary>
        private void PasangWatermark(TextBox txt, string hint)
        {
            txt.Text = hint; txt.ForeColor = Color.Gray;
            txt.GotFocus += (s, e) => { if (txt.Text == hint) { txt.Text = ""; txt.ForeColor = Color.FromArgb(31, 41, 55); } };
            txt.LostFocus += (s, e) => { if (string.IsNullOrWhiteSpace(txt.Text)) { txt.Text = hint; txt.ForeColor = Color.Gray; } };
        }

        private void SetupModernPanels()
        {
            // Each panel acts as a drawn border around the single TextBox it holds; the search box
            // and the five popup inputs get the same treatment.
            Panel[] semuaBoxInput = { pnlBorderCari, pnlBorderNoBukti, pnlBorderNoKwitansi, pnlBorderPenerima, pnlBorderJumlahBayar, pnlBorderKeterangan };

            for (int i = 0; i < semuaBoxInput.Length; i++)
            {
                // The panel and its box are declared inside the loop body, so every closure below
                // captures its own pair rather than the last one.
                Panel pnl = semuaBoxInput[i];
                if (pnl == null) continue;

                TextBox txt = pnl.Controls.OfType<TextBox>().FirstOrDefault();
                if (txt != null)
                {
                    txt.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                    // Centres the box vertically with an 8 px side inset, e.g. a 42 px panel with
                    // a 21 px box gives Top 10.
                    txt.Left = 8;
                    txt.Width = pnl.Width - 16;
                    txt.Top = (pnl.Height - txt.Height) / 2;
                }

                // Draws the whole panel white, then a rounded outline: 1 px grey inset by 1
                // normally, or 2 px blue inset by 2 while the inner box has focus.
                pnl.Paint += (s, e) =>
                {
                    if (pnl.Width <= 0 || pnl.Height <= 0) return;
                    e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    e.Graphics.Clear(Color.White);
                    Color bColor = Color.FromArgb(170, 170, 170); int bWidth = 1;
                    Rectangle borderRect = new Rectangle(1, 1, pnl.Width - 3, pnl.Height - 3);

                    if (txt != null && txt.Focused)
                    {
                        bColor = Color.FromArgb(41, 128, 185); bWidth = 2;
                        borderRect = new Rectangle(2, 2, pnl.Width - 5, pnl.Height - 5);
                    }
                    using (GraphicsPath path = new GraphicsPath())
                    {
                        // AddArc takes a bounding square, so 8 here is the corner diameter, giving
                        // roughly a 4 px corner radius.
                        int r = 8;
                        if (borderRect.Width > 0 && borderRect.Height > 0)
                        {
                            path.AddArc(borderRect.X, borderRect.Y, r, r, 180, 90); path.AddArc(borderRect.Right - r, borderRect.Y, r, r, 270, 90);
                            path.AddArc(borderRect.Right - r, borderRect.Bottom - r, r, r, 0, 90); path.AddArc(borderRect.X, borderRect.Bottom - r, r, r, 90, 90);
                            path.CloseFigure();
                            using (Pen pen = new Pen(bColor, bWidth)) e.Graphics.DrawPath(pen, path);
                        }
                    }
                };

                // Multiline boxes are not re-centred on resize, since they fill most of their
                // panel; single-line ones stay vertically centred.
                pnl.Resize += (s, e) =>
                {
                    if (txt != null && !txt.Multiline) { txt.Top = (pnl.Height - txt.Height) / 2; txt.Refresh(); }
                    pnl.Invalidate();
                };

                if (txt != null)
                {
                    // Focus changes only repaint the panel; the paint handler reads Focused to
                    // choose the border style.
                    txt.GotFocus += (s, e) => pnl.Invalidate();
                    txt.LostFocus += (s, e) => pnl.Invalidate();
                    // Clicking the panel's padding moves focus into the box, so the whole drawn
                    // field is clickable.
                    pnl.Click += (s, e) => txt.Focus();
                }
            }
        }

        /// <summary>
        /// Setup order matters: tables exist before any query, the shop name is read before receipt
        /// numbers are built, and isLoaded is set before the first grid load.
        /// </summary>
        private void Frm_Hutang_Konsinyasi_Load(object sender, EventArgs e)
        {
            try
            {
                // Creates both consignment tables if missing; Supplier_Nama is unique in the
                // balance table and No_Bukti is unique in the payment table, so a repeated voucher
                // number makes the payment insert fail. Any error here is ignored and loading
                // continues.
                DatabaseHelper.ExecuteNonQuery(@"
                    CREATE TABLE IF NOT EXISTS Hutang_Konsinyasi (
                        HutangID SERIAL PRIMARY KEY, 
                        Supplier_Nama VARCHAR(150) UNIQUE, 
                        Total_Hutang NUMERIC DEFAULT 0, 
                        Terbayar NUMERIC DEFAULT 0, 
                        Sisa_Hutang NUMERIC DEFAULT 0
                    );

                    CREATE TABLE IF NOT EXISTS Payment_Konsinyasi (
                        PaymentID SERIAL PRIMARY KEY, 
                        No_Bukti VARCHAR(100) UNIQUE, 
                        Tanggal TIMESTAMP, 
                        Supplier_Nama VARCHAR(150), 
                        Kode_Akun VARCHAR(50), 
                        Nominal_Bayar NUMERIC, 
                        Penerima VARCHAR(100), 
                        Metode_Bayar VARCHAR(50), 
                        No_Kwitansi VARCHAR(100),
                        Keterangan TEXT, 
                        UserID INTEGER DEFAULT 1
                    );
                ");
            }
            catch { }

            // SetupModernPanels attaches handlers each time it runs, so it is called only from
            // Load.
            AmbilNamaToko();
            SetupModernPanels();

            // WRAPPER POPUP DIMINIMALKAN ABU-ABU TIS
            pnlPopupContainer.BackColor = Color.FromArgb(180, 185, 190);
            // The 2 px padding around the docked header, body and footer lets the container's grey
            // show as a thin frame.
            pnlPopupContainer.Padding = new Padding(2);

            // Clips the popup to a rounded rectangle with 16 px corner arcs and recomputes the
            // region whenever its size changes.
            EventHandler resizePopupCorners = (senderEvent, eventArgs) =>
            {
                int cornerRadius = 16;
                if (pnlPopupContainer.Width > 0 && pnlPopupContainer.Height > 0)
                {
                    GraphicsPath path = new GraphicsPath();
                    path.AddArc(0, 0, cornerRadius, cornerRadius, 180, 90);
                    path.AddArc(pnlPopupContainer.Width - cornerRadius, 0, cornerRadius, cornerRadius, 270, 90);
                    path.AddArc(pnlPopupContainer.Width - cornerRadius, pnlPopupContainer.Height - cornerRadius, cornerRadius, cornerRadius, 0, 90);
                    path.AddArc(0, pnlPopupContainer.Height - cornerRadius, cornerRadius, cornerRadius, 90, 90);
                    path.CloseFigure(); pnlPopupContainer.Region = new Region(path);
                }
            };
            pnlPopupContainer.Resize += resizePopupCorners;
            // Resize only fires on a change, so the region is applied once here for the current
            // size.
            resizePopupCorners.Invoke(null, null);

            dtpTanggal.Format = DateTimePickerFormat.Short;
            // Setting the index raises SelectedIndexChanged, which already loads the accounts; the
            // explicit call below still fills the list when the method list is empty.
            if (cmbMetodeBayar.Items.Count > 0) cmbMetodeBayar.SelectedIndex = 0;

            SetupGridAesthetic();
            LoadAkunKasKeMemory();

            isLoaded = true;
            LoadGridData("");
            KunciWarnaHeader();
            PosisiPopupTengah();
        }

        /// <summary>
        /// Takes the first shop name and upper-cases it for GetInitials; on any error or empty
        /// table the default name stays.
        /// </summary>
        private void AmbilNamaToko()
        {
            try { DataTable dt = DatabaseHelper.ExecuteQuery("SELECT NamaToko FROM SettingToko LIMIT 1"); if (dt.Rows.Count > 0) namaTokoDinamis = dt.Rows[0]["NamaToko"].ToString().ToUpper(); } catch { }
        }

        /// <summary>
        /// Lists active, non-header cash and bank accounts: names containing KAS for cash, BANK for
        /// transfer or giro, all of them otherwise. ILIKE makes the match case-insensitive.
        /// </summary>
        private void LoadAkunKasKeMemory()
        {
            try
            {
                cmbAkunKas.Items.Clear();
                string metode = cmbMetodeBayar.Text;
                string sql = "";

                if (metode == "CASH / TUNAI")
                    sql = "SELECT Kode_Akun, Nama_Akun FROM COA WHERE Tipe_Akun = 'Kas & Bank' AND Is_Header = 0 AND Is_Active = 1 AND Nama_Akun ILIKE '%KAS%' ORDER BY Kode_Akun ASC";
                else if (metode == "TRANSFER BANK" || metode == "GIRO / CEK")
                    sql = "SELECT Kode_Akun, Nama_Akun FROM COA WHERE Tipe_Akun = 'Kas & Bank' AND Is_Header = 0 AND Is_Active = 1 AND Nama_Akun ILIKE '%BANK%' ORDER BY Kode_Akun ASC";
                else
                    sql = "SELECT Kode_Akun, Nama_Akun FROM COA WHERE Tipe_Akun = 'Kas & Bank' AND Is_Header = 0 AND Is_Active = 1 ORDER BY Kode_Akun ASC";

                DataTable dt = DatabaseHelper.ExecuteQuery(sql);
                // If the name filter finds nothing, the unfiltered cash-and-bank list is used so
                // the combo is not left empty.
                if (dt.Rows.Count == 0)
                {
                    sql = "SELECT Kode_Akun, Nama_Akun FROM COA WHERE Tipe_Akun = 'Kas & Bank' AND Is_Header = 0 AND Is_Active = 1 ORDER BY Kode_Akun ASC";
                    dt = DatabaseHelper.ExecuteQuery(sql);
                }

                // Items are stored as "[code] name"; the save parses the code back out from
                // between the brackets.
                foreach (DataRow row in dt.Rows) cmbAkunKas.Items.Add($"[{row["Kode_Akun"]}] {row["Nama_Akun"]}");
                if (cmbAkunKas.Items.Count > 0) cmbAkunKas.SelectedIndex = 0;
            }
            catch (Exception ex) { MessageBox.Show("Gagal memuat COA Kas. Error: " + ex.Message); }
        }

        private void BtnRiwayat_Click(object sender, EventArgs e)
        {
            // Opens payment history only when this form sits inside Frm_Menu_Baru; as a standalone
            // window the click does nothing.
            if (this.ParentForm is Frm_Menu_Baru menuBaru) menuBaru.BukaFormDiPanel(new Frm_HistoriKonsinyasi());
        }

        /// <summary>
        /// Centres the popup inside the form, e.g. a 1250 px wide form and 860 px popup gives Left
        /// 195.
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
        /// Forces the fixed colours, fonts, title text and button styles each time it runs,
        /// overriding whatever was set at design time or by the theme.
        /// </summary>
        public void KunciWarnaHeader()
        {
            this.BackColor = Color.FromArgb(243, 244, 246);
            if (pnlMainBackground != null) pnlMainBackground.BackColor = Color.FromArgb(243, 244, 246);
            if (tableLayoutPanelHeader != null) tableLayoutPanelHeader.BackColor = Color.FromArgb(243, 244, 246);
            if (pnlSearchWrapper != null) pnlSearchWrapper.BackColor = Color.FromArgb(243, 244, 246);
            if (pnlButtonWrapper != null) pnlButtonWrapper.BackColor = Color.FromArgb(243, 244, 246);
            if (pnlHeaderSpacer != null) pnlHeaderSpacer.BackColor = Color.Transparent;
            if (pnlGridContainer != null) pnlGridContainer.BackColor = Color.White;
            if (dgvData != null) dgvData.BackgroundColor = Color.White;

            if (lblTitle != null)
            {
                lblTitle.BackColor = Color.Transparent;
                lblTitle.Font = new Font("Roboto", 18F, FontStyle.Bold);
                // The leading spaces leave room for the 48 px icon drawn at the label's left edge.
                lblTitle.Text = "         Hutang Konsinyasi";
                lblTitle.TextAlign = ContentAlignment.MiddleLeft;
                lblTitle.ImageAlign = ContentAlignment.MiddleLeft;
                lblTitle.Padding = new Padding(10, 0, 0, 0);
            }
            try
            {
                // The icon is copied into a new 48x48 Bitmap inside a using block, so the file is
                // released right away; the previous bitmap is disposed after the swap. A missing
                // file or load error leaves the title without an icon.
                string path = Path.Combine(Application.StartupPath, "Icons", "icon_hutangdagang.png");
                if (File.Exists(path) && lblTitle != null)
                    using (Image sumberIcon = Image.FromFile(path))
                    {
                        Image iconLama = lblTitle.Image;
                        lblTitle.Image = new Bitmap(sumberIcon, new Size(48, 48));
                        if (iconLama != null) iconLama.Dispose();
                    }
            }
            catch { }

            // WARNA POPUP CARD ABU-ABU TIS NAMUN TETAP ANGGUN
            if (pnlPopupContainer != null) pnlPopupContainer.BackColor = Color.FromArgb(180, 185, 190); 
            if (pnlPopupHeader != null) pnlPopupHeader.BackColor = Color.FromArgb(34, 113, 177);
            if (lblPopupTitle != null) lblPopupTitle.Font = new Font("Segoe UI", 16F, FontStyle.Bold);
            if (pnlPopupBody != null) pnlPopupBody.BackColor = Color.White;
            if (pnlPopupFooter != null) pnlPopupFooter.BackColor = Color.FromArgb(248, 249, 250); 

            if (btnRiwayat != null) btnRiwayat.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            if (btnSimpan != null) btnSimpan.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            if (btnBatal != null) btnBatal.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
        }

        /// <summary>
        /// Rebuilds the grid's columns in a fixed order: supplier, three money columns, then the
        /// pay button, which LoadGridData fills by position.
        /// </summary>
        private void SetupGridAesthetic()
        {
            dgvData.Columns.Clear(); dgvData.AutoGenerateColumns = false; dgvData.AllowUserToAddRows = false; dgvData.ReadOnly = true;
            dgvData.EnableHeadersVisualStyles = false; dgvData.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;

            dgvData.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56); dgvData.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgvData.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 10.5F, FontStyle.Bold);
            dgvData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvData.ColumnHeadersHeight = 45;

            dgvData.RowTemplate.Height = 42; dgvData.RowHeadersVisible = false; dgvData.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            dgvData.DefaultCellStyle.SelectionBackColor = Color.FromArgb(240, 246, 250); dgvData.DefaultCellStyle.SelectionForeColor = Color.Black;
            dgvData.GridColor = Color.FromArgb(220, 225, 230); dgvData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvData.BorderStyle = BorderStyle.None;

            dgvData.Columns.Add("SUPPLIER", "Nama Supplier "); dgvData.Columns["SUPPLIER"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill; dgvData.Columns["SUPPLIER"].MinimumWidth = 180;

            dgvData.Columns.Add("TOTAL", "Total Titipan Terjual"); dgvData.Columns["TOTAL"].Width = 180; dgvData.Columns["TOTAL"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvData.Columns.Add("TERBAYAR", "Telah Dibayar"); dgvData.Columns["TERBAYAR"].Width = 180; dgvData.Columns["TERBAYAR"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvData.Columns.Add("SISA", "Sisa Tagihan"); dgvData.Columns["SISA"].Width = 180; dgvData.Columns["SISA"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            DataGridViewButtonColumn btnCol = new DataGridViewButtonColumn { Name = "BAYAR", HeaderText = "Aksi", Width = 120 };
            dgvData.Columns.Add(btnCol);

            // Removing before adding keeps a single CellPainting subscription if this setup runs
            // again.
            dgvData.CellPainting -= DgvData_CellPainting;
            dgvData.CellPainting += DgvData_CellPainting;
        }

        /// <summary>
        /// Takes over painting for header cells, the three money columns and the button column;
        /// other cells use default painting.
        /// </summary>
        private void DgvData_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                e.PaintBackground(e.CellBounds, true);
                e.PaintContent(e.CellBounds);
                // A faint white separator is drawn on the right of each header except the last
                // column.
                if (e.ColumnIndex < dgvData.Columns.Count - 1)
                {
                    using (Pen p = new Pen(Color.FromArgb(150, 255, 255, 255), 1f)) e.Graphics.DrawLine(p, e.CellBounds.Right - 1, e.CellBounds.Top + 10, e.CellBounds.Right - 1, e.CellBounds.Bottom - 10);
                }
                e.Handled = true; return;
            }

            // Money cells are drawn as "Rp" on the left and the amount on the right of the same
            // padded rectangle.
            if (e.RowIndex >= 0 && (e.ColumnIndex == dgvData.Columns["TOTAL"].Index || e.ColumnIndex == dgvData.Columns["TERBAYAR"].Index || e.ColumnIndex == dgvData.Columns["SISA"].Index))
            {
                if (e.Value != null)
                {
                    e.PaintBackground(e.CellBounds, true);
                    // Cell text holds comma-grouped digits from FormatRibuan; removing separators
                    // and reformatting with N0 uses the current culture, e.g. "1,500,000" becomes
                    // 1500000 and is shown grouped again.
                    double angka = Convert.ToDouble(e.Value.ToString().Replace(",", "").Replace(".", ""));
                    Color textColor = (e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected ? e.CellStyle.SelectionForeColor : Color.FromArgb(60, 60, 60);
                    Rectangle cellRect = new Rectangle(e.CellBounds.X + 6, e.CellBounds.Y, e.CellBounds.Width - 12, e.CellBounds.Height);
                    TextRenderer.DrawText(e.Graphics, "Rp", e.CellStyle.Font, cellRect, textColor, TextFormatFlags.VerticalCenter);
                    TextRenderer.DrawText(e.Graphics, angka.ToString("N0"), e.CellStyle.Font, cellRect, textColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                    e.Paint(e.CellBounds, DataGridViewPaintParts.Border); e.Handled = true;
                }
            }

            // The button cell has no value of its own, so a green rounded button with a 4 px
            // corner diameter is painted over it on every row.
            if (e.RowIndex >= 0 && e.ColumnIndex == dgvData.Columns["BAYAR"].Index)
            {
                e.PaintBackground(e.CellBounds, true);
                Rectangle btnRect = new Rectangle(e.CellBounds.X + 5, e.CellBounds.Y + 8, e.CellBounds.Width - 10, e.CellBounds.Height - 16);
                using (GraphicsPath path = new GraphicsPath())
                {
                    int r = 4;
                    path.AddArc(btnRect.X, btnRect.Y, r, r, 180, 90); path.AddArc(btnRect.Right - r, btnRect.Y, r, r, 270, 90);
                    path.AddArc(btnRect.Right - r, btnRect.Bottom - r, r, r, 0, 90); path.AddArc(btnRect.X, btnRect.Bottom - r, r, r, 90, 90);
                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    using (SolidBrush b = new SolidBrush(Color.FromArgb(46, 204, 113))) e.Graphics.FillPath(b, path);
                }
                TextRenderer.DrawText(e.Graphics, "💸 BAYAR", new Font("Segoe UI", 8.5f, FontStyle.Bold), btnRect, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                e.Paint(e.CellBounds, DataGridViewPaintParts.Border); e.Handled = true;
            }
        }

        /// <summary>
        /// Clears and refills the grid with suppliers whose balance is above zero, optionally
        /// filtered by a case-insensitive substring of the name.
        /// </summary>
        private void LoadGridData(string keyword = "")
        {
            if (!isLoaded) return;
            // The watermark hint reaches here as search text through TextChanged; it is turned
            // into an empty keyword so the full list shows.
            if (keyword == "🔍 Cari PBF / Supplier...") keyword = "";
            dgvData.Rows.Clear();

            string sql = @"SELECT Supplier_Nama, Total_Hutang, Terbayar, Sisa_Hutang 
                           FROM Hutang_Konsinyasi 
                           WHERE Sisa_Hutang > 0";

            if (!string.IsNullOrEmpty(keyword))
                sql += " AND Supplier_Nama ILIKE @keyword";

            sql += " ORDER BY Supplier_Nama ASC";

            try
            {
                DataTable dt = new DataTable();
                using (NpgsqlConnection conn = DatabaseHelper.CreateConnection())
                using (NpgsqlCommand cmd = new NpgsqlCommand(sql, conn))
                {
                    // The keyword is passed as a parameter wrapped in % wildcards, e.g. "farma"
                    // matches any name containing it.
                    if (!string.IsNullOrEmpty(keyword)) cmd.Parameters.AddWithValue("@keyword", "%" + keyword + "%");
                    using (NpgsqlDataAdapter da = new NpgsqlDataAdapter(cmd)) da.Fill(dt);
                }
                int i = 0;
                foreach (DataRow row in dt.Rows)
                {
                    // Only four values are supplied; the fifth button cell stays empty and is
                    // drawn by the painting handler.
                    int rowIndex = dgvData.Rows.Add(row["Supplier_Nama"].ToString(), FormatRibuan(row["Total_Hutang"]), FormatRibuan(row["Terbayar"]), FormatRibuan(row["Sisa_Hutang"]));
                    // Alternates a light grey and white background per row, starting with grey.
                    dgvData.Rows[rowIndex].DefaultCellStyle.BackColor = i % 2 == 0 ? Color.FromArgb(248, 249, 250) : Color.White;
                    i++;
                }
                // Prevents the first row from appearing selected after a reload.
                dgvData.ClearSelection();
            }
            catch (Exception ex) { MessageBox.Show("Gagal memuat data hutang: " + ex.Message, "Error Database", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Takes the first letter of each space-separated word, at most four, in upper case, e.g.
        /// "DEMO APOTEK" gives "DA"; a blank name gives "APT".
        /// </summary>
        private string GetInitials(string name)
        {
            if (string.IsNullOrWhiteSpace(name)) return "APT";
            string[] words = name.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string initials = "";
            foreach (string w in words) { if (w.Length > 0) initials += w[0].ToString(); }
            if (initials.Length > 4) initials = initials.Substring(0, 4);
            return initials.ToUpper();
        }

        private string GetRomanMonth(int month)
        {
            // Index 0 is a placeholder so month numbers index directly; out-of-range months fall
            // back to "I".
            string[] roman = { "", "I", "II", "III", "IV", "V", "VI", "VII", "VIII", "IX", "X", "XI", "XII" };
            if (month >= 1 && month <= 12) return roman[month]; return "I";
        }

        /// <summary>
        /// Builds "NNNN/KWK/initials/roman month/year"; the counter restarts at 0001 for each new
        /// month and year because the LIKE pattern includes both.
        /// </summary>
        private string GenerateNoKwitansi()
        {
            string initials = GetInitials(namaTokoDinamis); string bulanRomawi = GetRomanMonth(DateTime.Now.Month); string tahun = DateTime.Now.Year.ToString();
            string pattern = $"%/KWK/{initials}/{bulanRomawi}/{tahun}"; int nextCounter = 1;
            try
            {
                DataTable dt = new DataTable();
                using (NpgsqlConnection conn = DatabaseHelper.CreateConnection())
                using (NpgsqlCommand cmd = new NpgsqlCommand("SELECT No_Kwitansi FROM Payment_Konsinyasi WHERE No_Kwitansi LIKE @pattern ORDER BY PaymentID DESC LIMIT 1", conn))
                {
                    cmd.Parameters.AddWithValue("@pattern", pattern);
                    using (NpgsqlDataAdapter da = new NpgsqlDataAdapter(cmd)) da.Fill(dt);
                }
                // The counter is the part before the first slash of the most recent matching
                // receipt by PaymentID, e.g. "0007/KWK/DA/III/…" gives 7 and the next number 0008.
                // On any query error the counter stays 1.
                if (dt.Rows.Count > 0 && dt.Rows[0][0] != DBNull.Value) { if (int.TryParse(dt.Rows[0][0].ToString().Split('/')[0], out int lastCounter)) nextCounter = lastCounter + 1; }
            }
            catch { }
            return $"{nextCounter:D4}/KWK/{initials}/{bulanRomawi}/{tahun}";
        }

        /// <summary>
        /// Proposes the next voucher number from the journal table, not from the payment table.
        /// </summary>
        private string GenerateNoBuktiBayar()
        {
            string noBuktiBaru = "BKK-0001";
            try
            {
                // PostgreSQL SUBSTRING is 1-based, so FROM 5 skips "BKK-", e.g. "BKK-0012" gives
                // 12 and the proposal becomes "BKK-0013". With no match or on error the result is
                // "BKK-0001".
                string sql = "SELECT MAX(CAST(SUBSTRING(NoBukti FROM 5) AS INTEGER)) FROM BukuBesar WHERE NoBukti ILIKE 'BKK-%'";
                DataTable dt = DatabaseHelper.ExecuteQuery(sql);
                if (dt.Rows.Count > 0 && dt.Rows[0][0] != DBNull.Value) { int maxAngka = Convert.ToInt32(dt.Rows[0][0]) + 1; noBuktiBaru = "BKK-" + maxAngka.ToString("D4"); }
            }
            catch { }
            return noBuktiBaru;
        }

        /// <summary>
        /// Opens the payment popup for the clicked row; header clicks and other columns are
        /// ignored.
        /// </summary>
        private void DgvData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (e.ColumnIndex == dgvData.Columns["BAYAR"].Index)
            {
                // Balance is read back from the formatted cell by keeping only its digits.
                double sisa = CleanToDouble(dgvData.Rows[e.RowIndex].Cells["SISA"].Value.ToString());
                if (sisa <= 0) { MessageBox.Show("Hutang konsinyasi ini sudah LUNAS!", "Info"); return; }

                selectedSupplier = dgvData.Rows[e.RowIndex].Cells["SUPPLIER"].Value.ToString();
                lblValSupplier.Text = selectedSupplier;
                lblValTotalHutang.Text = dgvData.Rows[e.RowIndex].Cells["TOTAL"].Value.ToString();
                lblValSisaHutang.Text = dgvData.Rows[e.RowIndex].Cells["SISA"].Value.ToString();

                // The full remaining balance is proposed as the amount; the user may lower it but
                // the save rejects anything above it.
                txtJumlahBayar.Text = dgvData.Rows[e.RowIndex].Cells["SISA"].Value.ToString();
                txtJumlahBayar.ForeColor = Color.FromArgb(46, 204, 113);

                // Both numbers are generated fresh on each opening and stay editable before
                // saving.
                txtNoBukti.Text = GenerateNoBuktiBayar(); txtNoKwitansi.Text = GenerateNoKwitansi();
                txtPenerima.Clear(); txtKeterangan.Clear();

                // Disabling the grid and header makes the popup behave like a modal dialog until
                // Batal or a successful save re-enables them.
                pnlGridContainer.Enabled = false; tableLayoutPanelHeader.Enabled = false; 
                pnlPopupContainer.Visible = true; pnlPopupContainer.BringToFront();

                // Focusing triggers the GotFocus handler that strips separators, so the selected
                // text is bare digits ready to overwrite.
                txtJumlahBayar.Focus(); txtJumlahBayar.SelectAll();
            }
        }

        /// <summary>
        /// Hides the popup and re-enables the grid and header; the save also calls this through
        /// PerformClick after a commit.
        /// </summary>
        private void BtnBatal_Click(object sender, EventArgs e)
        {
            pnlPopupContainer.Visible = false; pnlGridContainer.Enabled = true; tableLayoutPanelHeader.Enabled = true; KunciWarnaHeader();
        }

        private async void BtnSimpan_Click(object sender, EventArgs e)
        {
            // A save already in progress ignores further clicks until it finishes.
            if (progressBarSave.Visible) return;
            // Voucher number and cash account are checked first, then the receipt number, before
            // any amount checks.
            if (string.IsNullOrWhiteSpace(txtNoBukti.Text) || string.IsNullOrWhiteSpace(cmbAkunKas.Text)) { new MaterialSnackBar("Nomor Bukti dan Rekening Kas wajib dipilih!", "OK").Show(this); return; }
            if (string.IsNullOrWhiteSpace(txtNoKwitansi.Text)) { new MaterialSnackBar("Nomor Kwitansi tidak boleh kosong!", "OK").Show(this); return; }

            // Both amounts are parsed by keeping only their digits, e.g. "1,500,000" becomes
            // 1500000.
            double jmlBayar = CleanToDouble(txtJumlahBayar.Text);
            double sisaHutang = CleanToDouble(lblValSisaHutang.Text);

            if (jmlBayar <= 0) { MessageBox.Show("Nominal pembayaran tidak boleh 0!", "Peringatan", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }
            // Example: with "1,500,000" remaining, typing 2000000 is rejected, while 1500000 or
            // less is accepted.
            if (jmlBayar > sisaHutang) { MessageBox.Show("Jumlah bayar melebihi sisa hutang!", "Peringatan", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }

            string selectedAkun = cmbAkunKas.Text;
            // Extracts the code between "[" and "]", e.g. "[1101] Kas Besar" gives "1101"; text
            // without "]" gives an empty code.
            string targetKodeAkunKas = selectedAkun.Contains("]") ? selectedAkun.Substring(1, selectedAkun.IndexOf("]") - 1) : "";

            string akunHutangKonsinyasi = "";
            try
            {
                // The payable account is read from the linked-account settings; an error or
                // missing row leaves it empty and stops the save below.
                DataTable dtSetting = DatabaseHelper.ExecuteQuery("SELECT Kode_Akun FROM Setting_Akun WHERE Jenis_Transaksi = 'HUTANG_KONSINYASI'");
                if (dtSetting.Rows.Count > 0 && dtSetting.Rows[0][0] != DBNull.Value) { akunHutangKonsinyasi = dtSetting.Rows[0][0].ToString(); }
            }
            catch { }

            if (string.IsNullOrEmpty(akunHutangKonsinyasi))
            {
                MessageBox.Show("Akun 'Hutang Konsinyasi' belum diatur!\nSilakan atur terlebih dahulu di menu Setting Linked Accounts.", "Validasi Akuntansi", MessageBoxButtons.OK, MessageBoxIcon.Error); return;
            }

            // The progress bar doubles as the busy flag checked at the top; the short delay yields
            // to the message loop so it paints before the synchronous database work occupies the
            // UI thread.
            progressBarSave.Visible = true; await Task.Delay(300);

            try
            {
            // This outer catch covers failures before the transaction exists, such as opening the
            // connection, where the inner finally never runs.
            using (NpgsqlConnection conn = DatabaseHelper.CreateConnection())
            {
                if (conn.State == ConnectionState.Closed) conn.Open();
                // All four writes below share this transaction, so an error at any step rolls back
                // the payment, balance, cash entry and journal together.
                using (NpgsqlTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        // Voucher and receipt numbers are stored trimmed and upper-cased, whatever
                        // case was typed.
                        string noBukti = txtNoBukti.Text.Trim().ToUpper();
                        string noKwitansi = txtNoKwitansi.Text.Trim().ToUpper();
                        string ketInput = txtKeterangan.Text.Trim();
                        string penerima = txtPenerima.Text.Trim();
                        string metode = cmbMetodeBayar.Text;

                        // 1. CATAT PEMBAYARAN KE PAYMENT_KONSINYASI
                        string sqlPayment = @"INSERT INTO Payment_Konsinyasi (No_Bukti, Tanggal, Supplier_Nama, Kode_Akun, Nominal_Bayar, Penerima, Metode_Bayar, No_Kwitansi, Keterangan, UserID) 
                                             VALUES (@nobukti, @tgl, @sup, @kode, @nominal, @pen, @metode, @kwt, @ket, 1)";
                        using (NpgsqlCommand cmd = new NpgsqlCommand(sqlPayment, conn, trans))
                        {
                            cmd.Parameters.AddWithValue("@nobukti", noBukti);
                            cmd.Parameters.AddWithValue("@tgl", NpgsqlTypes.NpgsqlDbType.Timestamp, dtpTanggal.Value);
                            cmd.Parameters.AddWithValue("@sup", selectedSupplier);
                            cmd.Parameters.AddWithValue("@kode", targetKodeAkunKas);
                            cmd.Parameters.AddWithValue("@nominal", jmlBayar);
                            cmd.Parameters.AddWithValue("@pen", penerima);
                            cmd.Parameters.AddWithValue("@metode", metode);
                            cmd.Parameters.AddWithValue("@kwt", noKwitansi);
                            cmd.Parameters.AddWithValue("@ket", ketInput);
                            cmd.ExecuteNonQuery();
                        }

                        // 2. UPDATE SALDO HUTANG KONSINYASI
                        string sqlUpdateHutang = "UPDATE Hutang_Konsinyasi SET Terbayar = Terbayar + @bayar, Sisa_Hutang = Sisa_Hutang - @bayar WHERE Supplier_Nama = @sup";
                        using (NpgsqlCommand cmd = new NpgsqlCommand(sqlUpdateHutang, conn, trans))
                        {
                            cmd.Parameters.AddWithValue("@bayar", jmlBayar);
                            cmd.Parameters.AddWithValue("@sup", selectedSupplier);
                            cmd.ExecuteNonQuery();
                        }

                        // 3. CATAT KAS KELUAR (OUT)
                        string ketKas = $"Pelunasan Konsinyasi PBF {selectedSupplier} (Kwitansi: {noKwitansi}). Penerima: {penerima}";
                        // The cash-out entry names the cash account and the payable account as its
                        // counterpart, under the same voucher number as the journal.
                        string sqlCashbook = "INSERT INTO CashBook (NomorBukti, Tanggal, Tipe, Nominal, Keterangan, Kategori, UserID, Kode_Akun_Kas, Kode_Akun_Lawan) VALUES (@nobuk, @tglb, 'OUT', @nom, @ketb, 'PELUNASAN KONSINYASI', 1, @kas, @lawan)";
                        using (NpgsqlCommand cmd = new NpgsqlCommand(sqlCashbook, conn, trans))
                        {
                            cmd.Parameters.AddWithValue("@nobuk", noBukti);
                            cmd.Parameters.AddWithValue("@tglb", NpgsqlTypes.NpgsqlDbType.Timestamp, dtpTanggal.Value);
                            cmd.Parameters.AddWithValue("@nom", jmlBayar);
                            cmd.Parameters.AddWithValue("@ketb", ketKas);
                            cmd.Parameters.AddWithValue("@kas", targetKodeAkunKas);
                            cmd.Parameters.AddWithValue("@lawan", akunHutangKonsinyasi);
                            cmd.ExecuteNonQuery();
                        }

                        // 4. INJEKSI JURNAL AKUNTANSI
                        string ketJurnal = $"Pelunasan Hutang Konsinyasi PBF {selectedSupplier} (Kwitansi: {noKwitansi})";
                        // Debit the payable account and credit the cash account for the same
                        // amount, so the two journal lines balance.
                        InjeksiJurnal(conn, trans, noBukti, akunHutangKonsinyasi, jmlBayar, 0, ketJurnal, dtpTanggal.Value);
                        InjeksiJurnal(conn, trans, noBukti, targetKodeAkunKas, 0, jmlBayar, ketJurnal, dtpTanggal.Value);
                        // Cash is credited and the payable debited; UpdateSaldoCOA turns each side
                        // into a plus or minus from the account's normal balance.
                        UpdateSaldoCOA(conn, trans, targetKodeAkunKas, jmlBayar, false);
                        UpdateSaldoCOA(conn, trans, akunHutangKonsinyasi, jmlBayar, true);

                        trans.Commit();

                        // Logged only after the commit, so rolled-back attempts never appear in
                        // the activity log.
                        DatabaseHelper.CatatLog("TAMBAH", "PELUNASAN KONSINYASI", $"Melunasi tagihan konsinyasi PBF {selectedSupplier} (KWT: {noKwitansi}) sebesar Rp {jmlBayar:N0} melalui Kas [{targetKodeAkunKas}].");

                        new MaterialSnackBar("Pembayaran Hutang Konsinyasi Berhasil Dicatat!", "OK").Show(this);

                        // Closes the popup and re-enables the list before reloading it with no
                        // filter.
                        btnBatal.PerformClick();
                        LoadGridData("");
                    }
                    catch (Exception ex) { trans.Rollback(); MessageBox.Show("Gagal mencatat pelunasan konsinyasi: " + ex.Message, "Fatal Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                    finally { progressBarSave.Visible = false; KunciWarnaHeader(); }
                }
            }
            }
            catch (Exception ex)
            {
                // The inner finally did not run on this path, so the busy flag is cleared here to
                // allow another attempt.
                progressBarSave.Visible = false;
                MessageBox.Show("Gagal mencatat pelunasan konsinyasi: " + ex.Message, "Fatal Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes one journal line inside the caller's transaction; PostgreSQL requires a unique
        /// constraint on (NoBukti, Kode_Akun) for the ON CONFLICT target, and a repeated
        /// voucher-account pair overwrites amounts and text instead of adding a row.
        /// </summary>
        private void InjeksiJurnal(NpgsqlConnection conn, NpgsqlTransaction trans, string noBukti, string kodeAkun, double debit, double kredit, string keterangan, DateTime tgl)
        {
            string sqlJurnal = @"INSERT INTO BukuBesar (Tanggal, NoBukti, Kode_Akun, Debit, Kredit, Keterangan) 
                                  VALUES (@tgl, @nobukti, @akun, @debit, @kredit, @ket)
                                  ON CONFLICT (NoBukti, Kode_Akun) DO UPDATE SET Debit = @debit, Kredit = @kredit, Keterangan = @ket";
            using (NpgsqlCommand cmd = new NpgsqlCommand(sqlJurnal, conn, trans))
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
        /// Adjusts an account's running balance by its normal side: a debit to a debit-normal
        /// account or a credit to a credit-normal account adds, any other combination subtracts.
        /// </summary>
        private void UpdateSaldoCOA(NpgsqlConnection conn, NpgsqlTransaction trans, string kodeAkun, double nominal, bool isDebit)
        {
            // An empty account code leaves every balance untouched.
            if (string.IsNullOrEmpty(kodeAkun)) return;
            string sqlSaldo; string saldoNormal = "DEBET";
            // A missing account keeps the DEBET default; a NULL Saldo_Normal reads as an empty
            // string, matches neither prefix and so subtracts.
            using (NpgsqlCommand cmdGet = new NpgsqlCommand("SELECT Saldo_Normal FROM COA WHERE Kode_Akun = @kode", conn, trans)) { cmdGet.Parameters.AddWithValue("@kode", kodeAkun); object res = cmdGet.ExecuteScalar(); if (res != null) saldoNormal = res.ToString().ToUpper(); }

            // Example: crediting a DEBET cash account by 500000 subtracts it; debiting a KREDIT
            // payable account by 500000 also subtracts it.
            string operasi = (isDebit && saldoNormal.StartsWith("D")) || (!isDebit && saldoNormal.StartsWith("K")) ? "+" : "-";
            sqlSaldo = $"UPDATE COA SET Saldo_Current = Saldo_Current {operasi} @nom WHERE Kode_Akun = @kode";
            using (NpgsqlCommand cmdSaldo = new NpgsqlCommand(sqlSaldo, conn, trans)) { cmdSaldo.Parameters.AddWithValue("@nom", nominal); cmdSaldo.Parameters.AddWithValue("@kode", kodeAkun); cmdSaldo.ExecuteNonQuery(); }
        }

        // =========================================================================
        // FUNGSI UTILITY ANGKA RUPIAH
        // =========================================================================
        private double CleanToDouble(string teks) { if (string.IsNullOrWhiteSpace(teks)) return 0; string angkaBersih = new string(teks.Where(char.IsDigit).ToArray()); if (!string.IsNullOrEmpty(angkaBersih)) return Convert.ToDouble(angkaBersih); return 0; }
        /// <summary>
        /// Numeric values are formatted directly with comma thousands grouping, e.g. 1500000 gives
        /// "1,500,000"; strings are first reduced to digits, and null or blank gives "0".
        /// </summary>
        private string FormatRibuan(object val) { if (val == null || string.IsNullOrWhiteSpace(val.ToString())) return "0"; if (val is IConvertible && !(val is string)) return Convert.ToDouble(val).ToString("#,##0", CultureInfo.InvariantCulture); return CleanToDouble(val.ToString()).ToString("#,##0", CultureInfo.InvariantCulture); }
    }
}
