/*
 * Lays out a member card in a Windows Forms settings screen. The user picks a background theme and
 * two theme colors, then sets visibility, X/Y position, size and color for each text, logo or
 * barcode element on the front and back. On Load it makes sure the Card_Settings key-value table
 * exists, reads store details from SettingToko, then copies one row per element key into the
 * controls, seeding defaults when the table is empty. Every edit goes through TriggerLivePreview,
 * which redraws a 1013x638 bitmap of the selected side, but only once isLoaded is set. Saving
 * upserts every key back through SaveSetting.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Data;
using Npgsql;
using GalsaNo.Helpers;
using MaterialSkin;
using MaterialSkin.Controls;

namespace GalsaNo
{
    public class Frm_SettingKartuMember : MaterialForm
    {
        /// <summary>
        /// Stays false until Frm_SettingKartuMember_Load has filled every control, so the many
        /// TextChanged and CheckedChanged events raised while loading do not each trigger a full
        /// redraw.
        /// </summary>
        private bool isLoaded = false;
        /// <summary>
        /// Set only around the TEMA row in LoadSettingKartu, so the theme combo's handler does not
        /// overwrite the saved theme colors with the preset colors of the selected theme.
        /// </summary>
        private bool isProgrammaticChange = false;
        /// <summary>
        /// Holds the last rendered card. Each redraw disposes it and builds a new one, and the
        /// preview box gets a clone of it rather than this instance.
        /// </summary>
        private Bitmap bmpLiveCard = null;

        private System.ComponentModel.IContainer components = null;
        private Panel pnlMainBackground;
        private TableLayoutPanel tableLayoutPanelHeader;
        private Label lblTitle;
        private Panel pnlHeaderSpacer;
        private TableLayoutPanel tlpMain;
        private Panel pnlKiri;
        private Panel pnlTemaHeader;
        private Label lblTemaTitle;
        private ComboBox cmbTema;
        private FlowLayoutPanel flpWarna;
        private Label lblWarna1;
        private Label lblWarna2;
        private Button btnWarnaTema1;
        private Button btnWarnaTema2;
        private Button btnBrowseBg;
        private MaterialTabSelector tabSelector;
        private MaterialTabControl tabControlPengaturan;
        private TabPage tabDepan;
        private TabPage tabBelakang;
        private Button btnSimpan;
        private Panel pnlKanan;
        private Label lblPreviewHeader;
        private TableLayoutPanel pnlSwitch;
        private RadioButton rdbDepan;
        private RadioButton rdbBelakang;
        private Panel pnlKartuWrapper;
        private PictureBox picLivePreview;

        /// <summary>
        /// Per-element editing controls: a visibility checkbox, X and Y boxes in card pixels, a
        /// size box and a color button. They are created in InitializeComponent and placed on the
        /// tabs by InitializeDynamicControls, which also replaces the color button fields with new
        /// buttons.
        /// </summary>
        public CheckBox chkToko;
        public TextBox txtTokoX;
        public TextBox txtTokoY;
        public TextBox txtTokoSize;
        public Button btnTokoColor;
        public CheckBox chkNama;
        public TextBox txtNamaX;
        public TextBox txtNamaY;
        public TextBox txtNamaSize;
        public Button btnNamaColor;
        public CheckBox chkKtp;
        public TextBox txtKtpX;
        public TextBox txtKtpY;
        public TextBox txtKtpSize;
        public Button btnKtpColor;
        public CheckBox chkBarcode;
        public TextBox txtBcX;
        public TextBox txtBcY;
        public TextBox txtBcSize;
        public CheckBox chkSosmed;
        public TextBox txtSosmedX;
        public TextBox txtSosmedY;
        public TextBox txtSosmedSize;
        public Button btnSosmedColor;
        public CheckBox chkKontak;
        public TextBox txtKontakX;
        public TextBox txtKontakY;
        public TextBox txtKontakSize;
        public Button btnKontakColor;
        public CheckBox chkAlamat;
        public TextBox txtAlamatX;
        public TextBox txtAlamatY;
        public TextBox txtAlamatSize;
        public Button btnAlamatColor;
        public CheckBox chkTextA;
        public TextBox txtContentA;
        public TextBox txtTextAX;
        public TextBox txtTextAY;
        public TextBox txtTextASize;
        public Button btnTextAColor;
        public CheckBox chkTextB;
        public TextBox txtContentB;
        public TextBox txtTextBX;
        public TextBox txtTextBY;
        public TextBox txtTextBSize;
        public Button btnTextBColor;

        /// <summary>
        /// Saved as the TEMA row's ValStr and restored from it. The preview itself reads the custom
        /// image from customBgPath.
        /// </summary>
        private string templatePathBg = "";
        /// <summary>
        /// Fixed destination for an uploaded background under the application folder. Every upload
        /// overwrites this one file.
        /// </summary>
        private string customBgPath = Path.Combine(Application.StartupPath, "GalsaNo_MemberCards", "MemberCard_CustomBg.png");

        /// <summary>
        /// Updated while loading TEMA and TEMA_C2. Drawing and saving read the theme colors from
        /// btnWarnaTema1 and btnWarnaTema2 instead.
        /// </summary>
        private Color warnaUtama1 = Color.FromArgb(40, 53, 147);
        private Color warnaUtama2 = Color.FromArgb(26, 35, 126);

        /// <summary>
        /// Placeholder store data drawn on the card until LoadDataToko replaces it from
        /// SettingToko.
        /// </summary>
        private string dataNamaToko = "APOTEK GALSANO";
        private string dataLogoPath = "";
        private string dataAlamat = "Jl. Contoh Alamat No.1, Jakarta";
        private string valIG = "";
        private string valFB = "";
        private string valTiktok = "";
        private string valWA = "";
        private string valEmail = "";

        /// <summary>
        /// The order matters: InitializeDynamicControls replaces the color button fields, so the
        /// event wiring below must come after it to hook the buttons that are actually on screen.
        /// </summary>
        public Frm_SettingKartuMember()
        {
            InitializeComponent();
            InitializeDynamicControls();

            this.FormStyle = FormStyles.StatusAndActionBar_None;
            this.Padding = new Padding(0);

            // Item order is significant. Index 3 is the custom-image theme that enables the browse
            // button, and the selected index is what gets stored in the TEMA row's ValX.
            cmbTema.Items.AddRange(new object[] { "MODERN RETAIL (Lengkung 2 Warna)", "VIP (Emas Hitam)", "ELEGAN (Biru Navy)", "CUSTOM (Gambar Sendiri)" });

            // Only numeric boxes are listed. The free-text content boxes get their own TextChanged
            // hooks further down without the digit filter.
            TextBox[] textBoxes = { txtTokoX, txtTokoY, txtTokoSize, txtNamaX, txtNamaY, txtNamaSize, txtKtpX, txtKtpY, txtKtpSize, txtBcX, txtBcY, txtBcSize, txtSosmedX, txtSosmedY, txtSosmedSize, txtKontakX, txtKontakY, txtKontakSize, txtAlamatX, txtAlamatY, txtAlamatSize, txtTextAX, txtTextAY, txtTextASize, txtTextBX, txtTextBY, txtTextBSize };
            foreach (TextBox tb in textBoxes)
            {
                if (tb != null)
                {
                    // Lets through only digits and control keys such as Backspace, so a minus sign
                    // cannot be typed. Text that still fails to parse reads as 0 in CleanToInt and
                    // as 10 in GetVal.
                    tb.KeyPress += (s, e) => { if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) e.Handled = true; };
                    tb.TextChanged += (s, e) => TriggerLivePreview();
                }
            }

            CheckBox[] checkBoxes = { chkToko, chkNama, chkKtp, chkBarcode, chkSosmed, chkKontak, chkAlamat, chkTextA, chkTextB };
            foreach (CheckBox cb in checkBoxes)
            {
                cb.CheckedChanged += (s, e) => TriggerLivePreview();
            }

            // Every color swatch, including the two theme colors, opens a ColorDialog seeded with
            // its current BackColor. The picked color is stored straight into BackColor, which is
            // the only place the color is kept.
            Button[] btnArray = { btnWarnaTema1, btnWarnaTema2, btnTokoColor, btnNamaColor, btnKtpColor, btnSosmedColor, btnKontakColor, btnAlamatColor, btnTextAColor, btnTextBColor };
            foreach (Button btn in btnArray)
            {
                if (btn != null)
                {
                    btn.Click += (s, e) => {
                        using (ColorDialog dlg = new ColorDialog())
                        {
                            dlg.Color = btn.BackColor;
                            if (dlg.ShowDialog() == DialogResult.OK)
                            {
                                btn.BackColor = dlg.Color;
                                TriggerLivePreview();
                            }
                        }
                    };
                }
            }
            txtContentA.TextChanged += (s, e) => TriggerLivePreview();
            txtContentB.TextChanged += (s, e) => TriggerLivePreview();

            // The CUSTOM item matches none of the preset branches, so choosing it keeps the
            // current colors. The browse button is enabled for index 3 even during programmatic
            // changes.
            cmbTema.SelectedIndexChanged += (s, e) =>
            {
                btnBrowseBg.Enabled = (cmbTema.SelectedIndex == 3);
                if (!isProgrammaticChange)
                {
                    string temaText = cmbTema.Text;
                    if (temaText.Contains("VIP")) { btnWarnaTema1.BackColor = Color.FromArgb(30, 30, 30); btnWarnaTema2.BackColor = Color.FromArgb(212, 175, 55); }
                    else if (temaText.Contains("ELEGAN")) { btnWarnaTema1.BackColor = Color.FromArgb(10, 25, 47); btnWarnaTema2.BackColor = Color.FromArgb(74, 144, 226); }
                    else if (temaText.Contains("MODERN RETAIL")) { btnWarnaTema1.BackColor = Color.FromArgb(44, 62, 80); btnWarnaTema2.BackColor = Color.FromArgb(52, 152, 219); }
                }
                TriggerLivePreview();
            };

            // Switching sides raises CheckedChanged on both radio buttons, so the preview is
            // redrawn for each of them.
            rdbDepan.CheckedChanged += (s, e) => TriggerLivePreview();
            rdbBelakang.CheckedChanged += (s, e) => TriggerLivePreview();

            btnBrowseBg.Click += BtnBrowseBg_Click;
            btnSimpan.Click += BtnSimpan_Click;
            this.Load += Frm_SettingKartuMember_Load;
        }

        /// <summary>
        /// Reapplies the borderless light-gray look and the header title. The title's leading
        /// spaces leave room for the 48x48 icon placed at the label's left. A missing or unreadable
        /// icon file is ignored and leaves the title without an image.
        /// </summary>
        public void KunciWarnaHeader()
        {
            this.BackColor = Color.FromArgb(243, 244, 246);
            this.FormBorderStyle = FormBorderStyle.None;
            this.FormStyle = FormStyles.StatusAndActionBar_None;
            this.Padding = new Padding(0);

            this.ControlBox = false;

            pnlMainBackground.BackColor = Color.FromArgb(243, 244, 246);
            tableLayoutPanelHeader.BackColor = Color.FromArgb(243, 244, 246);

            pnlHeaderSpacer.BackColor = Color.Transparent;
            lblTitle.BackColor = Color.Transparent;

            lblTitle.Text = "         Pengaturan Kartu Member";
            lblTitle.Font = new Font("Roboto", 18, FontStyle.Bold);
            lblTitle.ForeColor = Color.FromArgb(48, 63, 159);
            lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            lblTitle.ImageAlign = ContentAlignment.MiddleLeft;

            try
            {
                string path = Path.Combine(Application.StartupPath, "Icons", "icon_settingkartu.png");
                if (File.Exists(path))
                {
                    lblTitle.Image = new Bitmap(Image.FromFile(path), new Size(48, 48));
                }
            }
            catch { }
        }

        /// <summary>
        /// Places the per-element controls on the two tabs at fixed pixel positions. The column
        /// headers sit at X 230, 305, 380 and 440, the same offsets SetupRow and SetupSpinButtons
        /// use for each row.
        /// </summary>
        private void InitializeDynamicControls()
        {
            // Creates a barcode height box holding 60 only when the field is still null, so
            // SetupRow always receives a box.
            if (txtBcSize == null)
            {
                txtBcSize = new TextBox { Text = "60" };
            }

            Font headerFont = new Font("Segoe UI", 9, FontStyle.Bold);
            tabDepan.Controls.Add(new Label { Text = "X", Left = 230, Top = 10, Width = 30, Font = headerFont, ForeColor = Color.Gray });
            tabDepan.Controls.Add(new Label { Text = "Y", Left = 305, Top = 10, Width = 30, Font = headerFont, ForeColor = Color.Gray });
            tabDepan.Controls.Add(new Label { Text = "SIZE", Left = 380, Top = 10, Width = 40, Font = headerFont, ForeColor = Color.Gray });
            tabDepan.Controls.Add(new Label { Text = "WARNA", Left = 440, Top = 10, Width = 60, Font = headerFont, ForeColor = Color.Gray });

            tabBelakang.Controls.Add(new Label { Text = "X", Left = 230, Top = 10, Width = 30, Font = headerFont, ForeColor = Color.Gray });
            tabBelakang.Controls.Add(new Label { Text = "Y", Left = 305, Top = 10, Width = 30, Font = headerFont, ForeColor = Color.Gray });
            tabBelakang.Controls.Add(new Label { Text = "SIZE", Left = 380, Top = 10, Width = 40, Font = headerFont, ForeColor = Color.Gray });
            tabBelakang.Controls.Add(new Label { Text = "WARNA", Left = 440, Top = 10, Width = 60, Font = headerFont, ForeColor = Color.Gray });

            // Rows are 50 px apart (tops 40, 90, 140, 190). On the front, the barcode row sits
            // second, between the store and name rows.
            SetupRow(tabDepan, chkToko, "Grup Nama & Logo Toko", txtTokoX, txtTokoY, txtTokoSize, ref btnTokoColor, 40);
            // The barcode row's color button is stored through the btnKtpColor field and hidden,
            // because the barcode is always drawn black. The KTP row below then stores its own new
            // button in that same field.
            SetupRow(tabDepan, chkBarcode, "Grup Barcode Member", txtBcX, txtBcY, txtBcSize, ref btnKtpColor, 90);
            btnKtpColor.Visible = false;
            SetupRow(tabDepan, chkNama, "Grup Nama Member", txtNamaX, txtNamaY, txtNamaSize, ref btnNamaColor, 140);
            SetupRow(tabDepan, chkKtp, "Grup No Identitas KTP", txtKtpX, txtKtpY, txtKtpSize, ref btnKtpColor, 190);

            SetupRow(tabBelakang, chkSosmed, "Sosmed (IG, FB, Tiktok)", txtSosmedX, txtSosmedY, txtSosmedSize, ref btnSosmedColor, 40);
            SetupRow(tabBelakang, chkKontak, "Kontak (WA & Email)", txtKontakX, txtKontakY, txtKontakSize, ref btnKontakColor, 90);
            SetupRow(tabBelakang, chkAlamat, "Alamat Lengkap Toko", txtAlamatX, txtAlamatY, txtAlamatSize, ref btnAlamatColor, 140);

            // The custom text rows are laid out by hand: a checkbox, then a 60 px multiline
            // content box under it. The coordinate boxes and color button sit beside the content
            // box at the same top.
            chkTextA.Text = "Custom Text A (Syarat/Info)";
            chkTextA.SetBounds(10, 190, 200, 30);
            txtContentA.SetBounds(10, 220, 200, 60);
            txtContentA.Multiline = true;
            txtContentA.BorderStyle = BorderStyle.FixedSingle;

            SetupSpinButtons(tabBelakang, txtTextAX, 230, 220);
            SetupSpinButtons(tabBelakang, txtTextAY, 305, 220);
            SetupSpinButtons(tabBelakang, txtTextASize, 380, 220);
            btnTextAColor = new Button { Bounds = new Rectangle(440, 220, 45, 26), FlatStyle = FlatStyle.Flat, BackColor = Color.White, Cursor = Cursors.Hand };
            tabBelakang.Controls.AddRange(new Control[] { chkTextA, txtContentA, btnTextAColor });

            chkTextB.Text = "Custom Text B (Tambahan)";
            chkTextB.SetBounds(10, 300, 200, 30);
            txtContentB.SetBounds(10, 330, 200, 60);
            txtContentB.Multiline = true;
            txtContentB.BorderStyle = BorderStyle.FixedSingle;

            SetupSpinButtons(tabBelakang, txtTextBX, 230, 330);
            SetupSpinButtons(tabBelakang, txtTextBY, 305, 330);
            SetupSpinButtons(tabBelakang, txtTextBSize, 380, 330);
            btnTextBColor = new Button { Bounds = new Rectangle(440, 330, 45, 26), FlatStyle = FlatStyle.Flat, BackColor = Color.White, Cursor = Cursors.Hand };
            tabBelakang.Controls.AddRange(new Control[] { chkTextB, txtContentB, btnTextBColor });
        }

        /// <summary>
        /// Takes the color button by ref because it creates a new button and must store it into the
        /// caller's field. Without ref, the field would keep the designer button, and the event
        /// wiring and saved colors would use a button that is not on the tab.
        /// </summary>
        private void SetupRow(TabPage parent, CheckBox chk, string label, TextBox txtX, TextBox txtY, TextBox txtSize, ref Button btnColor, int top)
        {
            chk.Text = label; chk.SetBounds(10, top, 210, 30); chk.Font = new Font("Segoe UI", 9.5f);
            parent.Controls.Add(chk);

            SetupSpinButtons(parent, txtX, 230, top);
            SetupSpinButtons(parent, txtY, 305, top);
            if (txtSize != null) SetupSpinButtons(parent, txtSize, 380, top);

            btnColor = new Button { Bounds = new Rectangle(440, top, 45, 26), FlatStyle = FlatStyle.Flat, BackColor = Color.White, Cursor = Cursors.Hand };
            parent.Controls.Add(btnColor);
        }

        /// <summary>
        /// Wraps the text box in a 65x26 bordered panel. The left 40 px hold the value, and the
        /// right 25 px hold a painted up/down arrow strip.
        /// </summary>
        private void SetupSpinButtons(TabPage parent, TextBox txt, int left, int top)
        {
            Panel pnlGroup = new Panel { Bounds = new Rectangle(left, top, 65, 26), BackColor = Color.White, BorderStyle = BorderStyle.FixedSingle };
            txt.SetBounds(0, 2, 40, 22); txt.BorderStyle = BorderStyle.None; txt.TextAlign = HorizontalAlignment.Center; txt.Font = new Font("Segoe UI", 11f, FontStyle.Bold);
            pnlGroup.Controls.Add(txt);

            Panel pnlBtn = new Panel { Bounds = new Rectangle(40, 0, 25, 26), BackColor = Color.FromArgb(230, 230, 230), Cursor = Cursors.Hand };

            // Draws an up triangle above and a down triangle below a divider at y = 13, the same
            // split the click handler uses to choose the direction.
            pnlBtn.Paint += (s, e) =>
            {
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                e.Graphics.FillPolygon(Brushes.DimGray, new[] { new Point(12, 5), new Point(6, 11), new Point(18, 11) });
                e.Graphics.FillPolygon(Brushes.DimGray, new[] { new Point(6, 15), new Point(18, 15), new Point(12, 21) });
                e.Graphics.DrawLine(Pens.Silver, 0, 13, 25, 13);
            };

            pnlBtn.MouseClick += (s, e) => {
                // Non-numeric text counts as 0. The upper half adds 5, or 15 with Shift alone, and
                // the lower half subtracts the same amount with a floor of 0. For example, 12 with
                // Shift up gives 27, and 3 down gives 0. Setting Text raises TextChanged, so the
                // preview redraws.
                int val = int.TryParse(txt.Text, out int res) ? res : 0;
                if (e.Y < 13) { txt.Text = (val + (ModifierKeys == Keys.Shift ? 15 : 5)).ToString(); }
                else { txt.Text = Math.Max(0, val - (ModifierKeys == Keys.Shift ? 15 : 5)).ToString(); }
            };

            pnlGroup.Controls.Add(pnlBtn);
            parent.Controls.Add(pnlGroup);
        }

        /// <summary>
        /// Order matters: the table must exist before it is read, and store data must be loaded
        /// before the first render. Setting isLoaded after loading lets exactly one redraw happen
        /// once all controls hold their saved values.
        /// </summary>
        private void Frm_SettingKartuMember_Load(object sender, EventArgs e)
        {
            BuatTabelSettingJikaBelumAda();
            LoadDataToko();
            LoadSettingKartu();

            isLoaded = true;
            TriggerLivePreview();
        }

        /// <summary>
        /// Reads only the first SettingToko row, and each column is optional. With no row, or on
        /// any exception, the fields keep their initial values, and the social fields then stay
        /// empty so the back side draws none of them.
        /// </summary>
        private void LoadDataToko()
        {
            try
            {
                DataTable dt = DatabaseHelper.ExecuteQuery("SELECT * FROM SettingToko LIMIT 1");
                if (dt.Rows.Count > 0)
                {
                    DataRow row = dt.Rows[0];
                    if (dt.Columns.Contains("NamaToko")) dataNamaToko = row["NamaToko"].ToString();
                    if (dt.Columns.Contains("Alamat")) dataAlamat = row["Alamat"].ToString();
                    if (dt.Columns.Contains("LogoPath"))
                    {
                        // A stored value of CUSTOM chooses the uploaded logo only if that file
                        // exists. Otherwise the default logo.png is used if present, and with
                        // neither the logo path stays empty and only the store name is drawn.
                        string namaFileLogo = row["LogoPath"].ToString();
                        string pathLogoCustom = Path.Combine(Application.StartupPath, "LogoToko_Custom.png");
                        string pathLogoBawaan = Path.Combine(Application.StartupPath, "logo.png");

                        if (namaFileLogo == "CUSTOM" && File.Exists(pathLogoCustom)) dataLogoPath = pathLogoCustom;
                        else if (File.Exists(pathLogoBawaan)) dataLogoPath = pathLogoBawaan;
                    }

                    // AMBIL DARI DATABASE SOSMED DAN KONTAK
                    if (dt.Columns.Contains("Instagram") && !string.IsNullOrEmpty(row["Instagram"].ToString())) valIG = row["Instagram"].ToString();
                    // Each value replaces the field only when non-empty, so a blank column keeps
                    // whatever the field held.
                    if (dt.Columns.Contains("Facebook") && !string.IsNullOrEmpty(row["Facebook"].ToString())) valFB = row["Facebook"].ToString();
                    if (dt.Columns.Contains("Tiktok") && !string.IsNullOrEmpty(row["Tiktok"].ToString())) valTiktok = row["Tiktok"].ToString();
                    if (dt.Columns.Contains("Telepon") && !string.IsNullOrEmpty(row["Telepon"].ToString())) valWA = row["Telepon"].ToString();
                    if (dt.Columns.Contains("Email") && !string.IsNullOrEmpty(row["Email"].ToString())) valEmail = row["Email"].ToString();

                    // FALLBACK (Penyelamat Desain Preview jika database masih kosong)
                    if (string.IsNullOrEmpty(valIG)) valIG = "apotek_contoh";
                    // These fallbacks apply only when a SettingToko row was found. Tiktok has
                    // none, so an empty Tiktok value leaves that line off the back side.
                    if (string.IsNullOrEmpty(valFB)) valFB = "fb.com/apotekcontoh";
                    if (string.IsNullOrEmpty(valWA)) valWA = "0812-3456-7890";
                    if (string.IsNullOrEmpty(valEmail)) valEmail = "admin@apotek.example";
                }
            }
            catch { }
        }

        /// <summary>
        /// Card_Settings stores one row per card element, keyed by SettingKey. A creation failure
        /// is swallowed, and the following read then fails inside LoadSettingKartu's own catch,
        /// leaving the designer defaults in place.
        /// </summary>
        private void BuatTabelSettingJikaBelumAda()
        {
            string sqlCreate = @"
                    CREATE TABLE IF NOT EXISTS Card_Settings (
                        SettingKey VARCHAR(100) PRIMARY KEY,
                        ValStr TEXT,
                        ValX INT DEFAULT 0,
                        ValY INT DEFAULT 0,
                        ValSize INT DEFAULT 12,
                        ValColor VARCHAR(20) DEFAULT '#FFFFFF',
                        IsActive INT DEFAULT 1
                    );";
            try { DatabaseHelper.ExecuteNonQuery(sqlCreate); } catch { }
        }

        /// <summary>
        /// An empty table is seeded with IsiDefaultConfig and read again. Rows come back without
        /// ORDER BY, so TEMA_C2 may be applied before TEMA, which is why the TEMA case suppresses
        /// the preset-color handler. Any exception in a row, such as a null number or an unreadable
        /// color, ends the loop, and later rows keep their current control values.
        /// </summary>
        private void LoadSettingKartu()
        {
            try
            {
                DataTable dt = DatabaseHelper.ExecuteQuery("SELECT * FROM Card_Settings");
                if (dt.Rows.Count == 0) { IsiDefaultConfig(); dt = DatabaseHelper.ExecuteQuery("SELECT * FROM Card_Settings"); }

                foreach (DataRow row in dt.Rows)
                {
                    string key = row["SettingKey"].ToString();
                    int x = Convert.ToInt32(row["ValX"]);
                    int y = Convert.ToInt32(row["ValY"]);
                    int size = Convert.ToInt32(row["ValSize"]);
                    // Accepts both hex codes and the color names that ColorTranslator.ToHtml
                    // writes for known colors such as White.
                    Color col = ColorTranslator.FromHtml(row["ValColor"].ToString());
                    bool active = Convert.ToInt32(row["IsActive"]) == 1;
                    string strVal = row["ValStr"].ToString();

                    switch (key)
                    {
                        // The TEMA row uses ValX as the combo index and ValStr as the background
                        // path. An index out of range, such as the -1 saved when nothing was
                        // selected, falls back to item 0.
                        case "TEMA":
                            isProgrammaticChange = true;
                            int adjustedIndex = x;
                            if (adjustedIndex >= cmbTema.Items.Count || adjustedIndex < 0) adjustedIndex = 0;
                            cmbTema.SelectedIndex = adjustedIndex;
                            warnaUtama1 = col; btnWarnaTema1.BackColor = col;
                            templatePathBg = strVal;
                            isProgrammaticChange = false;
                            break;
                        case "TEMA_C2": warnaUtama2 = col; btnWarnaTema2.BackColor = col; break;
                        case "TOKO": chkToko.Checked = active; txtTokoX.Text = x.ToString(); txtTokoY.Text = y.ToString(); txtTokoSize.Text = size.ToString(); btnTokoColor.BackColor = col; break;
                        case "NAMA": chkNama.Checked = active; txtNamaX.Text = x.ToString(); txtNamaY.Text = y.ToString(); txtNamaSize.Text = size.ToString(); btnNamaColor.BackColor = col; break;
                        case "KTP": chkKtp.Checked = active; txtKtpX.Text = x.ToString(); txtKtpY.Text = y.ToString(); txtKtpSize.Text = size.ToString(); btnKtpColor.BackColor = col; break;
                        case "BARCODE": chkBarcode.Checked = active; txtBcX.Text = x.ToString(); txtBcY.Text = y.ToString(); txtBcSize.Text = size.ToString(); break;
                        case "SOSMED": chkSosmed.Checked = active; txtSosmedX.Text = x.ToString(); txtSosmedY.Text = y.ToString(); txtSosmedSize.Text = size.ToString(); btnSosmedColor.BackColor = col; break;
                        case "KONTAK": chkKontak.Checked = active; txtKontakX.Text = x.ToString(); txtKontakY.Text = y.ToString(); txtKontakSize.Text = size.ToString(); btnKontakColor.BackColor = col; break;
                        case "ALAMAT": chkAlamat.Checked = active; txtAlamatX.Text = x.ToString(); txtAlamatY.Text = y.ToString(); txtAlamatSize.Text = size.ToString(); btnAlamatColor.BackColor = col; break;
                        case "TEXT_A": chkTextA.Checked = active; txtContentA.Text = strVal; txtTextAX.Text = x.ToString(); txtTextAY.Text = y.ToString(); txtTextASize.Text = size.ToString(); btnTextAColor.BackColor = col; break;
                        case "TEXT_B": chkTextB.Checked = active; txtContentB.Text = strVal; txtTextBX.Text = x.ToString(); txtTextBY.Text = y.ToString(); txtTextBSize.Text = size.ToString(); btnTextBColor.BackColor = col; break;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Seeds one row per key. Theme index 0 is paired with the same two colors the combo
        /// handler applies for that theme. Coordinates are card pixels on the 1013x638 canvas, and
        /// BARCODE's size is the bar height.
        /// </summary>
        private void IsiDefaultConfig()
        {
            string putihStr = "#FFFFFF";
            SaveSetting("TEMA", "", 0, 0, 0, ColorTranslator.ToHtml(Color.FromArgb(44, 62, 80)), 1);
            SaveSetting("TEMA_C2", "", 0, 0, 0, ColorTranslator.ToHtml(Color.FromArgb(52, 152, 219)), 1);
            SaveSetting("TOKO", "", 50, 50, 24, putihStr, 1);
            SaveSetting("NAMA", "", 50, 480, 28, putihStr, 1);
            SaveSetting("KTP", "", 50, 540, 16, putihStr, 1);
            SaveSetting("BARCODE", "", 50, 280, 60, "#000000", 1);
            SaveSetting("SOSMED", "", 50, 50, 16, putihStr, 1);
            SaveSetting("KONTAK", "", 50, 180, 16, putihStr, 1);
            SaveSetting("ALAMAT", "", 50, 310, 16, putihStr, 1);
            SaveSetting("TEXT_A", "Syarat & Ketentuan Berlaku", 50, 450, 12, putihStr, 1);
            SaveSetting("TEXT_B", "Kartu ini milik Apotek GalsaNo", 50, 500, 12, putihStr, 1);
        }

        /// <summary>
        /// A failed copy shows the error and returns before the theme or path changes. Selecting
        /// the CUSTOM item by its exact text relies on the item string in the constructor.
        /// </summary>
        private void BtnBrowseBg_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog { Filter = "Image Files|*.png;*.jpg;*.jpeg", Title = "Pilih Gambar Custom" })
            {
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        string folder = Path.GetDirectoryName(customBgPath);
                        if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);
                        // The old background is deleted first, so the copy below always writes a
                        // fresh file at the fixed path. Picking the current background itself
                        // keeps it as it is, since deleting it would remove the copy's source.
                        if (!string.Equals(Path.GetFullPath(ofd.FileName), Path.GetFullPath(customBgPath), StringComparison.OrdinalIgnoreCase))
                        {
                            if (File.Exists(customBgPath)) File.Delete(customBgPath);
                            File.Copy(ofd.FileName, customBgPath, true);
                        }
                    }
                    catch (Exception ex) { MessageBox.Show("Gagal menyimpan gambar: " + ex.Message, "Error"); return; }
                    templatePathBg = customBgPath;
                    // Selecting the custom theme fires SelectedIndexChanged only when another theme
                    // was selected, so the preview is redrawn here with the new image.
                    cmbTema.SelectedItem = "CUSTOM (Gambar Sendiri)";
                    TriggerLivePreview();
                }
            }
        }

        /// <summary>
        /// Writes every key from the current control state. TEMA takes the combo index and
        /// background path, and BARCODE's color is always black. Any exception from a save is
        /// reported in a message box instead of the success snackbar.
        /// </summary>
        private void BtnSimpan_Click(object sender, EventArgs e)
        {
            try
            {
                SaveSetting("TEMA", templatePathBg, cmbTema.SelectedIndex, 0, 0, ColorTranslator.ToHtml(btnWarnaTema1.BackColor), 1);
                SaveSetting("TEMA_C2", "", 0, 0, 0, ColorTranslator.ToHtml(btnWarnaTema2.BackColor), 1);
                SaveSetting("TOKO", "", CleanToInt(txtTokoX.Text), CleanToInt(txtTokoY.Text), CleanToInt(txtTokoSize.Text), ColorTranslator.ToHtml(btnTokoColor.BackColor), chkToko.Checked ? 1 : 0);
                SaveSetting("NAMA", "", CleanToInt(txtNamaX.Text), CleanToInt(txtNamaY.Text), CleanToInt(txtNamaSize.Text), ColorTranslator.ToHtml(btnNamaColor.BackColor), chkNama.Checked ? 1 : 0);
                SaveSetting("KTP", "", CleanToInt(txtKtpX.Text), CleanToInt(txtKtpY.Text), CleanToInt(txtKtpSize.Text), ColorTranslator.ToHtml(btnKtpColor.BackColor), chkKtp.Checked ? 1 : 0);
                SaveSetting("BARCODE", "", CleanToInt(txtBcX.Text), CleanToInt(txtBcY.Text), CleanToInt(txtBcSize.Text), "#000000", chkBarcode.Checked ? 1 : 0);
                SaveSetting("SOSMED", "", CleanToInt(txtSosmedX.Text), CleanToInt(txtSosmedY.Text), CleanToInt(txtSosmedSize.Text), ColorTranslator.ToHtml(btnSosmedColor.BackColor), chkSosmed.Checked ? 1 : 0);
                SaveSetting("KONTAK", "", CleanToInt(txtKontakX.Text), CleanToInt(txtKontakY.Text), CleanToInt(txtKontakSize.Text), ColorTranslator.ToHtml(btnKontakColor.BackColor), chkKontak.Checked ? 1 : 0);
                SaveSetting("ALAMAT", "", CleanToInt(txtAlamatX.Text), CleanToInt(txtAlamatY.Text), CleanToInt(txtAlamatSize.Text), ColorTranslator.ToHtml(btnAlamatColor.BackColor), chkAlamat.Checked ? 1 : 0);
                SaveSetting("TEXT_A", txtContentA.Text, CleanToInt(txtTextAX.Text), CleanToInt(txtTextAY.Text), CleanToInt(txtTextASize.Text), ColorTranslator.ToHtml(btnTextAColor.BackColor), chkTextA.Checked ? 1 : 0);
                SaveSetting("TEXT_B", txtContentB.Text, CleanToInt(txtTextBX.Text), CleanToInt(txtTextBY.Text), CleanToInt(txtTextBSize.Text), ColorTranslator.ToHtml(btnTextBColor.BackColor), chkTextB.Checked ? 1 : 0);

                new MaterialSnackBar("Konfigurasi Tata Letak Berhasil Disimpan!", "OK", true).Show(this);
            }
            catch (Exception ex) { MessageBox.Show("Gagal menyimpan: " + ex.Message, "Error"); }
        }

        /// <summary>
        /// Inserts the key or, if it already exists, overwrites all of its values, so saving is
        /// repeatable. Every value is passed as a parameter.
        /// </summary>
        private void SaveSetting(string key, string valStr, int x, int y, int size, string colorHtml, int isActive)
        {
            DatabaseHelper.ExecuteNonQuery(
                "INSERT INTO Card_Settings (SettingKey, ValStr, ValX, ValY, ValSize, ValColor, IsActive) VALUES (@k, @v, @x, @y, @s, @c, @a) " +
                "ON CONFLICT (SettingKey) DO UPDATE SET ValStr=@v, ValX=@x, ValY=@y, ValSize=@s, ValColor=@c, IsActive=@a",
                new NpgsqlParameter[]{
                    new NpgsqlParameter("@k", key), new NpgsqlParameter("@v", valStr), new NpgsqlParameter("@x", x),
                    new NpgsqlParameter("@y", y), new NpgsqlParameter("@s", size), new NpgsqlParameter("@c", colorHtml),
                    new NpgsqlParameter("@a", isActive)
                });
        }

        /// <summary>
        /// Returns 0 for empty or non-integer text, because TryParse leaves its out value at 0 on
        /// failure.
        /// </summary>
        private int CleanToInt(string text) { int.TryParse(text, out int x); return x; }
        /// <summary>
        /// Unparsable text gives 10, and zero or negative gives 1, so the result is always
        /// positive. For example, an empty box gives 10 and "0" gives 1.
        /// </summary>
        private float GetVal(TextBox txt) { float x = float.TryParse(txt.Text, out float y) ? y : 10; return x <= 0 ? 1 : x; }

        /// <summary>
        /// Draws one line of Segoe UI text with its top-left at (x, y) in card pixels. A size of 0
        /// or less, including unparsable text, becomes 12.
        /// </summary>
        private void DrawTextLayer(Graphics g, string text, string xStr, string yStr, string sizeStr, Color c, bool isBold)
        {
            int x = CleanToInt(xStr), y = CleanToInt(yStr), sz = CleanToInt(sizeStr);
            if (sz <= 0) sz = 12;
            using (Font f = new Font("Segoe UI", sz, isBold ? FontStyle.Bold : FontStyle.Regular))
            using (SolidBrush br = new SolidBrush(c))
            {
                g.DrawString(text, f, br, new PointF(x, y));
            }
        }

        /// <summary>
        /// Draws an optional icon and a line of text, then moves y down so the next call stacks
        /// below it. For size 16 the icon is 24 px square, the text starts 39 px right of startX,
        /// and y grows by 35.2. A missing icon leaves the text at startX, and empty text leaves y
        /// unchanged.
        /// </summary>
        private void DrawIconText(Graphics g, string text, string iconName, float startX, ref float y, float size, Brush br)
        {
            if (string.IsNullOrEmpty(text)) return;
            string p = Path.Combine(Application.StartupPath, "Icons", iconName);
            float tX = startX;

            if (File.Exists(p))
            {
                try
                {
                    using (Image icon = Image.FromFile(p))
                    {
                        float iSize = size * 1.5f;
                        g.DrawImage(icon, startX, y + (size * 0.1f), iSize, iSize);
                        tX += iSize + 15f;
                    }
                }
                catch { }
            }
            using (Font f = new Font("Segoe UI", size, FontStyle.Regular))
            {
                g.DrawString(text, f, br, tX, y);
            }
            y += (size * 2.2f);
        }

        /// <summary>
        /// Rebuilds the whole card on every change: background first, then the elements of the
        /// selected side in a fixed order, so later layers paint over earlier ones. A rendering
        /// exception is written to the console, and the preview keeps its previous image.
        /// </summary>
        private void TriggerLivePreview()
        {
            if (!isLoaded) return;
            try
            {
                int cardW = 1013, cardH = 638;
                if (bmpLiveCard != null) bmpLiveCard.Dispose();
                bmpLiveCard = new Bitmap(cardW, cardH);

                using (Graphics g = Graphics.FromImage(bmpLiveCard))
                {
                    g.SmoothingMode = SmoothingMode.HighQuality;
                    g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                    string tema = cmbTema.Text;

                    // The MODERN RETAIL theme fills with one theme color and paints a Bezier wave
                    // across the top in the other. The back side swaps the two colors and uses a
                    // deeper wave ending at 280 and 250.
                    if (tema.Contains("MODERN RETAIL"))
                    {
                        if (rdbDepan.Checked)
                        {
                            g.FillRectangle(new SolidBrush(btnWarnaTema1.BackColor), 0, 0, 1011, 638);
                            GraphicsPath gp = new GraphicsPath();
                            gp.AddLine(0, 0, 1011, 0); gp.AddLine(1011, 0, 1011, 150);
                            gp.AddBezier(1011, 150, 750, 280, 250, 120, 0, 200);
                            gp.AddLine(0, 200, 0, 0); gp.CloseFigure();
                            g.FillPath(new SolidBrush(btnWarnaTema2.BackColor), gp);
                        }
                        else
                        {
                            g.FillRectangle(new SolidBrush(btnWarnaTema2.BackColor), 0, 0, 1011, 638);
                            GraphicsPath gp = new GraphicsPath();
                            gp.AddLine(0, 0, 1011, 0); gp.AddLine(1011, 0, 1011, 280);
                            gp.AddBezier(1011, 280, 600, 150, 300, 350, 0, 250);
                            gp.AddLine(0, 250, 0, 0); gp.CloseFigure();
                            g.FillPath(new SolidBrush(btnWarnaTema1.BackColor), gp);
                        }
                    }
                    else
                    {
                        // The custom image is drawn only when CUSTOM is selected and the file
                        // exists; otherwise the theme gets a 45 degree gradient from color 1 to
                        // color 2. The gradient is also how VIP and ELEGAN are drawn.
                        if (tema.Contains("CUSTOM") && File.Exists(customBgPath))
                        {
                            using (FileStream fs = new FileStream(customBgPath, FileMode.Open, FileAccess.Read))
                            using (Image imgBg = Image.FromStream(fs))
                            {
                                g.DrawImage(imgBg, 0, 0, 1011, 638);
                            }
                        }
                        else
                        {
                            using (LinearGradientBrush lgb = new LinearGradientBrush(new Rectangle(0, 0, 1011, 638), btnWarnaTema1.BackColor, btnWarnaTema2.BackColor, 45f))
                            {
                                g.FillRectangle(lgb, 0, 0, 1011, 638);
                            }
                        }
                    }

                    if (rdbDepan.Checked)
                    {
                        if (chkToko.Checked)
                        {
                            // GetVal keeps these values positive. The logo is scaled to a height
                            // of 2.5 times the size with its aspect ratio kept, and raised by half
                            // the size. For size 24 and a 200x100 logo, it is drawn 120x60 and the
                            // store name starts 140 px further right.
                            float tX = GetVal(txtTokoX); float y = GetVal(txtTokoY); float size = GetVal(txtTokoSize);

                            if (!string.IsNullOrEmpty(dataLogoPath) && File.Exists(dataLogoPath))
                            {
                                try
                                {
                                    Image img = Image.FromFile(dataLogoPath);
                                    float h = size * 2.5f;
                                    float w = img.Width * (h / img.Height);
                                    g.DrawImage(img, tX, y - (size * 0.5f), w, h);
                                    tX += w + 20;
                                    img.Dispose();
                                }
                                catch { }
                            }
                            using (Font f = new Font("Segoe UI", size, FontStyle.Bold))
                            using (SolidBrush br = new SolidBrush(btnTokoColor.BackColor))
                            {
                                g.DrawString(dataNamaToko, f, br, tX, y);
                            }
                        }

                        if (chkNama.Checked) DrawTextLayer(g, "MEMBER: GALSANO", txtNamaX.Text, txtNamaY.Text, txtNamaSize.Text, btnNamaColor.BackColor, true);
                        if (chkKtp.Checked) DrawTextLayer(g, "ID: PLG-26070721", txtKtpX.Text, txtKtpY.Text, txtKtpSize.Text, btnKtpColor.BackColor, false);

                        // Draws a bar pattern that is not a real encoding. The fixed Random seed
                        // of 123 gives the same bars on every redraw. For a height of 60, the bars
                        // span 300 px, the caption font is 18, and the white backing box is 320 by
                        // 116.
                        if (chkBarcode.Checked)
                        {
                            int x = CleanToInt(txtBcX.Text);
                            int y = CleanToInt(txtBcY.Text);
                            int height = CleanToInt(txtBcSize.Text); if (height <= 0) height = 60;

                            int totalBarWidth = height * 5;
                            float textSpaceHeight = height * 0.3f;

                            using (SolidBrush solidBlack = new SolidBrush(Color.Black))
                            using (SolidBrush solidWhite = new SolidBrush(Color.White))
                            {
                                g.FillRectangle(solidWhite, x - 10, y - 10, totalBarWidth + 20, height + (textSpaceHeight * 2) + 20);

                                int gx = x;
                                Random rd = new Random(123);
                                while (gx < x + totalBarWidth - 5)
                                {
                                    int wIndex = rd.Next(2, 6);
                                    g.FillRectangle(solidBlack, gx, y, wIndex, height); gx += wIndex + rd.Next(2, 5);
                                }

                                string dispTxt = "*PLG-26070721*";
                                using (Font fBc = new Font("Consolas", textSpaceHeight, FontStyle.Regular))
                                {
                                    SizeF s = g.MeasureString(dispTxt, fBc);
                                    float centerX = x + (totalBarWidth - s.Width) / 2f;
                                    g.DrawString(dispTxt, fBc, solidBlack, new PointF(centerX, y + height + 5));
                                }
                            }
                        }
                    }
                    else
                    {
                        if (chkSosmed.Checked)
                        {
                            // Each line drawn by DrawIconText pushes y down, so the social lines
                            // stack under one another. The Instagram value gets an "@" prefix.
                            float x = GetVal(txtSosmedX); float y = GetVal(txtSosmedY); float size = GetVal(txtSosmedSize); if (size <= 0) size = 16;
                            using (SolidBrush br = new SolidBrush(btnSosmedColor.BackColor))
                            {
                                if (!string.IsNullOrEmpty(valIG)) DrawIconText(g, "@" + valIG, "ig.png", x, ref y, size, br);
                                if (!string.IsNullOrEmpty(valFB)) DrawIconText(g, valFB, "fb.png", x, ref y, size, br);
                                if (!string.IsNullOrEmpty(valTiktok)) DrawIconText(g, valTiktok, "tiktok.png", x, ref y, size, br);
                            }
                        }
                        if (chkKontak.Checked)
                        {
                            float x = GetVal(txtKontakX); float y = GetVal(txtKontakY); float size = GetVal(txtKontakSize); if (size <= 0) size = 16;
                            using (SolidBrush br = new SolidBrush(btnKontakColor.BackColor))
                            {
                                if (!string.IsNullOrEmpty(valWA)) DrawIconText(g, valWA, "wa.png", x, ref y, size, br);
                                if (!string.IsNullOrEmpty(valEmail)) DrawIconText(g, valEmail, "email.png", x, ref y, size, br);
                            }
                        }
                        if (chkAlamat.Checked) DrawTextLayer(g, dataAlamat, txtAlamatX.Text, txtAlamatY.Text, txtAlamatSize.Text, btnAlamatColor.BackColor, false);

                        if (chkTextA.Checked) DrawTextLayer(g, txtContentA.Text, txtTextAX.Text, txtTextAY.Text, txtTextASize.Text, btnTextAColor.BackColor, false);
                        if (chkTextB.Checked) DrawTextLayer(g, txtContentB.Text, txtTextBX.Text, txtTextBY.Text, txtTextBSize.Text, btnTextBColor.BackColor, false);
                    }
                }

                // The previous preview image is disposed before it is replaced. The preview box
                // gets a clone, so disposing bmpLiveCard on the next redraw does not dispose the
                // image being shown.
                if (picLivePreview.Image != null) picLivePreview.Image.Dispose();
                picLivePreview.Image = (Bitmap)bmpLiveCard.Clone();
            }
            catch (Exception Ex) { Console.WriteLine("Error Render Preview: " + Ex.Message); }
        }

        /// <summary>
        /// Only the container is disposed here; the rendered bitmaps are left as they are.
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
        /// Builds the static control tree: a header, then a two-column table with a fixed 550 px
        /// settings panel on the left and the preview on the right. The preview box uses Zoom mode
        /// so the 1013x638 bitmap scales to fit. The front radio button starts checked, so the
        /// first render shows the front side.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMainBackground = new Panel();
            this.tableLayoutPanelHeader = new TableLayoutPanel();
            this.lblTitle = new Label();
            this.pnlHeaderSpacer = new Panel();
            this.tlpMain = new TableLayoutPanel();
            this.pnlKiri = new Panel();
            this.tabControlPengaturan = new MaterialTabControl();
            this.tabDepan = new TabPage();
            this.tabBelakang = new TabPage();
            this.tabSelector = new MaterialTabSelector();
            this.pnlTemaHeader = new Panel();
            this.lblTemaTitle = new Label();
            this.cmbTema = new ComboBox();
            this.flpWarna = new FlowLayoutPanel();
            this.lblWarna1 = new Label();
            this.btnWarnaTema1 = new Button();
            this.lblWarna2 = new Label();
            this.btnWarnaTema2 = new Button();
            this.btnBrowseBg = new Button();
            this.btnSimpan = new Button();
            this.pnlKanan = new Panel();
            this.pnlKartuWrapper = new Panel();
            this.picLivePreview = new PictureBox();
            this.pnlSwitch = new TableLayoutPanel();
            this.rdbDepan = new RadioButton();
            this.rdbBelakang = new RadioButton();
            this.lblPreviewHeader = new Label();
            this.chkToko = new CheckBox();
            this.txtTokoX = new TextBox();
            this.txtTokoY = new TextBox();
            this.txtTokoSize = new TextBox();
            this.btnTokoColor = new Button();
            this.chkNama = new CheckBox();
            this.txtNamaX = new TextBox();
            this.txtNamaY = new TextBox();
            this.txtNamaSize = new TextBox();
            this.btnNamaColor = new Button();
            this.chkKtp = new CheckBox();
            this.txtKtpX = new TextBox();
            this.txtKtpY = new TextBox();
            this.txtKtpSize = new TextBox();
            this.btnKtpColor = new Button();
            this.chkBarcode = new CheckBox();
            this.txtBcX = new TextBox();
            this.txtBcY = new TextBox();
            this.txtBcSize = new TextBox();
            this.chkSosmed = new CheckBox();
            this.txtSosmedX = new TextBox();
            this.txtSosmedY = new TextBox();
            this.txtSosmedSize = new TextBox();
            this.btnSosmedColor = new Button();
            this.chkKontak = new CheckBox();
            this.txtKontakX = new TextBox();
            this.txtKontakY = new TextBox();
            this.txtKontakSize = new TextBox();
            this.btnKontakColor = new Button();
            this.chkAlamat = new CheckBox();
            this.txtAlamatX = new TextBox();
            this.txtAlamatY = new TextBox();
            this.txtAlamatSize = new TextBox();
            this.btnAlamatColor = new Button();
            this.chkTextA = new CheckBox();
            this.txtContentA = new TextBox();
            this.txtTextAX = new TextBox();
            this.txtTextAY = new TextBox();
            this.txtTextASize = new TextBox();
            this.btnTextAColor = new Button();
            this.chkTextB = new CheckBox();
            this.txtContentB = new TextBox();
            this.txtTextBX = new TextBox();
            this.txtTextBY = new TextBox();
            this.txtTextBSize = new TextBox();
            this.btnTextBColor = new Button();
            this.pnlMainBackground.SuspendLayout();
            this.tableLayoutPanelHeader.SuspendLayout();
            this.tlpMain.SuspendLayout();
            this.pnlKiri.SuspendLayout();
            this.tabControlPengaturan.SuspendLayout();
            this.pnlTemaHeader.SuspendLayout();
            this.flpWarna.SuspendLayout();
            this.pnlKanan.SuspendLayout();
            this.pnlKartuWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLivePreview)).BeginInit();
            this.pnlSwitch.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMainBackground
            // 
            this.pnlMainBackground.BackColor = Color.FromArgb(243, 244, 246);
            this.pnlMainBackground.Controls.Add(this.tlpMain);
            this.pnlMainBackground.Controls.Add(this.pnlHeaderSpacer);
            this.pnlMainBackground.Controls.Add(this.tableLayoutPanelHeader);
            this.pnlMainBackground.Dock = DockStyle.Fill;
            this.pnlMainBackground.Location = new Point(3, 64);
            this.pnlMainBackground.Name = "pnlMainBackground";
            this.pnlMainBackground.Padding = new Padding(20);
            this.pnlMainBackground.Size = new Size(1294, 721);
            this.pnlMainBackground.TabIndex = 0;
            // 
            // tableLayoutPanelHeader
            // 
            this.tableLayoutPanelHeader.ColumnCount = 1;
            this.tableLayoutPanelHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanelHeader.Controls.Add(this.lblTitle, 0, 0);
            this.tableLayoutPanelHeader.Dock = DockStyle.Top;
            this.tableLayoutPanelHeader.Location = new Point(20, 20);
            this.tableLayoutPanelHeader.Name = "tableLayoutPanelHeader";
            this.tableLayoutPanelHeader.RowCount = 1;
            this.tableLayoutPanelHeader.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanelHeader.Size = new Size(1254, 70);
            this.tableLayoutPanelHeader.TabIndex = 2;
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = DockStyle.Fill;
            this.lblTitle.Font = new Font("Roboto", 18f, FontStyle.Bold);
            this.lblTitle.ForeColor = Color.FromArgb(48, 63, 159);
            this.lblTitle.Location = new Point(3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(1248, 70);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "         Pengaturan Kartu Member";
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlHeaderSpacer
            // 
            this.pnlHeaderSpacer.BackColor = Color.Transparent;
            this.pnlHeaderSpacer.Dock = DockStyle.Top;
            this.pnlHeaderSpacer.Location = new Point(20, 90);
            this.pnlHeaderSpacer.Name = "pnlHeaderSpacer";
            this.pnlHeaderSpacer.Size = new Size(1254, 15);
            this.pnlHeaderSpacer.TabIndex = 3;
            // 
            // tlpMain
            // 
            this.tlpMain.ColumnCount = 2;
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 550f));
            this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tlpMain.Controls.Add(this.pnlKiri, 0, 0);
            this.tlpMain.Controls.Add(this.pnlKanan, 1, 0);
            this.tlpMain.Dock = DockStyle.Fill;
            this.tlpMain.Location = new Point(20, 105);
            this.tlpMain.Name = "tlpMain";
            this.tlpMain.RowCount = 1;
            this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tlpMain.Size = new Size(1254, 596);
            this.tlpMain.TabIndex = 0;
            // 
            // pnlKiri
            // 
            this.pnlKiri.BackColor = Color.White;
            this.pnlKiri.BorderStyle = BorderStyle.FixedSingle;
            this.pnlKiri.Controls.Add(this.tabControlPengaturan);
            this.pnlKiri.Controls.Add(this.tabSelector);
            this.pnlKiri.Controls.Add(this.pnlTemaHeader);
            this.pnlKiri.Controls.Add(this.btnSimpan);
            this.pnlKiri.Dock = DockStyle.Fill;
            this.pnlKiri.Location = new Point(3, 3);
            this.pnlKiri.Name = "pnlKiri";
            this.pnlKiri.Padding = new Padding(10);
            this.pnlKiri.Size = new Size(544, 590);
            this.pnlKiri.TabIndex = 0;
            // 
            // tabControlPengaturan
            // 
            this.tabControlPengaturan.Controls.Add(this.tabDepan);
            this.tabControlPengaturan.Controls.Add(this.tabBelakang);
            this.tabControlPengaturan.Depth = 0;
            this.tabControlPengaturan.Dock = DockStyle.Fill;
            this.tabControlPengaturan.Location = new Point(10, 205);
            this.tabControlPengaturan.MouseState = MouseState.HOVER;
            this.tabControlPengaturan.Multiline = true;
            this.tabControlPengaturan.Name = "tabControlPengaturan";
            this.tabControlPengaturan.SelectedIndex = 0;
            this.tabControlPengaturan.Size = new Size(522, 323);
            this.tabControlPengaturan.TabIndex = 5;
            // 
            // tabDepan
            // 
            this.tabDepan.AutoScroll = true;
            this.tabDepan.BackColor = Color.White;
            this.tabDepan.Location = new Point(4, 25);
            this.tabDepan.Name = "tabDepan";
            this.tabDepan.Padding = new Padding(10);
            this.tabDepan.Size = new Size(514, 294);
            this.tabDepan.TabIndex = 0;
            this.tabDepan.Text = "Sisi Depan";
            // 
            // tabBelakang
            // 
            this.tabBelakang.AutoScroll = true;
            this.tabBelakang.BackColor = Color.White;
            this.tabBelakang.Location = new Point(4, 25);
            this.tabBelakang.Name = "tabBelakang";
            this.tabBelakang.Padding = new Padding(10);
            this.tabBelakang.Size = new Size(514, 294);
            this.tabBelakang.TabIndex = 1;
            this.tabBelakang.Text = "Sisi Belakang";
            // 
            // tabSelector
            // 
            this.tabSelector.BaseTabControl = this.tabControlPengaturan;
            this.tabSelector.CharacterCasing = MaterialTabSelector.CustomCharacterCasing.Normal;
            this.tabSelector.Depth = 0;
            this.tabSelector.Dock = DockStyle.Top;
            this.tabSelector.Font = new Font("Roboto", 14f, FontStyle.Regular, GraphicsUnit.Pixel);
            this.tabSelector.Location = new Point(10, 160);
            this.tabSelector.MouseState = MouseState.HOVER;
            this.tabSelector.Name = "tabSelector";
            this.tabSelector.Size = new Size(522, 45);
            this.tabSelector.TabIndex = 4;
            // 
            // pnlTemaHeader
            // 
            this.pnlTemaHeader.Controls.Add(this.btnBrowseBg);
            this.pnlTemaHeader.Controls.Add(this.flpWarna);
            this.pnlTemaHeader.Controls.Add(this.cmbTema);
            this.pnlTemaHeader.Controls.Add(this.lblTemaTitle);
            this.pnlTemaHeader.Dock = DockStyle.Top;
            this.pnlTemaHeader.Location = new Point(10, 10);
            this.pnlTemaHeader.Name = "pnlTemaHeader";
            this.pnlTemaHeader.Size = new Size(522, 150);
            this.pnlTemaHeader.TabIndex = 3;
            // 
            // lblTemaTitle
            // 
            this.lblTemaTitle.AutoSize = true;
            this.lblTemaTitle.Font = new Font("Segoe UI", 10f, FontStyle.Bold);
            this.lblTemaTitle.ForeColor = Color.FromArgb(40, 53, 147);
            this.lblTemaTitle.Location = new Point(0, 0);
            this.lblTemaTitle.Name = "lblTemaTitle";
            this.lblTemaTitle.Size = new Size(294, 23);
            this.lblTemaTitle.TabIndex = 0;
            this.lblTemaTitle.Text = "PILIH TEMA / BACKGROUND KARTU";
            // 
            // cmbTema
            // 
            this.cmbTema.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbTema.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTema.Font = new Font("Segoe UI", 12f);
            this.cmbTema.FormattingEnabled = true;
            this.cmbTema.Location = new Point(4, 25);
            this.cmbTema.Name = "cmbTema";
            this.cmbTema.Size = new Size(515, 36);
            this.cmbTema.TabIndex = 1;
            // 
            // flpWarna
            // 
            this.flpWarna.Controls.Add(this.lblWarna1);
            this.flpWarna.Controls.Add(this.btnWarnaTema1);
            this.flpWarna.Controls.Add(this.lblWarna2);
            this.flpWarna.Controls.Add(this.btnWarnaTema2);
            this.flpWarna.Location = new Point(0, 65);
            this.flpWarna.Name = "flpWarna";
            this.flpWarna.Size = new Size(519, 36);
            this.flpWarna.TabIndex = 6;
            // 
            // lblWarna1
            // 
            this.lblWarna1.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
            this.lblWarna1.ForeColor = Color.Gray;
            this.lblWarna1.Location = new Point(3, 0);
            this.lblWarna1.Name = "lblWarna1";
            this.lblWarna1.Padding = new Padding(0, 5, 0, 0);
            this.lblWarna1.Size = new Size(70, 30);
            this.lblWarna1.TabIndex = 2;
            this.lblWarna1.Text = "Warna 1:";
            // 
            // btnWarnaTema1
            // 
            this.btnWarnaTema1.BackColor = Color.Red;
            this.btnWarnaTema1.Cursor = Cursors.Hand;
            this.btnWarnaTema1.FlatStyle = FlatStyle.Flat;
            this.btnWarnaTema1.Location = new Point(79, 3);
            this.btnWarnaTema1.Name = "btnWarnaTema1";
            this.btnWarnaTema1.Size = new Size(100, 30);
            this.btnWarnaTema1.TabIndex = 3;
            this.btnWarnaTema1.UseVisualStyleBackColor = false;
            // 
            // lblWarna2
            // 
            this.lblWarna2.Font = new Font("Segoe UI", 9f, FontStyle.Bold);
            this.lblWarna2.ForeColor = Color.Gray;
            this.lblWarna2.Location = new Point(185, 0);
            this.lblWarna2.Name = "lblWarna2";
            this.lblWarna2.Padding = new Padding(10, 5, 0, 0);
            this.lblWarna2.Size = new Size(80, 30);
            this.lblWarna2.TabIndex = 4;
            this.lblWarna2.Text = "Warna 2:";
            // 
            // btnWarnaTema2
            // 
            this.btnWarnaTema2.BackColor = Color.White;
            this.btnWarnaTema2.Cursor = Cursors.Hand;
            this.btnWarnaTema2.FlatStyle = FlatStyle.Flat;
            this.btnWarnaTema2.Location = new Point(271, 3);
            this.btnWarnaTema2.Name = "btnWarnaTema2";
            this.btnWarnaTema2.Size = new Size(100, 30);
            this.btnWarnaTema2.TabIndex = 5;
            this.btnWarnaTema2.UseVisualStyleBackColor = false;
            // 
            // btnBrowseBg
            // 
            this.btnBrowseBg.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.btnBrowseBg.BackColor = Color.White;
            this.btnBrowseBg.Cursor = Cursors.Hand;
            this.btnBrowseBg.FlatStyle = FlatStyle.Flat;
            this.btnBrowseBg.Font = new Font("Segoe UI", 10f, FontStyle.Bold);
            this.btnBrowseBg.ForeColor = Color.FromArgb(40, 53, 147);
            this.btnBrowseBg.Location = new Point(4, 105);
            this.btnBrowseBg.Name = "btnBrowseBg";
            this.btnBrowseBg.Size = new Size(515, 38);
            this.btnBrowseBg.TabIndex = 2;
            this.btnBrowseBg.Text = "🖼\uFE0F UPLOAD GAMBAR CUSTOM";
            this.btnBrowseBg.UseVisualStyleBackColor = false;
            // 
            // btnSimpan
            // 
            this.btnSimpan.BackColor = Color.FromArgb(40, 53, 147);
            this.btnSimpan.Cursor = Cursors.Hand;
            this.btnSimpan.Dock = DockStyle.Bottom;
            this.btnSimpan.FlatAppearance.BorderSize = 0;
            this.btnSimpan.FlatStyle = FlatStyle.Flat;
            this.btnSimpan.Font = new Font("Segoe UI", 11f, FontStyle.Bold);
            this.btnSimpan.ForeColor = Color.White;
            this.btnSimpan.Location = new Point(10, 528);
            this.btnSimpan.Name = "btnSimpan";
            this.btnSimpan.Size = new Size(522, 50);
            this.btnSimpan.TabIndex = 6;
            this.btnSimpan.Text = "💾 SIMPAN TEMPLATE KARTU MEMBER";
            this.btnSimpan.UseVisualStyleBackColor = false;
            // 
            // pnlKanan
            // 
            this.pnlKanan.BackColor = Color.White;
            this.pnlKanan.BorderStyle = BorderStyle.FixedSingle;
            this.pnlKanan.Controls.Add(this.pnlKartuWrapper);
            this.pnlKanan.Controls.Add(this.pnlSwitch);
            this.pnlKanan.Controls.Add(this.lblPreviewHeader);
            this.pnlKanan.Dock = DockStyle.Fill;
            this.pnlKanan.Location = new Point(553, 3);
            this.pnlKanan.Name = "pnlKanan";
            this.pnlKanan.Padding = new Padding(15);
            this.pnlKanan.Size = new Size(698, 590);
            this.pnlKanan.TabIndex = 1;
            // 
            // pnlKartuWrapper
            // 
            this.pnlKartuWrapper.BackColor = Color.FromArgb(220, 225, 230);
            this.pnlKartuWrapper.Controls.Add(this.picLivePreview);
            this.pnlKartuWrapper.Dock = DockStyle.Fill;
            this.pnlKartuWrapper.Location = new Point(15, 105);
            this.pnlKartuWrapper.Name = "pnlKartuWrapper";
            this.pnlKartuWrapper.Padding = new Padding(20);
            this.pnlKartuWrapper.Size = new Size(666, 468);
            this.pnlKartuWrapper.TabIndex = 2;
            // 
            // picLivePreview
            // 
            this.picLivePreview.BackColor = Color.White;
            this.picLivePreview.Dock = DockStyle.Fill;
            this.picLivePreview.Location = new Point(20, 20);
            this.picLivePreview.Name = "picLivePreview";
            this.picLivePreview.Size = new Size(626, 428);
            this.picLivePreview.SizeMode = PictureBoxSizeMode.Zoom;
            this.picLivePreview.TabIndex = 0;
            this.picLivePreview.TabStop = false;
            // 
            // pnlSwitch
            // 
            this.pnlSwitch.ColumnCount = 2;
            this.pnlSwitch.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.pnlSwitch.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            this.pnlSwitch.Controls.Add(this.rdbDepan, 0, 0);
            this.pnlSwitch.Controls.Add(this.rdbBelakang, 1, 0);
            this.pnlSwitch.Dock = DockStyle.Top;
            this.pnlSwitch.Location = new Point(15, 55);
            this.pnlSwitch.Name = "pnlSwitch";
            this.pnlSwitch.RowCount = 1;
            this.pnlSwitch.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.pnlSwitch.Size = new Size(666, 50);
            this.pnlSwitch.TabIndex = 1;
            // 
            // rdbDepan
            // 
            this.rdbDepan.Anchor = AnchorStyles.None;
            this.rdbDepan.AutoSize = true;
            this.rdbDepan.Checked = true;
            this.rdbDepan.Font = new Font("Segoe UI", 11f, FontStyle.Bold);
            this.rdbDepan.Location = new Point(78, 10);
            this.rdbDepan.Name = "rdbDepan";
            this.rdbDepan.Size = new Size(176, 29);
            this.rdbDepan.TabIndex = 0;
            this.rdbDepan.TabStop = true;
            this.rdbDepan.Text = "Lihat Sisi Depan";
            this.rdbDepan.UseVisualStyleBackColor = true;
            // 
            // rdbBelakang
            // 
            this.rdbBelakang.Anchor = AnchorStyles.None;
            this.rdbBelakang.AutoSize = true;
            this.rdbBelakang.Font = new Font("Segoe UI", 11f, FontStyle.Bold);
            this.rdbBelakang.Location = new Point(398, 10);
            this.rdbBelakang.Name = "rdbBelakang";
            this.rdbBelakang.Size = new Size(203, 29);
            this.rdbBelakang.TabIndex = 1;
            this.rdbBelakang.Text = "Lihat Sisi Belakang";
            this.rdbBelakang.UseVisualStyleBackColor = true;
            // 
            // lblPreviewHeader
            // 
            this.lblPreviewHeader.Dock = DockStyle.Top;
            this.lblPreviewHeader.Font = new Font("Segoe UI", 14f, FontStyle.Bold);
            this.lblPreviewHeader.ForeColor = Color.FromArgb(44, 51, 56);
            this.lblPreviewHeader.Location = new Point(15, 15);
            this.lblPreviewHeader.Name = "lblPreviewHeader";
            this.lblPreviewHeader.Size = new Size(666, 40);
            this.lblPreviewHeader.TabIndex = 0;
            this.lblPreviewHeader.Text = "LIVE INTERACTIVE PREVIEW";
            this.lblPreviewHeader.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Frm_SettingKartuMember
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(1300, 788);
            this.Controls.Add(this.pnlMainBackground);
            this.Name = "Frm_SettingKartuMember";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Pengaturan Kartu Member";
            this.pnlMainBackground.ResumeLayout(false);
            this.tableLayoutPanelHeader.ResumeLayout(false);
            this.tlpMain.ResumeLayout(false);
            this.pnlKiri.ResumeLayout(false);
            this.tabControlPengaturan.ResumeLayout(false);
            this.pnlTemaHeader.ResumeLayout(false);
            this.pnlTemaHeader.PerformLayout();
            this.flpWarna.ResumeLayout(false);
            this.pnlKanan.ResumeLayout(false);
            this.pnlKartuWrapper.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLivePreview)).EndInit();
            this.pnlSwitch.ResumeLayout(false);
            this.pnlSwitch.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
