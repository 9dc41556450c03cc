/*
 * Lists posted purchase invoices on credit or tempo terms within a date range that still have a
 * balance above zero, and records payments against them through a popup inside the form.
 * LoadGridData queries Purchases together with a per-invoice sum from PaymentDetails and fills the
 * grid, and CellPainting draws the amounts and a pay button in each row. Clicking that button
 * copies the row into the popup, generates a proof number and a receipt number, and disables the
 * rest of the form. BtnSimpan_Click checks the amount against the remaining balance. In one
 * transaction it then inserts the payment, updates the purchase header, writes a CashBook row,
 * writes two ledger lines through InjeksiJurnal and applies two balance changes through
 * UpdateSaldoCOA. The Load handler must run first: it prepares the schema, loads the cash
 * accounts, builds the columns and sets isLoaded, which LoadGridData needs.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Threading.Tasks;
using MaterialSkin.Controls;
using Npgsql;
using GalsaNo.Helpers;
using System.IO;

namespace GalsaNo
{
    public class Frm_PelunasanHutang : MaterialForm
    {
        /// <summary>
        /// The invoice that the open popup pays. It is set only when the pay button is clicked on a
        /// row with a balance left, and every write in the save uses it as FakturID. It stays 0
        /// until then, and closing the popup does not reset it.
        /// </summary>
        long selectedFakturID = 0;
        /// <summary>
        /// Makes LoadGridData return at once until Load has built the grid columns. Rows are added
        /// by position, and the painter looks up columns by name, so neither works on an empty
        /// column set.
        /// </summary>
        bool isLoaded = false;

        private System.ComponentModel.IContainer components = null;

        // DEKLARASI KOMPONEN

        private System.Windows.Forms.Panel pnlMainBackground;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Panel pnlSubHeader;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlFilterDate;
        private System.Windows.Forms.Panel pnlWrapCari;
        private System.Windows.Forms.Panel pnlBorderCari;
        private System.Windows.Forms.TextBox txtCari;
        private System.Windows.Forms.DateTimePicker dtpAwal;
        private System.Windows.Forms.Label lblSd;
        private System.Windows.Forms.DateTimePicker dtpAkhir;
        private MaterialSkin.Controls.MaterialButton btnFilter;
        private System.Windows.Forms.Panel pnlButtonWrapper;
        private MaterialSkin.Controls.MaterialButton btnRiwayat;
        private MaterialSkin.Controls.MaterialCard pnlGridContainer;
        private System.Windows.Forms.DataGridView dgvData;
        private System.Windows.Forms.Panel pnlGridFooter;
        private System.Windows.Forms.Panel pnlPopupContainer;
        private System.Windows.Forms.Panel pnlPopupHeader;
        private System.Windows.Forms.Label lblPopupTitle;
        private System.Windows.Forms.Panel pnlPopupBody;
        private System.Windows.Forms.Panel pnlPopupFooter;
        private MaterialSkin.Controls.MaterialButton btnBatal;
        private MaterialSkin.Controls.MaterialButton btnSimpan;
        private MaterialSkin.Controls.MaterialProgressBar progressBarSave;
        /// <summary>
        /// These labels receive the clicked row's values. lblValSisaHutang is also read back in the
        /// save as the upper limit for the payment, so it must keep the formatted remaining amount.
        /// </summary>
        private Label lblTitleNoFaktur, lblValNoFaktur, lblTitleSupplier, lblValSupplier, lblTitleTotalHutang, lblValTotalHutang, lblTitleSisaHutang, lblValSisaHutang, lblTitleAlamat, lblValAlamatPBF;
        private Panel pnlDivider;
        private Label lblNoFakturPajak, lblNoBukti, lblInvoicePBF, lblNoKwitansi, lblTanggal, lblPenerima, lblMetode, lblKas, lblJumlahBayar, lblKeterangan;
        private Panel pnlBorderNoFakturPajak, pnlBorderInvoicePBF, pnlBorderPenerima, pnlBorderNoBukti, pnlBorderNoKwitansi, pnlBorderJumlahBayar, pnlBorderKeterangan;
        private TextBox txtNoFakturPajak, txtInvoicePBF, txtPenerima, txtNoBukti, txtNoKwitansi, txtJumlahBayar, txtKeterangan;
        private DateTimePicker dtpTanggal;
        private ComboBox cmbAkunKas, cmbMetodeBayar;

        /// <summary>
        /// Default store name. AmbilNamaToko replaces it with the upper-cased SettingToko value
        /// when one exists. GetInitials turns it into the receipt segment, e.g. "APOTEK SEHAT"
        /// gives "AS".
        /// </summary>
        string namaTokoDinamis = "APOTEK SEHAT";

        public Frm_PelunasanHutang()
        {
            // Must run before everything below, because every handler attached here hooks controls
            // that InitializeComponent creates.
            InitializeComponent();

            // Suntik tambahan tanpa mengubah desain form
            this.FormStyle = MaterialSkin.Controls.MaterialForm.FormStyles.StatusAndActionBar_None;
            this.Padding = new Padding(0);

            // KunciWarnaHeader re-applies the fixed colours, fonts and title icon on each of these
            // events. A resize also re-centres the popup over the new client size.
            this.VisibleChanged += (s, e) => { if (this.Visible) { KunciWarnaHeader(); } };
            this.Activated += (s, e) => { KunciWarnaHeader(); };
            this.Deactivate += (s, e) => { KunciWarnaHeader(); };
            this.SizeChanged += (s, e) => { PosisiPopupTengah(); KunciWarnaHeader(); };

            // Behavior Khusus Textbox Jumlah Bayar agar Cuma Angka
            txtJumlahBayar.GotFocus += (s, e) => {
                TextBox tb = s as TextBox;
                if (tb != null) {
                    string cleanText = new string(tb.Text.Where(char.IsDigit).ToArray());
                    tb.Text = string.IsNullOrEmpty(cleanText) ? "0" : cleanText;
                }
            };
            txtJumlahBayar.Click += (s, e) => { TextBox tb = s as TextBox; if (tb != null) tb.SelectAll(); };
            // On leaving, the digits are regrouped with invariant-culture commas, e.g. "1250000"
            // becomes "1,250,000". CleanToDouble strips the commas again at save time, so this
            // display form does not change the stored amount.
            txtJumlahBayar.LostFocus += (s, e) => {
                TextBox tb = s as TextBox;
                if (tb != null) {
                    string cleanText = new string(tb.Text.Where(char.IsDigit).ToArray());
                    if (string.IsNullOrEmpty(cleanText)) cleanText = "0";
                    tb.Text = Convert.ToDouble(cleanText).ToString("#,##0", CultureInfo.InvariantCulture);
                }
            };
            // Blocks any typed character that is neither a digit nor a control key such as
            // backspace. Ctrl+V passes as a control character, so pasted text is not filtered
            // here; the focus handlers strip its non-digits.
            txtJumlahBayar.KeyPress += (s, e) => { if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) { e.Handled = true; } };

            // Pasang Event Klik Tombol Manual
            btnSimpan.Click += BtnSimpan_Click;
            btnBatal.Click += BtnBatal_Click;
            btnRiwayat.Click += BtnRiwayat_Click;
            // Filter reruns the query with the search box text. LoadGridData treats the watermark
            // text as an empty keyword.
            btnFilter.Click += (s, e) => LoadGridData(txtCari.Text);

            dgvData.CellContentClick += DgvData_CellContentClick;
            this.Load += Frm_PelunasanHutang_Load;
            // The hint is placed as the box's real Text. LoadGridData compares the keyword against
            // this exact string, so both places must change together.
            PasangWatermark(txtCari, "🔍 Cari Supplier / Faktur...");
        }

        /// <summary>
        /// Turns a TextBox into a hinted box: the hint is written as grey text, cleared when the
        /// box gains focus, and written back when the box is left empty or whitespace. With an
        /// empty hint, as the grid click uses for the tax number box, the only effect is the text
        /// colour change: dark while focused, grey when left empty.
        /// </summary>
        private void PasangWatermark(TextBox txt, string hint)
        {
            txt.Text = hint;
            txt.ForeColor = Color.Gray;
            txt.GotFocus += (s, e) => { if (txt.Text == hint) { txt.Text = ""; txt.ForeColor = Color.FromArgb(31, 41, 55); } };
            txt.LostFocus += (s, e) => { if (string.IsNullOrWhiteSpace(txt.Text)) { txt.Text = hint; txt.ForeColor = Color.Gray; } };
        }

        /// <summary>
        /// The schema statements use IF NOT EXISTS, so they can run on every load. Any failure is
        /// swallowed, so the form still opens even without DDL rights.
        /// </summary>
        private void Frm_PelunasanHutang_Load(object sender, EventArgs e)
        {
            try
            {
                // Holds one row per payment. No_Bukti is UNIQUE, so reusing a proof number makes
                // the insert in the save fail, and the whole transaction rolls back.
                DatabaseHelper.ExecuteNonQuery(@"CREATE TABLE IF NOT EXISTS PaymentDetails (PaymentID SERIAL PRIMARY KEY, No_Bukti VARCHAR(100) UNIQUE NOT NULL, Tanggal_Bayar TIMESTAMP NOT NULL, FakturID INTEGER NOT NULL, Kode_Akun VARCHAR(50) NOT NULL, Nominal_Bayar NUMERIC NOT NULL, Penerima VARCHAR(100), Metode_Bayar VARCHAR(50), No_Invoice_PBF VARCHAR(100), No_Kwitansi VARCHAR(100), Keterangan TEXT, UserID INTEGER DEFAULT 1)");
                // These add the columns that the save and the grid query use when a PaymentDetails
                // or Purchases table exists without them. When the table was just created by the
                // statement above, they change nothing.
                DatabaseHelper.ExecuteNonQuery("ALTER TABLE PaymentDetails ADD COLUMN IF NOT EXISTS Penerima VARCHAR(100);");
                DatabaseHelper.ExecuteNonQuery("ALTER TABLE PaymentDetails ADD COLUMN IF NOT EXISTS Metode_Bayar VARCHAR(50);");
                DatabaseHelper.ExecuteNonQuery("ALTER TABLE PaymentDetails ADD COLUMN IF NOT EXISTS No_Invoice_PBF VARCHAR(100);");
                DatabaseHelper.ExecuteNonQuery("ALTER TABLE PaymentDetails ADD COLUMN IF NOT EXISTS No_Kwitansi VARCHAR(100);");
                DatabaseHelper.ExecuteNonQuery("ALTER TABLE Purchases ADD COLUMN IF NOT EXISTS No_Faktur_Pajak VARCHAR(100);");
            }
            catch { }
            // Runs before the first receipt number can be generated, so GetInitials sees the
            // configured name instead of the default.
            AmbilNamaToko();
            SetupModernPanels();

            // Sentuhan Estetika Popup Kartu Pelunasan
            pnlPopupContainer.Paint += (s, ev) => {
                int rad = 15;
                Rectangle r = new Rectangle(0, 0, pnlPopupContainer.Width, pnlPopupContainer.Height);
                GraphicsPath path = new GraphicsPath();
                path.AddArc(r.X, r.Y, rad, rad, 180, 90);
                path.AddArc(r.Right - rad, r.Y, rad, rad, 270, 90);
                path.AddArc(r.Right - rad, r.Bottom - rad, rad, rad, 0, 90);
                path.AddArc(r.X, r.Bottom - rad, rad, rad, 90, 90);
                path.CloseFigure();
                pnlPopupContainer.Region = new Region(path);
                ev.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                using (Pen p = new Pen(Color.LightGray, 2)) { ev.Graphics.DrawPath(p, path); }
            };

            // The default range runs from the first day of the current month to today.
            // LoadGridData compares date parts only, so invoices dated today at any hour are
            // included.
            dtpAwal.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtpAkhir.Value = DateTime.Now.Date;
            dtpAwal.Format = DateTimePickerFormat.Short;
            dtpAkhir.Format = DateTimePickerFormat.Short;
            dtpTanggal.Format = DateTimePickerFormat.Short;

            // Setup Metode Bayar Default
            if (cmbMetodeBayar.Items.Count > 0) cmbMetodeBayar.SelectedIndex = 0;

            // Columns must exist before isLoaded is set and LoadGridData adds rows by position.
            SetupGridAesthetic();
            LoadAkunKasKeMemory();

            isLoaded = true;
            LoadGridData("");
            KunciWarnaHeader();
            PosisiPopupTengah();

            // When this form is hosted inside another form, the grid card is hidden as that parent
            // closes. OnHandleDestroyed does the same when this form's own handle goes.
            if (this.ParentForm != null)
            {
                this.ParentForm.FormClosing += (s, ev) => {
                    if (pnlGridContainer != null) pnlGridContainer.Visible = false;
                };
            }
        }

        /// <summary>
        /// Each listed panel acts as a rounded border around the first TextBox it contains. The box
        /// is inset 8 pixels on each side and centred vertically, e.g. a 21-pixel box in a 42-pixel
        /// panel gets Top (42-21)/2 = 10. Null panels and panels without a box are tolerated.
        /// </summary>
        private void SetupModernPanels()
        {
            Panel[] activeBorders = { pnlBorderCari, pnlBorderNoFakturPajak, pnlBorderNoBukti, pnlBorderInvoicePBF, pnlBorderNoKwitansi, pnlBorderPenerima, pnlBorderJumlahBayar, pnlBorderKeterangan };
            foreach (Panel pnl in activeBorders)
            {
                if (pnl != null)
                {
                    TextBox txt = pnl.Controls.OfType<TextBox>().FirstOrDefault();
                    if (txt != null)
                    {
                        txt.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                        txt.Left = 8;
                        txt.Width = pnl.Width - 16;
                        txt.Top = (pnl.Height - txt.Height) / 2;
                    }
                    // Clears the panel to white and draws a rounded border with 8-pixel corner
                    // arcs. The border is grey and 1 pixel wide, or blue, 2 pixels wide and inset
                    // one pixel more while the inner box has focus. The early returns avoid
                    // building a path from a zero or negative size.
                    pnl.Paint += (s, e) => {
                        if (pnl.Width <= 0 || pnl.Height <= 0) return;
                        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                        e.Graphics.Clear(Color.White);
                        Color borderCol = Color.FromArgb(170, 170, 170);
                        int radius = 8; int th = 1;
                        Rectangle rect = new Rectangle(1, 1, pnl.Width - 3, pnl.Height - 3);
                        if (txt != null && txt.Focused) { borderCol = Color.FromArgb(41, 128, 185); th = 2; rect = new Rectangle(2, 2, pnl.Width - 5, pnl.Height - 5); }
                        using (GraphicsPath path = new GraphicsPath())
                        {
                            if (rect.Width <= 0 || rect.Height <= 0) return;
                            path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                            path.AddArc(rect.Right - radius, rect.Y, radius, radius, 270, 90);
                            path.AddArc(rect.Right - radius, rect.Bottom - radius, radius, radius, 0, 90);
                            path.AddArc(rect.X, rect.Bottom - radius, radius, radius, 90, 90);
                            path.CloseFigure();
                            using (Pen p = new Pen(borderCol, th)) { e.Graphics.DrawPath(p, path); }
                        }
                    };
                    // Single-line boxes are re-centred when the panel resizes. The multiline note
                    // box keeps its top. The invalidate redraws the border at the new size.
                    pnl.Resize += (s, e) => {
                        if (txt != null && !txt.Multiline) { txt.Top = (pnl.Height - txt.Height) / 2; txt.Refresh(); }
                        pnl.Invalidate();
                    };
                    // Focus changes repaint the panel so the border colour switches. A click on
                    // the panel's padding moves focus into its box.
                    if (txt != null) { txt.GotFocus += (s, e) => { pnl.Invalidate(); }; txt.LostFocus += (s, e) => { pnl.Invalidate(); }; pnl.Click += (s, e) => { txt.Focus(); }; }
                }
            }
        }

        /// <summary>
        /// Reads the first SettingToko row only. When there are no rows or the query fails, the
        /// default name is kept.
        /// </summary>
        private void AmbilNamaToko()
        {
            try
            {
                DataTable dtSetting = DatabaseHelper.ExecuteQuery("SELECT NamaToko FROM SettingToko LIMIT 1");
                
                if (dtSetting.Rows.Count > 0) namaTokoDinamis = dtSetting.Rows[0]["NamaToko"].ToString().ToUpper();
            }
            catch { }
        }

        /// <summary>
        /// Fills the cash combo with active bank accounts assigned to debt payment, each shown as
        /// "[Kode_Akun] Nama_Akun" in BankID order. BtnSimpan_Click takes the account code from
        /// between the brackets, so this format and that parsing must stay in step. The list is
        /// cleared first, so repeated calls do not duplicate items.
        /// </summary>
        private void LoadAkunKasKeMemory()
        {
            try
            {
                cmbAkunKas.Items.Clear();

                DataTable dtBank = DatabaseHelper.ExecuteQuery(@"
                    SELECT b.Kode_Akun, b.Nama_Bank, c.Nama_Akun 
                    FROM BankAccounts b 
                    JOIN COA c ON b.Kode_Akun = c.Kode_Akun 
                    WHERE b.Is_Active = 1 
                    AND b.Peruntukan = 'PEMBAYARAN HUTANG' 
                    ORDER BY b.BankID ASC");
                    
                foreach (DataRow row in dtBank.Rows) cmbAkunKas.Items.Add($"[{row["Kode_Akun"]}] {row["Nama_Akun"]}");
                // The first account is preselected. With no rows the combo stays empty, and the
                // save refuses to run.
                if (cmbAkunKas.Items.Count > 0) cmbAkunKas.SelectedIndex = 0;
            }
            catch (Exception ex) { MessageBox.Show("Gagal memuat COA Kas. Error: " + ex.Message); }
        }

        // ==========================================
        // KONTROL SELANG SISI LUAR
        // ==========================================

        private void BtnRiwayat_Click(object sender, EventArgs e)
        {
            // The history screen opens only when this form is hosted by Frm_Menu_Baru. In any
            // other host the click does nothing.
            Frm_Menu_Baru mainMenu = this.ParentForm as Frm_Menu_Baru;
            if (mainMenu != null)
            {
                mainMenu.BukaFormDiPanel(new Frm_HistoriPembayaran());
            }
        }

        /// <summary>
        /// Centres the popup in the form, e.g. a 1250 by 850 form with an 860 by 800 popup gives
        /// Left 195 and Top 25. A form smaller than the popup gives negative offsets.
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
        /// Public and repeatable. It resets background colours, the title font and text, the popup
        /// styling and the button types on each call, and reloads the title icon.
        /// </summary>
        public void KunciWarnaHeader()
        {
            this.BackColor = Color.FromArgb(243, 244, 246);
            if (pnlMainBackground != null) pnlMainBackground.BackColor = Color.FromArgb(243, 244, 246);
            if (pnlHeader != null) pnlHeader.BackColor = Color.FromArgb(243, 244, 246);
            if (pnlSubHeader != null) pnlSubHeader.BackColor = Color.FromArgb(243, 244, 246);
            if (pnlFilterDate != null) pnlFilterDate.BackColor = Color.FromArgb(243, 244, 246);
            if (pnlWrapCari != null) pnlWrapCari.BackColor = Color.FromArgb(243, 244, 246);

            if (pnlGridContainer != null) pnlGridContainer.BackColor = Color.White;
            if (dgvData != null) dgvData.BackgroundColor = Color.White;

            if (lblTitle != null)
            {
                lblTitle.BackColor = Color.Transparent;
                lblTitle.Font = new Font("Roboto", 18, FontStyle.Bold);
                // --- SUPER SAKTI: Spasi pembuka 9 kali agar teks menyingkir dari Halaman Awal! ---
                lblTitle.Text = "         Hutang Dagang PBF"; 
                lblTitle.TextAlign = ContentAlignment.MiddleLeft;
                lblTitle.ImageAlign = ContentAlignment.MiddleLeft;
            }

            // --- SUNTIK IKON LEGEND OLEH ENGINEER ---
            try
            {
                // The icon is optional. A missing file or a load error leaves the current title
                // image unchanged.
                string iconPath = Path.Combine(Application.StartupPath, "Icons", "icon_hutangdagang.png");
                if (File.Exists(iconPath) && lblTitle != null)
                {
                    using (Image sumberIcon = Image.FromFile(iconPath))
                    {
                        // The 48x48 bitmap is a separate copy, so disposing the file-backed source
                        // image at the end of the using block does not affect the label.
                        Bitmap ukuranBaru = new Bitmap(sumberIcon, new Size(48, 48));
                        // The old image is replaced first and disposed afterwards, so the label
                        // never paints a disposed image. Repeated calls also do not keep old
                        // bitmaps alive.
                        Image iconLama = lblTitle.Image;
                        lblTitle.Image = (Image)ukuranBaru;
                        if (iconLama != null) iconLama.Dispose();
                    }
                }
            }
            catch { }

            if (pnlPopupContainer != null) pnlPopupContainer.BackColor = Color.White;
            if (pnlPopupHeader != null) pnlPopupHeader.BackColor = Color.FromArgb(34, 113, 177);
            if (lblPopupTitle != null) lblPopupTitle.Font = new Font("Segoe UI", 16, FontStyle.Bold);
            if (pnlPopupBody != null) pnlPopupBody.BackColor = Color.White;
            if (pnlPopupFooter != null) pnlPopupFooter.BackColor = Color.FromArgb(248, 249, 250);

            if (btnRiwayat != null) btnRiwayat.Type = MaterialButton.MaterialButtonType.Contained;
            if (btnSimpan != null) btnSimpan.Type = MaterialButton.MaterialButtonType.Contained;
            if (btnBatal != null) btnBatal.Type = MaterialButton.MaterialButtonType.Outlined;
        }

        /// <summary>
        /// Rebuilds the columns in a fixed order. LoadGridData passes row values by position in
        /// this order (FAKTUR, TANGGAL, SUPPLIER, TEMPO, TOTAL, SISA, ID, FPAJAK), so any
        /// reordering must be matched there. The hidden ID and FPAJAK columns carry the invoice key
        /// and tax number to the popup.
        /// </summary>
        private void SetupGridAesthetic()
        {
            dgvData.Columns.Clear(); dgvData.AutoGenerateColumns = false; dgvData.AllowUserToAddRows = false; dgvData.ReadOnly = true;
            dgvData.EnableHeadersVisualStyles = false; dgvData.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dgvData.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56); dgvData.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgvData.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 10.5F, FontStyle.Bold); dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvData.ColumnHeadersHeight = 45; dgvData.RowTemplate.Height = 42; dgvData.RowHeadersVisible = false;
            dgvData.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            dgvData.DefaultCellStyle.SelectionBackColor = Color.FromArgb(240, 246, 250); dgvData.DefaultCellStyle.SelectionForeColor = Color.Black;
            dgvData.GridColor = Color.FromArgb(220, 225, 230); dgvData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            dgvData.BorderStyle = System.Windows.Forms.BorderStyle.None;

            dgvData.Columns.Add("FAKTUR", "No. Faktur"); dgvData.Columns["FAKTUR"].Width = 140;
            dgvData.Columns.Add("TANGGAL", "Tgl Faktur"); dgvData.Columns["TANGGAL"].Width = 120;
            dgvData.Columns.Add("SUPPLIER", "Nama Supplier"); dgvData.Columns["SUPPLIER"].AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill; dgvData.Columns["SUPPLIER"].MinimumWidth = 180;
            dgvData.Columns.Add("TEMPO", "Jatuh Tempo"); dgvData.Columns["TEMPO"].Width = 120;
            dgvData.Columns.Add("TOTAL", "Grand Total"); dgvData.Columns["TOTAL"].Width = 130; dgvData.Columns["TOTAL"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dgvData.Columns.Add("SISA", "Sisa Hutang"); dgvData.Columns["SISA"].Width = 130; dgvData.Columns["SISA"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dgvData.Columns.Add("ID", "FakturID"); dgvData.Columns["ID"].Visible = false;
            dgvData.Columns.Add("FPAJAK", "No. Faktur Pajak"); dgvData.Columns["FPAJAK"].Visible = false;

            DataGridViewButtonColumn btnBayar = new DataGridViewButtonColumn(); btnBayar.Name = "BAYAR"; btnBayar.HeaderText = "Aksi"; btnBayar.Width = 100;
            dgvData.Columns.Add(btnBayar);
            // Removing the handler before adding it keeps exactly one CellPainting subscription,
            // even if this method runs again.
            dgvData.CellPainting -= DgvData_CellPainting; dgvData.CellPainting += DgvData_CellPainting;
        }

        /// <summary>
        /// Custom painting that replaces the default drawing wherever e.Handled is set. Header
        /// cells get their normal look plus a thin translucent divider on the right edge, inset 10
        /// pixels top and bottom. The last column gets no divider.
        /// </summary>
        private void DgvData_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                e.PaintBackground(e.CellBounds, true); e.PaintContent(e.CellBounds);
                if (e.ColumnIndex < dgvData.Columns.Count - 1)
                { using (Pen pen = new Pen(Color.FromArgb(150, 255, 255, 255), 1)) { e.Graphics.DrawLine(pen, e.CellBounds.Right - 1, e.CellBounds.Top + 10, e.CellBounds.Right - 1, e.CellBounds.Bottom - 10); } }
                e.Handled = true; return;
            }

            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == dgvData.Columns["TOTAL"].Index || e.ColumnIndex == dgvData.Columns["SISA"].Index)
                {
                    if (e.Value != null)
                    {
                        e.PaintBackground(e.CellBounds, true);
                        // The cell text, e.g. "1,250,000", has its commas and dots stripped and is
                        // redrawn as "Rp" on the left and 1,250,000 on the right using N0 in the
                        // current culture. This relies on FormatRibuan producing whole numbers,
                        // because any decimal part would merge into the digits.
                        double valAngka = Convert.ToDouble(e.Value.ToString().Replace(",", "").Replace(".", ""));
                        Color textCol = (e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected ? e.CellStyle.SelectionForeColor : Color.FromArgb(60, 60, 60);
                        Rectangle textRect = new Rectangle(e.CellBounds.X + 6, e.CellBounds.Y, e.CellBounds.Width - 12, e.CellBounds.Height);
                        TextRenderer.DrawText(e.Graphics, "Rp", e.CellStyle.Font, textRect, textCol, TextFormatFlags.VerticalCenter);
                        TextRenderer.DrawText(e.Graphics, valAngka.ToString("N0"), e.CellStyle.Font, textRect, textCol, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                        e.Paint(e.CellBounds, DataGridViewPaintParts.Border); e.Handled = true;
                    }
                }
            }

            // The action cell is drawn as a green rounded rectangle, inset 5 pixels horizontally
            // and 8 pixels vertically, with a centred white label. The stock button is not drawn
            // because the event is marked handled.
            if (e.RowIndex >= 0 && e.ColumnIndex == dgvData.Columns["BAYAR"].Index)
            {
                e.PaintBackground(e.CellBounds, true);
                Rectangle rectB = new Rectangle(e.CellBounds.X + 5, e.CellBounds.Y + 8, e.CellBounds.Width - 10, e.CellBounds.Height - 16);
                using (GraphicsPath path = new GraphicsPath())
                {
                    int rad = 4; path.AddArc(rectB.X, rectB.Y, rad, rad, 180, 90); path.AddArc(rectB.Right - rad, rectB.Y, rad, rad, 270, 90);
                    path.AddArc(rectB.Right - rad, rectB.Bottom - rad, rad, rad, 0, 90); path.AddArc(rectB.X, rectB.Bottom - rad, rad, rad, 90, 90);
                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    using (SolidBrush b = new SolidBrush(Color.FromArgb(46, 204, 113))) { e.Graphics.FillPath(b, path); }
                }
                TextRenderer.DrawText(e.Graphics, "💸 BAYAR", new Font("Segoe UI", 8.5F, FontStyle.Bold), rectB, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                e.Paint(e.CellBounds, DataGridViewPaintParts.Border); e.Handled = true;
            }
        }

        /// <summary>
        /// Clears and refills the grid. It selects purchases whose payment method contains KREDIT
        /// or TEMPO and whose status contains POSTED, both case-insensitive, dated inclusively
        /// within the pickers. Each invoice gets the sum of its payments (0 when there are none),
        /// and rows are ordered by due date. A keyword matches invoice number or supplier name
        /// anywhere in the text.
        /// </summary>
        private void LoadGridData(string keyword = "")
        {
            if (!isLoaded) return;
            if (keyword == "🔍 Cari Supplier / Faktur...") keyword = "";
            dgvData.Rows.Clear();
            
            string query = @"SELECT p.FakturID, p.No_Faktur, p.Tanggal_Faktur, p.Supplier_Nama, p.Jatuh_Tempo, p.Grand_Total, p.No_Faktur_Pajak,
                           COALESCE((SELECT SUM(Nominal_Bayar) FROM PaymentDetails WHERE FakturID = p.FakturID), 0) AS Total_Terbayar
                           FROM Purchases p 
                           WHERE (p.Metode_Bayar ILIKE '%KREDIT%' OR p.Metode_Bayar ILIKE '%TEMPO%') 
                           AND p.Status_Faktur ILIKE '%POSTED%'
                           AND p.Tanggal_Faktur::date >= @awal AND p.Tanggal_Faktur::date <= @akhir";
            if (!string.IsNullOrEmpty(keyword)) query += " AND (p.No_Faktur ILIKE @keyword OR p.Supplier_Nama ILIKE @keyword)";
            query += " ORDER BY p.Jatuh_Tempo ASC";
            try
            {
                NpgsqlParameter[] p = { 
                    new NpgsqlParameter("@awal", NpgsqlTypes.NpgsqlDbType.Date) { Value = dtpAwal.Value.Date }, 
                    new NpgsqlParameter("@akhir", NpgsqlTypes.NpgsqlDbType.Date) { Value = dtpAkhir.Value.Date } 
                };
                // The keyword parameter is added only together with its clause. The % wrapping
                // turns it into a substring match.
                if (!string.IsNullOrEmpty(keyword)) p = new NpgsqlParameter[] { p[0], p[1], new NpgsqlParameter("@keyword", "%" + keyword + "%") };
                DataTable dt = DatabaseHelper.ExecuteQuery(query, p);
                int barisKe = 0;
                foreach (DataRow row in dt.Rows)
                {
                    double grandTotal = Convert.ToDouble(row["Grand_Total"]);
                    double terbayar = Convert.ToDouble(row["Total_Terbayar"]);
                    // Remaining is the grand total minus all recorded payments, e.g. 5,000,000
                    // less payments of 2,000,000 and 1,000,000 shows 2,000,000. Rows at zero or
                    // below are skipped whatever Status_Lunas says, so fully paid invoices drop
                    // out of the list.
                    double sisaRealtime = grandTotal - terbayar;

                    if (sisaRealtime > 0)
                    {
                        string tglFaktur = row["Tanggal_Faktur"] != DBNull.Value ? Convert.ToDateTime(row["Tanggal_Faktur"]).ToString("dd/MM/yyyy") : "-";
                        string tglTempoStr = "-"; DateTime? dtTempo = null;
                        // The due date is optional. NULL or blank shows "-", and such a row is
                        // never highlighted.
                        if (row["Jatuh_Tempo"] != DBNull.Value && !string.IsNullOrWhiteSpace(row["Jatuh_Tempo"].ToString()))
                        { dtTempo = Convert.ToDateTime(row["Jatuh_Tempo"]); tglTempoStr = dtTempo.Value.ToString("dd/MM/yyyy"); }

                        // An empty tax number is passed through as empty text. The click handler
                        // then clears the box.
                        string valFPajak = row.Table.Columns.Contains("No_Faktur_Pajak") ? row["No_Faktur_Pajak"].ToString() : "";

                        int rIndex = dgvData.Rows.Add(row["No_Faktur"].ToString(), tglFaktur, row["Supplier_Nama"].ToString(), tglTempoStr,
                            FormatRibuan(grandTotal), FormatRibuan(sisaRealtime), row["FakturID"].ToString(), valFPajak);

                        // A due date on or before today is shown in bold red.
                        if (dtTempo.HasValue && dtTempo.Value <= DateTime.Today)
                        { dgvData.Rows[rIndex].Cells["TEMPO"].Style.ForeColor = Color.Red; dgvData.Rows[rIndex].Cells["TEMPO"].Style.Font = new Font("Segoe UI", 9.5F, FontStyle.Bold); }
                        // The stripe counter advances only for rows actually added, so skipped
                        // paid invoices do not break the alternation.
                        dgvData.Rows[rIndex].DefaultCellStyle.BackColor = (barisKe % 2 == 0) ? Color.FromArgb(248, 249, 250) : Color.White; barisKe++;
                    }
                }
                dgvData.ClearSelection();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Gagal memuat data hutang: " + ex.Message, "Error Database", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // Engine Auto-Generate Nomor KWT/JUDUL_APOTEK/BULAN/TAHUN
        private string GetInitials(string name)
        {
            // An empty or whitespace name gives "APT". Otherwise the first letter of each word is
            // taken, at most four, upper-cased, e.g. "apotek sehat sentosa jaya abadi" gives
            // "ASSJ".
            if (string.IsNullOrWhiteSpace(name))
            {
                return "APT";
            }

            // Only spaces separate words, and empty entries from repeated spaces are dropped. Tabs
            // or hyphens stay inside a word.
            string[] parts = name.Split(new char[]
            {
                ' '
            }, StringSplitOptions.RemoveEmptyEntries);

            string initials = "";

            string[] array = parts;

            for (int i = 0; i < array.Length; i++)
            {
                string part = array[i];
                if (part.Length > 0)
                {
                    initials += part[0].ToString();
                }
            }

            if (initials.Length > 4)
            {
                initials = initials.Substring(0, 4);
            }

            return initials.ToUpper();
        }

        private string GetRomanMonth(int month)
        {
            // Index 0 is a placeholder, so the month number can index the array directly, e.g. 11
            // gives "XI".
            string[] roman = new string[]
            {
                "",
                "I",
                "II",
                "III",
                "IV",
                "V",
                "VI",
                "VII",
                "VIII",
                "IX",
                "X",
                "XI",
                "XII"
            };

            if (month >= 1 && month <= 12)
            {
                return roman[month];
            }

            // Any value outside 1..12 falls back to "I".
            return "I";
        }

        /// <summary>
        /// Produces "NNNN/KWT/initials/roman month/year". The sequence continues from the newest
        /// PaymentDetails row (highest PaymentID) whose receipt ends with this month's suffix. A
        /// new month or a different store name therefore starts again at 0001.
        /// </summary>
        private string GenerateNoKwitansi()
        {
            string judul = GetInitials(namaTokoDinamis);
            string bulan = GetRomanMonth(DateTime.Now.Month);
            string tahun = DateTime.Now.Year.ToString();

            // The leading % matches any sequence part, while the suffix must match exactly;
            // PostgreSQL LIKE is case-sensitive. Saved receipts are upper-cased and the initials
            // and numerals are upper-case too, so they match.
            string pattern = "%/KWT/" + judul + "/" + bulan + "/" + tahun;
            int nomorUrut = 1;

            try
            {
                DataTable dt = DatabaseHelper.ExecuteQuery(
                    "SELECT No_Kwitansi FROM PaymentDetails WHERE No_Kwitansi LIKE @pattern ORDER BY PaymentID DESC LIMIT 1",
                    new NpgsqlParameter[] { new NpgsqlParameter("@pattern", pattern) }
                );

                if (dt.Rows.Count > 0 && dt.Rows[0][0] != DBNull.Value)
                {
                    string lastNo = dt.Rows[0][0].ToString();
                    string[] parts = lastNo.Split(new char[]
                    {
                        '/'
                    });

                    int lastUrut;

                    // Example: a last receipt of "0012/KWT/AS/IV/..." parses 12 and gives 13. If
                    // the first segment was edited into something non-numeric, or the lookup
                    // fails, numbering starts at 1.
                    if (int.TryParse(parts[0], out lastUrut))
                    {
                        nomorUrut = lastUrut + 1;
                    }
                }
            }
            catch
            {
            }

            // D4 pads to four digits, e.g. 13 gives "0013". Numbers above 9999 simply print more
            // digits.
            return string.Format("{0:D4}/KWT/{1}/{2}/{3}", nomorUrut, judul, bulan, tahun);
        }

        /// <summary>
        /// Takes the next BKK number from the ledger table, not from PaymentDetails. SUBSTRING FROM
        /// 5 is 1-based, so it reads what follows "BKK-"; the maximum plus one is padded to four
        /// digits, e.g. a highest BKK-0041 gives BKK-0042. ILIKE also counts lower-case "bkk-"
        /// entries.
        /// </summary>
        private string GenerateNoBuktiBayar()
        {
            string nomorBukti = "BKK-0001";
            try
            {
                // Hitung urutan terakhir berdasarkan angka di tabel BukuBesar untuk awalan BKK-
                DataTable dt = DatabaseHelper.ExecuteQuery("SELECT MAX(CAST(SUBSTRING(NoBukti FROM 5) AS INTEGER)) FROM BukuBesar WHERE NoBukti ILIKE 'BKK-%'");
                // With no BKK entries the result is NULL and BKK-0001 is kept. A non-numeric tail
                // in any matching entry makes the cast fail, and the catch also leaves BKK-0001.
                if (dt.Rows.Count > 0 && dt.Rows[0][0] != DBNull.Value)
                {
                    int lastNum = Convert.ToInt32(dt.Rows[0][0]) + 1;
                    nomorBukti = "BKK-" + lastNum.ToString("D4"); // Hasil BKK-0001, BKK-0002, dst
                }
            }
            catch { }
            return nomorBukti;
        }

        private void DgvData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks are ignored. The hidden ID is read for any column before the column
            // check.
            if (e.RowIndex < 0) return;
            long currentFakturID = Convert.ToInt64(dgvData.Rows[e.RowIndex].Cells["ID"].Value);

            if (e.ColumnIndex == dgvData.Columns["BAYAR"].Index)
            {
                // A guard for rows whose remaining amount is zero. The grid already skips those
                // rows, so this normally does not fire.
                if (CleanToDouble(dgvData.Rows[e.RowIndex].Cells["SISA"].Value.ToString()) <= 0) { MessageBox.Show("Faktur ini sudah LUNAS!", "Info"); return; }

                selectedFakturID = currentFakturID;
                lblValNoFaktur.Text = dgvData.Rows[e.RowIndex].Cells["FAKTUR"].Value.ToString();
                lblValSupplier.Text = dgvData.Rows[e.RowIndex].Cells["SUPPLIER"].Value.ToString();
                lblValTotalHutang.Text = dgvData.Rows[e.RowIndex].Cells["TOTAL"].Value.ToString();
                lblValSisaHutang.Text = dgvData.Rows[e.RowIndex].Cells["SISA"].Value.ToString();

                try
                {
                    // The address is looked up by supplier name. ILIKE without wildcards acts as a
                    // case-insensitive exact match, and the first match wins. An empty or missing
                    // address shows "-". A query error leaves the previous popup's address in
                    // place.
                    DataTable dtSpl = DatabaseHelper.ExecuteQuery("SELECT Alamat FROM Suppliers WHERE Nama_Supplier ILIKE @nama", new NpgsqlParameter[] { new NpgsqlParameter("@nama", lblValSupplier.Text) });
                    if (dtSpl.Rows.Count > 0 && dtSpl.Rows[0][0] != DBNull.Value && !string.IsNullOrWhiteSpace(dtSpl.Rows[0][0].ToString()))
                    {
                        lblValAlamatPBF.Text = dtSpl.Rows[0][0].ToString(); // Terisi otomatis dari Master Supplier!
                    }
                    else
                    {
                        lblValAlamatPBF.Text = "-";
                    }
                }
                catch { }

                // A tax number already stored on the invoice is prefilled. Otherwise the box is
                // cleared and given the empty-hint behaviour.
                string valFPajak = dgvData.Rows[e.RowIndex].Cells["FPAJAK"].Value?.ToString() ?? "";
                if (!string.IsNullOrEmpty(valFPajak)) { txtNoFakturPajak.Text = valFPajak; txtNoFakturPajak.ForeColor = Color.FromArgb(31, 41, 55); }
                else { txtNoFakturPajak.Clear(); PasangWatermark(txtNoFakturPajak, ""); }

                // The full remaining balance is prefilled in formatted form. The Focus call below
                // raises GotFocus, which strips the commas before SelectAll highlights the digits.
                txtJumlahBayar.Text = dgvData.Rows[e.RowIndex].Cells["SISA"].Value.ToString();
                txtJumlahBayar.ForeColor = Color.FromArgb(46, 204, 113);
                // Fresh numbers are generated on every popup open. Both stay editable, and the
                // save uses whatever text is in the boxes.
                txtNoBukti.Text = GenerateNoBuktiBayar(); txtNoBukti.ForeColor = Color.FromArgb(31, 41, 55);
                txtNoKwitansi.Text = GenerateNoKwitansi(); txtNoKwitansi.ForeColor = Color.FromArgb(31, 41, 55);
                txtInvoicePBF.Clear(); txtPenerima.Clear(); txtKeterangan.Clear();

                // Disabling the grid and header panels makes the popup effectively modal.
                // BtnBatal_Click re-enables them, and a successful save calls it through
                // PerformClick.
                pnlGridContainer.Enabled = false; pnlHeader.Enabled = false; pnlSubHeader.Enabled = false;
                pnlPopupContainer.Visible = true; pnlPopupContainer.BringToFront();
                txtJumlahBayar.Focus(); txtJumlahBayar.SelectAll();
            }
        }

        private void BtnBatal_Click(object sender, EventArgs e)
        {
            // Hides the popup and re-enables the background panels. Entered values and
            // selectedFakturID stay until the next pay click overwrites them.
            pnlPopupContainer.Visible = false; pnlGridContainer.Enabled = true; pnlHeader.Enabled = true; pnlSubHeader.Enabled = true; KunciWarnaHeader();
        }

        private async void BtnSimpan_Click(object sender, EventArgs e)
        {
            // A save already in progress ignores further clicks until it finishes.
            if (progressBarSave.Visible) return;
            // The cash text must equal one of the loaded items exactly, so a partial or free-typed
            // entry in the autocomplete combo is rejected.
            if (string.IsNullOrWhiteSpace(txtNoBukti.Text) || string.IsNullOrWhiteSpace(cmbAkunKas.Text) || !cmbAkunKas.Items.Contains(cmbAkunKas.Text)) { new MaterialSnackBar("Nomor Bukti dan Rekening Kas wajib dipilih!", "OK").Show(this); return; }
            if (string.IsNullOrWhiteSpace(txtNoKwitansi.Text)) { new MaterialSnackBar("Nomor Kwitansi tidak boleh kosong!", "OK").Show(this); return; }

            // Both values keep digits only, e.g. "1,250,000" becomes 1250000. The upper limit
            // comes from the popup label, i.e. the balance shown at click time, not a fresh
            // database read.
            double jmlBayar = CleanToDouble(txtJumlahBayar.Text);
            double sisaMaksimal = CleanToDouble(lblValSisaHutang.Text);

            if (jmlBayar <= 0) { MessageBox.Show("Nominal pembayaran tidak boleh 0!", "Peringatan", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }
            // Example: with 2,000,000 remaining, 2,500,000 is rejected. 2,000,000 is accepted and
            // takes the paid-in-full branch below.
            if (jmlBayar > sisaMaksimal) { MessageBox.Show("Jumlah bayar melebihi sisa hutang faktur!", "Peringatan", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }

            string cmbText = cmbAkunKas.Text;
            // Takes the text between the leading "[" and the first "]", e.g. "[K01] Kas Kecil"
            // gives "K01". Every listed item has that form, and the check above requires a listed
            // item.
            string targetKodeAkunKas = cmbText.Contains(']') ? cmbText.Substring(1, cmbText.IndexOf(']') - 1) : "";
            // Fallback debt account code, used when Setting_Akun has no HUTANG_DAGANG row, the
            // value is NULL, or the lookup throws.
            string akunHutangPBF = "2101";

            try
            {
                DataTable dtCfg = DatabaseHelper.ExecuteQuery("SELECT Kode_Akun FROM Setting_Akun WHERE Jenis_Transaksi = 'HUTANG_DAGANG'");
                if (dtCfg.Rows.Count > 0 && dtCfg.Rows[0][0] != DBNull.Value) akunHutangPBF = dtCfg.Rows[0][0].ToString();
            }
            catch { }

            // The visible progress bar is also the busy flag checked at the top of this method.
            // The awaited delay returns control to the UI thread so the bar can paint before the
            // synchronous database work below holds that thread.
            progressBarSave.Visible = true; await Task.Delay(300);

            try
            {
            using (NpgsqlConnection conn = DatabaseHelper.CreateConnection())
            {
                // Opens the connection only if the helper hands it back closed.
                if (conn.State == ConnectionState.Closed) conn.Open();
                using (NpgsqlTransaction trans = conn.BeginTransaction())
                {
                    // Separates a failure before commit, which is rolled back and reported, from
                    // one after commit. After commit the data is already saved, so the catch only
                    // closes the popup and reloads the grid.
                    bool committed = false;
                    try
                    {
                        // Proof and receipt numbers are stored upper-cased. GenerateNoKwitansi's
                        // case-sensitive suffix search depends on that.
                        string nomorBukti = txtNoBukti.Text.Trim().ToUpper();
                        string nomorKwit = txtNoKwitansi.Text.Trim().ToUpper();
                        string keterangan = txtKeterangan.Text.Trim();
                        string namaSpl = lblValSupplier.Text;
                        string penerima = txtPenerima.Text.Trim();
                        string metode = cmbMetodeBayar.Text;
                        string noInv = txtInvoicePBF.Text.Trim();

                        // 1. Catat Detail Histori Pembayaran
                        using (NpgsqlCommand cmd1 = new NpgsqlCommand(@"INSERT INTO PaymentDetails (No_Bukti, Tanggal_Bayar, FakturID, Kode_Akun, Nominal_Bayar, Penerima, Metode_Bayar, No_Invoice_PBF, No_Kwitansi, Keterangan, UserID) 
                                             VALUES (@nobukti, @tgl, @fid, @kode, @nominal, @pen, @metode, @inv, @kwt, @ket, 1)", conn, trans))
                        {
                            cmd1.Parameters.AddWithValue("@nobukti", nomorBukti);
                            // The payment date includes the picker's time part. The same value is
                            // used for the cash book and both ledger lines.
                            cmd1.Parameters.AddWithValue("@tgl", NpgsqlTypes.NpgsqlDbType.Timestamp, dtpTanggal.Value);
                            // One PaymentDetails row is added per payment. LoadGridData sums these
                            // rows to get the remaining balance.
                            cmd1.Parameters.AddWithValue("@fid", selectedFakturID);
                            cmd1.Parameters.AddWithValue("@kode", targetKodeAkunKas);
                            cmd1.Parameters.AddWithValue("@nominal", jmlBayar);
                            cmd1.Parameters.AddWithValue("@pen", penerima);
                            cmd1.Parameters.AddWithValue("@metode", metode);
                            cmd1.Parameters.AddWithValue("@inv", noInv);
                            cmd1.Parameters.AddWithValue("@kwt", nomorKwit);
                            cmd1.Parameters.AddWithValue("@ket", keterangan);
                            cmd1.ExecuteNonQuery();
                        }

                        // 2. Simpan No_Faktur_Pajak di header Purchases
                        string fPajak = txtNoFakturPajak.Text.Trim();
                        // The tax number is overwritten on every payment, including with empty
                        // text when the box is blank.
                        using (NpgsqlCommand cmd2 = new NpgsqlCommand("UPDATE Purchases SET No_Faktur_Pajak = @fpajak WHERE FakturID = @fid", conn, trans))
                        {
                            cmd2.Parameters.AddWithValue("@fpajak", fPajak);
                            cmd2.Parameters.AddWithValue("@fid", selectedFakturID);
                            cmd2.ExecuteNonQuery();
                        }

                        // 3. Update Status Hutang Purchases
                        if (jmlBayar >= sisaMaksimal)
                        {
                            // LUNAS PENUH: Sudah_Dibayar disamakan dengan Grand Total
                            using (NpgsqlCommand cmdFinal = new NpgsqlCommand("UPDATE Purchases SET Status_Lunas = 'LUNAS', Sudah_Dibayar = Grand_Total WHERE FakturID = @fid", conn, trans))
                            {
                                // Paid in full: status becomes LUNAS and Sudah_Dibayar is set to
                                // Grand_Total instead of being incremented. The grid's remaining
                                // balance does not read either field.
                                cmdFinal.Parameters.AddWithValue("@fid", selectedFakturID);
                                cmdFinal.ExecuteNonQuery();
                            }
                        }
                        else
                        {
                            // CICIL BAYAR
                            using (NpgsqlCommand cmdInc = new NpgsqlCommand("UPDATE Purchases SET Sudah_Dibayar = Sudah_Dibayar + @bayar WHERE FakturID = @fid", conn, trans))
                            {
                                // Partial payment: Sudah_Dibayar grows by this amount, and
                                // Status_Lunas is left unchanged.
                                cmdInc.Parameters.AddWithValue("@bayar", jmlBayar);
                                cmdInc.Parameters.AddWithValue("@fid", selectedFakturID);
                                cmdInc.ExecuteNonQuery();
                            }
                        }

                        // 4. Catat ke Buku Kas (CashBook)
                        string ketBuku = "Pelunasan Hutang PBF " + namaSpl + " (Faktur: " + lblValNoFaktur.Text + ", Kwitansi: " + nomorKwit + "). Penerima: " + penerima;
                        using (NpgsqlCommand cmdCb = new NpgsqlCommand("INSERT INTO CashBook (NomorBukti, Tanggal, Tipe, Nominal, Keterangan, Kategori, UserID, Kode_Akun_Kas, Kode_Akun_Lawan) VALUES (@nobuk, @tglb, 'OUT', @nom, @ketb, 'PELUNASAN HUTANG', 1, @kas, @lawan)", conn, trans))
                        {
                            // The cash book row reuses the proof number and records an outflow
                            // from the chosen cash account, with the debt account as its counter
                            // account.
                            cmdCb.Parameters.AddWithValue("@nobuk", nomorBukti);
                            cmdCb.Parameters.AddWithValue("@tglb", NpgsqlTypes.NpgsqlDbType.Timestamp, dtpTanggal.Value);
                            cmdCb.Parameters.AddWithValue("@nom", jmlBayar);
                            cmdCb.Parameters.AddWithValue("@ketb", ketBuku);
                            cmdCb.Parameters.AddWithValue("@kas", targetKodeAkunKas);
                            cmdCb.Parameters.AddWithValue("@lawan", akunHutangPBF);
                            cmdCb.ExecuteNonQuery();
                        }

                        // 5. Jurnal Buku Besar & Saldo COA
                        string ketJurnal = "Pelunasan Hutang PBF " + namaSpl + " (Faktur: " + lblValNoFaktur.Text + ", Kwitansi: " + nomorKwit + ")";

                        // Jurnal 1: Debit akun hutang sebesar pembayaran
                        InjeksiJurnal(conn, trans, nomorBukti, akunHutangPBF, jmlBayar, 0, ketJurnal, dtpTanggal.Value);
                        // Jurnal 2: Kredit akun kas sebesar pembayaran
                        InjeksiJurnal(conn, trans, nomorBukti, targetKodeAkunKas, 0, jmlBayar, ketJurnal, dtpTanggal.Value);

                        // Both balances shrink for a payment, e.g. 750,000 credited to a cash
                        // account with normal balance DEBET gives minus 750,000, and 750,000
                        // debited to a debt account with normal balance KREDIT also gives minus
                        // 750,000.
                        UpdateSaldoCOA(conn, trans, targetKodeAkunKas, jmlBayar, false);
                        UpdateSaldoCOA(conn, trans, akunHutangPBF, jmlBayar, true);

                        // Everything from here on runs after the commit, so a later exception no
                        // longer rolls anything back; that is why the flag is set at once.
                        trans.Commit();
                        committed = true;
                        // The activity log is written outside the transaction, only after a
                        // successful commit.
                        DatabaseHelper.CatatLog("TAMBAH", "PELUNASAN HUTANG", "Melunasi hutang Faktur " + lblValNoFaktur.Text + " ke PBF " + namaSpl + " (KWT: " + nomorKwit + ") sebesar Rp " + jmlBayar.ToString("N0") + " melalui Kas [" + targetKodeAkunKas + "].");
                        new MaterialSnackBar("Pembayaran Hutang & Jurnal Akuntansi Berhasil Dicatat!", "OK").Show(this);
                        // Closing the popup through the cancel button re-enables the form, and the
                        // reload then drops the invoice if it is now fully paid.
                        btnBatal.PerformClick();
                        LoadGridData("");
                    }
                    catch (Exception ex)
                    {
                        if (!committed)
                        {
                            // Undoes every insert and update made on this transaction, then
                            // reports the error. The finally block clears the busy bar either way.
                            trans.Rollback();
                            MessageBox.Show("Gagal mencatat pelunasan: " + ex.Message, "Fatal Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else { btnBatal.PerformClick(); LoadGridData(""); }
                    }
                    finally { progressBarSave.Visible = false; KunciWarnaHeader(); }
                }
            }
            }
            catch (Exception ex)
            {
                // Handles errors outside the inner block, such as opening the connection or a
                // failing rollback. Hiding the bar lets the user try the save again.
                progressBarSave.Visible = false;
                MessageBox.Show("Gagal mencatat pelunasan: " + ex.Message, "Fatal Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        // MESIN JURNAL ASLI TANPA TEMPELAN
        private void InjeksiJurnal(NpgsqlConnection conn, NpgsqlTransaction trans, string noBukti, string kodeAkun, double debit, double kredit, string keterangan, DateTime tgl)
        {
            // An upsert keyed on (NoBukti, Kode_Akun), which in PostgreSQL needs a matching unique
            // constraint on BukuBesar. A repeat call with the same proof and account replaces
            // debit, credit and description and keeps the original date. If the cash and debt
            // codes were equal, the credit line would replace the debit line.
            using (NpgsqlCommand cmd = new NpgsqlCommand(@"INSERT INTO BukuBesar (Tanggal, NoBukti, Kode_Akun, Debit, Kredit, Keterangan) 
                                  VALUES (@tgl, @nobukti, @akun, @debit, @kredit, @ket)
                                  ON CONFLICT (NoBukti, Kode_Akun) DO UPDATE SET Debit = @debit, Kredit = @kredit, Keterangan = @ket", conn, trans))
            {
                cmd.Parameters.AddWithValue("@tgl", NpgsqlTypes.NpgsqlDbType.Timestamp, tgl); cmd.Parameters.AddWithValue("@nobukti", noBukti);
                cmd.Parameters.AddWithValue("@akun", kodeAkun); cmd.Parameters.AddWithValue("@debit", debit);
                cmd.Parameters.AddWithValue("@kredit", kredit); cmd.Parameters.AddWithValue("@ket", keterangan); cmd.ExecuteNonQuery();
            }
        }

        // PROSEDUR SAKTI SALDO COA ASLI
        private void UpdateSaldoCOA(NpgsqlConnection conn, NpgsqlTransaction trans, string kodeAkun, double nominal, bool isDebit)
        {
            // An empty account code makes this a no-op. The normal side defaults to DEBET when the
            // account is not found.
            if (string.IsNullOrEmpty(kodeAkun)) return;
            string normalAngka = "DEBET";
            using (NpgsqlCommand cmdGet = new NpgsqlCommand("SELECT Saldo_Normal FROM COA WHERE Kode_Akun = @kode", conn, trans))
            {
                cmdGet.Parameters.AddWithValue("@kode", kodeAkun);
                // ExecuteScalar returns null for a missing row. A NULL column gives DBNull, whose
                // text is empty and starts with neither letter, so it falls through to "-".
                object res = cmdGet.ExecuteScalar(); if (res != null) normalAngka = res.ToString().ToUpper();
            }

            // Adds when the posting side matches the account's normal side (debit on a D account,
            // credit on a K account) and subtracts otherwise. Any other Saldo_Normal value always
            // subtracts.
            string operatorTanda = (isDebit && normalAngka.StartsWith("D")) || (!isDebit && normalAngka.StartsWith("K")) ? "+" : "-";
            // Only one of two fixed operator strings is concatenated into the SQL. The amount and
            // the code travel as parameters.
            using (NpgsqlCommand cmd = new NpgsqlCommand("UPDATE COA SET Saldo_Current = Saldo_Current " + operatorTanda + " @nom WHERE Kode_Akun = @kode", conn, trans))
            {
                cmd.Parameters.AddWithValue("@nom", nominal); cmd.Parameters.AddWithValue("@kode", kodeAkun); cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Keeps only the digits, so "Rp 1.250.000" and "1,250,000" both give 1250000. Signs and
        /// decimal points are dropped as well, e.g. "12.5" gives 125 and "-300" gives 300. Empty
        /// input or input without digits gives 0.
        /// </summary>
        private double CleanToDouble(string teks)
        {
            if (string.IsNullOrWhiteSpace(teks)) return 0;
            string bersih = new string(teks.Where(char.IsDigit).ToArray());
            if (!string.IsNullOrEmpty(bersih)) return Convert.ToDouble(bersih); return 0;
        }

        private string FormatRibuan(object val)
        {
            // Null or blank input gives "0".
            if (val == null || string.IsNullOrWhiteSpace(val.ToString())) return "0";
            // Numbers are formatted directly. Other values pass through CleanToDouble first.
            if (val is IConvertible && !(val is string)) return Convert.ToDouble(val).ToString("#,##0", CultureInfo.InvariantCulture);
            // Example: the string "Rp 2.000" gives 2000, which is formatted as "2,000".
            return CleanToDouble(val.ToString()).ToString("#,##0", CultureInfo.InvariantCulture);
        }

        // --- GEMBOK MAGNET UTUH ---
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // Hides the grid card as the handle goes. Any exception is ignored so the base handler
            // always runs.
            try { if (pnlGridContainer != null) pnlGridContainer.Visible = false; } catch { }
            base.OnHandleDestroyed(e);
        }

        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; the base class handles the controls.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }


        // DESAIN ASLI
        private void InitializeComponent()
        {
            pnlMainBackground = new System.Windows.Forms.Panel(); pnlGridContainer = new MaterialSkin.Controls.MaterialCard();
            dgvData = new System.Windows.Forms.DataGridView(); pnlGridFooter = new System.Windows.Forms.Panel();
            pnlHeader = new System.Windows.Forms.Panel(); lblTitle = new System.Windows.Forms.Label(); pnlFilterDate = new System.Windows.Forms.Panel();
            dtpAwal = new System.Windows.Forms.DateTimePicker(); lblSd = new System.Windows.Forms.Label(); dtpAkhir = new System.Windows.Forms.DateTimePicker();
            btnFilter = new MaterialSkin.Controls.MaterialButton(); pnlSubHeader = new System.Windows.Forms.Panel(); pnlWrapCari = new System.Windows.Forms.Panel();
            pnlBorderCari = new System.Windows.Forms.Panel(); txtCari = new System.Windows.Forms.TextBox(); pnlButtonWrapper = new System.Windows.Forms.Panel();
            btnRiwayat = new MaterialSkin.Controls.MaterialButton(); pnlPopupContainer = new System.Windows.Forms.Panel(); pnlPopupBody = new System.Windows.Forms.Panel();
            lblTitleNoFaktur = new System.Windows.Forms.Label(); lblValNoFaktur = new System.Windows.Forms.Label(); lblTitleSupplier = new System.Windows.Forms.Label();
            lblValSupplier = new System.Windows.Forms.Label(); lblTitleTotalHutang = new System.Windows.Forms.Label(); lblValTotalHutang = new System.Windows.Forms.Label();
            lblTitleSisaHutang = new System.Windows.Forms.Label(); lblValSisaHutang = new System.Windows.Forms.Label(); lblTitleAlamat = new System.Windows.Forms.Label();
            lblValAlamatPBF = new System.Windows.Forms.Label(); pnlDivider = new System.Windows.Forms.Panel(); lblNoFakturPajak = new System.Windows.Forms.Label();
            lblNoBukti = new System.Windows.Forms.Label(); lblInvoicePBF = new System.Windows.Forms.Label(); lblNoKwitansi = new System.Windows.Forms.Label();
            lblTanggal = new System.Windows.Forms.Label(); lblPenerima = new System.Windows.Forms.Label(); lblMetode = new System.Windows.Forms.Label();
            lblKas = new System.Windows.Forms.Label(); lblJumlahBayar = new System.Windows.Forms.Label(); lblKeterangan = new System.Windows.Forms.Label();
            pnlBorderNoFakturPajak = new System.Windows.Forms.Panel(); txtNoFakturPajak = new System.Windows.Forms.TextBox(); pnlBorderNoBukti = new System.Windows.Forms.Panel();
            txtNoBukti = new System.Windows.Forms.TextBox(); pnlBorderInvoicePBF = new System.Windows.Forms.Panel(); txtInvoicePBF = new System.Windows.Forms.TextBox();
            pnlBorderNoKwitansi = new System.Windows.Forms.Panel(); txtNoKwitansi = new System.Windows.Forms.TextBox(); dtpTanggal = new System.Windows.Forms.DateTimePicker();
            pnlBorderPenerima = new System.Windows.Forms.Panel(); txtPenerima = new System.Windows.Forms.TextBox(); cmbMetodeBayar = new System.Windows.Forms.ComboBox();
            cmbAkunKas = new System.Windows.Forms.ComboBox(); pnlBorderJumlahBayar = new System.Windows.Forms.Panel(); txtJumlahBayar = new System.Windows.Forms.TextBox();
            pnlBorderKeterangan = new System.Windows.Forms.Panel(); txtKeterangan = new System.Windows.Forms.TextBox(); pnlPopupFooter = new System.Windows.Forms.Panel();
            btnBatal = new MaterialSkin.Controls.MaterialButton(); btnSimpan = new MaterialSkin.Controls.MaterialButton(); progressBarSave = new MaterialSkin.Controls.MaterialProgressBar();
            pnlPopupHeader = new System.Windows.Forms.Panel(); lblPopupTitle = new System.Windows.Forms.Label(); pnlMainBackground.SuspendLayout();
            pnlGridContainer.SuspendLayout(); ((System.ComponentModel.ISupportInitialize)(dgvData)).BeginInit(); pnlHeader.SuspendLayout();
            pnlFilterDate.SuspendLayout(); pnlSubHeader.SuspendLayout(); pnlWrapCari.SuspendLayout(); pnlBorderCari.SuspendLayout(); pnlButtonWrapper.SuspendLayout();
            pnlPopupContainer.SuspendLayout(); pnlPopupBody.SuspendLayout(); pnlBorderNoFakturPajak.SuspendLayout(); pnlBorderNoBukti.SuspendLayout(); pnlBorderInvoicePBF.SuspendLayout();
            pnlBorderNoKwitansi.SuspendLayout(); pnlBorderPenerima.SuspendLayout(); pnlBorderJumlahBayar.SuspendLayout(); pnlBorderKeterangan.SuspendLayout(); pnlPopupFooter.SuspendLayout(); pnlPopupHeader.SuspendLayout(); SuspendLayout();
            pnlMainBackground.BackColor = System.Drawing.Color.FromArgb(243, 244, 246); pnlMainBackground.Controls.Add(pnlPopupContainer); pnlMainBackground.Controls.Add(pnlGridContainer); pnlMainBackground.Controls.Add(pnlSubHeader); pnlMainBackground.Controls.Add(pnlHeader);
            pnlMainBackground.Dock = System.Windows.Forms.DockStyle.Fill; pnlMainBackground.Location = new System.Drawing.Point(3, 64); pnlMainBackground.Name = "pnlMainBackground"; pnlMainBackground.Padding = new System.Windows.Forms.Padding(20); pnlMainBackground.Size = new System.Drawing.Size(1244, 783); pnlMainBackground.TabIndex = 0;
            pnlHeader.Controls.Add(lblTitle); pnlHeader.Controls.Add(pnlFilterDate); pnlHeader.Dock = System.Windows.Forms.DockStyle.Top; pnlHeader.Location = new System.Drawing.Point(20, 20); pnlHeader.Name = "pnlHeader"; pnlHeader.Size = new System.Drawing.Size(1204, 60); pnlHeader.TabIndex = 0;
            lblTitle.Dock = System.Windows.Forms.DockStyle.Fill; lblTitle.Font = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold); lblTitle.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55); lblTitle.Location = new System.Drawing.Point(0, 0); lblTitle.Name = "lblTitle"; lblTitle.Size = new System.Drawing.Size(754, 60); lblTitle.TabIndex = 0; lblTitle.Text = "         Hutang Dagang PBF"; lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            pnlFilterDate.Controls.Add(dtpAwal); pnlFilterDate.Controls.Add(lblSd); pnlFilterDate.Controls.Add(dtpAkhir); pnlFilterDate.Controls.Add(btnFilter);
            pnlFilterDate.Dock = System.Windows.Forms.DockStyle.Right; pnlFilterDate.Location = new System.Drawing.Point(754, 0); pnlFilterDate.Name = "pnlFilterDate"; pnlFilterDate.Size = new System.Drawing.Size(450, 60); pnlFilterDate.TabIndex = 1;
            dtpAwal.Font = new System.Drawing.Font("Roboto", 10.5F); dtpAwal.Format = System.Windows.Forms.DateTimePickerFormat.Short; dtpAwal.Location = new System.Drawing.Point(10, 15); dtpAwal.Name = "dtpAwal"; dtpAwal.Size = new System.Drawing.Size(140, 24); dtpAwal.TabIndex = 0;
            lblSd.AutoSize = true; lblSd.Font = new System.Drawing.Font("Segoe UI", 10F); lblSd.Location = new System.Drawing.Point(155, 19); lblSd.Name = "lblSd"; lblSd.Size = new System.Drawing.Size(28, 19); lblSd.TabIndex = 1; lblSd.Text = "s/d";
            dtpAkhir.Font = new System.Drawing.Font("Roboto", 10.5F); dtpAkhir.Format = System.Windows.Forms.DateTimePickerFormat.Short; dtpAkhir.Location = new System.Drawing.Point(195, 15); dtpAkhir.Name = "dtpAkhir"; dtpAkhir.Size = new System.Drawing.Size(140, 24); dtpAkhir.TabIndex = 2;
            btnFilter.AutoSize = false; btnFilter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink; btnFilter.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default; btnFilter.Depth = 0; btnFilter.HighEmphasis = true; btnFilter.Icon = null; btnFilter.Location = new System.Drawing.Point(345, 12); btnFilter.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6); btnFilter.MouseState = MaterialSkin.MouseState.HOVER; btnFilter.Name = "btnFilter"; btnFilter.NoAccentTextColor = System.Drawing.Color.Empty; btnFilter.Size = new System.Drawing.Size(90, 36); btnFilter.TabIndex = 3; btnFilter.Text = "FILTER"; btnFilter.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained; btnFilter.UseAccentColor = false;
            pnlSubHeader.Controls.Add(pnlWrapCari); pnlSubHeader.Controls.Add(pnlButtonWrapper); pnlSubHeader.Dock = System.Windows.Forms.DockStyle.Top; pnlSubHeader.Location = new System.Drawing.Point(20, 80); pnlSubHeader.Name = "pnlSubHeader"; pnlSubHeader.Size = new System.Drawing.Size(1204, 70); pnlSubHeader.TabIndex = 2;
            pnlWrapCari.Controls.Add(pnlBorderCari); pnlWrapCari.Dock = System.Windows.Forms.DockStyle.Fill; pnlWrapCari.Location = new System.Drawing.Point(0, 0); pnlWrapCari.Name = "pnlWrapCari"; pnlWrapCari.Padding = new System.Windows.Forms.Padding(0, 15, 10, 0); pnlWrapCari.Size = new System.Drawing.Size(954, 70); pnlWrapCari.TabIndex = 1;
            pnlBorderCari.BackColor = System.Drawing.Color.White; pnlBorderCari.Controls.Add(txtCari); pnlBorderCari.Dock = System.Windows.Forms.DockStyle.Top; pnlBorderCari.Location = new System.Drawing.Point(0, 15); pnlBorderCari.Name = "pnlBorderCari"; pnlBorderCari.Size = new System.Drawing.Size(944, 42); pnlBorderCari.TabIndex = 0;
            txtCari.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)); txtCari.BorderStyle = System.Windows.Forms.BorderStyle.None; txtCari.Font = new System.Drawing.Font("Segoe UI", 11.5F); txtCari.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55); txtCari.Location = new System.Drawing.Point(12, 10); txtCari.Name = "txtCari"; txtCari.Size = new System.Drawing.Size(920, 26); txtCari.TabIndex = 0;
            pnlButtonWrapper.Controls.Add(btnRiwayat); pnlButtonWrapper.Dock = System.Windows.Forms.DockStyle.Right; pnlButtonWrapper.Location = new System.Drawing.Point(954, 0); pnlButtonWrapper.Margin = new System.Windows.Forms.Padding(0); pnlButtonWrapper.Name = "pnlButtonWrapper"; pnlButtonWrapper.Size = new System.Drawing.Size(250, 70); pnlButtonWrapper.TabIndex = 2;
            btnRiwayat.Anchor = System.Windows.Forms.AnchorStyles.Right; btnRiwayat.AutoSize = false; btnRiwayat.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink; btnRiwayat.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default; btnRiwayat.Depth = 0; btnRiwayat.HighEmphasis = true; btnRiwayat.Icon = null; btnRiwayat.Location = new System.Drawing.Point(10, 15); btnRiwayat.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6); btnRiwayat.MouseState = MaterialSkin.MouseState.HOVER; btnRiwayat.Name = "btnRiwayat"; btnRiwayat.NoAccentTextColor = System.Drawing.Color.Empty; btnRiwayat.Size = new System.Drawing.Size(230, 40); btnRiwayat.TabIndex = 0; btnRiwayat.Text = "📋 HISTORI PEMBAYARAN"; btnRiwayat.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained; btnRiwayat.UseAccentColor = false;
            pnlGridContainer.BackColor = System.Drawing.Color.FromArgb(255, 255, 255); pnlGridContainer.Controls.Add(dgvData); pnlGridContainer.Controls.Add(pnlGridFooter); pnlGridContainer.Depth = 0; pnlGridContainer.Dock = System.Windows.Forms.DockStyle.Fill; pnlGridContainer.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0); pnlGridContainer.Location = new System.Drawing.Point(20, 160); pnlGridContainer.Margin = new System.Windows.Forms.Padding(14); pnlGridContainer.MouseState = MaterialSkin.MouseState.HOVER; pnlGridContainer.Name = "pnlGridContainer"; pnlGridContainer.Padding = new System.Windows.Forms.Padding(14); pnlGridContainer.Size = new System.Drawing.Size(1204, 603); pnlGridContainer.TabIndex = 1;
            dgvData.BackgroundColor = System.Drawing.Color.White; dgvData.BorderStyle = System.Windows.Forms.BorderStyle.None; dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize; dgvData.Dock = System.Windows.Forms.DockStyle.Fill; dgvData.Location = new System.Drawing.Point(14, 14); dgvData.Name = "dgvData"; dgvData.RowHeadersWidth = 51; dgvData.Size = new System.Drawing.Size(1176, 525); dgvData.TabIndex = 0;
            pnlGridFooter.Dock = System.Windows.Forms.DockStyle.Bottom; pnlGridFooter.Location = new System.Drawing.Point(14, 539); pnlGridFooter.Name = "pnlGridFooter"; pnlGridFooter.Size = new System.Drawing.Size(1176, 50); pnlGridFooter.TabIndex = 1;
            pnlPopupContainer.BackColor = System.Drawing.Color.White; pnlPopupContainer.Controls.Add(pnlPopupBody); pnlPopupContainer.Controls.Add(pnlPopupFooter); pnlPopupContainer.Controls.Add(pnlPopupHeader); pnlPopupContainer.Location = new System.Drawing.Point(180, 5); pnlPopupContainer.Name = "pnlPopupContainer"; pnlPopupContainer.Size = new System.Drawing.Size(860, 800); pnlPopupContainer.TabIndex = 2; pnlPopupContainer.Visible = false;
            pnlPopupBody.AutoScroll = true; pnlPopupBody.Controls.Add(lblTitleNoFaktur); pnlPopupBody.Controls.Add(lblValNoFaktur); pnlPopupBody.Controls.Add(lblTitleSupplier); pnlPopupBody.Controls.Add(lblValSupplier); pnlPopupBody.Controls.Add(lblTitleTotalHutang); pnlPopupBody.Controls.Add(lblValTotalHutang); pnlPopupBody.Controls.Add(lblTitleSisaHutang); pnlPopupBody.Controls.Add(lblValSisaHutang); pnlPopupBody.Controls.Add(lblTitleAlamat); pnlPopupBody.Controls.Add(lblValAlamatPBF); pnlPopupBody.Controls.Add(pnlDivider); pnlPopupBody.Controls.Add(lblNoFakturPajak); pnlPopupBody.Controls.Add(pnlBorderNoFakturPajak); pnlPopupBody.Controls.Add(lblNoBukti); pnlPopupBody.Controls.Add(pnlBorderNoBukti); pnlPopupBody.Controls.Add(lblInvoicePBF); pnlPopupBody.Controls.Add(pnlBorderInvoicePBF); pnlPopupBody.Controls.Add(lblNoKwitansi); pnlPopupBody.Controls.Add(pnlBorderNoKwitansi); pnlPopupBody.Controls.Add(lblTanggal); pnlPopupBody.Controls.Add(dtpTanggal); pnlPopupBody.Controls.Add(lblPenerima); pnlPopupBody.Controls.Add(pnlBorderPenerima); pnlPopupBody.Controls.Add(lblMetode); pnlPopupBody.Controls.Add(cmbMetodeBayar); pnlPopupBody.Controls.Add(lblKas); pnlPopupBody.Controls.Add(cmbAkunKas); pnlPopupBody.Controls.Add(lblJumlahBayar); pnlPopupBody.Controls.Add(pnlBorderJumlahBayar); pnlPopupBody.Controls.Add(lblKeterangan); pnlPopupBody.Controls.Add(pnlBorderKeterangan); pnlPopupBody.Dock = System.Windows.Forms.DockStyle.Fill; pnlPopupBody.Location = new System.Drawing.Point(0, 60); pnlPopupBody.Name = "pnlPopupBody"; pnlPopupBody.Padding = new System.Windows.Forms.Padding(30); pnlPopupBody.Size = new System.Drawing.Size(858, 650); pnlPopupBody.TabIndex = 1;
            lblTitleNoFaktur.Font = new System.Drawing.Font("Segoe UI", 9.5F); lblTitleNoFaktur.ForeColor = System.Drawing.Color.DimGray; lblTitleNoFaktur.Location = new System.Drawing.Point(30, 30); lblTitleNoFaktur.Size = new System.Drawing.Size(380, 20); lblTitleNoFaktur.Text = "No. Faktur (Sistem)";
            lblValNoFaktur.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold); lblValNoFaktur.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55); lblValNoFaktur.Location = new System.Drawing.Point(30, 50); lblValNoFaktur.Size = new System.Drawing.Size(380, 25);
            lblTitleSupplier.Font = new System.Drawing.Font("Segoe UI", 9.5F); lblTitleSupplier.ForeColor = System.Drawing.Color.DimGray; lblTitleSupplier.Location = new System.Drawing.Point(440, 30); lblTitleSupplier.Size = new System.Drawing.Size(380, 20); lblTitleSupplier.Text = "Nama Supplier / PBF";
            lblValSupplier.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold); lblValSupplier.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55); lblValSupplier.Location = new System.Drawing.Point(440, 50); lblValSupplier.Size = new System.Drawing.Size(380, 25);
            lblTitleTotalHutang.Font = new System.Drawing.Font("Segoe UI", 9.5F); lblTitleTotalHutang.ForeColor = System.Drawing.Color.DimGray; lblTitleTotalHutang.Location = new System.Drawing.Point(30, 85); lblTitleTotalHutang.Size = new System.Drawing.Size(380, 20); lblTitleTotalHutang.Text = "Total Nilai Faktur";
            lblValTotalHutang.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold); lblValTotalHutang.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55); lblValTotalHutang.Location = new System.Drawing.Point(30, 105); lblValTotalHutang.Size = new System.Drawing.Size(380, 25);
            lblTitleSisaHutang.Font = new System.Drawing.Font("Segoe UI", 9.5F); lblTitleSisaHutang.ForeColor = System.Drawing.Color.DimGray; lblTitleSisaHutang.Location = new System.Drawing.Point(440, 85); lblTitleSisaHutang.Size = new System.Drawing.Size(380, 20); lblTitleSisaHutang.Text = "Sisa Hutang Belum Dibayar";
            lblValSisaHutang.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold); lblValSisaHutang.ForeColor = System.Drawing.Color.FromArgb(231, 76, 60); lblValSisaHutang.Location = new System.Drawing.Point(440, 105); lblValSisaHutang.Size = new System.Drawing.Size(380, 25);
            lblTitleAlamat.Font = new System.Drawing.Font("Segoe UI", 9.5F); lblTitleAlamat.ForeColor = System.Drawing.Color.DimGray; lblTitleAlamat.Location = new System.Drawing.Point(30, 140); lblTitleAlamat.Size = new System.Drawing.Size(790, 20); lblTitleAlamat.Text = "Alamat Supplier / PBF";
            lblValAlamatPBF.Font = new System.Drawing.Font("Segoe UI", 11F); lblValAlamatPBF.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55); lblValAlamatPBF.Location = new System.Drawing.Point(30, 160); lblValAlamatPBF.Size = new System.Drawing.Size(790, 45);
            pnlDivider.BackColor = System.Drawing.Color.FromArgb(230, 235, 240); pnlDivider.Location = new System.Drawing.Point(30, 210); pnlDivider.Size = new System.Drawing.Size(790, 2);
            lblNoFakturPajak.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold); lblNoFakturPajak.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80); lblNoFakturPajak.Location = new System.Drawing.Point(30, 230); lblNoFakturPajak.Size = new System.Drawing.Size(380, 20); lblNoFakturPajak.Text = "No. Faktur Pajak";
            pnlBorderNoFakturPajak.BackColor = System.Drawing.Color.White; pnlBorderNoFakturPajak.Controls.Add(txtNoFakturPajak); pnlBorderNoFakturPajak.Location = new System.Drawing.Point(30, 255); pnlBorderNoFakturPajak.Size = new System.Drawing.Size(380, 42);
            txtNoFakturPajak.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)); txtNoFakturPajak.BorderStyle = System.Windows.Forms.BorderStyle.None; txtNoFakturPajak.Font = new System.Drawing.Font("Segoe UI", 11.5F); txtNoFakturPajak.Location = new System.Drawing.Point(12, 10); txtNoFakturPajak.Size = new System.Drawing.Size(356, 21);
            lblInvoicePBF.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold); lblInvoicePBF.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80); lblInvoicePBF.Location = new System.Drawing.Point(440, 230); lblInvoicePBF.Size = new System.Drawing.Size(380, 20); lblInvoicePBF.Text = "Nomor Invoice Tagihan (Dari PBF)";
            pnlBorderInvoicePBF.BackColor = System.Drawing.Color.White; pnlBorderInvoicePBF.Controls.Add(txtInvoicePBF); pnlBorderInvoicePBF.Location = new System.Drawing.Point(440, 255); pnlBorderInvoicePBF.Size = new System.Drawing.Size(380, 42);
            txtInvoicePBF.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)); txtInvoicePBF.BorderStyle = System.Windows.Forms.BorderStyle.None; txtInvoicePBF.Font = new System.Drawing.Font("Segoe UI", 11.5F); txtInvoicePBF.Location = new System.Drawing.Point(12, 10); txtInvoicePBF.Size = new System.Drawing.Size(356, 21);
            lblNoBukti.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold); lblNoBukti.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80); lblNoBukti.Location = new System.Drawing.Point(30, 310); lblNoBukti.Size = new System.Drawing.Size(380, 20); lblNoBukti.Text = "No. BKK (Internal Apotek) *";
            pnlBorderNoBukti.BackColor = System.Drawing.Color.White; pnlBorderNoBukti.Controls.Add(txtNoBukti); pnlBorderNoBukti.Location = new System.Drawing.Point(30, 335); pnlBorderNoBukti.Size = new System.Drawing.Size(380, 42);
            txtNoBukti.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)); txtNoBukti.BorderStyle = System.Windows.Forms.BorderStyle.None; txtNoBukti.Font = new System.Drawing.Font("Segoe UI", 11.5F); txtNoBukti.Location = new System.Drawing.Point(12, 10); txtNoBukti.Size = new System.Drawing.Size(356, 21);
            lblTanggal.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold); lblTanggal.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80); lblTanggal.Location = new System.Drawing.Point(440, 310); lblTanggal.Size = new System.Drawing.Size(380, 20); lblTanggal.Text = "Tanggal Pembayaran";
            dtpTanggal.Font = new System.Drawing.Font("Segoe UI", 12.5F); dtpTanggal.Format = System.Windows.Forms.DateTimePickerFormat.Short; dtpTanggal.Location = new System.Drawing.Point(440, 335); dtpTanggal.Size = new System.Drawing.Size(380, 35);
            lblNoKwitansi.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold); lblNoKwitansi.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80); lblNoKwitansi.Location = new System.Drawing.Point(30, 390); lblNoKwitansi.Size = new System.Drawing.Size(380, 20); lblNoKwitansi.Text = "No. Kwitansi (Bisa Edit) *";
            pnlBorderNoKwitansi.BackColor = System.Drawing.Color.White; pnlBorderNoKwitansi.Controls.Add(txtNoKwitansi); pnlBorderNoKwitansi.Location = new System.Drawing.Point(30, 415); pnlBorderNoKwitansi.Size = new System.Drawing.Size(380, 42);
            txtNoKwitansi.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)); txtNoKwitansi.BorderStyle = System.Windows.Forms.BorderStyle.None; txtNoKwitansi.Font = new System.Drawing.Font("Segoe UI", 11.5F); txtNoKwitansi.Location = new System.Drawing.Point(12, 10); txtNoKwitansi.Size = new System.Drawing.Size(356, 21);
            lblPenerima.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold); lblPenerima.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80); lblPenerima.Location = new System.Drawing.Point(440, 390); lblPenerima.Size = new System.Drawing.Size(380, 20); lblPenerima.Text = "Nama Penerima Uang / Kurir PBF";
            pnlBorderPenerima.BackColor = System.Drawing.Color.White; pnlBorderPenerima.Controls.Add(txtPenerima); pnlBorderPenerima.Location = new System.Drawing.Point(440, 415); pnlBorderPenerima.Size = new System.Drawing.Size(380, 42);
            txtPenerima.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)); txtPenerima.BorderStyle = System.Windows.Forms.BorderStyle.None; txtPenerima.Font = new System.Drawing.Font("Segoe UI", 11.5F); txtPenerima.Location = new System.Drawing.Point(12, 10); txtPenerima.Size = new System.Drawing.Size(356, 21);
            lblKas.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold); lblKas.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80); lblKas.Location = new System.Drawing.Point(30, 470); lblKas.Size = new System.Drawing.Size(380, 20); lblKas.Text = "Pilih Kas Pembayaran *";
            cmbAkunKas.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend; cmbAkunKas.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems; cmbAkunKas.Font = new System.Drawing.Font("Segoe UI", 12F); cmbAkunKas.FormattingEnabled = true; cmbAkunKas.Location = new System.Drawing.Point(30, 495); cmbAkunKas.Size = new System.Drawing.Size(380, 36);
            lblMetode.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold); lblMetode.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80); lblMetode.Location = new System.Drawing.Point(440, 470); lblMetode.Size = new System.Drawing.Size(380, 20); lblMetode.Text = "Metode Bayar *";
            cmbMetodeBayar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList; cmbMetodeBayar.Font = new System.Drawing.Font("Segoe UI", 11.5F); cmbMetodeBayar.FormattingEnabled = true; cmbMetodeBayar.Items.AddRange(new object[] { "TRANSFER BANK", "CASH / TUNAI", "GIRO / CEK" }); cmbMetodeBayar.Location = new System.Drawing.Point(440, 495); cmbMetodeBayar.Size = new System.Drawing.Size(380, 38);
            lblKeterangan.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold); lblKeterangan.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80); lblKeterangan.Location = new System.Drawing.Point(30, 550); lblKeterangan.Size = new System.Drawing.Size(380, 20); lblKeterangan.Text = "Keterangan / Catatan Ekstra";
            pnlBorderKeterangan.BackColor = System.Drawing.Color.White; pnlBorderKeterangan.Controls.Add(txtKeterangan); pnlBorderKeterangan.Location = new System.Drawing.Point(30, 575); pnlBorderKeterangan.Size = new System.Drawing.Size(380, 80);
            txtKeterangan.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)); txtKeterangan.BorderStyle = System.Windows.Forms.BorderStyle.None; txtKeterangan.Font = new System.Drawing.Font("Segoe UI", 11.5F); txtKeterangan.Multiline = true; txtKeterangan.ScrollBars = System.Windows.Forms.ScrollBars.Vertical; txtKeterangan.Location = new System.Drawing.Point(12, 10); txtKeterangan.Size = new System.Drawing.Size(356, 60);
            lblJumlahBayar.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, System.Drawing.FontStyle.Bold); lblJumlahBayar.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80); lblJumlahBayar.Location = new System.Drawing.Point(440, 550); lblJumlahBayar.Size = new System.Drawing.Size(380, 20); lblJumlahBayar.Text = "Nominal Dibayarkan (*)";
            pnlBorderJumlahBayar.BackColor = System.Drawing.Color.White; pnlBorderJumlahBayar.Controls.Add(txtJumlahBayar); pnlBorderJumlahBayar.Location = new System.Drawing.Point(440, 575); pnlBorderJumlahBayar.Size = new System.Drawing.Size(380, 60);
            txtJumlahBayar.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)); txtJumlahBayar.BorderStyle = System.Windows.Forms.BorderStyle.None; txtJumlahBayar.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold); txtJumlahBayar.ForeColor = System.Drawing.Color.FromArgb(46, 204, 113); txtJumlahBayar.Location = new System.Drawing.Point(12, 13); txtJumlahBayar.Size = new System.Drawing.Size(356, 32);
            pnlPopupFooter.BackColor = System.Drawing.Color.FromArgb(248, 249, 250); pnlPopupFooter.Controls.Add(btnBatal); pnlPopupFooter.Controls.Add(btnSimpan); pnlPopupFooter.Controls.Add(progressBarSave); pnlPopupFooter.Dock = System.Windows.Forms.DockStyle.Bottom; pnlPopupFooter.Location = new System.Drawing.Point(0, 680); pnlPopupFooter.Name = "pnlPopupFooter"; pnlPopupFooter.Size = new System.Drawing.Size(858, 88); pnlPopupFooter.TabIndex = 2;
            btnBatal.AutoSize = false; btnBatal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink; btnBatal.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default; btnBatal.Depth = 0; btnBatal.HighEmphasis = true; btnBatal.Icon = null; btnBatal.Location = new System.Drawing.Point(490, 20); btnBatal.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6); btnBatal.MouseState = MaterialSkin.MouseState.HOVER; btnBatal.Name = "btnBatal"; btnBatal.NoAccentTextColor = System.Drawing.Color.Empty; btnBatal.Size = new System.Drawing.Size(150, 48); btnBatal.TabIndex = 1; btnBatal.Text = "BATAL"; btnBatal.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined; btnBatal.UseAccentColor = false;
            btnSimpan.AutoSize = false; btnSimpan.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink; btnSimpan.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default; btnSimpan.Depth = 0; btnSimpan.HighEmphasis = true; btnSimpan.Icon = null; btnSimpan.Location = new System.Drawing.Point(650, 20); btnSimpan.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6); btnSimpan.MouseState = MaterialSkin.MouseState.HOVER; btnSimpan.Name = "btnSimpan"; btnSimpan.NoAccentTextColor = System.Drawing.Color.Empty; btnSimpan.Size = new System.Drawing.Size(180, 48); btnSimpan.TabIndex = 2; btnSimpan.Text = "💾 PROSES BAYAR"; btnSimpan.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained; btnSimpan.UseAccentColor = false;
            progressBarSave.Depth = 0; progressBarSave.Dock = System.Windows.Forms.DockStyle.Top; progressBarSave.Location = new System.Drawing.Point(0, 0); progressBarSave.MouseState = MaterialSkin.MouseState.HOVER; progressBarSave.Name = "progressBarSave"; progressBarSave.Size = new System.Drawing.Size(858, 5); progressBarSave.TabIndex = 3; progressBarSave.Visible = false;
            pnlPopupHeader.BackColor = System.Drawing.Color.FromArgb(44, 51, 56); pnlPopupHeader.Controls.Add(lblPopupTitle);
            pnlPopupHeader.Dock = System.Windows.Forms.DockStyle.Top; pnlPopupHeader.Location = new System.Drawing.Point(0, 0); pnlPopupHeader.Name = "pnlPopupHeader"; pnlPopupHeader.Size = new System.Drawing.Size(858, 60); pnlPopupHeader.TabIndex = 0;
            lblPopupTitle.BackColor = System.Drawing.Color.Transparent; lblPopupTitle.Dock = System.Windows.Forms.DockStyle.Fill; lblPopupTitle.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Bold); lblPopupTitle.ForeColor = System.Drawing.Color.White; lblPopupTitle.Location = new System.Drawing.Point(0, 0); lblPopupTitle.Name = "lblPopupTitle"; lblPopupTitle.Size = new System.Drawing.Size(858, 60); lblPopupTitle.TabIndex = 0; lblPopupTitle.Text = "Form Pembayaran Hutang PBF"; lblPopupTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F); AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font; BackColor = System.Drawing.Color.FromArgb(243, 244, 246); ClientSize = new System.Drawing.Size(1250, 850); Controls.Add(pnlMainBackground); Name = "Frm_PelunasanHutang"; Text = "Pelunasan Hutang Dagang PBF";
            pnlMainBackground.ResumeLayout(false); pnlGridContainer.ResumeLayout(false); ((System.ComponentModel.ISupportInitialize)(dgvData)).EndInit(); pnlHeader.ResumeLayout(false);
            pnlFilterDate.ResumeLayout(false); pnlFilterDate.PerformLayout(); pnlSubHeader.ResumeLayout(false); pnlWrapCari.ResumeLayout(false); pnlBorderCari.ResumeLayout(false); pnlBorderCari.PerformLayout(); pnlButtonWrapper.ResumeLayout(false);
            pnlPopupContainer.ResumeLayout(false); pnlPopupBody.ResumeLayout(false); pnlPopupBody.PerformLayout(); pnlBorderNoFakturPajak.ResumeLayout(false); pnlBorderNoFakturPajak.PerformLayout(); pnlBorderNoBukti.ResumeLayout(false); pnlBorderNoBukti.PerformLayout(); pnlBorderInvoicePBF.ResumeLayout(false); pnlBorderInvoicePBF.PerformLayout();
            pnlBorderNoKwitansi.ResumeLayout(false); pnlBorderNoKwitansi.PerformLayout(); pnlBorderPenerima.ResumeLayout(false); pnlBorderPenerima.PerformLayout(); pnlBorderJumlahBayar.ResumeLayout(false); pnlBorderJumlahBayar.PerformLayout(); pnlBorderKeterangan.ResumeLayout(false); pnlBorderKeterangan.PerformLayout(); pnlPopupFooter.ResumeLayout(false); pnlPopupHeader.ResumeLayout(false); ResumeLayout(false);
        }
    }
}
