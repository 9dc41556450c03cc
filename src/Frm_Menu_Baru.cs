/*
 * Hosts the main menu window: a header with greeting, clock and home button, a sidebar of
 * collapsible module groups, and a main panel that shows one module form at a time. At Load,
 * BangunMenu turns a list of (group, label, factory) entries into sidebar buttons. Each module
 * click calls its factory and passes the new form to BukaFormDiPanel, which first lets
 * TutupModulAktif dispose whatever module is in pnlMain. The home button runs TutupModulAktif
 * alone, uncovering the welcome label. The greeting reads UserSession, and logout clears it before
 * opening a fresh login form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MaterialSkin.Controls;
using GalsaNo.Helpers;

namespace GalsaNo
{
    public class Frm_Menu_Baru : MaterialForm
    {
        /// <summary>
        /// Owns timerJam, so disposing this container in Dispose also stops and releases the clock
        /// timer.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Panel pnlHeader;
        private Label lblTitle;
        private MaterialButton btnHome;
        private Label lblClock;
        private Label lblUserLogin;
        private Panel pnlSideMenu;
        private FlowLayoutPanel flpMenu;
        private MaterialButton btnLogout;
        /// <summary>
        /// Always holds lblBeranda; a module form docked on top covers it, and removing that form
        /// uncovers it again.
        /// </summary>
        private Panel pnlMain;
        private Label lblBeranda;
        /// <summary>
        /// Ticks once a second to refresh lblClock; it is started in the constructor and runs until
        /// components is disposed.
        /// </summary>
        private Timer timerJam;

        public Frm_Menu_Baru()
        {
            InitializeComponent();

            // Theme and colours are set on the shared skin manager instance rather than on this
            // form alone.
            var sm = MaterialSkin.MaterialSkinManager.Instance;
            sm.Theme = MaterialSkin.MaterialSkinManager.Themes.LIGHT;
            sm.ColorScheme = new MaterialSkin.ColorScheme(
                MaterialSkin.Primary.Indigo700,
                MaterialSkin.Primary.Indigo900,
                MaterialSkin.Primary.Indigo500,
                MaterialSkin.Accent.LightBlue200,
                MaterialSkin.TextShade.WHITE
            );

            // Uses the style without the status and action bar, leaving pnlHeader as the only bar
            // along the top.
            this.FormStyle = MaterialForm.FormStyles.StatusAndActionBar_None;

            // Menu building waits for Load so that flpMenu's ClientSize, used for button widths,
            // reflects the docked and scaled layout rather than design-time values.
            this.Load += (s, e) =>
            {
                // An empty name falls back to "Admin" and the role is shown as stored, so an empty
                // name with role APOTEKER gives "Halo, Admin! (APOTEKER)".
                lblUserLogin.Text = "Halo, " + (string.IsNullOrEmpty(UserSession.NamaUtama) ? "Admin" : UserSession.NamaUtama) + "! (" + UserSession.Role + ")";
                BangunMenu();
            };
            // Only closes the open module; the session and sidebar state are left as they are.
            btnHome.Click += (s, e) => TutupModulAktif();
            btnLogout.Click += (s, e) =>
            {
                // Any answer other than Yes leaves the session and the window untouched.
                if (MessageBox.Show("Yakin mau logout dan kembali ke halaman Login?", "Konfirmasi Logout", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

                UserSession.NamaUtama = "";
                UserSession.Role = "";
                UserSession.UserID = 0;

                // The new login form is shown before Close, so a visible login window already
                // exists when this form's FormClosed handlers run; the handler attached in
                // Frm_New_Login looks for exactly that to tell a logout from a plain close.
                Frm_New_Login login = new Frm_New_Login();
                login.Show();
                this.Close();
            };

            timerJam.Interval = 1000;
            // MMM takes the month abbreviation from the current culture.
            timerJam.Tick += (s, e) => { lblClock.Text = DateTime.Now.ToString("dd MMM yyyy - HH:mm:ss"); };
            timerJam.Start();
        }

        /// <summary>
        /// After each message the base class handles, any non-zero Padding is reset to zero so the
        /// docked header and sidebar stay flush with the window edges; the check means Padding is
        /// assigned only when it actually changed.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (this.Padding.Left != 0 || this.Padding.Top != 0 || this.Padding.Right != 0 || this.Padding.Bottom != 0)
            {
                this.Padding = new Padding(0);
            }
        }

        /// <summary>
        /// Rebuilds the sidebar from scratch. GroupBy keeps groups in order of their first
        /// appearance in daftar, so the sidebar shows groups in the list's order and modules in
        /// list order within each group.
        /// </summary>
        private void BangunMenu()
        {
            // Dikelompokkan seperti daftar modul: setiap grup bisa dibuka/tutup dengan klik judulnya.
            var daftar = new List<(string Grup, string Teks, Func<Form> Buat)>
            {
                ("🛒 PENJUALAN", "Kasir (POS)", () => new Frm_Penjualan()),

                ("🚚 PEMBELIAN & KONSINYASI", "Surat Pesanan", () => new Frm_SuratPesanan()),
                ("🚚 PEMBELIAN & KONSINYASI", "Pembelian (PBF)", () => new Frm_Pembelian_Baru()),
                ("🚚 PEMBELIAN & KONSINYASI", "Retur Pembelian", () => new Frm_Retur_Pembelian()),
                ("🚚 PEMBELIAN & KONSINYASI", "Harga Beli Terakhir", () => new Frm_PembelianTerakhir()),
                ("🚚 PEMBELIAN & KONSINYASI", "Pelunasan Hutang", () => new Frm_PelunasanHutang()),
                ("🚚 PEMBELIAN & KONSINYASI", "Histori Pembayaran Hutang", () => new Frm_HistoriPembayaran()),
                ("🚚 PEMBELIAN & KONSINYASI", "Terima Konsinyasi", () => new Frm_Konsinyasi()),
                ("🚚 PEMBELIAN & KONSINYASI", "Retur Konsinyasi", () => new Frm_ReturKonsinyasi()),
                ("🚚 PEMBELIAN & KONSINYASI", "Hutang Konsinyasi", () => new Frm_Hutang_Konsinyasi()),
                ("🚚 PEMBELIAN & KONSINYASI", "Histori Konsinyasi", () => new Frm_HistoriKonsinyasi()),

                ("💳 PIUTANG & KAS", "Piutang Pelanggan", () => new Frm_Piutang_Baru()),
                ("💳 PIUTANG & KAS", "Histori Piutang", () => new Frm_HistoriPiutang()),
                ("💳 PIUTANG & KAS", "Kas Masuk", () => new Frm_KasMasuk_Baru()),
                ("💳 PIUTANG & KAS", "Kas Keluar", () => new Frm_KasKeluar_Baru()),

                ("📦 STOK", "Stok Opname", () => new Frm_Stok_Opname()),
                ("📦 STOK", "Kartu Stok", () => new Frm_KartuStok()),
                ("📦 STOK", "Saldo Awal Stok", () => new Frm_SaldoAwal()),
                ("📦 STOK", "Transfer Data Barang", () => new Frm_TransferBarang()),

                ("📒 AKUNTANSI", "Master Akun (COA)", () => new Frm_MasterAkunKas()),
                ("📒 AKUNTANSI", "Saldo Awal Akun", () => new Frm_SaldoCOA()),
                ("📒 AKUNTANSI", "Setting Akun Link", () => new Frm_SettingAkunLink()),

                ("🗂️ MASTER DATA & PENGATURAN", "Master Barang", () => new Frm_MasterBarang()),
                ("🗂️ MASTER DATA & PENGATURAN", "Golongan", () => new Frm_MasterGolongan()),
                ("🗂️ MASTER DATA & PENGATURAN", "Kategori", () => new Frm_MasterKategori_Baru()),
                ("🗂️ MASTER DATA & PENGATURAN", "Kemasan", () => new Frm_MasterKemasan_Baru()),
                ("🗂️ MASTER DATA & PENGATURAN", "Sediaan", () => new Frm_MasterSediaan()),
                ("🗂️ MASTER DATA & PENGATURAN", "Pelanggan", () => new Frm_MasterPelanggan_Baru()),
                ("🗂️ MASTER DATA & PENGATURAN", "Supplier / PBF", () => new Frm_MasterSupplier_Baru()),
                ("🗂️ MASTER DATA & PENGATURAN", "Rekening Bank", () => new Frm_MasterBank()),
                ("🗂️ MASTER DATA & PENGATURAN", "Pengguna", () => new Frm_User_Baru()),
                ("🗂️ MASTER DATA & PENGATURAN", "Rumus Harga", () => new Frm_SettingHarga()),
                ("🗂️ MASTER DATA & PENGATURAN", "Pajak (PPN)", () => new Frm_SettingPajak()),
                ("🗂️ MASTER DATA & PENGATURAN", "Kartu Member", () => new Frm_SettingKartuMember()),

                ("📊 LAPORAN", "Penjualan", () => new Frm_LaporanPenjualan()),
                ("📊 LAPORAN", "Pembelian", () => new Frm_LaporanPembelian_Baru()),
                ("📊 LAPORAN", "Retur Pembelian", () => new Frm_LaporanReturPembelian()),
                ("📊 LAPORAN", "Persediaan", () => new Frm_LaporanPersediaan()),
                ("📊 LAPORAN", "Mutasi Stok", () => new Frm_LaporanMutasiStok()),
                ("📊 LAPORAN", "Stok Opname", () => new Frm_LaporanStokOpname()),
                ("📊 LAPORAN", "Piutang", () => new Frm_LaporanPiutang()),
                ("📊 LAPORAN", "Hutang", () => new Frm_LaporanHutang()),
                ("📊 LAPORAN", "Kas Masuk", () => new Frm_LaporanKasMasuk()),
                ("📊 LAPORAN", "Kas Keluar", () => new Frm_LaporanKasKeluar()),
                ("📊 LAPORAN", "Jurnal Umum", () => new Frm_LaporanJurnal()),
                ("📊 LAPORAN", "Buku Besar", () => new Frm_LaporanBukuBesar()),
                ("📊 LAPORAN", "Laba Rugi", () => new Frm_LaporanLabaRugi()),
                ("📊 LAPORAN", "Neraca", () => new Frm_LaporanNeraca()),

                ("🛠️ ALAT", "Barcode Generator", () => new Frm_BarcodeGenerator("", "", "")),
                ("🛠️ ALAT", "Cetak Barcode Massal", () => new Frm_CetakBarcodeMassal()),
                ("🛠️ ALAT", "Backup & Restore", () => new Frm_Backup_Restore()),
                ("🛠️ ALAT", "Reset Database", () => new Frm_ResetDatabase()),
                ("🛠️ ALAT", "Log Sistem", () => new Frm_SystemLog()),
                ("🛠️ ALAT", "Cek Update", () => new Frm_Update()),
                ("🛠️ ALAT", "Info Lisensi", () => new Frm_InfoLisensi()),
            };

            // Suspending layout while dozens of buttons are added avoids a reflow after every Add;
            // ResumeLayout at the end lays them out once.
            flpMenu.SuspendLayout();
            flpMenu.Controls.Clear();
            // Lebar tombol mengikuti lebar menu (yang sudah diskalakan), menyisakan tempat scrollbar.
            int lebar = flpMenu.ClientSize.Width - SystemInformation.VerticalScrollBarWidth - 2;
            // Each heading is added before its children and the panel flows top-down without
            // wrapping, so a group's modules sit directly under their heading.
            foreach (var grup in daftar.GroupBy(d => d.Grup))
            {
                // Headings and module buttons share the width lebar; for example, a 270-pixel
                // client width with a 17-pixel scrollbar gives 270 - 17 - 2 = 251.
                Button btnGrup = new Button
                {
                    Text = grup.Key,
                    UseMnemonic = false,
                    Width = lebar,
                    Height = 40,
                    Margin = new Padding(0, 2, 0, 0),
                    FlatStyle = FlatStyle.Flat,
                    Font = new Font("Segoe UI", 9F, FontStyle.Bold),
                    ForeColor = Color.White,
                    BackColor = Color.FromArgb(31, 41, 55),
                    TextAlign = ContentAlignment.MiddleLeft,
                    Cursor = Cursors.Hand
                };
                btnGrup.FlatAppearance.BorderSize = 0;
                flpMenu.Controls.Add(btnGrup);

                // Grup dengan satu modul (Penjualan) langsung membuka modulnya.
                if (grup.Count() == 1)
                {
                    // No child buttons are built for a single-entry group, so the toggle handler
                    // further down is never attached to it.
                    Func<Form> satu = grup.First().Buat;
                    btnGrup.Click += (s, e) => BukaFormDiPanel(satu());
                    continue;
                }

                // Collects this group's module buttons so the heading's click handler can show or
                // hide them together.
                List<Button> anak = new List<Button>();
                foreach (var item in grup)
                {
                    // Buttons start hidden, so every multi-module group starts collapsed; the
                    // leading spaces indent labels under their heading.
                    Button btnModul = new Button
                    {
                        Text = "      " + item.Teks,
                        UseMnemonic = false,
                        Width = lebar,
                        Height = 32,
                        Margin = new Padding(0),
                        FlatStyle = FlatStyle.Flat,
                        Font = new Font("Segoe UI", 9.5F, FontStyle.Regular),
                        ForeColor = Color.FromArgb(209, 213, 219),
                        BackColor = Color.FromArgb(55, 65, 81),
                        TextAlign = ContentAlignment.MiddleLeft,
                        Cursor = Cursors.Hand,
                        Visible = false
                    };
                    btnModul.FlatAppearance.BorderSize = 0;
                    btnModul.FlatAppearance.MouseOverBackColor = Color.FromArgb(227, 242, 253);
                    // The factory runs on every click, so each click creates a fresh form
                    // instance; BukaFormDiPanel disposes the previous one.
                    Func<Form> buat = item.Buat;
                    btnModul.Click += (s, e) => BukaFormDiPanel(buat());
                    anak.Add(btnModul);
                    flpMenu.Controls.Add(btnModul);
                }

                // A group reaching this line has at least two modules, so anak[0] exists; its
                // visibility stands for the whole group, and one click flips all children
                // together, hidden to shown or shown to hidden.
                btnGrup.Click += (s, e) => { bool buka = !anak[0].Visible; foreach (Button b in anak) b.Visible = buka; };
            }
            flpMenu.ResumeLayout();
        }

        /// <summary>
        /// Menampilkan form modul di panel utama, menggantikan modul yang sedang terbuka. Dipakai
        /// juga oleh modul yang berpindah ke modul lain (Hutang ↔ Histori).
        /// </summary>
        public void BukaFormDiPanel(Form frm)
        {
            // A null form only shows an information message; the module already open stays open.
            if (frm == null) { MessageBox.Show("Modul ini sedang dalam tahap pengembangan.", "Informasi", MessageBoxButtons.OK, MessageBoxIcon.Information); return; }
            // Closing first keeps pnlMain at no more than one module form.
            TutupModulAktif();
            btnHome.Visible = true;

            // A Form can be added to another control's Controls only once TopLevel is false;
            // without a border and in Normal state, Dock Fill sizes it exactly to pnlMain.
            frm.TopLevel = false; frm.FormBorderStyle = FormBorderStyle.None; frm.WindowState = FormWindowState.Normal;
            frm.Dock = DockStyle.Fill; frm.AutoScaleMode = AutoScaleMode.Inherit;
            // For MaterialForm modules, Padding is held at zero by a PaddingChanged handler; its
            // own reset raises the event again, but then every side is zero, so it stops there.
            if (frm is MaterialForm mf)
            {
                mf.FormStyle = MaterialForm.FormStyles.StatusAndActionBar_None;
                mf.Padding = new Padding(0);
                mf.PaddingChanged += (s, ev) =>
                {
                    if (mf.Padding.Top != 0 || mf.Padding.Left != 0 || mf.Padding.Right != 0 || mf.Padding.Bottom != 0)
                        mf.Padding = new Padding(0);
                };
            }
            else frm.Padding = new Padding(0);
            // BringToFront places the module above lblBeranda, which is also docked Fill in the
            // same panel.
            pnlMain.Controls.Add(frm); frm.Show(); frm.BringToFront();
        }

        /// <summary>
        /// Removes and disposes every Form in pnlMain while leaving lblBeranda in place, then hides
        /// the home button since no module remains open.
        /// </summary>
        private void TutupModulAktif()
        {
            // Modul lama dibuang (bukan disembunyikan), sama seperti tombol KEMBALI di Frm_Menu_Kasir.
            foreach (Form lama in pnlMain.Controls.OfType<Form>().ToList())
            {
                pnlMain.Controls.Remove(lama);
                lama.Dispose();
            }
            btnHome.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls are added main, sidebar, header, so docking lays out the header first across
        /// the full width, the sidebar next on the left below it, and pnlMain fills the rest;
        /// inside pnlSideMenu, btnLogout docks at the bottom before flpMenu fills the remaining
        /// height.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            pnlHeader = new Panel();
            lblUserLogin = new Label();
            lblClock = new Label();
            btnHome = new MaterialButton();
            lblTitle = new Label();
            pnlSideMenu = new Panel();
            flpMenu = new FlowLayoutPanel();
            btnLogout = new MaterialButton();
            pnlMain = new Panel();
            lblBeranda = new Label();
            timerJam = new Timer(components);
            pnlHeader.SuspendLayout();
            pnlSideMenu.SuspendLayout();
            pnlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlHeader
            // 
            pnlHeader.BackColor = Color.FromArgb(31, 41, 55);
            pnlHeader.Controls.Add(btnHome);
            pnlHeader.Controls.Add(lblUserLogin);
            pnlHeader.Controls.Add(lblClock);
            pnlHeader.Controls.Add(lblTitle);
            pnlHeader.Dock = DockStyle.Top;
            pnlHeader.Name = "pnlHeader";
            pnlHeader.Padding = new Padding(15, 0, 15, 0);
            pnlHeader.Size = new Size(1024, 70);
            // 
            // lblUserLogin
            // 
            lblUserLogin.Dock = DockStyle.Right;
            lblUserLogin.Font = new Font("Segoe UI", 11F, FontStyle.Regular);
            lblUserLogin.ForeColor = Color.FromArgb(200, 200, 220);
            lblUserLogin.Name = "lblUserLogin";
            lblUserLogin.Padding = new Padding(0, 0, 15, 0);
            lblUserLogin.Size = new Size(300, 70);
            lblUserLogin.Text = "Halo, Admin!";
            lblUserLogin.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblClock
            // 
            lblClock.Dock = DockStyle.Right;
            lblClock.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            lblClock.ForeColor = Color.White;
            lblClock.Name = "lblClock";
            lblClock.Size = new Size(250, 70);
            lblClock.Text = DateTime.Now.ToString("dd MMM yyyy - HH:mm:ss");
            lblClock.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnHome
            // 
            btnHome.AutoSize = false;
            btnHome.Density = MaterialButton.MaterialButtonDensity.Default;
            btnHome.Depth = 0;
            btnHome.Dock = DockStyle.Left;
            btnHome.HighEmphasis = true;
            btnHome.Icon = null;
            btnHome.MouseState = MaterialSkin.MouseState.HOVER;
            btnHome.Name = "btnHome";
            btnHome.NoAccentTextColor = Color.Empty;
            btnHome.Size = new Size(150, 70);
            btnHome.Text = "🏠 BERANDA";
            btnHome.Type = MaterialButton.MaterialButtonType.Contained;
            btnHome.UseAccentColor = false;
            btnHome.Visible = false;
            // 
            // lblTitle
            // 
            lblTitle.Dock = DockStyle.Left;
            lblTitle.Font = new Font("Segoe UI", 16F, FontStyle.Bold);
            lblTitle.ForeColor = Color.White;
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(250, 70);
            lblTitle.Text = "GalsaNo";
            lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlSideMenu
            // 
            pnlSideMenu.BackColor = Color.FromArgb(31, 41, 55);
            pnlSideMenu.Controls.Add(flpMenu);
            pnlSideMenu.Controls.Add(btnLogout);
            pnlSideMenu.Dock = DockStyle.Left;
            pnlSideMenu.Name = "pnlSidebar";
            pnlSideMenu.Padding = new Padding(5);
            pnlSideMenu.Size = new Size(280, 698);
            // 
            // flpMenu
            // 
            flpMenu.AutoScroll = true;
            flpMenu.Dock = DockStyle.Fill;
            flpMenu.FlowDirection = FlowDirection.TopDown;
            flpMenu.Name = "flpMenu";
            flpMenu.WrapContents = false;
            // 
            // btnLogout
            // 
            btnLogout.AutoSize = false;
            btnLogout.Density = MaterialButton.MaterialButtonDensity.Default;
            btnLogout.Depth = 0;
            btnLogout.Dock = DockStyle.Bottom;
            btnLogout.HighEmphasis = true;
            btnLogout.Icon = null;
            btnLogout.MouseState = MaterialSkin.MouseState.HOVER;
            btnLogout.Name = "btnLogout";
            btnLogout.NoAccentTextColor = Color.Empty;
            btnLogout.Size = new Size(270, 45);
            btnLogout.Text = "🚪 LOGOUT";
            btnLogout.Type = MaterialButton.MaterialButtonType.Contained;
            btnLogout.UseAccentColor = true;
            // 
            // pnlMain
            // 
            pnlMain.BackColor = Color.FromArgb(243, 244, 246);
            pnlMain.Controls.Add(lblBeranda);
            pnlMain.Dock = DockStyle.Fill;
            pnlMain.Name = "pnlMain";
            // 
            // lblBeranda (tampil saat tidak ada modul terbuka)
            // 
            lblBeranda.Dock = DockStyle.Fill;
            lblBeranda.Font = new Font("Segoe UI", 16F, FontStyle.Bold);
            lblBeranda.ForeColor = Color.FromArgb(55, 71, 79);
            lblBeranda.Name = "lblBeranda";
            lblBeranda.Text = "Selamat datang di GalsaNo\n\nPilih modul di menu sebelah kiri.";
            lblBeranda.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Frm_Menu_Baru
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(pnlMain);
            this.Controls.Add(pnlSideMenu);
            this.Controls.Add(pnlHeader);
            this.Name = "Frm_Menu_Baru";
            this.Padding = new Padding(0);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "GalsaNo - Menu Utama";
            this.WindowState = FormWindowState.Maximized;
            pnlHeader.ResumeLayout(false);
            pnlSideMenu.ResumeLayout(false);
            pnlMain.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
