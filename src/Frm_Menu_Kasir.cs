/*
 * Serves as the cashier's home screen: it shows a grid of module cards chosen by the user's role,
 * hosts the chosen module form inside pnlMain, and guards logout behind checks for open shifts and
 * unposted sales. The constructor wires the theme, the logout checks and the clock. Load builds
 * the card grid and starts a dashboard sync now and then every hour. A card click runs its action,
 * usually BukaFormDiKasir, which hides the grid and embeds the form; BtnHome_Click disposes
 * embedded forms and shows the grid again. Shared state is the static UserSession (Role, UserID,
 * NamaUtama) and the visibility of tlpGridContainer, btnHome and btnLogout, which the two methods
 * switch as a pair.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using MaterialSkin.Controls;
using GalsaNo.Helpers;
using System.Linq;
using System.Runtime.InteropServices;
using System.Drawing.Drawing2D;
using System.Net.Http;
using System.Text;
using System.Net.NetworkInformation;

namespace GalsaNo
{
    /// <summary>
    /// pnlMain shows one of two states: the card grid with the logout button, or embedded module
    /// forms with the home button in the header.
    /// </summary>
    public class Frm_Menu_Kasir : MaterialForm
    {
        /// <summary>
        /// Built in Load, not in InitializeComponent, and placed in the middle cell of
        /// tlpGridContainer so it is centred.
        /// </summary>
        private Panel pnlGridMenu;
        /// <summary>
        /// Created in Load with a one-hour interval; each tick only starts another background
        /// dashboard sync.
        /// </summary>
        private Timer syncTimer;
        private System.ComponentModel.IContainer components;
        private Panel pnlHeader;
        private Panel pnlMain;
        private Label lblTitle;
        private MaterialButton btnHome;
        private Label lblClock;
        private Label lblUserLogin;
        private MaterialButton btnLogout;
        private TableLayoutPanel tlpGridContainer;
        /// <summary>
        /// Owned by the components container, so the Dispose override releases it with the form.
        /// </summary>
        private Timer timerJam;

        /// <summary>
        /// Used with DeleteObject to give the open-shift dialog rounded corners; the GDI handle is
        /// released right after a Region is built from it.
        /// </summary>
        [DllImport("Gdi32.dll", SetLastError = true)]
        private static extern IntPtr CreateRoundRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse);

        [DllImport("Gdi32.dll")]
        private static extern bool DeleteObject(IntPtr hObject);

        public Frm_Menu_Kasir()
        {
            InitializeComponent();
            // Auto-Sync jika internet tersedia kembali
            System.Net.NetworkInformation.NetworkChange.NetworkAvailabilityChanged += (s, ev) =>
            {
                if (ev.IsAvailable)
                {
                    JalankanSyncLatarBelakang();
                }
            };

            // MaterialSkinManager.Instance is a shared singleton, so this theme and colour scheme
            // are global settings, not set per form.
            var sm = MaterialSkin.MaterialSkinManager.Instance;
            sm.Theme = MaterialSkin.MaterialSkinManager.Themes.LIGHT;
            sm.ColorScheme = new MaterialSkin.ColorScheme(
                MaterialSkin.Primary.Indigo700,
                MaterialSkin.Primary.Indigo900,
                MaterialSkin.Primary.Indigo500,
                MaterialSkin.Accent.LightBlue200,
                MaterialSkin.TextShade.WHITE
            );

            // Removes MaterialSkin's own title and action bar so the custom pnlHeader takes the
            // top of the window.
            this.FormStyle = MaterialForm.FormStyles.StatusAndActionBar_None;

            this.Load += Frm_Menu_Kasir_Load;
            btnHome.Click += BtnHome_Click;
            btnLogout.Click += (s, e) => {
                // A session with no user (UserID 0) is treated as user 1, the same mapping
                // CekDanBukaShift uses, so both look at the same ShiftKasir rows.
                int currentUID = (UserSession.UserID == 0) ? 1 : UserSession.UserID;

                // Cek apakah ada Shift Kasir yang terbuka untuk kasir ini
                try
                {
                    // The table is created if missing so the count query can run on a fresh
                    // database. Any exception in this block is caught and ignored, and the handler
                    // goes on to the posting check.
                    DatabaseHelper.ExecuteNonQuery("CREATE TABLE IF NOT EXISTS ShiftKasir (ShiftID SERIAL PRIMARY KEY, UserID INTEGER, WaktuBuka TIMESTAMP, WaktuTutup TIMESTAMP, ModalAwal NUMERIC DEFAULT 0, Status VARCHAR(20) DEFAULT 'OPEN')");
                    DataTable dtShiftCheck = DatabaseHelper.ExecuteQuery($"SELECT COUNT(*) FROM ShiftKasir WHERE UserID = {currentUID} AND Status = 'OPEN'");
                    if (Convert.ToInt32(dtShiftCheck.Rows[0][0]) > 0)
                    {
                        MessageBox.Show("AKSES LOGOUT DITOLAK!\n\nAnda masih memiliki SHIFT KASIR yang berstatus TERBUKA (Belum Ditutup).\nSilakan masuk ke menu 'TUTUP KASIR' terlebih dahulu untuk menyetorkan uang fisik laci sebelum Logout.", "Peringatan SOP Kasir", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                catch { }

                try
                {
                    // Adds the Is_Posted_Kas flag to both tables if absent so the pending count
                    // below can read it; failures are ignored.
                    DatabaseHelper.ExecuteNonQuery("ALTER TABLE Transactions ADD COLUMN IF NOT EXISTS Is_Posted_Kas INTEGER DEFAULT 0");
                    DatabaseHelper.ExecuteNonQuery("ALTER TABLE SalesReturns ADD COLUMN IF NOT EXISTS Is_Posted_Kas INTEGER DEFAULT 0");
                }
                catch { }

                try
                {
                    // Mencari transaksi penjualan/retur yang belum di-post atau belum ditutup kasirnya
                    int pendingCount = Convert.ToInt32(DatabaseHelper.ExecuteQuery(
                        @"
                        SELECT 
                            (SELECT COUNT(*) FROM Transactions WHERE Status = 'COMPLETED' AND Metode_Bayar != 'HUTANG' AND COALESCE(Is_Posted_Kas, 0) = 0) +
                            (SELECT COUNT(*) FROM SalesReturns WHERE COALESCE(Is_Posted_Kas, 0) = 0)
                        ").Rows[0][0]);

                    if (pendingCount > 0)
                    {
                        MessageBox.Show($"AKSES DITOLAK!\n\nAda {pendingCount} transaksi yang belum disetorkan / belum di-Tutup Kasir.\nSilakan masuk ke menu 'TUTUP KASIR' terlebih dahulu sebelum Logout.", "Peringatan SOP Kasir", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Gagal memvalidasi status kasir:\n" + ex.Message, "System Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Reached only when neither check found open work; the user must still confirm.
                DialogResult res = MessageBox.Show("Semua transaksi dan shift sudah ditutup.\nYakin mau logout dan kembali ke halaman Login?", "Konfirmasi Logout", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (res == DialogResult.Yes)
                {
                    // Clearing the session keeps the next user from inheriting this role, name or
                    // ID.
                    UserSession.NamaUtama = "";
                    UserSession.Role = "";
                    UserSession.UserID = 0;

                    // The login form is shown before this form closes.
                    Frm_New_Login login = new Frm_New_Login();
                    login.Show();
                    this.Close();
                }
            };

            // Timer Jam Asli
            timerJam.Interval = 1000;
            // Ticks once a second; until the first tick the label keeps its designer placeholder
            // text.
            timerJam.Tick += (s, e) => { lblClock.Text = DateTime.Now.ToString("dd MMM yyyy - HH:mm:ss"); };
            timerJam.Start();
        }

        /// <summary>
        /// After each message is processed, any non-zero padding is reset to zero. Assigning only
        /// when a side is non-zero avoids setting Padding, and triggering a layout pass, on every
        /// message.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);

            // Paksa paksa MaterialSkin untuk tidak menambah padding tersembunyi yang bisa memunculkan garis putih
            if (this.Padding.Left != 0 || this.Padding.Top != 0 || this.Padding.Right != 0 || this.Padding.Bottom != 0)
            {
                this.Padding = new Padding(0);
            }
        }

        /// <summary>
        /// Sets up the header, builds the grid panel and cards, then starts the first sync and the
        /// hourly timer.
        /// </summary>
        private void Frm_Menu_Kasir_Load(object sender, EventArgs e)
        {
            lblTitle.BackColor = Color.Transparent;
            lblClock.BackColor = Color.Transparent;
            lblUserLogin.BackColor = Color.Transparent;

            // Tampilkan nama kasir yang sedang login di header
            lblUserLogin.Text = "Halo, " + (string.IsNullOrEmpty(UserSession.NamaUtama) ? "Kasir" : UserSession.NamaUtama) + "!";

            // Docking runs from the back of the z-order forward: the header docks to the top
            // before pnlMain fills the rest. Inside the header, the clock docks at the far right
            // and the greeting docks to its left.
            lblClock.SendToBack();
            lblUserLogin.BringToFront();
            pnlHeader.SendToBack();
            pnlMain.BringToFront();

            tlpGridContainer.AutoScroll = true;

            // Bangun kerangka Panel Grid Menu untuk tombol-tombol kasir
            pnlGridMenu = new Panel();
            pnlGridMenu.BackColor = Color.Transparent;
            tlpGridContainer.Controls.Add(pnlGridMenu, 1, 1); // Letakkan tepat di tengah TableLayoutPanel
            pnlGridMenu.Dock = DockStyle.Fill;

            // BANGUN KARTU MENU KASIR (Hanya Ikon Emoji)
            BangunKartuMenu();

            // Tombol logout selalu terlihat di atas grid
            btnLogout.BringToFront();

            // JALANKAN SELARAS CLOUD DASHBOARD OTOMATIS DI LATAR BELAKANG
            JalankanSyncLatarBelakang();

            // Setup Timer Auto-Sync tiap 60 menit
            syncTimer = new Timer();
            // 3,600,000 ms = 60 × 60 × 1000, one hour.
            syncTimer.Interval = 3600000; // Interval 60 menit
            syncTimer.Tick += (s, ev) =>
            {
                JalankanSyncLatarBelakang();
            };
            syncTimer.Start();
        }

        /// <summary>
        /// Decides whether the POS may open. ADMIN skips the check. A user with an OPEN shift
        /// passes at once, and a database error shows a message and returns false. Otherwise a
        /// modal dialog asks for the opening cash, and the method returns true only if that shift
        /// row was saved.
        /// </summary>
        private bool CekDanBukaShift()
        {
            // A null Role becomes "", so only an ADMIN role compared case-insensitively skips the
            // shift.
            if ((UserSession.Role?.ToUpper() ?? "") == "ADMIN") return true;

            int currentUid = (UserSession.UserID == 0) ? 1 : UserSession.UserID;
            try
            {
                DatabaseHelper.ExecuteNonQuery(@"CREATE TABLE IF NOT EXISTS ShiftKasir (
                                    ShiftID SERIAL PRIMARY KEY,
                                    UserID INTEGER,
                                    WaktuBuka TIMESTAMP,
                                    WaktuTutup TIMESTAMP,
                                    ModalAwal NUMERIC DEFAULT 0,
                                    Status VARCHAR(20) DEFAULT 'OPEN'
                                )");

                // Any OPEN row for this user counts, however many there are.
                DataTable dtShift = DatabaseHelper.ExecuteQuery($"SELECT ShiftID FROM ShiftKasir WHERE UserID = {currentUid} AND Status = 'OPEN'");
                if (dtShift.Rows.Count > 0)
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Gagal mengecek status Shift: " + ex.Message, "Error Database", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Borderless dialog: the only ways to close it are Batal, which returns Cancel, and a
            // successful save, which returns OK.
            Form fBuka = new Form
            {
                Width = 400,
                Height = 250,
                FormBorderStyle = FormBorderStyle.None,
                StartPosition = FormStartPosition.CenterScreen,
                BackColor = Color.FromArgb(232, 244, 255),
                ShowInTaskbar = false
            };
            // Corner ellipses of 15 × 15 px round the window; the Paint handler then draws a 2 px
            // outline inset by 1 px.
            IntPtr hRgn = CreateRoundRectRgn(0, 0, fBuka.Width, fBuka.Height, 15, 15);
            fBuka.Region = Region.FromHrgn(hRgn);
            DeleteObject(hRgn);
            fBuka.Paint += (sndr, ev) =>
            {
                ev.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                using (Pen p = new Pen(Color.FromArgb(41, 128, 185), 2))
                {
                    ev.Graphics.DrawRectangle(p, 1, 1, fBuka.Width - 2, fBuka.Height - 2);
                }
            };

            Label lblJudulBuka = new Label { Text = "🔓 BUKA SHIFT KASIR", Font = new Font("Segoe UI", 14F, FontStyle.Bold), ForeColor = Color.FromArgb(41, 128, 185), Left = 20, Top = 20, Width = 360 };
            Label lblHintBuka = new Label { Text = "Masukkan modal awal laci (uang kembalian):", Font = new Font("Segoe UI", 9.5F, FontStyle.Regular), ForeColor = Color.FromArgb(80, 80, 80), Left = 20, Top = 60, Width = 360 };
            TextBox txtModal = new TextBox { Font = new Font("Consolas", 18F, FontStyle.Bold), Left = 20, Top = 90, Width = 360, Text = "0", TextAlign = HorizontalAlignment.Right };

            // Reformats as the user types: non-digits are stripped and the value is shown with
            // invariant thousands commas, so "15000" becomes "15,000" and the caret moves to the
            // end. Assigning Text raises this event again, but the text then equals the formatted
            // value, so it stops there. Empty text is left empty.
            txtModal.TextChanged += (s, e) =>
            {
                if (txtModal.Text == "") return;
                string digits = new string(txtModal.Text.Where(char.IsDigit).ToArray());
                if (double.TryParse(digits, out double val))
                {
                    string formatted = val.ToString("#,##0", System.Globalization.CultureInfo.InvariantCulture);
                    if (txtModal.Text != formatted)
                    {
                        txtModal.Text = formatted;
                        txtModal.SelectionStart = txtModal.Text.Length;
                    }
                }
            };

            // Blocks typed non-digit characters; control keys such as Backspace still pass. Pasted
            // text is cleaned by the TextChanged handler instead.
            txtModal.KeyPress += (s, e) =>
            {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                {
                    e.Handled = true;
                }
            };

            Button btnBatalBuka = new Button { Text = "Batal", Left = 160, Top = 160, Width = 100, Height = 40, BackColor = Color.White, FlatStyle = FlatStyle.Flat, Font = new Font("Segoe UI", 10F, FontStyle.Bold), Cursor = Cursors.Hand };
            btnBatalBuka.FlatAppearance.BorderColor = Color.FromArgb(200, 200, 200);
            Button btnKonfirmasiBuka = new Button { Text = "BUKA SHIFT", Left = 270, Top = 160, Width = 110, Height = 40, BackColor = Color.FromArgb(46, 204, 113), ForeColor = Color.White, FlatStyle = FlatStyle.Flat, Font = new Font("Segoe UI", 10F, FontStyle.Bold), Cursor = Cursors.Hand };
            btnKonfirmasiBuka.FlatAppearance.BorderSize = 0;

            fBuka.Controls.AddRange(new Control[] { lblJudulBuka, lblHintBuka, txtModal, btnBatalBuka, btnKonfirmasiBuka });

            btnBatalBuka.Click += (s, e) => { fBuka.DialogResult = DialogResult.Cancel; };
            btnKonfirmasiBuka.Click += (s, e) =>
            {
                // Reads the amount back from the formatted text: "15,000" gives "15000", which
                // gives 15000. Empty or unparsable text leaves modalAwal at 0.
                string digits = new string(txtModal.Text.Where(char.IsDigit).ToArray());
                double.TryParse(digits, out double modalAwal);

                // Choosing No leaves the dialog open so the amount can be edited.
                if (MessageBox.Show($"Apakah Anda yakin ingin membuka shift dengan modal awal Rp {modalAwal:N0}?\n\nCatatan: Modal awal tidak dapat diubah lagi setelah shift dibuka.", "Konfirmasi Buka Shift", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    try
                    {
                        // The amount is written with invariant formatting so the SQL number never
                        // takes a locale decimal comma.
                        DatabaseHelper.ExecuteNonQuery($"INSERT INTO ShiftKasir (UserID, WaktuBuka, ModalAwal, Status) VALUES ({currentUid}, CURRENT_TIMESTAMP, {modalAwal.ToString(System.Globalization.CultureInfo.InvariantCulture)}, 'OPEN')");
                        DatabaseHelper.CatatLog("TAMBAH", "SHIFT KASIR", "Buka shift dengan modal awal Rp " + modalAwal.ToString("N0"));

                        // Setting DialogResult on a modal form closes it and makes ShowDialog
                        // return OK.
                        fBuka.DialogResult = DialogResult.OK;
                    }
                    catch (Exception ex)
                    {
                        // On a failed insert the dialog stays open and DialogResult is not set.
                        MessageBox.Show("Gagal menyimpan data shift: " + ex.Message);
                    }
                }
            };

            // Selecting the text on show lets the first keystroke replace the default "0".
            fBuka.Shown += (s, e) => { txtModal.Focus(); txtModal.SelectAll(); };
            return fBuka.ShowDialog() == DialogResult.OK;
        }

        /// <summary>
        /// Builds three parallel lists in which index i links a card's caption, icon and click
        /// action, so every addition must touch all three in the same order. KASIR gets 8 cards.
        /// APOTEKER and ADMIN get 17. TUTUP KASIR is added last in both cases.
        /// </summary>
        private void BangunKartuMenu()
        {
            // A null role falls back to KASIR, which shows only the basic cards.
            string role = UserSession.Role?.ToUpper() ?? "KASIR";

            List<string> dftTeks = new List<string>();
            List<string> dftIcon = new List<string>();
            List<Action> dftAksi = new List<Action>();

            // FITUR DASAR KASIR (Semua bisa akses)
            dftTeks.Add("KASIR (POS)"); dftIcon.Add("🛒"); dftAksi.Add(() => { if (CekDanBukaShift()) BukaFormDiKasir(new Frm_Penjualan()); });
            dftTeks.Add("PELANGGAN"); dftIcon.Add("👥"); dftAksi.Add(() => BukaFormDiKasir(new Frm_MasterPelanggan_Baru()));
            dftTeks.Add("BAYAR PIUTANG"); dftIcon.Add("💳"); dftAksi.Add(() => BukaFormDiKasir(new Frm_Piutang_Baru()));
            dftTeks.Add("KAS MASUK"); dftIcon.Add("💰"); dftAksi.Add(() => BukaFormDiKasir(new Frm_KasMasuk_Baru()));
            dftTeks.Add("KAS KELUAR"); dftIcon.Add("💸"); dftAksi.Add(() => BukaFormDiKasir(new Frm_KasKeluar_Baru()));
            dftTeks.Add("CEK STOK"); dftIcon.Add("📦"); dftAksi.Add(() => BukaFormDiKasir(new Frm_LaporanMutasiStok()));
            dftTeks.Add("STOK OPNAME"); dftIcon.Add("📋"); dftAksi.Add(() => BukaFormDiKasir(new Frm_Stok_Opname()));

            // TAMBAHAN FITUR UNTUK APOTEKER & ADMIN (Kasir biasa disembunyikan dari menu ini untuk mencegah kekacauan)
            if (role == "APOTEKER" || role == "ADMIN")
            {
                // These seven captions and seven icons pair by position with the seven dftAksi.Add
                // calls that follow.
                dftTeks.AddRange(new[] { "MASTER BARANG", "MASTER PBF", "SURAT PESANAN", "PEMBELIAN (PBF)", "RETUR PEMBELIAN", "LAPORAN PENJUALAN", "BAYAR HUTANG" });
                dftIcon.AddRange(new[] { "💊", "🏢", "📝", "🚚", "🔙", "📊", "🧾" });

                dftAksi.Add(() => BukaFormDiKasir(new Frm_MasterBarang()));
                dftAksi.Add(() => BukaFormDiKasir(new Frm_MasterSupplier_Baru()));
                dftAksi.Add(() => BukaFormDiKasir(new Frm_SuratPesanan()));
                dftAksi.Add(() => BukaFormDiKasir(new Frm_Pembelian_Baru()));
                dftAksi.Add(() => BukaFormDiKasir(new Frm_Retur_Pembelian()));
                dftAksi.Add(() => BukaFormDiKasir(new Frm_LaporanPenjualan()));
                dftAksi.Add(() => BukaFormDiKasir(new Frm_PelunasanHutang()));
                dftTeks.Add("TERIMA KONSINYASI"); dftIcon.Add("🤝"); dftAksi.Add(() => BukaFormDiKasir(new Frm_Konsinyasi()));
                dftTeks.Add("RETUR KONSINYASI"); dftIcon.Add("📦"); dftAksi.Add(() => BukaFormDiKasir(new Frm_ReturKonsinyasi()));
            }

            // ── MASTER SHIFT & TUTUP KASIR (Selalu di baris/posisi terakhir gridnya) ──
            dftTeks.Add("TUTUP KASIR"); dftIcon.Add("🔒"); dftAksi.Add(() => BukaFormDiKasir(new Frm_TutupKasir()));

            // The arrays are captured by the click closures below, so each card runs the action at
            // its own index.
            string[] arId = dftTeks.ToArray();
            string[] arIc = dftIcon.ToArray();
            var arAk = dftAksi.ToArray();

            // Grid Desain Modern Minimalis
            int cW = 210;
            int cH = 140;     // Kartu bersih tanpa gambar, jadi tingginya lebih pendek
            int mW = 20;      // Margin horizontal antar kartu (sangat rapi)
            int mH = 20;      // Margin vertikal antar kartu
            // Columns that fit the screen: (width − 100) / 230, capped at 4 and at least 1. A 1920
            // px working area gives 1820 / 230 = 7, which is capped to 4; an 800 px area gives 700
            // / 230 = 3.
            int bPerB = (Screen.PrimaryScreen.WorkingArea.Width - 100) / (cW + mW);
            int kol = bPerB >= 4 ? 4 : bPerB; if (kol < 1) kol = 1;
            // With 17 cards and 4 columns: 5 rows, panW = 210·4 + 20·3 = 900, and panH = 140·5 +
            // 20·4 = 780.
            int bar = (int)Math.Ceiling((double)arId.Length / kol);
            int panW = cW * kol + mW * (kol - 1);
            int panH = cH * bar + mH * (bar - 1);
            // Height available to the grid. A working area 1040 px high gives 890, so the 780 px
            // grid fits without scrolling.
            int aM = Screen.PrimaryScreen.WorkingArea.Height - 150;

            // Undoes the Fill dock set in Load; the AutoSize cell then takes the explicit size
            // given below.
            pnlGridMenu.Dock = DockStyle.None;
            pnlGridMenu.AutoScroll = true;

            // Empties the panel so it holds only the cards built by this call.
            pnlGridMenu.Controls.Clear();

            // A grid taller than the available height is capped to it and scrolls, and 25 px of
            // width is added to make room for the vertical scrollbar.
            if (panH > aM)
            {
                pnlGridMenu.Height = aM;
                pnlGridMenu.Width = (panW + 25);
            }
            else
            {
                pnlGridMenu.Height = panH;
                pnlGridMenu.Width = panW;
            }

            int k = 0, b = 0;
            for (int i = 0; i < arId.Length; i++)
            {
                // Card i sits at column k and row b; with 4 columns, i = 5 gives k = 1 and b = 1,
                // which is location (230, 160).
                Panel card = new Panel
                {
                    Size = new Size(cW, cH),
                    Location = new Point(k * (cW + mW), b * (cH + mH)),
                    Cursor = Cursors.Hand,
                    BackColor = Color.White
                };
                card.Paint += (s, ev) =>
                {
                    ControlPaint.DrawBorder(ev.Graphics, card.ClientRectangle, Color.LightGray, ButtonBorderStyle.Solid);
                };

                // The icon is docked 85 px at the top and the caption 45 px at the bottom, which
                // leaves a 10 px gap in the 140 px card.
                Label lblIkon = new Label
                {
                    Name = "IKON",
                    Text = arIc[i],
                    Font = new Font("Segoe UI Emoji", 40, FontStyle.Regular),
                    TextAlign = ContentAlignment.MiddleCenter,
                    Dock = DockStyle.Top,
                    Height = 85,
                    Cursor = Cursors.Hand
                };

                Label lblNama = new Label
                {
                    Name = "TEKS",
                    Text = arId[i],
                    Font = new Font("Segoe UI", 11.5f, FontStyle.Bold),
                    ForeColor = Color.FromArgb(55, 71, 79),
                    TextAlign = ContentAlignment.MiddleCenter,
                    Dock = DockStyle.Bottom,
                    Height = 45,
                    Cursor = Cursors.Hand
                };

                card.Controls.Add(lblNama);
                card.Controls.Add(lblIkon);

                // Efek Hover (Biru untuk normal, Merah muda untuk Tutup Kasir)
                bool isTutupKasir = (arId[i] == "TUTUP KASIR");
                Color hoverColor = isTutupKasir ? Color.FromArgb(255, 235, 238) : Color.FromArgb(227, 242, 253);

                EventHandler enEv = (s, ev) =>
                {
                    card.BackColor = hoverColor;
                };
                EventHandler lvEv = (s, ev) =>
                {
                    card.BackColor = Color.White;
                };

                // The labels cover most of the card, so they need the same enter and leave
                // handlers, or hovering over them would not highlight the card.
                card.MouseEnter += enEv;
                lblIkon.MouseEnter += enEv;
                lblNama.MouseEnter += enEv;
                card.MouseLeave += lvEv;
                lblIkon.MouseLeave += lvEv;
                lblNama.MouseLeave += lvEv;

                // A for-loop variable is shared by every closure made in the loop. Without this
                // copy, each click would read i after the loop ends and index past the end of
                // arAk.
                int index = i;
                EventHandler clickEv = (s, ev) => { arAk[index](); };
                card.Click += clickEv;
                lblIkon.Click += clickEv;
                lblNama.Click += clickEv;

                pnlGridMenu.Controls.Add(card);

                k++;
                // Wraps to the next row after kol cards.
                if (k >= kol) { k = 0; b++; }
            }
        }

        /// <summary>
        /// Embeds a module form in pnlMain as a child control instead of opening a separate window,
        /// and swaps the grid and logout button for the home button. A null form only shows an
        /// information message.
        /// </summary>
        private void BukaFormDiKasir(Form frm)
        {
            if (frm == null) { MessageBox.Show("Modul ini sedang dalam tahap pengembangan.", "Informasi", MessageBoxButtons.OK, MessageBoxIcon.Information); return; }
            tlpGridContainer.Visible = false; btnHome.Visible = true; btnLogout.Visible = false;
            // TopLevel must be false before a Form can be added to another control's Controls
            // collection.
            frm.TopLevel = false; frm.FormBorderStyle = FormBorderStyle.None; frm.WindowState = FormWindowState.Normal;
            frm.Dock = DockStyle.Fill; frm.AutoScaleMode = AutoScaleMode.Inherit;
            if (frm is MaterialForm mf) 
            { 
                // Same zero-padding rule as this form's WndProc, applied to the embedded
                // MaterialForm through PaddingChanged.
                mf.FormStyle = MaterialForm.FormStyles.StatusAndActionBar_None; 
                mf.Padding = new Padding(0); 
                mf.PaddingChanged += (s, ev) => 
                { 
                    if (mf.Padding.Top != 0 || mf.Padding.Left != 0 || mf.Padding.Right != 0 || mf.Padding.Bottom != 0) 
                        mf.Padding = new Padding(0); 
                }; 
            }
            else frm.Padding = new Padding(0);
            // Embedded forms stay in pnlMain until BtnHome_Click disposes them.
            pnlMain.Controls.Add(frm); frm.Show(); frm.BringToFront();
        }
        /// <summary>
        /// Returns to the grid by disposing every pnlMain child except the grid and the logout
        /// button, that is, the forms added by BukaFormDiKasir.
        /// </summary>
        private void BtnHome_Click(object sender, EventArgs e)
        {
            // Loops backwards because disposing a control removes it from pnlMain.Controls and
            // shifts later indices; a forward loop would skip controls.
            for (int i = pnlMain.Controls.Count - 1; i >= 0; i--)
            {
                Control ctrl = pnlMain.Controls[i];
                if (ctrl != tlpGridContainer && ctrl != btnLogout)
                {
                    ctrl.Dispose();
                }
            }
            // Restores the visibility that BukaFormDiKasir changed.
            tlpGridContainer.Visible = true;
            btnHome.Visible = false;
            btnLogout.Visible = true;
        }

        /// <summary>
        /// Builds a JSON summary from six queries and POSTs it to the dashboard URL. It returns
        /// early with no network or no phone number in App_License. Every exception is swallowed
        /// and the HTTP response is not examined. Each section appends "{...}," per row, and
        /// TrimEnd(',') drops the last comma, so a section with no rows becomes [].
        /// </summary>
        private async void JalankanSyncLatarBelakang()
        {
            try
            {
                if (!NetworkInterface.GetIsNetworkAvailable()) return;

                DataTable dtLicense = DatabaseHelper.ExecuteQuery("SELECT No_HP FROM App_License LIMIT 1");
                if (dtLicense.Rows.Count == 0 || string.IsNullOrWhiteSpace(dtLicense.Rows[0]["No_HP"].ToString())) return;
                string phone = dtLicense.Rows[0]["No_HP"].ToString().Trim();
                string securityToken = "YOUR_SYNC_TOKEN";


                // DYNAMIC APOTEK NAME
                DataTable dtToko = DatabaseHelper.ExecuteQuery("SELECT NamaToko FROM SettingToko ORDER BY SettingID ASC LIMIT 1");
                // Falls back to a fixed name when SettingToko has no rows; quotes are escaped and
                // newlines removed so the name stays inside one JSON string.
                string apotekName = dtToko.Rows.Count > 0 ? dtToko.Rows[0]["NamaToko"].ToString() : "APOTEK GALSANO";
                apotekName = apotekName.Replace("\"", "\\\"").Replace("\n", " ");

                // 1. Daily Sales (30 days)
                DataTable dtDaily = DatabaseHelper.ExecuteQuery(@"
                    SELECT 
                        t.Tanggal::date as Tgl, 
                        COALESCE(SUM(t.Total_Belanja), 0) as Omzet, 
                        COUNT(t.TransactionID) as Trx,
                        COALESCE(SUM(ld.TotalLaba), 0) as Laba
                    FROM Transactions t
                    LEFT JOIN (
                        SELECT TransactionID, SUM(Subtotal - (Modal_HPP_Satuan * Qty_Pcs)) as TotalLaba
                        FROM TransactionDetails
                        GROUP BY TransactionID
                    ) ld ON t.TransactionID = ld.TransactionID
                    WHERE t.Tanggal::date >= CURRENT_DATE - INTERVAL '30 days' 
                      AND t.Status = 'COMPLETED'
                    GROUP BY t.Tanggal::date 
                    ORDER BY Tgl ASC");
                StringBuilder dailySb = new StringBuilder();
                foreach (DataRow dr in dtDaily.Rows)
                {
                    DateTime dt = Convert.ToDateTime(dr["Tgl"]);
                    // Invariant formatting keeps decimal points as "." so the numbers are valid
                    // JSON under any culture.
                    dailySb.Append(FormattableString.Invariant($"{{\"tgl\":\"{dt:yyyy-MM-dd}\", \"omzet\":{dr["Omzet"]}, \"trx\":{dr["Trx"]}, \"laba\":{dr["Laba"]}}},"));
                }

                // 2. Metode Bayar (current month)
                DataTable dtMetode = DatabaseHelper.ExecuteQuery("SELECT Metode_Bayar, COUNT(TransactionID) as Jml FROM Transactions WHERE TO_CHAR(Tanggal, 'YYYY-MM') = TO_CHAR(CURRENT_DATE, 'YYYY-MM') AND Status = 'COMPLETED' GROUP BY Metode_Bayar");
                StringBuilder metodeSb = new StringBuilder();
                foreach (DataRow dr in dtMetode.Rows)
                {
                    metodeSb.Append($"{{\"metode\":\"{dr["Metode_Bayar"]}\", \"jml\":{dr["Jml"]}}},");
                }

                // 3. Top 10 Items (current month)
                DataTable dtTop10 = DatabaseHelper.ExecuteQuery(@"SELECT i.Nama_Barang AS Produk, SUM(d.Qty_Pcs) as Terjual FROM TransactionDetails d JOIN Transactions t ON d.TransactionID = t.TransactionID JOIN Items i ON d.ItemID = i.ItemID WHERE t.Status = 'COMPLETED' AND TO_CHAR(t.Tanggal, 'YYYY-MM') = TO_CHAR(CURRENT_DATE, 'YYYY-MM') GROUP BY i.ItemID, i.Nama_Barang ORDER BY Terjual DESC LIMIT 10");
                StringBuilder top10Sb = new StringBuilder();
                foreach (DataRow dr in dtTop10.Rows)
                {
                    top10Sb.Append(FormattableString.Invariant($"{{\"produk\":\"{dr["Produk"]}\", \"terjual\":{dr["Terjual"]}}},"));
                }

                // 4. Stok Kritis
                DataTable dtStok = DatabaseHelper.ExecuteQuery("SELECT Nama_Barang AS Produk, Stok_Total AS Sisa FROM Items WHERE Is_Active = 1 AND Stok_Total <= 10 ORDER BY Stok_Total ASC LIMIT 10");
                StringBuilder stokSb = new StringBuilder();
                foreach (DataRow dr in dtStok.Rows)
                {
                    stokSb.Append(FormattableString.Invariant($"{{\"produk\":\"{dr["Produk"]}\", \"sisa\":{dr["Sisa"]}}},"));
                }

                // 5. Piutang Pelanggan
                DataTable dtPiutang = DatabaseHelper.ExecuteQuery("SELECT c.Nama_Pelanggan AS Pelanggan, SUM(p.Sisa_Piutang) AS Tagihan FROM Piutang p JOIN Customers c ON p.CustomerID = c.CustomerID WHERE p.Status = 'BELUM LUNAS' AND p.Sisa_Piutang > 0 GROUP BY c.Nama_Pelanggan ORDER BY Tagihan DESC LIMIT 10");
                StringBuilder piutangSb = new StringBuilder();
                foreach (DataRow dr in dtPiutang.Rows)
                {
                    piutangSb.Append(FormattableString.Invariant($"{{\"pelanggan\":\"{dr["Pelanggan"]}\", \"tagihan\":{dr["Tagihan"]}}},"));
                }

                // 6. Expired Watch
                DataTable dtExp = DatabaseHelper.ExecuteQuery("SELECT i.Nama_Barang AS Produk, TO_CHAR(b.Tanggal_Expired, 'DD-Mon-YY') AS Exp_Date, b.Stok_Sisa_Batch AS Sisa FROM Item_Batches b JOIN Items i ON b.ItemID = i.ItemID WHERE b.Stok_Sisa_Batch > 0 AND b.Tanggal_Expired <= CURRENT_DATE + INTERVAL '3 months' ORDER BY b.Tanggal_Expired ASC LIMIT 10");
                StringBuilder expSb = new StringBuilder();
                foreach (DataRow dr in dtExp.Rows)
                {
                    expSb.Append(FormattableString.Invariant($"{{\"produk\":\"{dr["Produk"]}\", \"exp_date\":\"{dr["Exp_Date"]}\", \"sisa\":{dr["Sisa"]}}},"));
                }

                // All seven keys are always present, and every array section is sent even when
                // empty.
                string payload = @"{
                    ""token"": """ + securityToken + @""",
                    ""username"": """ + phone + @""",
                    ""apotek_name"": """ + apotekName + @""",
                    ""daily_data"": [" + dailySb.ToString().TrimEnd(',') + @"],
                    ""metode_data"": [" + metodeSb.ToString().TrimEnd(',') + @"],
                    ""top10_data"": [" + top10Sb.ToString().TrimEnd(',') + @"],
                    ""stok_kritis_data"": [" + stokSb.ToString().TrimEnd(',') + @"],
                    ""piutang_data"": [" + piutangSb.ToString().TrimEnd(',') + @"],
                    ""expired_data"": [" + expSb.ToString().TrimEnd(',') + @"]
                }";

                using (HttpClient client = new HttpClient())
                {
                    // The URL comes from the DashboardSyncUrl app setting, with a built-in default
                    // when it is not set.
                    string url = System.Configuration.ConfigurationManager.AppSettings["DashboardSyncUrl"] ?? "https://dashboard-sync.example/wp-json/apotek/v1/sync-dashboard";
                    StringContent content = new StringContent(payload, Encoding.UTF8, "application/json");
                    // Only awaited to let the request finish; the status code is ignored.
                    await client.PostAsync(url, content);
                }
            }
            catch
            {
                // Abaikan error jaringan agar tidak memganggu kasir berjualan
            }
        }

        /// <summary>
        /// Disposes the designer components (which own timerJam) before the base form.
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
        /// Designer layout: a 70 px dark header docked at the top and pnlMain filling the rest,
        /// holding the logout button anchored bottom-right and a 3 × 3 table whose 50% / AutoSize /
        /// 50% tracks centre the card grid. The form opens maximized.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Menu_Kasir));
            pnlHeader = new Panel();
            lblUserLogin = new Label();
            lblClock = new Label();
            btnHome = new MaterialButton();
            lblTitle = new Label();
            pnlMain = new Panel();
            btnLogout = new MaterialButton();
            tlpGridContainer = new TableLayoutPanel();
            timerJam = new Timer(components);
            pnlHeader.SuspendLayout();
            pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            pnlHeader.BackColor = Color.FromArgb(31, 41, 55);
            pnlHeader.Controls.Add(lblUserLogin);
            pnlHeader.Controls.Add(lblClock);
            pnlHeader.Controls.Add(btnHome);
            pnlHeader.Controls.Add(lblTitle);
            pnlHeader.Dock = DockStyle.Top;
            pnlHeader.Location = new Point(0, 0);
            pnlHeader.Name = "pnlHeader";
            pnlHeader.Padding = new Padding(15, 0, 15, 0);
            pnlHeader.Size = new Size(1024, 70);
            pnlHeader.TabIndex = 0;
            // 
            // lblUserLogin
            // 
            lblUserLogin.Dock = DockStyle.Right;
            lblUserLogin.Font = new Font("Segoe UI", 11F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            lblUserLogin.ForeColor = Color.FromArgb(200, 200, 220);
            lblUserLogin.Location = new Point(459, 0);
            lblUserLogin.Name = "lblUserLogin";
            lblUserLogin.Padding = new Padding(0, 0, 15, 0);
            lblUserLogin.Size = new Size(300, 70);
            lblUserLogin.TabIndex = 3;
            lblUserLogin.Text = "Halo, Kasir!";
            lblUserLogin.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblClock
            // 
            lblClock.Dock = DockStyle.Right;
            lblClock.Font = new Font("Segoe UI", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblClock.ForeColor = Color.White;
            lblClock.Location = new Point(759, 0);
            lblClock.Name = "lblClock";
            lblClock.Size = new Size(250, 70);
            lblClock.TabIndex = 2;
            lblClock.Text = "12:00:00 WIB";
            lblClock.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnHome
            // 
            btnHome.AutoSize = false;
            btnHome.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnHome.Density = MaterialButton.MaterialButtonDensity.Default;
            btnHome.Depth = 0;
            btnHome.Dock = DockStyle.Left;
            btnHome.HighEmphasis = true;
            btnHome.Icon = null;
            btnHome.Location = new Point(265, 0);
            btnHome.Margin = new Padding(4, 6, 4, 6);
            btnHome.MouseState = MaterialSkin.MouseState.HOVER;
            btnHome.Name = "btnHome";
            btnHome.NoAccentTextColor = Color.Empty;
            btnHome.Size = new Size(150, 70);
            btnHome.TabIndex = 1;
            btnHome.Text = "🏠 KEMBALI";
            btnHome.Type = MaterialButton.MaterialButtonType.Contained;
            btnHome.UseAccentColor = false;
            btnHome.Visible = false;
            // 
            // lblTitle
            // 
            lblTitle.Dock = DockStyle.Left;
            lblTitle.Font = new Font("Segoe UI", 16F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblTitle.ForeColor = Color.White;
            lblTitle.Location = new Point(15, 0);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(250, 70);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "GalsaNo";
            lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlMain
            // 
            pnlMain.BackColor = Color.FromArgb(243, 244, 246);
            pnlMain.Controls.Add(btnLogout);
            pnlMain.Controls.Add(tlpGridContainer);
            pnlMain.Dock = DockStyle.Fill;
            pnlMain.Location = new Point(0, 70);
            pnlMain.Name = "pnlMain";
            pnlMain.Size = new Size(1024, 698);
            pnlMain.TabIndex = 1;
            // 
            // btnLogout
            // 
            btnLogout.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnLogout.AutoSize = false;
            btnLogout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btnLogout.Density = MaterialButton.MaterialButtonDensity.Default;
            btnLogout.Depth = 0;
            btnLogout.HighEmphasis = true;
            btnLogout.Icon = null;
            btnLogout.Location = new Point(860, 620);
            btnLogout.Margin = new Padding(4, 6, 4, 6);
            btnLogout.MouseState = MaterialSkin.MouseState.HOVER;
            btnLogout.Name = "btnLogout";
            btnLogout.NoAccentTextColor = Color.Empty;
            btnLogout.Size = new Size(130, 45);
            btnLogout.TabIndex = 3;
            btnLogout.Text = "🚪 LOGOUT";
            btnLogout.Type = MaterialButton.MaterialButtonType.Contained;
            btnLogout.UseAccentColor = true;
            btnLogout.UseVisualStyleBackColor = true;
            // 
            // tlpGridContainer
            // 
            tlpGridContainer.ColumnCount = 3;
            tlpGridContainer.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpGridContainer.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            tlpGridContainer.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpGridContainer.Dock = DockStyle.Fill;
            tlpGridContainer.Location = new Point(0, 0);
            tlpGridContainer.Name = "tlpGridContainer";
            tlpGridContainer.RowCount = 3;
            tlpGridContainer.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tlpGridContainer.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tlpGridContainer.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tlpGridContainer.Size = new Size(1024, 698);
            tlpGridContainer.TabIndex = 4;
            // 
            // Frm_Menu_Kasir
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(pnlMain);
            this.Controls.Add(pnlHeader);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Frm_Menu_Kasir";
            this.Padding = new Padding(0);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Mode Kasir";
            this.WindowState = FormWindowState.Maximized;
            pnlHeader.ResumeLayout(false);
            pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
