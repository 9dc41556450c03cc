/*
 * Runs the receivables screen and its statement-of-account (SOA) history screen, two panels in one
 * form, with popups for payment, due-date revision, NSFP entry and SOA creation drawn over them.
 * The constructor only wires events; data work starts in Frm_Load. Frm_Load reads store and bank
 * settings into fields, then sets date ranges, grids, the cash-account combo, styling and rounded
 * popup shapes. The store and bank fields are shared state: AmbilDataTokoDanBank must run before
 * LoadComboBoxKas so that defaultBankCOA can choose the default cash account. Both search boxes
 * reload their grid through a 300 ms debounce timer.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using GalsaNo.Helpers;

namespace GalsaNo
{
    public partial class Frm_Piutang_Baru : MaterialSkin.Controls.MaterialForm
    {
        // Timer Pencarian untuk mengatasi lag typings
        private Timer searchTimer;
        /// <summary>
        /// Each search box has its own debounce timer, so typing in one never delays or cancels a
        /// pending reload of the other grid.
        /// </summary>
        private Timer searchSOATimer;

        // Variabel Global Sementara untuk Cetak
        private string activeInvoice = "";
        private long activePiutangID = 0;
        private long activeTransactionID = 0;
        private double activeSisaPiutang = 0;

        private string printInvoice = "";
        private long printPiutangID = 0;
        private string currentNoSOA = "";

        // Variabel untuk Pembuatan SOA
        private int soaCustomerID = 0;
        private DateTime printTanggalSOA;
        private DateTime printBatasInvoice;
        private DateTime printSOACreatedAt;
        private double nominalCetakSOAAsli = 0;

        /// <summary>
        /// Header defaults that stay in use when SettingToko has no row or its query throws;
        /// AmbilDataTokoDanBank overwrites them otherwise.
        /// </summary>
        private string namaTokoDinamis = "FARMASI CONTOH";
        private string alamatToko = "JL. KESEHATAN NO. 1";
        private string telpToko = "081234567890";
        /// <summary>
        /// Defaults to logo.png beside the executable and switches to LogoToko_Custom.png only when
        /// the stored LogoPath is exactly "CUSTOM"; any other stored value keeps this default.
        /// </summary>
        private string logoPath = Path.Combine(Application.StartupPath, "logo.png");

        /// <summary>
        /// Bank details are replaced only when an active bank account for receivables exists;
        /// otherwise these defaults remain.
        /// </summary>
        private string bankNama = "BCA";
        private string bankRek = "1234 5678 90";
        private string bankAN = "CV FARMASI CONTOH";
        /// <summary>
        /// Stays empty when no matching bank row is found, and LoadComboBoxKas then selects the
        /// first cash account.
        /// </summary>
        private string defaultBankCOA = "";

        // Kontrol
        private System.ComponentModel.IContainer components;
        private Panel pnlMainBackground;
        private Panel pnlBukuBesar;
        private TableLayoutPanel tableLayoutPanelHeaderPiutang;
        private Panel pnlFilterDate;
        private Panel pnlSubHeaderPiutang;
        private Panel pnlWrapCari;
        private Label lblTitlePiutang;
        private Label lblSd;
        private DateTimePicker dtpAwal;
        private DateTimePicker dtpAkhir;
        private MaterialSkin.Controls.MaterialButton btnFilter;
        private MaterialSkin.Controls.MaterialButton btnBukaSOA;
        private Panel pnlBorderCari;
        private TextBox txtCari;
        private Panel pnlButtonWrapper;
        private MaterialSkin.Controls.MaterialCard cardGridPiutang;
        private DataGridView dgvData;
        private Panel pnlManajemenSOA;
        private TableLayoutPanel tableLayoutPanelHeaderSOA;
        private Panel pnlFilterDateSOA;
        private Panel pnlSubHeaderSOA;
        private Panel pnlWrapCariSOA;
        private Panel pnlButtonWrapperSOA;
        private Label lblTitleSOA;
        private Label lblSdSOA;
        private DateTimePicker dtpAwalSOA;
        private DateTimePicker dtpAkhirSOA;
        private MaterialSkin.Controls.MaterialButton btnFilterSOA;
        private MaterialSkin.Controls.MaterialButton btnKembaliPiutang;
        private MaterialSkin.Controls.MaterialButton btnBuatSOA;
        private Panel pnlBorderCariHistorySOA;
        private TextBox txtCariHistorySOA;
        private MaterialSkin.Controls.MaterialCard cardGridSOA;
        private DataGridView dgvSOAHistory;
        private Panel pnlPopupBayar;
        private Panel pnlPopupHeader;
        private Panel pnlPopupBody;
        private Panel pnlPopupFooter;
        private Panel pnlPopupRevisi;
        private Panel pnlRevisiHeader;
        private Panel pnlRevisiBody;
        private Panel pnlRevisiFooter;
        private Panel pnlPopupNSFP;
        private Panel pnlNSFPHeader;
        private Panel pnlNSFPBody;
        private Panel pnlNSFPFooter;
        private Panel pnlPopupBuatSOA;
        private Panel pnlBuatSOAHeader;
        private Panel pnlBuatSOABody;
        private Panel pnlBuatSOAFooter;
        private Label lblPopupTitle;
        private Label lblRevisiTitle;
        private Label lblPilihTanggal;
        private Label lblNSFPTitle;
        private Label lblBuatSOATitle;
        private Label lblTglSurat;
        private Label lblBatasInvoice;
        private DateTimePicker dtpRevisiTempo;
        private DateTimePicker dtpTglSurat;
        private DateTimePicker dtpBatasInvoice;
        private MaterialSkin.Controls.MaterialButton btnBatal;
        private MaterialSkin.Controls.MaterialButton btnSimpanBayar;
        private MaterialSkin.Controls.MaterialButton btnBatalRevisi;
        private MaterialSkin.Controls.MaterialButton btnSimpanRevisi;
        private MaterialSkin.Controls.MaterialButton btnBatalNSFP;
        private MaterialSkin.Controls.MaterialButton btnSimpanNSFP;
        private MaterialSkin.Controls.MaterialButton btnBatalBuatSOA;
        private MaterialSkin.Controls.MaterialButton btnSimpanBuatSOA;
        private Label lblTitleInvInfo;
        private Label lblValInvInfo;
        private Label lblTitleSisaPiutang;
        private Label lblValSisaPiutang;
        private Panel pnlDividerBayar;
        private Label lblTitleAkunKas;
        private Panel pnlBorderCmbAkunKas;
        private ComboBox cmbAkunKas;
        private Label lblTitleNominalBayar;
        private Panel pnlBorderNominalBayar;
        private TextBox txtNominalBayar;
        private Label lblTitleKeterangan;
        private Panel pnlBorderKeterangan;
        private TextBox txtKeterangan;
        private Panel pnlBorderNSFP;
        private TextBox txtNSFP;
        private Panel pnlBorderCmbCustomerSOA;
        private ComboBox cmbCustomerSOA;
        private Panel pnlBorderSisaTagihanSOA;
        private TextBox txtSisaTagihanSOA;
        private Panel pnlBorderNominalCetakSOA;
        private TextBox txtNominalCetakSOA;

        /// <summary>
        /// Only wiring happens here; grids, combos and settings are filled later in Frm_Load, once
        /// the form's controls exist and are sized.
        /// </summary>
        public Frm_Piutang_Baru()
        {
            InitializeComponent();

            this.FormStyle = MaterialSkin.Controls.MaterialForm.FormStyles.StatusAndActionBar_None;
            this.Padding = new System.Windows.Forms.Padding(0);

            // Pasang watermark "placeholder" cantik pada Search Box
            PasangWatermark(txtCari, "🔍 Cari Invoice / Pelanggan...");
            // The hints are written before the TextChanged handlers below are attached, so putting
            // the hint text in does not start a search.
            PasangWatermark(txtCariHistorySOA, "🔍 Cari No Surat / Instansi...");

            this.Load += Frm_Load;

            // Logika klik otomatis agar teks pojok kiri nominal langsung lenyap saat diklik
            TextBox[] nominalBoxes = { txtNominalBayar, txtNominalCetakSOA };
            // Both amount boxes switch between raw digits while being edited and
            // thousands-separated text when left, so they hold a formatted string outside editing.
            foreach (var txt in nominalBoxes)
            {
                // Membersihkan titik/koma saat mendapat fokus untuk memudahkan pengetikan
                txt.GotFocus += (s, e) =>
                {
                    // Every non-digit character is dropped, so "1,250,000" becomes "1250000", and
                    // an empty or all-symbol box becomes "0".
                    string raw = new string(txt.Text.Where(char.IsDigit).ToArray());
                    txt.Text = string.IsNullOrEmpty(raw) ? "0" : raw;

                    // Tunda seleksi teks agar diblok otomatis oleh Windows setelah proses klik selesai
                    this.BeginInvoke(new Action(() => txt.SelectAll()));
                };

                // Memastikan area kosong di dalam kotak teks tetap ter-blok saat diklik
                txt.Click += (s, e) =>
                {
                    this.BeginInvoke(new Action(() => txt.SelectAll()));
                };

                // Mengembalikan format angka dengan pemisah ribuan
                txt.LostFocus += (s, e) =>
                {
                    string raw = new string(txt.Text.Where(char.IsDigit).ToArray());
                    // Formatting uses the invariant culture, so separators are always commas
                    // whatever the machine culture: "1250000" becomes "1,250,000".
                    txt.Text = string.IsNullOrEmpty(raw) ? "0" : Convert.ToDouble(raw).ToString("N0", CultureInfo.InvariantCulture);
                };
            }

            // Event Klik Pindah Tab
            this.btnBukaSOA.Click += (s, e) => {
                // Switching views hides one panel, shows the other and reloads its grid, so the
                // history reflects changes made while the other view was open.
                pnlBukuBesar.Visible = false;
                pnlManajemenSOA.Visible = true;
                LoadGridSOAHistory();
            };

            this.btnKembaliPiutang.Click += (s, e) => {
                pnlManajemenSOA.Visible = false;
                pnlBukuBesar.Visible = true;
                // Returning to the receivables view reloads the ledger grid with the current date
                // range and search text.
                LoadGridData();
            };

            // The filter button reloads at once instead of waiting for the search timer.
            this.btnFilter.Click += (s, e) => LoadGridData();

            // Timer pencarian
            searchTimer = new Timer { Interval = 300 };
            this.Disposed += delegate { searchTimer.Dispose(); }; // Mono: the search box rewritten as the form closes must not start a search on a disposed grid.
            // The timer stops itself on its first tick, so each pause in typing gives one reload,
            // not a reload every 300 ms.
            searchTimer.Tick += (s, ev) => { searchTimer.Stop(); LoadGridData(); };

            this.txtCari.TextChanged += (s, e) => {
                // Restarting on every keystroke pushes the reload back: five keys typed 100 ms
                // apart give a single LoadGridData call 300 ms after the last one.
                searchTimer.Stop();
                searchTimer.Start();
            };

            // Pop-up Bayar Approval
            this.btnBatal.Click += (s, e) => TutupSemuaPopup();
            // Every cancel button in the popups calls TutupSemuaPopup, which hides all four popups
            // and re-enables both main panels, not just the one that was opened.
            this.btnSimpanBayar.Click += BtnSimpanBayar_Click;

            // Pop-up Revisi
            this.btnBatalRevisi.Click += (s, e) => TutupSemuaPopup();
            this.btnSimpanRevisi.Click += BtnSimpanRevisi_Click;

            // Pop-up NSFP
            this.btnBatalNSFP.Click += (s, e) => TutupSemuaPopup();
            this.btnSimpanNSFP.Click += BtnSimpanNSFP_Click;

            // Event Klik Filter & Pencarian di SOA History
            this.btnFilterSOA.Click += (s, e) => LoadGridSOAHistory();

            searchSOATimer = new Timer { Interval = 300 };
            this.Disposed += delegate { searchSOATimer.Dispose(); }; // Mono: the search box rewritten as the form closes must not start a search on a disposed grid.
            // Same one-shot debounce as the ledger search, reloading the SOA history grid instead.
            searchSOATimer.Tick += (s, ev) => { searchSOATimer.Stop(); LoadGridSOAHistory(); };

            this.txtCariHistorySOA.TextChanged += (s, e) => {
                searchSOATimer.Stop();
                searchSOATimer.Start();
            };

            // Event Popup Buat SOA
            this.btnBuatSOA.Click += (s, e) => BukaPopupBuatSOA();
            this.btnBatalBuatSOA.Click += (s, e) => TutupSemuaPopup();
            this.btnSimpanBuatSOA.Click += BtnSimpanBuatSOA_Click;

            // Event Auto Kalkulasi Sisa Tagihan di Popup SOA
            this.cmbCustomerSOA.SelectedIndexChanged += (s, e) => KalkulasiOtomatisSisaTagihan();
            // The remaining balance is recalculated whenever either the customer or the invoice
            // cutoff date changes, so each change triggers its own recalculation.
            this.dtpBatasInvoice.ValueChanged += (s, e) => KalkulasiOtomatisSisaTagihan();
        }

        /// <summary>
        /// The order of steps matters: settings are read first, the grids are set up before they
        /// are filled, and styling comes after the controls are populated.
        /// </summary>
        private void Frm_Load(object sender, EventArgs e)
        {
            // Ambil data toko dan kas/bank dari database saat pertama kali form dibuka
            AmbilDataTokoDanBank();

            // Set rentang default kalender ke awal bulan sampai hari ini
            dtpAwal.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            // The start is the first day of the month at midnight, and the end keeps the current
            // time: opening at 10:30 on the 14th gives the range 1st 00:00 to 14th 10:30.
            dtpAkhir.Value = DateTime.Now;

            // Default Filter Tanggal Tab SOA History
            dtpAwalSOA.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtpAkhirSOA.Value = DateTime.Now;

            SetupGridPiutang();
            SetupGridSOAHistory();
            // Must follow AmbilDataTokoDanBank, because the default selection compares each
            // account code with defaultBankCOA.
            LoadComboBoxKas();
            SetupModernPanels();
            LoadGridData();
            LoadGridSOAHistory();
            KunciWarnaHeader();

            // Metode pewarnaan dan pembentukan sudut membulat (anti-error) pada panel Popup
            EventHandler setBulatAman = (senderEvent, eventArgs) =>
            {
                // Clips a popup to a rounded rectangle by assigning a Region, which limits both
                // drawing and mouse hits to that shape.
                if (senderEvent is Panel p)
                {
                    // r is the size of the arc bounding box, so the visible corner radius is 8 px.
                    int r = 16;
                    // Hanya jalankan pembuatan region jika ukuran panel sudah tersedia (> 0)
                    if (p.Width > 0 && p.Height > 0)
                    {
                        // Four quarter arcs run clockwise from the top-left (180°) through the
                        // top-right, bottom-right and bottom-left, and CloseFigure adds the
                        // straight edges. For 550×520, the top-right arc box starts at x=534 and
                        // the bottom arcs at y=504.
                        GraphicsPath path = new GraphicsPath();
                        path.AddArc(0, 0, r, r, 180, 90);
                        path.AddArc(p.Width - r, 0, r, r, 270, 90);
                        path.AddArc(p.Width - r, p.Height - r, r, r, 0, 90);
                        path.AddArc(0, p.Height - r, r, r, 90, 90);
                        path.CloseFigure();
                        p.Region = new Region(path);
                    }
                }
            };

            pnlPopupBayar.Resize += setBulatAman;
            // Calling the handler once right after attaching it gives the panel a region at its
            // current size before any resize happens.
            setBulatAman(pnlPopupBayar, null);

            pnlPopupRevisi.Resize += setBulatAman;
            setBulatAman(pnlPopupRevisi, null);

            pnlPopupNSFP.Resize += setBulatAman;
            setBulatAman(pnlPopupNSFP, null);

            pnlPopupBuatSOA.Resize += setBulatAman;
            setBulatAman(pnlPopupBuatSOA, null);

            // Pastikan ukuran pop-up aman tersimpan seragam secara visual permanen
            if (pnlPopupBayar != null)
            {
                // This runs after the handler was attached, so the forced size also goes through
                // Resize and rebuilds the rounded region for 550×520, the size its fields are laid
                // out for.
                pnlPopupBayar.Size = new Size(550, 520);
            }
        }

        /// <summary>
        /// The hint is stored as the box's real Text in gray, so while it shows, anything reading
        /// txt.Text gets the hint string rather than an empty string.
        /// </summary>
        private void PasangWatermark(TextBox txt, string hint)
        {
            txt.Text = hint;
            txt.ForeColor = Color.Gray;

            txt.GotFocus += (s, e) =>
            {
                // Clearing happens only when the text equals the hint exactly, so text the user
                // has typed is kept when the box regains focus.
                if (txt.Text == hint)
                {
                    txt.Text = "";
                    txt.ForeColor = Color.FromArgb(31, 41, 55);
                }
            };

            txt.LostFocus += (s, e) =>
            {
                // Whitespace-only input counts as empty and is replaced by the hint on leaving the
                // box.
                if (string.IsNullOrWhiteSpace(txt.Text))
                {
                    txt.Text = hint;
                    txt.ForeColor = Color.Gray;
                }
            };
        }

        /// <summary>
        /// The two queries sit in separate try blocks, so a failed store query still lets the bank
        /// query run. Any failure is silent and leaves the defaults in place.
        /// </summary>
        private void AmbilDataTokoDanBank()
        {
            try
            {
                DataTable dtT = DatabaseHelper.ExecuteQuery("SELECT NamaToko, Alamat, Telepon, LogoPath FROM SettingToko LIMIT 1");
                if (dtT.Rows.Count > 0)
                {
                    // The store name is uppercased for printing, while the address and phone are
                    // kept as stored.
                    namaTokoDinamis = dtT.Rows[0]["NamaToko"].ToString().ToUpper();
                    alamatToko = dtT.Rows[0]["Alamat"].ToString();
                    telpToko = dtT.Rows[0]["Telepon"].ToString();

                    string lp = dtT.Rows[0]["LogoPath"].ToString();
                    if (lp == "CUSTOM")
                    {
                        logoPath = Path.Combine(Application.StartupPath, "LogoToko_Custom.png");
                    }
                }
            }
            catch { }

            try
            {
                // Hanya ambil rekening bank yang diizinkan untuk penerimaan piutang
                DataTable dtB = DatabaseHelper.ExecuteQuery(@"SELECT Nama_Bank, No_Rekening, Atas_Nama, Kode_Akun 
                                   FROM BankAccounts 
                                   WHERE Is_Active = 1 
                                   AND (Peruntukan = 'PENERIMAAN PIUTANG' OR Peruntukan = 'KEDUANYA') 
                                   ORDER BY BankID ASC LIMIT 1");
                if (dtB.Rows.Count > 0)
                {
                    bankNama = dtB.Rows[0]["Nama_Bank"].ToString();
                    bankRek = dtB.Rows[0]["No_Rekening"].ToString();
                    bankAN = dtB.Rows[0]["Atas_Nama"].ToString();
                    defaultBankCOA = dtB.Rows[0]["Kode_Akun"].ToString();
                }
            }
            catch { }
        }

        /// <summary>
        /// Fills the combo with plain strings of the form "[code] name", so the account code exists
        /// only inside the bracketed prefix of the selected text. Cash accounts linked to an active
        /// bank row also show the bank name and account number.
        /// </summary>
        private void LoadComboBoxKas()
        {
            cmbAkunKas.Items.Clear();
            try
            {
                DataTable dt = DatabaseHelper.ExecuteQuery(@"
                    SELECT c.Kode_Akun, 
                           CASE 
                               WHEN b.Nama_Bank IS NOT NULL THEN c.Nama_Akun || ' (' || b.Nama_Bank || ' - ' || b.No_Rekening || ')' 
                               ELSE c.Nama_Akun 
                           END AS NamaTampil
                    FROM COA c
                    LEFT JOIN BankAccounts b ON c.Kode_Akun = b.Kode_Akun AND b.Is_Active = 1
                    WHERE c.Is_Active = 1 AND c.Tipe_Akun = 'Kas & Bank'
                    ORDER BY c.Kode_Akun ASC");

                // Starts at the first item; if several rows match defaultBankCOA, the loop leaves
                // the last match selected.
                int indexTarget = 0;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow dr = dt.Rows[i];
                    string displayStr = $"[{dr["Kode_Akun"]}] {dr["NamaTampil"]}";
                    cmbAkunKas.Items.Add(displayStr);

                    if (!string.IsNullOrEmpty(defaultBankCOA) && dr["Kode_Akun"].ToString() == defaultBankCOA)
                    {
                        indexTarget = i;
                    }
                }

                // An empty result leaves the combo with no selection, and a query exception leaves
                // it empty because Items was cleared before the try.
                if (cmbAkunKas.Items.Count > 0)
                {
                    cmbAkunKas.SelectedIndex = indexTarget;
                }
            }
            catch { }
        }

        /// <summary>
        /// Makes each border panel act as a rounded input frame around the single TextBox or
        /// ComboBox inside it, preferring the TextBox if both exist. Each input gets an 8 px inset
        /// on both sides. Example: a 300×40 panel holding a 23 px high textbox gives Width 284,
        /// Left 8 and Top (40-23)/2 = 8.
        /// </summary>
        private void SetupModernPanels()
        {
            Panel[] pnlArray = { pnlBorderCari, pnlBorderCariHistorySOA, pnlBorderCmbAkunKas, pnlBorderNominalBayar, pnlBorderKeterangan, pnlBorderNSFP,
                                 pnlBorderCmbCustomerSOA, pnlBorderSisaTagihanSOA, pnlBorderNominalCetakSOA };

            foreach (var pnl in pnlArray)
            {
                // Skipping null panels lets the loop continue if a designer control is absent from
                // the layout.
                if (pnl == null) continue;

                var txt = pnl.Controls.OfType<TextBox>().FirstOrDefault();
                var cmb = pnl.Controls.OfType<ComboBox>().FirstOrDefault();
                Control inputCtrl = txt != null ? (Control)txt : cmb;

                if (inputCtrl != null)
                {
                    if (cmb != null)
                    {
                        cmb.FlatStyle = FlatStyle.Flat;
                    }

                    inputCtrl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                    inputCtrl.Left = 8;
                    inputCtrl.Width = pnl.Width - 16;

                    // Multiline boxes fill the panel height with an 8 px margin, while single-line
                    // controls keep their own height and are centred vertically.
                    if (txt != null && txt.Multiline)
                    {
                        inputCtrl.Top = 8;
                        inputCtrl.Height = pnl.Height - 16;
                    }
                    else
                    {
                        inputCtrl.Top = (pnl.Height - inputCtrl.Height) / 2;
                    }
                }

                // Paints a white background and a rounded border: 1 px gray normally, or 2 px blue
                // while the input has focus.
                pnl.Paint += (s, e) =>
                {
                    if (pnl.Width <= 0 || pnl.Height <= 0) return;
                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    e.Graphics.Clear(Color.White);

                    Color borderColor = Color.FromArgb(170, 170, 170);
                    int borderThickness = 1;
                    // The rectangle is inset so the pen stays inside the panel; for 300×40 it is
                    // (1,1,297,37) unfocused and (2,2,295,35) focused, making room for the thicker
                    // line.
                    Rectangle borderRect = new Rectangle(1, 1, pnl.Width - 3, pnl.Height - 3);

                    if (inputCtrl != null && inputCtrl.Focused)
                    {
                        borderColor = Color.FromArgb(41, 128, 185);
                        borderThickness = 2;
                        borderRect = new Rectangle(2, 2, pnl.Width - 5, pnl.Height - 5);
                    }

                    using (GraphicsPath path = new GraphicsPath())
                    {
                        // As with the popups, 8 is the arc box size, which gives a 4 px corner
                        // radius on the border.
                        int radius = 8;
                        if (borderRect.Width > 0 && borderRect.Height > 0)
                        {
                            path.AddArc(borderRect.X, borderRect.Y, radius, radius, 180, 90);
                            path.AddArc(borderRect.Right - radius, borderRect.Y, radius, radius, 270, 90);
                            path.AddArc(borderRect.Right - radius, borderRect.Bottom - radius, radius, radius, 0, 90);
                            path.AddArc(borderRect.X, borderRect.Bottom - radius, radius, radius, 90, 90);
                            path.CloseFigure();

                            using (Pen borderPen = new Pen(borderColor, borderThickness))
                            {
                                e.Graphics.DrawPath(borderPen, path);
                            }
                        }
                    }
                };

                // Anchoring only handles width, so the vertical position or height is recomputed
                // here, and the panel is invalidated so the border is redrawn at the new size.
                pnl.Resize += (s, e) =>
                {
                    if (inputCtrl != null)
                    {
                        if (txt != null && txt.Multiline)
                        {
                            inputCtrl.Top = 8;
                            inputCtrl.Height = pnl.Height - 16;
                        }
                        else
                        {
                            inputCtrl.Top = (pnl.Height - inputCtrl.Height) / 2;
                        }
                        inputCtrl.Refresh();
                    }
                    pnl.Invalidate();
                };

                if (inputCtrl != null)
                {
                    // Focus changes repaint the panel to switch the border style, and a click on
                    // the panel's padding passes focus to the input.
                    inputCtrl.GotFocus += (s, e) => pnl.Invalidate();
                    inputCtrl.LostFocus += (s, e) => pnl.Invalidate();
                    pnl.Click += (s, e) => inputCtrl.Focus();
                }
            }
        }

        /// <summary>
        /// Applies fixed colours to the backgrounds, cards, grids, popups and buttons.
        /// </summary>
        public void KunciWarnaHeader()
        {
            Color bgPutih = Color.FromArgb(243, 244, 246);

            this.BackColor = bgPutih;
            pnlMainBackground.BackColor = bgPutih;
            pnlBukuBesar.BackColor = bgPutih;
            pnlManajemenSOA.BackColor = bgPutih;

            cardGridPiutang.BackColor = Color.White;
            dgvData.BackgroundColor = Color.White;
            cardGridSOA.BackColor = Color.White;
            dgvSOAHistory.BackgroundColor = Color.White;

            try
            {
                // A missing icon file leaves the title without an image, but the 10 px left
                // padding is applied either way.
                string ip = Path.Combine(Application.StartupPath, "Icons", "icon_piutang.png");
                if (File.Exists(ip))
                {
                    // Each icon is rescaled to 48×48 whatever the size of the source image.
                    lblTitlePiutang.Image = new Bitmap(Image.FromFile(ip), new Size(48, 48));
                    lblTitlePiutang.ImageAlign = ContentAlignment.MiddleLeft;
                }
                lblTitlePiutang.Padding = new Padding(10, 0, 0, 0);

                string iconSoa = Path.Combine(Application.StartupPath, "Icons", "icon_soa.png");
                if (File.Exists(iconSoa))
                {
                    lblTitleSOA.Image = new Bitmap(Image.FromFile(iconSoa), new Size(48, 48));
                    lblTitleSOA.ImageAlign = ContentAlignment.MiddleLeft;
                }
                lblTitleSOA.Padding = new Padding(10, 0, 0, 0);
            }
            catch { }

            pnlPopupBayar.BackColor = Color.White;
            // Each popup has its own header colour: blue for payment, orange for revision, green
            // for NSFP and dark slate for SOA creation. All share a light gray footer.
            pnlPopupHeader.BackColor = Color.FromArgb(34, 113, 177);
            lblPopupTitle.BackColor = Color.Transparent; lblPopupTitle.ForeColor = Color.White;
            pnlPopupFooter.BackColor = Color.FromArgb(248, 249, 250);

            pnlPopupRevisi.BackColor = Color.White;
            pnlRevisiHeader.BackColor = Color.FromArgb(230, 126, 34);
            lblRevisiTitle.BackColor = Color.Transparent; lblRevisiTitle.ForeColor = Color.White;
            pnlRevisiFooter.BackColor = Color.FromArgb(248, 249, 250);

            pnlPopupNSFP.BackColor = Color.White;
            pnlNSFPHeader.BackColor = Color.FromArgb(39, 174, 96);
            lblNSFPTitle.BackColor = Color.Transparent; lblNSFPTitle.ForeColor = Color.White;
            pnlNSFPFooter.BackColor = Color.FromArgb(248, 249, 250);

            pnlPopupBuatSOA.BackColor = Color.White;
            pnlBuatSOAHeader.BackColor = Color.FromArgb(44, 62, 80);
            lblBuatSOATitle.BackColor = Color.Transparent; lblBuatSOATitle.ForeColor = Color.White;
            pnlBuatSOAFooter.BackColor = Color.FromArgb(248, 249, 250);

            // Gaya tombol
            btnBukaSOA.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            btnKembaliPiutang.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            btnBuatSOA.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
        }

        /// <summary>
        /// Hides every popup whichever one was open and re-enables both main panels, so it can be
        /// called from any popup's cancel button.
        /// </summary>
        private void TutupSemuaPopup()
        {
            pnlPopupBayar.Visible = false;
            pnlPopupRevisi.Visible = false;
            pnlPopupNSFP.Visible = false;
            pnlPopupBuatSOA.Visible = false;
            pnlBukuBesar.Enabled = true;
            pnlManajemenSOA.Enabled = true;
        }
    }
}
