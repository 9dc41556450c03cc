/*
 * Lets the user link each of 21 posting types to an account from the COA table and stores those
 * links in Setting_Akun. On Load the form fills every combo with the active non-header accounts,
 * adding a blank first entry. It then selects each combo's saved account by matching the code in
 * brackets. On save it reads the code back out of each combo's text and upserts all 21 rows in one
 * Npgsql transaction. The "[code] name" item text is the shared format that loading, preselecting
 * and saving all rely on.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Npgsql;
using MaterialSkin.Controls;
using GalsaNo.Helpers;

namespace GalsaNo
{
    /// <summary>
    /// A single form class that holds both the logic and the hand-written layout code, with control
    /// fields declared below the methods.
    /// </summary>
    public class Frm_SettingAkunLink : MaterialForm
    {
        /// <summary>
        /// Disposes the component container only when it was created, since components stays null
        /// unless something assigns it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Handlers are attached here rather than in InitializeComponent, so the layout code stays
        /// free of behaviour; Load does all data work after the controls exist.
        /// </summary>
        public Frm_SettingAkunLink()
        {
            InitializeComponent();
            this.FormStyle = MaterialSkin.Controls.MaterialForm.FormStyles.StatusAndActionBar_None;
            this.Padding = new Padding(0);
            this.WindowState = FormWindowState.Maximized;
            this.Load += Frm_SettingAkunLink_Load;
            this.btnSimpan.Click += BtnSimpan_Click;
        }

        /// <summary>
        /// The order is required: borders are hooked first, then items are filled, and only then
        /// are saved links selected, because PilihComboBoxDirect searches the Items that
        /// LoadDaftarAkunKeCombo just added.
        /// </summary>
        private void Frm_SettingAkunLink_Load(object sender, EventArgs e)
        {
            this.SuspendLayout();
            pnlMainBackground.SuspendLayout();
            pnlCardPembelian.SuspendLayout();
            pnlCardPenjualan.SuspendLayout();

            SetupModernComboboxes();
            LoadDaftarAkunKeCombo();
            TarikSettinganTersimpan();

            pnlCardPenjualan.ResumeLayout(true);
            pnlCardPembelian.ResumeLayout(true);
            pnlMainBackground.ResumeLayout(true);
            this.ResumeLayout(true);
            
            // Runs after layout resumes so the colour and title changes are applied to the final,
            // laid-out controls.
            KunciWarnaHeader();
        }

        /// <summary>
        /// Casts each combo's Parent to Panel, which holds because BuildNativeSaaSCombo puts every
        /// combo inside its border panel. Handlers are added on every call, so this must run once
        /// per form instance.
        /// </summary>
        private void SetupModernComboboxes()
        {
            ComboBox[] allCombos = {
                cmbPersediaan, cmbHutang, cmbPPNMasukan, cmbOngkir, cmbDiskonBeli, cmbReturBeli, cmbBeliLainnya, cmbModalAwal,
                cmbKasTunai, cmbBankNonTunai, cmbPiutang, cmbPPNKeluaran, cmbHPP, cmbPendapatanHVTunai, cmbPendapatanHVNonTunai,
                cmbPendapatanResepTunai, cmbPendapatanResepNonTunai, cmbDiskonJual, cmbReturJual, cmbJualLainnya, cmbHutangKonsinyasi
            };

            foreach (var cmb in allCombos)
            {
                Panel pnlBorder = (Panel)cmb.Parent;

                pnlBorder.Paint += (s, e) =>
                {
                    e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    e.Graphics.Clear(Color.White);
                    // A focused combo gets a 2px blue outline; an unfocused one gets a 1px grey
                    // outline.
                    Color borderColor = cmb.Focused ? Color.FromArgb(41, 128, 185) : Color.FromArgb(204, 204, 204);
                    int borderWidth = cmb.Focused ? 2 : 1;
                    using (GraphicsPath path = new GraphicsPath())
                    {
                        int radius = 8;
                        // The rectangle is inset from the panel edges, so a 40px-high border panel
                        // gets a 36px-high outline starting at y=1. The value 8 is the width and
                        // height of each corner arc's bounding box.
                        Rectangle rect = new Rectangle(1, 1, pnlBorder.Width - 4, pnlBorder.Height - 4);
                        path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                        path.AddArc(rect.Right - radius, rect.Y, radius, radius, 270, 90);
                        path.AddArc(rect.Right - radius, rect.Bottom - radius, radius, radius, 0, 90);
                        path.AddArc(rect.X, rect.Bottom - radius, radius, radius, 90, 90);
                        path.CloseFigure();
                        using (Pen pen = new Pen(borderColor, borderWidth))
                        {
                            e.Graphics.DrawPath(pen, path);
                        }
                    }
                };
                // ComboBox focus changes do not repaint the parent panel on their own, so the
                // border is invalidated to switch its colour.
                cmb.GotFocus += (s, e) => pnlBorder.Invalidate();
                cmb.LostFocus += (s, e) => pnlBorder.Invalidate();
            }
        }

        private void LoadDaftarAkunKeCombo()
        {
            try
            {
                // Only leaf accounts that are active are offered, sorted by code, so header
                // accounts can never be linked.
                string query = "SELECT Kode_Akun, Nama_Akun FROM COA WHERE Is_Header = 0 AND Is_Active = 1 ORDER BY Kode_Akun ASC";
                DataTable dt = DatabaseHelper.ExecuteQuery(query, null);

                // This list must name the same 21 combos as the list in SetupModernComboboxes and
                // the calls in TarikSettinganTersimpan and BtnSimpan_Click. A combo left out here
                // would stay empty.
                ComboBox[] semuaCombo = {
                    cmbPersediaan, cmbHutang, cmbPPNMasukan, cmbOngkir, cmbDiskonBeli, cmbReturBeli, cmbBeliLainnya, cmbModalAwal,
                    cmbKasTunai, cmbBankNonTunai, cmbPiutang, cmbPPNKeluaran, cmbHPP, cmbPendapatanHVTunai, cmbPendapatanHVNonTunai,
                    cmbPendapatanResepTunai, cmbPendapatanResepNonTunai, cmbDiskonJual, cmbReturJual, cmbJualLainnya, cmbHutangKonsinyasi
                };

                foreach (var cmb in semuaCombo)
                {
                    // Clearing first keeps a reload from duplicating items. The blank entry lets
                    // the user pick "no account", which AmbilKode turns into "" and SimpanDB
                    // stores as NULL.
                    cmb.Items.Clear();
                    cmb.Items.Add("");
                }

                foreach (DataRow row in dt.Rows)
                {
                    // For example, code 1-101 with name Kas becomes "[1-101] Kas".
                    // PilihComboBoxDirect and AmbilKode both depend on this bracket format.
                    string teks = $"[{row["Kode_Akun"]}] {row["Nama_Akun"]}";
                    foreach (var cmb in semuaCombo)
                    {
                        cmb.Items.Add(teks);
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the error is only shown and Load goes on, so the combos may hold just
                // the blank entry or nothing.
                MessageBox.Show("Gagal memuat arsitektur COA dari PostgreSQL: " + ex.Message, "Error System", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Public so it can be called again from outside to restore the colours and the title. The
        /// title text starts with spaces to leave room for the icon, which is aligned MiddleLeft on
        /// the same label.
        /// </summary>
        public void KunciWarnaHeader()
        {
            Color softDashboardBg = Color.FromArgb(243, 244, 246);

            this.BackColor = softDashboardBg;
            pnlMainBackground.BackColor = softDashboardBg;
            tableLayoutPanelHeader.BackColor = softDashboardBg;
            pnlHeaderSpacer.BackColor = Color.Transparent;
            
            pnlCardPembelian.BackColor = Color.White;
            pnlScrollBeli.BackColor = Color.White;
            pnlCardPenjualan.BackColor = Color.White;
            pnlScrollJual.BackColor = Color.White;
            pnlFooter.BackColor = Color.FromArgb(248, 249, 250);

            try {
                lblTitle.BackColor = Color.Transparent; 
                lblTitle.Text = "         Pemetaan Akun Akuntansi";

                lblTitle.Font = new Font("Roboto", 18F, FontStyle.Bold);
                lblTitle.TextAlign = ContentAlignment.MiddleLeft;
                lblTitle.ImageAlign = ContentAlignment.MiddleLeft;
                
                string iconPath = System.IO.Path.Combine(Application.StartupPath, "Icons", "icon_settinglink.png");
                // A missing icon file only leaves the title without an image; the empty catch
                // below also ignores any font or image loading error.
                if (System.IO.File.Exists(iconPath))
                {
                    // The Bitmap(Image, Size) overload scales the loaded file to 48x48 whatever
                    // its original size.
                    lblTitle.Image = new Bitmap(Image.FromFile(iconPath), new Size(48, 48));
                }
            } catch { }
        }

        /// <summary>
        /// Builds a type-to-code lookup and applies it to each combo. If Jenis_Transaksi repeats,
        /// the first row read wins; a NULL Kode_Akun becomes "" and leaves that combo unselected.
        /// </summary>
        private void TarikSettinganTersimpan()
        {
            try
            {
                string query = "SELECT Jenis_Transaksi, Kode_Akun FROM Setting_Akun";
                DataTable dt = DatabaseHelper.ExecuteQuery(query, null);

                Dictionary<string, string> dict = new Dictionary<string, string>();
                foreach (DataRow row in dt.Rows)
                {
                    string jenis = row["Jenis_Transaksi"].ToString();
                    string kode = row["Kode_Akun"].ToString();
                    if (!dict.ContainsKey(jenis)) dict.Add(jenis, kode);
                }

                PilihComboBoxDirect(cmbPersediaan, "PERSEDIAAN_OBAT", dict);
                PilihComboBoxDirect(cmbHutang, "HUTANG_DAGANG", dict);
                PilihComboBoxDirect(cmbPPNMasukan, "PPN_MASUKAN", dict);
                PilihComboBoxDirect(cmbOngkir, "ONGKIR_PEMBELIAN", dict);
                PilihComboBoxDirect(cmbDiskonBeli, "DISKON_PEMBELIAN", dict);
                PilihComboBoxDirect(cmbReturBeli, "RETUR_PEMBELIAN", dict);
                PilihComboBoxDirect(cmbBeliLainnya, "PEMBELIAN_LAINNYA", dict);
                PilihComboBoxDirect(cmbModalAwal, "AKUN_MODAL_AWAL", dict);

                PilihComboBoxDirect(cmbKasTunai, "AKUN_KAS_TUNAI", dict);
                PilihComboBoxDirect(cmbBankNonTunai, "AKUN_BANK_NON_TUNAI", dict);
                PilihComboBoxDirect(cmbPiutang, "PIUTANG_USAHA", dict);
                PilihComboBoxDirect(cmbPPNKeluaran, "PPN_KELUARAN", dict);
                PilihComboBoxDirect(cmbHPP, "HPP_JUAL", dict);
                
                PilihComboBoxDirect(cmbPendapatanHVTunai, "PENDAPATAN_HV_TUNAI", dict);
                PilihComboBoxDirect(cmbPendapatanHVNonTunai, "PENDAPATAN_HV_NONTUNAI", dict);
                PilihComboBoxDirect(cmbPendapatanResepTunai, "PENDAPATAN_RESEP_TUNAI", dict);
                PilihComboBoxDirect(cmbPendapatanResepNonTunai, "PENDAPATAN_RESEP_NONTUNAI", dict);
                
                PilihComboBoxDirect(cmbDiskonJual, "DISKON_PENJUALAN", dict);
                PilihComboBoxDirect(cmbReturJual, "RETUR_PENJUALAN", dict);
                PilihComboBoxDirect(cmbJualLainnya, "PENJUALAN_LAINNYA", dict);
                PilihComboBoxDirect(cmbHutangKonsinyasi, "HUTANG_KONSINYASI", dict);
            }
            catch (Exception ex)
            {
                // Without the saved links the combos would look unset, so saving is blocked to keep
                // the stored links from being overwritten with NULL.
                btnSimpan.Enabled = false;
                MessageBox.Show("Gagal memuat setting akun tersimpan: " + ex.Message, "Error System", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Matches on the prefix including the closing bracket, so code "1-1" selects "[1-1] ..."
        /// but not "[1-10] ...". If there is no match or no saved code, the combo keeps its current
        /// selection.
        /// </summary>
        private void PilihComboBoxDirect(ComboBox cmb, string targetJenis, Dictionary<string, string> dict)
        {
            if (dict.TryGetValue(targetJenis, out string kode) && !string.IsNullOrEmpty(kode))
            {
                foreach (var item in cmb.Items)
                {
                    if (item.ToString().StartsWith("[" + kode + "]"))
                    {
                        cmb.SelectedItem = item;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// All 21 upserts share one transaction, and Commit is reached only if each one succeeds.
        /// If any statement throws, the using block disposes the uncommitted transaction, which
        /// rolls back every earlier write. BeginTransaction is called directly, so CreateConnection
        /// must return an open connection.
        /// </summary>
        private void BtnSimpan_Click(object sender, EventArgs e)
        {
            try
            {
                using (NpgsqlConnection conn = DatabaseHelper.CreateConnection())
                {
                    using (NpgsqlTransaction trans = conn.BeginTransaction())
                    {
                        SimpanDB(conn, trans, "PERSEDIAAN_OBAT", AmbilKode(cmbPersediaan.Text));
                        SimpanDB(conn, trans, "HUTANG_DAGANG", AmbilKode(cmbHutang.Text));
                        SimpanDB(conn, trans, "PPN_MASUKAN", AmbilKode(cmbPPNMasukan.Text));
                        SimpanDB(conn, trans, "ONGKIR_PEMBELIAN", AmbilKode(cmbOngkir.Text));
                        SimpanDB(conn, trans, "DISKON_PEMBELIAN", AmbilKode(cmbDiskonBeli.Text));
                        SimpanDB(conn, trans, "RETUR_PEMBELIAN", AmbilKode(cmbReturBeli.Text));
                        SimpanDB(conn, trans, "PEMBELIAN_LAINNYA", AmbilKode(cmbBeliLainnya.Text));
                        SimpanDB(conn, trans, "AKUN_MODAL_AWAL", AmbilKode(cmbModalAwal.Text));
                        SimpanDB(conn, trans, "AKUN_KAS_TUNAI", AmbilKode(cmbKasTunai.Text));
                        SimpanDB(conn, trans, "AKUN_BANK_NON_TUNAI", AmbilKode(cmbBankNonTunai.Text));
                        SimpanDB(conn, trans, "PIUTANG_USAHA", AmbilKode(cmbPiutang.Text));
                        SimpanDB(conn, trans, "PPN_KELUARAN", AmbilKode(cmbPPNKeluaran.Text));
                        SimpanDB(conn, trans, "HPP_JUAL", AmbilKode(cmbHPP.Text));
                        SimpanDB(conn, trans, "PENDAPATAN_HV_TUNAI", AmbilKode(cmbPendapatanHVTunai.Text));
                        SimpanDB(conn, trans, "PENDAPATAN_HV_NONTUNAI", AmbilKode(cmbPendapatanHVNonTunai.Text));
                        SimpanDB(conn, trans, "PENDAPATAN_RESEP_TUNAI", AmbilKode(cmbPendapatanResepTunai.Text));
                        SimpanDB(conn, trans, "PENDAPATAN_RESEP_NONTUNAI", AmbilKode(cmbPendapatanResepNonTunai.Text));
                        SimpanDB(conn, trans, "DISKON_PENJUALAN", AmbilKode(cmbDiskonJual.Text));
                        SimpanDB(conn, trans, "RETUR_PENJUALAN", AmbilKode(cmbReturJual.Text));
                        SimpanDB(conn, trans, "PENJUALAN_LAINNYA", AmbilKode(cmbJualLainnya.Text));
                        SimpanDB(conn, trans, "HUTANG_KONSINYASI", AmbilKode(cmbHutangKonsinyasi.Text));
                        
                        trans.Commit();
                        // The confirmation is shown only after a successful commit.
                        new MaterialSnackBar("Konfigurasi Linked Accounts Berhasil Dikunci!", "OK").Show(this);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Gagal mengunci konfigurasi matriks akun link. Detail: " + ex.Message, "Database Crash", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The ON CONFLICT clause needs a unique constraint or index on Jenis_Transaksi. With it,
        /// each type has at most one row, which is inserted the first time and then overwritten.
        /// </summary>
        private void SimpanDB(NpgsqlConnection conn, NpgsqlTransaction trans, string jenisTransaksi, string kodeAkun)
        {
            string q = @"INSERT INTO Setting_Akun (Jenis_Transaksi, Kode_Akun) 
                           VALUES (@jenis, @kode) 
                           ON CONFLICT (Jenis_Transaksi) DO UPDATE SET Kode_Akun = @kode";
            using (NpgsqlCommand cmd = new NpgsqlCommand(q, conn, trans))
            {
                cmd.Parameters.AddWithValue("@jenis", jenisTransaksi);
                // An empty code is written as DBNull, so choosing the blank entry clears the
                // stored link instead of saving an empty string.
                cmd.Parameters.AddWithValue("@kode", string.IsNullOrEmpty(kodeAkun) ? (object)DBNull.Value : kodeAkun);
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Uses the first '[' and the first ']'. For "[1-101] Kas", open is 0 and close is 6, so
        /// Substring(1, 5) gives "1-101". Blank text, a missing bracket or a ']' before the '['
        /// gives "".
        /// </summary>
        private string AmbilKode(string teksCombo)
        {
            if (string.IsNullOrWhiteSpace(teksCombo)) return "";
            int open = teksCombo.IndexOf('[');
            int close = teksCombo.IndexOf(']');
            if (open != -1 && close != -1 && close > open) return teksCombo.Substring(open + 1, close - open - 1);
            return "";
        }


        /// <summary>
        /// Stays null because no code in this class creates it; Dispose checks for that.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Panel pnlMainBackground;
        private TableLayoutPanel tableLayoutPanelHeader;
        private Label lblTitle;
        private Panel pnlHeaderSpacer;
        
        private TableLayoutPanel tlpLayout;
        private MaterialCard pnlCardPembelian;
        /// <summary>
        /// Public, unlike the other controls, so outside code can reach the scroll panel of the
        /// purchase card.
        /// </summary>
        public Panel pnlScrollBeli; 
        private TableLayoutPanel tlpPembelian;
        private MaterialCard pnlCardPenjualan;
        public Panel pnlScrollJual;
        private TableLayoutPanel tlpPenjualan;
        
        private Panel pnlFooter;
        private Label lblSectionPembelian;
        private Label lblSectionPenjualan;
        private MaterialButton btnSimpan;

        // SEMUA CONTROL ELEMEN UI COMBOBOX & LABEL
        private Panel wrapPersediaan, pnlPersediaan; private ComboBox cmbPersediaan; private Label lblPersediaan;
        /// <summary>
        /// Each row is made of four controls: the wrap panel fills one table row, the pnl panel
        /// draws the rounded border, the cmb sits inside that panel, and the lbl is the caption
        /// above it.
        /// </summary>
        private Panel wrapHutang, pnlHutang; private ComboBox cmbHutang; private Label lblHutang;
        private Panel wrapPPNMasukan, pnlPPNMasukan; private ComboBox cmbPPNMasukan; private Label lblPPNMasukan;
        private Panel wrapOngkir, pnlOngkir; private ComboBox cmbOngkir; private Label lblOngkir;
        private Panel wrapDiskonBeli, pnlDiskonBeli; private ComboBox cmbDiskonBeli; private Label lblDiskonBeli;
        private Panel wrapReturBeli, pnlReturBeli; private ComboBox cmbReturBeli; private Label lblReturBeli;
        private Panel wrapBeliLainnya, pnlBeliLainnya; private ComboBox cmbBeliLainnya; private Label lblBeliLainnya;
        private Panel wrapModalAwal, pnlModalAwal; private ComboBox cmbModalAwal; private Label lblModalAwal;

        private Panel wrapKasTunai, pnlKasTunai; private ComboBox cmbKasTunai; private Label lblKasTunai;
        private Panel wrapBankNonTunai, pnlBankNonTunai; private ComboBox cmbBankNonTunai; private Label lblBankNonTunai;
        private Panel wrapPiutang, pnlPiutang; private ComboBox cmbPiutang; private Label lblPiutang;
        private Panel wrapPPNKeluaran, pnlPPNKeluaran; private ComboBox cmbPPNKeluaran; private Label lblPPNKeluaran;
        private Panel wrapHPP, pnlHPP; private ComboBox cmbHPP; private Label lblHPP;
        private Panel wrapPendapatanHVTunai, pnlPendapatanHVTunai; private ComboBox cmbPendapatanHVTunai; private Label lblPendapatanHVTunai;
        private Panel wrapPendapatanHVNonTunai, pnlPendapatanHVNonTunai; private ComboBox cmbPendapatanHVNonTunai; private Label lblPendapatanHVNonTunai;
        private Panel wrapPendapatanResepTunai, pnlPendapatanResepTunai; private ComboBox cmbPendapatanResepTunai; private Label lblPendapatanResepTunai;
        private Panel wrapPendapatanResepNonTunai, pnlPendapatanResepNonTunai; private ComboBox cmbPendapatanResepNonTunai; private Label lblPendapatanResepNonTunai;
        private Panel wrapDiskonJual, pnlDiskonJual; private ComboBox cmbDiskonJual; private Label lblDiskonJual;
        private Panel wrapReturJual, pnlReturJual; private ComboBox cmbReturJual; private Label lblReturJual;
        private Panel wrapJualLainnya, pnlJualLainnya; private ComboBox cmbJualLainnya; private Label lblJualLainnya;
        private Panel wrapHutangKonsinyasi, pnlHutangKonsinyasi; private ComboBox cmbHutangKonsinyasi; private Label lblHutangKonsinyasi;

        /// <summary>
        /// Builds two side-by-side cards, each a top-docked, auto-sized table inside an AutoScroll
        /// panel, so a scrollbar appears when the rows are taller than the card. Row heights are a
        /// 40px title plus 75px per field: 40 + 8×75 = 640 for purchases and 40 + 13×75 = 1015 for
        /// sales.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMainBackground = new Panel();
            this.tableLayoutPanelHeader = new TableLayoutPanel();
            this.lblTitle = new Label();
            this.pnlHeaderSpacer = new Panel();
            
            this.tlpLayout = new TableLayoutPanel();
            this.pnlCardPembelian = new MaterialCard();
            this.pnlScrollBeli = new Panel();
            this.tlpPembelian = new TableLayoutPanel();
            this.lblSectionPembelian = new Label();

            this.pnlCardPenjualan = new MaterialCard();
            this.pnlScrollJual = new Panel();
            this.tlpPenjualan = new TableLayoutPanel();
            this.lblSectionPenjualan = new Label();

            this.pnlFooter = new Panel();
            this.btnSimpan = new MaterialButton();

            this.wrapPersediaan = new Panel(); this.pnlPersediaan = new Panel(); this.cmbPersediaan = new ComboBox(); this.lblPersediaan = new Label();
            this.wrapHutang = new Panel(); this.pnlHutang = new Panel(); this.cmbHutang = new ComboBox(); this.lblHutang = new Label();
            this.wrapPPNMasukan = new Panel(); this.pnlPPNMasukan = new Panel(); this.cmbPPNMasukan = new ComboBox(); this.lblPPNMasukan = new Label();
            this.wrapOngkir = new Panel(); this.pnlOngkir = new Panel(); this.cmbOngkir = new ComboBox(); this.lblOngkir = new Label();
            this.wrapDiskonBeli = new Panel(); this.pnlDiskonBeli = new Panel(); this.cmbDiskonBeli = new ComboBox(); this.lblDiskonBeli = new Label();
            this.wrapReturBeli = new Panel(); this.pnlReturBeli = new Panel(); this.cmbReturBeli = new ComboBox(); this.lblReturBeli = new Label();
            this.wrapBeliLainnya = new Panel(); this.pnlBeliLainnya = new Panel(); this.cmbBeliLainnya = new ComboBox(); this.lblBeliLainnya = new Label();
            this.wrapModalAwal = new Panel(); this.pnlModalAwal = new Panel(); this.cmbModalAwal = new ComboBox(); this.lblModalAwal = new Label();

            this.wrapKasTunai = new Panel(); this.pnlKasTunai = new Panel(); this.cmbKasTunai = new ComboBox(); this.lblKasTunai = new Label();
            this.wrapBankNonTunai = new Panel(); this.pnlBankNonTunai = new Panel(); this.cmbBankNonTunai = new ComboBox(); this.lblBankNonTunai = new Label();
            this.wrapPiutang = new Panel(); this.pnlPiutang = new Panel(); this.cmbPiutang = new ComboBox(); this.lblPiutang = new Label();
            this.wrapPPNKeluaran = new Panel(); this.pnlPPNKeluaran = new Panel(); this.cmbPPNKeluaran = new ComboBox(); this.lblPPNKeluaran = new Label();
            this.wrapHPP = new Panel(); this.pnlHPP = new Panel(); this.cmbHPP = new ComboBox(); this.lblHPP = new Label();
            this.wrapPendapatanHVTunai = new Panel(); this.pnlPendapatanHVTunai = new Panel(); this.cmbPendapatanHVTunai = new ComboBox(); this.lblPendapatanHVTunai = new Label();
            this.wrapPendapatanHVNonTunai = new Panel(); this.pnlPendapatanHVNonTunai = new Panel(); this.cmbPendapatanHVNonTunai = new ComboBox(); this.lblPendapatanHVNonTunai = new Label();
            this.wrapPendapatanResepTunai = new Panel(); this.pnlPendapatanResepTunai = new Panel(); this.cmbPendapatanResepTunai = new ComboBox(); this.lblPendapatanResepTunai = new Label();
            this.wrapPendapatanResepNonTunai = new Panel(); this.pnlPendapatanResepNonTunai = new Panel(); this.cmbPendapatanResepNonTunai = new ComboBox(); this.lblPendapatanResepNonTunai = new Label();
            this.wrapDiskonJual = new Panel(); this.pnlDiskonJual = new Panel(); this.cmbDiskonJual = new ComboBox(); this.lblDiskonJual = new Label();
            this.wrapReturJual = new Panel(); this.pnlReturJual = new Panel(); this.cmbReturJual = new ComboBox(); this.lblReturJual = new Label();
            this.wrapJualLainnya = new Panel(); this.pnlJualLainnya = new Panel(); this.cmbJualLainnya = new ComboBox(); this.lblJualLainnya = new Label();
            this.wrapHutangKonsinyasi = new Panel(); this.pnlHutangKonsinyasi = new Panel(); this.cmbHutangKonsinyasi = new ComboBox(); this.lblHutangKonsinyasi = new Label();

            this.pnlMainBackground.SuspendLayout();
            this.tableLayoutPanelHeader.SuspendLayout();
            this.tlpLayout.SuspendLayout();
            this.pnlCardPembelian.SuspendLayout();
            this.pnlScrollBeli.SuspendLayout();
            this.tlpPembelian.SuspendLayout();
            this.pnlCardPenjualan.SuspendLayout();
            this.pnlScrollJual.SuspendLayout();
            this.tlpPenjualan.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.SuspendLayout();

            // 1. pnlMainBackground (Panel Wadah Utama)
            this.pnlMainBackground.BackColor = Color.FromArgb(243, 244, 246);
            this.pnlMainBackground.Dock = DockStyle.Fill;
            this.pnlMainBackground.Padding = new Padding(20);
            this.pnlMainBackground.Controls.Add(this.tlpLayout);
            this.pnlMainBackground.Controls.Add(this.pnlHeaderSpacer);
            this.pnlMainBackground.Controls.Add(this.tableLayoutPanelHeader);
            this.pnlMainBackground.Controls.Add(this.pnlFooter);
            this.pnlMainBackground.Location = new Point(0, 0);
            this.pnlMainBackground.Name = "pnlMainBackground";
            this.pnlMainBackground.Size = new Size(1200, 850);
            this.pnlMainBackground.TabIndex = 0;

            // 2. TableLayoutPanel Header
            this.tableLayoutPanelHeader.ColumnCount = 1;
            this.tableLayoutPanelHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelHeader.Dock = DockStyle.Top;
            this.tableLayoutPanelHeader.Location = new Point(20, 20);
            this.tableLayoutPanelHeader.Name = "tableLayoutPanelHeader";
            this.tableLayoutPanelHeader.RowCount = 1;
            this.tableLayoutPanelHeader.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelHeader.Size = new Size(1160, 70);
            this.tableLayoutPanelHeader.TabIndex = 1;
            this.tableLayoutPanelHeader.Controls.Add(this.lblTitle, 0, 0);

            // 3. lblTitle
            this.lblTitle.Dock = DockStyle.Fill;
            this.lblTitle.Font = new Font("Roboto", 18F, FontStyle.Bold);
            this.lblTitle.ForeColor = Color.FromArgb(31, 41, 55);
            this.lblTitle.Location = new Point(3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(1154, 70);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "         Pemetaan Akun Akuntansi";
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;

            this.pnlHeaderSpacer.BackColor = Color.Transparent;
            this.pnlHeaderSpacer.Dock = DockStyle.Top;
            this.pnlHeaderSpacer.Location = new Point(20, 90);
            this.pnlHeaderSpacer.Name = "pnlHeaderSpacer";
            this.pnlHeaderSpacer.Size = new Size(1160, 15);
            this.pnlHeaderSpacer.TabIndex = 3;

            // 4. TableLayoutPanel Pembatas Utama
            this.tlpLayout.ColumnCount = 2;
            this.tlpLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpLayout.Controls.Add(this.pnlCardPembelian, 0, 0);
            this.tlpLayout.Controls.Add(this.pnlCardPenjualan, 1, 0);
            this.tlpLayout.Dock = DockStyle.Fill;
            this.tlpLayout.Location = new Point(20, 105);
            this.tlpLayout.Name = "tlpLayout";
            this.tlpLayout.RowCount = 1;
            this.tlpLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpLayout.Size = new Size(1160, 655);
            this.tlpLayout.TabIndex = 2;

            // ==================== 5. KARTU KIRI: PEMBELIAN ====================
            this.pnlCardPembelian.BackColor = Color.FromArgb(255, 255, 255);
            this.pnlCardPembelian.Controls.Add(this.pnlScrollBeli);
            this.pnlCardPembelian.Depth = 0;
            this.pnlCardPembelian.Dock = DockStyle.Fill;
            this.pnlCardPembelian.ForeColor = Color.FromArgb(222, 0, 0, 0);
            this.pnlCardPembelian.Margin = new Padding(14);
            this.pnlCardPembelian.MouseState = MaterialSkin.MouseState.HOVER;
            this.pnlCardPembelian.Padding = new Padding(14);
            this.pnlCardPembelian.Location = new Point(14, 14);
            this.pnlCardPembelian.Name = "pnlCardPembelian";
            this.pnlCardPembelian.Size = new Size(552, 627);
            this.pnlCardPembelian.TabIndex = 0;

            this.pnlScrollBeli.AutoScroll = true;
            this.pnlScrollBeli.Controls.Add(this.tlpPembelian);
            this.pnlScrollBeli.Dock = DockStyle.Fill;
            this.pnlScrollBeli.Location = new Point(14, 14);
            this.pnlScrollBeli.Name = "pnlScrollBeli";
            this.pnlScrollBeli.Size = new Size(524, 599);
            this.pnlScrollBeli.TabIndex = 0;

            // 6. tlpPembelian
            this.tlpPembelian.AutoSize = true;
            this.tlpPembelian.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tlpPembelian.ColumnCount = 1;
            this.tlpPembelian.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpPembelian.Controls.Add(this.lblSectionPembelian, 0, 0);
            this.tlpPembelian.Controls.Add(this.wrapPersediaan, 0, 1);
            this.tlpPembelian.Controls.Add(this.wrapHutang, 0, 2);
            this.tlpPembelian.Controls.Add(this.wrapPPNMasukan, 0, 3);
            this.tlpPembelian.Controls.Add(this.wrapOngkir, 0, 4);
            this.tlpPembelian.Controls.Add(this.wrapDiskonBeli, 0, 5);
            this.tlpPembelian.Controls.Add(this.wrapReturBeli, 0, 6);
            this.tlpPembelian.Controls.Add(this.wrapBeliLainnya, 0, 7);
            this.tlpPembelian.Controls.Add(this.wrapModalAwal, 0, 8);
            this.tlpPembelian.Dock = DockStyle.Top;
            this.tlpPembelian.Location = new Point(0, 0);
            this.tlpPembelian.Name = "tlpPembelian";
            this.tlpPembelian.RowCount = 9;
            this.tlpPembelian.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tlpPembelian.RowStyles.Add(new RowStyle(SizeType.Absolute, 75F));
            this.tlpPembelian.RowStyles.Add(new RowStyle(SizeType.Absolute, 75F));
            this.tlpPembelian.RowStyles.Add(new RowStyle(SizeType.Absolute, 75F));
            this.tlpPembelian.RowStyles.Add(new RowStyle(SizeType.Absolute, 75F));
            this.tlpPembelian.RowStyles.Add(new RowStyle(SizeType.Absolute, 75F));
            this.tlpPembelian.RowStyles.Add(new RowStyle(SizeType.Absolute, 75F));
            this.tlpPembelian.RowStyles.Add(new RowStyle(SizeType.Absolute, 75F));
            this.tlpPembelian.RowStyles.Add(new RowStyle(SizeType.Absolute, 75F));
            this.tlpPembelian.Size = new Size(524, 640);
            this.tlpPembelian.TabIndex = 0;

            this.lblSectionPembelian.Font = new Font("Segoe UI", 14F, FontStyle.Bold);
            this.lblSectionPembelian.ForeColor = Color.FromArgb(34, 113, 177);
            this.lblSectionPembelian.Padding = new Padding(0, 0, 0, 10);
            this.lblSectionPembelian.Location = new Point(3, 0);
            this.lblSectionPembelian.Name = "lblSectionPembelian";
            this.lblSectionPembelian.Size = new Size(518, 40);
            this.lblSectionPembelian.TabIndex = 0;
            this.lblSectionPembelian.Text = "📌 PEMBELIAN && MODAL AWAL";

            BuildNativeSaaSCombo(wrapPersediaan, pnlPersediaan, cmbPersediaan, lblPersediaan, "Akun Persediaan Obat / Alkes (Aset)", 1);
            BuildNativeSaaSCombo(wrapHutang, pnlHutang, cmbHutang, lblHutang, "Akun Hutang Dagang PBF / Supplier (Kewajiban)", 2);
            BuildNativeSaaSCombo(wrapPPNMasukan, pnlPPNMasukan, cmbPPNMasukan, lblPPNMasukan, "Akun PPN Masukan (Pajak Pembelian)", 3);
            BuildNativeSaaSCombo(wrapOngkir, pnlOngkir, cmbOngkir, lblOngkir, "Akun Ongkos Angkut / Ongkir Pembelian", 4);
            BuildNativeSaaSCombo(wrapDiskonBeli, pnlDiskonBeli, cmbDiskonBeli, lblDiskonBeli, "Akun Potongan / Diskon Nota Pembelian", 5);
            BuildNativeSaaSCombo(wrapReturBeli, pnlReturBeli, cmbReturBeli, lblReturBeli, "Akun Retur / Pengembalian Pembelian PBF", 6);
            BuildNativeSaaSCombo(wrapBeliLainnya, pnlBeliLainnya, cmbBeliLainnya, lblBeliLainnya, "Akun Pembelian Lain-lain (Selisih Pembulatan)", 7);
            BuildNativeSaaSCombo(wrapModalAwal, pnlModalAwal, cmbModalAwal, lblModalAwal, "Akun Modal Awal (Saldo Awal Ekuitas) *", 8);

            // ==================== 7. KARTU KANAN: PENJUALAN ====================
            this.pnlCardPenjualan.BackColor = Color.FromArgb(255, 255, 255);
            this.pnlCardPenjualan.Controls.Add(this.pnlScrollJual);
            this.pnlCardPenjualan.Depth = 0;
            this.pnlCardPenjualan.Dock = DockStyle.Fill;
            this.pnlCardPenjualan.ForeColor = Color.FromArgb(222, 0, 0, 0);
            this.pnlCardPenjualan.Margin = new Padding(14);
            this.pnlCardPenjualan.MouseState = MaterialSkin.MouseState.HOVER;
            this.pnlCardPenjualan.Padding = new Padding(14);
            this.pnlCardPenjualan.Location = new Point(594, 14);
            this.pnlCardPenjualan.Name = "pnlCardPenjualan";
            this.pnlCardPenjualan.Size = new Size(552, 627);
            this.pnlCardPenjualan.TabIndex = 1;

            this.pnlScrollJual.AutoScroll = true;
            this.pnlScrollJual.Controls.Add(this.tlpPenjualan);
            this.pnlScrollJual.Dock = DockStyle.Fill;
            this.pnlScrollJual.Location = new Point(14, 14);
            this.pnlScrollJual.Name = "pnlScrollJual";
            this.pnlScrollJual.Size = new Size(524, 599);
            this.pnlScrollJual.TabIndex = 0;

            // 8. tlpPenjualan
            this.tlpPenjualan.AutoSize = true;
            this.tlpPenjualan.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tlpPenjualan.ColumnCount = 1;
            this.tlpPenjualan.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpPenjualan.Controls.Add(this.lblSectionPenjualan, 0, 0);
            this.tlpPenjualan.Controls.Add(this.wrapKasTunai, 0, 1);
            this.tlpPenjualan.Controls.Add(this.wrapBankNonTunai, 0, 2);
            this.tlpPenjualan.Controls.Add(this.wrapPiutang, 0, 3);
            this.tlpPenjualan.Controls.Add(this.wrapPPNKeluaran, 0, 4);
            this.tlpPenjualan.Controls.Add(this.wrapHPP, 0, 5);
            this.tlpPenjualan.Controls.Add(this.wrapPendapatanHVTunai, 0, 6);
            this.tlpPenjualan.Controls.Add(this.wrapPendapatanHVNonTunai, 0, 7);
            this.tlpPenjualan.Controls.Add(this.wrapPendapatanResepTunai, 0, 8);
            this.tlpPenjualan.Controls.Add(this.wrapPendapatanResepNonTunai, 0, 9);
            this.tlpPenjualan.Controls.Add(this.wrapDiskonJual, 0, 10);
            this.tlpPenjualan.Controls.Add(this.wrapReturJual, 0, 11);
            this.tlpPenjualan.Controls.Add(this.wrapJualLainnya, 0, 12);
            this.tlpPenjualan.Controls.Add(this.wrapHutangKonsinyasi, 0, 13);
            this.tlpPenjualan.Dock = DockStyle.Top;
            this.tlpPenjualan.Location = new Point(0, 0);
            this.tlpPenjualan.Name = "tlpPenjualan";
            this.tlpPenjualan.RowCount = 14;
            this.tlpPenjualan.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tlpPenjualan.RowStyles.Add(new RowStyle(SizeType.Absolute, 75F));
            this.tlpPenjualan.RowStyles.Add(new RowStyle(SizeType.Absolute, 75F));
            this.tlpPenjualan.RowStyles.Add(new RowStyle(SizeType.Absolute, 75F));
            this.tlpPenjualan.RowStyles.Add(new RowStyle(SizeType.Absolute, 75F));
            this.tlpPenjualan.RowStyles.Add(new RowStyle(SizeType.Absolute, 75F));
            this.tlpPenjualan.RowStyles.Add(new RowStyle(SizeType.Absolute, 75F));
            this.tlpPenjualan.RowStyles.Add(new RowStyle(SizeType.Absolute, 75F));
            this.tlpPenjualan.RowStyles.Add(new RowStyle(SizeType.Absolute, 75F));
            this.tlpPenjualan.RowStyles.Add(new RowStyle(SizeType.Absolute, 75F));
            this.tlpPenjualan.RowStyles.Add(new RowStyle(SizeType.Absolute, 75F));
            this.tlpPenjualan.RowStyles.Add(new RowStyle(SizeType.Absolute, 75F));
            this.tlpPenjualan.RowStyles.Add(new RowStyle(SizeType.Absolute, 75F));
            this.tlpPenjualan.RowStyles.Add(new RowStyle(SizeType.Absolute, 75F));
            this.tlpPenjualan.RowStyles.Add(new RowStyle(SizeType.Absolute, 75F));
            this.tlpPenjualan.Size = new Size(524, 1015);
            this.tlpPenjualan.TabIndex = 0;

            this.lblSectionPenjualan.Font = new Font("Segoe UI", 14F, FontStyle.Bold);
            this.lblSectionPenjualan.ForeColor = Color.FromArgb(34, 113, 177);
            this.lblSectionPenjualan.Padding = new Padding(0, 0, 0, 10);
            this.lblSectionPenjualan.Location = new Point(3, 0);
            this.lblSectionPenjualan.Name = "lblSectionPenjualan";
            this.lblSectionPenjualan.Size = new Size(518, 40);
            this.lblSectionPenjualan.TabIndex = 0;
            this.lblSectionPenjualan.Text = "📌 MODUL POINT OF SALES (KASIR)";

            BuildNativeSaaSCombo(wrapKasTunai, pnlKasTunai, cmbKasTunai, lblKasTunai, "Akun Kas Tunai (Laci Kasir Toko) *", 9);
            BuildNativeSaaSCombo(wrapBankNonTunai, pnlBankNonTunai, cmbBankNonTunai, lblBankNonTunai, "Akun Bank Penampung Non-Tunai (QRIS / EDC) *", 10);
            BuildNativeSaaSCombo(wrapPiutang, pnlPiutang, cmbPiutang, lblPiutang, "Akun Piutang Usaha / Hutang Pembeli / BPJS *", 11);
            BuildNativeSaaSCombo(wrapPPNKeluaran, pnlPPNKeluaran, cmbPPNKeluaran, lblPPNKeluaran, "Akun PPN Keluaran (Pajak Jual)", 12);
            BuildNativeSaaSCombo(wrapHPP, pnlHPP, cmbHPP, lblHPP, "Akun Harga Pokok Penjualan (HPP Obat)", 13);
            BuildNativeSaaSCombo(wrapPendapatanHVTunai, pnlPendapatanHVTunai, cmbPendapatanHVTunai, lblPendapatanHVTunai, "Pendapatan Obat Bebas (HV) - TUNAI", 14);
            BuildNativeSaaSCombo(wrapPendapatanHVNonTunai, pnlPendapatanHVNonTunai, cmbPendapatanHVNonTunai, lblPendapatanHVNonTunai, "Pendapatan Obat Bebas (HV) - NON TUNAI", 15);
            BuildNativeSaaSCombo(wrapPendapatanResepTunai, pnlPendapatanResepTunai, cmbPendapatanResepTunai, lblPendapatanResepTunai, "Pendapatan Obat RESEP - TUNAI", 16);
            BuildNativeSaaSCombo(wrapPendapatanResepNonTunai, pnlPendapatanResepNonTunai, cmbPendapatanResepNonTunai, lblPendapatanResepNonTunai, "Pendapatan Obat RESEP - NON TUNAI / BPJS", 17);
            BuildNativeSaaSCombo(wrapDiskonJual, pnlDiskonJual, cmbDiskonJual, lblDiskonJual, "Akun Potongan / Diskon Penjualan Kasir", 18);
            BuildNativeSaaSCombo(wrapReturJual, pnlReturJual, cmbReturJual, lblReturJual, "Akun Retur Penjualan Obat Pasien", 19);
            BuildNativeSaaSCombo(wrapJualLainnya, pnlJualLainnya, cmbJualLainnya, lblJualLainnya, "Akun Penjualan Lainnya (Selisih Kasir)", 20);
            BuildNativeSaaSCombo(wrapHutangKonsinyasi, pnlHutangKonsinyasi, cmbHutangKonsinyasi, lblHutangKonsinyasi, "Akun Utang Konsinyasi / Titipan Supplier *", 21);

            // ==================== 9. FOOTER & TOMBOL SIMPAN ====================
            this.pnlFooter.Controls.Add(this.btnSimpan);
            this.pnlFooter.Dock = DockStyle.Bottom;
            this.pnlFooter.Location = new Point(20, 760);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new Size(1160, 70);
            this.pnlFooter.TabIndex = 3;

            this.btnSimpan.AutoSize = false;
            this.btnSimpan.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnSimpan.Anchor = AnchorStyles.Right | AnchorStyles.Top;
            this.btnSimpan.Density = MaterialButton.MaterialButtonDensity.Default;
            this.btnSimpan.Depth = 0;
            this.btnSimpan.HighEmphasis = true;
            this.btnSimpan.Icon = null;
            this.btnSimpan.Location = new Point(954, 15);
            this.btnSimpan.Margin = new Padding(4, 6, 4, 6);
            this.btnSimpan.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnSimpan.Name = "btnSimpan";
            this.btnSimpan.NoAccentTextColor = Color.Empty;
            this.btnSimpan.Size = new Size(186, 40);
            this.btnSimpan.TabIndex = 0;
            this.btnSimpan.Text = "💾 SIMPAN MATRIKS";
            this.btnSimpan.Type = MaterialButton.MaterialButtonType.Contained;
            this.btnSimpan.UseAccentColor = false;

            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(1200, 850);
            this.Controls.Add(this.pnlMainBackground);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "Frm_SettingAkunLink";
            this.Text = "Setting Linked Accounts";

            this.pnlMainBackground.ResumeLayout(false);
            this.tableLayoutPanelHeader.ResumeLayout(false);
            this.tlpLayout.ResumeLayout(false);
            this.pnlCardPembelian.ResumeLayout(false);
            this.pnlScrollBeli.ResumeLayout(false);
            this.pnlScrollBeli.PerformLayout();
            this.tlpPembelian.ResumeLayout(false);
            this.pnlCardPenjualan.ResumeLayout(false);
            this.pnlScrollJual.ResumeLayout(false);
            this.pnlScrollJual.PerformLayout();
            this.tlpPenjualan.ResumeLayout(false);
            this.pnlFooter.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Lays out one field row: the caption at y=0 and a 40px border panel at y=22 that holds
        /// the combo. Nesting the combo in the border panel is what makes the Parent cast in
        /// SetupModernComboboxes valid.
        /// </summary>
        private void BuildNativeSaaSCombo(Panel targetWrap, Panel targetBorder, ComboBox targetCmb, Label targetLbl, string rawText, int indexTab)
        {
            targetLbl.Text = rawText;
            targetLbl.AutoSize = true;
            targetLbl.Location = new Point(0, 0);
            targetLbl.Font = new Font("Segoe UI Semibold", 9.5F, FontStyle.Bold);
            targetLbl.ForeColor = Color.FromArgb(80, 80, 80);

            targetBorder.BackColor = Color.White;
            targetBorder.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            targetBorder.Location = new Point(0, 22);
            targetBorder.Height = 40;
            targetBorder.Cursor = Cursors.Hand;
            // The padding keeps the docked combo away from the outline drawn at the panel's edge.
            targetBorder.Padding = new Padding(8, 6, 8, 6); 

            // DropDownList prevents typed text, so Text is always one of the listed items or
            // empty, which is all AmbilKode needs to parse.
            targetCmb.DropDownStyle = ComboBoxStyle.DropDownList;
            targetCmb.FlatStyle = FlatStyle.Flat;
            targetCmb.Font = new Font("Segoe UI", 11.5F);
            targetCmb.ForeColor = Color.FromArgb(31, 41, 55);
            targetCmb.Dock = DockStyle.Fill;
            // The numbers 1 to 21 passed in by InitializeComponent order tab movement down the
            // purchase card and then down the sales card.
            targetCmb.TabIndex = indexTab;

            targetBorder.Controls.Add(targetCmb);

            targetWrap.Controls.Add(targetLbl);
            targetWrap.Controls.Add(targetBorder);
            // Fills the 75px table cell; the 2px top and bottom margins separate it from the
            // neighbouring rows.
            targetWrap.Dock = DockStyle.Fill;
            targetWrap.Margin = new Padding(0, 2, 0, 2);
        }
    }
}
