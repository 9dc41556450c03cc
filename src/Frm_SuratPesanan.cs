/*
 * Runs a purchase-order screen with two panels that take turns being visible: a history list of
 * saved orders and an entry panel for building one. The constructor wires all events and creates
 * the two order tables if they are missing. The Load handler then reads the shop profile, styles
 * the inputs and grids, and fills the history. Items reach the entry grid from a barcode lookup or
 * a search popup, and each row keeps its raw values in hidden columns and a cell Tag. Saving
 * writes the header and detail rows in one transaction, and the history grid offers print, edit,
 * WhatsApp and delete actions on each order.
 */
using System;
using System.IO;
using System.Linq;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Data;
using System.Windows.Forms;
using MaterialSkin.Controls;
using GalsaNo.Helpers;
using Npgsql;
using NpgsqlTypes;
using System.Globalization;
using System.Text;

namespace GalsaNo
{
    public partial class Frm_SuratPesanan : MaterialForm
    {
        /// <summary>
        /// Holds the POID of the order being edited, or 0 for a new one. ProsesSimpanPO uses it to
        /// choose between INSERT and UPDATE and to leave the edited order out of the
        /// duplicate-number check. ResetFormPO and a successful save both set it back to 0.
        /// </summary>
        private long editPOID = 0;
        /// <summary>
        /// Set only through AturModeInput. While true, DgvKeranjang_CellClick ignores clicks, so
        /// rows cannot be deleted.
        /// </summary>
        private bool isViewMode = false;
        /// <summary>
        /// The order that PdPO_PrintPage reads from the database. It is set just before
        /// CetakDokumenPO opens the preview.
        /// </summary>
        private long printPOID = 0;
        /// <summary>
        /// Index of the next detail row to print. It carries over from one PrintPage call to the
        /// next, so a long order continues where the previous page stopped.
        /// </summary>
        private int printRowIndex = 0;
        /// <summary>
        /// Counts pages within one print run for the footer label. BeginPrint resets it together
        /// with printRowIndex.
        /// </summary>
        private int printPageNo = 0;
        
        /// <summary>
        /// These defaults stay in effect when AmbilNamaToko finds no SettingToko row or fails.
        /// namaTokoDinamis also feeds the PO number initials, the WhatsApp text and the printed
        /// letterhead.
        /// </summary>
        private string namaTokoDinamis = "GALSANO APOTEK";
        private string alamatToko = "-";
        private string telpToko = "-";
        /// <summary>
        /// The printout draws the logo only when this file exists. AmbilNamaToko may switch it to
        /// the custom logo file.
        /// </summary>
        private string logoPath = Path.Combine(Application.StartupPath, "logo.png");

        /// <summary>
        /// Subscription order matters here. The search box's TextChanged handler is attached before
        /// the placeholder text is assigned, so that assignment already triggers one history load.
        /// The Load handler does the heavier setup, which needs the database and the shop name.
        /// </summary>
        public Frm_SuratPesanan()
        {
            InitializeComponent();
            this.FormStyle = MaterialSkin.Controls.MaterialForm.FormStyles.StatusAndActionBar_None;
            this.Padding = new System.Windows.Forms.Padding(0);

            // Lets the form's KeyDown handler see F1 before the focused control does, so the
            // shortcut works from any field.
            this.KeyPreview = true;

            // The colours and title icons are applied again every time the form is shown or
            // activated, not only once.
            this.VisibleChanged += (s, e) => { if (this.Visible) KunciWarnaHeader(); };
            this.Activated += (s, e) => KunciWarnaHeader();

            // Switches to edit-enabled mode and clears the form, which also generates a fresh PO
            // number, before the entry panel is shown. The title is set again because editing an
            // existing order changes it.
            btnTambahSP.Click += (s, e) => { 
                AturModeInput(false);
                ResetFormPO(); 
                lblTitleEntry.Text = "         Pembuatan Surat Pesanan";
                pnlRiwayat.Visible = false;
                pnlInputSP.Visible = true;
            };

            // Reloads the history on the way back, so a saved or edited order shows up at once.
            btnKembaliRiwayat.Click += (s, e) => {
                pnlInputSP.Visible = false;
                pnlRiwayat.Visible = true;
                LoadRiwayatPO();
            };

            // F1 opens the search only while the entry panel is showing. In the history view it
            // does nothing.
            this.KeyDown += (s, e) => {
                if (e.KeyCode == Keys.F1 && pnlInputSP.Visible) {
                    e.Handled = true;
                    TampilkanPopupPencarianObat();
                }
            };

            // Enter runs the barcode lookup. SuppressKeyPress keeps the key from reaching the text
            // box as well.
            txtCariObat.KeyDown += (s, e) => {
                if (e.KeyCode == Keys.Return) {
                    e.Handled = true;
                    e.SuppressKeyPress = true;
                    CariObatByBarcode(txtCariObat.Text.Trim());
                }
            };

            btnCariObatF1.Click += (s, e) => TampilkanPopupPencarianObat();

            // The table and column names given here match the INSERT in TambahKeComboBox, which
            // always writes a Kode_Supplier as well.
            btnTambahSupplier.Click += (s, e) => TambahKeComboBox("Suppliers", "Nama_Supplier", cmbSupplier);

            // Every save from this button is stored with status FINAL.
            btnSimpanSP.Click += (s, e) => ProsesSimpanPO("FINAL");

            btnFilterRiwayat.Click += (s, e) => LoadRiwayatPO();
            // Every keystroke in the history search reruns the query. So does swapping the
            // placeholder in or out on focus changes.
            txtCariRiwayat.TextChanged += (s, e) => LoadRiwayatPO();

            // Runs before Load, so the tables exist before anything reads from them.
            SetupDatabasePO();

            this.Load += Frm_SuratPesanan_Load;

            // Because TextChanged is already wired, this assignment runs LoadRiwayatPO during
            // construction. LoadRiwayatPO treats this exact text as an empty search.
            txtCariRiwayat.Text = "🔍 Cari No PO / Supplier...";
            txtCariRiwayat.ForeColor = Color.Gray;
            // The placeholder comparison uses the same literal as LoadRiwayatPO. If the text
            // changes in one place, it must change in all three.
            txtCariRiwayat.GotFocus += (s, e) => { if (txtCariRiwayat.Text == "🔍 Cari No PO / Supplier...") { txtCariRiwayat.Text = ""; txtCariRiwayat.ForeColor = Color.FromArgb(31, 41, 55); } };
            txtCariRiwayat.LostFocus += (s, e) => { if (string.IsNullOrWhiteSpace(txtCariRiwayat.Text)) { txtCariRiwayat.Text = "🔍 Cari No PO / Supplier..."; txtCariRiwayat.ForeColor = Color.Gray; } };
        }

        /// <summary>
        /// The shop name is read first because GenerateNoPO and the printout depend on it. The
        /// keranjang grid gets its fixed columns before any item can be added.
        /// </summary>
        private void Frm_SuratPesanan_Load(object sender, EventArgs e)
        {
            AmbilNamaToko();
            SetupModernPanels();
            SetupGridRiwayat();
            SetupGridKeranjang();
            LoadComboBoxes();
            // The default history range runs from the first day of the current month to today, and
            // both ends are included.
            dtpFilterAwal.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtpFilterAkhir.Value = DateTime.Now;
            LoadRiwayatPO();
        }

        /// <summary>
        /// Both statements are sent in one call. Because of IF NOT EXISTS it is harmless to run on
        /// every start. Failure only shows a message, and the form still opens.
        /// </summary>
        private void SetupDatabasePO()
        {
            try {
                DatabaseHelper.ExecuteNonQuery(@"
                    CREATE TABLE IF NOT EXISTS PurchaseOrders (
                        POID SERIAL PRIMARY KEY,
                        No_PO VARCHAR(100) UNIQUE,
                        Tanggal_PO DATE,
                        Supplier_Nama VARCHAR(255),
                        Status_PO VARCHAR(50),
                        Total_Item NUMERIC,
                        UserID INTEGER
                    );
                    CREATE TABLE IF NOT EXISTS PurchaseOrderDetails (
                        DetailID SERIAL PRIMARY KEY,
                        POID INTEGER,
                        ItemID INTEGER,
                        Kemasan_Beli VARCHAR(100),
                        Sisa_Stok NUMERIC,
                        Qty_Pesan NUMERIC
                    );", null);
            } catch (Exception ex) {
                MessageBox.Show("Gagal membuat tabel Database PO:\n" + ex.Message, "Error Sistem", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Only the first SettingToko row is used. Any exception is swallowed, which leaves the
        /// field defaults in place.
        /// </summary>
        private void AmbilNamaToko()
        {
            try {
                DataTable dt = DatabaseHelper.ExecuteQuery("SELECT NamaToko, Alamat, Telepon, LogoPath FROM SettingToko LIMIT 1", null);
                if (dt.Rows.Count > 0) {
                    namaTokoDinamis = dt.Rows[0]["NamaToko"].ToString().ToUpper(); 
                    alamatToko = dt.Rows[0]["Alamat"].ToString();
                    telpToko = dt.Rows[0]["Telepon"].ToString();
                    string lp = dt.Rows[0]["LogoPath"].ToString();
                    // Only the value CUSTOM changes the logo, to a fixed file next to the
                    // executable. Any other value keeps the default logo.png path.
                    if (lp == "CUSTOM") logoPath = Path.Combine(Application.StartupPath, "LogoToko_Custom.png");
                }
            } catch { }
        }

        /// <summary>
        /// Toggles every entry control together with the keranjang grid. readOnly true hides the
        /// save button and the grid's delete column and locks the cells.
        /// </summary>
        private void AturModeInput(bool readOnly)
        {
            this.isViewMode = readOnly;
            btnSimpanSP.Visible = !readOnly;
            
            txtNoSP.Enabled = !readOnly;
            cmbSupplier.Enabled = !readOnly;
            btnTambahSupplier.Enabled = !readOnly;
            dtpTanggalSP.Enabled = !readOnly;

            txtCariObat.Enabled = !readOnly;
            btnCariObatF1.Enabled = !readOnly;

            // Sel di dalam DataGridView dikunci via ReadOnly pada mode lihat
            dgvKeranjang.ReadOnly = readOnly;
            // The check is needed because the HAPUS column exists only after SetupGridKeranjang
            // has run.
            if (dgvKeranjang.Columns.Contains("HAPUS")) {
                dgvKeranjang.Columns["HAPUS"].Visible = !readOnly;
            }
        }

        /// <summary>
        /// Turns each bordered panel into a rounded input frame around its single input control.
        /// The Paint, Resize and focus handlers each capture their own pnl and inputCtrl through
        /// the loop variables.
        /// </summary>
        private void SetupModernPanels()
        {
            Panel[] panels = { pnlBorderCariRiwayat, pnlBorderNoSP, pnlBorderCariObat, pnlBorderSupplier, pnlBorderTanggalSP };

            foreach (Panel pnl in panels)
            {
                if (pnl != null)
                {
                    // Picks the first TextBox, then the first DateTimePicker, then the first
                    // ComboBox. Each panel in this list holds exactly one of these.
                    Control inputCtrl = pnl.Controls.OfType<TextBox>().FirstOrDefault() as Control ?? 
                                        pnl.Controls.OfType<DateTimePicker>().FirstOrDefault() as Control ??
                                        pnl.Controls.OfType<ComboBox>().FirstOrDefault() as Control;

                    if (inputCtrl != null)
                    {
                        ComboBox cmbCtrl = inputCtrl as ComboBox;
                        if (cmbCtrl != null) cmbCtrl.FlatStyle = FlatStyle.Flat;
                        inputCtrl.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                        inputCtrl.Left = 8;
                        inputCtrl.Width = pnl.Width - 16;
                        // Centres the control vertically inside an 8-pixel side inset. A 220×36
                        // panel holding a 19-pixel text box gives Width 204 and Top (36−19)/2 = 8.
                        inputCtrl.Top = (pnl.Height - inputCtrl.Height) / 2;
                    }

                    // Clears to white, then strokes an 8-pixel-radius rounded rectangle. Zero
                    // sizes return early because a rectangle with no area cannot be drawn.
                    pnl.Paint += (s, e) => {
                        if (pnl.Width <= 0 || pnl.Height <= 0) return;
                        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                        e.Graphics.Clear(Color.White);
                        // The border turns blue and 2 px thick while the inner control has focus,
                        // and is gray and 1 px otherwise. The focus handlers below invalidate the
                        // panel so the change shows.
                        Color borderColor = (inputCtrl != null && inputCtrl.Focused) ? Color.FromArgb(41, 128, 185) : Color.FromArgb(170, 170, 170);
                        int borderThickness = (inputCtrl != null && inputCtrl.Focused) ? 2 : 1;
                        using (GraphicsPath path = new GraphicsPath())
                        {
                            int radius = 8;
                            // The rectangle is inset by 1 px on each side and shrunk by 3, which
                            // keeps a 2-pixel pen inside the panel's bounds.
                            Rectangle rect = new Rectangle(1, 1, pnl.Width - 3, pnl.Height - 3);
                            if (rect.Width <= 0 || rect.Height <= 0) return;
                            path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                            path.AddArc(rect.Right - radius, rect.Y, radius, radius, 270, 90);
                            path.AddArc(rect.Right - radius, rect.Bottom - radius, radius, radius, 0, 90);
                            path.AddArc(rect.X, rect.Bottom - radius, radius, radius, 90, 90);
                            path.CloseFigure();
                            using (Pen p = new Pen(borderColor, borderThickness)) { e.Graphics.DrawPath(p, path); }
                        }
                    };

                    // Refits the inner control when anchoring resizes the panel. The width guard
                    // keeps Width from going negative on very narrow panels.
                    pnl.Resize += (s, e) => {
                        if (inputCtrl != null && pnl.Width > 16)
                        {
                            inputCtrl.Width = pnl.Width - 16;
                            inputCtrl.Top = (pnl.Height - inputCtrl.Height) / 2;
                            inputCtrl.Refresh();
                        }
                        pnl.Invalidate();
                    };

                    if (inputCtrl != null)
                    {
                        // Focus changes do not repaint the parent by themselves. These
                        // invalidations are what switch the border colour.
                        inputCtrl.GotFocus += (s, e) => pnl.Invalidate();
                        inputCtrl.LostFocus += (s, e) => pnl.Invalidate();
                        // A click on the padding around the input moves focus into it, so the
                        // whole frame behaves like one field.
                        pnl.Click += (s, e) => inputCtrl.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Reapplies the fixed light-gray and white scheme and the title icons. It runs on every
        /// activation and after the supplier dialog closes.
        /// </summary>
        public void KunciWarnaHeader()
        {
            Color latarBelakang = Color.FromArgb(243, 244, 246); 

            this.BackColor = latarBelakang;
            pnlMainBackground.BackColor = latarBelakang;
            pnlRiwayat.BackColor = latarBelakang;
            pnlInputSP.BackColor = latarBelakang;

            cardHeaderSP.BackColor = Color.White;
            cardGridRiwayat.BackColor = Color.White;
            cardGridKeranjang.BackColor = Color.White;
            dgvRiwayat.BackgroundColor = Color.White;
            dgvKeranjang.BackgroundColor = Color.White;
            pnlSummaryFooter.BackColor = Color.FromArgb(248, 249, 250);

            // Memuat ikon pembelian untuk judul tanpa padding agar menempel dekat ke teks judul
            try {
                string iconPath = Path.Combine(Application.StartupPath, "Icons", "icon_pembelian.png");
                if (File.Exists(iconPath)) {
                    // The source image is opened, scaled into a new 48×48 bitmap and then
                    // disposed, so the file is not held open. The label's previous image is
                    // disposed once replaced, so repeated activations do not pile up bitmaps.
                    using (Image sumberIcon = Image.FromFile(iconPath)) {
                        Image iconLama = lblTitleRiwayat.Image;
                        lblTitleRiwayat.Image = new Bitmap(sumberIcon, new Size(48, 48));
                        if (iconLama != null) iconLama.Dispose();
                    }
                    lblTitleRiwayat.TextAlign = ContentAlignment.MiddleLeft;
                    lblTitleRiwayat.ImageAlign = ContentAlignment.MiddleLeft;
                    // Memaksa image menempel tanpa padding berlebih (hasil pas menempel dekat)
                    lblTitleRiwayat.Padding = new System.Windows.Forms.Padding(0);

                    using (Image sumberIcon = Image.FromFile(iconPath)) {
                        Image iconLama = lblTitleEntry.Image;
                        lblTitleEntry.Image = new Bitmap(sumberIcon, new Size(48, 48));
                        if (iconLama != null) iconLama.Dispose();
                    }
                    lblTitleEntry.TextAlign = ContentAlignment.MiddleLeft;
                    lblTitleEntry.ImageAlign = ContentAlignment.MiddleLeft;
                    // Memaksa image menempel tanpa padding berlebih (hasil pas menempel dekat)
                    lblTitleEntry.Padding = new System.Windows.Forms.Padding(0);
                }
            } catch { }

            if (pnlWrapCariRiwayat != null) {
                pnlWrapCariRiwayat.BackColor = latarBelakang;
                pnlBorderCariRiwayat.BackColor = Color.White;
                pnlBorderCariRiwayat.Invalidate();
            }
            if (txtCariRiwayat != null) txtCariRiwayat.BackColor = Color.White;
            Panel[] panels = { pnlBorderNoSP, pnlBorderCariObat, pnlBorderSupplier, pnlBorderTanggalSP };
            foreach(Panel p in panels) { if(p != null) { p.BackColor = Color.White; p.Invalidate(); } }
            if(txtNoSP != null) { txtNoSP.BackColor = Color.White; txtCariObat.BackColor = Color.White; }
            if(cmbSupplier != null) cmbSupplier.BackColor = Color.White;
            if(dtpTanggalSP != null) dtpTanggalSP.BackColor = Color.White;
            
            btnTambahSP.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            btnKembaliRiwayat.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            btnSimpanSP.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
        }

        /// <summary>
        /// Styles the history grid and installs a custom painter. Called once from Load, because
        /// the CellPainting lambda is added on every call.
        /// </summary>
        private void SetupGridRiwayat()
        {
            dgvRiwayat.EnableHeadersVisualStyles = false;
            dgvRiwayat.RowHeadersVisible = false;
            dgvRiwayat.AllowUserToAddRows = false;
            dgvRiwayat.ReadOnly = true;
            dgvRiwayat.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvRiwayat.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56);
            dgvRiwayat.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgvRiwayat.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 10, FontStyle.Bold);
            dgvRiwayat.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvRiwayat.ColumnHeadersHeight = 50;
            dgvRiwayat.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            dgvRiwayat.RowTemplate.Height = 45; 
            dgvRiwayat.DefaultCellStyle.Font = new Font("Segoe UI", 10);
            dgvRiwayat.DefaultCellStyle.SelectionBackColor = Color.FromArgb(230, 240, 250);
            dgvRiwayat.DefaultCellStyle.SelectionForeColor = Color.Black;

            // Removing before adding keeps the click handler attached only once, however often
            // this method runs.
            dgvRiwayat.CellContentClick -= DgvRiwayat_CellContentClick;
            dgvRiwayat.CellContentClick += DgvRiwayat_CellContentClick;
            dgvRiwayat.CellFormatting -= DgvRiwayat_CellFormatting;

            // Header digambar manual dengan garis penyekat tipis transparan di antara kolom
            dgvRiwayat.CellPainting += (s, e) => {
                // Header cells paint normally and then get a faint white divider on the right
                // edge. The last column is skipped so there is no trailing line.
                if (e.RowIndex == -1 && e.ColumnIndex >= 0) {
                    e.PaintBackground(e.CellBounds, true);
                    e.PaintContent(e.CellBounds);
                    if (e.ColumnIndex < dgvRiwayat.Columns.Count - 1) {
                        using (Pen p = new Pen(Color.FromArgb(150, 255, 255, 255), 1)) {
                            e.Graphics.DrawLine(p, e.CellBounds.Right - 1, e.CellBounds.Top + 8, e.CellBounds.Right - 1, e.CellBounds.Bottom - 8);
                        }
                    }
                    e.Handled = true;
                    return;
                }
                
                if (e.RowIndex >= 0)
                {
                    // Draws "Rp" at the left edge and the grouped number at the right edge of the
                    // same cell. A value that is not numeric falls through to default painting,
                    // because Handled stays false.
                    if (dgvRiwayat.Columns.Contains("Total_Item") && e.ColumnIndex == dgvRiwayat.Columns["Total_Item"].Index)
                    {
                        e.PaintBackground(e.CellBounds, true);
                        if (e.Value != null && double.TryParse(e.Value.ToString(), out double val))
                        {
                            var fg = ((e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected) ? e.CellStyle.SelectionForeColor : Color.FromArgb(60, 60, 60);
                            Rectangle tr = new Rectangle(e.CellBounds.X + 6, e.CellBounds.Y, e.CellBounds.Width - 12, e.CellBounds.Height);
                            TextRenderer.DrawText(e.Graphics, "Rp", e.CellStyle.Font, tr, fg, TextFormatFlags.VerticalCenter);
                            TextRenderer.DrawText(e.Graphics, val.ToString("N0"), e.CellStyle.Font, tr, fg, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                            
                            // Border sel digambar ulang agar seragam 1px tipis
                            e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                            e.Handled = true;
                        }
                    }

                    // The guard only tests EDIT, but all four action columns are added together in
                    // LoadRiwayatPO, so their indexes exist as well. Each cell is drawn as a
                    // colored rounded pill with an emoji, and the button column's own rendering is
                    // never shown.
                    if (dgvRiwayat.Columns.Contains("EDIT") && (e.ColumnIndex == dgvRiwayat.Columns["CETAK"].Index || e.ColumnIndex == dgvRiwayat.Columns["EDIT"].Index || e.ColumnIndex == dgvRiwayat.Columns["WA"].Index || e.ColumnIndex == dgvRiwayat.Columns["HAPUS"].Index))
                    {
                        e.PaintBackground(e.CellBounds, true);
                        Rectangle btnR = new Rectangle(e.CellBounds.X + 4, e.CellBounds.Y + 8, e.CellBounds.Width - 8, e.CellBounds.Height - 16);
                        Color btnColor = Color.Gray; string btnText = "";

                        if (e.ColumnIndex == dgvRiwayat.Columns["CETAK"].Index) { btnColor = Color.FromArgb(46, 204, 113); btnText = "🖨️"; }
                        else if (e.ColumnIndex == dgvRiwayat.Columns["EDIT"].Index) { btnColor = Color.FromArgb(243, 156, 18); btnText = "✏️"; }
                        else if (e.ColumnIndex == dgvRiwayat.Columns["WA"].Index) { btnColor = Color.FromArgb(52, 152, 219); btnText = "💬"; }
                        else if (e.ColumnIndex == dgvRiwayat.Columns["HAPUS"].Index) { btnColor = Color.FromArgb(231, 76, 60); btnText = "🗑️"; }

                        if (!string.IsNullOrEmpty(btnText)) {
                            using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath()) {
                                int r = 4; path.AddArc(btnR.X, btnR.Y, r, r, 180, 90); path.AddArc(btnR.Right - r, btnR.Y, r, r, 270, 90); path.AddArc(btnR.Right - r, btnR.Bottom - r, r, r, 0, 90); path.AddArc(btnR.X, btnR.Bottom - r, r, r, 90, 90);
                                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                                using (SolidBrush br = new SolidBrush(btnColor)) { e.Graphics.FillPath(br, path); }
                            }
                            TextRenderer.DrawText(e.Graphics, btnText, new Font("Segoe UI Emoji", 9), btnR, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                        }
                        
                        e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                        e.Handled = true;
                    }
                }
            };
        }

        /// <summary>
        /// Turns a numeric Total_Item value such as 1250000 into "Rp 1,250,000". Invariant culture
        /// keeps commas as the group separator.
        /// </summary>
        private void DgvRiwayat_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex >= 0 && dgvRiwayat.Columns.Contains("Total_Item") && e.ColumnIndex == dgvRiwayat.Columns["Total_Item"].Index && e.Value != null && double.TryParse(e.Value.ToString(), out double val))
            {
                e.Value = "Rp " + val.ToString("N0", CultureInfo.InvariantCulture); e.FormattingApplied = true;
            }
        }

        /// <summary>
        /// Rebuilds the history from PurchaseOrders within the chosen dates, optionally narrowed by
        /// the search text. The LEFT JOIN keeps orders whose supplier name has no match in
        /// Suppliers; their phone value is then empty.
        /// </summary>
        private void LoadRiwayatPO()
        {
            string tgl1 = dtpFilterAwal.Value.ToString("yyyy-MM-dd");
            string tgl2 = dtpFilterAkhir.Value.ToString("yyyy-MM-dd");
            string cariTxt = txtCariRiwayat.Text.Trim();
            // The placeholder counts as no search, so it never filters the list.
            if (cariTxt == "🔍 Cari No PO / Supplier...") cariTxt = "";

            // Join dengan tabel Suppliers untuk mendapatkan No_Telepon PBF
            string query = @"
                SELECT p.POID, p.No_PO, p.Tanggal_PO, p.Supplier_Nama, s.No_Telepon, p.Total_Item, p.Status_PO 
                FROM PurchaseOrders p 
                LEFT JOIN Suppliers s ON p.Supplier_Nama = s.Nama_Supplier 
                WHERE p.Tanggal_PO BETWEEN '" + tgl1 + @"' AND '" + tgl2 + "'";

            // The same @cari value matches either the PO number or the supplier name,
            // case-insensitively. Typing "kim" becomes %kim% and matches anywhere in either field.
            if (!string.IsNullOrEmpty(cariTxt)) query += " AND (p.No_PO ILIKE @cari OR p.Supplier_Nama ILIKE @cari)";
            query += " ORDER BY p.POID DESC";

            try { 
                // The parameter is passed even when the clause is not appended, so both query
                // shapes use one call.
                dgvRiwayat.DataSource = AmbilDataAman(query, new NpgsqlParameter("@cari", "%" + cariTxt + "%")); 
                
                if (dgvRiwayat.Columns.Contains("POID")) dgvRiwayat.Columns["POID"].Visible = false;
                if (dgvRiwayat.Columns.Contains("No_Telepon")) dgvRiwayat.Columns["No_Telepon"].Visible = false;
                if (dgvRiwayat.Columns.Contains("No_PO")) dgvRiwayat.Columns["No_PO"].Width = 200;
                if (dgvRiwayat.Columns.Contains("Tanggal_PO")) { dgvRiwayat.Columns["Tanggal_PO"].Width = 140; dgvRiwayat.Columns["Tanggal_PO"].HeaderText = "Tanggal"; }
                if (dgvRiwayat.Columns.Contains("Supplier_Nama")) { dgvRiwayat.Columns["Supplier_Nama"].HeaderText = "Nama Supplier PBF"; dgvRiwayat.Columns["Supplier_Nama"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill; }
                if (dgvRiwayat.Columns.Contains("Total_Item")) { dgvRiwayat.Columns["Total_Item"].HeaderText = "Estimasi Nilai PO"; dgvRiwayat.Columns["Total_Item"].Width = 160; dgvRiwayat.Columns["Total_Item"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; }
                if (dgvRiwayat.Columns.Contains("Status_PO")) dgvRiwayat.Columns["Status_PO"].Visible = false;

                // Rebinding the DataSource keeps columns added by hand, so each action column is
                // created only on the first load.
                if (!dgvRiwayat.Columns.Contains("CETAK")) { var bCetak = new DataGridViewButtonColumn { Name = "CETAK", HeaderText = "Cetak", Width = 65 }; dgvRiwayat.Columns.Add(bCetak); }
                if (!dgvRiwayat.Columns.Contains("EDIT")) { var bEdit = new DataGridViewButtonColumn { Name = "EDIT", HeaderText = "Edit", Width = 65 }; dgvRiwayat.Columns.Add(bEdit); }
                if (!dgvRiwayat.Columns.Contains("WA")) { var bWa = new DataGridViewButtonColumn { Name = "WA", HeaderText = "WA", Width = 65 }; dgvRiwayat.Columns.Add(bWa); }
                if (!dgvRiwayat.Columns.Contains("HAPUS")) { var bHapus = new DataGridViewButtonColumn { Name = "HAPUS", HeaderText = "Hapus", Width = 65 }; dgvRiwayat.Columns.Add(bHapus); }

                // Moves the four action columns to the last four display positions. With 11
                // columns, CETAK, EDIT, WA and HAPUS get display indexes 7, 8, 9 and 10.
                if (dgvRiwayat.Columns.Contains("CETAK")) dgvRiwayat.Columns["CETAK"].DisplayIndex = dgvRiwayat.Columns.Count - 4;
                if (dgvRiwayat.Columns.Contains("EDIT")) dgvRiwayat.Columns["EDIT"].DisplayIndex = dgvRiwayat.Columns.Count - 3;
                if (dgvRiwayat.Columns.Contains("WA")) dgvRiwayat.Columns["WA"].DisplayIndex = dgvRiwayat.Columns.Count - 2;
                if (dgvRiwayat.Columns.Contains("HAPUS")) dgvRiwayat.Columns["HAPUS"].DisplayIndex = dgvRiwayat.Columns.Count - 1;
            } catch { }
        }

        /// <summary>
        /// Builds the keranjang columns in code with AutoGenerateColumns off. Rows are filled cell
        /// by cell in MasukkanKeKeranjang and TarikDraftKeKeranjang.
        /// </summary>
        private void SetupGridKeranjang()
        {
            dgvKeranjang.Columns.Clear(); dgvKeranjang.AutoGenerateColumns = false; dgvKeranjang.AllowUserToAddRows = false;
            dgvKeranjang.EnableHeadersVisualStyles = false; dgvKeranjang.RowHeadersVisible = false; dgvKeranjang.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvKeranjang.ColumnHeadersHeight = 50; dgvKeranjang.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None; dgvKeranjang.RowTemplate.Height = 45;
            dgvKeranjang.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56); dgvKeranjang.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgvKeranjang.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 10, FontStyle.Bold);
            dgvKeranjang.DefaultCellStyle.Font = new Font("Segoe UI", 10); dgvKeranjang.DefaultCellStyle.SelectionBackColor = Color.FromArgb(230, 240, 250);
            dgvKeranjang.DefaultCellStyle.SelectionForeColor = Color.Black; dgvKeranjang.BackgroundColor = Color.White; dgvKeranjang.EditMode = DataGridViewEditMode.EditOnEnter;

            // ItemID stays hidden and identifies the master item. It drives the duplicate check
            // when an item is added and is saved into the details table.
            dgvKeranjang.Columns.Add(new DataGridViewTextBoxColumn { Name = "ItemID", Visible = false });
            dgvKeranjang.Columns.Add(new DataGridViewTextBoxColumn { Name = "Kode", HeaderText = "Kode", Width = 110, ReadOnly = true });
            dgvKeranjang.Columns.Add(new DataGridViewTextBoxColumn { Name = "Nama", HeaderText = "Nama Obat", ReadOnly = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill, MinimumWidth = 150 });
            
            var cbSatuan = new DataGridViewComboBoxColumn { Name = "Satuan", HeaderText = "Satuan", Width = 90, FlatStyle = FlatStyle.Flat };
            dgvKeranjang.Columns.Add(cbSatuan);

            dgvKeranjang.Columns.Add(new DataGridViewTextBoxColumn { Name = "SisaStok", HeaderText = "Stok Sistem", Width = 90, ReadOnly = true, DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleCenter, ForeColor = Color.Gray } });
            dgvKeranjang.Columns.Add(new DataGridViewTextBoxColumn { Name = "HPP", HeaderText = "Estimasi HPP", Width = 110, ReadOnly = true, DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleRight, ForeColor = Color.Gray } });
            dgvKeranjang.Columns.Add(new DataGridViewTextBoxColumn { Name = "Qty", HeaderText = "Qty Pesan", Width = 90, DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleCenter, Font = new Font("Segoe UI", 10, FontStyle.Bold) } });
            dgvKeranjang.Columns.Add(new DataGridViewTextBoxColumn { Name = "SubTotal", HeaderText = "Total Estimasi", Width = 130, ReadOnly = true, DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleRight, Font = new Font("Segoe UI", 10, FontStyle.Bold), ForeColor = Color.FromArgb(34, 113, 177) } });
            dgvKeranjang.Columns.Add(new DataGridViewButtonColumn { Name = "HAPUS", HeaderText = "Del", Width = 50 });
            // These hidden columns hold the small unit, the large unit, the conversion factor and
            // the per-piece cost. CellValueChanged uses them to reprice a row when its unit or
            // quantity changes.
            dgvKeranjang.Columns.Add(new DataGridViewTextBoxColumn { Name = "KEM_KECIL", Visible = false });
            dgvKeranjang.Columns.Add(new DataGridViewTextBoxColumn { Name = "KEM_BESAR", Visible = false });
            dgvKeranjang.Columns.Add(new DataGridViewTextBoxColumn { Name = "KONVERSI", Visible = false });
            dgvKeranjang.Columns.Add(new DataGridViewTextBoxColumn { Name = "HPP_DASAR", Visible = false });

            dgvKeranjang.CellPainting += DgvKeranjang_CellPainting;
            dgvKeranjang.CellClick += DgvKeranjang_CellClick;
            dgvKeranjang.CellValueChanged += DgvKeranjang_CellValueChanged;
            dgvKeranjang.EditingControlShowing += DgvKeranjang_EditingControlShowing;
            // A combo box edit normally commits only when the cell is left. Committing while it is
            // dirty makes CellValueChanged fire as soon as a unit is picked, so the price updates
            // immediately.
            dgvKeranjang.CurrentCellDirtyStateChanged += (s, e) => { if (dgvKeranjang.IsCurrentCellDirty && dgvKeranjang.CurrentCell is DataGridViewComboBoxCell) dgvKeranjang.CommitEdit(DataGridViewDataErrorContexts.Commit); };
        }

        /// <summary>
        /// Custom painting for the keranjang grid: header dividers like the history grid, a blue
        /// box around each quantity, and a red pill in each delete cell.
        /// </summary>
        private void DgvKeranjang_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == -1 && e.ColumnIndex >= 0) {
                e.PaintBackground(e.CellBounds, true);
                e.PaintContent(e.CellBounds);
                // Penyekat garis transparan di header grid
                if (e.ColumnIndex < dgvKeranjang.Columns.Count - 1) {
                    using (Pen p = new Pen(Color.FromArgb(150, 255, 255, 255), 1)) {
                        e.Graphics.DrawLine(p, e.CellBounds.Right - 1, e.CellBounds.Top + 8, e.CellBounds.Right - 1, e.CellBounds.Bottom - 8);
                    }
                }
                e.Handled = true;
                return;
            }

            // The white box is filled before PaintContent, so the quantity text is drawn on top of
            // it.
            if (e.RowIndex >= 0 && e.ColumnIndex == dgvKeranjang.Columns["Qty"].Index) {
                e.PaintBackground(e.CellBounds, true);
                Rectangle boxRect = new Rectangle(e.CellBounds.X + 10, e.CellBounds.Y + 6, e.CellBounds.Width - 20, e.CellBounds.Height - 12);
                using (Pen boxPen = new Pen(Color.FromArgb(52, 152, 219), 2)) { e.Graphics.FillRectangle(Brushes.White, boxRect); e.Graphics.DrawRectangle(boxPen, boxRect); }
                e.PaintContent(e.CellBounds); e.Handled = true;
            }

            if (e.RowIndex >= 0 && e.ColumnIndex == dgvKeranjang.Columns["HAPUS"].Index) {
                e.PaintBackground(e.CellBounds, true);
                Rectangle btnRect = new Rectangle(e.CellBounds.X + 8, e.CellBounds.Y + 9, e.CellBounds.Width - 16, e.CellBounds.Height - 18);
                using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath()) {
                    int r = 4; path.AddArc(btnRect.X, btnRect.Y, r, r, 180, 90); path.AddArc(btnRect.Right - r, btnRect.Y, r, r, 270, 90); path.AddArc(btnRect.Right - r, btnRect.Bottom - r, r, r, 0, 90); path.AddArc(btnRect.X, btnRect.Bottom - r, r, r, 90, 90);
                    e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    using (SolidBrush br = new SolidBrush(Color.FromArgb(220, 53, 69))) { e.Graphics.FillPath(br, path); }
                }
                TextRenderer.DrawText(e.Graphics, "❌", new Font("Segoe UI Emoji", 8), btnRect, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                
                // Garis sel diseragamkan dengan border tipis 1px
                e.Paint(e.CellBounds, DataGridViewPaintParts.Border); e.Handled = true;
            }
        }

        /// <summary>
        /// Deletes the clicked row and then totals the remaining rows. Clicks on the header row and
        /// clicks made in view mode are ignored.
        /// </summary>
        private void DgvKeranjang_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || isViewMode) return;
            if (e.ColumnIndex == dgvKeranjang.Columns["HAPUS"].Index) {
                dgvKeranjang.Rows.RemoveAt(e.RowIndex); HitungUlangTotal();
            }
        }

        /// <summary>
        /// Reprices one row when its unit or quantity changes. Setting Qty or Satuan from code also
        /// raises this event, so both loaders end up here.
        /// </summary>
        private void DgvKeranjang_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            string nama = dgvKeranjang.Columns[e.ColumnIndex].Name;
            if (nama == "Satuan" || nama == "Qty")
            {
                var row = dgvKeranjang.Rows[e.RowIndex];
                string satuanDipilih = row.Cells["Satuan"].Value?.ToString() ?? "";
                string kemBesar = row.Cells["KEM_BESAR"].Value?.ToString() ?? "";
                int conv = Convert.ToInt32(row.Cells["KONVERSI"].Value);
                double hppBase = Convert.ToDouble(row.Cells["HPP_DASAR"].Value);
                // The Tag holds stock in base pieces. The visible SisaStok text is only a
                // formatted display value, so all math starts from the Tag.
                double stokTotal = Convert.ToDouble(row.Cells["SisaStok"].Tag); // Stok base pcs murni dari database

                double qty = 0; double.TryParse(row.Cells["Qty"].Value?.ToString(), out qty);
                // An empty, non-numeric or zero quantity is replaced by 1. Writing that value
                // raises this handler again, which then finds a valid quantity.
                if (qty <= 0) { qty = 1; row.Cells["Qty"].Value = qty; }

                // A row counts as boxed only when the large unit is selected and the conversion
                // factor is above 1. An item whose large and small units are equal, or whose
                // factor is 1, stays priced per piece.
                bool is_box = (satuanDipilih == kemBesar) && conv > 1;
                
                // With a per-piece cost of 2,000, a factor of 10 and 95 pieces in stock, choosing
                // the box gives a price of 20,000 and a stock display of floor(95/10) = 9.
                // Choosing the piece gives 2,000 and 95.
                double harga_satuan = (is_box) ? hppBase * conv : hppBase; 
                
                // Stok untuk display diterjemahkan ke satuan Box/Dus jika satuan Box yang terpilih
                double dispStok = is_box ? Math.Floor(stokTotal / conv) : stokTotal;
                
                // A quantity of 3 boxes at 20,000 gives a subtotal of 60,000, stored as N0 text.
                double subtotal = (harga_satuan) * qty;

                row.Cells["SisaStok"].Value = dispStok.ToString("N0");
                row.Cells["HPP"].Value = harga_satuan.ToString("N0");
                row.Cells["SubTotal"].Value = subtotal.ToString("N0");
                HitungUlangTotal();
            }
        }

        /// <summary>
        /// The grid reuses one editing control across cells. The handler is therefore always
        /// detached first and reattached only for the Qty column, so other columns accept any input
        /// and the handler is never attached twice.
        /// </summary>
        private void DgvKeranjang_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e) {
            e.Control.KeyPress -= NumericKolom_KeyPress;
            if (dgvKeranjang.CurrentCell.ColumnIndex == dgvKeranjang.Columns["Qty"].Index) {
                if (e.Control is TextBox txt) txt.KeyPress += NumericKolom_KeyPress;
            }
        }

        /// <summary>
        /// Allows only digits and control keys such as Backspace, so quantities are whole numbers.
        /// </summary>
        private void NumericKolom_KeyPress(object sender, KeyPressEventArgs e) { if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) e.Handled = true; }

        /// <summary>
        /// Sums quantities and subtotals over every row. The item total adds quantities as they
        /// stand, whether a row counts boxes or pieces.
        /// </summary>
        private void HitungUlangTotal() {
            double total = 0, sum = 0;
            foreach (DataGridViewRow row in dgvKeranjang.Rows) {
                if (row.Cells["Qty"].Value != null) { double.TryParse(row.Cells["Qty"].Value.ToString(), out double q); total += q; }
                // Subtotals are stored as N0 text, so both comma and dot are removed before
                // parsing. "60,000" becomes 60000.
                if (row.Cells["SubTotal"].Value != null) { double.TryParse(row.Cells["SubTotal"].Value.ToString().Replace(",", "").Replace(".", ""), out double s); sum += s; }
            }
            lblTotalItemValue.Text = total.ToString("N0");
            lblEstimasiValue.Text = "Rp " + sum.ToString("N0");
        }

        /// <summary>
        /// Only active suppliers are listed, in name order. A failed query leaves the list empty.
        /// </summary>
        private void LoadComboBoxes()
        {
            cmbSupplier.Items.Clear();
            try { foreach (DataRow r in DatabaseHelper.ExecuteQuery("SELECT Nama_Supplier FROM Suppliers WHERE Is_Active = 1 ORDER BY Nama_Supplier ASC", null).Rows) cmbSupplier.Items.Add(r[0].ToString()); } catch { }
        }

        /// <summary>
        /// Opens a small dialog asking for a name. The new supplier is inserted only when no
        /// case-insensitive match exists, and the name is selected afterwards either way.
        /// </summary>
        private void TambahKeComboBox(string tabel, string kolom, ComboBox cmbTarget)
        {
            Form inputForm = new Form { Width = 300, Height = 150, FormBorderStyle = FormBorderStyle.FixedDialog, Text = "Tambah " + tabel, StartPosition = FormStartPosition.CenterScreen };
            TextBox txtInput = new TextBox { Left = 20, Top = 20, Width = 240 }; Button btnSave = new Button { Text = "Simpan", Left = 160, Top = 60, Width = 100, DialogResult = DialogResult.OK };
            inputForm.Controls.Add(txtInput); inputForm.Controls.Add(btnSave); inputForm.AcceptButton = btnSave;
            if (inputForm.ShowDialog() == DialogResult.OK && !string.IsNullOrWhiteSpace(txtInput.Text)) {
                string val = txtInput.Text.Trim();
                try {
                    // ILIKE without wildcards compares the whole name without regard to case, so
                    // "kimia farma" finds "Kimia Farma".
                    if (AmbilDataAman("SELECT " + kolom + " FROM " + tabel + " WHERE " + kolom + " ILIKE @val", new NpgsqlParameter("@val", val)).Rows.Count == 0) {
                        string newKode = "SPL-0001";
                        // Takes the numeric part of every SPL- code. With SPL-0041 as the highest,
                        // the next code is SPL-0042; with none, the default SPL-0001 stays.
                        DataTable dtMax = DatabaseHelper.ExecuteQuery("SELECT MAX(CAST(REPLACE(Kode_Supplier, 'SPL-', '') AS INTEGER)) FROM Suppliers WHERE Kode_Supplier LIKE 'SPL-%'", null);
                        if (dtMax.Rows.Count > 0 && dtMax.Rows[0][0] != DBNull.Value) newKode = "SPL-" + (Convert.ToInt32(dtMax.Rows[0][0]) + 1).ToString("D4");
                        JalankanAman("INSERT INTO " + tabel + " (Kode_Supplier, " + kolom + ", Is_Active) VALUES (@kode, @val, 1)", new NpgsqlParameter("@kode", newKode), new NpgsqlParameter("@val", val));
                    }
                    // Reloading clears and refills the list, so the index is looked up again.
                    // FindStringExact returns −1 when the name is missing, which leaves the box
                    // without a selection.
                    LoadComboBoxes(); cmbTarget.SelectedIndex = cmbTarget.FindStringExact(val);
                } catch { }
            }
            // Called after the modal dialog closes so the form's colour scheme is applied again.
            KunciWarnaHeader();
        }

        // Nomor urut PO mereset setiap bulan dengan format PO / Inisial Nama Apotek Aktif / Nomor / Romawi Bulan / Tahun
        private string GenerateNoPO()
        {
            // 1. Ambil inisial dinamis dari nama apotek aktif yang ada di settingan toko
            string inisialApt = "PO"; 
            // Worked example: "GALSANO APOTEK" splits into GALSANO and APOTEK, because "APOTEK "
            // is removed only when followed by a space. The initials come out as "SA". "APOTEK
            // SEHAT JAYA" gives "SJ".
            string[] words = namaTokoDinamis.ToUpper().Replace("APOTEK ", "").Replace("KLINIK ", "").Replace("PT ", "").Replace("CV ", "").Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // When stripping leaves no words, for example a shop name made only of removed
            // prefixes, the initials stay "PO".
            if (words.Length > 0)
            {
                inisialApt = "";
                // Takes the first letter of up to two words. With "GALSANO APOTEK", the final
                // APOTEK has no trailing space and survives, so the initials become "GA". "SEHAT"
                // alone gives "S".
                foreach(var w in words)
                {
                    inisialApt += w[0].ToString();
                    if (inisialApt.Length >= 2) break;
                }
            }
            // Covers the case where the loop produced nothing.
            if (string.IsNullOrEmpty(inisialApt)) inisialApt = "DG";

            // 2. Ambil Kode Romawi dan format bulan/tahun aktif saat ini
            string romanMonth = new[] { "", "I", "II", "III", "IV", "V", "VI", "VII", "VIII", "IX", "X", "XI", "XII" }[DateTime.Now.Month];
            // The month index selects a Roman numeral from the array. Entry 0 is a filler, so
            // month 4 maps to "IV".
            int year = DateTime.Now.Year;
            string yearStr = year.ToString(); 

            // A number such as PO/GA/0001/IV/ followed by the four-digit year. The counter
            // restarts every month because the suffix changes.
            string prefix = "PO/" + inisialApt + "/"; 
            string suffix = "/" + romanMonth + "/" + yearStr; 
            string defaultPO = prefix + "0001" + suffix;

            // 3. Cari nomor pesanan terakhir HANYA pada bulan & tahun berjalan ini (Auto Reset Per Bulan)
            try {
                // Doubles any quotes, because the prefix and suffix are placed directly into the
                // LIKE literal.
                string safePrefix = prefix.Replace("'", "''");
                string safeSuffix = suffix.Replace("'", "''");
                
                // Pola pencarian LIKE 'PO/XX/%/IV/2025' memastikan pencarian mendeteksi bulan & tahun secara mandiri
                DataTable dt = DatabaseHelper.ExecuteQuery("SELECT No_PO FROM PurchaseOrders WHERE No_PO LIKE '" + safePrefix + "%" + safeSuffix + "' ORDER BY POID DESC LIMIT 1", null);
                // Only the newest order, by POID, matching the current month's prefix and suffix
                // is considered.
                if (dt.Rows.Count > 0) {
                    string last = dt.Rows[0][0].ToString();
                    // Splitting a number like PO/GA/0007/IV/ plus the year on "/" gives five
                    // parts. parts[2] is 0007, so the next number uses 0008.
                    string[] parts = last.Split('/');
                    if (parts.Length >= 3) {
                        // If the sequence part is not numeric, the default 0001 number is kept.
                        if (int.TryParse(parts[2], out int num)) {
                            defaultPO = prefix + (num + 1).ToString("D4") + suffix;
                        }
                    }
                }
            } catch { }
            return defaultPO; 
        }

        /// <summary>
        /// Clears the form for a new order. Setting editPOID to 0 makes the next save insert
        /// instead of update.
        /// </summary>
        private void ResetFormPO()
        {
            editPOID = 0; 
            txtNoSP.Text = GenerateNoPO(); 
            cmbSupplier.SelectedIndex = -1; 
            cmbSupplier.Text = ""; 
            dtpTanggalSP.Value = DateTime.Now;
            txtCariObat.Clear(); 
            dgvKeranjang.Rows.Clear(); 
            HitungUlangTotal();
        }

        /// <summary>
        /// Builds a modal item picker on the fly. Searching refreshes its grid, and a double-click
        /// adds the row to the keranjang.
        /// </summary>
        private void TampilkanPopupPencarianObat()
        {
            Form popup = new Form();
            popup.Text = "Pencarian Master Barang (F1)"; popup.Size = new Size(800, 450); popup.StartPosition = FormStartPosition.CenterScreen; popup.FormBorderStyle = FormBorderStyle.FixedDialog;
            TextBox txtPencarian = new TextBox { Left = 10, Top = 10, Width = 760, Font = new Font("Segoe UI", 12) };
            DataGridView dgvSearch = new DataGridView { Left = 10, Top = 50, Width = 760, Height = 350, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, RowHeadersVisible = false, BackgroundColor = Color.White };
            dgvSearch.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56); dgvSearch.ColumnHeadersDefaultCellStyle.ForeColor = Color.White; dgvSearch.EnableHeadersVisualStyles = false;
            popup.Controls.Add(txtPencarian); popup.Controls.Add(dgvSearch);
            // Popup hanya menampilkan barang aktif yang BUKAN konsinyasi (Is_Konsinyasi = 0)
            Action loadData = () => {
                // Leaves out inactive and consignment items. A missing conversion factor counts as
                // 1 and a missing cost as 0, so the keranjang math always has numbers.
                string q = "SELECT ItemID, Kode_Barang, Nama_Barang, Kemasan_Jual, Kemasan_Beli, COALESCE(Konversi,1) as Konversi, COALESCE(Harga_Modal_Average,0) as Harga_Modal_Average, Stok_Total FROM Items WHERE Is_Active = 1 AND COALESCE(Is_Konsinyasi, 0) = 0";
                if (!string.IsNullOrEmpty(txtPencarian.Text)) q += " AND (Kode_Barang ILIKE @cari OR Barcode_SKU ILIKE @cari OR Nama_Barang ILIKE @cari)";
                q += " ORDER BY Nama_Barang ASC";
                dgvSearch.DataSource = AmbilDataAman(q, new NpgsqlParameter("@cari", "%" + txtPencarian.Text + "%"));
                
                if (dgvSearch.Columns.Contains("ItemID")) dgvSearch.Columns["ItemID"].Visible = false;
                if (dgvSearch.Columns.Contains("Kemasan_Jual")) dgvSearch.Columns["Kemasan_Jual"].Visible = false;
                if (dgvSearch.Columns.Contains("Kemasan_Beli")) dgvSearch.Columns["Kemasan_Beli"].Visible = false;
                if (dgvSearch.Columns.Contains("Konversi")) dgvSearch.Columns["Konversi"].Visible = false;
                if (dgvSearch.Columns.Contains("Harga_Modal_Average")) dgvSearch.Columns["Harga_Modal_Average"].Visible = false;
                if (dgvSearch.Columns.Contains("Nama_Barang")) dgvSearch.Columns["Nama_Barang"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                if (dgvSearch.Columns.Contains("Stok_Total")) { dgvSearch.Columns["Stok_Total"].HeaderText = "Sisa Stok Sistem"; dgvSearch.Columns["Stok_Total"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; }
            };
            // Runs once to show all items, then again on every change to the search text.
            loadData(); txtPencarian.TextChanged += (s, e) => loadData();
            // The row's DataRow is passed straight to MasukkanKeKeranjang. Setting DialogResult
            // before Close is what lets the caller see OK.
            dgvSearch.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) { DataRowView dv = (DataRowView)dgvSearch.Rows[e.RowIndex].DataBoundItem; MasukkanKeKeranjang(dv.Row); popup.DialogResult = DialogResult.OK; popup.Close(); } };
            // After a pick, the scan box is cleared and focused for the next barcode. Closing
            // without a pick leaves it unchanged.
            if (popup.ShowDialog() == DialogResult.OK) { txtCariObat.Clear(); txtCariObat.Focus(); }
        }

        /// <summary>
        /// Looks for an item whose code or barcode matches the scanned text exactly, ignoring case.
        /// If nothing matches, the search popup opens.
        /// </summary>
        private void CariObatByBarcode(string keyword)
        {
            if (string.IsNullOrEmpty(keyword)) return;
            // Pencarian pindaian barcode mengabaikan barang non-aktif atau konsinyasi
            DataTable dt = AmbilDataAman("SELECT ItemID, Kode_Barang, Nama_Barang, Kemasan_Jual, Kemasan_Beli, COALESCE(Konversi,1) as Konversi, COALESCE(Harga_Modal_Average,0) as Harga_Modal_Average, Stok_Total FROM Items WHERE Is_Active = 1 AND COALESCE(Is_Konsinyasi, 0) = 0 AND (Kode_Barang ILIKE @kode OR Barcode_SKU ILIKE @kode)", new NpgsqlParameter("@kode", keyword));
            // Only the first match is added, even if several items share the code.
            if (dt.Rows.Count > 0) { MasukkanKeKeranjang(dt.Rows[0]); txtCariObat.Clear(); txtCariObat.Focus(); }
            else TampilkanPopupPencarianObat();
        }

        /// <summary>
        /// Adds one master item to the keranjang, or raises the quantity of the row already holding
        /// it. Raw stock, the conversion factor and the per-piece cost go into hidden cells so
        /// later repricing can recompute from them.
        /// </summary>
        private void MasukkanKeKeranjang(DataRow masterRow)
        {
            int itemID = Convert.ToInt32(masterRow["ItemID"]);
            string kode = masterRow["Kode_Barang"].ToString();
            string nama = masterRow["Nama_Barang"].ToString();
            string kemBesar = masterRow["Kemasan_Beli"].ToString(); 
            string kemKecil = masterRow["Kemasan_Jual"].ToString(); 
            int conv = Convert.ToInt32(masterRow["Konversi"]);
            double hppBase = Convert.ToDouble(masterRow["Harga_Modal_Average"]);
            double stokTotal = Convert.ToDouble(masterRow["Stok_Total"]); // Stok riil dari database (pcs murni)

            // An item already in the keranjang gets its quantity raised by 1. The assignment
            // raises CellValueChanged, which recalculates the subtotal and the totals.
            foreach (DataGridViewRow dr in dgvKeranjang.Rows) {
                if (Convert.ToInt32(dr.Cells["ItemID"].Value) == itemID) {
                    double qCurrent = 0; if (dr.Cells["Qty"].Value != null) double.TryParse(dr.Cells["Qty"].Value.ToString(), out qCurrent);
                    dr.Cells["Qty"].Value = qCurrent + 1; return;
                }
            }

            // Tampilan sisa stok menyesuaikan konversi Box (Pcs / konversi = jumlah box)
            bool is_box = conv > 1;
            // New rows start in the large unit whenever the factor is above 1. That matches the
            // unit chosen below when the large unit differs from the small one.
            double initialHppPer = (is_box) ? hppBase * conv : hppBase; 
            double dispStok = is_box ? Math.Floor(stokTotal / conv) : stokTotal;

            // Cells are filled one at a time after the row is added. A Qty assignment before
            // KONVERSI and HPP_DASAR are set is recalculated again later, when Satuan is assigned.
            int rowIndex = dgvKeranjang.Rows.Add();
            DataGridViewRow newRow = dgvKeranjang.Rows[rowIndex];
            newRow.Cells["ItemID"].Value = itemID; newRow.Cells["Kode"].Value = kode; newRow.Cells["Nama"].Value = nama;
            // Stored before Qty and Satuan are assigned, because the repricing handler reads the
            // Tag when either of them changes.
            newRow.Cells["SisaStok"].Tag = stokTotal; // Tag menyimpan stok pcs murni sebagai referensi kalkulasi
            newRow.Cells["SisaStok"].Value = dispStok.ToString("N0");
            newRow.Cells["HPP"].Value = initialHppPer.ToString("N0"); 
            newRow.Cells["Qty"].Value = 1; newRow.Cells["SubTotal"].Value = initialHppPer.ToString("N0");
            newRow.Cells["KEM_KECIL"].Value = kemKecil; newRow.Cells["KEM_BESAR"].Value = kemBesar; 
            newRow.Cells["KONVERSI"].Value = conv; newRow.Cells["HPP_DASAR"].Value = hppBase;

            // Each row has its own unit list: the small unit and, if different, the large unit.
            // Empty units are left out.
            DataGridViewComboBoxCell cbCell = (DataGridViewComboBoxCell)newRow.Cells["Satuan"];
            cbCell.Items.Clear(); if (!string.IsNullOrEmpty(kemKecil)) cbCell.Items.Add(kemKecil);
            if (!string.IsNullOrEmpty(kemBesar) && kemBesar != kemKecil) cbCell.Items.Add(kemBesar);
            // Assigning Satuan last raises CellValueChanged once all hidden values are in place.
            // The handler then writes the final stock, price and subtotal.
            if (cbCell.Items.Contains(kemBesar)) cbCell.Value = kemBesar; else if (cbCell.Items.Count > 0) cbCell.Value = cbCell.Items[0];
            HitungUlangTotal();
        }

        /// <summary>
        /// Checks the form, then writes the order header and its detail rows in one transaction. On
        /// success it logs the save and returns to the history view.
        /// </summary>
        private void ProsesSimpanPO(string statusMode)
        {
            if (string.IsNullOrWhiteSpace(txtNoSP.Text) || string.IsNullOrWhiteSpace(cmbSupplier.Text) || dgvKeranjang.Rows.Count == 0) {
                MessageBox.Show("Nomor PO, Supplier, dan Keranjang Obat tidak boleh kosong!", "Peringatan", MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
            }
            // When editing, the order's own POID is excluded, so keeping its existing number does
            // not count as a duplicate. Numbers are compared in upper case, as they are stored.
            string checkQ = editPOID == 0 ? "SELECT No_PO FROM PurchaseOrders WHERE No_PO = @no" 
                                          : "SELECT No_PO FROM PurchaseOrders WHERE No_PO = @no AND POID != @id";
            if (AmbilDataAman(checkQ, new NpgsqlParameter("@no", txtNoSP.Text.Trim().ToUpper()), new NpgsqlParameter("@id", editPOID)).Rows.Count > 0) {
                MessageBox.Show("Nomor PO ini sudah pernah digunakan!", "Duplikat", MessageBoxButtons.OK, MessageBoxIcon.Warning); return;
            }

            Cursor = Cursors.WaitCursor;
            // Adds up the displayed subtotals, parsed the same way as in HitungUlangTotal. The sum
            // is stored in Total_Item and shown in the history as the estimated value.
            double grandTotal = 0;
            foreach (DataGridViewRow row in dgvKeranjang.Rows) if (row.Cells["SubTotal"].Value != null) { double.TryParse(row.Cells["SubTotal"].Value.ToString().Replace(",", "").Replace(".", ""), out double sub); grandTotal += sub; }

            // The header write, the removal of old details and every detail insert share one
            // transaction. An error partway through leaves the database as it was.
            using (Npgsql.NpgsqlConnection conn = DatabaseHelper.CreateConnection())
            using (Npgsql.NpgsqlTransaction trans = conn.BeginTransaction())
            {
                try {
                    long poIDRef = editPOID;
                    // RETURNING POID gives the new key, which the detail rows need as their POID.
                    if (editPOID == 0) {
                        using (Npgsql.NpgsqlCommand cmd = new Npgsql.NpgsqlCommand(@"INSERT INTO PurchaseOrders (No_PO, Tanggal_PO, Supplier_Nama, Status_PO, Total_Item, UserID) 
                                                 VALUES (@no, @tgl, @sup, @stat, @tot, 1) RETURNING POID;", conn, trans)) {
                            cmd.Parameters.AddWithValue("@no", txtNoSP.Text.Trim().ToUpper());
                            cmd.Parameters.AddWithValue("@tgl", NpgsqlTypes.NpgsqlDbType.Date, dtpTanggalSP.Value.Date);
                            cmd.Parameters.AddWithValue("@sup", cmbSupplier.Text);
                            cmd.Parameters.AddWithValue("@stat", statusMode); cmd.Parameters.AddWithValue("@tot", grandTotal);
                            poIDRef = Convert.ToInt64(cmd.ExecuteScalar());
                        }
                    } else {
                        using (Npgsql.NpgsqlCommand cmd = new Npgsql.NpgsqlCommand("UPDATE PurchaseOrders SET No_PO=@no, Tanggal_PO=@tgl, Supplier_Nama=@sup, Status_PO=@stat, Total_Item=@tot WHERE POID=@id", conn, trans)) {
                            cmd.Parameters.AddWithValue("@no", txtNoSP.Text.Trim().ToUpper());
                            cmd.Parameters.AddWithValue("@tgl", NpgsqlTypes.NpgsqlDbType.Date, dtpTanggalSP.Value.Date);
                            cmd.Parameters.AddWithValue("@sup", cmbSupplier.Text);
                            cmd.Parameters.AddWithValue("@stat", statusMode); cmd.Parameters.AddWithValue("@tot", grandTotal);
                            cmd.Parameters.AddWithValue("@id", editPOID); cmd.ExecuteNonQuery();
                        }
                        // An edit replaces every detail row: the old ones are deleted here and the
                        // current grid rows are inserted below.
                        using (Npgsql.NpgsqlCommand cmdDel = new Npgsql.NpgsqlCommand(string.Format("DELETE FROM PurchaseOrderDetails WHERE POID = {0}", editPOID), conn, trans)) { cmdDel.ExecuteNonQuery(); }
                    }

                    // Each grid row becomes one detail row. The chosen unit goes into Kemasan_Beli
                    // and the raw stock in base pieces into Sisa_Stok.
                    foreach (DataGridViewRow row in dgvKeranjang.Rows) {
                        int itemID = Convert.ToInt32(row.Cells["ItemID"].Value);
                        string satuanPesan = row.Cells["Satuan"].Value?.ToString() ?? "";
                        // The Tag value is saved rather than the displayed stock, so reopening the
                        // order can convert it again for either unit.
                        double stokDisimpan = row.Cells["SisaStok"].Tag != null ? Convert.ToDouble(row.Cells["SisaStok"].Tag) : 0;
                        double qPesan = row.Cells["Qty"].Value != null ? Convert.ToDouble(row.Cells["Qty"].Value) : 0;

                        using (Npgsql.NpgsqlCommand cmdDet = new Npgsql.NpgsqlCommand(@"INSERT INTO PurchaseOrderDetails (POID, ItemID, Kemasan_Beli, Sisa_Stok, Qty_Pesan) 
                                                 VALUES (@pid, @iid, @kem, @sisa, @qty)", conn, trans)) {
                            cmdDet.Parameters.AddWithValue("@pid", poIDRef); cmdDet.Parameters.AddWithValue("@iid", itemID);
                            cmdDet.Parameters.AddWithValue("@kem", satuanPesan); cmdDet.Parameters.AddWithValue("@sisa", stokDisimpan); cmdDet.Parameters.AddWithValue("@qty", qPesan);
                            cmdDet.ExecuteNonQuery();
                        }
                    }
                    trans.Commit();
                } catch (Exception ex) {
                    // On failure the form keeps its data, so the user can correct it and save
                    // again.
                    trans.Rollback(); Cursor = Cursors.Default; MessageBox.Show("Gagal menyimpan PO! " + ex.Message); return;
                }
            }
            // The save has already been committed. A failure while logging is ignored so it cannot
            // undo or block the success path.
            try { DatabaseHelper.CatatLog("BUAT", "SURAT PESANAN", "Menerbitkan Surat Pesanan " + txtNoSP.Text.Trim().ToUpper() + " untuk " + cmbSupplier.Text); } catch { }
            Cursor = Cursors.Default; MessageBox.Show("Surat Pesanan (PO) berhasil disimpan!\nSilakan cetak melalui Riwayat.", "Sukses!");
            // PerformClick on the back button hides the entry panel and reloads the history.
            editPOID = 0; btnKembaliRiwayat.PerformClick();
        }

        /// <summary>
        /// Loads a saved order into the entry panel for editing. Prices come from the item's
        /// current average cost, while the stock figure is the value saved with the order.
        /// </summary>
        private void TarikDraftKeKeranjang(long poID)
        {
            try {
                DataTable dtH = DatabaseHelper.ExecuteQuery(string.Format("SELECT * FROM PurchaseOrders WHERE POID = {0}", poID), null);
                if (dtH.Rows.Count > 0) {
                    // Set before anything is filled in, so a later save updates this order.
                    editPOID = poID; DataRow rH = dtH.Rows[0];
                    txtNoSP.Text = rH["No_PO"].ToString();
                    if (rH["Tanggal_PO"] != DBNull.Value) dtpTanggalSP.Value = Convert.ToDateTime(rH["Tanggal_PO"]);
                    int idxS = cmbSupplier.FindStringExact(rH["Supplier_Nama"].ToString());
                    // A supplier name that is no longer in the active list is written as text
                    // instead of selected.
                    if (idxS >= 0) cmbSupplier.SelectedIndex = idxS; else cmbSupplier.Text = rH["Supplier_Nama"].ToString();
                    dgvKeranjang.Rows.Clear();
                    // Aliases separate the item master's units (KMB, KMJ) from the detail's own
                    // Kemasan_Beli, which is the unit the order was placed in.
                    string sqlDet = string.Format("SELECT pd.*, i.Kode_Barang, i.Nama_Barang, i.Kemasan_Beli AS KMB, i.Kemasan_Jual AS KMJ, COALESCE(i.Konversi,1) AS KNV, COALESCE(i.Harga_Modal_Average,0) AS HPP FROM PurchaseOrderDetails pd JOIN Items i ON pd.ItemID = i.ItemID WHERE pd.POID = {0}", poID);
                    foreach (DataRow rD in DatabaseHelper.ExecuteQuery(sqlDet, null).Rows) {
                        string kmb = rD["KMB"].ToString(); string kmj = rD["KMJ"].ToString(); string kemPesanBaris = rD["Kemasan_Beli"].ToString();
                        int conv = Convert.ToInt32(rD["KNV"]); double baseHpp = Convert.ToDouble(rD["HPP"]);
                        double stokBaseDB = Convert.ToDouble(rD["Sisa_Stok"]);
                        double qtyD = Convert.ToDouble(rD["Qty_Pesan"]);

                        // Stok dan HPP ditampilkan per Box/Dus apabila satuan Box yang terpilih
                        bool is_box = (kemPesanBaris == kmb && conv > 1);
                        // The box-or-piece rule matches CellValueChanged. A saved stock of 95 with
                        // a factor of 10 shows 9 when the row was ordered by the box.
                        double hppDitampilkan = is_box ? (baseHpp * conv) : baseHpp;
                        double sisaDitampilkan = is_box ? Math.Floor(stokBaseDB / conv) : stokBaseDB;

                        int rIdx = dgvKeranjang.Rows.Add();
                        DataGridViewRow newR = dgvKeranjang.Rows[rIdx];
                        newR.Cells["ItemID"].Value = Convert.ToInt32(rD["ItemID"]); 
                        newR.Cells["Kode"].Value = rD["Kode_Barang"].ToString(); 
                        newR.Cells["Nama"].Value = rD["Nama_Barang"].ToString();
                        // The Tag holds the saved base stock and feeds any repricing after a unit
                        // or quantity change.
                        newR.Cells["SisaStok"].Tag = stokBaseDB; 
                        newR.Cells["SisaStok"].Value = sisaDitampilkan.ToString("N0");
                        newR.Cells["HPP"].Value = hppDitampilkan.ToString("N0"); 
                        newR.Cells["Qty"].Value = qtyD; 
                        newR.Cells["SubTotal"].Value = (hppDitampilkan * qtyD).ToString("N0");
                        newR.Cells["KEM_KECIL"].Value = kmj; 
                        newR.Cells["KEM_BESAR"].Value = kmb; 
                        newR.Cells["KONVERSI"].Value = conv; 
                        newR.Cells["HPP_DASAR"].Value = baseHpp;
                        
                        DataGridViewComboBoxCell cbCell = (DataGridViewComboBoxCell)newR.Cells["Satuan"];
                        cbCell.Items.Clear(); 
                        if (!string.IsNullOrEmpty(kmj)) cbCell.Items.Add(kmj);
                        if (!string.IsNullOrEmpty(kmb) && kmb != kmj) cbCell.Items.Add(kmb);
                        // A saved unit that is missing from the item's current units falls back to
                        // the first one offered. The assignment reprices the row through
                        // CellValueChanged.
                        if (cbCell.Items.Contains(kemPesanBaris)) cbCell.Value = kemPesanBaris; 
                        else if (cbCell.Items.Count > 0) cbCell.Value = cbCell.Items[0];
                    }
                    // The panels are switched only when the header was found. An unknown POID
                    // leaves the history view on screen.
                    HitungUlangTotal(); pnlRiwayat.Visible = false; pnlInputSP.Visible = true;
                }
            } catch (Exception ex) { MessageBox.Show("Gagal menarik Surat Pesanan: " + ex.Message); }
        }

        /// <summary>
        /// Handles the four drawn action buttons in the history grid. The target order is
        /// identified by the hidden POID cell of the clicked row.
        /// </summary>
        private void DgvRiwayat_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            // Runs for any click below the header, even in a data column, before the column is
            // checked.
            long poID = Convert.ToInt64(dgvRiwayat.Rows[e.RowIndex].Cells["POID"].Value);

            // printPOID must be set before the preview starts, because the page handler reads it.
            if (e.ColumnIndex == dgvRiwayat.Columns["CETAK"].Index) { printPOID = poID; CetakDokumenPO(); }
            else if (e.ColumnIndex == dgvRiwayat.Columns["EDIT"].Index) { 
                // Editing is enabled first, and then the order is loaded. The title is changed
                // afterwards because TarikDraftKeKeranjang does not set it.
                AturModeInput(false);
                TarikDraftKeKeranjang(poID); 
                lblTitleEntry.Text = "         Edit Surat Pesanan";
            }
            // Pengiriman via WA dengan pengecekan nomor telepon dan pesan standar berisi Nomor PO
            else if (e.ColumnIndex == dgvRiwayat.Columns["WA"].Index) {
                string noTelp = dgvRiwayat.Rows[e.RowIndex].Cells["No_Telepon"].Value?.ToString() ?? "";
                if (string.IsNullOrWhiteSpace(noTelp) || noTelp == "-") {
                    MessageBox.Show("Nomor WA PBF ini belum terinput, silakan rubah pada menu Master Data Pemasok.", "Informasi", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                string noPo = dgvRiwayat.Rows[e.RowIndex].Cells["No_PO"].Value.ToString();
                string namaSupplier = dgvRiwayat.Rows[e.RowIndex].Cells["Supplier_Nama"].Value.ToString();

                // Removes dashes, spaces and plus signs, then replaces a leading 0 with the 62
                // country code. A number starting 0812 becomes 62812.
                string noWa = noTelp.Replace("-", "").Replace(" ", "").Replace("+", "");
                if (noWa.StartsWith("0")) noWa = "62" + noWa.Substring(1);

                System.Text.StringBuilder teks = new System.Text.StringBuilder();
                teks.AppendLine("*SURAT PESANAN (PO) BARANG*");
                teks.AppendLine("Dari: *" + namaTokoDinamis + "*");
                teks.AppendLine("Kepada PBF: *" + namaSupplier + "*");
                teks.AppendLine("No. PO: " + noPo);
                teks.AppendLine("-----------------------------------");
                teks.AppendLine("Bersama pesan ini, kami bermaksud melakukan pemesanan sediaan farmasi/alat kesehatan dengan rincian dokumen terlampir.");
                teks.AppendLine("Terima kasih.");

                // Opens a WhatsApp chat link through the shell with the message URL-encoded. Only
                // the text is sent this way; the PO document itself is not attached.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("https://wa.me/" + noWa + "?text=" + Uri.EscapeDataString(teks.ToString())) { UseShellExecute = true });
            }
            else if (e.ColumnIndex == dgvRiwayat.Columns["HAPUS"].Index) {
                // Deletion needs a Yes confirmation and cannot be undone from this screen.
                if (MessageBox.Show("Yakin ingin menghapus dokumen Surat Pesanan ini?", "Konfirmasi Hapus", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) {
                    try {
                        // Details are deleted before the header. The two statements are separate
                        // calls with no shared transaction.
                        DatabaseHelper.ExecuteNonQuery(string.Format("DELETE FROM PurchaseOrderDetails WHERE POID = {0}", poID), null);
                        DatabaseHelper.ExecuteNonQuery(string.Format("DELETE FROM PurchaseOrders WHERE POID = {0}", poID), null);
                        new MaterialSnackBar("Surat Pesanan Berhasil Dihapus!", "OK").Show(this); LoadRiwayatPO();
                    } catch (Exception ex) { MessageBox.Show("Gagal menghapus: " + ex.Message); }
                }
            }
        }

        /// <summary>
        /// Shows a maximized print preview. The toolbar's print button is swapped for one that
        /// opens a printer-choice dialog before printing.
        /// </summary>
        private void CetakDokumenPO()
        {
            PrintDocument pd = new PrintDocument(); pd.PrintPage += PdPO_PrintPage;
            // Preview and the actual print each run the page handler from the start. Resetting the
            // counters here stops a later print from beginning at the row where the preview ended.
            pd.BeginPrint += (s, ev) => { printRowIndex = 0; printPageNo = 0; };
            PrintPreviewDialog ppd = new PrintPreviewDialog { Document = pd, WindowState = FormWindowState.Maximized };
            // Looks up the preview's built-in print button by its item name. If it is not found,
            // the default toolbar is left as it is.
            var toolStrip = ppd.Controls.OfType<Control>().FirstOrDefault(c => c is ToolStrip) as ToolStrip;
            if (toolStrip != null) {
                var ItemPrint = toolStrip.Items["printToolStripButton"];
                if (ItemPrint != null) {
                    Image imgPrint = ItemPrint.Image; toolStrip.Items.Remove(ItemPrint);
                    ToolStripButton tsBtnCetak = new ToolStripButton("", imgPrint) { ToolTipText = "Cetak Dokumen" };
                    // This prints the same document object, so BeginPrint resets the row and page
                    // counters again for this run.
                    tsBtnCetak.Click += (s, ev) => { PrintDialog dialog = new PrintDialog { Document = pd }; if (dialog.ShowDialog() == DialogResult.OK) pd.Print(); };
                    toolStrip.Items.Insert(0, tsBtnCetak);
                }
            }
            ppd.ShowDialog();
        }

        /// <summary>
        /// Draws one page of the order. Every page repeats the letterhead, recipient and table
        /// header, then continues the rows from printRowIndex. The signature block goes on the last
        /// page only.
        /// </summary>
        private void PdPO_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics graph = e.Graphics; int leftLimit = 40, rightLimit = e.PageBounds.Width - 40, startTop = 40;
            // Incremented before anything is drawn, so the first page is numbered 1.
            printPageNo++;
            Font fontHeader = new Font("Segoe UI", 16, FontStyle.Bold), fontAlamat = new Font("Segoe UI", 10, FontStyle.Regular), fontBoldSmall = new Font("Segoe UI", 10, FontStyle.Bold), fontNormal = new Font("Segoe UI", 10, FontStyle.Regular);
            StringFormat sfRight = new StringFormat { Alignment = StringAlignment.Far }, sfCenter = new StringFormat { Alignment = StringAlignment.Center };

            Image logoImg = null;
            // When a logo is drawn, the letterhead text shifts 90 px to the right. A logo file
            // that cannot be loaded is skipped and the text starts at the margin.
            if (System.IO.File.Exists(logoPath)) { try { logoImg = Image.FromFile(logoPath); graph.DrawImage(logoImg, leftLimit, startTop, 70, 70); leftLimit += 90; } catch { } }
            graph.DrawString(namaTokoDinamis, fontHeader, Brushes.Black, leftLimit, startTop); startTop += 30;
            graph.DrawString(alamatToko, fontAlamat, Brushes.Gray, leftLimit, startTop); startTop += 20;
            graph.DrawString("Telp: " + telpToko, fontAlamat, Brushes.Gray, leftLimit, startTop); startTop += 35;
            // Restores the left margin, so the rule and the body use the full width again.
            if (logoImg != null) leftLimit -= 90;
            graph.DrawLine(new Pen(Color.Black, 2), leftLimit, startTop, rightLimit, startTop); startTop += 20;
            graph.DrawString("SURAT PESANAN (PURCHASE ORDER)", new Font("Segoe UI", 16, FontStyle.Bold), Brushes.DarkSlateBlue, new RectangleF(leftLimit, startTop, rightLimit - leftLimit, 40), sfCenter); startTop += 50;

            // Header and details are read again on every page. A missing header stops the page
            // after the letterhead.
            DataTable dtH = DatabaseHelper.ExecuteQuery(string.Format("SELECT * FROM PurchaseOrders WHERE POID = {0}", printPOID), null);
            if (dtH.Rows.Count == 0) return;
            DataRow rH = dtH.Rows[0]; int rightCol = rightLimit - 300;
            
            // The supplier is matched by name. Without a match, the address shows "-" and no
            // contact line is printed.
            DataTable dtSup = DatabaseHelper.ExecuteQuery("SELECT Alamat, Kontak_Person FROM Suppliers WHERE Nama_Supplier = '" + rH["Supplier_Nama"].ToString().Replace("'", "''") + "' LIMIT 1", null);
            string supAlamat = "-"; string supKontak = "";
            if (dtSup.Rows.Count > 0) {
                supAlamat = dtSup.Rows[0]["Alamat"].ToString();
                string kp = dtSup.Rows[0]["Kontak_Person"].ToString();
                if (!string.IsNullOrWhiteSpace(kp)) supKontak = "UP: Bapak/Ibu " + kp;
            }

            graph.DrawString("Kepada Yth,", fontNormal, Brushes.Black, leftLimit, startTop); startTop += 20;
            graph.DrawString(rH["Supplier_Nama"].ToString(), fontBoldSmall, Brushes.Black, leftLimit, startTop); startTop += 20;
            graph.DrawString(supAlamat, fontNormal, Brushes.Black, new RectangleF(leftLimit, startTop, 350, 40));
            // The contact line sits 40 px below the address box, inside the 60 px step that
            // follows.
            if (!string.IsNullOrEmpty(supKontak)) graph.DrawString(supKontak, fontNormal, Brushes.Black, leftLimit, startTop + 40);
            startTop += 60;
            
            graph.DrawString("No. SP", fontNormal, Brushes.Black, leftLimit, startTop); graph.DrawString(": " + rH["No_PO"].ToString(), fontBoldSmall, Brushes.Black, leftLimit + 80, startTop);
            // Formats the date with Indonesian month names in day, month, year order.
            string tgl = rH["Tanggal_PO"] != DBNull.Value ? Convert.ToDateTime(rH["Tanggal_PO"]).ToString("dd MMMM yyyy", new CultureInfo("id-ID")) : "-";
            graph.DrawString("Tanggal", fontNormal, Brushes.Black, rightCol, startTop); graph.DrawString(": " + tgl, fontNormal, Brushes.Black, rightCol + 80, startTop);
            startTop += 40;

            graph.DrawString("Bersama surat ini, kami bermaksud melakukan pemesanan sediaan farmasi/alat kesehatan dengan rincian sebagai berikut:", fontNormal, Brushes.Black, leftLimit, startTop);
            startTop += 30;
            graph.FillRectangle(new SolidBrush(Color.FromArgb(44, 51, 56)), leftLimit, startTop, rightLimit - leftLimit, 30);
            graph.DrawString("NO", fontBoldSmall, Brushes.White, leftLimit + 10, startTop + 5);
            graph.DrawString("NAMA BARANG", fontBoldSmall, Brushes.White, leftLimit + 60, startTop + 5);
            graph.DrawString("SATUAN", fontBoldSmall, Brushes.White, rightLimit - 220, startTop + 5);
            graph.DrawString("QTY PESAN", fontBoldSmall, Brushes.White, new RectangleF(rightLimit - 150, startTop + 5, 130, 20), sfRight); startTop += 35;

            DataTable dtD = DatabaseHelper.ExecuteQuery(string.Format("SELECT pd.*, i.Nama_Barang FROM PurchaseOrderDetails pd JOIN Items i ON pd.ItemID = i.ItemID WHERE pd.POID = {0}", printPOID), null);
            // Rows may extend down to 60 px above the bottom edge, leaving room for the page
            // number.
            int footY = e.PageBounds.Height - 60;
            // Prints rows while each 25-pixel line still fits above footY. n continues from
            // printRowIndex + 1, so numbering carries on across pages.
            int n = printRowIndex + 1; for (; printRowIndex < dtD.Rows.Count && startTop + 25 <= footY; printRowIndex++) { DataRow r = dtD.Rows[printRowIndex]; graph.DrawString(n.ToString(), fontNormal, Brushes.Black, leftLimit + 10, startTop); graph.DrawString(r["Nama_Barang"].ToString(), fontNormal, Brushes.Black, leftLimit + 60, startTop); graph.DrawString(r["Kemasan_Beli"].ToString(), fontNormal, Brushes.Black, rightLimit - 220, startTop); graph.DrawString(Convert.ToDouble(r["Qty_Pesan"]).ToString("N0"), fontBoldSmall, Brushes.Black, new RectangleF(rightLimit - 150, startTop, 130, 20), sfRight); startTop += 25; n++; }
            graph.DrawLine(new Pen(Color.Black, 1), leftLimit, startTop, rightLimit, startTop); startTop += 50;
            // Moves on to another page when rows remain or when the signature block needs more
            // than the remaining 100 px. In the second case, the next page prints only the headers
            // and the signatures.
            if (printRowIndex < dtD.Rows.Count || startTop + 100 > footY) { graph.DrawString("Page " + printPageNo, fontNormal, Brushes.DimGray, new RectangleF(rightLimit - 100, footY, 100, 20), sfRight); e.HasMorePages = true; return; }
            // The signature area is two columns: the sender on the left and the pharmacist centred
            // in a 300-pixel box on the right.
            graph.DrawString("Hormat Kami,", fontNormal, Brushes.Black, leftLimit + 30, startTop); graph.DrawString("Apoteker,", fontNormal, Brushes.Black, new RectangleF(rightLimit - 320, startTop, 300, 20), sfCenter); startTop += 80;
            graph.DrawString("(________________________)", fontNormal, Brushes.Black, leftLimit + 10, startTop); graph.DrawString("(________________________)", fontNormal, Brushes.Black, new RectangleF(rightLimit - 320, startTop, 300, 20), sfCenter);

            // Rows that do not fit continue on further pages, and the footer shows the page number.
            graph.DrawString("Page " + printPageNo, fontNormal, Brushes.DimGray, new RectangleF(rightLimit - 100, footY, 100, 20), sfRight);
        }

        /// <summary>
        /// Sends the SQL with its parameters to the shared helper and returns the resulting table.
        /// </summary>
        private static DataTable AmbilDataAman(string sql, params NpgsqlParameter[] parameter)
        {
            return DatabaseHelper.ExecuteQuery(sql, parameter);
        }

        /// <summary>
        /// Uses its own connection and command, and both are disposed once the statement has run.
        /// </summary>
        private static void JalankanAman(string sql, params NpgsqlParameter[] parameter)
        {
            using (NpgsqlConnection conn = DatabaseHelper.CreateConnection())
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, conn))
            {
                cmd.Parameters.AddRange(parameter);
                cmd.ExecuteNonQuery();
            }
        }
    }
}
