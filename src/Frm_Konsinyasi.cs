/*
 * Records consignment goods received from suppliers, on a screen with two panels that swap
 * visibility. The history panel lists receipt headers filtered by date range and search text. Its
 * buttons print, edit a draft or view a receipt. The entry panel builds a cart of items. Each item
 * is added by barcode lookup or the F1 popup and gets a seeded price; cell edits recompute prices
 * and subtotals. ProsesSimpanFaktur writes the header and detail rows in one transaction, as a
 * draft or as posted. Posting also adds batch stock, updates item stock, cost and optionally sell
 * prices, writes a stock card entry and two ledger lines, and raises two account balances.
 * editKonsinyasiID, isViewMode and the print* fields carry state between these handlers.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Npgsql;
using System.Globalization;
using GalsaNo.Helpers;

namespace GalsaNo
{
    /// <summary>
    /// A MaterialSkin form whose every event handler is attached in code, in the constructor, in
    /// SetupModernPanels and in the two grid setup methods. The designer-style InitializeComponent
    /// at the end only builds and places controls.
    /// </summary>
    public class Frm_Konsinyasi : MaterialSkin.Controls.MaterialForm
    {
        /// <summary>
        /// Zero means the entry panel holds a new receipt and saving will INSERT.
        /// TarikDraftKeKeranjang sets it to the draft's ID, which makes saving UPDATE that header,
        /// delete and rewrite its detail rows, and exclude itself from the duplicate-number check.
        /// ResetFormFaktur and a successful save set it back to zero.
        /// </summary>
        private long editKonsinyasiID = 0;
        /// <summary>
        /// Read by DgvKeranjang_CellPainting to hide the input boxes and delete pills, and by
        /// DgvKeranjang_CellClick to ignore clicks. It is changed only through AturModeInput.
        /// </summary>
        private bool isViewMode = false;
        /// <summary>
        /// The receipt chosen in CetakBuktiKonsinyasi. PdKonsinyasi_PrintPage reads it on every
        /// page, because the print event carries no ID of its own.
        /// </summary>
        private long printKonsinyasiID;
        /// <summary>
        /// Row cursors into the detail and return tables that persist between PrintPage calls, so
        /// each new page resumes at the first row the previous page could not fit. BeginPrint
        /// resets both to zero, so the preview and a later real print each start from the top.
        /// </summary>
        private int printBarisDtl, printBarisRetur;
        /// <summary>
        /// Running sums of printed detail subtotals and return subtotals. They are fields rather
        /// than locals because the totals block may be drawn on a later page than the rows that
        /// produced them.
        /// </summary>
        private double printSubInduk, printTotalRetur;

        /// <summary>
        /// Switches the entry panel between editable and read-only. It hides the two save buttons,
        /// disables the header inputs and search, and makes the cart grid read-only. The painting
        /// and click handlers pick up the mode through isViewMode.
        /// </summary>
        private void AturModeInput(bool readOnly)
        {
            isViewMode = readOnly;
            btnSimpanDraft.Visible = !readOnly;
            btnPostingFaktur.Visible = !readOnly;
            txtNoFaktur.Enabled = !readOnly;
            cmbSupplier.Enabled = !readOnly;
            btnTambahSupplier.Enabled = !readOnly;
            dtpTanggalFaktur.Enabled = !readOnly;
            txtCariObat.Enabled = !readOnly;
            btnCariObatF1.Enabled = !readOnly;
            dgvKeranjang.ReadOnly = readOnly;

            // The Contains check lets this run even when SetupGridKeranjang has not yet added the
            // HAPUS column.
            if (dgvKeranjang.Columns.Contains("HAPUS"))
            {
                dgvKeranjang.Columns["HAPUS"].Visible = !readOnly;
            }
        }

        /// <summary>
        /// The fallback shop name printed at the top of each receipt page. AmbilNamaToko replaces
        /// it with the upper-cased value from SettingToko when that query returns a row.
        /// </summary>
        private string namaTokoDinamis = "TOKO OBAT SEHAT";

        /// <summary>
        /// Wires every control event once, for the lifetime of the form. Handlers that need grid
        /// columns only fire after Load has built them.
        /// </summary>
        public Frm_Konsinyasi()
        {
            InitializeComponent();

            // Wajib di taruh di SINI agar variabel tombolnya sudah diciptakan oleh baris InitializeComponent di atas.
            this.FormStyle = MaterialSkin.Controls.MaterialForm.FormStyles.StatusAndActionBar_None;
            this.Padding = new Padding(0);
            this.KeyPreview = true;

            // 🔥 [MATERIAL SKIN AUTO-HOOK]: Kunci warna & handshake ulang otomatis
            this.VisibleChanged += (s, e) => { if (this.Visible) KunciWarnaHeader(); };
            // KunciWarnaHeader runs whenever the form becomes visible and each time it is
            // activated. Every show therefore re-applies the colours, icons and button types.
            this.Activated += (s, e) => KunciWarnaHeader();

            // 🔥 PENDAFTARAN EVENT HANDLER TERPUSAT
            btnTambahFaktur.Click += (s, e) =>
            {
                // Layout is suspended while one panel hides and the other shows, and
                // ResumeLayout(true) then lays out once with the final visibility.
                this.SuspendLayout();
                AturModeInput(false);
                // ResetFormFaktur sets editKonsinyasiID to zero, so a receipt started from this
                // button is always inserted as new rather than overwriting a draft.
                ResetFormFaktur();
                pnlRiwayat.Visible = false;
                pnlInputFaktur.Visible = true;

                // 🔥 HIDE SIDEBAR (Menu Kiri)
                if (this.TopLevelControl != null)
                {
                    // Controls.Find with searchAllChildren true searches the whole top-level
                    // window for a control named pnlSidebar. If there is no match, nothing is
                    // hidden.
                    Control[] sidebars = this.TopLevelControl.Controls.Find("pnlSidebar", true);
                    if (sidebars.Length > 0) sidebars[0].Visible = false;
                }

                this.ResumeLayout(true);

                // 🔥 Refresh ComboBox biar list font & ikon tidak putih/kosong
                if (cmbSupplier != null)
                {
                    cmbSupplier.Refresh();
                }
            };

            // Besides the user's click, ProsesSimpanFaktur triggers this through PerformClick
            // after a successful save. That is how the history grid reloads with the new or
            // updated receipt.
            btnKembaliRiwayat.Click += (s, e) =>
            {
                this.SuspendLayout();
                pnlInputFaktur.Visible = false;
                pnlRiwayat.Visible = true;
                LoadRiwayatFaktur();

                // 🔥 SHOW SIDEBAR (Menu Kiri Balik Lagi)
                if (this.TopLevelControl != null)
                {
                    Control[] sidebars = this.TopLevelControl.Controls.Find("pnlSidebar", true);
                    if (sidebars.Length > 0) sidebars[0].Visible = true;
                }

                this.ResumeLayout(true);
            };

            this.KeyDown += (s, e) =>
            {
                // KeyPreview, set above, lets the form see F1 before the focused control does. The
                // panel check keeps F1 inert while the history panel is showing.
                if (e.KeyCode == Keys.F1 && pnlInputFaktur.Visible)
                {
                    e.Handled = true;
                    TampilkanPopupPencarianObat();
                }
            };

            txtCariObat.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    e.Handled = true;
                    e.SuppressKeyPress = true; // 🔥 Mematikan bunyi ding bawaan Windows
                    // Enter runs an exact code or barcode lookup. If that finds nothing, it falls
                    // back to the popup pre-filled with the same text.
                    CariObatByBarcode(txtCariObat.Text.Trim());
                }
            };

            btnCariObatF1.Click += (s, e) => TampilkanPopupPencarianObat();

            // Pemicu buka form input Supplier baru
            btnTambahSupplier.Click += (s, e) => TambahKeComboBox("Suppliers", "Nama_Supplier", cmbSupplier);

            // Both buttons share one save routine. The status string alone decides whether the
            // stock, price and ledger writes run (POSTED) or only the header and details are
            // stored (DRAFT).
            btnSimpanDraft.Click += (s, e) => ProsesSimpanFaktur("DRAFT");
            btnPostingFaktur.Click += (s, e) => ProsesSimpanFaktur("POSTED");
            btnFilterRiwayat.Click += (s, e) => LoadRiwayatFaktur();

            // 🔥 Setiap mengetik, tabel otomatis di-filter
            txtCariRiwayat.TextChanged += (s, e) => LoadRiwayatFaktur();

            // 🔥 Membuat kalender Expired Date bisa dipilih hanya dengan klik biasa (tanpa 2x klik)
            dtpGridED.CloseUp += (s, e) => SimpanTanggalED();
            // Leave also commits the picked date, so tabbing or clicking away keeps it. The second
            // of the two calls does nothing, because SimpanTanggalED hides the picker on its first
            // run and checks Visible.
            dtpGridED.Leave += (s, e) => SimpanTanggalED();

            // Otomatis jalankan setup grid & isi dropdown pas form dibuka
            this.Load += Frm_Konsinyasi_Load;

            // Jika Placeholder masih ada saat di-klik, otomatis bersihkan
            txtCariRiwayat.Text = "🔍 Cari No Bukti / Supplier...";
            txtCariRiwayat.ForeColor = Color.Gray;
            txtCariRiwayat.GotFocus += (s, e) =>
            {
                // This literal must match the one in LoadRiwayatFaktur exactly; that method strips
                // the placeholder by comparing against the same text.
                if (txtCariRiwayat.Text == "🔍 Cari No Bukti / Supplier...")
                {
                    txtCariRiwayat.Text = "";
                    txtCariRiwayat.ForeColor = Color.FromArgb(31, 41, 55);
                }
            };
            txtCariRiwayat.LostFocus += (s, e) =>
            {
                // Restores the grey placeholder only when the box is left empty or whitespace. Any
                // real search text stays as typed.
                if (string.IsNullOrWhiteSpace(txtCariRiwayat.Text))
                {
                    txtCariRiwayat.Text = "🔍 Cari No Bukti / Supplier...";
                    txtCariRiwayat.ForeColor = Color.Gray;
                }
            };
        }

        /// <summary>
        /// Runs once when the form loads. It first adds two columns to the return-detail table with
        /// IF NOT EXISTS, so repeated runs are harmless; any error is swallowed. The receipt print
        /// query later selects Satuan_Retur from that table.
        /// </summary>
        private void Frm_Konsinyasi_Load(object sender, EventArgs e)
        {
            try
            {
                // Tambah kolom jika belum ada (agar error 'column not found' tidak muncul)
                GalsaNo.Helpers.DatabaseHelper.ExecuteNonQuery("ALTER TABLE KonsinyasiReturnDetails ADD COLUMN IF NOT EXISTS Satuan_Retur VARCHAR(50);");
                GalsaNo.Helpers.DatabaseHelper.ExecuteNonQuery("ALTER TABLE KonsinyasiReturnDetails ADD COLUMN IF NOT EXISTS Konversi NUMERIC DEFAULT 1;");
            }
            catch { }

            // Order matters here. The grids must be set up before LoadRiwayatFaktur, which looks
            // columns up by name, and the filter dates must be set before the first query uses
            // them.
            AmbilNamaToko();
            SetupModernPanels(); // 🔥 AKTIFKAN DERETAN PERBAIKAN WARNA & GARIS DI SINI!
            SetupGridRiwayat();
            SetupGridKeranjang();
            LoadComboBoxes();

            // The default filter runs from the first day of the current month through today.
            // LoadRiwayatFaktur compares dates only, so today's receipts are included.
            dtpFilterAwal.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtpFilterAkhir.Value = DateTime.Now;
            LoadRiwayatFaktur();

            dtpGridED.Visible = false; // Sembunyikan widget kalender saat pertama muncul
        }

        // 🔥 PAKSA REPAINT SEMUA GARIS KOTAK + BUG FIX PUTIH
        private void SetupModernPanels()
        {
            Panel[] semuaPanelModern = { pnlBorderCariRiwayat, pnlBorderNoFaktur, pnlBorderCariObat, pnlBorderSupplier, pnlBorderTanggalFaktur };

            foreach (var pnl in semuaPanelModern)
            {
                if (pnl != null)
                {
                    // The ?? chain sets the priority: a TextBox wins over a DateTimePicker, which
                    // wins over a ComboBox. A panel with none of these gets the border paint but
                    // no focus or centering handlers.
                    Control inputCtrl = pnl.Controls.OfType<TextBox>().FirstOrDefault() as Control
                        ?? pnl.Controls.OfType<DateTimePicker>().FirstOrDefault() as Control
                        ?? pnl.Controls.OfType<ComboBox>().FirstOrDefault() as Control;

                    if (inputCtrl != null)
                    {
                        if (inputCtrl is ComboBox cmbFix) cmbFix.FlatStyle = FlatStyle.Flat;

                        inputCtrl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                        inputCtrl.Left = 8;
                        // The control keeps an 8-pixel gap on each side. A 160-pixel panel gives a
                        // 144-pixel control starting at x = 8.
                        inputCtrl.Width = pnl.Width - 16;
                        // Integer division centres the control. A 36-pixel panel with a 19-pixel
                        // TextBox gives Top = (36 - 19) / 2 = 8.
                        inputCtrl.Top = (pnl.Height - inputCtrl.Height) / 2;
                    }

                    // Fungsi gambar garis (anti-gelap/hitam)
                    pnl.Paint += (s, e) => {
                        // A zero-sized panel would give a negative rectangle below, so painting
                        // stops early.
                        if (pnl.Width <= 0 || pnl.Height <= 0) return;
                        e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        // Clearing to white first wipes the previous frame's border, including the
                        // thicker focused outline, before the new one is drawn.
                        e.Graphics.Clear(Color.White);

                        Color borderCol = Color.FromArgb(170, 170, 170);
                        int thick = 1;
                        // The inset keeps the whole pen stroke inside the panel. A 1-pixel pen on
                        // a 160x36 panel draws in the rectangle (1,1,157,33); with focus, the
                        // 2-pixel pen uses (2,2,155,31).
                        Rectangle rect = new Rectangle(1, 1, pnl.Width - 3, pnl.Height - 3);

                        if (inputCtrl != null && inputCtrl.Focused)
                        {
                            borderCol = Color.FromArgb(41, 128, 185);
                            thick = 2;
                            rect = new Rectangle(2, 2, pnl.Width - 5, pnl.Height - 5);
                        }

                        using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
                        {
                            // Four quarter arcs of an 8-pixel box go clockwise from the top-left
                            // corner, at 180, 270, 0 and 90 degrees. CloseFigure joins them with
                            // straight edges to form the rounded rectangle.
                            int rad = 8;
                            if (rect.Width > 0 && rect.Height > 0)
                            {
                                path.AddArc(rect.X, rect.Y, rad, rad, 180, 90);
                                path.AddArc(rect.Right - rad, rect.Y, rad, rad, 270, 90);
                                path.AddArc(rect.Right - rad, rect.Bottom - rad, rad, rad, 0, 90);
                                path.AddArc(rect.X, rect.Bottom - rad, rad, rad, 90, 90);
                                path.CloseFigure();
                                using (Pen p = new Pen(borderCol, thick)) e.Graphics.DrawPath(p, path);
                            }
                        }
                    };

                    // 🔥 RE-PAINT TRIGGERS (Anti-Lolos Tampil Box Hitam di Tepi)
                    pnl.Resize += (s, e) => {
                        // On resize, the inner control is re-centred vertically and the border
                        // repainted at the new size. Width follows automatically from the Right
                        // anchor set above.
                        if (inputCtrl != null)
                        {
                            inputCtrl.Top = (pnl.Height - inputCtrl.Height) / 2;
                            inputCtrl.Refresh();
                        }
                        pnl.Invalidate();
                    };
                    if (inputCtrl != null)
                    {
                        // Focus changes only invalidate the panel. The Paint handler then reads
                        // Focused to choose the grey or blue outline.
                        inputCtrl.GotFocus += (s, e) => pnl.Invalidate();
                        inputCtrl.LostFocus += (s, e) => pnl.Invalidate();
                        // A click on the panel's padding around the control passes focus inward,
                        // so the whole rounded box behaves like one input.
                        pnl.Click += (s, e) => inputCtrl.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Takes the first SettingToko row only. On an empty table or any error, the default in
        /// namaTokoDinamis stays.
        /// </summary>
        private void AmbilNamaToko()
        {
            try
            {
                var dtToko = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery("SELECT NamaToko FROM SettingToko LIMIT 1");
                if (dtToko.Rows.Count > 0) namaTokoDinamis = dtToko.Rows[0]["NamaToko"].ToString().ToUpper();
            }
            catch { }
        }

        /// <summary>
        /// Styles the history grid: a dark fixed-height header, horizontal-only cell borders and no
        /// auto column sizing. Its handlers format the date column and paint the three action
        /// columns as coloured pills and the total as a two-part Rupiah cell.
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
            dgvRiwayat.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 10.5f, FontStyle.Bold);

            // Kunci tinggi header mati pas 60 piksel biar teks di tengah sempurna
            dgvRiwayat.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvRiwayat.ColumnHeadersHeight = 60;
            dgvRiwayat.RowTemplate.Height = 45;
            dgvRiwayat.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            dgvRiwayat.DefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 10.5f);
            dgvRiwayat.DefaultCellStyle.SelectionBackColor = Color.FromArgb(230, 240, 250);
            dgvRiwayat.DefaultCellStyle.SelectionForeColor = Color.Black;
            dgvRiwayat.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

            // Removing before adding leaves exactly one subscription of the click handler, however
            // often this method runs.
            dgvRiwayat.CellContentClick -= DgvRiwayat_CellContentClick;
            dgvRiwayat.CellContentClick += DgvRiwayat_CellContentClick;

            // 🔥 Format tanggal grid bersih dari jam
            dgvRiwayat.CellFormatting += (s, e) =>
            {
                // Columns.Contains guards the indexer while the grid is still unbound. Only cells
                // whose text parses as a date are reformatted, to day, full Indonesian month name
                // and year; other values show as they are.
                if (dgvRiwayat.Columns.Contains("Tanggal") && dgvRiwayat.Columns[e.ColumnIndex].Name == "Tanggal")
                {
                    if (e.Value != null && DateTime.TryParse(e.Value.ToString(), out DateTime dt))
                    {
                        e.Value = dt.ToString("dd MMMM yyyy", new System.Globalization.CultureInfo("id-ID"));
                        e.FormattingApplied = true;
                    }
                }
            };

            dgvRiwayat.CellPainting += (s, e) =>
            {
                // Header cells: the default background and text are painted, then a faint white
                // vertical separator inset 12 pixels from the top and bottom. The last column gets
                // no separator on its right edge.
                if (e.RowIndex == -1 && e.ColumnIndex >= 0)
                {
                    e.PaintBackground(e.CellBounds, true);
                    e.PaintContent(e.CellBounds);

                    if (e.ColumnIndex < dgvRiwayat.Columns.Count - 1)
                    {
                        using (Pen gridPen = new Pen(Color.FromArgb(45, 255, 255, 255), 1))
                        {
                            e.Graphics.DrawLine(gridPen, e.CellBounds.Right - 1, e.CellBounds.Top + 12, e.CellBounds.Right - 1, e.CellBounds.Bottom - 12);
                        }
                    }
                    e.Handled = true;
                    return;
                }

                if (e.RowIndex >= 0)
                {
                    // 🎨 1. DESAIN TOMBOL CETAK (Tombol Dalam / Pill Ijo)
                    if (dgvRiwayat.Columns.Contains("CETAK") && e.ColumnIndex == dgvRiwayat.Columns["CETAK"].Index)
                    {
                        e.PaintBackground(e.CellBounds, true);
                        Rectangle r = new Rectangle(e.CellBounds.X + 6, e.CellBounds.Y + 8, e.CellBounds.Width - 12, e.CellBounds.Height - 16);
                        using (System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath())
                        {
                            int rad = 4;
                            gp.AddArc(r.X, r.Y, rad, rad, 180, 90);
                            gp.AddArc(r.Right - rad, r.Y, rad, rad, 270, 90);
                            gp.AddArc(r.Right - rad, r.Bottom - rad, rad, rad, 0, 90);
                            gp.AddArc(r.X, r.Bottom - rad, rad, rad, 90, 90);
                            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                            using (SolidBrush b = new SolidBrush(Color.FromArgb(46, 204, 113))) e.Graphics.FillPath(b, gp);
                        }
                        TextRenderer.DrawText(e.Graphics, "🖨️", new Font("Segoe UI Emoji", 9F), r, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                        e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                        e.Handled = true;
                        return;
                    }

                    // 🎨 2. DESAIN TOMBOL EDIT (Tombol Dalam / Pill Orange)
                    if (dgvRiwayat.Columns.Contains("EDIT") && e.ColumnIndex == dgvRiwayat.Columns["EDIT"].Index)
                    {
                        // The edit pill is drawn only when the row's Status is not POSTED. A
                        // posted row shows a blank cell, matching the click handler, which refuses
                        // to edit posted receipts.
                        string cekStatus = "";
                        if (dgvRiwayat.Columns.Contains("Status"))
                        {
                            cekStatus = dgvRiwayat.Rows[e.RowIndex].Cells["Status"].Value?.ToString() ?? "";
                        }

                        if (cekStatus != "POSTED")
                        {
                            e.PaintBackground(e.CellBounds, true);
                            Rectangle r = new Rectangle(e.CellBounds.X + 6, e.CellBounds.Y + 8, e.CellBounds.Width - 12, e.CellBounds.Height - 16);
                            using (System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath())
                            {
                                int rad = 4;
                                gp.AddArc(r.X, r.Y, rad, rad, 180, 90);
                                gp.AddArc(r.Right - rad, r.Y, rad, rad, 270, 90);
                                gp.AddArc(r.Right - rad, r.Bottom - rad, rad, rad, 0, 90);
                                gp.AddArc(r.X, r.Bottom - rad, rad, rad, 90, 90);
                                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                                using (SolidBrush b = new SolidBrush(Color.FromArgb(243, 156, 18))) e.Graphics.FillPath(b, gp);
                            }
                            TextRenderer.DrawText(e.Graphics, "✏️", new Font("Segoe UI Emoji", 9F), r, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                        }
                        e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                        e.Handled = true;
                        return;
                    }

                    // 🎨 3. DESAIN TOMBOL LIHAT (Tombol Dalam / Pill Biru)
                    if (dgvRiwayat.Columns.Contains("LIHAT") && e.ColumnIndex == dgvRiwayat.Columns["LIHAT"].Index)
                    {
                        e.PaintBackground(e.CellBounds, true);
                        Rectangle r = new Rectangle(e.CellBounds.X + 6, e.CellBounds.Y + 8, e.CellBounds.Width - 12, e.CellBounds.Height - 16);
                        using (System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath())
                        {
                            int rad = 4;
                            gp.AddArc(r.X, r.Y, rad, rad, 180, 90);
                            gp.AddArc(r.Right - rad, r.Y, rad, rad, 270, 90);
                            gp.AddArc(r.Right - rad, r.Bottom - rad, rad, rad, 0, 90);
                            gp.AddArc(r.X, r.Bottom - rad, rad, rad, 90, 90);
                            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                            using (SolidBrush b = new SolidBrush(Color.FromArgb(52, 152, 219))) e.Graphics.FillPath(b, gp);
                        }
                        TextRenderer.DrawText(e.Graphics, "🔍", new Font("Segoe UI Emoji", 9F), r, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                        e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                        e.Handled = true;
                        return;
                    }

                    // 🔥 4. RUPIAH GRID: Awalan Rp kiri, Angka kanan (Anti-Tumpang Tindih)
                    if (dgvRiwayat.Columns.Contains("Grand_Total") && e.ColumnIndex == dgvRiwayat.Columns["Grand_Total"].Index && e.Value != null)
                    {
                        e.PaintBackground(e.CellBounds, true);
                        if (double.TryParse(e.Value.ToString(), out double nilai))
                        {
                            // "Rp" sits in a 30-pixel box at the left edge, and the number is
                            // right-aligned 8 pixels in from the right edge. The two never overlap
                            // in a normally wide column.
                            Rectangle rectRp = new Rectangle(e.CellBounds.X + 5, e.CellBounds.Y, 30, e.CellBounds.Height);
                            Rectangle rectAngka = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 8, e.CellBounds.Height);

                            TextRenderer.DrawText(e.Graphics, "Rp", e.CellStyle.Font, rectRp, Color.Black, TextFormatFlags.VerticalCenter);
                            TextRenderer.DrawText(e.Graphics, nilai.ToString("N0"), e.CellStyle.Font, rectAngka, Color.Black, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                            e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                            e.Handled = true;
                        }
                    }
                }
            };
        }

        /// <summary>
        /// Reads the row's ID and Status first, then dispatches on which of the three action
        /// columns was clicked. Clicks on data columns match none of the branches and do nothing.
        /// </summary>
        private void DgvRiwayat_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            long id = Convert.ToInt64(dgvRiwayat.Rows[e.RowIndex].Cells["KonsinyasiID"].Value);
            string status = dgvRiwayat.Rows[e.RowIndex].Cells["Status"].Value.ToString();

            if (e.ColumnIndex == dgvRiwayat.Columns["CETAK"].Index)
            {
                CetakBuktiKonsinyasi(id);
            }
            else if (e.ColumnIndex == dgvRiwayat.Columns["EDIT"].Index)
            {
                // Kalau POSTED, arahin ke fitur lihat (read-only)
                if (status == "POSTED")
                {
                    MessageBox.Show("Bukti Penerimaan berstatus POSTED tidak bisa diedit karena stok sudah masuk!\n\n💡 Silakan klik tombol 🔍 (LIHAT) di sebelahnya untuk melihat isi dokumen.", "Akses Ditolak", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Ensures the entry panel is editable before the draft is loaded into it.
                AturModeInput(false);
                TarikDraftKeKeranjang(id);
            }
            else if (e.ColumnIndex == dgvRiwayat.Columns["LIHAT"].Index)
            {
                TampilkanDetailKonsinyasiReadOnly(id);
            }
        }

        // ==========================================================
        // FORM POPUP RINCIAN DETAIL KONSINYASI READ-ONLY (ANTI-DIM, TERANG)
        // ==========================================================
        private void TampilkanDetailKonsinyasiReadOnly(long konsinyasiID)
        {
            try
            {
                // 1. Ambil Header Dokumen Konsinyasi
                string querySql = $"SELECT * FROM Konsinyasi WHERE KonsinyasiID = {konsinyasiID}";
                DataTable dtHdr = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery(querySql);
                // An ID that no longer exists returns quietly without showing a window.
                if (dtHdr.Rows.Count == 0) return;
                DataRow hdr = dtHdr.Rows[0];

                // 2. Ambil Detail Item Obat Konsinyasi
                string querySqlDtl = $@"SELECT pd.Kemasan, pd.Qty_Box, pd.Harga_Setor_Box, pd.Subtotal, i.Nama_Barang 
                                       FROM KonsinyasiDetails pd 
                                       JOIN Items i ON pd.ItemID = i.ItemID 
                                       WHERE pd.KonsinyasiID = {konsinyasiID}";
                DataTable dtDtl = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery(querySqlDtl);

                // Setup Form Popup
                Form fDetail = new Form();
                fDetail.Text = "🔍 Rincian Penerimaan Konsinyasi (Read-Only)";
                fDetail.Size = new System.Drawing.Size(850, 550);
                fDetail.StartPosition = FormStartPosition.CenterScreen;
                fDetail.FormBorderStyle = FormBorderStyle.FixedDialog;
                fDetail.BackColor = Color.White;
                fDetail.MinimizeBox = false;
                fDetail.MaximizeBox = false;

                // Panel Header Terang
                Panel pnlHeader = new Panel { Dock = DockStyle.Top, Height = 110, BackColor = Color.FromArgb(243, 244, 246) };
                fDetail.Controls.Add(pnlHeader);

                Label lblTitle = new Label { Text = "BUKTI TERIMA KONSINYASI", Location = new Point(20, 15), AutoSize = true, Font = new Font("Segoe UI", 14F, FontStyle.Bold), ForeColor = Color.FromArgb(31, 41, 55) };
                Label lblNo = new Label { Text = $"No. Bukti    : {hdr["No_Bukti"].ToString()}", Location = new Point(20, 50), AutoSize = true, Font = new Font("Segoe UI", 10F) };
                Label lblSupplier = new Label { Text = $"Supplier      : {hdr["Supplier_Nama"].ToString()}", Location = new Point(20, 75), AutoSize = true, Font = new Font("Segoe UI", 10F) };

                // Formatting Tanggal Bersih
                string tglTampil = (hdr["Tanggal"] != DBNull.Value) ? Convert.ToDateTime(hdr["Tanggal"]).ToString("dd MMM yyyy") : "-";
                Label lblTgl = new Label { Text = $"Tgl Terima  : {tglTampil}", Location = new Point(450, 50), AutoSize = true, Font = new Font("Segoe UI", 10F) };

                string statTampil = hdr["Status"].ToString();
                // POSTED shows in green; any other status, such as DRAFT, shows in orange.
                Label lblStatus = new Label { Text = $"Status         : {statTampil}", Location = new Point(450, 75), AutoSize = true, Font = new Font("Segoe UI", 10F, FontStyle.Bold), ForeColor = (statTampil == "POSTED") ? Color.FromArgb(46, 204, 113) : Color.FromArgb(243, 156, 18) };

                pnlHeader.Controls.Add(lblTitle);
                pnlHeader.Controls.Add(lblNo);
                pnlHeader.Controls.Add(lblSupplier);
                pnlHeader.Controls.Add(lblTgl);
                pnlHeader.Controls.Add(lblStatus);

                // Panel Area Grid Detail menyala terang bersih
                Panel pnlAreaGrid = new Panel
                {
                    Dock = DockStyle.Fill,
                    Padding = new Padding(20, 10, 20, 20),
                    BackColor = Color.White
                };
                fDetail.Controls.Add(pnlAreaGrid);

                // DataGridView detail menyala terang
                DataGridView dgvDetail = new DataGridView();
                dgvDetail.Dock = DockStyle.Fill;
                dgvDetail.AllowUserToAddRows = false;
                dgvDetail.ReadOnly = true;
                dgvDetail.BackgroundColor = Color.White;
                dgvDetail.RowHeadersVisible = false;
                dgvDetail.EnableHeadersVisualStyles = false;
                dgvDetail.BorderStyle = BorderStyle.None;
                dgvDetail.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
                dgvDetail.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56);
                dgvDetail.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
                dgvDetail.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Bold);
                dgvDetail.ColumnHeadersHeight = 45;
                dgvDetail.RowTemplate.Height = 35;
                dgvDetail.DefaultCellStyle.SelectionBackColor = Color.FromArgb(240, 246, 250);
                dgvDetail.DefaultCellStyle.SelectionForeColor = Color.Black;

                dgvDetail.Columns.Add("Nama", "Nama Obat");
                dgvDetail.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgvDetail.Columns.Add("Kms", "Satuan");
                dgvDetail.Columns[1].Width = 80;
                dgvDetail.Columns.Add("Qty", "Qty Titip");
                dgvDetail.Columns[2].Width = 80;
                dgvDetail.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvDetail.Columns.Add("Hrg", "Harga Setor");
                dgvDetail.Columns[3].Width = 110;
                dgvDetail.Columns[3].DefaultCellStyle.Format = "N0";
                dgvDetail.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvDetail.Columns.Add("Sub", "Subtotal");
                dgvDetail.Columns[4].Width = 120;
                dgvDetail.Columns[4].DefaultCellStyle.Format = "N0";
                dgvDetail.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                // Values go in column order: name, unit, quantity, deposit price and subtotal. The
                // last two display with thousands separators through the N0 format set above.
                foreach (DataRow r in dtDtl.Rows)
                {
                    dgvDetail.Rows.Add(
                        r["Nama_Barang"],
                        r["Kemasan"],
                        r["Qty_Box"],
                        r["Harga_Setor_Box"],
                        r["Subtotal"]
                    );
                }

                pnlAreaGrid.Controls.Add(dgvDetail);

                // ==========================================================
                // PAKSA URUTAN TAMPILAN PANEL MENYALA 100% TERANG
                // ==========================================================
                dgvDetail.BringToFront(); // Maju ke lajur depan
                // Bringing the Fill panel to the front of the z-order makes WinForms dock it last.
                // It then takes only the space left after the top header and the bottom footer.
                pnlAreaGrid.BringToFront(); // Maju ke bingkai depan

                // Panel Footer Terang
                Panel pnlFooter = new Panel { Dock = DockStyle.Bottom, Height = 70, BackColor = Color.FromArgb(243, 244, 246) };
                fDetail.Controls.Add(pnlFooter);

                Label lblGrandTotal = new Label
                {
                    Text = "TOTAL TITIPAN: Rp " + Convert.ToDouble(hdr["Grand_Total"]).ToString("N0"),
                    AutoSize = false,
                    Width = 400,
                    Height = 70,
                    TextAlign = ContentAlignment.MiddleRight,
                    Font = new Font("Segoe UI", 14F, FontStyle.Bold),
                    ForeColor = Color.FromArgb(46, 204, 113)
                };
                // Right-aligns the 400-pixel total label near the form's right edge. With the form
                // 850 wide, Left = 415, so the label ends at 815.
                lblGrandTotal.Left = fDetail.Width - 435;
                pnlFooter.Controls.Add(lblGrandTotal);

                fDetail.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Gagal memuat rincian konsinyasi: " + ex.Message, "Error");
            }
        }

        /// <summary>
        /// Reloads the history grid for the selected date range. It adds a case-insensitive
        /// substring match on receipt number or supplier name when search text exists, and returns
        /// the newest IDs first. Query errors are swallowed, leaving the grid as it was.
        /// </summary>
        private void LoadRiwayatFaktur()
        {
            string cari = txtCariRiwayat.Text.Trim();

            if (cari == "🔍 Cari No Bukti / Supplier...") cari = "";

            string q = @"SELECT KonsinyasiID, No_Bukti, Tanggal, Supplier_Nama, Grand_Total, Status 
                            FROM Konsinyasi WHERE Tanggal BETWEEN @awal AND @akhir ";

            if (!string.IsNullOrEmpty(cari))
            {
                q += " AND (No_Bukti ILIKE @key OR Supplier_Nama ILIKE @key)";
            }

            q += " ORDER BY KonsinyasiID DESC";

            // The search parameter is sent only when the query text contains @key, so both arrays
            // match their query exactly. The dates are typed as Date so BETWEEN compares whole
            // days and includes both ends.
            NpgsqlParameter[] p = string.IsNullOrEmpty(cari) ?
                new[] { new NpgsqlParameter("@awal", NpgsqlTypes.NpgsqlDbType.Date) { Value = dtpFilterAwal.Value.Date }, new NpgsqlParameter("@akhir", NpgsqlTypes.NpgsqlDbType.Date) { Value = dtpFilterAkhir.Value.Date } } :
                new[] { new NpgsqlParameter("@awal", NpgsqlTypes.NpgsqlDbType.Date) { Value = dtpFilterAwal.Value.Date }, new NpgsqlParameter("@akhir", NpgsqlTypes.NpgsqlDbType.Date) { Value = dtpFilterAkhir.Value.Date }, new NpgsqlParameter("@key", "%" + cari + "%") };

            try
            {
                // Rebinding the DataSource regenerates the data columns, so headers and widths are
                // re-applied on every load. The button columns are added only the first time,
                // thanks to the Contains checks.
                dgvRiwayat.DataSource = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery(q, p);
                if (dgvRiwayat.Columns.Contains("KonsinyasiID")) dgvRiwayat.Columns["KonsinyasiID"].Visible = false;
                if (dgvRiwayat.Columns.Contains("No_Bukti")) { dgvRiwayat.Columns["No_Bukti"].HeaderText = "No Bukti Titip"; dgvRiwayat.Columns["No_Bukti"].Width = 150; }
                if (dgvRiwayat.Columns.Contains("Tanggal")) { dgvRiwayat.Columns["Tanggal"].Width = 180; dgvRiwayat.Columns["Tanggal"].HeaderText = "Tanggal Terima"; }
                if (dgvRiwayat.Columns.Contains("Supplier_Nama"))
                {
                    dgvRiwayat.Columns["Supplier_Nama"].HeaderText = "Nama Penitip / Supplier";
                    dgvRiwayat.Columns["Supplier_Nama"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                }
                if (dgvRiwayat.Columns.Contains("Grand_Total")) dgvRiwayat.Columns["Grand_Total"].Width = 180;
                if (dgvRiwayat.Columns.Contains("Status"))
                {
                    dgvRiwayat.Columns["Status"].Width = 150;
                    dgvRiwayat.Columns["Status"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }

                // Kolom Aksi di Grid
                if (!dgvRiwayat.Columns.Contains("CETAK")) { var btnC = new DataGridViewButtonColumn { Name = "CETAK", HeaderText = "Cetak", Width = 65 }; dgvRiwayat.Columns.Add(btnC); }
                if (!dgvRiwayat.Columns.Contains("EDIT")) { var btnE = new DataGridViewButtonColumn { Name = "EDIT", HeaderText = "Edit", Width = 60 }; dgvRiwayat.Columns.Add(btnE); }
                if (!dgvRiwayat.Columns.Contains("LIHAT")) { var btnL = new DataGridViewButtonColumn { Name = "LIHAT", HeaderText = "Lihat", Width = 65 }; dgvRiwayat.Columns.Add(btnL); }

                // The three action columns are pushed to the last three display positions on each
                // reload. With six data columns plus three buttons, CETAK gets 6, EDIT 7 and LIHAT
                // 8.
                if (dgvRiwayat.Columns.Contains("CETAK")) dgvRiwayat.Columns["CETAK"].DisplayIndex = dgvRiwayat.Columns.Count - 3;
                if (dgvRiwayat.Columns.Contains("EDIT")) dgvRiwayat.Columns["EDIT"].DisplayIndex = dgvRiwayat.Columns.Count - 2;
                if (dgvRiwayat.Columns.Contains("LIHAT")) dgvRiwayat.Columns["LIHAT"].DisplayIndex = dgvRiwayat.Columns.Count - 1;
            }
            catch { }
        }

        // ==========================================================
        // SETUP GRID KERANJANG & EVENT HANDLERS
        // ==========================================================
        private void SetupGridKeranjang()
        {
            dgvKeranjang.Columns.Clear();
            dgvKeranjang.AutoGenerateColumns = false;
            dgvKeranjang.AllowUserToAddRows = false;
            dgvKeranjang.EnableHeadersVisualStyles = false;
            dgvKeranjang.RowHeadersVisible = false;
            dgvKeranjang.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvKeranjang.ColumnHeadersHeight = 60;
            dgvKeranjang.RowTemplate.Height = 45;
            dgvKeranjang.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56);
            dgvKeranjang.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgvKeranjang.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 10.5f, FontStyle.Bold);
            dgvKeranjang.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvKeranjang.DefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 10.5f);
            dgvKeranjang.DefaultCellStyle.SelectionBackColor = Color.FromArgb(230, 240, 250);
            dgvKeranjang.DefaultCellStyle.SelectionForeColor = Color.Black;

            dgvKeranjang.BackgroundColor = Color.FromArgb(235, 238, 241);
            // EditOnEnter opens the editor as soon as a cell becomes current, so typed digits go
            // straight into Qty or Harga.
            dgvKeranjang.EditMode = DataGridViewEditMode.EditOnEnter;

            dgvKeranjang.Columns.Add(new DataGridViewTextBoxColumn() { Name = "ItemID", Visible = false });
            dgvKeranjang.Columns.Add(new DataGridViewTextBoxColumn() { Name = "Kode", HeaderText = "Kode", Width = 100, ReadOnly = true });
            dgvKeranjang.Columns.Add(new DataGridViewTextBoxColumn() { Name = "Nama", HeaderText = "Nama Barang Titipan", ReadOnly = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill, MinimumWidth = 180 });
            dgvKeranjang.Columns.Add(new DataGridViewTextBoxColumn() { Name = "MasterBeli", HeaderText = "Kms Pabrik", Width = 90, ReadOnly = true, DefaultCellStyle = new DataGridViewCellStyle() { ForeColor = Color.Gray } });
            dgvKeranjang.Columns.Add(new DataGridViewTextBoxColumn() { Name = "Konversi", HeaderText = "Konv", Width = 50, ReadOnly = true, DefaultCellStyle = new DataGridViewCellStyle() { Alignment = DataGridViewContentAlignment.MiddleCenter, ForeColor = Color.Gray } });
            dgvKeranjang.Columns.Add(new DataGridViewTextBoxColumn() { Name = "SatuanJual", HeaderText = "Jual Ke", Width = 80, ReadOnly = true, DefaultCellStyle = new DataGridViewCellStyle() { ForeColor = Color.Gray } });

            // The combo column has no items of its own. MasukkanKeKeranjang and
            // TarikDraftKeKeranjang fill each cell's list with that item's own units.
            var cmbBeli = new DataGridViewComboBoxColumn { Name = "SatuanBeli", HeaderText = "Satuan Terima", Width = 120, FlatStyle = FlatStyle.Flat };
            dgvKeranjang.Columns.Add(cmbBeli);

            dgvKeranjang.Columns.Add(new DataGridViewTextBoxColumn() { Name = "Batch", HeaderText = "No. Batch", Width = 130 });
            // Read-only because the date comes from the floating dtpGridED picker opened by
            // CellClick, not from typing. The stored text is in yyyy-MM-dd form.
            dgvKeranjang.Columns.Add(new DataGridViewTextBoxColumn() { Name = "ED", HeaderText = "Exp Date", Width = 110, ReadOnly = true, DefaultCellStyle = new DataGridViewCellStyle() { Alignment = DataGridViewContentAlignment.MiddleCenter } });
            dgvKeranjang.Columns.Add(new DataGridViewTextBoxColumn() { Name = "Qty", HeaderText = "Qty Titip", Width = 80, DefaultCellStyle = new DataGridViewCellStyle() { Alignment = DataGridViewContentAlignment.MiddleCenter, Font = new System.Drawing.Font("Segoe UI", 12F, FontStyle.Bold) } });
            dgvKeranjang.Columns.Add(new DataGridViewTextBoxColumn() { Name = "Harga", HeaderText = "Harga Setor", Width = 120, DefaultCellStyle = new DataGridViewCellStyle() { Format = "N0", Alignment = DataGridViewContentAlignment.MiddleRight } });
            dgvKeranjang.Columns.Add(new DataGridViewTextBoxColumn() { Name = "Netto", HeaderText = "Subtotal", Width = 140, ReadOnly = true, DefaultCellStyle = new DataGridViewCellStyle() { Format = "N0", Alignment = DataGridViewContentAlignment.MiddleRight, BackColor = Color.FromArgb(240, 255, 240), Font = new System.Drawing.Font("Segoe UI", 12F, FontStyle.Bold) } });
            dgvKeranjang.Columns.Add(new DataGridViewButtonColumn() { Name = "HAPUS", HeaderText = "Del", Width = 60 });
            // Hidden reference price per master purchase unit. Switching units derives Harga from
            // it, and editing Harga writes back into it.
            dgvKeranjang.Columns.Add(new DataGridViewTextBoxColumn() { Name = "HargaAcuanBeli", Visible = false });

            dgvKeranjang.CellPainting += DgvKeranjang_CellPainting;
            dgvKeranjang.CellClick += DgvKeranjang_CellClick;
            dgvKeranjang.EditingControlShowing += DgvKeranjang_EditingControlShowing;
            dgvKeranjang.CellValueChanged += DgvKeranjang_CellValueChanged;
            // Commits Qty and unit edits each time the cell turns dirty, so CellValueChanged
            // updates subtotal and total while the user is still in the cell. A combo pick
            // therefore changes the price immediately instead of on leaving.
            dgvKeranjang.CurrentCellDirtyStateChanged += (s, e) => { if (dgvKeranjang.IsCurrentCellDirty) { if (dgvKeranjang.CurrentCell.ColumnIndex == dgvKeranjang.Columns["Qty"].Index || dgvKeranjang.CurrentCell.ColumnIndex == dgvKeranjang.Columns["SatuanBeli"].Index) { dgvKeranjang.CommitEdit(DataGridViewDataErrorContexts.Commit); } } };
            dgvKeranjang.CellParsing += DgvKeranjang_CellParsing;
        }

        /// <summary>
        /// Paints the cart cells. Headers match the history grid. Harga and Netto show "Rp" on the
        /// left and the number on the right in the selection-aware text colour. Editable-looking
        /// columns get a white inner box, and HAPUS gets a red pill; both decorations are omitted
        /// in view mode.
        /// </summary>
        private void DgvKeranjang_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                e.PaintBackground(e.CellBounds, true);
                e.PaintContent(e.CellBounds);
                if (e.ColumnIndex < dgvKeranjang.Columns.Count - 1)
                {
                    using (Pen gridPen = new Pen(Color.FromArgb(45, 255, 255, 255), 1))
                    {
                        e.Graphics.DrawLine(gridPen, e.CellBounds.Right - 1, e.CellBounds.Top + 12, e.CellBounds.Right - 1, e.CellBounds.Bottom - 12);
                    }
                }
                e.Handled = true;
                return;
            }
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == dgvKeranjang.Columns["Harga"].Index || e.ColumnIndex == dgvKeranjang.Columns["Netto"].Index)
                {
                    e.PaintBackground(e.CellBounds, true);
                    // A non-numeric or empty value skips the custom drawing. Handled stays false,
                    // so the default painter draws the cell.
                    if (e.Value != null && double.TryParse(e.Value.ToString(), out double nilai))
                    {
                        // Uses the selection fore colour on selected rows, so the hand-drawn text
                        // stays readable on the highlight background.
                        Color warnaTeks = (e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor;
                        Rectangle rectRp = new Rectangle(e.CellBounds.X + 4, e.CellBounds.Y, 30, e.CellBounds.Height);
                        Rectangle rectAngka = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 6, e.CellBounds.Height);

                        TextRenderer.DrawText(e.Graphics, "Rp", e.CellStyle.Font, rectRp, warnaTeks, TextFormatFlags.VerticalCenter);
                        TextRenderer.DrawText(e.Graphics, nilai.ToString("N0"), e.CellStyle.Font, rectAngka, warnaTeks, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                        e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                        e.Handled = true;
                        return;
                    }
                }
            }
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == dgvKeranjang.Columns["Konversi"].Index || e.ColumnIndex == dgvKeranjang.Columns["Batch"].Index || e.ColumnIndex == dgvKeranjang.Columns["ED"].Index || e.ColumnIndex == dgvKeranjang.Columns["Qty"].Index)
                {
                    e.PaintBackground(e.CellBounds, true);
                    if (!isViewMode)
                    {
                        // The white box with a grey outline is inset 3 to 4 pixels inside the
                        // cell. It is drawn before PaintContent so the cell's text lands on top of
                        // it.
                        Rectangle r = new Rectangle(e.CellBounds.X + 3, e.CellBounds.Y + 4, e.CellBounds.Width - 7, e.CellBounds.Height - 9);
                        using (Pen p = new Pen(Color.FromArgb(200, 200, 200), 1)) { e.Graphics.FillRectangle(Brushes.White, r); e.Graphics.DrawRectangle(p, r); }
                    }
                    e.PaintContent(e.CellBounds);
                    e.Handled = true;
                }
            }
            // In view mode only the background and border are painted, leaving an empty cell where
            // the delete pill would be.
            if (e.RowIndex >= 0 && e.ColumnIndex == dgvKeranjang.Columns["HAPUS"].Index)
            {
                e.PaintBackground(e.CellBounds, true);
                if (!isViewMode)
                {
                    Rectangle r = new Rectangle(e.CellBounds.X + 8, e.CellBounds.Y + 8, e.CellBounds.Width - 16, e.CellBounds.Height - 16);
                    using (System.Drawing.Drawing2D.GraphicsPath gp = new System.Drawing.Drawing2D.GraphicsPath())
                    {
                        int rad = 4;
                        gp.AddArc(r.X, r.Y, rad, rad, 180, 90); gp.AddArc(r.Right - rad, r.Y, rad, rad, 270, 90); gp.AddArc(r.Right - rad, r.Bottom - rad, rad, rad, 0, 90); gp.AddArc(r.X, r.Bottom - rad, rad, rad, 90, 90);
                        e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        using (SolidBrush b = new SolidBrush(Color.FromArgb(220, 53, 69))) e.Graphics.FillPath(b, gp);
                    }
                    TextRenderer.DrawText(e.Graphics, "❌", new Font("Segoe UI Emoji", 8F), r, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
                e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                e.Handled = true;
            }
        }

        /// <summary>
        /// In edit mode, a click on HAPUS removes the row and refreshes the total. A click on ED
        /// opens the floating date picker over that cell. Header clicks and all clicks in view mode
        /// are ignored.
        /// </summary>
        private void DgvKeranjang_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (isViewMode) return;
            if (e.ColumnIndex == dgvKeranjang.Columns["HAPUS"].Index)
            {
                dgvKeranjang.Rows.RemoveAt(e.RowIndex);
                HitungUlangTotal();
            }
            else if (e.ColumnIndex == dgvKeranjang.Columns["ED"].Index)
            {
                // The cell rectangle is relative to the grid. Adding the grid's Left and Top
                // converts it into coordinates of cardGridKeranjang, the parent both the grid and
                // dtpGridED share.
                Rectangle rect = dgvKeranjang.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                dtpGridED.Size = new System.Drawing.Size(rect.Width, rect.Height);
                dtpGridED.Location = new System.Drawing.Point(rect.X + dgvKeranjang.Left, rect.Y + dgvKeranjang.Top);

                string edSaatIni = dgvKeranjang.Rows[e.RowIndex].Cells["ED"].Value?.ToString();
                if (!string.IsNullOrEmpty(edSaatIni))
                {
                    // Reuses the row's stored yyyy-MM-dd date. An empty cell starts the picker two
                    // years from today instead.
                    dtpGridED.Value = DateTime.Parse(edSaatIni);
                }
                else
                {
                    dtpGridED.Value = DateTime.Now.AddYears(2);
                }
                dtpGridED.Visible = true;
                dtpGridED.BringToFront();
                dtpGridED.Focus();
            }
        }

        /// <summary>
        /// Copies the picked date into the current ED cell as yyyy-MM-dd, the form
        /// ProsesSimpanFaktur and TarikDraftKeKeranjang parse back. It then hides the picker. It
        /// does nothing unless the picker is visible and the current cell is still in the ED
        /// column.
        /// </summary>
        private void SimpanTanggalED()
        {
            if (dtpGridED.Visible && dgvKeranjang.CurrentCell != null && dgvKeranjang.CurrentCell.ColumnIndex == dgvKeranjang.Columns["ED"].Index)
            {
                dgvKeranjang.CurrentCell.Value = dtpGridED.Value.ToString("yyyy-MM-dd");
                dtpGridED.Visible = false;
            }
        }

        private void DgvKeranjang_CurrentCellDirtyStateChanged(object sender, EventArgs e) { if (dgvKeranjang.IsCurrentCellDirty) dgvKeranjang.CommitEdit(DataGridViewDataErrorContexts.Commit); }

        /// <summary>
        /// Keeps the price and the reference price consistent across unit changes and price edits,
        /// then recomputes Netto = Qty × Harga and the grand total. Any column other than Netto
        /// ends in that recompute, including Qty and Batch.
        /// </summary>
        private void DgvKeranjang_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Netto is written below; Mono raises this event again even for an unchanged value.
            if (e.RowIndex < 0 || e.ColumnIndex == dgvKeranjang.Columns["Netto"].Index) return;
            DataGridViewRow row = dgvKeranjang.Rows[e.RowIndex];

            // A unit change sets Harga from the reference price. The master unit takes it as is;
            // the other unit divides by the conversion. For example, a reference of 12,000 with
            // Konversi 10 gives 1,200 per small unit. Writing Harga raises this handler again for
            // the Harga column, which rewrites HargaAcuanBeli from the new price.
            if (e.ColumnIndex == dgvKeranjang.Columns["SatuanBeli"].Index)
            {
                string pilihan = row.Cells["SatuanBeli"].Value?.ToString() ?? "";
                string master = row.Cells["MasterBeli"].Value?.ToString() ?? "";
                double konv = CleanToDouble(row.Cells["Konversi"].Value?.ToString());
                if (konv < 1) konv = 1;
                double acuan = CleanToDouble(row.Cells["HargaAcuanBeli"].Value?.ToString());

                if (pilihan == master)
                {
                    row.Cells["Harga"].Value = acuan;
                }
                else
                {
                    // 🔥 Menurunkan harga kemasan besar ke kemasan kecil dengan Math.Round
                    row.Cells["Harga"].Value = Math.Round(acuan / konv);
                }
            }
            else if (e.ColumnIndex == dgvKeranjang.Columns["Harga"].Index)
            {
                string pilihan = row.Cells["SatuanBeli"].Value?.ToString() ?? "";
                string master = row.Cells["MasterBeli"].Value?.ToString() ?? "";
                double konv = CleanToDouble(row.Cells["Konversi"].Value?.ToString());
                if (konv < 1) konv = 1;
                double hargaInputUser = CleanToDouble(row.Cells["Harga"].Value?.ToString());

                if (pilihan != master && konv > 1)
                {
                    row.Cells["HargaAcuanBeli"].Value = hargaInputUser * konv;
                }
                else
                {
                    row.Cells["HargaAcuanBeli"].Value = hargaInputUser;
                }
            }

            // Both values go through CleanToDouble because cells may hold doubles or formatted
            // strings. For example, Qty 3 at 1,200 gives Netto 3,600. Writing Netto raises the
            // handler again, which returns at once on the check at the top.
            double qty = CleanToDouble(row.Cells["Qty"].Value?.ToString());
            double hargaActive = CleanToDouble(row.Cells["Harga"].Value?.ToString());
            double nett = qty * hargaActive;

            row.Cells["Netto"].Value = Math.Round(nett, 0, MidpointRounding.AwayFromZero);
            HitungUlangTotal();
        }

        /// <summary>
        /// The grid reuses one TextBox editor across cells, so the digit filter is detached first
        /// and reattached only for Qty, Harga and Konversi. Otherwise Batch, which shares the
        /// editor, would also refuse letters.
        /// </summary>
        private void DgvKeranjang_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress -= NumericKolom_KeyPress;
            if (dgvKeranjang.CurrentCell.ColumnIndex == dgvKeranjang.Columns["Qty"].Index || dgvKeranjang.CurrentCell.ColumnIndex == dgvKeranjang.Columns["Harga"].Index || dgvKeranjang.CurrentCell.ColumnIndex == dgvKeranjang.Columns["Konversi"].Index)
            {
                if (e.Control is TextBox textBox)
                {
                    textBox.KeyPress += NumericKolom_KeyPress;
                    // 🔥 Sisakan hanya digit setiap kali edit dibuka
                    string angkaMurni = new string(textBox.Text.Where(char.IsDigit).ToArray());
                    textBox.Text = string.IsNullOrEmpty(angkaMurni) ? "0" : angkaMurni;
                }
            }
        }

        /// <summary>
        /// Converts the committed text to a double with CleanToDouble. The three numeric cells
        /// therefore store numbers rather than strings, and an unparsable entry stores 0.
        /// </summary>
        private void DgvKeranjang_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            if (e.ColumnIndex == dgvKeranjang.Columns["Qty"].Index || e.ColumnIndex == dgvKeranjang.Columns["Harga"].Index || e.ColumnIndex == dgvKeranjang.Columns["Konversi"].Index)
            {
                if (e.Value != null) { e.Value = CleanToDouble(e.Value.ToString()); e.ParsingApplied = true; }
            }
        }

        /// <summary>
        /// Lets through digits and control characters such as Backspace, and drops everything else,
        /// including separators and a minus sign.
        /// </summary>
        private void NumericKolom_KeyPress(object sender, KeyPressEventArgs e) { if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) e.Handled = true; }

        // --- FUNGSI PENCARIAN F1 ---
        private void TampilkanPopupPencarianObat(string initialKeyword = "")
        {
            Form popup = new Form();
            popup.Text = "Pencarian Master Konsinyasi (F1)";
            popup.Size = new System.Drawing.Size(700, 450);
            popup.StartPosition = FormStartPosition.CenterScreen;
            popup.FormBorderStyle = FormBorderStyle.FixedDialog;

            // 🔥 TEXTBOX pojok atas bersih horizontal rata kiri ke kanan
            TextBox txtPencarian = new TextBox { Left = 10, Top = 10, Width = 660, Font = new System.Drawing.Font("Segoe UI", 12), Text = initialKeyword };
            DataGridView dgvSearch = new DataGridView { Left = 10, Top = 50, Width = 660, Height = 350, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, RowHeadersVisible = false };

            popup.Controls.Add(txtPencarian);
            popup.Controls.Add(dgvSearch);

            Action loadData = () => {
                // COALESCE treats a null Is_Konsinyasi as 0, so items never flagged do not appear.
                string q = "SELECT ItemID, Kode_Barang, Nama_Barang, Kemasan_Beli, Kemasan_Jual, Konversi FROM Items WHERE Is_Active = 1 AND COALESCE(Is_Konsinyasi, 0) = 1";
                NpgsqlParameter[] pCari = null;
                if (!string.IsNullOrEmpty(txtPencarian.Text))
                {
                    q += " AND (Kode_Barang ILIKE @key OR Barcode_SKU ILIKE @key OR Nama_Barang ILIKE @key)";
                    pCari = new[] { new NpgsqlParameter("@key", "%" + txtPencarian.Text + "%") };
                }
                dgvSearch.DataSource = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery(q, pCari);
                if (dgvSearch.Columns.Contains("ItemID")) dgvSearch.Columns["ItemID"].Visible = false;
                if (dgvSearch.Columns.Contains("Nama_Barang")) dgvSearch.Columns["Nama_Barang"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            };
            loadData();
            txtPencarian.TextChanged += (s, e) => loadData();

            dgvSearch.CellDoubleClick += (s, e) => {
                if (e.RowIndex >= 0)
                {
                    // The grid is bound to a DataTable, so the row's DataBoundItem is a
                    // DataRowView. Its Row carries the unit and conversion columns that
                    // MasukkanKeKeranjang reads.
                    DataRowView drv = (DataRowView)dgvSearch.Rows[e.RowIndex].DataBoundItem;
                    MasukkanKeKeranjang(drv.Row);
                    popup.DialogResult = DialogResult.OK;
                    popup.Close();
                }
            };

            // Focusing the box and moving the caret to the end lets the user keep typing after a
            // keyword handed over from CariObatByBarcode.
            popup.Shown += (s, e) => { txtPencarian.Focus(); txtPencarian.SelectionStart = txtPencarian.Text.Length; };
            if (popup.ShowDialog() == DialogResult.OK) { txtCariObat.Clear(); txtCariObat.Focus(); }
        }
        // --- FUNGSI SCAN BARCODE / PENCARIAN CEPAT DI TEXTBOX UTAMA ---
        private void CariObatByBarcode(string keyword)
        {
            if (string.IsNullOrEmpty(keyword)) return;
            DataTable dt = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery("SELECT ItemID, Kode_Barang, Nama_Barang, Kemasan_Beli, Kemasan_Jual, Konversi FROM Items WHERE Is_Active = 1 AND COALESCE(Is_Konsinyasi, 0) = 1 AND (Kode_Barang ILIKE @key OR Barcode_SKU ILIKE @key)", new[] { new NpgsqlParameter("@key", keyword) });
            if (dt.Rows.Count > 0) { MasukkanKeKeranjang(dt.Rows[0]); txtCariObat.Clear(); txtCariObat.Focus(); }
            else TampilkanPopupPencarianObat(keyword);
        }

        /// <summary>
        /// Appends a new cart row for the item on every call, so adding the same item twice gives
        /// two rows. The starting price comes from the item's most recent consignment line. Failing
        /// that, it comes from the item's average cost scaled to the purchase unit, and it stays 0
        /// if both lookups fail.
        /// </summary>
        private void MasukkanKeKeranjang(DataRow masterRow)
        {
            int itemID = Convert.ToInt32(masterRow["ItemID"]);
            string kode = masterRow["Kode_Barang"].ToString();
            string nama = masterRow["Nama_Barang"].ToString();
            string kmsB = masterRow["Kemasan_Beli"].ToString();
            string kmsJ = masterRow["Kemasan_Jual"].ToString();
            string konv = masterRow["Konversi"].ToString(); // Mengambil konversi ASLI gudang

            double hrg = 0;
            // The cell keeps the raw conversion text, while calculations here use a copy clamped
            // to at least 1, so 0 or an empty value becomes 1.
            double konversiAman = CleanToDouble(konv);
            if (konversiAman < 1) konversiAman = 1;

            // 🔥 Pendataan harga referensi
            try
            {
                // Langkah 1: Cari harga terakhir dari riwayat Konsinyasi otomatis
                DataTable dtLastCaj = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery($"SELECT Harga_Setor_Box, Kemasan, Konversi FROM KonsinyasiDetails JOIN Konsinyasi ON KonsinyasiDetails.KonsinyasiID = Konsinyasi.KonsinyasiID WHERE ItemID = {itemID} ORDER BY Konsinyasi.KonsinyasiID DESC LIMIT 1");

                if (dtLastCaj.Rows.Count > 0)
                {
                    double hargaHistori = Convert.ToDouble(dtLastCaj.Rows[0]["Harga_Setor_Box"]);
                    string kemasanHistori = dtLastCaj.Rows[0]["Kemasan"].ToString();

                    // Jika harga yang tersimpan di riwayat adalah untuk satuan KECIL,
                    // kalikan ke satuan kemasan beli.
                    if (kemasanHistori != kmsB && konversiAman > 1)
                    {
                        hrg = hargaHistori * konversiAman; // Kalikan agar nominal tetap presisi (Misal: 45.5 x 12 = 546)
                    }
                    else
                    {
                        hrg = hargaHistori; // Jika satuan riwayat sama dengan satuan sekarang, pakai murni
                    }
                }
                else
                {
                    // Langkah 2: Pakai harga modal average gudang jika barang belum pernah dikonsinyasi
                    DataTable dtMaster = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery($"SELECT Harga_Modal_Average FROM Items WHERE ItemID = {itemID}");
                    if (dtMaster.Rows.Count > 0)
                    {
                        double avgGudang = Convert.ToDouble(dtMaster.Rows[0]["Harga_Modal_Average"]);
                        hrg = avgGudang * konversiAman; // Gudang simpan Netto Kecil, kita kalikan lagi ke kemasan beli
                    }
                }
            }
            catch { }

            int rowIdx = dgvKeranjang.Rows.Add();
            DataGridViewRow r = dgvKeranjang.Rows[rowIdx];
            r.Cells["ItemID"].Value = itemID;
            r.Cells["Kode"].Value = kode;
            r.Cells["Nama"].Value = nama;
            r.Cells["MasterBeli"].Value = kmsB;
            r.Cells["Konversi"].Value = konv; // Simpan angka murni ke tabel belakang grid
            r.Cells["SatuanJual"].Value = "➔ " + kmsJ;
            r.Cells["Batch"].Value = "";
            r.Cells["ED"].Value = "";

            // The unit list holds the master purchase unit, plus the sale unit when it is
            // non-empty and different. The row starts on the master unit, which is why Harga and
            // HargaAcuanBeli below get the same value.
            DataGridViewComboBoxCell cbCell = (DataGridViewComboBoxCell)r.Cells["SatuanBeli"];
            cbCell.Items.Clear();
            cbCell.Items.Add(kmsB);
            if (kmsB != kmsJ && !string.IsNullOrEmpty(kmsJ)) cbCell.Items.Add(kmsJ);
            cbCell.Value = kmsB;

            r.Cells["HargaAcuanBeli"].Value = hrg;
            // Quantity starts at 1, so the initial subtotal equals the price.
            r.Cells["Qty"].Value = 1;
            r.Cells["Harga"].Value = hrg;
            r.Cells["Netto"].Value = hrg;
            HitungUlangTotal();
        }

        /// <summary>
        /// Parses a number that may use either '.' or ',' for thousands or decimals. When both
        /// appear, the later one is the decimal mark: "1.234,56" and "1,234.56" both give 1234.56.
        /// A single comma is decimal ("12,5" gives 12.5), and repeated commas are thousands. A lone
        /// dot with exactly three digits after it is thousands ("12.500" gives 12500), otherwise it
        /// is decimal ("12.5"). Null, blank or unparsable text gives 0.
        /// </summary>
        private double CleanToDouble(string teks)
        {
            if (string.IsNullOrWhiteSpace(teks)) return 0;
            string clean = teks.Replace("Rp", "").Replace("%", "").Replace(" ", "").Trim();
            int lastDot = clean.LastIndexOf('.');
            int lastComma = clean.LastIndexOf(',');

            if (lastDot >= 0 && lastComma >= 0)
            {
                if (lastComma > lastDot) { clean = clean.Replace(".", ""); clean = clean.Replace(",", "."); }
                else { clean = clean.Replace(",", ""); }
            }
            else if (lastComma >= 0 && lastDot == -1)
            {
                if (clean.IndexOf(',') == lastComma) clean = clean.Replace(",", ".");
                else clean = clean.Replace(",", "");
            }
            else if (lastDot >= 0 && lastComma == -1)
            {
                int sisaAngka = clean.Length - 1 - lastDot;
                if (clean.IndexOf('.') != lastDot || sisaAngka == 3) clean = clean.Replace(".", "");
            }

            double hasil;
            // Only digits, '-' and '.' survive the filter, and InvariantCulture then reads '.' as
            // the decimal point. If TryParse fails, hasil keeps its default of 0.
            double.TryParse(new string(clean.Where(c => char.IsDigit(c) || c == '-' || c == '.').ToArray()), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out hasil);
            return hasil;
        }

        /// <summary>
        /// Sums the Netto cells of all rows, rounds to whole Rupiah and writes the label. N0 uses
        /// the current culture's thousands separator, and an empty cart shows "Rp 0".
        /// </summary>
        private void HitungUlangTotal()
        {
            double gt = 0;
            foreach (DataGridViewRow r in dgvKeranjang.Rows) { double subTot = CleanToDouble(r.Cells["Netto"].Value?.ToString()); gt += subTot; }
            lblGrandTotalValue.Text = "Rp " + Math.Round(gt).ToString("N0");
        }

        /// <summary>
        /// Clears the entry panel for a new receipt: no edit ID, an empty number, no supplier,
        /// today's date and an empty cart, with the total refreshed to zero.
        /// </summary>
        private void ResetFormFaktur()
        {
            editKonsinyasiID = 0;
            txtNoFaktur.Clear();
            cmbSupplier.SelectedIndex = -1;
            cmbSupplier.Text = "";
            dtpTanggalFaktur.Value = DateTime.Now;
            dgvKeranjang.Rows.Clear();
            HitungUlangTotal();
        }

        /// <summary>
        /// Saves the cart in stages, with each failing check returning before anything is written.
        /// First come the required fields, per-row price and expiry checks and a duplicate-number
        /// check. For POSTED there is then a price-suggestion popup. One transaction writes the
        /// header and details and, for POSTED, stock, cost, prices, stock card, ledger and
        /// balances. Last come an activity log entry and a return to the history panel.
        /// </summary>
        private void ProsesSimpanFaktur(string statusMode)
        {
            // Hiding the picker first turns any later SimpanTanggalED call from its Leave event
            // into a no-op, since that method checks Visible.
            dtpGridED.Visible = false;

            if (string.IsNullOrWhiteSpace(txtNoFaktur.Text) || string.IsNullOrWhiteSpace(cmbSupplier.Text) || dgvKeranjang.Rows.Count == 0)
            {
                MessageBox.Show("No Bukti, Supplier Titipan, dan Keranjang Obat tidak boleh kosong!", "Peringatan", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            double totalNilaiTitipan = 0;
            // Sums Netto into the header total while checking every row. A price of 0 or less
            // blocks any save, and an empty expiry date blocks only posting. The first offending
            // row stops the save.
            foreach (DataGridViewRow row in dgvKeranjang.Rows)
            {
                double hrg = CleanToDouble(row.Cells["Harga"].Value?.ToString());
                double nett = CleanToDouble(row.Cells["Netto"].Value?.ToString());
                totalNilaiTitipan += nett;

                if (hrg <= 0) { MessageBox.Show($"Harga Setor obat {row.Cells["Nama"].Value} tidak boleh 0!", "Peringatan", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }

                string edCek = row.Cells["ED"].Value?.ToString() ?? "";
                if (statusMode == "POSTED" && string.IsNullOrWhiteSpace(edCek))
                {
                    MessageBox.Show($"Expired Date untuk obat '{row.Cells["Nama"].Value}' belum diisi! Wajib diisi sebelum Posting Final.", "Peringatan", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // Trimmed and upper-cased the same way as the value the INSERT and UPDATE store, so
            // the duplicate check compares like with like.
            string noBukti = txtNoFaktur.Text.Trim().ToUpper();

            // When editing, the draft's own ID is excluded. Re-saving a draft under its existing
            // number passes, while taking another receipt's number is refused.
            string queryCheckNoBukti = editKonsinyasiID == 0
                ? "SELECT No_Bukti FROM Konsinyasi WHERE No_Bukti = @no"
                : "SELECT No_Bukti FROM Konsinyasi WHERE No_Bukti = @no AND KonsinyasiID != @id";
            NpgsqlParameter[] pCheckNo = editKonsinyasiID == 0
                ? new[] { new NpgsqlParameter("@no", noBukti) }
                : new[] { new NpgsqlParameter("@no", noBukti), new NpgsqlParameter("@id", editKonsinyasiID) };

            DataTable dtCheckNo = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery(queryCheckNoBukti, pCheckNo);
            if (dtCheckNo.Rows.Count > 0)
            {
                MessageBox.Show("Nomor Bukti ini sudah pernah dimasukkan! Silakan gunakan nomor lain.", "Duplikat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // From here on, every early return and the final success path set the cursor back to
            // Default.
            this.Cursor = Cursors.WaitCursor;

            // 🔥 Penyesuaian harga Master Barang sebelum Posting
            DataTable dtSaranHarga = new DataTable();
            dtSaranHarga.Columns.Add("ItemID", typeof(int));
            dtSaranHarga.Columns.Add("Nama", typeof(string));
            dtSaranHarga.Columns.Add("EcerLama", typeof(double));
            dtSaranHarga.Columns.Add("EcerBaru", typeof(double));
            dtSaranHarga.Columns.Add("BesarLama", typeof(double));
            dtSaranHarga.Columns.Add("BesarBaru", typeof(double));
            dtSaranHarga.Columns.Add("ResepLama", typeof(double));
            dtSaranHarga.Columns.Add("ResepBaru", typeof(double));

            // Stays No unless the popup is shown and the user chooses to save prices. Only Yes
            // leads to the sell-price columns being written.
            DialogResult hasilPopup = DialogResult.No;

            if (statusMode == "POSTED")
            {
                foreach (DataGridViewRow r in dgvKeranjang.Rows)
                {
                    int itemID = Convert.ToInt32(r.Cells["ItemID"].Value);
                    string satuanPilihan = r.Cells["SatuanBeli"].Value?.ToString() ?? "";
                    string satuanMaster = r.Cells["MasterBeli"].Value?.ToString() ?? "";
                    int konversi = Convert.ToInt32(CleanToDouble(r.Cells["Konversi"].Value?.ToString()));
                    if (konversi < 1) konversi = 1;

                    // Tells whether the row was received in the master purchase unit. That decides
                    // whether the price is divided down to a base-unit cost or multiplied up to a
                    // purchase-unit price.
                    bool isKemasanBesarKonsinyasi = (satuanPilihan == satuanMaster && !string.IsNullOrEmpty(satuanMaster));
                    double hargaActive = CleanToDouble(r.Cells["Harga"].Value?.ToString());

                    double netUnitCost = hargaActive;
                    double hargaInputUser = hargaActive;

                    // Both values derive from the one price. Received by the box at 12,000 with
                    // Konversi 10, the base cost is 1,200 and the box price stays 12,000. Received
                    // by the piece at 1,200, the base cost stays 1,200 and the box price becomes
                    // 12,000.
                    if (isKemasanBesarKonsinyasi && konversi > 1)
                    {
                        netUnitCost = hargaActive / konversi;
                    }
                    else if (!isKemasanBesarKonsinyasi && konversi > 1)
                    {
                        // 🔥 Jika terima satuan kecil, kembalikan ke nilai kemasan besar
                        hargaInputUser = hargaActive * konversi;
                    }

                    // Cek harga Jual saat ini di Master
                    double ecerL = 0, besarL = 0, resepL = 0;
                    string golonganObat = "";
                    DataTable dtMaster = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery($"SELECT Harga_Jual_Ecer, Harga_Jual_Besar, Harga_Jual_Resep, Golongan_Obat FROM Items WHERE ItemID = {itemID}");
                    if (dtMaster.Rows.Count > 0)
                    {
                        ecerL = Convert.ToDouble(dtMaster.Rows[0]["Harga_Jual_Ecer"]);
                        besarL = dtMaster.Rows[0]["Harga_Jual_Besar"] != DBNull.Value ? Convert.ToDouble(dtMaster.Rows[0]["Harga_Jual_Besar"]) : 0;
                        resepL = dtMaster.Rows[0]["Harga_Jual_Resep"] != DBNull.Value ? Convert.ToDouble(dtMaster.Rows[0]["Harga_Jual_Resep"]) : 0;
                        golonganObat = dtMaster.Rows[0]["Golongan_Obat"]?.ToString() ?? "";
                    }

                    // Ambil Margin Prosentase dari golongan obat
                    double marginEcer = 0, marginResep = 0;
                    try
                    {
                        // Margins come from the item's drug class, matched case-insensitively.
                        // With no matching setting or on error, both margins stay 0 and the
                        // suggestions equal cost.
                        DataTable dtMarginSet = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery("SELECT Margin_Ecer, Margin_Resep FROM Setting_Harga WHERE Golongan_Obat ILIKE @gol LIMIT 1", new[] { new NpgsqlParameter("@gol", golonganObat) });
                        if (dtMarginSet.Rows.Count > 0)
                        {
                            marginEcer = Convert.ToDouble(dtMarginSet.Rows[0]["Margin_Ecer"]);
                            marginResep = Convert.ToDouble(dtMarginSet.Rows[0]["Margin_Resep"]);
                        }
                    }
                    catch { }

                    // Rumus Baru Presisi
                    double ecerBaru = Math.Round(netUnitCost * (1 + (marginEcer / 100)));
                    double resepBaru = Math.Round(netUnitCost * (1 + (marginResep / 100)));
                    double besarBaru = Math.Round(hargaInputUser * (1 + (marginEcer / 100)));

                    // An item is listed only when at least one of its three suggested prices
                    // differs from the stored one. When nothing changes, the popup is skipped
                    // altogether.
                    if (ecerBaru != ecerL || besarBaru != besarL || resepBaru != resepL)
                    {
                        dtSaranHarga.Rows.Add(itemID, r.Cells["Nama"].Value.ToString(), ecerL, ecerBaru, besarL, besarBaru, resepL, resepBaru);
                    }
                }

                if (dtSaranHarga.Rows.Count > 0)
                {
                    hasilPopup = TampilkanPopupPenyesuaianHarga(dtSaranHarga);
                    // Cancel from the popup aborts the whole posting before the transaction opens,
                    // so nothing is saved.
                    if (hasilPopup == DialogResult.Cancel) { this.Cursor = Cursors.Default; return; }
                }
            }

            // All writes below share this connection and transaction, and a commit or rollback
            // covers them together. The Setting_Akun read further down goes through
            // DatabaseHelper.ExecuteQuery instead of this connection.
            using (NpgsqlConnection conn = GalsaNo.Helpers.DatabaseHelper.CreateConnection())
            using (NpgsqlTransaction trans = conn.BeginTransaction())
            {
                try
                {
                    long finalID = editKonsinyasiID;

                    if (editKonsinyasiID == 0)
                    {
                        string qHdr = @"INSERT INTO Konsinyasi (No_Bukti, Tanggal, Supplier_Nama, Grand_Total, Status) 
                                                 VALUES (@no, @tgl, @sup, @grand, @stat) RETURNING KonsinyasiID;";
                        using (NpgsqlCommand cmdHdr = new NpgsqlCommand(qHdr, conn, trans))
                        {
                            cmdHdr.Parameters.AddWithValue("@no", txtNoFaktur.Text.Trim().ToUpper());
                            cmdHdr.Parameters.AddWithValue("@tgl", NpgsqlTypes.NpgsqlDbType.Date, dtpTanggalFaktur.Value.Date);
                            cmdHdr.Parameters.AddWithValue("@sup", cmbSupplier.Text);
                            cmdHdr.Parameters.AddWithValue("@grand", totalNilaiTitipan);
                            cmdHdr.Parameters.AddWithValue("@stat", statusMode);
                            // RETURNING hands back the new header's ID through ExecuteScalar. The
                            // detail rows are then linked to that ID.
                            finalID = Convert.ToInt64(cmdHdr.ExecuteScalar());
                        }
                    }
                    else
                    {
                        // The edit path overwrites every header field, including the status. It
                        // then deletes all existing detail rows so the cart below is written in
                        // full, with no row matching.
                        string qUp = "UPDATE Konsinyasi SET No_Bukti=@no, Tanggal=@tgl, Supplier_Nama=@sup, Grand_Total=@grand, Status=@stat WHERE KonsinyasiID=@id";
                        using (NpgsqlCommand cmdUp = new NpgsqlCommand(qUp, conn, trans))
                        {
                            cmdUp.Parameters.AddWithValue("@no", txtNoFaktur.Text.Trim().ToUpper());
                            cmdUp.Parameters.AddWithValue("@tgl", NpgsqlTypes.NpgsqlDbType.Date, dtpTanggalFaktur.Value.Date);
                            cmdUp.Parameters.AddWithValue("@sup", cmbSupplier.Text);
                            cmdUp.Parameters.AddWithValue("@grand", totalNilaiTitipan);
                            cmdUp.Parameters.AddWithValue("@stat", statusMode);
                            cmdUp.Parameters.AddWithValue("@id", editKonsinyasiID);
                            cmdUp.ExecuteNonQuery();
                        }
                        using (NpgsqlCommand cmdDel = new NpgsqlCommand($"DELETE FROM KonsinyasiDetails WHERE KonsinyasiID = {editKonsinyasiID}", conn, trans))
                        {
                            cmdDel.ExecuteNonQuery();
                        }
                    }

                    foreach (DataGridViewRow row in dgvKeranjang.Rows)
                    {
                        int itemID = Convert.ToInt32(row.Cells["ItemID"].Value);
                        string satuanPilihan = row.Cells["SatuanBeli"].Value?.ToString() ?? "";
                        string satuanMaster = row.Cells["MasterBeli"].Value?.ToString() ?? "";
                        int konversi = Convert.ToInt32(CleanToDouble(row.Cells["Konversi"].Value?.ToString()));
                        if (konversi < 1) konversi = 1;

                        // Lines in the master unit store the item's conversion; lines in any other
                        // unit store 1. Quantity × this value is the stock added in base units.
                        double konvFinal = (satuanPilihan == satuanMaster && konversi > 1) ? konversi : 1;

                        string batch = row.Cells["Batch"].Value?.ToString() ?? "";
                        DateTime? edDate = null;
                        // An empty or unparsable expiry becomes null and is stored as a database
                        // NULL.
                        if (DateTime.TryParse(row.Cells["ED"].Value?.ToString() ?? "", out DateTime tglEd)) edDate = tglEd.Date;

                        double qty = CleanToDouble(row.Cells["Qty"].Value?.ToString());
                        double harga = CleanToDouble(row.Cells["Harga"].Value?.ToString());
                        double netto = CleanToDouble(row.Cells["Netto"].Value?.ToString());

                        string qDetail = @"INSERT INTO KonsinyasiDetails (KonsinyasiID, ItemID, Kemasan, Konversi, No_Batch, Tanggal_Expired, Qty_Box, Harga_Setor_Box, Subtotal) 
                                                 VALUES (@kid, @iid, @kem, @konv, @bat, @ed, @qbox, @hrg, @sub)";
                        using (NpgsqlCommand cmdDetail = new NpgsqlCommand(qDetail, conn, trans))
                        {
                            cmdDetail.Parameters.AddWithValue("@kid", finalID);
                            cmdDetail.Parameters.AddWithValue("@iid", itemID);
                            cmdDetail.Parameters.AddWithValue("@kem", satuanPilihan);
                            cmdDetail.Parameters.AddWithValue("@konv", konvFinal);
                            cmdDetail.Parameters.AddWithValue("@bat", batch);
                            if (edDate.HasValue) cmdDetail.Parameters.AddWithValue("@ed", NpgsqlTypes.NpgsqlDbType.Date, edDate.Value);
                            else cmdDetail.Parameters.AddWithValue("@ed", DBNull.Value);
                            cmdDetail.Parameters.AddWithValue("@qbox", qty);
                            cmdDetail.Parameters.AddWithValue("@hrg", harga);
                            cmdDetail.Parameters.AddWithValue("@sub", netto);
                            cmdDetail.ExecuteNonQuery();
                        }

                        if (statusMode == "POSTED")
                        {
                            // For example, 5 boxes at 12,000 with Konversi 10 add 50 base units at
                            // a cost of 1,200 each. A line in the small unit adds its quantity
                            // unchanged at its own price.
                            double qtyDasar = qty * konvFinal;
                            double hppPerDasar = (konvFinal > 1) ? (harga / konvFinal) : harga;
                            string qtyStrInv = qtyDasar.ToString(System.Globalization.CultureInfo.InvariantCulture);

                            // Upserts the batch on (ItemID, No_Batch). A new batch is inserted. An
                            // existing one has the quantity added to its remaining stock and its
                            // expiry and purchase cost replaced by this line's.
                            string qBatch = @"
                                    INSERT INTO Item_Batches (ItemID, No_Batch, Tanggal_Expired, Stok_Sisa_Batch, Harga_Beli_Faktur) 
                                    VALUES (@iid, @bat, @ed, @qty, @hpp) 
                                    ON CONFLICT (ItemID, No_Batch) 
                                    DO UPDATE SET Stok_Sisa_Batch = Item_Batches.Stok_Sisa_Batch + @qty, Tanggal_Expired = @ed, Harga_Beli_Faktur = @hpp";
                            using (NpgsqlCommand cmdBatch = new NpgsqlCommand(qBatch, conn, trans))
                            {
                                cmdBatch.Parameters.AddWithValue("@iid", itemID);
                                cmdBatch.Parameters.AddWithValue("@bat", batch);
                                if (edDate.HasValue) cmdBatch.Parameters.AddWithValue("@ed", NpgsqlTypes.NpgsqlDbType.Date, edDate.Value);
                                else cmdBatch.Parameters.AddWithValue("@ed", DBNull.Value);
                                cmdBatch.Parameters.AddWithValue("@qty", qtyDasar);
                                cmdBatch.Parameters.AddWithValue("@hpp", hppPerDasar);
                                cmdBatch.ExecuteNonQuery();
                            }

                            // Susun update Harga Jual jika saran harga disetujui
                            string updHargaSql = "";
                            // The sell-price clause is appended only when the user chose to save
                            // prices and this item has a suggestion row. The values may be the
                            // ones the user edited in the popup.
                            if (hasilPopup == DialogResult.Yes)
                            {
                                DataRow[] matchHarga = dtSaranHarga.Select($"ItemID = {itemID}");
                                if (matchHarga.Length > 0)
                                {
                                    double ecerBaru = Convert.ToDouble(matchHarga[0]["EcerBaru"]);
                                    double besarBaru = Convert.ToDouble(matchHarga[0]["BesarBaru"]);
                                    double resepBaru = Convert.ToDouble(matchHarga[0]["ResepBaru"]);
                                    // InvariantCulture keeps the decimal point as '.' in the SQL
                                    // text, whatever the machine's locale.
                                    updHargaSql = $", Harga_Jual_Ecer = {ecerBaru.ToString(System.Globalization.CultureInfo.InvariantCulture)}, Harga_Jual_Besar = {besarBaru.ToString(System.Globalization.CultureInfo.InvariantCulture)}, Harga_Jual_Resep = {resepBaru.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
                                }
                            }

                            // Adds the base-unit quantity to total stock and sets
                            // Harga_Modal_Average to this line's base-unit cost. If one item
                            // appears on several rows, the last row's cost is the one left.
                            string updSql = $"UPDATE Items SET Stok_Total = Stok_Total + {qtyStrInv}, Harga_Modal_Average = {hppPerDasar.ToString(System.Globalization.CultureInfo.InvariantCulture)} {updHargaSql} WHERE ItemID = {itemID}";
                            using (NpgsqlCommand cmdUpd = new NpgsqlCommand(updSql, conn, trans))
                            {
                                cmdUpd.ExecuteNonQuery();
                            }

                            // The note uses the receipt number as typed and trimmed, while the
                            // header and journal use the upper-cased form.
                            string ketKartu = $"Terima Barang Titipan (Bukti: {txtNoFaktur.Text.Trim()})";
                            string queryKartu = $@"INSERT INTO KartuStok (ItemID, Tipe_Mutasi, Qty_Masuk, Qty_Keluar, Qty_Jual, Keterangan, UserID) 
                                             VALUES ({itemID}, 'TERIMA KONSINYASI', {qtyStrInv}, 0, 0, @ket, 1)";
                            using (NpgsqlCommand cmdKartu = new NpgsqlCommand(queryKartu, conn, trans))
                            {
                                cmdKartu.Parameters.AddWithValue("@ket", ketKartu);
                                cmdKartu.ExecuteNonQuery();
                            }
                        }
                    }

                    // Posting also journals the whole receipt total. The inventory and
                    // consignment-payable account codes are looked up in Setting_Akun; for each
                    // type, the last row with a non-empty code wins.
                    if (statusMode == "POSTED")
                    {
                        string akunPersediaan = "";
                        string akunKredit = "";
                        try
                        {
                            DataTable dtSet = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery("SELECT Jenis_Transaksi, Kode_Akun FROM Setting_Akun");
                            foreach (DataRow dr in dtSet.Rows)
                            {
                                string jenis = dr["Jenis_Transaksi"].ToString();
                                string kode = dr["Kode_Akun"].ToString();
                                if (!string.IsNullOrEmpty(kode))
                                {
                                    if (jenis == "PERSEDIAAN_OBAT") akunPersediaan = kode;
                                    else if (jenis == "HUTANG_KONSINYASI") akunKredit = kode;
                                }
                            }
                        }
                        catch { }

                        if (string.IsNullOrEmpty(akunPersediaan) || string.IsNullOrEmpty(akunKredit))
                        {
                            // Without both accounts, the entire transaction is rolled back,
                            // including the header, details and stock already written above.
                            // Nothing of the posting remains.
                            trans.Rollback();
                            this.Cursor = Cursors.Default;
                            MessageBox.Show("Akun Persediaan Obat atau Hutang Konsinyasi belum di-setting!\n\nSilakan atur Linked Accounts terlebih dahulu agar pencatatan tidak gagal.", "Sistem Akuntansi Terkunci", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }

                        string noBuktiJurnal = txtNoFaktur.Text.Trim().ToUpper();
                        string ketJurnal = $"Terima Barang Titipan: {cmbSupplier.Text}";
                        // Writes one ledger line for the receipt number and account. The upsert on
                        // (NoBukti, Kode_Akun) means posting the same number again replaces that
                        // account's debit and credit instead of adding a second line.
                        Action<string, double, double, string> inputJurnal = (kodeAkunTarget, debit, kredit, keterangan) =>
                        {
                            string qBB = @"INSERT INTO BukuBesar (Tanggal, NoBukti, Kode_Akun, Debit, Kredit, Keterangan) 
                                                     VALUES (@tgl, @nobukti, @akun, @debit, @kredit, @ket)
                                                     ON CONFLICT (NoBukti, Kode_Akun) DO UPDATE SET Debit = @debit, Kredit = @kredit";
                            using (NpgsqlCommand cmdBB = new NpgsqlCommand(qBB, conn, trans))
                            {
                                cmdBB.Parameters.AddWithValue("@tgl", NpgsqlTypes.NpgsqlDbType.Timestamp, dtpTanggalFaktur.Value);
                                cmdBB.Parameters.AddWithValue("@nobukti", noBuktiJurnal);
                                cmdBB.Parameters.AddWithValue("@akun", kodeAkunTarget);
                                cmdBB.Parameters.AddWithValue("@debit", debit);
                                cmdBB.Parameters.AddWithValue("@kredit", kredit);
                                cmdBB.Parameters.AddWithValue("@ket", keterangan);
                                cmdBB.ExecuteNonQuery();
                            }
                        };

                        // A balanced pair: inventory is debited and payable credited with the same
                        // total. A 50,000 receipt gives Dr 50,000 and Cr 50,000.
                        inputJurnal(akunPersediaan, totalNilaiTitipan, 0, ketJurnal);
                        inputJurnal(akunKredit, 0, totalNilaiTitipan, ketJurnal + " (Belum Lunas)");

                        // Both statements run in one command, and each raises its account's
                        // running balance by the same receipt total.
                        string qCoaUpd = @"
                                UPDATE COA SET Saldo_Current = Saldo_Current + @nomDPP WHERE Kode_Akun = @akunDPP;
                                UPDATE COA SET Saldo_Current = Saldo_Current + @nomKredit WHERE Kode_Akun = @akunKredit;";
                        using (NpgsqlCommand cmdCoa = new NpgsqlCommand(qCoaUpd, conn, trans))
                        {
                            cmdCoa.Parameters.AddWithValue("@nomDPP", totalNilaiTitipan);
                            cmdCoa.Parameters.AddWithValue("@akunDPP", akunPersediaan);
                            cmdCoa.Parameters.AddWithValue("@nomKredit", totalNilaiTitipan);
                            cmdCoa.Parameters.AddWithValue("@akunKredit", akunKredit);
                            cmdCoa.ExecuteNonQuery();
                        }
                    }

                    trans.Commit();
                }
                catch (Exception ex)
                {
                    trans.Rollback();
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("Transaksi Gagal! " + ex.Message, "Fatal SQL Error");
                    return;
                }
            }

            // The activity log is written only after the commit, and a logging error never undoes
            // or interrupts a saved receipt.
            try { GalsaNo.Helpers.DatabaseHelper.CatatLog(statusMode == "POSTED" ? "POSTING" : "SIMPAN DRAFT", "PENERIMAAN KONSINYASI", "Bukti Titip " + txtNoFaktur.Text.Trim().ToUpper() + " dari " + cmbSupplier.Text + " berhasil di-" + statusMode); } catch { }

            this.Cursor = Cursors.Default;
            MessageBox.Show(statusMode == "POSTED" ? "Bukti Titip FINAL di-posting! Stok Konsinyasi terekam." : "Tersimpan DRAFT.", "Sukses!");
            // Clears the edit ID so the next save from this panel inserts. PerformClick then
            // returns to the history panel and reloads it.
            editKonsinyasiID = 0;
            btnKembaliRiwayat.PerformClick();
        }

        /// <summary>
        /// Shows the suggested prices in an editable grid and returns the user's choice. Yes also
        /// copies the edited values into dtSaran rows matched by ItemID. No (ignore) and Cancel
        /// (abort posting) leave dtSaran unchanged. ControlBox is off, so the three buttons are the
        /// intended exits; any other close returns the default No.
        /// </summary>
        private DialogResult TampilkanPopupPenyesuaianHarga(DataTable dtSaran)
        {
            Form fPopup = new Form() { Width = 950, Height = 550, Text = "⚠️ KONFIRMASI PENYESUAIAN HARGA JUAL (KONSINYASI)", StartPosition = FormStartPosition.CenterScreen, FormBorderStyle = FormBorderStyle.FixedDialog, ControlBox = false };

            Label lblInfo = new Label { Text = "Sistem mendeteksi perubahan Harga Setor Konsinyasi. Berikut adalah saran harga jual baru berdasarkan Margin Anda.\nSilakan edit kolom berwarna kuning jika ingin membulatkan manual, atau klik ABAIKAN jika tidak ingin merubah harga.",
                                        Dock = DockStyle.Top, Height = 80, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(10, 0, 0, 0), Font = new System.Drawing.Font("Segoe UI", 10, FontStyle.Regular), ForeColor = Color.DarkRed };

            DataGridView dgv = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, RowHeadersVisible = false, BackgroundColor = Color.White, EnableHeadersVisualStyles = false, SelectionMode = DataGridViewSelectionMode.CellSelect };
            dgv.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56); dgv.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgv.ColumnHeadersHeight = 50; dgv.RowTemplate.Height = 35;

            dgv.Columns.Add(new DataGridViewTextBoxColumn() { Name = "ID", Visible = false });
            dgv.Columns.Add(new DataGridViewTextBoxColumn() { Name = "Nama", HeaderText = "Nama Obat", ReadOnly = true, Width = 220 });
            dgv.Columns.Add(new DataGridViewTextBoxColumn() { Name = "EcerLama", HeaderText = "Ecer Lama", ReadOnly = true, Width = 95, DefaultCellStyle = new DataGridViewCellStyle() { Format = "N0" } });
            dgv.Columns.Add(new DataGridViewTextBoxColumn() { Name = "EcerBaru", HeaderText = "Ecer Baru", Width = 95, DefaultCellStyle = new DataGridViewCellStyle() { Format = "N0", BackColor = Color.LightYellow, Font = new System.Drawing.Font("Segoe UI", 9, FontStyle.Bold) } });
            dgv.Columns.Add(new DataGridViewTextBoxColumn() { Name = "BesarLama", HeaderText = "Besar Lama", ReadOnly = true, Width = 95, DefaultCellStyle = new DataGridViewCellStyle() { Format = "N0" } });
            dgv.Columns.Add(new DataGridViewTextBoxColumn() { Name = "BesarBaru", HeaderText = "Besar Baru", Width = 95, DefaultCellStyle = new DataGridViewCellStyle() { Format = "N0", BackColor = Color.LightYellow, Font = new System.Drawing.Font("Segoe UI", 9, FontStyle.Bold) } });
            dgv.Columns.Add(new DataGridViewTextBoxColumn() { Name = "ResepLama", HeaderText = "Resep Lama", ReadOnly = true, Width = 95, DefaultCellStyle = new DataGridViewCellStyle() { Format = "N0" } });
            dgv.Columns.Add(new DataGridViewTextBoxColumn() { Name = "ResepBaru", HeaderText = "Resep Baru", Width = 95, DefaultCellStyle = new DataGridViewCellStyle() { Format = "N0", BackColor = Color.LightYellow, Font = new System.Drawing.Font("Segoe UI", 9, FontStyle.Bold) } });

            foreach (DataRow r in dtSaran.Rows) { dgv.Rows.Add(r["ItemID"], r["Nama"], r["EcerLama"], r["EcerBaru"], r["BesarLama"], r["BesarBaru"], r["ResepLama"], r["ResepBaru"]); }

            Panel pnlBtnBawah = new Panel { Dock = DockStyle.Bottom, Height = 70, BackColor = Color.WhiteSmoke };
            Button btnSbhBaru = new Button { Text = "💾 SIMPAN HARGA", Width = 220, Height = 45, Left = 690, Top = 12, BackColor = Color.Green, ForeColor = Color.White, Font = new System.Drawing.Font("Segoe UI", 10, FontStyle.Bold), FlatStyle = FlatStyle.Flat };
            Button btnAbaikan = new Button { Text = "⏭️ ABAIKAN HARGA", Width = 220, Height = 45, Left = 450, Top = 12, BackColor = Color.Gray, ForeColor = Color.White, Font = new System.Drawing.Font("Segoe UI", 10, FontStyle.Bold), FlatStyle = FlatStyle.Flat };
            Button btnCcl = new Button { Text = "❌ BATAL POSTING", Width = 200, Height = 45, Left = 230, Top = 12, BackColor = Color.DarkRed, ForeColor = Color.White, Font = new System.Drawing.Font("Segoe UI", 10, FontStyle.Bold), FlatStyle = FlatStyle.Flat };

            pnlBtnBawah.Controls.Add(btnSbhBaru); pnlBtnBawah.Controls.Add(btnAbaikan); pnlBtnBawah.Controls.Add(btnCcl);
            fPopup.Controls.Add(dgv); fPopup.Controls.Add(lblInfo); fPopup.Controls.Add(pnlBtnBawah);
            // Putting the grid at the front of the z-order makes it dock last, so it fills the
            // space between the top label and the bottom button panel.
            lblInfo.SendToBack(); pnlBtnBawah.SendToBack(); dgv.BringToFront();

            DialogResult finalResult = DialogResult.No;
            btnCcl.Click += (s, e) => { finalResult = DialogResult.Cancel; fPopup.Close(); };
            btnAbaikan.Click += (s, e) => { finalResult = DialogResult.No; fPopup.Close(); };
            btnSbhBaru.Click += (s, e) => {
                // EndEdit commits a cell still being edited, so a price the user typed without
                // leaving the cell is included.
                dgv.EndEdit();
                foreach (DataGridViewRow r in dgv.Rows)
                {
                    int iid = Convert.ToInt32(r.Cells["ID"].Value);
                    DataRow[] rowMatch = dtSaran.Select($"ItemID = {iid}");
                    if (rowMatch.Length > 0)
                    {
                        // CleanToDouble accepts whatever formatting the user typed, and an empty
                        // cell becomes 0.
                        rowMatch[0]["EcerBaru"] = CleanToDouble(r.Cells["EcerBaru"].Value?.ToString());
                        rowMatch[0]["BesarBaru"] = CleanToDouble(r.Cells["BesarBaru"].Value?.ToString());
                        rowMatch[0]["ResepBaru"] = CleanToDouble(r.Cells["ResepBaru"].Value?.ToString());
                    }
                }
                finalResult = DialogResult.Yes; fPopup.Close();
            };

            fPopup.ShowDialog();
            return finalResult;
        }

        /// <summary>
        /// Loads a stored receipt into the entry panel for editing: header fields, supplier
        /// selection and one cart row per detail line. It then switches panels. editKonsinyasiID is
        /// set only once the header is found, so a missing ID leaves the current edit state alone.
        /// </summary>
        private void TarikDraftKeKeranjang(long konsinyasiID)
        {
            try
            {
                DataTable dtHdr = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery($"SELECT * FROM Konsinyasi WHERE KonsinyasiID = {konsinyasiID}");
                if (dtHdr.Rows.Count > 0)
                {
                    editKonsinyasiID = konsinyasiID;
                    DataRow h = dtHdr.Rows[0];
                    txtNoFaktur.Text = h["No_Bukti"].ToString();
                    if (h["Tanggal"] != DBNull.Value) dtpTanggalFaktur.Value = Convert.ToDateTime(h["Tanggal"]);

                    int idxSup = cmbSupplier.FindStringExact(h["Supplier_Nama"].ToString());
                    // A supplier name that is no longer in the active list cannot be selected by
                    // index, so it is assigned as text instead.
                    if (idxSup >= 0) cmbSupplier.SelectedIndex = idxSup; else cmbSupplier.Text = h["Supplier_Nama"].ToString();

                    dgvKeranjang.Rows.Clear();
                    string qDtl = $@"SELECT pd.*, i.Kode_Barang, i.Nama_Barang, i.Kemasan_Jual, i.Kemasan_Beli, i.Konversi AS Konversi_Master 
                                    FROM KonsinyasiDetails pd 
                                    JOIN Items i ON pd.ItemID = i.ItemID 
                                    WHERE pd.KonsinyasiID = {konsinyasiID}";
                    DataTable dtDtl = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery(qDtl);

                    foreach (DataRow dr in dtDtl.Rows)
                    {
                        int rowIdx = dgvKeranjang.Rows.Add();
                        DataGridViewRow r = dgvKeranjang.Rows[rowIdx];
                        r.Cells["ItemID"].Value = Convert.ToInt32(dr["ItemID"]);
                        r.Cells["Kode"].Value = dr["Kode_Barang"].ToString();
                        r.Cells["Nama"].Value = dr["Nama_Barang"].ToString();

                        string kmsB = dr["Kemasan_Beli"].ToString();
                        string kmsJ = dr["Kemasan_Jual"].ToString();
                        string kemasanSimpanDraft = dr["Kemasan"].ToString();
                        // Konversi here is the item's master conversion, not the stored konvFinal,
                        // which is 1 for lines saved in a non-master unit.
                        double konv = CleanToDouble(dr["Konversi_Master"].ToString());
                        // The stored price is per the unit saved on the line, which may be the
                        // master or the small unit.
                        double harga = Convert.ToDouble(dr["Harga_Setor_Box"]);

                        r.Cells["MasterBeli"].Value = kmsB;
                        r.Cells["Konversi"].Value = konv.ToString();
                        r.Cells["SatuanJual"].Value = "➔ " + kmsJ;

                        // Rebuilds the reference price per master unit. A line saved in the small
                        // unit at 1,200 with a master conversion of 10 gives 12,000; a master-unit
                        // line keeps its price.
                        if (kemasanSimpanDraft != kmsB && konv > 1)
                        {
                            r.Cells["HargaAcuanBeli"].Value = harga * konv;
                        }
                        else
                        {
                            r.Cells["HargaAcuanBeli"].Value = harga;
                        }

                        DataGridViewComboBoxCell cbCell = (DataGridViewComboBoxCell)r.Cells["SatuanBeli"];
                        cbCell.Items.Clear();
                        if (!cbCell.Items.Contains(kmsB)) cbCell.Items.Add(kmsB);
                        if (kmsB != kmsJ && !string.IsNullOrEmpty(kmsJ) && !cbCell.Items.Contains(kmsJ)) cbCell.Items.Add(kmsJ);
                        // The saved unit is added if it is neither of the item's current units. A
                        // combo cell's value must be one of its items, or the grid raises a
                        // DataError when painting it.
                        if (!cbCell.Items.Contains(kemasanSimpanDraft)) cbCell.Items.Add(kemasanSimpanDraft);
                        cbCell.Value = kemasanSimpanDraft;

                        r.Cells["Batch"].Value = dr["No_Batch"].ToString();
                        if (DateTime.TryParse(dr["Tanggal_Expired"].ToString(), out DateTime tglEdDraft))
                        {
                            r.Cells["ED"].Value = tglEdDraft.ToString("yyyy-MM-dd");
                        }
                        else { r.Cells["ED"].Value = ""; }

                        // Quantity, price and subtotal are restored from the stored values rather
                        // than recomputed, so the draft's total reappears exactly as saved.
                        r.Cells["Qty"].Value = Convert.ToDouble(dr["Qty_Box"]);
                        r.Cells["Harga"].Value = harga;
                        r.Cells["Netto"].Value = Convert.ToDouble(dr["Subtotal"]);
                    }

                    HitungUlangTotal();
                    this.SuspendLayout();
                    pnlRiwayat.Visible = false;
                    pnlInputFaktur.Visible = true;
                    this.ResumeLayout();
                }
            }
            catch (Exception ex) { MessageBox.Show("Gagal menarik draft konsinyasi: " + ex.Message, "Error"); }
        }

        /// <summary>
        /// Lists active supplier names alphabetically. On a query error the list stays empty,
        /// because it is cleared first.
        /// </summary>
        private void LoadComboBoxes()
        {
            cmbSupplier.Items.Clear();
            try { DataTable dtSpl = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery("SELECT Nama_Supplier FROM Suppliers WHERE Is_Active = 1 ORDER BY Nama_Supplier ASC"); foreach (DataRow dr in dtSpl.Rows) cmbSupplier.Items.Add(dr[0].ToString()); } catch { }
        }

        // 🔥 FITUR FORM TAMBAH SUPPLIER (MENUNGGU & MEMERINTAH INDEX OTOMATIS TERSELEKSI)
        private void TambahKeComboBox(string tabel, string kolom, ComboBox cmbTarget)
        {
            Form fLoader = new Form() { Width = 300, Height = 150, FormBorderStyle = FormBorderStyle.FixedDialog, Text = "Tambah " + tabel, StartPosition = FormStartPosition.CenterScreen };
            TextBox txtInput = new TextBox() { Left = 20, Top = 20, Width = 240 };
            Button btnSave = new Button() { Text = "Simpan", Left = 160, Top = 60, Width = 100, DialogResult = DialogResult.OK };

            fLoader.Controls.Add(txtInput); fLoader.Controls.Add(btnSave);
            fLoader.AcceptButton = btnSave;

            if (fLoader.ShowDialog() == DialogResult.OK && !string.IsNullOrWhiteSpace(txtInput.Text))
            {
                string newVal = txtInput.Text.Trim();

                if (tabel == "Suppliers")
                {
                    try
                    {
                        DataTable dtCekSpl = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery("SELECT Nama_Supplier FROM Suppliers WHERE Nama_Supplier ILIKE @nama", new[] { new NpgsqlParameter("@nama", newVal) });
                        if (dtCekSpl.Rows.Count > 0)
                        {
                            MessageBox.Show("Supplier dengan nama tersebut sudah ada di database!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            newVal = dtCekSpl.Rows[0]["Nama_Supplier"].ToString();
                        }
                        else
                        {
                            string genCode = "SPL-0001";
                            // Finds the highest numeric suffix among codes starting with "SPL-".
                            // The code below adds 1 and pads to four digits, so SPL-0041 leads to
                            // SPL-0042, and no existing codes leave SPL-0001.
                            DataTable dtLastCode = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery("SELECT MAX(CAST(REPLACE(Kode_Supplier, 'SPL-', '') AS INTEGER)) FROM Suppliers WHERE Kode_Supplier LIKE 'SPL-%'");
                            if (dtLastCode.Rows.Count > 0 && dtLastCode.Rows[0][0] != DBNull.Value)
                            {
                                int lastNum = Convert.ToInt32(dtLastCode.Rows[0][0]) + 1;
                                genCode = "SPL-" + lastNum.ToString("D4");
                            }
                            GalsaNo.Helpers.DatabaseHelper.ExecuteNonQuery("INSERT INTO Suppliers (Kode_Supplier, Nama_Supplier, Is_Active) VALUES (@kode, @nama, 1)", new[] { new NpgsqlParameter("@kode", genCode), new NpgsqlParameter("@nama", newVal) });
                        }
                    }
                    catch (Exception ex) { MessageBox.Show("Gagal memproses supplier: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                }

                LoadComboBoxes();

                // Seleksi item barunya secara otomatis
                int targetIdx = cmbTarget.FindStringExact(newVal);
                if (targetIdx >= 0)
                {
                    cmbTarget.SelectedIndex = targetIdx;
                }
                else
                {
                    cmbTarget.Text = newVal;
                }

                // 🔥 FIX ANTI-PUTIH: Memaksakan siklus Repaint & Refresh jendela parent langsung!
                cmbTarget.Refresh();
                cmbTarget.Parent.Invalidate(true);
                // DoEvents processes the paint messages queued by Refresh and Invalidate right
                // away, before this handler returns.
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Re-applies the screen's fixed colours, title icons and button types. It runs on every
        /// show and activation, through the handlers in the constructor.
        /// </summary>
        public void KunciWarnaHeader()
        {
            Color slateBg = Color.FromArgb(243, 244, 246);

            // 1. Paksa semua container utama form warna Slate bersih
            this.BackColor = slateBg;
            pnlMainBackground.BackColor = slateBg;
            pnlRiwayat.BackColor = slateBg;
            pnlInputFaktur.BackColor = slateBg;

            // 2. Tegakkan warna kartu putih abadi anti reset
            cardHeaderFaktur.BackColor = Color.White;
            cardGridRiwayat.BackColor = Color.White;
            cardGridKeranjang.BackColor = Color.White;

            // 3. Paksa kolom DataGridView dan Footernya tetap warna aslinya
            dgvRiwayat.BackgroundColor = Color.White;
            dgvKeranjang.BackgroundColor = Color.FromArgb(235, 238, 241);
            pnlSummaryFooter.BackColor = Color.FromArgb(248, 249, 250);

            // 4. Ikon PNG di Judul
            try
            {
                string pathIco = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Icons", "icon_konsinyasi.png");
                if (System.IO.File.Exists(pathIco))
                {
                    // Image.FromFile keeps the file locked until disposed, so the source is
                    // disposed right after a resized copy is made. The previous label image is
                    // disposed too, so repeated activations do not pile up bitmaps.
                    using (Image sumberIcon = Image.FromFile(pathIco))
                    {
                        Image iconLama = lblTitleRiwayat.Image;
                        lblTitleRiwayat.Image = new Bitmap(sumberIcon, new System.Drawing.Size(48, 48));
                        if (iconLama != null) iconLama.Dispose();
                    }
                    lblTitleRiwayat.TextAlign = ContentAlignment.MiddleLeft;
                    lblTitleRiwayat.ImageAlign = ContentAlignment.MiddleLeft;
                }

                string pathEnt = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Icons", "icon_masterbarang.png");
                if (System.IO.File.Exists(pathEnt))
                {
                    using (Image sumberIcon = Image.FromFile(pathEnt))
                    {
                        Image iconLama = lblTitleEntry.Image;
                        lblTitleEntry.Image = new Bitmap(sumberIcon, new System.Drawing.Size(38, 38));
                        if (iconLama != null) iconLama.Dispose();
                    }
                    lblTitleEntry.TextAlign = ContentAlignment.MiddleLeft;
                    lblTitleEntry.ImageAlign = ContentAlignment.MiddleLeft;
                }
            }
            catch { }

            // 5. Paksa ulang warna box pencarian Slate + TextBox Putih
            if (pnlWrapCariRiwayat != null)
            {
                pnlWrapCariRiwayat.BackColor = slateBg;
                pnlBorderCariRiwayat.BackColor = Color.White;
                pnlBorderCariRiwayat.Invalidate();
            }
            if (txtCariRiwayat != null) txtCariRiwayat.BackColor = Color.White;

            // The history search border is handled just above, so only the four entry-panel
            // borders are listed here.
            Panel[] semuaPanelModern = { pnlBorderNoFaktur, pnlBorderCariObat, pnlBorderSupplier, pnlBorderTanggalFaktur };
            foreach (var pnl in semuaPanelModern)
            {
                if (pnl != null)
                {
                    pnl.BackColor = Color.White;
                    pnl.Invalidate();
                }
            }

            if (txtNoFaktur != null) { txtNoFaktur.BackColor = Color.White; txtCariObat.BackColor = Color.White; }
            if (cmbSupplier != null) cmbSupplier.BackColor = Color.White;
            if (dtpTanggalFaktur != null) dtpTanggalFaktur.BackColor = Color.White;

            // 6. Tipe tombol navigasi utama
            btnTambahFaktur.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            btnKembaliRiwayat.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            btnSimpanDraft.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            btnPostingFaktur.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
        }

        /// <summary>
        /// Opens a maximised print preview for one receipt. The toolbar's print button is replaced
        /// by one that shows a printer dialog before printing the same document. If the toolbar or
        /// button is not found under that name, the default print button stays.
        /// </summary>
        private void CetakBuktiKonsinyasi(long konsinyasiID)
        {
            printKonsinyasiID = konsinyasiID;
            System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
            pd.PrintPage += PdKonsinyasi_PrintPage;
            // Preview and printing each render the document from its first page. Resetting the
            // cursors and sums here makes the real print start from row 0 again instead of
            // continuing where the preview stopped.
            pd.BeginPrint += (s, ev) => { printBarisDtl = 0; printBarisRetur = 0; printSubInduk = 0; printTotalRetur = 0; };

            PrintPreviewDialog ppd = new PrintPreviewDialog() { Document = pd, WindowState = FormWindowState.Maximized };
            ToolStrip ts = (ToolStrip)ppd.Controls.OfType<Control>().FirstOrDefault(c => c is ToolStrip);

            if (ts != null)
            {
                ToolStripItem origPrint = ts.Items["printToolStripButton"];
                if (origPrint != null)
                {
                    Image iconBest = origPrint.Image;
                    ts.Items.Remove(origPrint);
                    ToolStripButton sakti = new ToolStripButton("", iconBest);
                    sakti.ToolTipText = "Cetak Dokumen & Pilih Printer";
                    sakti.Click += (s, ev) => {
                        PrintDialog dialogP = new PrintDialog { Document = pd };
                        if (dialogP.ShowDialog() == DialogResult.OK) pd.Print();
                    };
                    ts.Items.Insert(0, sakti);
                }
            }
            ppd.ShowDialog();
        }

        // 🔥 KOP STRUK KONSINYASI: Kolom Nama Tengah + kotak batas Sub Total Kanan
        private void PdKonsinyasi_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            System.Drawing.Graphics g = e.Graphics;
            int marginLeft = 50;
            int marginRight = e.PageBounds.Width - 50;
            int yPos = 50;
            int batasBawah = e.PageBounds.Height - 50;

            Font fontHeader = new Font("Segoe UI", 16, FontStyle.Bold);
            Font fontTableTitle = new Font("Segoe UI", 10, FontStyle.Bold);
            Font fontTableValue = new Font("Segoe UI", 10, FontStyle.Regular);
            Font fontReport = new Font("Segoe UI", 11, FontStyle.Regular);
            Font fontReportBold = new Font("Segoe UI", 11, FontStyle.Bold);

            g.DrawString(namaTokoDinamis, fontHeader, Brushes.Black, marginLeft, yPos);
            yPos += 40;
            g.DrawLine(new Pen(Color.LightGray, 2), marginLeft, yPos, marginRight, yPos);
            yPos += 30;

            DataTable dtHdr = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery($"SELECT * FROM Konsinyasi WHERE KonsinyasiID = {printKonsinyasiID}");
            // With no header row, the method returns without setting HasMorePages, so the job ends
            // after this page.
            if (dtHdr.Rows.Count == 0) return;
            DataRow h = dtHdr.Rows[0];

            StringFormat sfHeader = new StringFormat { Alignment = StringAlignment.Center };
            g.DrawString("BUKTI PENERIMAAN KONSINYASI (TITIPAN)", new Font("Segoe UI", 14, FontStyle.Bold | FontStyle.Underline), Brushes.Black, e.PageBounds.Width / 2, yPos, sfHeader);
            yPos += 40;

            int labelLeft = marginLeft;
            int valueLeftRow1 = marginLeft + 120;
            int labelLeftRight = marginRight - 380;
            int valueLeftRow2 = marginRight - 280;
            int secondaryContent = marginRight - 270;

            string namaSupplier = h["Supplier_Nama"].ToString();
            // Long supplier names are cut to 35 characters plus "..." so they stay inside the
            // right-hand column.
            if (namaSupplier.Length > 35) namaSupplier = namaSupplier.Substring(0, 35) + "...";

            g.DrawString("No Bukti", fontReport, Brushes.Black, labelLeft, yPos);
            g.DrawString(":", fontReport, Brushes.Black, valueLeftRow1, yPos);
            g.DrawString(h["No_Bukti"].ToString(), fontReportBold, Brushes.Black, valueLeftRow1 + 20, yPos);

            g.DrawString("Supplier", fontReport, Brushes.Black, labelLeftRight, yPos);
            g.DrawString(":", fontReport, Brushes.Black, valueLeftRow2, yPos);
            g.DrawString(namaSupplier, fontReportBold, Brushes.Black, secondaryContent, yPos);
            yPos += 25;

            string tglFaktur = (h["Tanggal"] == DBNull.Value) ? "-" : Convert.ToDateTime(h["Tanggal"]).ToString("dd MMM yyyy");
            g.DrawString("Tanggal Terima", fontReport, Brushes.Black, labelLeft, yPos);
            g.DrawString(":", fontReport, Brushes.Black, valueLeftRow1, yPos);
            g.DrawString(tglFaktur, fontReport, Brushes.Black, valueLeftRow1 + 20, yPos);
            yPos += 40;

            g.FillRectangle(new SolidBrush(Color.FromArgb(44, 51, 56)), marginLeft, yPos, marginRight - marginLeft, 35);
            g.DrawString("KODE", fontTableTitle, Brushes.White, marginLeft + 10, yPos + 8);
            g.DrawString("NAMA BARANG", fontTableTitle, Brushes.White, marginLeft + 100, yPos + 8);
            g.DrawString("KMS", fontTableTitle, Brushes.White, marginLeft + 350, yPos + 8);
            g.DrawString("QTY", fontTableTitle, Brushes.White, marginLeft + 420, yPos + 8);

            StringFormat sfRight = new StringFormat { Alignment = StringAlignment.Far };
            g.DrawString("HARGA SETOR", fontTableTitle, Brushes.White, new RectangleF(marginLeft + 470, yPos + 8, 120, 20), sfRight);
            g.DrawString("SUBTOTAL", fontTableTitle, Brushes.White, new RectangleF(marginRight - 140, yPos + 8, 130, 20), sfRight);
            yPos += 45;

            DataTable dtDtl = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery($@"SELECT d.Harga_Setor_Box, d.Qty_Box, d.Subtotal, d.Kemasan, i.Kode_Barang, i.Nama_Barang FROM KonsinyasiDetails d JOIN Items i ON d.ItemID = i.ItemID WHERE d.KonsinyasiID = {printKonsinyasiID}");

            double subInduk = 0;
            // The loop counter is the field, not a local. When a page fills up, the next PrintPage
            // call continues with the first unprinted row.
            for (; printBarisDtl < dtDtl.Rows.Count; printBarisDtl++)
            {
                // Each detail row needs 25 pixels. When the next one would cross the limit 50
                // pixels above the page bottom, printing stops and another page is requested.
                if (yPos + 25 > batasBawah) { e.HasMorePages = true; return; }
                DataRow r = dtDtl.Rows[printBarisDtl];
                g.DrawString(r["Kode_Barang"].ToString(), fontTableValue, Brushes.Black, marginLeft + 10, yPos);
                string namaF = r["Nama_Barang"].ToString();
                if (namaF.Length > 30) namaF = namaF.Substring(0, 30) + "...";
                g.DrawString(namaF, fontTableValue, Brushes.Black, marginLeft + 100, yPos);
                g.DrawString(r["Kemasan"].ToString(), fontTableValue, Brushes.Black, marginLeft + 350, yPos);
                g.DrawString(r["Qty_Box"].ToString(), fontTableValue, Brushes.Black, marginLeft + 420, yPos);
                g.DrawString(Convert.ToDouble(r["Harga_Setor_Box"]).ToString("N0"), fontTableValue, Brushes.Black, new RectangleF(marginLeft + 470, yPos, 120, 20), sfRight);
                double subItem = Convert.ToDouble(r["Subtotal"]);
                // The running sum lives in a field so that, if the totals land on a later page
                // than the rows, the full subtotal is still known there.
                printSubInduk += subItem;
                g.DrawString(subItem.ToString("N0"), fontTableValue, Brushes.Black, new RectangleF(marginRight - 140, yPos, 130, 20), sfRight);
                yPos += 25;
            }

            subInduk = printSubInduk;
            g.DrawLine(new Pen(Color.Black, 1), marginLeft, yPos, marginRight, yPos);
            yPos += 15;

            // 🔥 Ambil detail retur riil dengan rincian kemasan besar/kecil
            DataTable dtTitipanRetur = new DataTable();
            // A failure is reported and leaves the table empty, and the page then prints as though
            // there were no returns.
            try
            {
                // Pakai COALESCE untuk satuan retur yang belum terisi
                dtTitipanRetur = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery($@"
                    SELECT i.Nama_Barang, rd.Qty_Retur_Box, rd.Harga_Setor_Box, rd.Subtotal_Retur, 
                           i.Konversi, i.Kemasan_Beli, i.Kemasan_Jual, COALESCE(rd.Satuan_Retur, i.Kemasan_Beli) AS Satuan_Retur 
                    FROM KonsinyasiReturnDetails rd 
                    JOIN KonsinyasiReturns pr ON rd.ReturID = pr.ReturID 
                    JOIN Items i ON rd.ItemID = i.ItemID 
                    WHERE pr.KonsinyasiID = {printKonsinyasiID}");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Gagal menarik rincian retur: " + ex.Message, "Error Struk");
            }

            int labelTotalLeft = marginRight - 280;
            int nilaiTotalRight = marginRight - 150;

            double nilaiTagihanBersih = 0;

            // Kalau ada riwayat retur potongan, munculkan Total Awal, Detail Retur, lalu Total Titipan Bersih
            if (dtTitipanRetur.Rows.Count > 0)
            {
                // The opening total and the return heading are drawn only before the first return
                // row. On a continuation page the remaining return rows follow directly; the
                // 75-pixel check keeps the heading and at least one row together.
                if (printBarisRetur == 0)
                {
                    if (yPos + 75 > batasBawah) { e.HasMorePages = true; return; }
                    g.DrawString("TOTAL AWAL", fontReportBold, Brushes.Black, labelTotalLeft, yPos);
                    g.DrawString(subInduk.ToString("N0"), fontReportBold, Brushes.Black, new RectangleF(nilaiTotalRight, yPos, 140, 20), sfRight);
                    yPos += 30;

                    g.DrawString("--- DIKURANGI RINCIAN RETUR KEPADA PENITIP ---", fontReportBold, Brushes.DarkRed, marginLeft, yPos);
                    yPos += 25;
                }

                double totalPotonganRetur = 0;

                // Loop cetak daftar barang retur dengan logika pengecekan pecahan satuan
                for (; printBarisRetur < dtTitipanRetur.Rows.Count; printBarisRetur++)
                {
                    if (yPos + 20 > batasBawah) { e.HasMorePages = true; return; }
                    DataRow r = dtTitipanRetur.Rows[printBarisRetur];
                    string namaF = r["Nama_Barang"].ToString();
                    if (namaF.Length > 30) namaF = namaF.Substring(0, 30) + "...";

                    double qtyRetur = Convert.ToDouble(r["Qty_Retur_Box"]);
                    double konv = Convert.ToDouble(r["Konversi"]);
                    if (konv < 1) konv = 1;

                    string satPakai = r["Satuan_Retur"].ToString();

                    double qtyDicetak = qtyRetur;
                    double hrgDicetak = Convert.ToDouble(r["Harga_Setor_Box"]);

                    // Jika Qty Retur memiliki koma dan ada konversi, kembalikan ke satuan dasar
                    if (qtyRetur % 1 != 0 && konv > 1)
                    {
                        qtyDicetak = qtyRetur * konv;
                        hrgDicetak = hrgDicetak / konv;
                    }

                    double subRetur = Convert.ToDouble(r["Subtotal_Retur"]);
                    printTotalRetur += subRetur;

                    // Cetak setiap rincian barang yang diretur
                    g.DrawString("(RETUR) " + namaF, fontTableValue, Brushes.DarkRed, marginLeft + 10, yPos);
                    g.DrawString(satPakai, fontTableValue, Brushes.DarkRed, marginLeft + 350, yPos);
                    g.DrawString(qtyDicetak.ToString("N0"), fontTableValue, Brushes.DarkRed, marginLeft + 420, yPos);
                    g.DrawString(hrgDicetak.ToString("N0"), fontTableValue, Brushes.DarkRed, new RectangleF(marginLeft + 470, yPos, 120, 20), sfRight);
                    g.DrawString("- " + subRetur.ToString("N0"), fontTableValue, Brushes.DarkRed, new RectangleF(marginRight - 140, yPos, 130, 20), sfRight);
                    yPos += 20;
                }

                totalPotonganRetur = printTotalRetur;
                // Requires 265 pixels for the return total, the final box and the signature block.
                // Otherwise the page breaks, and the next call skips the completed loops and
                // resumes at this point.
                if (yPos + 265 > batasBawah) { e.HasMorePages = true; return; }
                yPos += 10;
                g.DrawString("TOTAL RETUR", fontReportBold, Brushes.DarkRed, labelTotalLeft, yPos);
                g.DrawString("- " + totalPotonganRetur.ToString("N0"), fontReportBold, Brushes.DarkRed, new RectangleF(nilaiTotalRight, yPos, 140, 20), sfRight);
                yPos += 20;

                // Total Final setelah dikurangi potongan retur | NILAI GRAND TOTAL ASLI TIDAK BERUBAH DI DATABASE
                nilaiTagihanBersih = subInduk - totalPotonganRetur;
            }
            else
            {
                nilaiTagihanBersih = subInduk;
            }

            // Requires 225 pixels for the shaded total and the signatures. Otherwise they move to
            // the next page together.
            if (yPos + 225 > batasBawah) { e.HasMorePages = true; return; }
            g.FillRectangle(new SolidBrush(Color.FromArgb(230, 240, 250)), labelTotalLeft - 10, yPos, 290, 35);
            g.DrawString("NOMINAL TITIPAN", fontReportBold, Brushes.Black, labelTotalLeft, yPos + 8);
            g.DrawString("Rp " + nilaiTagihanBersih.ToString("N0"), fontReportBold, Brushes.Black, new RectangleF(nilaiTotalRight, yPos + 8, 140, 20), sfRight);
            yPos += 70;

            // Footer tanda tangan (Anti-besar)
            int ttdWidth = 200;
            RectangleF rectDibuat = new RectangleF(marginLeft, yPos, ttdWidth, 20);
            // The middle signature box is centred on the page. The other two are aligned with the
            // left and right margins.
            RectangleF rectSupplier = new RectangleF((e.PageBounds.Width / 2) - (ttdWidth / 2), yPos, ttdWidth, 20);
            RectangleF rectPenerima = new RectangleF(marginRight - ttdWidth, yPos, ttdWidth, 20);

            g.DrawString("Dibuat Oleh,", fontReport, Brushes.Black, rectDibuat, sfHeader);
            g.DrawString("Supplier,", fontReport, Brushes.Black, rectSupplier, sfHeader);
            g.DrawString("Penerima / Apotek,", fontReport, Brushes.Black, rectPenerima, sfHeader);

            yPos += 80;
            rectDibuat.Y = yPos; rectSupplier.Y = yPos; rectPenerima.Y = yPos;
            g.DrawString("(__________________)", fontReport, Brushes.Black, rectDibuat, sfHeader);
            g.DrawString("(__________________)", fontReport, Brushes.Black, rectSupplier, sfHeader);
            g.DrawString("(__________________)", fontReport, Brushes.Black, rectPenerima, sfHeader);
        }

        /// <summary>
        /// Hides the three cards before the handle is torn down. Errors while doing so are ignored,
        /// so the base teardown always runs.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            try
            {
                // Sembunyikan kartu sebelum handle dihancurkan
                if (cardGridRiwayat != null) cardGridRiwayat.Visible = false;
                if (cardGridKeranjang != null) cardGridKeranjang.Visible = false;
                if (cardHeaderFaktur != null) cardHeaderFaktur.Visible = false;
            }
            catch { }

            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Disposes the components container when one exists, then lets the base form dispose its
        /// controls.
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
        /// Creates and lays out every control the rest of the class uses. The entry panel starts
        /// hidden and the supplier combo is a drop-down list. The constructor's handler wiring must
        /// come after this call, because the fields are null until here.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMainBackground = new System.Windows.Forms.Panel();
            this.pnlRiwayat = new System.Windows.Forms.Panel();
            this.cardGridRiwayat = new MaterialSkin.Controls.MaterialCard();
            this.dgvRiwayat = new System.Windows.Forms.DataGridView();
            this.pnlRiwayatSubHeader = new System.Windows.Forms.Panel();
            this.pnlWrapCariRiwayat = new System.Windows.Forms.Panel();
            this.pnlBorderCariRiwayat = new System.Windows.Forms.Panel();
            this.txtCariRiwayat = new System.Windows.Forms.TextBox();
            this.pnlButtonWrapRiwayat = new System.Windows.Forms.Panel();
            this.btnTambahFaktur = new MaterialSkin.Controls.MaterialButton();
            this.tableLayoutPanelRiwayatHeader = new System.Windows.Forms.TableLayoutPanel();
            this.lblTitleRiwayat = new System.Windows.Forms.Label();
            this.pnlFilterDate = new System.Windows.Forms.Panel();
            this.dtpFilterAwal = new System.Windows.Forms.DateTimePicker();
            this.lblSampai = new System.Windows.Forms.Label();
            this.dtpFilterAkhir = new System.Windows.Forms.DateTimePicker();
            this.btnFilterRiwayat = new MaterialSkin.Controls.MaterialButton();
            this.pnlInputFaktur = new System.Windows.Forms.Panel();
            this.cardGridKeranjang = new MaterialSkin.Controls.MaterialCard();
            this.dtpGridED = new System.Windows.Forms.DateTimePicker();
            this.dgvKeranjang = new System.Windows.Forms.DataGridView();
            this.pnlSummaryFooter = new System.Windows.Forms.Panel();
            this.lblGrandTotalTitle = new System.Windows.Forms.Label();
            this.lblGrandTotalValue = new System.Windows.Forms.Label();
            this.btnSimpanDraft = new MaterialSkin.Controls.MaterialButton();
            this.btnPostingFaktur = new MaterialSkin.Controls.MaterialButton();
            this.cardHeaderFaktur = new MaterialSkin.Controls.MaterialCard();
            this.wrapNoFaktur = new System.Windows.Forms.Panel();
            this.pnlBorderNoFaktur = new System.Windows.Forms.Panel();
            this.txtNoFaktur = new System.Windows.Forms.TextBox();
            this.lblNoFaktur = new System.Windows.Forms.Label();
            this.wrapTanggalFaktur = new System.Windows.Forms.Panel();
            this.pnlBorderTanggalFaktur = new System.Windows.Forms.Panel();
            this.dtpTanggalFaktur = new System.Windows.Forms.DateTimePicker();
            this.lblTglFaktur = new System.Windows.Forms.Label();
            this.wrapSupplier = new System.Windows.Forms.Panel();
            this.pnlBorderSupplier = new System.Windows.Forms.Panel();
            this.cmbSupplier = new System.Windows.Forms.ComboBox();
            this.lblSupplierTitle = new System.Windows.Forms.Label();
            this.btnTambahSupplier = new MaterialSkin.Controls.MaterialButton();
            this.wrapCariObat = new System.Windows.Forms.Panel();
            this.pnlBorderCariObat = new System.Windows.Forms.Panel();
            this.txtCariObat = new System.Windows.Forms.TextBox();
            this.lblCariObat = new System.Windows.Forms.Label();
            this.btnCariObatF1 = new MaterialSkin.Controls.MaterialButton();
            this.tableLayoutPanelEntryHeader = new System.Windows.Forms.TableLayoutPanel();
            this.lblTitleEntry = new System.Windows.Forms.Label();
            this.pnlEntrySpacer = new System.Windows.Forms.Panel();
            this.pnlEntryButtonWrap = new System.Windows.Forms.Panel();
            this.btnKembaliRiwayat = new MaterialSkin.Controls.MaterialButton();
            this.pnlMainBackground.SuspendLayout();
            this.pnlRiwayat.SuspendLayout();
            this.cardGridRiwayat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRiwayat)).BeginInit();
            this.pnlRiwayatSubHeader.SuspendLayout();
            this.pnlWrapCariRiwayat.SuspendLayout();
            this.pnlBorderCariRiwayat.SuspendLayout();
            this.pnlButtonWrapRiwayat.SuspendLayout();
            this.tableLayoutPanelRiwayatHeader.SuspendLayout();
            this.pnlFilterDate.SuspendLayout();
            this.pnlInputFaktur.SuspendLayout();
            this.cardGridKeranjang.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKeranjang)).BeginInit();
            this.pnlSummaryFooter.SuspendLayout();
            this.cardHeaderFaktur.SuspendLayout();
            this.wrapNoFaktur.SuspendLayout();
            this.pnlBorderNoFaktur.SuspendLayout();
            this.wrapTanggalFaktur.SuspendLayout();
            this.pnlBorderTanggalFaktur.SuspendLayout();
            this.wrapSupplier.SuspendLayout();
            this.pnlBorderSupplier.SuspendLayout();
            this.wrapCariObat.SuspendLayout();
            this.pnlBorderCariObat.SuspendLayout();
            this.tableLayoutPanelEntryHeader.SuspendLayout();
            this.pnlEntryButtonWrap.SuspendLayout();
            this.SuspendLayout();

            // pnlMainBackground
            this.pnlMainBackground.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            this.pnlMainBackground.Controls.Add(this.pnlRiwayat);
            this.pnlMainBackground.Controls.Add(this.pnlInputFaktur);
            this.pnlMainBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainBackground.Location = new System.Drawing.Point(3, 64);
            this.pnlMainBackground.Name = "pnlMainBackground";
            this.pnlMainBackground.Size = new System.Drawing.Size(1244, 721);
            this.pnlMainBackground.TabIndex = 0;

            // pnlRiwayat
            this.pnlRiwayat.Controls.Add(this.cardGridRiwayat);
            this.pnlRiwayat.Controls.Add(this.pnlRiwayatSubHeader);
            this.pnlRiwayat.Controls.Add(this.tableLayoutPanelRiwayatHeader);
            this.pnlRiwayat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRiwayat.Location = new System.Drawing.Point(0, 0);
            this.pnlRiwayat.Name = "pnlRiwayat";
            this.pnlRiwayat.Padding = new System.Windows.Forms.Padding(20);
            this.pnlRiwayat.Size = new System.Drawing.Size(1244, 721);
            this.pnlRiwayat.TabIndex = 0;

            // cardGridRiwayat
            this.cardGridRiwayat.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.cardGridRiwayat.Controls.Add(this.dgvRiwayat);
            this.cardGridRiwayat.Depth = 0;
            this.cardGridRiwayat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cardGridRiwayat.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.cardGridRiwayat.Location = new System.Drawing.Point(20, 150);
            this.cardGridRiwayat.Margin = new System.Windows.Forms.Padding(14);
            this.cardGridRiwayat.MouseState = MaterialSkin.MouseState.HOVER;
            this.cardGridRiwayat.Name = "cardGridRiwayat";
            this.cardGridRiwayat.Padding = new System.Windows.Forms.Padding(14);
            this.cardGridRiwayat.Size = new System.Drawing.Size(1204, 551);
            this.cardGridRiwayat.TabIndex = 1;

            // dgvRiwayat
            this.dgvRiwayat.BackgroundColor = System.Drawing.Color.White;
            this.dgvRiwayat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvRiwayat.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRiwayat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRiwayat.Location = new System.Drawing.Point(14, 14);
            this.dgvRiwayat.Name = "dgvRiwayat";
            this.dgvRiwayat.RowHeadersWidth = 51;
            this.dgvRiwayat.Size = new System.Drawing.Size(1176, 523);
            this.dgvRiwayat.TabIndex = 0;

            // pnlRiwayatSubHeader
            this.pnlRiwayatSubHeader.Controls.Add(this.pnlWrapCariRiwayat);
            this.pnlRiwayatSubHeader.Controls.Add(this.pnlButtonWrapRiwayat);
            this.pnlRiwayatSubHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlRiwayatSubHeader.Location = new System.Drawing.Point(20, 80);
            this.pnlRiwayatSubHeader.Name = "pnlRiwayatSubHeader";
            this.pnlRiwayatSubHeader.Size = new System.Drawing.Size(1204, 70);
            this.pnlRiwayatSubHeader.TabIndex = 2;

            // pnlWrapCariRiwayat
            this.pnlWrapCariRiwayat.Controls.Add(this.pnlBorderCariRiwayat);
            this.pnlWrapCariRiwayat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWrapCariRiwayat.Location = new System.Drawing.Point(0, 0);
            this.pnlWrapCariRiwayat.Name = "pnlWrapCariRiwayat";
            this.pnlWrapCariRiwayat.Padding = new System.Windows.Forms.Padding(0, 15, 10, 0);
            this.pnlWrapCariRiwayat.Size = new System.Drawing.Size(944, 70);
            this.pnlWrapCariRiwayat.TabIndex = 1;

            // pnlBorderCariRiwayat
            this.pnlBorderCariRiwayat.BackColor = System.Drawing.Color.White;
            this.pnlBorderCariRiwayat.Controls.Add(this.txtCariRiwayat);
            this.pnlBorderCariRiwayat.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBorderCariRiwayat.Location = new System.Drawing.Point(0, 15);
            this.pnlBorderCariRiwayat.Name = "pnlBorderCariRiwayat";
            this.pnlBorderCariRiwayat.Size = new System.Drawing.Size(934, 42);
            this.pnlBorderCariRiwayat.TabIndex = 0;

            // txtCariRiwayat
            this.txtCariRiwayat.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtCariRiwayat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCariRiwayat.Font = new System.Drawing.Font("Segoe UI", 11.5f);
            this.txtCariRiwayat.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtCariRiwayat.Location = new System.Drawing.Point(12, 10);
            this.txtCariRiwayat.Name = "txtCariRiwayat";
            this.txtCariRiwayat.Size = new System.Drawing.Size(910, 21);
            this.txtCariRiwayat.TabIndex = 0;

            // pnlButtonWrapRiwayat
            this.pnlButtonWrapRiwayat.Controls.Add(this.btnTambahFaktur);
            this.pnlButtonWrapRiwayat.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlButtonWrapRiwayat.Location = new System.Drawing.Point(944, 0);
            this.pnlButtonWrapRiwayat.Margin = new System.Windows.Forms.Padding(0);
            this.pnlButtonWrapRiwayat.Name = "pnlButtonWrapRiwayat";
            this.pnlButtonWrapRiwayat.Size = new System.Drawing.Size(260, 70);
            this.pnlButtonWrapRiwayat.TabIndex = 2;

            // btnTambahFaktur
            this.btnTambahFaktur.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnTambahFaktur.AutoSize = false;
            this.btnTambahFaktur.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnTambahFaktur.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnTambahFaktur.Depth = 0;
            this.btnTambahFaktur.HighEmphasis = true;
            this.btnTambahFaktur.Icon = null;
            this.btnTambahFaktur.Location = new System.Drawing.Point(10, 15);
            this.btnTambahFaktur.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnTambahFaktur.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnTambahFaktur.Name = "btnTambahFaktur";
            this.btnTambahFaktur.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnTambahFaktur.Size = new System.Drawing.Size(240, 40);
            this.btnTambahFaktur.TabIndex = 0;
            this.btnTambahFaktur.Text = "➕ TERIMA KONSINYASI BARU";
            this.btnTambahFaktur.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnTambahFaktur.UseAccentColor = false;

            // tableLayoutPanelRiwayatHeader
            this.tableLayoutPanelRiwayatHeader.ColumnCount = 2;
            this.tableLayoutPanelRiwayatHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelRiwayatHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 450F));
            this.tableLayoutPanelRiwayatHeader.Controls.Add(this.lblTitleRiwayat, 0, 0);
            this.tableLayoutPanelRiwayatHeader.Controls.Add(this.pnlFilterDate, 1, 0);
            this.tableLayoutPanelRiwayatHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelRiwayatHeader.Location = new System.Drawing.Point(20, 20);
            this.tableLayoutPanelRiwayatHeader.Name = "tableLayoutPanelRiwayatHeader";
            this.tableLayoutPanelRiwayatHeader.RowCount = 1;
            this.tableLayoutPanelRiwayatHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelRiwayatHeader.Size = new System.Drawing.Size(1204, 60);
            this.tableLayoutPanelRiwayatHeader.TabIndex = 0;

            // lblTitleRiwayat
            this.lblTitleRiwayat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitleRiwayat.Font = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold);
            this.lblTitleRiwayat.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.lblTitleRiwayat.Location = new System.Drawing.Point(3, 0);
            this.lblTitleRiwayat.Name = "lblTitleRiwayat";
            this.lblTitleRiwayat.Size = new System.Drawing.Size(748, 60);
            this.lblTitleRiwayat.TabIndex = 0;
            this.lblTitleRiwayat.Text = "         Riwayat Penerimaan Konsinyasi";
            this.lblTitleRiwayat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // pnlFilterDate
            this.pnlFilterDate.Controls.Add(this.dtpFilterAwal);
            this.pnlFilterDate.Controls.Add(this.lblSampai);
            this.pnlFilterDate.Controls.Add(this.dtpFilterAkhir);
            this.pnlFilterDate.Controls.Add(this.btnFilterRiwayat);
            this.pnlFilterDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFilterDate.Location = new System.Drawing.Point(754, 0);
            this.pnlFilterDate.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFilterDate.Name = "pnlFilterDate";
            this.pnlFilterDate.Size = new System.Drawing.Size(450, 60);
            this.pnlFilterDate.TabIndex = 1;

            // dtpFilterAwal
            this.dtpFilterAwal.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFilterAwal.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFilterAwal.Location = new System.Drawing.Point(10, 15);
            this.dtpFilterAwal.Name = "dtpFilterAwal";
            this.dtpFilterAwal.Size = new System.Drawing.Size(140, 27);
            this.dtpFilterAwal.TabIndex = 0;

            // lblSampai
            this.lblSampai.AutoSize = true;
            this.lblSampai.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSampai.Location = new System.Drawing.Point(155, 19);
            this.lblSampai.Name = "lblSampai";
            this.lblSampai.Size = new System.Drawing.Size(33, 19);
            this.lblSampai.TabIndex = 1;
            this.lblSampai.Text = "s/d";

            // dtpFilterAkhir
            this.dtpFilterAkhir.Font = new System.Drawing.Font("Roboto", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpFilterAkhir.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpFilterAkhir.Location = new System.Drawing.Point(195, 15);
            this.dtpFilterAkhir.Name = "dtpFilterAkhir";
            this.dtpFilterAkhir.Size = new System.Drawing.Size(140, 27);
            this.dtpFilterAkhir.TabIndex = 2;

            // btnFilterRiwayat
            this.btnFilterRiwayat.AutoSize = false;
            this.btnFilterRiwayat.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnFilterRiwayat.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnFilterRiwayat.Depth = 0;
            this.btnFilterRiwayat.HighEmphasis = true;
            this.btnFilterRiwayat.Icon = null;
            this.btnFilterRiwayat.Location = new System.Drawing.Point(345, 12);
            this.btnFilterRiwayat.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnFilterRiwayat.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnFilterRiwayat.Name = "btnFilterRiwayat";
            this.btnFilterRiwayat.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnFilterRiwayat.Size = new System.Drawing.Size(90, 36);
            this.btnFilterRiwayat.TabIndex = 3;
            this.btnFilterRiwayat.Text = "FILTER";
            this.btnFilterRiwayat.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnFilterRiwayat.UseAccentColor = false;

            // pnlInputFaktur
            this.pnlInputFaktur.Controls.Add(this.cardGridKeranjang);
            this.pnlInputFaktur.Controls.Add(this.cardHeaderFaktur);
            this.pnlInputFaktur.Controls.Add(this.tableLayoutPanelEntryHeader);
            this.pnlInputFaktur.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlInputFaktur.Location = new System.Drawing.Point(0, 0);
            this.pnlInputFaktur.Name = "pnlInputFaktur";
            this.pnlInputFaktur.Padding = new System.Windows.Forms.Padding(20);
            this.pnlInputFaktur.Size = new System.Drawing.Size(1244, 721);
            this.pnlInputFaktur.TabIndex = 1;
            this.pnlInputFaktur.Visible = false;

            // cardGridKeranjang
            this.cardGridKeranjang.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.cardGridKeranjang.Controls.Add(this.dtpGridED);
            this.cardGridKeranjang.Controls.Add(this.dgvKeranjang);
            this.cardGridKeranjang.Controls.Add(this.pnlSummaryFooter);
            this.cardGridKeranjang.Depth = 0;
            this.cardGridKeranjang.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cardGridKeranjang.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.cardGridKeranjang.Location = new System.Drawing.Point(20, 210);
            this.cardGridKeranjang.Margin = new System.Windows.Forms.Padding(14);
            this.cardGridKeranjang.MouseState = MaterialSkin.MouseState.HOVER;
            this.cardGridKeranjang.Name = "cardGridKeranjang";
            this.cardGridKeranjang.Padding = new System.Windows.Forms.Padding(12);
            this.cardGridKeranjang.Size = new System.Drawing.Size(1204, 491);
            this.cardGridKeranjang.TabIndex = 3;

            // dtpGridED
            this.dtpGridED.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.dtpGridED.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpGridED.Location = new System.Drawing.Point(0, 0);
            this.dtpGridED.Name = "dtpGridED";
            this.dtpGridED.Size = new System.Drawing.Size(200, 25);
            this.dtpGridED.TabIndex = 0;
            this.dtpGridED.Visible = false;

            // dgvKeranjang
            this.dgvKeranjang.BackgroundColor = System.Drawing.Color.White;
            this.dgvKeranjang.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvKeranjang.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvKeranjang.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvKeranjang.Location = new System.Drawing.Point(12, 12);
            this.dgvKeranjang.Name = "dgvKeranjang";
            this.dgvKeranjang.RowHeadersWidth = 51;
            this.dgvKeranjang.Size = new System.Drawing.Size(1180, 367);
            this.dgvKeranjang.TabIndex = 0;

            // pnlSummaryFooter
            this.pnlSummaryFooter.BackColor = System.Drawing.Color.FromArgb(248, 249, 250);
            this.pnlSummaryFooter.Controls.Add(this.lblGrandTotalTitle);
            this.pnlSummaryFooter.Controls.Add(this.lblGrandTotalValue);
            this.pnlSummaryFooter.Controls.Add(this.btnSimpanDraft);
            this.pnlSummaryFooter.Controls.Add(this.btnPostingFaktur);
            this.pnlSummaryFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSummaryFooter.Location = new System.Drawing.Point(12, 379);
            this.pnlSummaryFooter.Name = "pnlSummaryFooter";
            this.pnlSummaryFooter.Size = new System.Drawing.Size(1180, 100);
            this.pnlSummaryFooter.TabIndex = 1;

            // lblGrandTotalTitle
            this.lblGrandTotalTitle.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblGrandTotalTitle.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblGrandTotalTitle.Location = new System.Drawing.Point(15, 10);
            this.lblGrandTotalTitle.Name = "lblGrandTotalTitle";
            this.lblGrandTotalTitle.Size = new System.Drawing.Size(300, 25);
            this.lblGrandTotalTitle.TabIndex = 3;
            this.lblGrandTotalTitle.Text = "TOTAL NILAI TITIPAN";
            this.lblGrandTotalTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // lblGrandTotalValue
            this.lblGrandTotalValue.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblGrandTotalValue.Font = new System.Drawing.Font("Segoe UI", 28F, System.Drawing.FontStyle.Bold);
            this.lblGrandTotalValue.ForeColor = System.Drawing.Color.FromArgb(46, 204, 113);
            this.lblGrandTotalValue.Location = new System.Drawing.Point(15, 35);
            this.lblGrandTotalValue.Name = "lblGrandTotalValue";
            this.lblGrandTotalValue.Size = new System.Drawing.Size(450, 45);
            this.lblGrandTotalValue.TabIndex = 4;
            this.lblGrandTotalValue.Text = "Rp 0";
            this.lblGrandTotalValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // btnSimpanDraft
            this.btnSimpanDraft.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnSimpanDraft.AutoSize = false;
            this.btnSimpanDraft.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSimpanDraft.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnSimpanDraft.Depth = 0;
            this.btnSimpanDraft.HighEmphasis = true;
            this.btnSimpanDraft.Icon = null;
            this.btnSimpanDraft.Location = new System.Drawing.Point(825, 45);
            this.btnSimpanDraft.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnSimpanDraft.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnSimpanDraft.Name = "btnSimpanDraft";
            this.btnSimpanDraft.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnSimpanDraft.Size = new System.Drawing.Size(160, 40);
            this.btnSimpanDraft.TabIndex = 5;
            this.btnSimpanDraft.Text = "📝 SIMPAN DRAFT";
            this.btnSimpanDraft.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            this.btnSimpanDraft.UseAccentColor = false;

            // btnPostingFaktur
            this.btnPostingFaktur.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnPostingFaktur.AutoSize = false;
            this.btnPostingFaktur.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnPostingFaktur.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnPostingFaktur.Depth = 0;
            this.btnPostingFaktur.HighEmphasis = true;
            this.btnPostingFaktur.Icon = null;
            this.btnPostingFaktur.Location = new System.Drawing.Point(995, 45);
            this.btnPostingFaktur.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnPostingFaktur.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnPostingFaktur.Name = "btnPostingFaktur";
            this.btnPostingFaktur.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnPostingFaktur.Size = new System.Drawing.Size(170, 40);
            this.btnPostingFaktur.TabIndex = 6;
            this.btnPostingFaktur.Text = "💾 TERIMA BARANG";
            this.btnPostingFaktur.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnPostingFaktur.UseAccentColor = false;

            // cardHeaderFaktur
            this.cardHeaderFaktur.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.cardHeaderFaktur.Controls.Add(this.wrapNoFaktur);
            this.cardHeaderFaktur.Controls.Add(this.wrapTanggalFaktur);
            this.cardHeaderFaktur.Controls.Add(this.wrapSupplier);
            this.cardHeaderFaktur.Controls.Add(this.btnTambahSupplier);
            this.cardHeaderFaktur.Controls.Add(this.wrapCariObat);
            this.cardHeaderFaktur.Controls.Add(this.btnCariObatF1);
            this.cardHeaderFaktur.Depth = 0;
            this.cardHeaderFaktur.Dock = System.Windows.Forms.DockStyle.Top;
            this.cardHeaderFaktur.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.cardHeaderFaktur.Location = new System.Drawing.Point(20, 70);
            this.cardHeaderFaktur.Margin = new System.Windows.Forms.Padding(14);
            this.cardHeaderFaktur.MouseState = MaterialSkin.MouseState.HOVER;
            this.cardHeaderFaktur.Name = "cardHeaderFaktur";
            this.cardHeaderFaktur.Padding = new System.Windows.Forms.Padding(14);
            this.cardHeaderFaktur.Size = new System.Drawing.Size(1204, 140);
            this.cardHeaderFaktur.TabIndex = 1;

            // wrapNoFaktur
            this.wrapNoFaktur.Controls.Add(this.pnlBorderNoFaktur);
            this.wrapNoFaktur.Controls.Add(this.lblNoFaktur);
            this.wrapNoFaktur.Location = new System.Drawing.Point(15, 10);
            this.wrapNoFaktur.Name = "wrapNoFaktur";
            this.wrapNoFaktur.Size = new System.Drawing.Size(160, 60);
            this.wrapNoFaktur.TabIndex = 0;

            // pnlBorderNoFaktur
            this.pnlBorderNoFaktur.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlBorderNoFaktur.BackColor = System.Drawing.Color.White;
            this.pnlBorderNoFaktur.Controls.Add(this.txtNoFaktur);
            this.pnlBorderNoFaktur.Location = new System.Drawing.Point(0, 22);
            this.pnlBorderNoFaktur.Name = "pnlBorderNoFaktur";
            this.pnlBorderNoFaktur.Size = new System.Drawing.Size(160, 36);
            this.pnlBorderNoFaktur.TabIndex = 1;

            // txtNoFaktur
            this.txtNoFaktur.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtNoFaktur.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNoFaktur.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.txtNoFaktur.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtNoFaktur.Location = new System.Drawing.Point(10, 8);
            this.txtNoFaktur.Name = "txtNoFaktur";
            this.txtNoFaktur.Size = new System.Drawing.Size(140, 19);
            this.txtNoFaktur.TabIndex = 0;

            // lblNoFaktur
            this.lblNoFaktur.AutoSize = true;
            this.lblNoFaktur.Font = new System.Drawing.Font("Segoe UI Semibold", 8.5F, System.Drawing.FontStyle.Bold);
            this.lblNoFaktur.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblNoFaktur.Location = new System.Drawing.Point(0, 0);
            this.lblNoFaktur.Name = "lblNoFaktur";
            this.lblNoFaktur.Size = new System.Drawing.Size(96, 15);
            this.lblNoFaktur.TabIndex = 0;
            this.lblNoFaktur.Text = "No Bukti Titip (*)";

            // wrapTanggalFaktur
            this.wrapTanggalFaktur.Controls.Add(this.pnlBorderTanggalFaktur);
            this.wrapTanggalFaktur.Controls.Add(this.lblTglFaktur);
            this.wrapTanggalFaktur.Location = new System.Drawing.Point(185, 10);
            this.wrapTanggalFaktur.Name = "wrapTanggalFaktur";
            this.wrapTanggalFaktur.Size = new System.Drawing.Size(140, 60);
            this.wrapTanggalFaktur.TabIndex = 1;

            // pnlBorderTanggalFaktur
            this.pnlBorderTanggalFaktur.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlBorderTanggalFaktur.BackColor = System.Drawing.Color.White;
            this.pnlBorderTanggalFaktur.Controls.Add(this.dtpTanggalFaktur);
            this.pnlBorderTanggalFaktur.Location = new System.Drawing.Point(0, 22);
            this.pnlBorderTanggalFaktur.Name = "pnlBorderTanggalFaktur";
            this.pnlBorderTanggalFaktur.Size = new System.Drawing.Size(140, 36);
            this.pnlBorderTanggalFaktur.TabIndex = 1;

            // dtpTanggalFaktur
            this.dtpTanggalFaktur.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.dtpTanggalFaktur.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.dtpTanggalFaktur.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTanggalFaktur.Location = new System.Drawing.Point(8, 4);
            this.dtpTanggalFaktur.Name = "dtpTanggalFaktur";
            this.dtpTanggalFaktur.Size = new System.Drawing.Size(124, 26);
            this.dtpTanggalFaktur.TabIndex = 0;

            // lblTglFaktur
            this.lblTglFaktur.AutoSize = true;
            this.lblTglFaktur.Font = new System.Drawing.Font("Segoe UI Semibold", 8.5F, System.Drawing.FontStyle.Bold);
            this.lblTglFaktur.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblTglFaktur.Location = new System.Drawing.Point(0, 0);
            this.lblTglFaktur.Name = "lblTglFaktur";
            this.lblTglFaktur.Size = new System.Drawing.Size(88, 15);
            this.lblTglFaktur.TabIndex = 0;
            this.lblTglFaktur.Text = "Tanggal Terima";

            // wrapSupplier
            this.wrapSupplier.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.wrapSupplier.Controls.Add(this.pnlBorderSupplier);
            this.wrapSupplier.Controls.Add(this.lblSupplierTitle);
            this.wrapSupplier.Location = new System.Drawing.Point(335, 10);
            this.wrapSupplier.Name = "wrapSupplier";
            this.wrapSupplier.Size = new System.Drawing.Size(790, 60);
            this.wrapSupplier.TabIndex = 2;

            // pnlBorderSupplier
            this.pnlBorderSupplier.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlBorderSupplier.BackColor = System.Drawing.Color.White;
            this.pnlBorderSupplier.Controls.Add(this.cmbSupplier);
            this.pnlBorderSupplier.Location = new System.Drawing.Point(0, 22);
            this.pnlBorderSupplier.Name = "pnlBorderSupplier";
            this.pnlBorderSupplier.Size = new System.Drawing.Size(790, 36);
            this.pnlBorderSupplier.TabIndex = 1;

            // cmbSupplier
            this.cmbSupplier.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cmbSupplier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSupplier.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbSupplier.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cmbSupplier.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.cmbSupplier.Location = new System.Drawing.Point(8, 4);
            this.cmbSupplier.Name = "cmbSupplier";
            this.cmbSupplier.Size = new System.Drawing.Size(774, 27);
            this.cmbSupplier.TabIndex = 0;

            // lblSupplierTitle
            this.lblSupplierTitle.AutoSize = true;
            this.lblSupplierTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 8.5F, System.Drawing.FontStyle.Bold);
            this.lblSupplierTitle.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblSupplierTitle.Location = new System.Drawing.Point(0, 0);
            this.lblSupplierTitle.Name = "lblSupplierTitle";
            this.lblSupplierTitle.Size = new System.Drawing.Size(141, 15);
            this.lblSupplierTitle.TabIndex = 0;
            this.lblSupplierTitle.Text = "Pilih Supplier / Penitip (*)";

            // btnTambahSupplier
            this.btnTambahSupplier.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnTambahSupplier.AutoSize = false;
            this.btnTambahSupplier.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnTambahSupplier.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnTambahSupplier.Depth = 0;
            this.btnTambahSupplier.HighEmphasis = true;
            this.btnTambahSupplier.Icon = null;
            this.btnTambahSupplier.Location = new System.Drawing.Point(1135, 32);
            this.btnTambahSupplier.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnTambahSupplier.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnTambahSupplier.Name = "btnTambahSupplier";
            this.btnTambahSupplier.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnTambahSupplier.Size = new System.Drawing.Size(40, 36);
            this.btnTambahSupplier.TabIndex = 3;
            this.btnTambahSupplier.Text = "+";
            this.btnTambahSupplier.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            this.btnTambahSupplier.UseAccentColor = false;

            // wrapCariObat
            this.wrapCariObat.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.wrapCariObat.Controls.Add(this.pnlBorderCariObat);
            this.wrapCariObat.Controls.Add(this.lblCariObat);
            this.wrapCariObat.Location = new System.Drawing.Point(15, 75);
            this.wrapCariObat.Name = "wrapCariObat";
            this.wrapCariObat.Size = new System.Drawing.Size(1110, 60);
            this.wrapCariObat.TabIndex = 5;

            // pnlBorderCariObat
            this.pnlBorderCariObat.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pnlBorderCariObat.BackColor = System.Drawing.Color.White;
            this.pnlBorderCariObat.Controls.Add(this.txtCariObat);
            this.pnlBorderCariObat.Location = new System.Drawing.Point(0, 22);
            this.pnlBorderCariObat.Name = "pnlBorderCariObat";
            this.pnlBorderCariObat.Size = new System.Drawing.Size(1110, 36);
            this.pnlBorderCariObat.TabIndex = 1;

            // txtCariObat
            this.txtCariObat.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtCariObat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCariObat.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.txtCariObat.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtCariObat.Location = new System.Drawing.Point(10, 8);
            this.txtCariObat.Name = "txtCariObat";
            this.txtCariObat.Size = new System.Drawing.Size(1090, 19);
            this.txtCariObat.TabIndex = 0;

            // lblCariObat
            this.lblCariObat.AutoSize = true;
            this.lblCariObat.Font = new System.Drawing.Font("Segoe UI Semibold", 8.5F, System.Drawing.FontStyle.Bold);
            this.lblCariObat.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblCariObat.Location = new System.Drawing.Point(0, 0);
            this.lblCariObat.Name = "lblCariObat";
            this.lblCariObat.Size = new System.Drawing.Size(202, 15);
            this.lblCariObat.TabIndex = 0;
            this.lblCariObat.Text = "Scan Barcode / Nama Barang Titipan";

            // btnCariObatF1
            this.btnCariObatF1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnCariObatF1.AutoSize = false;
            this.btnCariObatF1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCariObatF1.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnCariObatF1.Depth = 0;
            this.btnCariObatF1.HighEmphasis = true;
            this.btnCariObatF1.Icon = null;
            this.btnCariObatF1.Location = new System.Drawing.Point(1135, 97);
            this.btnCariObatF1.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnCariObatF1.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnCariObatF1.Name = "btnCariObatF1";
            this.btnCariObatF1.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnCariObatF1.Size = new System.Drawing.Size(40, 36);
            this.btnCariObatF1.TabIndex = 6;
            this.btnCariObatF1.Text = "🔍 F1";
            this.btnCariObatF1.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnCariObatF1.UseAccentColor = false;

            // tableLayoutPanelEntryHeader
            this.tableLayoutPanelEntryHeader.ColumnCount = 3;
            this.tableLayoutPanelEntryHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 400F));
            this.tableLayoutPanelEntryHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelEntryHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanelEntryHeader.Controls.Add(this.lblTitleEntry, 0, 0);
            this.tableLayoutPanelEntryHeader.Controls.Add(this.pnlEntrySpacer, 1, 0);
            this.tableLayoutPanelEntryHeader.Controls.Add(this.pnlEntryButtonWrap, 2, 0);
            this.tableLayoutPanelEntryHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelEntryHeader.Location = new System.Drawing.Point(20, 20);
            this.tableLayoutPanelEntryHeader.Name = "tableLayoutPanelEntryHeader";
            this.tableLayoutPanelEntryHeader.RowCount = 1;
            this.tableLayoutPanelEntryHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelEntryHeader.Size = new System.Drawing.Size(1204, 50);
            this.tableLayoutPanelEntryHeader.TabIndex = 0;

            // lblTitleEntry
            this.lblTitleEntry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitleEntry.Font = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold);
            this.lblTitleEntry.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.lblTitleEntry.Location = new System.Drawing.Point(3, 0);
            this.lblTitleEntry.Name = "lblTitleEntry";
            this.lblTitleEntry.Size = new System.Drawing.Size(394, 50);
            this.lblTitleEntry.TabIndex = 0;
            this.lblTitleEntry.Text = "         Entry Penerimaan Konsinyasi";
            this.lblTitleEntry.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // pnlEntrySpacer
            this.pnlEntrySpacer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEntrySpacer.Location = new System.Drawing.Point(403, 3);
            this.pnlEntrySpacer.Name = "pnlEntrySpacer";
            this.pnlEntrySpacer.Size = new System.Drawing.Size(648, 44);
            this.pnlEntrySpacer.TabIndex = 1;

            // pnlEntryButtonWrap
            this.pnlEntryButtonWrap.Controls.Add(this.btnKembaliRiwayat);
            this.pnlEntryButtonWrap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlEntryButtonWrap.Location = new System.Drawing.Point(1057, 3);
            this.pnlEntryButtonWrap.Name = "pnlEntryButtonWrap";
            this.pnlEntryButtonWrap.Size = new System.Drawing.Size(144, 44);
            this.pnlEntryButtonWrap.TabIndex = 2;

            // btnKembaliRiwayat
            this.btnKembaliRiwayat.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnKembaliRiwayat.AutoSize = false;
            this.btnKembaliRiwayat.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnKembaliRiwayat.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnKembaliRiwayat.Depth = 0;
            this.btnKembaliRiwayat.HighEmphasis = true;
            this.btnKembaliRiwayat.Icon = null;
            this.btnKembaliRiwayat.Location = new System.Drawing.Point(14, 2);
            this.btnKembaliRiwayat.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnKembaliRiwayat.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnKembaliRiwayat.Name = "btnKembaliRiwayat";
            this.btnKembaliRiwayat.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnKembaliRiwayat.Size = new System.Drawing.Size(120, 40);
            this.btnKembaliRiwayat.TabIndex = 0;
            this.btnKembaliRiwayat.Text = "🔙 KEMBALI";
            this.btnKembaliRiwayat.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            this.btnKembaliRiwayat.UseAccentColor = false;

            // Frm_Konsinyasi
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1250, 788);
            this.Controls.Add(this.pnlMainBackground);
            this.Name = "Frm_Konsinyasi";
            this.Text = "Penerimaan Konsinyasi (Titipan)";
            this.pnlMainBackground.ResumeLayout(false);
            this.pnlRiwayat.ResumeLayout(false);
            this.cardGridRiwayat.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRiwayat)).EndInit();
            this.pnlRiwayatSubHeader.ResumeLayout(false);
            this.pnlWrapCariRiwayat.ResumeLayout(false);
            this.pnlBorderCariRiwayat.ResumeLayout(false);
            this.pnlBorderCariRiwayat.PerformLayout();
            this.pnlButtonWrapRiwayat.ResumeLayout(false);
            this.tableLayoutPanelRiwayatHeader.ResumeLayout(false);
            this.pnlFilterDate.ResumeLayout(false);
            this.pnlFilterDate.PerformLayout();
            this.pnlInputFaktur.ResumeLayout(false);
            this.cardGridKeranjang.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvKeranjang)).EndInit();
            this.pnlSummaryFooter.ResumeLayout(false);
            this.cardHeaderFaktur.ResumeLayout(false);
            this.wrapNoFaktur.ResumeLayout(false);
            this.wrapNoFaktur.PerformLayout();
            this.pnlBorderNoFaktur.ResumeLayout(false);
            this.pnlBorderNoFaktur.PerformLayout();
            this.wrapTanggalFaktur.ResumeLayout(false);
            this.wrapTanggalFaktur.PerformLayout();
            this.pnlBorderTanggalFaktur.ResumeLayout(false);
            this.wrapSupplier.ResumeLayout(false);
            this.wrapSupplier.PerformLayout();
            this.pnlBorderSupplier.ResumeLayout(false);
            this.wrapCariObat.ResumeLayout(false);
            this.wrapCariObat.PerformLayout();
            this.pnlBorderCariObat.ResumeLayout(false);
            this.pnlBorderCariObat.PerformLayout();
            this.tableLayoutPanelEntryHeader.ResumeLayout(false);
            this.pnlEntryButtonWrap.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Stays null in the code shown here, so Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlMainBackground;
        private System.Windows.Forms.Panel pnlRiwayat;
        private System.Windows.Forms.Label lblTitleRiwayat;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelRiwayatHeader;
        private System.Windows.Forms.Panel pnlFilterDate;
        private System.Windows.Forms.DateTimePicker dtpFilterAwal;
        private System.Windows.Forms.Label lblSampai;
        private System.Windows.Forms.DateTimePicker dtpFilterAkhir;
        private MaterialSkin.Controls.MaterialButton btnFilterRiwayat;
        private System.Windows.Forms.Panel pnlRiwayatSubHeader;
        private System.Windows.Forms.Panel pnlWrapCariRiwayat;
        private System.Windows.Forms.Panel pnlBorderCariRiwayat;
        private System.Windows.Forms.TextBox txtCariRiwayat;
        private System.Windows.Forms.Panel pnlButtonWrapRiwayat;
        private MaterialSkin.Controls.MaterialButton btnTambahFaktur;
        private MaterialSkin.Controls.MaterialCard cardGridRiwayat;
        private System.Windows.Forms.DataGridView dgvRiwayat;
        private System.Windows.Forms.Panel pnlInputFaktur;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelEntryHeader;
        private System.Windows.Forms.Label lblTitleEntry;
        private System.Windows.Forms.Panel pnlEntrySpacer;
        private System.Windows.Forms.Panel pnlEntryButtonWrap;
        private MaterialSkin.Controls.MaterialButton btnKembaliRiwayat;
        private MaterialSkin.Controls.MaterialCard cardHeaderFaktur;
        private System.Windows.Forms.Panel wrapNoFaktur;
        private System.Windows.Forms.Label lblNoFaktur;
        private System.Windows.Forms.Panel pnlBorderNoFaktur;
        private System.Windows.Forms.TextBox txtNoFaktur;
        private System.Windows.Forms.Panel wrapTanggalFaktur;
        private System.Windows.Forms.Label lblTglFaktur;
        private System.Windows.Forms.Panel pnlBorderTanggalFaktur;
        private System.Windows.Forms.DateTimePicker dtpTanggalFaktur;
        private System.Windows.Forms.Panel wrapSupplier;
        private System.Windows.Forms.Label lblSupplierTitle;
        private System.Windows.Forms.Panel pnlBorderSupplier;
        private System.Windows.Forms.ComboBox cmbSupplier;
        private MaterialSkin.Controls.MaterialButton btnTambahSupplier;
        private System.Windows.Forms.Panel wrapCariObat;
        private System.Windows.Forms.Label lblCariObat;
        private System.Windows.Forms.Panel pnlBorderCariObat;
        private System.Windows.Forms.TextBox txtCariObat;
        private MaterialSkin.Controls.MaterialButton btnCariObatF1;
        private MaterialSkin.Controls.MaterialCard cardGridKeranjang;
        private System.Windows.Forms.DataGridView dgvKeranjang;
        /// <summary>
        /// Shares cardGridKeranjang as parent with dgvKeranjang. DgvKeranjang_CellClick relies on
        /// this when it turns a cell rectangle into the picker's location by adding the grid's Left
        /// and Top.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpGridED;
        private System.Windows.Forms.Panel pnlSummaryFooter;
        private System.Windows.Forms.Label lblGrandTotalTitle;
        /// <summary>
        /// Written only by HitungUlangTotal, as "Rp" followed by the rounded N0 total of the cart's
        /// Netto cells.
        /// </summary>
        private System.Windows.Forms.Label lblGrandTotalValue;
        private MaterialSkin.Controls.MaterialButton btnSimpanDraft;
        private MaterialSkin.Controls.MaterialButton btnPostingFaktur;
    }
}
