/*
 * Lists rows of an Item_Referensi table in a searchable grid and copies a chosen row into the
 * Items master table through an in-form popup. The grid is filtered by a debounced search box and
 * a Jenis combo, and both call LoadGridDariDatabase. Opening a row runs BukaPopupTransfer, which
 * adds any missing Kategori, Golongan or Kemasan names to their tables, fills the popup and
 * computes sale prices from Setting_Harga margins. Saving runs BtnSimpan_Click in one PostgreSQL
 * transaction: it inserts the item and, when opening stock is above zero, also writes
 * opening-balance, batch, stock-card and ledger rows. The popup fields, the placeholder text of
 * the search box and the empty state of the expiry picker are shared state that several handlers
 * read and reset.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using MaterialSkin.Controls;
using System.Data;
using System.Linq;
using GalsaNo.Helpers;
using System.Drawing.Printing;

namespace GalsaNo
{
    /// <summary>
    /// The popup is a Panel inside the same form, not a separate window, so the form imitates a
    /// modal dialog by disabling the grid card and the header while the popup is visible.
    /// </summary>
    public class Frm_TransferBarang : MaterialForm
    {
        /// <summary>
        /// Restarted on every keystroke, so the grid reloads only once typing has paused for the
        /// interval set in the constructor.
        /// </summary>
        private System.Windows.Forms.Timer searchTimer;
        private System.ComponentModel.IContainer components = null;

        // --- UI KONTROL UTAMA (SAAS STYLE) ---
        private Panel pnlMainBackground;
        private TableLayoutPanel tableLayoutPanelHeader;
        private Label lblTitle;
        private Panel pnlHeaderSpacer;
        /// <summary>
        /// Holds the grid; BukaPopupTransfer disables it and BtnBatal_Click enables it again.
        /// </summary>
        private MaterialCard pnlGridContainer;
        private DataGridView dgvData;
        
        // Filter & Search Modern
        private Panel pnlWrapCari; private Panel pnlBorderCari; private TextBox txtCari;
        private Panel pnlWrapFilter; private Panel pnlBorderFilter; private ComboBox cmbFilterJenis;

        // --- POPUP FORM INPUT TRANSFER (FULL 20 KOLOM + RAK + SKU) ---
        private Panel pnlPopupContainer; private Panel pnlPopupHeader; private Label lblPopupTitle; private Panel pnlPopupBody;
        
        // Group Input (Floating Label Containers)
        private Panel wrapKodeBarang; private Panel pnlKodeBarang; private TextBox txtKodeBarang; private Label lblKodeBarang;
        private Panel wrapNamaBarang; private Panel pnlNamaBarang; private TextBox txtNamaBarang; private Label lblNamaBarang;
        private Panel wrapPabrikan; private Panel pnlPabrikan; private ComboBox cmbPabrikan; private Label lblPabrikan;
        private Panel wrapGenerik; private Panel pnlGenerik; private TextBox txtGenerik; private Label lblGenerik;
        private Panel wrapDosis; private Panel pnlDosis; private TextBox txtDosis; private Label lblDosis;
        private Panel wrapSediaan; private Panel pnlSediaan; private ComboBox cmbSediaan; private Label lblSediaan;
        private Panel wrapKategori; private Panel pnlKategori; private ComboBox cmbKategori; private Label lblKategori;
        private Panel wrapGolongan; private Panel pnlGolongan; private ComboBox cmbGolongan; private Label lblGolongan;
        private Panel wrapRak; private Panel pnlRak; private TextBox txtRak; private Label lblRak;
        private Panel wrapSKU; private Panel pnlSKU; private TextBox txtSKU; private Label lblSKU;
        private Panel wrapBeli; private Panel pnlBeli; private ComboBox cmbBeli; private Label lblBeli;
        private Panel wrapJual; private Panel pnlJual; private ComboBox cmbJual; private Label lblJual;
        private Panel wrapKonversi; private Panel pnlKonversi; private TextBox txtKonversi; private Label lblKonversi;
        private Panel wrapStokMinimal; private Panel pnlStokMinimal; private TextBox txtStokMinimal; private Label lblStokMinimal;
        private Panel wrapStokAwal; private Panel pnlStokAwal; private TextBox txtStokAwal; private Label lblStokAwal;
        private Panel wrapHargaModal; private Panel pnlHargaModal; private TextBox txtHargaModal; private Label lblHargaModal;
        private Panel wrapEcer; private Panel pnlEcer; private TextBox txtEcer; private Label lblEcer;
        private Panel wrapHargaBesar; private Panel pnlHargaBesar; private TextBox txtHargaBesar; private Label lblHargaBesar;
        private Panel wrapHargaResep; private Panel pnlHargaResep; private TextBox txtHargaResep; private Label lblHargaResep;
        private Panel wrapBatch; private Panel pnlBatch; private TextBox txtBatch; private Label lblBatch;
        /// <summary>
        /// The picker has no null value, so "no date" is shown as a Custom format holding a single
        /// space; BtnSimpan_Click reads Format, not Value, to decide whether a date was picked.
        /// </summary>
        private DateTimePicker dtpExpired; private Label lblLabelExpired;
        
        /// <summary>
        /// Saved into Is_Active as 1 or 0; the designer starts it checked.
        /// </summary>
        private MaterialCheckbox chkAktif;
        /// <summary>
        /// Saved into Is_Konsinyasi as 1 or 0.
        /// </summary>
        private MaterialCheckbox chkKonsinyasi;
        
        // Tombol Tambah Kecil di Samping Dropdown Combo
        private MaterialButton btnTambahPabrikan;
        /// <summary>
        /// Each of these plus buttons opens TambahKeComboBox for the combo it sits beside.
        /// </summary>
        private MaterialButton btnTambahSediaan;
        private MaterialButton btnTambahKategori;
        private MaterialButton btnTambahGolongan;
        private MaterialButton btnTambahBeli;
        private MaterialButton btnTambahJual;
        
        private Panel pnlPopupFooter;
        private MaterialButton btnBarcode; 
        private MaterialButton btnBatal;
        private MaterialButton btnSimpan;
        
        private MaterialProgressBar progressBarSave;

        /// <summary>
        /// Used only by PosisiPopupTengah to clip the popup container to rounded corners.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        private static extern IntPtr CreateRoundRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse);

        /// <summary>
        /// Frees the GDI region handle once Region.FromHrgn has built the managed Region from it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Gdi32.dll", EntryPoint = "DeleteObject")]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// InitializeComponent has to run first, because every handler attached below refers to
        /// controls it creates.
        /// </summary>
        public Frm_TransferBarang()
        {
            InitializeComponent();

            this.FormStyle = MaterialSkin.Controls.MaterialForm.FormStyles.StatusAndActionBar_None;
            this.Padding = new Padding(0);
            this.AutoScaleMode = AutoScaleMode.None;

            // KunciWarnaHeader sets the fixed palette, fonts and title again on each show,
            // activation and deactivation, and after dialogs close.
            this.VisibleChanged += (sndr, ev) => { if (this.Visible) { KunciWarnaHeader(); } };
            this.Activated += (sndr, ev) => { KunciWarnaHeader(); };
            this.Deactivate += (sndr, ev) => { KunciWarnaHeader(); };
            // Keeps the popup centred and within the form height whenever the form is resized.
            this.SizeChanged += (sndr, ev) => { PosisiPopupTengah(); };

            // Debounce: each keystroke calls Stop then Start, so the 300 ms count begins again,
            // and SearchTimer_Tick fires only after the last key.
            searchTimer = new System.Windows.Forms.Timer();
            searchTimer.Interval = 300;
            searchTimer.Tick += new EventHandler(SearchTimer_Tick);
            this.Disposed += delegate { searchTimer.Dispose(); }; // Mono: the search box rewritten as the form closes must not start a search on a disposed grid.

            // This placeholder literal is compared in GotFocus, LostFocus, TextChanged and
            // LoadGridDariDatabase, so all copies must stay identical or the placeholder would be
            // searched for as a keyword.
            txtCari.Text = "🔍 Cari Nama Obat / Kode...";
            txtCari.ForeColor = Color.Gray;
            // Focus clears the placeholder. The text becomes empty, which fires TextChanged and
            // schedules a reload with no keyword.
            txtCari.GotFocus += (s, e) => {
                if (txtCari.Text == "🔍 Cari Nama Obat / Kode...") {
                    txtCari.Text = "";
                    txtCari.ForeColor = Color.FromArgb(31, 41, 55);
                }
            };
            // A box left empty or holding only whitespace gets the grey placeholder back.
            txtCari.LostFocus += (s, e) => {
                if (string.IsNullOrWhiteSpace(txtCari.Text)) {
                    txtCari.Text = "🔍 Cari Nama Obat / Kode...";
                    txtCari.ForeColor = Color.Gray;
                }
            };
            // Writing the placeholder back fires this handler too. The check keeps that write from
            // starting a search.
            txtCari.TextChanged += (sndr, ev) => { 
                if (txtCari.Text != "🔍 Cari Nama Obat / Kode...") { searchTimer.Stop(); searchTimer.Start(); }
            };
            // This also fires when LoadComboFilterJenis sets index 0 during Load, so the grid is
            // first filled from here.
            cmbFilterJenis.SelectedIndexChanged += (sndr, ev) => { LoadGridDariDatabase(); };

            btnBatal.Click += new EventHandler(BtnBatal_Click);
            btnSimpan.Click += new EventHandler(BtnSimpan_Click);

            // In-Line Date Delete State Logic
            dtpExpired.ValueChanged += (sndr, ev) => {
                // Picking a date switches the picker back to a visible short date. This and
                // closing the calendar are the ways out of the "empty" state below.
                dtpExpired.Format = DateTimePickerFormat.Short;
            };
            dtpExpired.CloseUp += (sndr, ev) => {
                // Picking the date the picker already holds fires no ValueChanged.
                dtpExpired.Format = DateTimePickerFormat.Short;
            };
            // Delete or Backspace puts the picker into the blank state. BtnSimpan_Click then
            // treats the expiry as not given.
            dtpExpired.KeyDown += (sndr, ev) => {
                if (ev != null) {
                    if (ev.KeyCode == Keys.Delete || ev.KeyCode == Keys.Back) {
                        dtpExpired.Format = DateTimePickerFormat.Custom;
                        dtpExpired.CustomFormat = " ";
                    }
                }
            };

            // Barcode Val+GB+Price mirroring
            btnBarcode.Click += (sndr, ev) => {
                // A barcode uses the SKU when one is typed and falls back to the item code
                // otherwise.
                string kode = !string.IsNullOrWhiteSpace(txtSKU.Text) ? txtSKU.Text.Trim() : txtKodeBarang.Text.Trim();
                string namaObat = txtNamaBarang.Text.Trim();
                string hargaEcer = txtEcer.Text.Trim();

                if (string.IsNullOrEmpty(kode)) {
                    new MaterialSnackBar("Kode Barang atau SKU masih kosong!", "OK").Show(this);
                    return;
                }

                try {
                    // The generator form is found by name at run time. When the type does not
                    // resolve, Type.GetType returns null and CreateInstance throws. The
                    // three-argument constructor is tried first, then a one-argument one, and a
                    // message box is the last fallback.
                    Form frmBarcode = (Form)Activator.CreateInstance(Type.GetType("GalsaNo.Frm_BarcodeGenerator"), new object[] { kode, namaObat, hargaEcer });
                    frmBarcode.ShowDialog(this);
                } catch {
                    try {
                        Form frmBarcode = (Form)Activator.CreateInstance(Type.GetType("GalsaNo.Frm_BarcodeGenerator"), new object[] { kode });
                        frmBarcode.ShowDialog(this);
                    } catch {
                        MessageBox.Show($"Barcode Value: {kode} | Harga: Rp {hargaEcer}", "Barcode Generator Info");
                    }
                }
                // Called after the dialog closes so the fixed colours are applied again.
                KunciWarnaHeader(); 
            };

            // These boxes accept digits only. Focus strips the box down to bare digits for
            // editing, and leaving formats it with comma thousands separators, so "12500" is
            // edited and then shown as "12,500".
            TextBox[] numericBoxes = new TextBox[] { txtHargaModal, txtEcer, txtHargaBesar, txtHargaResep, txtStokAwal, txtStokMinimal, txtKonversi };
            foreach (var txt in numericBoxes) {
                txt.GotFocus += (sf, ef) => {
                    TextBox tb = sf as TextBox;
                    if (tb != null) {
                        // Every non-digit is dropped, so "12,500" becomes "12500" and a box with
                        // no digits becomes "0".
                        string angkaMurni = new string(tb.Text.Where(char.IsDigit).ToArray());
                        tb.Text = string.IsNullOrEmpty(angkaMurni) ? "0" : angkaMurni;
                    }
                };
                // Click selects all of the text, so the next digit typed replaces the whole value.
                txt.Click += (sc, ec) => { 
                    TextBox tb = sc as TextBox;
                    if (tb != null) { tb.SelectAll(); }
                };
                txt.LostFocus += (sl, el) => {
                    TextBox tb = sl as TextBox;
                    if (tb != null) {
                        string angkaMurni = new string(tb.Text.Where(char.IsDigit).ToArray());
                        if (!string.IsNullOrEmpty(angkaMurni)) {
                            // The string holds only digits at this point, so parsing does not
                            // depend on culture.
                            double val = Convert.ToDouble(angkaMurni);
                            tb.Text = val.ToString("#,##0", System.Globalization.CultureInfo.InvariantCulture);
                        } else {
                            tb.Text = "0";
                        }
                    }
                };
                // Blocks every typed character that is neither a digit nor a control key such as
                // Backspace. Pasted text is not filtered here but is stripped to digits on the
                // next focus change.
                txt.KeyPress += (sk, ek) => {
                    if (!char.IsControl(ek.KeyChar) && !char.IsDigit(ek.KeyChar)) { ek.Handled = true; }
                };
            }

            // This second LostFocus handler is added after the formatting handler in the loop
            // above, so it runs after it. KalkulasiHargaOtomatis reads the formatted text through
            // CleanToDouble, which removes the commas.
            txtHargaModal.LostFocus += (sl, el) => KalkulasiHargaOtomatis();
            // Changing the Golongan selects a different margin row in Setting_Harga, so the sale
            // prices are computed again.
            cmbGolongan.SelectedIndexChanged += (sc, ec) => KalkulasiHargaOtomatis();

            // The selling unit copies the buying unit only while no selling unit has been chosen;
            // a selection the user already made is kept.
            cmbBeli.SelectedIndexChanged += (sc, ec) => {
                if (cmbJual.SelectedIndex == -1) SetComboAntiGhosting(cmbJual, cmbBeli.Text);
            };

            // Inline Quick Add Parameter
            btnTambahPabrikan.Click += (sc, ec) => TambahKeComboBox("Suppliers", "Nama_Supplier", cmbPabrikan);
            // Each call passes the table and column that TambahKeComboBox checks and inserts into;
            // both Kemasan buttons share one table.
            btnTambahKategori.Click += (sc, ec) => TambahKeComboBox("Kategori", "Nama_Kategori", cmbKategori);
            btnTambahGolongan.Click += (sc, ec) => TambahKeComboBox("Golongan", "Nama_Golongan", cmbGolongan);
            btnTambahSediaan.Click += (sc, ec) => TambahKeComboBox("Sediaan", "Nama_Sediaan", cmbSediaan);
            btnTambahBeli.Click += (sc, ec) => TambahKeComboBox("Kemasan", "Nama_Kemasan", cmbBeli);
            btnTambahJual.Click += (sc, ec) => TambahKeComboBox("Kemasan", "Nama_Kemasan", cmbJual);

            // Loading waits for the Load event, so the database is queried once the form is being
            // shown rather than in the constructor.
            this.Load += new EventHandler(Frm_TransferBarang_Load);
        }

        /// <summary>
        /// The order matters here. The grid columns must exist before any rows are added, and
        /// LoadComboFilterJenis already triggers one grid load through SelectedIndexChanged, so the
        /// explicit LoadGridDariDatabase call that follows reloads the same rows.
        /// </summary>
        private void Frm_TransferBarang_Load(object sender, EventArgs e)
        {
            SetupModernPanels();
            SetupGridAesthetic();
            LoadDataMasterCombo();
            LoadComboFilterJenis();
            LoadGridDariDatabase();
            KunciWarnaHeader();
            PosisiPopupTengah();
        }

        /// <summary>
        /// Gives each bordered panel a rounded outline that is drawn thicker and blue while its
        /// inner TextBox or ComboBox has focus, and makes a click on the panel's padding move focus
        /// into that control.
        /// </summary>
        private void SetupModernPanels()
        {
            Panel[] floatingWrappers = new Panel[] { 
                pnlBorderCari, pnlBorderFilter,
                pnlKodeBarang, pnlNamaBarang, pnlPabrikan, pnlGenerik, pnlDosis, pnlSediaan, 
                pnlKategori, pnlGolongan, pnlRak, pnlSKU, pnlBeli, pnlJual, pnlKonversi, 
                pnlStokMinimal, pnlStokAwal, pnlHargaModal, pnlEcer, pnlHargaBesar, pnlHargaResep, pnlBatch 
            };

            foreach (var pnl in floatingWrappers) {
                // A TextBox is looked for first and then a ComboBox; a panel with neither is left
                // without handlers.
                Control inputCtrl = pnl.Controls.OfType<TextBox>().FirstOrDefault() ?? (Control)pnl.Controls.OfType<ComboBox>().FirstOrDefault();
                if (inputCtrl != null) {
                    pnl.Paint += (s, e) => {
                        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                        e.Graphics.Clear(Color.White);
                        using (GraphicsPath path = new GraphicsPath()) {
                            // The outline rectangle is inset by one pixel on the left and top and
                            // shrunk by four, which leaves room for the two-pixel focus pen on
                            // every side.
                            int radius = 8; Rectangle rect = new Rectangle(1, 1, pnl.Width - 4, pnl.Height - 4);
                            path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                            path.AddArc(rect.Right - radius, rect.Y, radius, radius, 270, 90);
                            path.AddArc(rect.Right - radius, rect.Bottom - radius, radius, radius, 0, 90);
                            path.AddArc(rect.X, rect.Bottom - radius, radius, radius, 90, 90);
                            path.CloseFigure();
                            Color borderClr = inputCtrl.Focused ? Color.FromArgb(41, 128, 185) : Color.FromArgb(204, 204, 204);
                            int borderWidth = inputCtrl.Focused ? 2 : 1;
                            using (Pen pen = new Pen(borderClr, borderWidth)) { e.Graphics.DrawPath(pen, path); }
                        }
                    };
                    // The panel is repainted on every focus change, since the paint handler reads
                    // inputCtrl.Focused to choose the border.
                    inputCtrl.GotFocus += (s, e) => pnl.Invalidate();
                    inputCtrl.LostFocus += (s, e) => pnl.Invalidate();
                    pnl.Click += (s, e) => inputCtrl.Focus();
                }
            }
        }

        /// <summary>
        /// Keeps only the digits, so any separator or decimal point is removed. "Rp 12,500" gives
        /// 12500, "1.5" gives 15, and null, blank or digit-free text gives 0.
        /// </summary>
        private double CleanToDouble(string teks) {
            if (string.IsNullOrWhiteSpace(teks)) return 0;
            string numericOnly = new string(teks.Where(char.IsDigit).ToArray());
            return string.IsNullOrEmpty(numericOnly) ? 0 : Convert.ToDouble(numericOnly);
        }

        private static string EscapeSql(string teks) {
            return teks == null ? "" : teks.Replace("'", "''");
        }

        private static DataTable JalankanQuery(string sql, params object[] nilai) {
            DataTable dt = new DataTable();
            using (var conn = DatabaseHelper.CreateConnection())
            using (var cmd = new Npgsql.NpgsqlCommand(sql, conn)) {
                // A null value is sent as DBNull.Value so that it reaches the database as SQL
                // NULL.
                for (int i = 0; i < nilai.Length; i++) cmd.Parameters.AddWithValue("@p" + i, nilai[i] ?? DBNull.Value);
                using (var da = new Npgsql.NpgsqlDataAdapter(cmd)) { da.Fill(dt); }
            }
            return dt;
        }

        private static int JalankanNonQuery(string sql, params object[] nilai) {
            using (var conn = DatabaseHelper.CreateConnection())
            using (var cmd = new Npgsql.NpgsqlCommand(sql, conn)) {
                for (int i = 0; i < nilai.Length; i++) cmd.Parameters.AddWithValue("@p" + i, nilai[i] ?? DBNull.Value);
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// A double is formatted directly; any other value goes through CleanToDouble first. The
        /// "#,##0" pattern rounds to whole numbers, so 1234.56 becomes "1,235" and 12500 becomes
        /// "12,500"; null or blank gives "0".
        /// </summary>
        private string FormatRibuan(object val) {
            if (val == null || string.IsNullOrWhiteSpace(val.ToString())) return "0";
            double num = (val is double) ? (double)val : CleanToDouble(val.ToString());
            return num.ToString("#,##0", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// An empty value returns early and leaves the current selection unchanged. FindStringExact
        /// ignores case, so "pcs" selects an item "Pcs". Invalidate plus Update forces an immediate
        /// repaint of the new selection.
        /// </summary>
        private void SetComboAntiGhosting(ComboBox cmb, string value) {
            if (string.IsNullOrEmpty(value)) return;
            int idx = cmb.FindStringExact(value);
            if (idx >= 0) cmb.SelectedIndex = idx; else cmb.Text = value;
            cmb.Invalidate(); cmb.Update();
        }

        /// <summary>
        /// Columns are cleared first so that calling this twice does not duplicate them. The grid
        /// is unbound, and LoadGridDariDatabase adds values by position in this column order, so
        /// any new column must be matched there.
        /// </summary>
        private void SetupGridAesthetic() {
            dgvData.Columns.Clear();
            dgvData.AutoGenerateColumns = false;
            dgvData.AllowUserToAddRows = false;
            dgvData.ReadOnly = true;

            dgvData.Columns.Add("KODE", "Kode");
            dgvData.Columns["KODE"].Width = 100;

            dgvData.Columns.Add("NAMA", "Nama Obat");
            dgvData.Columns["NAMA"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            dgvData.Columns.Add("JENIS", "Jenis");
            dgvData.Columns["JENIS"].Width = 150;

            dgvData.Columns.Add("SATUAN", "Satuan");
            dgvData.Columns["SATUAN"].Width = 120;

            dgvData.Columns.Add("HARGABELI", "HPP Beli");
            dgvData.Columns["HARGABELI"].Width = 150;
            dgvData.Columns["HARGABELI"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // HARGABELI receives a double, so N0 shows it with group separators and no decimals.
            dgvData.Columns["HARGABELI"].DefaultCellStyle.Format = "N0";

            // The action column comes last. DgvGrid_CellPaintingHeaderOnly paints its cells as a
            // button and skips the divider after the last header.
            DataGridViewButtonColumn btnPilih = new DataGridViewButtonColumn();
            btnPilih.Name = "PILIH"; btnPilih.HeaderText = "Action"; btnPilih.Width = 65;
            dgvData.Columns.Add(btnPilih);

            dgvData.BorderStyle = BorderStyle.None;
            dgvData.BackgroundColor = Color.White;
            dgvData.EnableHeadersVisualStyles = false;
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
            dgvData.DefaultCellStyle.Font = new Font("Segoe UI", 9.5F);
            dgvData.RowTemplate.Height = 42;
            dgvData.RowHeadersVisible = false;
            dgvData.GridColor = Color.FromArgb(220, 225, 230);
            dgvData.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(245, 245, 245);

            // Removing the handler before adding it keeps the painter from being attached twice.
            dgvData.CellPainting -= new DataGridViewCellPaintingEventHandler(DgvGrid_CellPaintingHeaderOnly);
            dgvData.CellPainting += new DataGridViewCellPaintingEventHandler(DgvGrid_CellPaintingHeaderOnly);
            // A click on the action cell or a double-click anywhere on a data row opens the popup
            // for that row; header clicks have RowIndex -1 and are ignored.
            dgvData.CellContentClick += (s, e) => { if (e.RowIndex >= 0 && e.ColumnIndex == dgvData.Columns["PILIH"].Index) BukaPopupTransfer(e.RowIndex); };
            dgvData.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) BukaPopupTransfer(e.RowIndex); };
        }

        /// <summary>
        /// Custom painting for header cells and for the action column. Every other data cell keeps
        /// the default painting because e.Handled stays false for it.
        /// </summary>
        private void DgvGrid_CellPaintingHeaderOnly(object sender, DataGridViewCellPaintingEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            if (e.RowIndex == -1 && e.ColumnIndex >= 0) {
                e.PaintBackground(e.CellBounds, true); e.PaintContent(e.CellBounds);
                // The divider is drawn at the right edge of every header except the last, inset 10
                // px at the top and bottom.
                if (e.ColumnIndex < dgv.Columns.Count - 1) {
                    using (Pen p = new Pen(Color.FromArgb(150, 255, 255, 255), 1f)) {
                        int xLine = e.CellBounds.Right - 1; int yTop = e.CellBounds.Top + 10; int yBot = e.CellBounds.Bottom - 10;
                        e.Graphics.DrawLine(p, xLine, yTop, xLine, yBot);
                    }
                }
                // Handled stops the grid from drawing its own header over the custom one.
                e.Handled = true; return;
            }
            if (e.RowIndex < 0) return;
            if (e.ColumnIndex == dgvData.Columns["PILIH"].Index) {
                e.PaintBackground(e.CellBounds, true);
                // The button is inset 8 px on each side and 9 px at the top and bottom. In a 65 px
                // wide, 42 px tall cell that gives a 49 by 24 rectangle.
                Rectangle btnRect = new Rectangle(e.CellBounds.X + 8, e.CellBounds.Y + 9, e.CellBounds.Width - 16, e.CellBounds.Height - 18);
                Color btnClr = Color.FromArgb(52, 152, 219); string txtEmo = "✍️";
                using (GraphicsPath path = new GraphicsPath()) {
                    int r = 4;
                    path.AddArc(btnRect.X, btnRect.Y, r, r, 180, 90); path.AddArc(btnRect.Right - r, btnRect.Y, r, r, 270, 90);
                    path.AddArc(btnRect.Right - r, btnRect.Bottom - r, r, r, 0, 90); path.AddArc(btnRect.X, btnRect.Bottom - r, r, r, 90, 90);
                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    using (SolidBrush brush = new SolidBrush(btnClr)) { e.Graphics.FillPath(brush, path); }
                }
                TextRenderer.DrawText(e.Graphics, txtEmo, new Font("Segoe UI Emoji", 9.5F), btnRect, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                // The border is painted after the button so the horizontal grid lines stay visible
                // through the action column.
                e.Paint(e.CellBounds, DataGridViewPaintParts.Border); e.Handled = true;
            }
        }

        /// <summary>
        /// Reapplies the fixed palette, fonts, title and icon to the header, grid card, search and
        /// filter boxes, and popup parts. The null checks let it run even when a panel is absent.
        /// </summary>
        public void KunciWarnaHeader() {
            this.BackColor = Color.FromArgb(243, 244, 246);
            pnlMainBackground.BackColor = Color.FromArgb(243, 244, 246);
            tableLayoutPanelHeader.BackColor = Color.FromArgb(243, 244, 246);
            pnlHeaderSpacer.BackColor = Color.Transparent;
            if (pnlWrapCari != null) { pnlWrapCari.BackColor = Color.FromArgb(243, 244, 246); pnlBorderCari.BackColor = Color.White; txtCari.BackColor = Color.White; }
            if (pnlWrapFilter != null) { pnlWrapFilter.BackColor = Color.FromArgb(243, 244, 246); pnlBorderFilter.BackColor = Color.White; cmbFilterJenis.BackColor = Color.White; }
            pnlGridContainer.BackColor = Color.White; dgvData.BackgroundColor = Color.White;
            // Fonts are only reset once SetupGridAesthetic has created the columns.
            if (dgvData.Columns.Count > 0) { dgvData.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 11F, FontStyle.Bold); dgvData.DefaultCellStyle.Font = new Font("Segoe UI", 9.5F); }
            lblTitle.BackColor = Color.Transparent; lblTitle.ForeColor = Color.FromArgb(31, 41, 55);
            // The title text starts with spaces while the image is aligned middle-left, so the
            // text begins to the right of the icon.
            lblTitle.Text = "         Transfer Data Barang"; lblTitle.Font = new Font("Roboto", 18F, FontStyle.Bold);
            lblTitle.TextAlign = ContentAlignment.MiddleLeft; lblTitle.ImageAlign = ContentAlignment.MiddleLeft;

            if (pnlPopupContainer != null) {
                pnlPopupContainer.BorderStyle = BorderStyle.None;
                pnlPopupContainer.BackColor = Color.FromArgb(210, 215, 220);
                pnlPopupContainer.Padding = new Padding(1);
            }
            if (pnlPopupHeader != null) { pnlPopupHeader.BackColor = Color.FromArgb(34, 113, 177); }
            if (lblPopupTitle != null) { 
                lblPopupTitle.ForeColor = Color.White; 
                lblPopupTitle.BackColor = Color.Transparent; 
                lblPopupTitle.Font = new Font("Segoe UI", 16F, FontStyle.Bold); 
            }
            if (pnlPopupBody != null) { pnlPopupBody.BackColor = Color.White; }
            if (pnlPopupFooter != null) { pnlPopupFooter.BackColor = Color.FromArgb(248, 249, 250); }

            Panel[] allPnls = new Panel[] { pnlKodeBarang, pnlNamaBarang, pnlPabrikan, pnlGenerik, pnlDosis, pnlSediaan, pnlKategori, pnlGolongan, pnlRak, pnlSKU, pnlBeli, pnlJual, pnlKonversi, pnlStokMinimal, pnlStokAwal, pnlHargaModal, pnlEcer, pnlHargaBesar, pnlHargaResep, pnlBatch };
            foreach (var xPnl in allPnls) { if (xPnl != null) xPnl.BackColor = Color.White; }

            try {
                string iconPath = Path.Combine(Application.StartupPath, "Icons", "icon_masterbarang.png");
                // A missing icon file or a load error leaves the current image in place, and the
                // catch swallows any exception.
                if (File.Exists(iconPath))
                    using (Image sumberIcon = Image.FromFile(iconPath)) {
                        // A resized copy is kept and the loaded source is disposed by the using
                        // block; the image replaced here is disposed after the swap.
                        Image iconLama = lblTitle.Image;
                        lblTitle.Image = new Bitmap(sumberIcon, new Size(48, 48));
                        if (iconLama != null) iconLama.Dispose();
                    }
            } catch { }
        }

        /// <summary>
        /// Limits the popup height to 60 px less than the form, centres the popup and clips its
        /// corners. With a 1280 by 768 form and the 820 by 650 popup, Left = (1280 - 820) / 2 = 230
        /// and Top = (768 - 650) / 2 = 59. The height is only ever reduced here, never grown back.
        /// </summary>
        private void PosisiPopupTengah() {
            if (pnlPopupContainer != null && this.Width > 0 && this.Height > 0) {
                if (pnlPopupContainer.Height > this.Height - 60) pnlPopupContainer.Height = this.Height - 60;
                pnlPopupContainer.Left = (this.Width - pnlPopupContainer.Width) / 2;
                pnlPopupContainer.Top = (this.Height - pnlPopupContainer.Height) / 2;
                // The region is rebuilt on every call so that it matches the popup's current size.
                IntPtr hRgn = CreateRoundRectRgn(0, 0, pnlPopupContainer.Width + 1, pnlPopupContainer.Height + 1, 15, 15);
                pnlPopupContainer.Region = System.Drawing.Region.FromHrgn(hRgn);
                DeleteObject(hRgn);
            }
        }

        /// <summary>
        /// Refills the six popup combos from their master tables. Clearing Items also clears the
        /// selection, so callers that need to keep a choice must save the text first, as
        /// TambahKeComboBox does.
        /// </summary>
        private void LoadDataMasterCombo() {
            cmbKategori.Items.Clear(); cmbGolongan.Items.Clear(); cmbBeli.Items.Clear(); cmbJual.Items.Clear(); 
            cmbPabrikan.Items.Clear(); cmbSediaan.Items.Clear();
            // Each table loads in its own try block, so a failing query leaves only that combo
            // empty and the rest still load.
            try {
                DataTable dtKat = DatabaseHelper.ExecuteQuery("SELECT Nama_Kategori FROM Kategori ORDER BY Nama_Kategori ASC", null);
                foreach (DataRow r in dtKat.Rows) cmbKategori.Items.Add(r[0].ToString());
            } catch { }
            try {
                DataTable dtGol = DatabaseHelper.ExecuteQuery("SELECT Nama_Golongan FROM Golongan ORDER BY Nama_Golongan ASC", null);
                foreach (DataRow r in dtGol.Rows) cmbGolongan.Items.Add(r[0].ToString());
            } catch { }
            try {
                DataTable dtSat = DatabaseHelper.ExecuteQuery("SELECT Nama_Kemasan FROM Kemasan ORDER BY Nama_Kemasan ASC", null);
                // Both unit combos share the Kemasan list.
                foreach (DataRow r in dtSat.Rows) { cmbBeli.Items.Add(r[0].ToString()); cmbJual.Items.Add(r[0].ToString()); }
            } catch { }
            try {
                // Only suppliers with Is_Active = 1 are offered.
                DataTable dtPab = DatabaseHelper.ExecuteQuery("SELECT Nama_Supplier FROM Suppliers WHERE Is_Active = 1 ORDER BY Nama_Supplier ASC", null);
                foreach (DataRow r in dtPab.Rows) cmbPabrikan.Items.Add(r[0].ToString());
            } catch { }
            try {
                DataTable dtSed = DatabaseHelper.ExecuteQuery("SELECT Nama_Sediaan FROM Sediaan ORDER BY Nama_Sediaan ASC", null);
                foreach (DataRow r in dtSed.Rows) cmbSediaan.Items.Add(r[0].ToString());
            } catch { }
        }

        /// <summary>
        /// "Semua Jenis" at index 0 means no Jenis filter; LoadGridDariDatabase tests for that
        /// literal.
        /// </summary>
        private void LoadComboFilterJenis() {
            cmbFilterJenis.Items.Clear(); cmbFilterJenis.Items.Add("Semua Jenis");
            try {
                DataTable dt = DatabaseHelper.ExecuteQuery("SELECT DISTINCT Jenis FROM Item_Referensi WHERE Jenis IS NOT NULL AND Jenis != '' ORDER BY Jenis ASC", null);
                foreach (DataRow r in dt.Rows) cmbFilterJenis.Items.Add(r[0].ToString());
            } catch { }
            cmbFilterJenis.SelectedIndex = 0;
        }

        /// <summary>
        /// The timer is stopped first, so each pause in typing causes a single reload.
        /// </summary>
        private void SearchTimer_Tick(object sender, EventArgs e) { searchTimer.Stop(); LoadGridDariDatabase(); }

        private void LoadGridDariDatabase()
        {
            string keyword = txtCari.Text.Trim();
            if (keyword == "🔍 Cari Nama Obat / Kode...") keyword = "";
            string jenisPilih = cmbFilterJenis.Text;
            // WHERE 1=1 lets each optional filter be appended with AND.
            string q = "SELECT * FROM Item_Referensi WHERE 1=1";
            System.Collections.Generic.List<object> nilaiParam = new System.Collections.Generic.List<object>();
            if (!string.IsNullOrEmpty(keyword)) {
                // The parameter name is taken from the current list count before the value is
                // added, so names and values stay in step. One parameter serves both columns.
                q += $" AND (Kode_Barang ILIKE @p{nilaiParam.Count} OR Nama_Barang ILIKE @p{nilaiParam.Count})";
                nilaiParam.Add("%" + keyword + "%");
            }
            if (jenisPilih != "Semua Jenis" && !string.IsNullOrEmpty(jenisPilih)) {
                q += $" AND Jenis = @p{nilaiParam.Count}";
                nilaiParam.Add(jenisPilih);
            }
            // At most 250 rows are shown, in name order.
            q += " ORDER BY Nama_Barang ASC LIMIT 250";

            try {
                // Rows.Clear runs only after the query returns, so a failing query leaves the
                // previous rows in the grid, and the catch hides the error.
                DataTable dt = JalankanQuery(q, nilaiParam.ToArray());
                dgvData.Rows.Clear();
                foreach (DataRow row in dt.Rows) {
                    // A NULL purchase price is shown as 0.
                    double hargaBeli = row["Harga_Beli"] != DBNull.Value ? Convert.ToDouble(row["Harga_Beli"]) : 0;
                    dgvData.Rows.Add(row["Kode_Barang"].ToString(), row["Nama_Barang"].ToString(), row["Jenis"].ToString(), row["Satuan"].ToString(), hargaBeli);
                }
            } catch { }
        }

        /// <summary>
        /// Fills the popup from the selected grid row. The full record is read again by code, and
        /// when no record matches the popup is not opened.
        /// </summary>
        private void BukaPopupTransfer(int rowIndex) {
            string kodeLama = dgvData.Rows[rowIndex].Cells["KODE"].Value.ToString();
            DataTable dt = JalankanQuery("SELECT * FROM Item_Referensi WHERE Kode_Barang = @p0", kodeLama);
            if (dt.Rows.Count == 0) return;
            DataRow data = dt.Rows[0];

            string jenisRef = data["Jenis"].ToString();
            string golonganRef = data["Golongan"].ToString();
            string satuanRef = data["Satuan"].ToString();
            double hargaBeliRef = data["Harga_Beli"] != DBNull.Value ? Convert.ToDouble(data["Harga_Beli"]) : 0;

            // Auto Inject
            if (!string.IsNullOrEmpty(jenisRef) && !cmbKategori.Items.Contains(jenisRef)) {
                JalankanNonQuery("INSERT INTO Kategori (Nama_Kategori) VALUES (@p0) ON CONFLICT DO NOTHING", jenisRef);
                LoadDataMasterCombo();
            }
            if (!string.IsNullOrEmpty(golonganRef) && !cmbGolongan.Items.Contains(golonganRef)) {
                JalankanNonQuery("INSERT INTO Golongan (Nama_Golongan) VALUES (@p0) ON CONFLICT DO NOTHING", golonganRef);
                LoadDataMasterCombo();
            }
            if (!string.IsNullOrEmpty(satuanRef) && !cmbBeli.Items.Contains(satuanRef)) {
                JalankanNonQuery("INSERT INTO Kemasan (Nama_Kemasan) VALUES (@p0) ON CONFLICT DO NOTHING", satuanRef);
                LoadDataMasterCombo();
            }

            // Fill Form
            txtKodeBarang.Text = kodeLama;
            txtNamaBarang.Text = data["Nama_Barang"].ToString();
            SetComboAntiGhosting(cmbKategori, jenisRef);
            SetComboAntiGhosting(cmbGolongan, golonganRef);
            // An empty unit falls back to "Pcs" for both the buying and selling unit.
            SetComboAntiGhosting(cmbBeli, string.IsNullOrEmpty(satuanRef) ? "Pcs" : satuanRef);
            SetComboAntiGhosting(cmbJual, string.IsNullOrEmpty(satuanRef) ? "Pcs" : satuanRef);

            // The fields that Item_Referensi does not supply are reset here, so values from an
            // earlier popup do not carry over.
            txtKonversi.Text = "1"; txtStokMinimal.Text = "0"; txtStokAwal.Text = "0"; txtBatch.Text = "";
            // Puts the expiry picker in its blank state.
            dtpExpired.Format = DateTimePickerFormat.Custom; dtpExpired.CustomFormat = " ";
            txtSKU.Text = ""; txtRak.Text = "-"; txtGenerik.Text = ""; txtDosis.Text = "";
            cmbPabrikan.SelectedIndex = -1; cmbPabrikan.Text = ""; cmbSediaan.SelectedIndex = -1; cmbSediaan.Text = "";

            // The price goes in formatted with thousands separators, and KalkulasiHargaOtomatis
            // then reads it back through CleanToDouble.
            txtHargaModal.Text = this.FormatRibuan(hargaBeliRef);
            KalkulasiHargaOtomatis();

            PosisiPopupTengah();
            // Disabling the grid card and the header keeps the user on the popup until Batal or a
            // successful save enables them again.
            pnlGridContainer.Enabled = false;
            tableLayoutPanelHeader.Enabled = false;
            pnlPopupContainer.Visible = true;
            pnlPopupContainer.BringToFront();
            // Focusing the opening-stock box runs its GotFocus handler, which shows "0" as bare
            // digits ready to be overwritten.
            txtStokAwal.Focus();
            txtStokAwal.SelectAll();
        }

        /// <summary>
        /// Derives the three sale prices from the cost and the margins stored for the selected
        /// Golongan, using 20% for each margin when no row matches. With cost 10,000, retail margin
        /// 20 and prescription margin 25, retail and large-pack prices become 12,000 and
        /// prescription becomes 12,500. It queries the database on every call.
        /// </summary>
        private void KalkulasiHargaOtomatis()
        {
            double modal = this.CleanToDouble(txtHargaModal.Text);
            string golongan = cmbGolongan.Text;
            double marginEcer = 20; double marginResep = 20;

            // ILIKE makes the match ignore case. An empty Golongan matches only rows whose
            // Golongan_Obat is empty.
            DataTable dt = JalankanQuery("SELECT Margin_Ecer, Margin_Resep FROM Setting_Harga WHERE Golongan_Obat ILIKE @p0", golongan);
            if (dt.Rows.Count > 0) {
                marginEcer = Convert.ToDouble(dt.Rows[0]["Margin_Ecer"]);
                marginResep = Convert.ToDouble(dt.Rows[0]["Margin_Resep"]);
            }

            txtEcer.Text = this.FormatRibuan(modal + (modal * (marginEcer / 100)));
            // The large-pack price uses the retail margin, so it always equals the retail price.
            txtHargaBesar.Text = this.FormatRibuan(modal + (modal * (marginEcer / 100)));
            txtHargaResep.Text = this.FormatRibuan(modal + (modal * (marginResep / 100)));
        }

        /// <summary>
        /// Opens a small dialog and adds the typed name to the given master table unless the name
        /// already exists there, ignoring case. It then reloads all combos, restores every current
        /// choice and selects the name in cmbTarget.
        /// </summary>
        private void TambahKeComboBox(string tabel, string kolom, ComboBox cmbTarget)
        {
            Form miniForm = new Form { Width = 300, Height = 150, FormBorderStyle = FormBorderStyle.FixedDialog, Text = "Tambah " + tabel, StartPosition = FormStartPosition.CenterScreen };
            TextBox txtInput = new TextBox { Left = 20, Top = 20, Width = 240 };
            Button btnOk = new Button { Text = "Simpan", Left = 160, Top = 60, Width = 100, DialogResult = DialogResult.OK };
            miniForm.Controls.Add(txtInput); miniForm.Controls.Add(btnOk); miniForm.AcceptButton = btnOk;

            // Closing the dialog without pressing Simpan or Enter, or leaving the box blank, skips
            // the insert; the colours are still reapplied at the end.
            if (miniForm.ShowDialog() == DialogResult.OK && !string.IsNullOrWhiteSpace(txtInput.Text))
            {
                string namaBaru = txtInput.Text.Trim();
                // These texts are saved before LoadDataMasterCombo clears every combo, so the
                // choices can be restored afterwards.
                string curKat = cmbKategori.Text; string curGol = cmbGolongan.Text; string curSed = cmbSediaan.Text;
                string curSatBeli = cmbBeli.Text; string curSatJual = cmbJual.Text; string curPab = cmbPabrikan.Text;

                try {
                    bool isExist;
                    // Suppliers take a separate path because a new row also needs a generated
                    // Kode_Supplier and Is_Active = 1.
                    if (tabel == "Suppliers" || tabel == "Supplier")
                        isExist = JalankanQuery("SELECT Nama_Supplier FROM Suppliers WHERE Nama_Supplier ILIKE @p0", namaBaru).Rows.Count > 0;
                    else
                        isExist = JalankanQuery($"SELECT {kolom} FROM {tabel} WHERE {kolom} ILIKE @p0", namaBaru).Rows.Count > 0;

                    if (isExist) {
                        MessageBox.Show($"Data '{namaBaru}' sudah ada di database.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    } else {
                        if (tabel == "Suppliers" || tabel == "Supplier") {
                            string nextCode = "SPL-0001";
                            DataTable dt = DatabaseHelper.ExecuteQuery("SELECT MAX(CAST(REPLACE(Kode_Supplier, 'SPL-', '') AS INTEGER)) FROM Suppliers WHERE Kode_Supplier LIKE 'SPL-%'", null);
                            // The next code is the highest numeric suffix among SPL- codes plus
                            // one, padded to four digits, so SPL-0007 leads to SPL-0008. With no
                            // such code the default SPL-0001 is used.
                            if (dt.Rows.Count > 0 && dt.Rows[0][0] != DBNull.Value) nextCode = "SPL-" + (Convert.ToInt32(dt.Rows[0][0]) + 1).ToString("D4");
                            JalankanNonQuery("INSERT INTO Suppliers (Kode_Supplier, Nama_Supplier, Is_Active) VALUES (@p0, @p1, 1)", nextCode, namaBaru);
                        } else {
                            JalankanNonQuery($"INSERT INTO {tabel} ({kolom}) VALUES (@p0)", namaBaru);
                        }
                    }

                    // This reload and reselect also runs when the name already existed, so that
                    // name is still selected in the target combo.
                    LoadDataMasterCombo();
                    SetComboAntiGhosting(cmbKategori, curKat); SetComboAntiGhosting(cmbGolongan, curGol);
                    SetComboAntiGhosting(cmbSediaan, curSed); SetComboAntiGhosting(cmbBeli, curSatBeli);
                    SetComboAntiGhosting(cmbJual, curSatJual); SetComboAntiGhosting(cmbPabrikan, curPab);
                    // The target is set last, so the new name replaces the value just restored for
                    // that combo.
                    SetComboAntiGhosting(cmbTarget, namaBaru);
                } catch (Exception ex) { MessageBox.Show("Gagal: " + ex.Message); }
            }
            KunciWarnaHeader();
        }

        /// <summary>
        /// Closes the popup and enables the grid and header again. A successful save also calls
        /// this through PerformClick.
        /// </summary>
        private void BtnBatal_Click(object sender, EventArgs e) { pnlPopupContainer.Visible = false; pnlGridContainer.Enabled = true; tableLayoutPanelHeader.Enabled = true; KunciWarnaHeader(); }
        
        /// <summary>
        /// Copies the popup into Items on one connection and transaction. When opening stock is
        /// above zero it also records an opening balance: a SaldoAwal header and detail, a batch
        /// row, a stock-card entry, and a debit and credit ledger pair with matching COA balance
        /// updates. Either every row is committed or the transaction is rolled back.
        /// </summary>
        private void BtnSimpan_Click(object sender, EventArgs e)
        {
            string kode = txtKodeBarang.Text; string nama = txtNamaBarang.Text;
            // A blank code or name returns without any message.
            if (string.IsNullOrEmpty(kode) || string.IsNullOrEmpty(nama)) return;

            using (var conn = DatabaseHelper.CreateConnection())
            {
                using (var trans = conn.BeginTransaction())
                {
                    try
                    {
                        bool existsInDB = false;
                        using (var cmd = new Npgsql.NpgsqlCommand("SELECT COUNT(*) FROM Items WHERE Kode_Barang = @k", conn, trans))
                        {
                            cmd.Parameters.AddWithValue("@k", kode);
                            existsInDB = Convert.ToInt64(cmd.ExecuteScalar()) > 0;
                        }
                        // A code that already exists in Items rolls the transaction back and
                        // selects the code box so the user can change it before trying again.
                        if (existsInDB) {
                            MessageBox.Show($"Kode Barang '{kode}' sudah ada di Master DB!\nSilahkan ganti kode barang untuk melanjutkan transfer.", "Peringatan", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            trans.Rollback(); txtKodeBarang.Focus(); txtKodeBarang.SelectAll(); return;
                        }

                        // The opening stock is read as whole digits through CleanToDouble.
                        double stokAwalRaw = CleanToDouble(txtStokAwal.Text);
                        int aktif = chkAktif.Checked ? 1 : 0;
                        int isKon = chkKonsinyasi.Checked ? 1 : 0;

                        string sqlInsert = @"INSERT INTO Items (Kode_Barang, Barcode_SKU, Nama_Barang, Kategori, Golongan_Obat, Lokasi_Rak, Pabrikan, Nama_Generik, Dosis, Bentuk_Sediaan,
                                        Kemasan_Beli, Kemasan_Jual, Konversi, Stok_Minimal, Harga_Modal_Average, 
                                        Harga_Jual_Ecer, Harga_Jual_Besar, Harga_Jual_Resep, Is_Active, Stok_Total, Is_Konsinyasi) 
                                        VALUES (@kd, @sku, @nm, @kat, @gol, @rak, @pab, @gen, @dos, @sed, @satb, @satj, @konv, @smin, @beli, @ecer, @hbesar, @resep, @aktif, @sawal, @iskon) RETURNING ItemID";

                        long autoIncItemID = 0;
                        using (var cmd = new Npgsql.NpgsqlCommand(sqlInsert, conn, trans))
                        {
                            cmd.Parameters.AddWithValue("@kd", kode);
                            // An empty SKU is stored as NULL, while other empty text fields are
                            // stored as empty strings.
                            cmd.Parameters.AddWithValue("@sku", !string.IsNullOrEmpty(txtSKU.Text) ? (Object)txtSKU.Text.Trim() : DBNull.Value);
                            cmd.Parameters.AddWithValue("@nm", nama);
                            cmd.Parameters.AddWithValue("@kat", cmbKategori.Text);
                            cmd.Parameters.AddWithValue("@gol", cmbGolongan.Text);
                            cmd.Parameters.AddWithValue("@rak", txtRak.Text); 
                            cmd.Parameters.AddWithValue("@pab", cmbPabrikan.Text); 
                            cmd.Parameters.AddWithValue("@gen", txtGenerik.Text); 
                            cmd.Parameters.AddWithValue("@dos", txtDosis.Text);
                            cmd.Parameters.AddWithValue("@sed", cmbSediaan.Text);
                            cmd.Parameters.AddWithValue("@satb", cmbBeli.Text);
                            cmd.Parameters.AddWithValue("@satj", cmbJual.Text);
                            cmd.Parameters.AddWithValue("@konv", this.CleanToDouble(txtKonversi.Text));
                            cmd.Parameters.AddWithValue("@smin", this.CleanToDouble(txtStokMinimal.Text));
                            cmd.Parameters.AddWithValue("@sawal", stokAwalRaw);
                            cmd.Parameters.AddWithValue("@beli", this.CleanToDouble(txtHargaModal.Text));
                            cmd.Parameters.AddWithValue("@ecer", this.CleanToDouble(txtEcer.Text));
                            cmd.Parameters.AddWithValue("@hbesar", this.CleanToDouble(txtHargaBesar.Text));
                            cmd.Parameters.AddWithValue("@resep", this.CleanToDouble(txtHargaResep.Text));
                            cmd.Parameters.AddWithValue("@aktif", aktif);
                            cmd.Parameters.AddWithValue("@iskon", isKon);
                            // ExecuteScalar returns the ItemID produced by RETURNING, which the
                            // opening-balance rows below refer to.
                            autoIncItemID = Convert.ToInt64(cmd.ExecuteScalar());
                        }

                        // With zero stock only the Items row is written.
                        if (stokAwalRaw > 0 && autoIncItemID > 0)
                        {
                            // These account codes are used when Setting_Akun has no matching row;
                            // the reader loop replaces them when a row is found.
                            string akunBarang = "1104"; string akunModal = "3101";
                            using (var cmdSArr = new Npgsql.NpgsqlCommand("SELECT Jenis_Transaksi, Kode_Akun FROM Setting_Akun WHERE Jenis_Transaksi IN ('PERSEDIAAN_OBAT', 'AKUN_MODAL_AWAL')", conn, trans)) {
                                using (var r = cmdSArr.ExecuteReader()) { while (r.Read()) {
                                    if(r["Jenis_Transaksi"].ToString()=="PERSEDIAAN_OBAT") akunBarang=r["Kode_Akun"].ToString();
                                    if(r["Jenis_Transaksi"].ToString()=="AKUN_MODAL_AWAL") akunModal=r["Kode_Akun"].ToString();
                                } }
                            }
                            // The document number is the prefix followed by a timestamp of
                            // two-digit year, month, day, hour, minute and second, and it ties the
                            // header, detail and ledger rows together.
                            string noBSA = "SA-TRF-" + DateTime.Now.ToString("yyMMddHHmmss");
                            // The balance total is quantity times cost, so 10 units at 12,500 give
                            // 125,000.
                            double hBeli = this.CleanToDouble(txtHargaModal.Text); double tBSA = stokAwalRaw * hBeli;
                            // A blank batch number is stored as "-".
                            string batchNo = string.IsNullOrWhiteSpace(txtBatch.Text) ? "-" : txtBatch.Text.Trim();
                            DateTime expRaw = new DateTime(2099, 12, 31);
                            // Custom format means the picker is in its blank state, so the fixed
                            // default expiry set just above is kept; otherwise only the date part
                            // of the picked value is used.
                            if (dtpExpired.Format != DateTimePickerFormat.Custom) expRaw = dtpExpired.Value.Date;

                            using (var cmdSA = new Npgsql.NpgsqlCommand("INSERT INTO SaldoAwal (NoBukti, Tanggal, TotalAset, UserID) VALUES (@no, @tgl, @tot, 1)", conn, trans)) { cmdSA.Parameters.AddWithValue("@no", noBSA); cmdSA.Parameters.AddWithValue("@tgl", DateTime.Now); cmdSA.Parameters.AddWithValue("@tot", tBSA); cmdSA.ExecuteNonQuery(); }
                            using (var cmdDet = new Npgsql.NpgsqlCommand("INSERT INTO SaldoAwalDetail (NoBukti, ItemID, No_Batch, Tanggal_Expired, Qty, HPP_Satuan, Subtotal) VALUES (@no, @id, @bat, @ed, @qty, @hpp, @sub)", conn, trans)) { cmdDet.Parameters.AddWithValue("@no", noBSA); cmdDet.Parameters.AddWithValue("@id", autoIncItemID); cmdDet.Parameters.AddWithValue("@bat", batchNo); cmdDet.Parameters.AddWithValue("@ed", NpgsqlTypes.NpgsqlDbType.Date, expRaw); cmdDet.Parameters.AddWithValue("@qty", stokAwalRaw); cmdDet.Parameters.AddWithValue("@hpp", hBeli); cmdDet.Parameters.AddWithValue("@sub", tBSA); cmdDet.ExecuteNonQuery(); }
                            // An existing (ItemID, No_Batch) row has the quantity added to its
                            // remaining stock, and its expiry and purchase price are overwritten.
                            using (var cmdBat = new Npgsql.NpgsqlCommand("INSERT INTO Item_Batches (ItemID, No_Batch, Tanggal_Expired, Stok_Sisa_Batch, Harga_Beli_Faktur) VALUES (@id, @bat, @ed, @qty, @hpp) ON CONFLICT (ItemID, No_Batch) DO UPDATE SET Stok_Sisa_Batch = Item_Batches.Stok_Sisa_Batch + @qty, Tanggal_Expired = @ed, Harga_Beli_Faktur = @hpp", conn, trans)) { cmdBat.Parameters.AddWithValue("@id", autoIncItemID); cmdBat.Parameters.AddWithValue("@bat", batchNo); cmdBat.Parameters.AddWithValue("@ed", NpgsqlTypes.NpgsqlDbType.Date, expRaw); cmdBat.Parameters.AddWithValue("@qty", stokAwalRaw); cmdBat.Parameters.AddWithValue("@hpp", hBeli); cmdBat.ExecuteNonQuery(); }
                            using (var cmdKS = new Npgsql.NpgsqlCommand("INSERT INTO KartuStok (ItemID, Tipe_Mutasi, Qty_Masuk, Qty_Keluar, Qty_Jual, Keterangan, UserID) VALUES (@id, 'AWAL', @qty, 0, 0, 'Transfer Master + Saldo Awal', 1)", conn, trans)) { cmdKS.Parameters.AddWithValue("@id", autoIncItemID); cmdKS.Parameters.AddWithValue("@qty", stokAwalRaw); cmdKS.ExecuteNonQuery(); }
                            // The inventory account is debited with the total, in the first half
                            // of the ledger pair.
                            using (var cmdBB1 = new Npgsql.NpgsqlCommand("INSERT INTO BukuBesar (Tanggal, NoBukti, Kode_Akun, Debit, Kredit, Keterangan) VALUES (@tgl, @no, @akun, @nom, 0, @ket)", conn, trans)) { cmdBB1.Parameters.AddWithValue("@tgl", DateTime.Now); cmdBB1.Parameters.AddWithValue("@no", noBSA); cmdBB1.Parameters.AddWithValue("@akun", akunBarang); cmdBB1.Parameters.AddWithValue("@nom", tBSA); cmdBB1.Parameters.AddWithValue("@ket", "Transfer Modal Obat: " + kode); cmdBB1.ExecuteNonQuery(); }
                            // The inventory account's running balance is increased by the same
                            // total.
                            using (var cmdC1 = new Npgsql.NpgsqlCommand("UPDATE COA SET Saldo_Current = Saldo_Current + @nom WHERE Kode_Akun = @akun", conn, trans)) { cmdC1.Parameters.AddWithValue("@nom", tBSA); cmdC1.Parameters.AddWithValue("@akun", akunBarang); cmdC1.ExecuteNonQuery(); }
                            // The capital account is credited with the same total under the same
                            // document number.
                            using (var cmdBB2 = new Npgsql.NpgsqlCommand("INSERT INTO BukuBesar (Tanggal, NoBukti, Kode_Akun, Debit, Kredit, Keterangan) VALUES (@tgl, @no, @akun, 0, @nom, @ket)", conn, trans)) { cmdBB2.Parameters.AddWithValue("@tgl", DateTime.Now); cmdBB2.Parameters.AddWithValue("@no", noBSA); cmdBB2.Parameters.AddWithValue("@akun", akunModal); cmdBB2.Parameters.AddWithValue("@nom", tBSA); cmdBB2.Parameters.AddWithValue("@ket", "Transfer Modal Obat: " + kode); cmdBB2.ExecuteNonQuery(); }
                            // The capital account's running balance is also increased by the
                            // total, by addition.
                            using (var cmdC2 = new Npgsql.NpgsqlCommand("UPDATE COA SET Saldo_Current = Saldo_Current + @nom WHERE Kode_Akun = @akun", conn, trans)) { cmdC2.Parameters.AddWithValue("@nom", tBSA); cmdC2.Parameters.AddWithValue("@akun", akunModal); cmdC2.ExecuteNonQuery(); }
                        }

                        // Nothing is visible to other connections until this commit.
                        trans.Commit();
                        // Rows with the saved code are tinted light green until the grid is
                        // reloaded.
                        foreach (DataGridViewRow r in dgvData.Rows) { if (r.Cells["KODE"].Value.ToString() == kode) { r.DefaultCellStyle.BackColor = Color.LightGreen; } }
                        new MaterialSnackBar("Barang & Mutasi Saldo Awal Berhasil Ditransfer!", "OK").Show(this);
                        btnBatal.PerformClick();
                    }
                    catch (Exception ex) {
                        // Any failure undoes the whole save, the Items insert included, and shows
                        // the database message.
                        trans.Rollback();
                        MessageBox.Show("Gagal menyimpan ke Master DB: " + ex.Message, "Error Database", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        protected override void Dispose(bool disposing) { if (disposing && (components != null)) components.Dispose(); base.Dispose(disposing); }

        /// <summary>
        /// Creates all the controls, builds the floating inputs through CreateSaaSInput and
        /// CreateSaaSComboBox, and places them at fixed coordinates inside the popup body. The body
        /// scrolls because the rows reach y = 905 while the body is 520 px tall.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMainBackground = new System.Windows.Forms.Panel(); this.pnlGridContainer = new MaterialSkin.Controls.MaterialCard(); 
            this.dgvData = new System.Windows.Forms.DataGridView(); this.pnlWrapCari = new System.Windows.Forms.Panel(); this.pnlBorderCari = new System.Windows.Forms.Panel(); this.txtCari = new System.Windows.Forms.TextBox(); this.pnlWrapFilter = new System.Windows.Forms.Panel(); this.pnlBorderFilter = new System.Windows.Forms.Panel(); this.cmbFilterJenis = new System.Windows.Forms.ComboBox(); this.pnlHeaderSpacer = new System.Windows.Forms.Panel(); this.tableLayoutPanelHeader = new System.Windows.Forms.TableLayoutPanel(); this.lblTitle = new System.Windows.Forms.Label();
            this.pnlPopupContainer = new System.Windows.Forms.Panel(); this.pnlPopupBody = new System.Windows.Forms.Panel(); this.chkKonsinyasi = new MaterialSkin.Controls.MaterialCheckbox(); this.chkAktif = new MaterialSkin.Controls.MaterialCheckbox(); this.btnTambahPabrikan = new MaterialSkin.Controls.MaterialButton(); this.btnTambahSediaan = new MaterialSkin.Controls.MaterialButton(); this.btnTambahKategori = new MaterialSkin.Controls.MaterialButton(); this.btnTambahGolongan = new MaterialSkin.Controls.MaterialButton(); this.btnTambahBeli = new MaterialSkin.Controls.MaterialButton(); this.btnTambahJual = new MaterialSkin.Controls.MaterialButton();
            this.dtpExpired = new System.Windows.Forms.DateTimePicker(); this.lblLabelExpired = new System.Windows.Forms.Label();
            this.pnlPopupFooter = new System.Windows.Forms.Panel(); this.btnBarcode = new MaterialSkin.Controls.MaterialButton(); this.btnBatal = new MaterialSkin.Controls.MaterialButton(); this.btnSimpan = new MaterialSkin.Controls.MaterialButton(); this.progressBarSave = new MaterialSkin.Controls.MaterialProgressBar(); this.pnlPopupHeader = new System.Windows.Forms.Panel(); this.lblPopupTitle = new System.Windows.Forms.Label();
            this.pnlMainBackground.SuspendLayout(); this.pnlGridContainer.SuspendLayout(); 
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit(); this.tableLayoutPanelHeader.SuspendLayout(); this.pnlPopupContainer.SuspendLayout(); this.pnlPopupBody.SuspendLayout(); this.pnlPopupFooter.SuspendLayout(); this.pnlPopupHeader.SuspendLayout(); this.SuspendLayout();

            // Styling input Floating controls
            CreateSaaSInput(out this.wrapKodeBarang, out this.pnlKodeBarang, out this.txtKodeBarang, out this.lblKodeBarang, "Kode Obat (*)", 0);
            CreateSaaSInput(out this.wrapNamaBarang, out this.pnlNamaBarang, out this.txtNamaBarang, out this.lblNamaBarang, "Nama Obat (*)", 1);
            CreateSaaSComboBox(out this.wrapPabrikan, out this.pnlPabrikan, out this.cmbPabrikan, out this.lblPabrikan, "Pabrikan / Pemasok (*)", 2);
            CreateSaaSInput(out this.wrapGenerik, out this.pnlGenerik, out this.txtGenerik, out this.lblGenerik, "Nama Generik", 4);
            CreateSaaSInput(out this.wrapDosis, out this.pnlDosis, out this.txtDosis, out this.lblDosis, "Dosis (Misal: 0.5 mg)", 5);
            CreateSaaSComboBox(out this.wrapSediaan, out this.pnlSediaan, out this.cmbSediaan, out this.lblSediaan, "Bentuk / Sediaan", 6);
            CreateSaaSComboBox(out this.wrapKategori, out this.pnlKategori, out this.cmbKategori, out this.lblKategori, "Kategori / Jenis", 8);
            CreateSaaSComboBox(out this.wrapGolongan, out this.pnlGolongan, out this.cmbGolongan, out this.lblGolongan, "Golongan Obat (*)", 10);
            CreateSaaSInput(out this.wrapRak, out this.pnlRak, out this.txtRak, out this.lblRak, "Lokasi Rak (Etalase)", 12);
            CreateSaaSInput(out this.wrapSKU, out this.pnlSKU, out this.txtSKU, out this.lblSKU, "SKU / Barcode Pabrik", 13);
            CreateSaaSComboBox(out this.wrapBeli, out this.pnlBeli, out this.cmbBeli, out this.lblBeli, "Satuan Besar (Beli) (*)", 14);
            CreateSaaSComboBox(out this.wrapJual, out this.pnlJual, out this.cmbJual, out this.lblJual, "Satuan Kecil (Jual) (*)", 16);
            CreateSaaSInput(out this.wrapKonversi, out this.pnlKonversi, out this.txtKonversi, out this.lblKonversi, "Isi per Satuan Besar (Konversi)", 18);
            CreateSaaSInput(out this.wrapStokMinimal, out this.pnlStokMinimal, out this.txtStokMinimal, out this.lblStokMinimal, "Batas Stok Minimal (Warning)", 19);
            CreateSaaSInput(out this.wrapHargaModal, out this.pnlHargaModal, out this.txtHargaModal, out this.lblHargaModal, "Harga Beli Faktur (Per Satuan Besar)", 20);
            CreateSaaSInput(out this.wrapHargaBesar, out this.pnlHargaBesar, out this.txtHargaBesar, out this.lblHargaBesar, "Harga Jual Kemasan Besar", 21);
            CreateSaaSInput(out this.wrapEcer, out this.pnlEcer, out this.txtEcer, out this.lblEcer, "Harga Jual Ecer / Umum", 22);
            CreateSaaSInput(out this.wrapHargaResep, out this.pnlHargaResep, out this.txtHargaResep, out this.lblHargaResep, "Harga Resep / Instansi Mitra", 23);
            CreateSaaSInput(out this.wrapStokAwal, out this.pnlStokAwal, out this.txtStokAwal, out this.lblStokAwal, "Stok Awal Fisik", 24);
            CreateSaaSInput(out this.wrapBatch, out this.pnlBatch, out this.txtBatch, out this.lblBatch, "No. Batch (Opsional)", 25);

            // PANELS ONTO MAIN BACKGROUND
            this.pnlMainBackground.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            this.pnlMainBackground.Controls.Add(this.pnlGridContainer); this.pnlMainBackground.Controls.Add(this.pnlHeaderSpacer); this.pnlMainBackground.Controls.Add(this.tableLayoutPanelHeader); this.pnlMainBackground.Controls.Add(this.pnlPopupContainer);
            this.pnlMainBackground.Dock = System.Windows.Forms.DockStyle.Fill; this.pnlMainBackground.Location = new System.Drawing.Point(0, 0); this.pnlMainBackground.Name = "pnlMainBackground"; this.pnlMainBackground.Padding = new System.Windows.Forms.Padding(20); this.pnlMainBackground.Size = new System.Drawing.Size(1274, 701); this.pnlMainBackground.TabIndex = 0;

            // GRID CONTAINER SAAS
            this.pnlGridContainer.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.pnlGridContainer.Controls.Add(this.dgvData); this.pnlGridContainer.Depth = 0; 
            this.pnlGridContainer.Dock = System.Windows.Forms.DockStyle.Fill; this.pnlGridContainer.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0); this.pnlGridContainer.Location = new System.Drawing.Point(20, 105); this.pnlGridContainer.Margin = new System.Windows.Forms.Padding(14); this.pnlGridContainer.MouseState = MaterialSkin.MouseState.HOVER; this.pnlGridContainer.Name = "pnlGridContainer"; this.pnlGridContainer.Padding = new System.Windows.Forms.Padding(12); this.pnlGridContainer.Size = new System.Drawing.Size(1234, 576); this.pnlGridContainer.TabIndex = 1;
            this.dgvData.BackgroundColor = System.Drawing.Color.White; this.dgvData.BorderStyle = System.Windows.Forms.BorderStyle.None; this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize; this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill; this.dgvData.Location = new System.Drawing.Point(12, 12); this.dgvData.Name = "dgvData"; this.dgvData.RowHeadersWidth = 51; this.dgvData.Size = new System.Drawing.Size(1210, 552); this.dgvData.TabIndex = 0;

            // HEADER MODERN PAKET MATERIAL 3
            this.tableLayoutPanelHeader.ColumnCount = 3;
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelHeader.Controls.Add(this.lblTitle, 0, 0); 
            this.tableLayoutPanelHeader.Controls.Add(this.pnlWrapFilter, 1, 0);
            this.tableLayoutPanelHeader.Controls.Add(this.pnlWrapCari, 2, 0);
            this.tableLayoutPanelHeader.Dock = System.Windows.Forms.DockStyle.Top; this.tableLayoutPanelHeader.Location = new System.Drawing.Point(20, 20); this.tableLayoutPanelHeader.Name = "tableLayoutPanelHeader"; this.tableLayoutPanelHeader.RowCount = 1;
            this.tableLayoutPanelHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelHeader.Size = new System.Drawing.Size(1234, 70); this.tableLayoutPanelHeader.TabIndex = 0;
            
            this.lblTitle.AutoSize = true; this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill; this.lblTitle.Font = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55); this.lblTitle.Location = new System.Drawing.Point(3, 0); this.lblTitle.Name = "lblTitle"; this.lblTitle.Padding = new System.Windows.Forms.Padding(0, 0, 25, 0);
            this.lblTitle.Size = new System.Drawing.Size(310, 70); this.lblTitle.TabIndex = 0; this.lblTitle.Text = "         Transfer Data Barang"; this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.pnlWrapFilter.Controls.Add(this.pnlBorderFilter); this.pnlWrapFilter.Dock = System.Windows.Forms.DockStyle.Fill; this.pnlWrapFilter.Location = new System.Drawing.Point(313, 3); this.pnlWrapFilter.Name = "pnlWrapFilter"; this.pnlWrapFilter.Padding = new System.Windows.Forms.Padding(0, 15, 10, 0); this.pnlWrapFilter.Size = new System.Drawing.Size(234, 64); this.pnlWrapFilter.TabIndex = 1;
            this.pnlBorderFilter.BackColor = Color.White;
            this.pnlBorderFilter.Controls.Add(this.cmbFilterJenis); this.pnlBorderFilter.Dock = System.Windows.Forms.DockStyle.Top; this.pnlBorderFilter.Location = new System.Drawing.Point(0, 15); this.pnlBorderFilter.Name = "pnlBorderFilter"; this.pnlBorderFilter.Size = new System.Drawing.Size(224, 40); this.pnlBorderFilter.TabIndex = 0;
            this.cmbFilterJenis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbFilterJenis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList; this.cmbFilterJenis.FlatStyle = System.Windows.Forms.FlatStyle.Flat; this.cmbFilterJenis.Font = new System.Drawing.Font("Segoe UI", 11.5F); this.cmbFilterJenis.ForeColor = Color.FromArgb(31, 41, 55); this.cmbFilterJenis.FormattingEnabled = true; this.cmbFilterJenis.Location = new System.Drawing.Point(8, 6); this.cmbFilterJenis.Name = "cmbFilterJenis"; this.cmbFilterJenis.Size = new System.Drawing.Size(208, 33); this.cmbFilterJenis.TabIndex = 0;
            this.pnlBorderFilter.Resize += (s, e) => { this.cmbFilterJenis.Width = this.pnlBorderFilter.Width - 16; };

            this.pnlWrapCari.Controls.Add(this.pnlBorderCari); this.pnlWrapCari.Dock = System.Windows.Forms.DockStyle.Fill; this.pnlWrapCari.Location = new System.Drawing.Point(553, 3); this.pnlWrapCari.Name = "pnlWrapCari"; this.pnlWrapCari.Padding = new System.Windows.Forms.Padding(0, 15, 10, 0); this.pnlWrapCari.Size = new System.Drawing.Size(678, 64); this.pnlWrapCari.TabIndex = 2;
            this.pnlBorderCari.BackColor = Color.White;
            this.pnlBorderCari.Controls.Add(this.txtCari); this.pnlBorderCari.Dock = System.Windows.Forms.DockStyle.Top; this.pnlBorderCari.Location = new System.Drawing.Point(0, 15); this.pnlBorderCari.Name = "pnlBorderCari"; this.pnlBorderCari.Size = new System.Drawing.Size(668, 40); this.pnlBorderCari.TabIndex = 0;
            this.txtCari.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCari.BorderStyle = System.Windows.Forms.BorderStyle.None; this.txtCari.Font = new System.Drawing.Font("Segoe UI", 11.5F); this.txtCari.ForeColor = Color.FromArgb(31, 41, 55); this.txtCari.Location = new System.Drawing.Point(10, 10); this.txtCari.Name = "txtCari"; this.txtCari.Size = new System.Drawing.Size(648, 26); this.txtCari.TabIndex = 0;

            // HEADER SPACER
            this.pnlHeaderSpacer.BackColor = System.Drawing.Color.Transparent; this.pnlHeaderSpacer.Dock = System.Windows.Forms.DockStyle.Top; this.pnlHeaderSpacer.Location = new System.Drawing.Point(20, 90); this.pnlHeaderSpacer.Name = "pnlHeaderSpacer"; this.pnlHeaderSpacer.Size = new System.Drawing.Size(1234, 15); this.pnlHeaderSpacer.TabIndex = 3;

            // POP-UP FORM SAAS INPUT ELEGANT
            this.pnlPopupContainer.BackColor = System.Drawing.Color.White; this.pnlPopupContainer.BorderStyle = System.Windows.Forms.BorderStyle.None; this.pnlPopupContainer.Controls.Add(this.pnlPopupBody); this.pnlPopupContainer.Controls.Add(this.pnlPopupFooter); this.pnlPopupContainer.Controls.Add(this.pnlPopupHeader);
            this.pnlPopupContainer.Location = new System.Drawing.Point(140, 10); this.pnlPopupContainer.Name = "pnlPopupContainer"; this.pnlPopupContainer.Size = new System.Drawing.Size(820, 650); this.pnlPopupContainer.TabIndex = 2; this.pnlPopupContainer.Visible = false;

            this.pnlPopupBody.AutoScroll = true; this.pnlPopupBody.Dock = System.Windows.Forms.DockStyle.Fill; this.pnlPopupBody.Location = new System.Drawing.Point(0, 60); this.pnlPopupBody.Name = "pnlPopupBody"; this.pnlPopupBody.Padding = new System.Windows.Forms.Padding(30); this.pnlPopupBody.Size = new System.Drawing.Size(820, 520); this.pnlPopupBody.TabIndex = 1;
            
            // Checkboxes Row
            this.chkKonsinyasi.AutoSize = true; this.chkKonsinyasi.Depth = 0; this.chkKonsinyasi.Location = new System.Drawing.Point(30, 20); this.chkKonsinyasi.MouseState = MaterialSkin.MouseState.HOVER; this.chkKonsinyasi.Name = "chkKonsinyasi"; this.chkKonsinyasi.Ripple = true; this.chkKonsinyasi.Size = new System.Drawing.Size(233, 37); this.chkKonsinyasi.TabIndex = 24; this.chkKonsinyasi.Text = "Barang Titipan / Konsinyasi";
            this.chkAktif.AutoSize = true; this.chkAktif.Checked = true; this.chkAktif.CheckState = System.Windows.Forms.CheckState.Checked; this.chkAktif.Depth = 0; this.chkAktif.Location = new System.Drawing.Point(692, 20); this.chkAktif.MouseState = MaterialSkin.MouseState.HOVER; this.chkAktif.Name = "chkAktif"; this.chkAktif.Ripple = true; this.chkAktif.Size = new System.Drawing.Size(68, 37); this.chkAktif.TabIndex = 23; this.chkAktif.Text = "Aktif";

            // BUTTONS PLUS
            this.btnTambahPabrikan.AutoSize = false; this.btnTambahPabrikan.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Dense; this.btnTambahPabrikan.Depth = 0; this.btnTambahPabrikan.HighEmphasis = true; this.btnTambahPabrikan.Icon = null; this.btnTambahPabrikan.MouseState = MaterialSkin.MouseState.HOVER; this.btnTambahPabrikan.Name = "btnTambahPabrikan"; this.btnTambahPabrikan.Text = "+"; this.btnTambahPabrikan.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined; this.btnTambahPabrikan.UseAccentColor = false;
            this.btnTambahSediaan.AutoSize = false; this.btnTambahSediaan.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Dense; this.btnTambahSediaan.Depth = 0; this.btnTambahSediaan.HighEmphasis = true; this.btnTambahSediaan.Icon = null; this.btnTambahSediaan.MouseState = MaterialSkin.MouseState.HOVER; this.btnTambahSediaan.Name = "btnTambahSediaan"; this.btnTambahSediaan.Text = "+"; this.btnTambahSediaan.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined; this.btnTambahSediaan.UseAccentColor = false;
            this.btnTambahKategori.AutoSize = false; this.btnTambahKategori.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Dense; this.btnTambahKategori.Depth = 0; this.btnTambahKategori.HighEmphasis = true; this.btnTambahKategori.Icon = null; this.btnTambahKategori.MouseState = MaterialSkin.MouseState.HOVER; this.btnTambahKategori.Name = "btnTambahKategori"; this.btnTambahKategori.Text = "+"; this.btnTambahKategori.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined; this.btnTambahKategori.UseAccentColor = false;
            this.btnTambahGolongan.AutoSize = false; this.btnTambahGolongan.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Dense; this.btnTambahGolongan.Depth = 0; this.btnTambahGolongan.HighEmphasis = true; this.btnTambahGolongan.Icon = null; this.btnTambahGolongan.MouseState = MaterialSkin.MouseState.HOVER; this.btnTambahGolongan.Name = "btnTambahGolongan"; this.btnTambahGolongan.Text = "+"; this.btnTambahGolongan.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined; this.btnTambahGolongan.UseAccentColor = false;
            this.btnTambahBeli.AutoSize = false; this.btnTambahBeli.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Dense; this.btnTambahBeli.Depth = 0; this.btnTambahBeli.HighEmphasis = true; this.btnTambahBeli.Icon = null; this.btnTambahBeli.MouseState = MaterialSkin.MouseState.HOVER; this.btnTambahBeli.Name = "btnTambahBeli"; this.btnTambahBeli.Text = "+"; this.btnTambahBeli.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined; this.btnTambahBeli.UseAccentColor = false;
            this.btnTambahJual.AutoSize = false; this.btnTambahJual.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Dense; this.btnTambahJual.Depth = 0; this.btnTambahJual.HighEmphasis = true; this.btnTambahJual.Icon = null; this.btnTambahJual.MouseState = MaterialSkin.MouseState.HOVER; this.btnTambahJual.Name = "btnTambahJual"; this.btnTambahJual.Text = "+"; this.btnTambahJual.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined; this.btnTambahJual.UseAccentColor = false;

            // DATE PICKER STYLING
            this.dtpExpired.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))); this.dtpExpired.Format = System.Windows.Forms.DateTimePickerFormat.Custom; this.dtpExpired.CustomFormat = " "; this.dtpExpired.Size = new System.Drawing.Size(170, 34); this.dtpExpired.TabIndex = 27;
            this.lblLabelExpired.AutoSize = true; this.lblLabelExpired.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold); this.lblLabelExpired.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80); this.lblLabelExpired.Size = new System.Drawing.Size(130, 20); this.lblLabelExpired.TabIndex = 28; this.lblLabelExpired.Text = "Expired (Opsional)";

            // SET COORDINATES ELEGANT MOCKUP (POPUP BODY)
            this.SetLocationAndSize(this.wrapKodeBarang, 30, 70, 350, 70); this.SetLocationAndSize(this.wrapNamaBarang, 410, 70, 350, 70);
            this.SetLocationAndSize(this.wrapPabrikan, 30, 155, 300, 70); this.btnTambahPabrikan.Location = new System.Drawing.Point(340, 175); this.btnTambahPabrikan.Size = new System.Drawing.Size(40, 40);
            this.SetLocationAndSize(this.wrapGenerik, 410, 155, 350, 70); this.SetLocationAndSize(this.wrapDosis, 30, 240, 350, 70);
            this.SetLocationAndSize(this.wrapSediaan, 410, 240, 300, 70); this.btnTambahSediaan.Location = new System.Drawing.Point(720, 260); this.btnTambahSediaan.Size = new System.Drawing.Size(40, 40);
            this.SetLocationAndSize(this.wrapKategori, 30, 325, 300, 70); this.btnTambahKategori.Location = new System.Drawing.Point(340, 345); this.btnTambahKategori.Size = new System.Drawing.Size(40, 40);
            this.SetLocationAndSize(this.wrapGolongan, 410, 325, 300, 70); this.btnTambahGolongan.Location = new System.Drawing.Point(720, 345); this.btnTambahGolongan.Size = new System.Drawing.Size(40, 40);
            this.SetLocationAndSize(this.wrapRak, 30, 410, 350, 70); this.SetLocationAndSize(this.wrapSKU, 410, 410, 350, 70);
            this.SetLocationAndSize(this.wrapBeli, 30, 495, 300, 70); this.btnTambahBeli.Location = new System.Drawing.Point(340, 515); this.btnTambahBeli.Size = new System.Drawing.Size(40, 40);
            this.SetLocationAndSize(this.wrapJual, 410, 495, 300, 70); this.btnTambahJual.Location = new System.Drawing.Point(720, 515); this.btnTambahJual.Size = new System.Drawing.Size(40, 40);
            this.SetLocationAndSize(this.wrapKonversi, 30, 580, 350, 70); this.SetLocationAndSize(this.wrapStokMinimal, 410, 580, 350, 70);
            this.SetLocationAndSize(this.wrapHargaModal, 30, 665, 350, 70); this.SetLocationAndSize(this.wrapHargaBesar, 410, 665, 350, 70);
            this.SetLocationAndSize(this.wrapEcer, 30, 750, 350, 70); this.SetLocationAndSize(this.wrapHargaResep, 410, 750, 350, 70);
            this.SetLocationAndSize(this.wrapStokAwal, 30, 835, 350, 70); this.SetLocationAndSize(this.wrapBatch, 410, 835, 170, 70);
            this.lblLabelExpired.Location = new System.Drawing.Point(587, 835); this.dtpExpired.Location = new System.Drawing.Point(590, 858);

            // Masukkan ke Body
            this.pnlPopupBody.Controls.Add(this.chkKonsinyasi); this.pnlPopupBody.Controls.Add(this.chkAktif);
            this.pnlPopupBody.Controls.Add(this.wrapKodeBarang); this.pnlPopupBody.Controls.Add(this.wrapNamaBarang);
            this.pnlPopupBody.Controls.Add(this.wrapPabrikan); this.pnlPopupBody.Controls.Add(this.btnTambahPabrikan);
            this.pnlPopupBody.Controls.Add(this.wrapGenerik); this.pnlPopupBody.Controls.Add(this.wrapDosis);
            this.pnlPopupBody.Controls.Add(this.wrapSediaan); this.pnlPopupBody.Controls.Add(this.btnTambahSediaan);
            this.pnlPopupBody.Controls.Add(this.wrapKategori); this.pnlPopupBody.Controls.Add(this.btnTambahKategori);
            this.pnlPopupBody.Controls.Add(this.wrapGolongan); this.pnlPopupBody.Controls.Add(this.btnTambahGolongan);
            this.pnlPopupBody.Controls.Add(this.wrapRak); this.pnlPopupBody.Controls.Add(this.wrapSKU);
            this.pnlPopupBody.Controls.Add(this.wrapBeli); this.pnlPopupBody.Controls.Add(this.btnTambahBeli);
            this.pnlPopupBody.Controls.Add(this.wrapJual); this.pnlPopupBody.Controls.Add(this.btnTambahJual);
            this.pnlPopupBody.Controls.Add(this.wrapKonversi); this.pnlPopupBody.Controls.Add(this.wrapStokMinimal);
            this.pnlPopupBody.Controls.Add(this.wrapHargaModal); this.pnlPopupBody.Controls.Add(this.wrapHargaBesar);
            this.pnlPopupBody.Controls.Add(this.wrapEcer); this.pnlPopupBody.Controls.Add(this.wrapHargaResep);
            this.pnlPopupBody.Controls.Add(this.wrapStokAwal); this.pnlPopupBody.Controls.Add(this.wrapBatch);
            this.pnlPopupBody.Controls.Add(this.lblLabelExpired); this.pnlPopupBody.Controls.Add(this.dtpExpired);

            // POPUP FOOTER
            this.pnlPopupFooter.BackColor = Color.FromArgb(248, 249, 250);
            this.pnlPopupFooter.Controls.Add(this.btnBarcode); this.pnlPopupFooter.Controls.Add(this.btnBatal); this.pnlPopupFooter.Controls.Add(this.btnSimpan); this.pnlPopupFooter.Controls.Add(this.progressBarSave);
            this.pnlPopupFooter.Dock = System.Windows.Forms.DockStyle.Bottom; this.pnlPopupFooter.Location = new System.Drawing.Point(0, 580); this.pnlPopupFooter.Name = "pnlPopupFooter"; this.pnlPopupFooter.Size = new System.Drawing.Size(820, 70); this.pnlPopupFooter.TabIndex = 2;
            this.btnBarcode.AutoSize = false; this.btnBarcode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink; this.btnBarcode.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default; this.btnBarcode.Depth = 0; this.btnBarcode.HighEmphasis = true; this.btnBarcode.Icon = null; this.btnBarcode.Location = new System.Drawing.Point(30, 15); this.btnBarcode.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6); this.btnBarcode.MouseState = MaterialSkin.MouseState.HOVER; this.btnBarcode.Name = "btnBarcode"; this.btnBarcode.NoAccentTextColor = System.Drawing.Color.Empty; this.btnBarcode.Size = new System.Drawing.Size(182, 36); this.btnBarcode.TabIndex = 0; this.btnBarcode.Text = "BUAT BARCODE"; this.btnBarcode.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined; this.btnBarcode.UseAccentColor = false;
            this.btnBatal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBatal.AutoSize = false; this.btnBatal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink; this.btnBatal.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default; this.btnBatal.Depth = 0; this.btnBatal.HighEmphasis = true; this.btnBatal.Icon = null; this.btnBatal.Location = new System.Drawing.Point(525, 15); this.btnBatal.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6); this.btnBatal.MouseState = MaterialSkin.MouseState.HOVER; this.btnBatal.Name = "btnBatal"; this.btnBatal.NoAccentTextColor = System.Drawing.Color.Empty; this.btnBatal.Size = new System.Drawing.Size(116, 36); this.btnBatal.TabIndex = 1; this.btnBatal.Text = "BATAL"; this.btnBatal.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined; this.btnBatal.UseAccentColor = false;
            this.btnSimpan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSimpan.AutoSize = false; this.btnSimpan.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink; this.btnSimpan.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default; this.btnSimpan.Depth = 0; this.btnSimpan.HighEmphasis = true; this.btnSimpan.Icon = null; this.btnSimpan.Location = new System.Drawing.Point(647, 15); this.btnSimpan.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6); this.btnSimpan.MouseState = MaterialSkin.MouseState.HOVER; this.btnSimpan.Name = "btnSimpan"; this.btnSimpan.NoAccentTextColor = System.Drawing.Color.Empty; this.btnSimpan.Size = new System.Drawing.Size(140, 36); this.btnSimpan.TabIndex = 2; this.btnSimpan.Text = "💾 TRANSFER DB"; this.btnSimpan.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained; this.btnSimpan.UseAccentColor = true;
            this.progressBarSave.Depth = 0; this.progressBarSave.Dock = System.Windows.Forms.DockStyle.Top; this.progressBarSave.Location = new System.Drawing.Point(0, 0); this.progressBarSave.MouseState = MaterialSkin.MouseState.HOVER; this.progressBarSave.Name = "progressBarSave"; this.progressBarSave.Size = new System.Drawing.Size(820, 5); this.progressBarSave.TabIndex = 3; this.progressBarSave.Visible = false;
            this.pnlPopupHeader.BackColor = Color.FromArgb(44, 51, 56);
            this.pnlPopupHeader.Controls.Add(this.lblPopupTitle); this.pnlPopupHeader.Dock = System.Windows.Forms.DockStyle.Top; this.pnlPopupHeader.Location = new System.Drawing.Point(0, 0); this.pnlPopupHeader.Name = "pnlPopupHeader"; this.pnlPopupHeader.Size = new System.Drawing.Size(820, 60); this.pnlPopupHeader.TabIndex = 0;
            this.lblPopupTitle.BackColor = Color.Transparent; this.lblPopupTitle.Dock = System.Windows.Forms.DockStyle.Fill; this.lblPopupTitle.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Bold); this.lblPopupTitle.ForeColor = Color.White; this.lblPopupTitle.Location = new System.Drawing.Point(0, 0); this.lblPopupTitle.Name = "lblPopupTitle"; this.lblPopupTitle.Size = new System.Drawing.Size(820, 60); this.lblPopupTitle.TabIndex = 0; this.lblPopupTitle.Text = "Lengkapi Data Transfer Barang"; this.lblPopupTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None; this.BackColor = Color.FromArgb(243, 244, 246); this.ClientSize = new System.Drawing.Size(1280, 768);
            this.Controls.Add(this.pnlMainBackground); this.Name = "Frm_TransferBarang"; this.Text = "Transfer Data Barang"; this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.pnlMainBackground.ResumeLayout(false); this.pnlGridContainer.ResumeLayout(false); ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit(); this.tableLayoutPanelHeader.ResumeLayout(false); this.tableLayoutPanelHeader.PerformLayout(); this.pnlPopupContainer.ResumeLayout(false); this.pnlPopupBody.ResumeLayout(false); this.pnlPopupBody.PerformLayout(); this.pnlPopupFooter.ResumeLayout(false); this.pnlPopupHeader.ResumeLayout(false); this.ResumeLayout(false);
        }

        // HELPERS COORD UPDATE SAAS
        private void SetLocationAndSize(Panel pnl, int x, int y, int w, int h) { pnl.Location = new System.Drawing.Point(x, y); pnl.Size = new System.Drawing.Size(w, h); }

        /// <summary>
        /// Builds a caption label above a white border panel holding a borderless TextBox, and
        /// returns all four controls through out parameters. The wrapper gets its size later from
        /// SetLocationAndSize. Because the border panel is anchored left and right, widening a 200
        /// px wrapper to 350 px widens the border to 350 and, through the Resize handler, the
        /// TextBox to 334.
        /// </summary>
        private void CreateSaaSInput(out Panel outWrap, out Panel outBorder, out TextBox outTxt, out Label outLbl, string labelText, int tabIndex) {
            Panel wrapPanel = new Panel();
            Panel borderPanel = new Panel();
            TextBox txt = new TextBox();
            Label lbl = new Label();

            lbl.Text = labelText;
            lbl.AutoSize = true; 
            lbl.Location = new Point(0, 0); 
            lbl.Font = new Font("Segoe UI Semibold", 9.5F, FontStyle.Bold); 
            lbl.ForeColor = Color.FromArgb(80, 80, 80);
            
            borderPanel.BackColor = Color.White;
            borderPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            borderPanel.Location = new Point(0, 22);
            borderPanel.Height = 40;
            borderPanel.Cursor = Cursors.IBeam;

            txt.BorderStyle = BorderStyle.None;
            txt.Font = new Font("Segoe UI", 11.5F);
            txt.ForeColor = Color.FromArgb(31, 41, 55);
            txt.Location = new Point(8, 8);
            txt.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txt.TabIndex = tabIndex;

            borderPanel.Controls.Add(txt);
            wrapPanel.Controls.Add(lbl);
            wrapPanel.Controls.Add(borderPanel);

            // The TextBox keeps an 8 px gap on each side of the border panel, matching its 8 px
            // left offset.
            borderPanel.Resize += (s, e) => {
                txt.Width = borderPanel.Width - 16;
            };

            outWrap = wrapPanel;
            outBorder = borderPanel;
            outTxt = txt;
            outLbl = lbl;
        }

        /// <summary>
        /// Same layout as CreateSaaSInput but with a ComboBox set to DropDownList, so the user can
        /// only pick existing items and new names come from the plus buttons.
        /// </summary>
        private void CreateSaaSComboBox(out Panel outWrap, out Panel outBorder, out ComboBox outCmb, out Label outLbl, string labelText, int tabIndex) {
            Panel wrapPanel = new Panel();
            Panel borderPanel = new Panel();
            ComboBox cmb = new ComboBox();
            Label lbl = new Label();

            lbl.Text = labelText;
            lbl.AutoSize = true; 
            lbl.Location = new Point(0, 0); 
            lbl.Font = new Font("Segoe UI Semibold", 9.5F, FontStyle.Bold); 
            lbl.ForeColor = Color.FromArgb(80, 80, 80);
            
            borderPanel.BackColor = Color.White;
            borderPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            borderPanel.Location = new Point(0, 22);
            borderPanel.Height = 40;
            borderPanel.Cursor = Cursors.Hand;

            // DropDownList means typing cannot enter free text.
            cmb.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb.FlatStyle = FlatStyle.Flat;
            cmb.Font = new Font("Segoe UI", 11.5F);
            cmb.ForeColor = Color.FromArgb(31, 41, 55);
            cmb.Location = new Point(8, 6);
            cmb.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cmb.TabIndex = tabIndex;

            borderPanel.Controls.Add(cmb);
            wrapPanel.Controls.Add(lbl);
            wrapPanel.Controls.Add(borderPanel);

            // The ComboBox keeps the same 8 px side gaps as the TextBox variant.
            borderPanel.Resize += (s, e) => {
                cmb.Width = borderPanel.Width - 16;
            };

            outWrap = wrapPanel;
            outBorder = borderPanel;
            outCmb = cmb;
            outLbl = lbl;
        }
    }
}
