/*
 * Runs the purchase invoice screen, which has two panels: a history grid of saved invoices and an
 * entry panel for creating, editing or viewing one invoice, shown one at a time. The constructor
 * wires every event. The discount and other-cost boxes accept only digits and are reformatted with
 * thousand separators. Choosing KREDIT as the payment method shows the term controls, and each
 * term preset sets the due date. The save buttons route to one save routine with status DRAFT or
 * POSTED. On load the form styles the panels and grids, loads the combo boxes, reads the active
 * tax rate and fills the history for the current month. History rows carry painted print, edit and
 * view buttons, and clicking one opens that invoice.
 */
using MaterialSkin.Controls;
using Npgsql;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using GalsaNo.Helpers;
using System.Globalization;
using ClosedXML.Excel;

namespace GalsaNo
{
    public partial class Frm_Pembelian_Baru : MaterialForm
    {
        private long editFakturID = 0; // Menyimpan ID jika sedang dalam mode edit/ubah
        /// <summary>
        /// Set only by AturModeInput. True while an invoice is open for viewing and none of its
        /// inputs can change.
        /// </summary>
        private bool isViewMode = false;
        private long printFakturID = 0;
        private IContainer components;
        private Panel pnlMainBackground;
        private Panel pnlRiwayat;
        private Label lblTitleRiwayat;
        private TableLayoutPanel tlpRiwayatControls;
        private Panel pnlFilterDate;
        private DateTimePicker dtpFilterAwal;
        private Label lblSampai;
        private DateTimePicker dtpFilterAkhir;
        private MaterialButton btnFilterRiwayat;
        private Panel pnlRiwayatSubHeader;
        private Panel pnlWrapCariRiwayat;
        private Panel pnlBorderCariRiwayat;
        private TextBox txtCariRiwayat;
        private Panel pnlButtonWrapRiwayat;
        private MaterialButton btnTambahFaktur;
        private MaterialCard cardGridRiwayat;
        private DataGridView dgvRiwayat;
        private TableLayoutPanel tableLayoutPanelRiwayatHeader;
        private Panel pnlInputFaktur;
        private TableLayoutPanel tableLayoutPanelEntryHeader;
        private Label lblTitleEntry;
        private Panel pnlEntrySpacer;
        private Panel pnlEntryButtonWrap;
        private MaterialButton btnKembaliRiwayat;
        private MaterialCard cardHeaderFaktur;
        private Panel wrapNoFaktur;
        private Label lblNoFaktur;
        private Panel pnlBorderNoFaktur;
        private TextBox txtNoFaktur;
        private Panel wrapTanggalFaktur;
        private Label lblTglFaktur;
        private Panel pnlBorderTanggalFaktur;
        private DateTimePicker dtpTanggalFaktur;
        private Panel wrapSupplier;
        private Label lblSupplierTitle;
        private Panel pnlBorderSupplier;
        private ComboBox cmbSupplier;
        private MaterialButton btnTambahSupplier;
        private Panel wrapMetodeBayar;
        private Label lblMetodeBayar;
        private Panel pnlBorderMetodeBayar;
        private ComboBox cmbMetodeBayar;
        private Panel wrapLamaTempo;
        private Label lblLamaTempo;
        private Panel pnlBorderLamaTempo;
        private ComboBox cmbLamaTempo;
        private Panel pnlTglTempo;
        private Label lblTglTempo;
        private Panel pnlBorderTglTempo;
        private DateTimePicker dtpTanggalTempo;
        private Panel wrapCariObat;
        private Label lblCariObat;
        private Panel pnlBorderCariObat;
        private TextBox txtCariObat;
        private MaterialButton btnCariObatF1;
        private Panel wrapNoPajak;
        private Label lblNoPajak;
        private Panel pnlBorderNoPajak;
        private TextBox txtNoPajak;
        private MaterialCard cardGridKeranjang;
        private DataGridView dgvKeranjang;
        private DateTimePicker dtpGridED;
        private Panel pnlSummaryFooter;
        private Panel wrapDiskonGlobal;
        private Label lblDiskonGlobal;
        private Panel pnlBorderDiskonGlobal;
        private TextBox txtDiskonGlobal;
        private Panel wrapLainLain;
        private Label lblLainLain;
        private Panel pnlBorderLainLain;
        private TextBox txtLainLain;
        private Label lblTotalPPN;
        private Label lblGrandTotalTitle;
        private Label lblGrandTotalValue;
        private MaterialButton btnSimpanDraft;
        private MaterialButton btnPostingFaktur;

        // =============================================================
        // FUNGSI MENGATUR TAMPILAN INPUT (READ-ONLY MODE)
        // =============================================================
        private void AturModeInput(bool readOnly)
        {
            // Single switch between view and entry. Passing true disables every header, search and
            // footer input, hides both save buttons, makes the cart grid read-only and hides its
            // HAPUS column. Passing false undoes all of this. Callers switch the mode before
            // filling the form: see the new-invoice button and the EDIT click handler.
            isViewMode = readOnly;

            // Sembunyikan tombol Simpan/Posting jika mode hanya lihat detail
            btnSimpanDraft.Visible = !readOnly;
            btnPostingFaktur.Visible = !readOnly;

            // Matikan kemampuan klik/ketik pada Header Baku
            txtNoFaktur.Enabled = !readOnly;
            txtNoPajak.Enabled = !readOnly;
            cmbSupplier.Enabled = !readOnly;
            btnTambahSupplier.Enabled = !readOnly;
            cmbMetodeBayar.Enabled = !readOnly;
            cmbLamaTempo.Enabled = !readOnly;
            dtpTanggalFaktur.Enabled = !readOnly;
            dtpTanggalTempo.Enabled = !readOnly;

            // Matikan kolom Pencarian Obat & Footer Inputs
            txtCariObat.Enabled = !readOnly;
            btnCariObatF1.Enabled = !readOnly;
            txtDiskonGlobal.Enabled = !readOnly;
            txtLainLain.Enabled = !readOnly;

            // Matikan kemampuan edit di dalam tabel keranjang barang
            dgvKeranjang.ReadOnly = readOnly;

            // Sembunyikan kolom tombol hapus (🗑) di tabel keranjang jika dalam mode view
            if (dgvKeranjang.Columns.Contains("HAPUS"))
            {
                // The lookup by name is guarded, so calling this while the cart grid has no HAPUS
                // column does nothing instead of throwing.
                dgvKeranjang.Columns["HAPUS"].Visible = !readOnly;
            }
        }

        /// <summary>
        /// Tax percentage used until InisialisasiDatabasePenunjang finds an active row in
        /// SettingPajak. If that query finds nothing or fails, 11 stays in effect.
        /// </summary>
        private double currentPPNRate = 11.0; // Fallback standar apotek modern
        private string currentRefPO = "";
        public Frm_Pembelian_Baru()
        {
            // Must run first, because every line below attaches handlers to or changes controls
            // that this call creates.
            InitializeComponent();
            this.FormStyle = FormStyles.StatusAndActionBar_None;
            this.Padding = new Padding(0);
            this.KeyPreview = true; // WAJIB DIAKTIFKAN AGAR KEYDOWN FORM BISA MENANGKAP F1

            // The header colouring is applied again each time the form becomes visible or is
            // activated, not only once.
            this.VisibleChanged += (s, e) => { if (this.Visible) { KunciWarnaHeader(); } };
            this.Activated += (s, e) => { KunciWarnaHeader(); };
            // Setup event handling untuk kalkulasi angka
            foreach (var txt in new[] { txtDiskonGlobal, txtLainLain })
            {
                // On focus the thousand separators are stripped so the operator edits raw digits.
                // For example, "1,500" becomes "1500", and an empty box becomes "0".
                txt.GotFocus += (s, e) =>
                {
                    var tb = s as TextBox;
                    if (tb != null)
                    {
                        // Keeping only digits also removes any decimal separator, so these amounts
                        // are always whole numbers.
                        string raw = new string(tb.Text.Where(char.IsDigit).ToArray());
                        tb.Text = string.IsNullOrEmpty(raw) ? "0" : raw;
                    }
                };

                txt.Click += (s, e) =>
                {
                    var tb = s as TextBox;
                    tb?.SelectAll();    // Blok semua angka saat di-klik, jadi operator bisa langsung mengetik nominal baru tanpa hapus manual
                };

                txt.LostFocus += (s, e) =>
                {
                    var tb = s as TextBox;
                    if (tb != null)
                    {
                        string raw = new string(tb.Text.Where(char.IsDigit).ToArray());
                        // On leaving, the digits are formatted with N0 in the invariant culture,
                        // so "1500" becomes "1,500" whatever the machine's locale is. The totals
                        // are then recalculated with the formatted text.
                        tb.Text = string.IsNullOrEmpty(raw) ? "0" : double.Parse(raw).ToString("N0", System.Globalization.CultureInfo.InvariantCulture);
                    }
                    HitungUlangTotal();
                };

                txt.KeyPress += (s, e) =>
                {
                    // Blokir huruf dan simbol selain angka, kecualikan tombol kontrol (Backspace, Enter, Tab)
                    if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                    {
                        // Only typed characters pass through this filter. Other text that reaches
                        // the box is cleaned by the digit stripping in the focus handlers above.
                        e.Handled = true;
                    }
                };
                // This runs before the TextChanged handlers below are attached, so setting the
                // starting "0" does not trigger a total recalculation during construction.
                txt.Text = "0";
            }

            // Hitung otomatis tiap tulisan berubah
            txtDiskonGlobal.TextChanged += (s, e) => HitungUlangTotal();
            // The total also follows each keystroke. The reformatting on LostFocus changes the
            // text, so it recalculates again through this handler as well as through its own
            // explicit call.
            txtLainLain.TextChanged += (s, e) => HitungUlangTotal();
            cmbMetodeBayar.SelectedIndexChanged += (s, e) =>
            {
                // The comparison uses the exact text "KREDIT". When credit is chosen with no term
                // selected, index 0 ("1 Bulan") is picked, and that runs the term handler, which
                // sets the due date.
                bool isKredit = (cmbMetodeBayar.Text == "KREDIT");

                // Tampilkan panel Termin Tempo hanya jika pilih KREDIT
                wrapLamaTempo.Visible = isKredit;
                // The due-date row appears only for credit with a bounded term. "Tanpa Batasan"
                // keeps it hidden.
                pnlTglTempo.Visible = (isKredit && cmbLamaTempo.Text != "Tanpa Batasan");

                // Pasang default kalau baru ganti ke kredit
                if (isKredit && cmbLamaTempo.SelectedIndex == -1) cmbLamaTempo.SelectedIndex = 0;
            };

            cmbLamaTempo.Items.Clear();
            // The order matters: index 0 is the default term chosen by the payment-method handler
            // above.
            cmbLamaTempo.Items.AddRange(new object[] { "1 Bulan", "3 Bulan", "6 Bulan", "Tanpa Batasan", "Custom" });

            cmbLamaTempo.SelectedIndexChanged += (s, e) =>
            {
                // Preset terms count from the current clock, not from the invoice date. For
                // example, choosing "3 Bulan" sets the due date three months after today, at the
                // same time of day.
                string pilihan = cmbLamaTempo.Text;

                // Any term change while the payment method is not KREDIT just keeps the due date
                // hidden.
                if (cmbMetodeBayar.Text != "KREDIT")
                {
                    pnlTglTempo.Visible = false;
                    return;
                }

                if (pilihan == "1 Bulan")
                {
                    pnlTglTempo.Visible = true;
                    // Otomatis tambah 1 bulan dari hari ini
                    dtpTanggalTempo.Value = DateTime.Now.AddMonths(1);
                }
                else if (pilihan == "3 Bulan")
                {
                    pnlTglTempo.Visible = true;
                    dtpTanggalTempo.Value = DateTime.Now.AddMonths(3);
                }
                else if (pilihan == "6 Bulan")
                {
                    pnlTglTempo.Visible = true;
                    dtpTanggalTempo.Value = DateTime.Now.AddMonths(6);
                }
                else if (pilihan == "Tanpa Batasan")
                {
                    pnlTglTempo.Visible = false; // Sembunyikan tanggal jika termin bebas single payment
                }
                else if (pilihan == "Custom")
                {
                    pnlTglTempo.Visible = true; // Biarkan user timpa manual di DateTimePicker
                }
            };
            // Starts a new invoice. Cancel leaves the screen untouched. No opens a blank entry
            // panel. Yes first shows the PO picker, and the entry panel opens only if PopUpPilihPO
            // returns true.
            btnTambahFaktur.Click += (s, e) =>
            {
                // Tanya operator: Mau tarik data dari PO yang sudah dibuat atau tidak?
                var confirm = MessageBox.Show("Apakah Anda ingin menarik data dari Surat Pesanan (PO) yang sudah dibuat sebelumnya?",
                                              "Tarik Data PO?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (confirm == DialogResult.Cancel) return;

                // Layout is suspended so that the mode change, reset and panel swap are laid out
                // in one pass. Every path after this point reaches the ResumeLayout at the end.
                this.SuspendLayout();
                // Inputs are unlocked first, in case a read-only view was open last, and then
                // cleared, before any PO data is pulled in.
                AturModeInput(false);
                ResetFormFaktur();

                // Defaults to true, so answering No goes straight to the empty entry panel.
                bool popupSukses = true;
                if (confirm == DialogResult.Yes)
                {
                    popupSukses = PopUpPilihPO(); // Cukup panggil fungsi ini saja! Satu Layar, Satu Klik Ceklis
                }

                if (popupSukses)
                {
                    pnlRiwayat.Visible = false;
                    pnlInputFaktur.Visible = true;

                    if (this.TopLevelControl != null)
                    {
                        // A control named pnlSidebar is searched for through the whole top-level
                        // window, including nested controls. It is hidden while entry is open and
                        // shown again by the back button. If no such control is found, nothing
                        // happens.
                        var sidebar = this.TopLevelControl.Controls.Find("pnlSidebar", true);
                        if (sidebar.Length > 0) sidebar[0].Visible = false;
                    }

                    // Paksa gambar ulang combobox supplier
                    if (cmbSupplier != null) cmbSupplier.Refresh();
                }

                this.ResumeLayout(true);
            };
            btnKembaliRiwayat.Click += (s, e) =>
            {
                this.SuspendLayout();
                pnlInputFaktur.Visible = false;
                pnlRiwayat.Visible = true;
                // Reloading on return makes any invoice saved or changed in the entry panel appear
                // in the history.
                LoadRiwayatFaktur();
                if (this.TopLevelControl != null) { var sidebar = this.TopLevelControl.Controls.Find("pnlSidebar", true); if (sidebar.Length > 0) sidebar[0].Visible = true; }
                this.ResumeLayout(true);
            };

            // Listener F1 di level form saat panel input faktur terbuka
            this.KeyDown += (s, e) =>
            {
                // This works because KeyPreview is on: F1 reaches the form even when a child
                // control has focus. It acts only while the entry panel is showing.
                if (e.KeyCode == Keys.F1 && pnlInputFaktur.Visible)
                {
                    e.Handled = true;
                    TampilkanPopupPencarianObat("");
                }
            };

            // Cari Barang saat scan barcode tekan Enter
            txtCariObat.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    e.Handled = true;
                    // Suppressing the key press keeps the Enter from reaching the text box. The
                    // trimmed text is then looked up as a barcode.
                    e.SuppressKeyPress = true;
                    CariObatByBarcode(txtCariObat.Text.Trim());
                }
            };

            btnCariObatF1.Click += (s, e) => TampilkanPopupPencarianObat("");
            // The table and column names are passed so the shared helper knows where to add the
            // new supplier and which combo box to update.
            btnTambahSupplier.Click += (s, e) => TambahKeComboBox("Suppliers", "Nama_Supplier", cmbSupplier);
            // Draft and posting share one save routine. Only the status string passed in differs.
            btnSimpanDraft.Click += (s, e) => ProsesSimpanFaktur("DRAFT");
            btnPostingFaktur.Click += (s, e) => ProsesSimpanFaktur("POSTED");
            btnFilterRiwayat.Click += (s, e) => LoadRiwayatFaktur();
            // The history is reloaded on every text change, so the search filters as the operator
            // types.
            txtCariRiwayat.TextChanged += (s, e) => LoadRiwayatFaktur();
            // Setup that needs the database or the final control sizes is left to the Load event.
            this.Load += Frm_Pembelian_Baru_Load;

            // The placeholder is real text shown in gray. Focus clears it only when the box holds
            // exactly this string, and leaving an empty box puts it back.
            txtCariRiwayat.Text = "🔍 Cari No Faktur / Supplier...";
            txtCariRiwayat.ForeColor = Color.Gray;
            txtCariRiwayat.GotFocus += (s, e) =>
            {
                if (txtCariRiwayat.Text == "🔍 Cari No Faktur / Supplier...")
                {
                    txtCariRiwayat.Text = "";
                    txtCariRiwayat.ForeColor = Color.FromArgb(31, 41, 55);
                }
            };
            txtCariRiwayat.LostFocus += (s, e) =>
            {
                if (string.IsNullOrWhiteSpace(txtCariRiwayat.Text))
                {
                    txtCariRiwayat.Text = "🔍 Cari No Faktur / Supplier...";
                    txtCariRiwayat.ForeColor = Color.Gray;
                }
            };
            // Simpan otomatis tanggal ED setiap kali user klik tanggal baru / lepas fokus dari kalender
            dtpGridED.CloseUp += (s, e) => SimpanTanggalED();
            dtpGridED.Leave += (s, e) => SimpanTanggalED();

            // Tambahkan label referensi PO di header entri faktur
            Label lblPoBadge = new Label
            {
                Name = "lblRefPO",
                AutoSize = true,
                Font = new Font("Segoe UI", 11.5f, FontStyle.Bold | FontStyle.Italic),
                ForeColor = Color.FromArgb(100, 116, 139),
                Dock = DockStyle.Left,
                TextAlign = ContentAlignment.MiddleLeft
            };
            // The badge is found later by its name, lblRefPO. Docked left inside the spacer panel,
            // it sits at the start of the entry header.
            pnlEntrySpacer.Controls.Add(lblPoBadge);
        }
        // Fungsi auto-upgrade tabel pembelian dan baca setting pajak aktif
        private void InisialisasiDatabasePenunjang()
        {
            // The ALTER uses IF NOT EXISTS, so running it on every load adds Ref_PO once and is
            // harmless afterwards. The empty catch lets the form open even if the database call
            // fails, in which case the tax rate stays at its fallback.
            try
            {
                // Upgrade tabel Purchases utama apotek asli
                DatabaseHelper.ExecuteNonQuery(@"
            ALTER TABLE Purchases ADD COLUMN IF NOT EXISTS Ref_PO VARCHAR(100);", null);

                // Tarik setting PPN aktif saat ini dari database
                DataTable dtPajak = DatabaseHelper.ExecuteQuery("SELECT Persentase FROM SettingPajak WHERE Is_Active = 1 LIMIT 1", null);
                // LIMIT 1 takes a single active row, and only its first column, the percentage, is
                // read.
                if (dtPajak.Rows.Count > 0) currentPPNRate = Convert.ToDouble(dtPajak.Rows[0][0]);
            }
            catch { }
        }

        // =============================================================
        // LOAD FORM & SINKRONISASI DATABASE
        // =============================================================
        private void Frm_Pembelian_Baru_Load(object sender, EventArgs e)
        {
            // Panels and both grids are configured before any data is loaded. The tax rate is read
            // before the first history load.
            SetupModernPanels(); // Memanggil desain premium craft-style outline
            SetupGridRiwayat();
            SetupGridKeranjang();
            LoadComboBoxes();
            InisialisasiDatabasePenunjang(); // Auto-load setting pajak di awal

            // Atur default tanggal filter: Tanggal 1 bulan ini ke Hari Ini
            dtpFilterAwal.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtpFilterAkhir.Value = DateTime.Now;

            LoadRiwayatFaktur();

            // Pastikan tipe pembayaran kosong secara default di awal agar tidak ada typo
            cmbMetodeBayar.SelectedIndex = -1;
            // The grid's date picker stays hidden until it is needed over a cart cell.
            dtpGridED.Visible = false;
        }

        /// <summary>
        /// Gives each bordered input a rounded outline. For every border panel it finds the input
        /// inside, centres it with 8px side margins, draws a rounded border that turns thick blue
        /// while that input has focus, and keeps the input sized when the panel resizes.
        /// </summary>
        private void SetupModernPanels()
        {
            // Semua Wadah Border Persegi Panjang Biru yang ingin dipercantik sudut-sudutnya
            Panel[] cagePanels = new Panel[]
            {
        pnlBorderCariRiwayat, pnlBorderNoFaktur, pnlBorderNoPajak, 
        pnlBorderCariObat, pnlBorderDiskonGlobal, pnlBorderLainLain,
        pnlBorderSupplier, pnlBorderMetodeBayar, pnlBorderLamaTempo,
        pnlBorderTanggalFaktur, pnlBorderTglTempo 
            };
            foreach (var pnl in cagePanels)
            {
                // Null entries are skipped, so a missing border panel doesn't stop the styling of
                // the others.
                if (pnl == null) continue;

                // Ambil kontainer teks atau combo di dalamnya secara aman
                ComboBox comboCtrl = pnl.Controls.OfType<ComboBox>().FirstOrDefault();
                // Priority is a TextBox, then a DateTimePicker, then a ComboBox. The combo is
                // found separately so that its flat style can be set.
                Control inputCtrl = (Control)pnl.Controls.OfType<TextBox>().FirstOrDefault() ?? (Control)pnl.Controls.OfType<DateTimePicker>().FirstOrDefault() ?? comboCtrl;

                if (inputCtrl != null)
                {
                    if (comboCtrl != null)
                    {
                        comboCtrl.FlatStyle = FlatStyle.Flat;  // Opsional: Ini agar cmb combobox ukur kanan kiri pas mentok
                    }

                    // Jaga teks & cmb tetap pas di tengah panel
                    inputCtrl.Anchor = AnchorStyles.Left | AnchorStyles.Top;
                    // Example: in a 200x40 panel with a 23px-high input, Left is 8, Width is 184,
                    // and Top is (40-23)/2 = 8 after integer division.
                    inputCtrl.Left = 8;
                    inputCtrl.Width = pnl.Width - 16;
                    inputCtrl.Top = (pnl.Height - inputCtrl.Height) / 2;
                }

                // GAMBAR KOTAK CRAFT-STYLE MODERN DENGAN SUDUT MELENGKUNG
                pnl.Paint += (s, e) =>
                {
                    // Guards against painting at zero size, such as while minimised.
                    if (pnl.Width <= 0 || pnl.Height <= 0) return;
                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    // The whole panel is cleared to white before the border is drawn, so the
                    // previous outline colour never shows through.
                    e.Graphics.Clear(Color.White);

                    Color penColor = Color.FromArgb(170, 170, 170); // Abu-abu lembut
                    int thickness = 1;

                    if (inputCtrl != null && inputCtrl.Focused)
                    {
                        penColor = Color.FromArgb(41, 128, 185); // Biru aktif
                        thickness = 2;
                    }

                    using (GraphicsPath path = new GraphicsPath())
                    {
                        int radius = 8; // Tingkat lengkung sudut
                        // The rectangle is inset 1px and shrunk by 3, so a 2px pen stays inside
                        // the panel. For example, a 200x40 panel gives X=1, Y=1, Width=197,
                        // Height=37, Right=198 and Bottom=38.
                        Rectangle r = new Rectangle(1, 1, pnl.Width - 3, pnl.Height - 3);

                        if (r.Width > 0 && r.Height > 0)
                        {
                            // The four corner arcs are added clockwise from the top-left. The
                            // radius value is the arc's bounding size, so each corner curve is 8px
                            // across.
                            path.AddArc(r.X, r.Y, radius, radius, 180, 90);
                            path.AddArc(r.Right - radius, r.Y, radius, radius, 270, 90);
                            path.AddArc(r.Right - radius, r.Bottom - radius, radius, radius, 0, 90);
                            path.AddArc(r.X, r.Bottom - radius, radius, radius, 90, 90);
                            path.CloseFigure();

                            using (Pen pen = new Pen(penColor, thickness))
                            {
                                e.Graphics.DrawPath(pen, path);
                            }
                        }
                    }
                };

                // Mekanisme Resize Responsif agar tidak mentok ubin layar
                pnl.Resize += (s, e) =>
                {
                    // Resizing happens only while the panel is wider than 16px, so the computed
                    // input width stays positive.
                    if (inputCtrl != null && pnl.Width > 16)
                    {
                        inputCtrl.Width = pnl.Width - 16;
                        inputCtrl.Top = (pnl.Height - inputCtrl.Height) / 2;
                        inputCtrl.Refresh();
                    }
                    pnl.Invalidate(); // Gambar ulang bingkai
                };

                if (inputCtrl != null)
                {
                    // The border colour depends on Focused at paint time, so focus changes must
                    // invalidate the panel to repaint it.
                    inputCtrl.GotFocus += (s, e) => pnl.Invalidate(); // Bingkai nyala biru saat klik input
                    inputCtrl.LostFocus += (s, e) => pnl.Invalidate(); // Bingkai balik abu-abu saat mundur
                    pnl.Click += (s, e) => inputCtrl.Focus();          // Klik lapisan kandang langsung fokus ke input di dalamnya
                }
            }
        }

        // Setup Visual Grid Riwayat
        private void SetupGridRiwayat()
        {
            // Sets the history grid to read-only with no row headers and no blank new row, and
            // uses custom header colours, which require EnableHeadersVisualStyles to be off.
            dgvRiwayat.EnableHeadersVisualStyles = false;
            dgvRiwayat.RowHeadersVisible = false;
            dgvRiwayat.AllowUserToAddRows = false;
            dgvRiwayat.ReadOnly = true;
            dgvRiwayat.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvRiwayat.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56);
            dgvRiwayat.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgvRiwayat.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 10f, FontStyle.Bold);
            // ==========================================================
            // 1. EFECTS PADDING DAN TINGGI BARIS HEADER
            // ==========================================================
            dgvRiwayat.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // DisableResizing is what makes this fixed 60px header height stick.
            dgvRiwayat.ColumnHeadersHeight = 60; // 🔥 Header gede
            dgvRiwayat.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            dgvRiwayat.RowTemplate.Height = 45;
            dgvRiwayat.DefaultCellStyle.Font = new Font("Segoe UI", 10f);
            dgvRiwayat.DefaultCellStyle.SelectionBackColor = Color.FromArgb(230, 240, 250);
            dgvRiwayat.DefaultCellStyle.SelectionForeColor = Color.Black;
            dgvRiwayat.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;

            // Removing the handler before adding it ensures it is attached only once, even if this
            // setup runs again.
            dgvRiwayat.CellContentClick -= DgvRiwayat_CellContentClick;
            dgvRiwayat.CellContentClick += DgvRiwayat_CellContentClick;

            dgvRiwayat.CellFormatting += (s, e) =>
            {
                // Only the Tanggal_Faktur column is reformatted: day, full Indonesian month name,
                // then year. Values that don't parse as dates keep their default text.
                if (dgvRiwayat.Columns[e.ColumnIndex].Name == "Tanggal_Faktur" && e.Value != null)
                {
                    if (DateTime.TryParse(e.Value.ToString(), out DateTime dt))
                    {
                        e.Value = dt.ToString("dd MMMM yyyy", new CultureInfo("id-ID"));
                        e.FormattingApplied = true;
                    }
                }
            };
            // ========================================================
            // CUSTOM ENGINE GAMBAR: Rp di Kiri (Fixed) & Angka di Kanan
            // ========================================================
            dgvRiwayat.CellPainting += (s, e) =>
            {
                // 1. PROSES KHUSUS UNTUK HEADER (e.RowIndex == -1)
                if (e.RowIndex == -1 && e.ColumnIndex >= 0)
                {
                    // Gambar latar belakang dan teks bawaan DGV
                    e.PaintBackground(e.CellBounds, true);
                    // Header cells are painted the default way first. Then a thin half-transparent
                    // white separator is drawn at the right edge, inset 8px from the top and
                    // bottom, and skipped for the last column.
                    e.PaintContent(e.CellBounds);

                    // Gambar garis pemisah vertikal tipis di ujung kanan header (kecuali kolom terakhir)
                    if (e.ColumnIndex < dgvRiwayat.Columns.Count - 1)
                    {
                        using (Pen pHeader = new Pen(Color.FromArgb(150, 255, 255, 255), 1))
                        {
                            e.Graphics.DrawLine(pHeader, e.CellBounds.Right - 1, e.CellBounds.Top + 8, e.CellBounds.Right - 1, e.CellBounds.Bottom - 8);
                        }
                    }

                    e.Handled = true;
                    return;
                }

                // Abaikan baris tidak valid
                if (e.RowIndex < 0) return;

                // 2. PROSES KHUSUS UNTUK KOLOM GRAND TOTAL (Rp di Kiri & Angka di Kanan)
                if (e.ColumnIndex == dgvRiwayat.Columns["Grand_Total"].Index && e.Value != null)
                {
                    // Grand_Total draws "Rp" in a 30px box 5px from the left and the amount
                    // right-aligned 8px from the right edge. For example, 1250000 is shown as
                    // "1,250,000" in the current culture. Values that don't parse fall through to
                    // the normal painting.
                    e.PaintBackground(e.CellBounds, true);

                    if (double.TryParse(e.Value.ToString(), out double nilai))
                    {
                        // Zona Mata Uang: "Rp" nempel di kiri
                        Rectangle rectMataUang = new Rectangle(e.CellBounds.X + 5, e.CellBounds.Y, 30, e.CellBounds.Height);
                        // Zona Angka: Nempel di kanan dengan margin 8px
                        Rectangle rectAngka = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 8, e.CellBounds.Height);

                        // Selected rows use the selection text colour so the custom text stays
                        // readable on the highlight.
                        Color warnaTeks = (e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected
                                          ? e.CellStyle.SelectionForeColor
                                          : Color.Black;

                        // Gambar secara terpisah agar tidak bercampur
                        TextRenderer.DrawText(e.Graphics, "Rp", e.CellStyle.Font, rectMataUang, warnaTeks, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
                        TextRenderer.DrawText(e.Graphics, nilai.ToString("N0"), e.CellStyle.Font, rectAngka, warnaTeks, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);

                        // The border is painted last, over the custom text, and Handled stops the
                        // grid from drawing the cell again.
                        e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                        e.Handled = true;
                        return;
                    }
                }

                // 3. PROSES KHUSUS UNTUK KOLOM TOMBOL AKSI (Warna-Warni + Emoji Center)
                if (dgvRiwayat.Columns.Contains("EDIT"))
                {
                    // The action columns are painted only once the EDIT column exists. CETAK, EDIT
                    // and LIHAT are indexed together here.
                    if (e.ColumnIndex == dgvRiwayat.Columns["CETAK"].Index || e.ColumnIndex == dgvRiwayat.Columns["EDIT"].Index || e.ColumnIndex == dgvRiwayat.Columns["LIHAT"].Index)
                    {
                        e.PaintBackground(e.CellBounds, true);
                        // The button is inset 4px on each side and 8px top and bottom. With a 45px
                        // row that leaves a 29px-high button.
                        Rectangle rectTomb = new Rectangle(e.CellBounds.X + 4, e.CellBounds.Y + 8, e.CellBounds.Width - 8, e.CellBounds.Height - 16);

                        Color warnaBtn = Color.Gray;
                        string emoji = "";

                        if (e.ColumnIndex == dgvRiwayat.Columns["CETAK"].Index)
                        {
                            warnaBtn = Color.FromArgb(46, 204, 113); // Warna HIJAU
                            emoji = "🖨\uFE0F";
                        }
                        else if (e.ColumnIndex == dgvRiwayat.Columns["EDIT"].Index)
                        {
                            // The edit button is drawn only for rows that are not POSTED. For
                            // POSTED rows the emoji stays empty, so only the background and border
                            // are painted.
                            if (dgvRiwayat.Rows[e.RowIndex].Cells["Status_Faktur"].Value?.ToString() != "POSTED")
                            {
                                warnaBtn = Color.FromArgb(243, 156, 18); // Warna ORANGE
                                emoji = "✏\uFE0F";
                            }
                        }
                        else if (e.ColumnIndex == dgvRiwayat.Columns["LIHAT"].Index)
                        {
                            warnaBtn = Color.FromArgb(33, 150, 243); // Warna BIRU
                            emoji = "🔍";
                        }

                        // Gambar tombol bundar berwarna di tengah kolom
                        if (!string.IsNullOrEmpty(emoji))
                        {
                            using (GraphicsPath path = new GraphicsPath())
                            {
                                // The button uses 4px corner arcs, smaller than the 8px used on
                                // the input borders.
                                int r = 4;
                                path.AddArc(rectTomb.X, rectTomb.Y, r, r, 180, 90);
                                path.AddArc(rectTomb.Right - r, rectTomb.Y, r, r, 270, 90);
                                path.AddArc(rectTomb.Right - r, rectTomb.Bottom - r, r, r, 0, 90);
                                path.AddArc(rectTomb.X, rectTomb.Bottom - r, r, r, 90, 90);
                                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                                using (SolidBrush b = new SolidBrush(warnaBtn)) e.Graphics.FillPath(b, path);
                            }
                            TextRenderer.DrawText(e.Graphics, emoji, new Font("Segoe UI Emoji", 9f), rectTomb, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                        }
                        e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                        e.Handled = true;
                    }
                }
            };
        }
        private void DgvRiwayat_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row are ignored.
            if (e.RowIndex < 0) return;

            // The invoice ID and status are read from the clicked row before deciding which button
            // was hit.
            long idFaktur = Convert.ToInt64(dgvRiwayat.Rows[e.RowIndex].Cells["FakturID"].Value);
            string statusFaktur = dgvRiwayat.Rows[e.RowIndex].Cells["Status_Faktur"].Value.ToString();

            // --- KLIK TOMBOL CETAK (🖨️) ---
            if (e.ColumnIndex == dgvRiwayat.Columns["CETAK"].Index)
            {
                CetakBuktiPembelian(idFaktur);
                return;
            }
            // --- KLIK TOMBOL EDIT (✏️) ---
            else if (e.ColumnIndex == dgvRiwayat.Columns["EDIT"].Index)
            {
                // The same POSTED rule that hides the edit button in painting is enforced here, so
                // a click on the blank cell still gets a warning.
                if (statusFaktur == "POSTED")
                {
                    MessageBox.Show("Faktur berstatus POSTED tidak bisa diedit karena stok sudah masuk!\n\n💡 Silakan klik tombol 🔍 (LIHAT) di sebelahnya untuk melihat isi faktur.", "Akses Ditolak", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Inputs are unlocked before the draft is loaded, in case a read-only view was
                // open last.
                AturModeInput(false);
                TarikDraftKeKeranjang(idFaktur);
            }
            // --- KLIK TOMBOL LIHAT DETAIL (🔍) ---
            else if (e.ColumnIndex == dgvRiwayat.Columns["LIHAT"].Index)
            {
                // Viewing works for any status, including POSTED invoices that cannot be edited.
                TampilkanDetailFakturReadOnly(idFaktur);
            }
        }
    }
}
