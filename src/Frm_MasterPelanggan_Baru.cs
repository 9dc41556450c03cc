/*
 * Runs the customer master screen. It loads active customers from PostgreSQL through
 * DatabaseHelper into an in-memory DataTable and shows one grid-height page of it at a time, with
 * a 300 ms debounced search that queries again. Add and Edit share one in-form popup: at load its
 * Material text boxes are hidden behind plain TextBox overlays named <name>_modern that mirror
 * their text both ways, so the rest of the class keeps reading and writing the original controls.
 * Saving validates, inserts or updates, writes a log entry and reloads. The card button draws a
 * two-sided member card from SettingToko and Card_Settings rows, saves it as a PNG, and previews
 * it for printing or sending through WhatsApp Web.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using System.Linq;
using System.Windows.Forms;
using Npgsql; 
using System.Threading.Tasks;
using System.Data.OleDb;
using System.Globalization;
using MaterialSkin.Controls;
using GalsaNo.Helpers;

namespace GalsaNo
{
    public partial class Frm_MasterPelanggan_Baru : MaterialForm
    {
        /// <summary>
        /// Id of the customer the popup edits; 0 means a new customer. ResetForm sets it to 0, and
        /// every grid content click overwrites it with that row's hidden ID, so BtnSimpan_Click
        /// chooses INSERT or UPDATE from whichever of these ran last.
        /// </summary>
        private int editCustomerID = 0;
        /// <summary>
        /// Set to true only after validation passes in BtnSimpan_Click and cleared in its finally
        /// block, so clicks or Enter presses that arrive during a save return at once.
        /// </summary>
        private bool sedangMenyimpan = false;
        /// <summary>
        /// Debounce for the search box: each keystroke restarts it, and only a 300 ms pause in
        /// typing lets SearchTimer_Tick run one query.
        /// </summary>
        private Timer searchTimer;
        
        // VARIABEL PAGINASI BARU
        private int currentPage = 1;
        /// <summary>
        /// Rows per page. 15 holds only until HitungUkuranPaginasi replaces it from the grid
        /// height, which happens on load, on every reload and on every resize.
        /// </summary>
        private int pageSize = 15;
        /// <summary>
        /// Set only from dtLengkap.Rows.Count after a successful query; the paging buttons and
        /// TampilkanHalaman divide it by pageSize.
        /// </summary>
        private int totalRecords = 0;
        /// <summary>
        /// Null until the first query succeeds, which is why SizeChanged checks it. Paging never
        /// queries again; it only slices rows out of this table.
        /// </summary>
        private DataTable dtLengkap; // Tempat nyimpen semua hasil query pencarian sementara di RAM
        /// <summary>
        /// Path of the PNG written by the last GenerateKartuMember call. The WhatsApp and print
        /// buttons read the card back from this file and do nothing while it is empty or the file
        /// is gone.
        /// </summary>
        private string currPreviewCardPath = "";

        /// <summary>
        /// Only wires handlers and fixed settings; overlays, grid columns and the first query wait
        /// for Load, when every control from InitializeComponent exists and the form has its size.
        /// </summary>
        public Frm_MasterPelanggan_Baru()
        {
            InitializeComponent();

            // KUNCI FONT DAN POSISI AWAL SIDEBAR
            Font fontJudulTetap = new Font("Roboto", 18f, FontStyle.Bold);
            // The title font is pinned: the FontChanged handler puts 18 pt bold Roboto back
            // whenever a different size or style is assigned. That reassignment raises FontChanged
            // again, but the second pass finds the right font and stops, so it cannot loop.
            lblTitle.Font = fontJudulTetap;
            lblTitle.FontChanged += (s, e) =>
            {
                if (lblTitle.Font.Size != 18f || lblTitle.Font.Style != FontStyle.Bold)
                {
                    lblTitle.Font = fontJudulTetap;
                }
            };
            
            // Removes the MaterialForm bars and zeroes the padding so pnlMainBackground, docked
            // Fill, covers the whole client area.
            this.FormStyle = FormStyles.StatusAndActionBar_None;
            this.Padding = new Padding(0);
            
            // KUNCI WARNA HEADER
            this.VisibleChanged += (s, e) => { if (this.Visible) KunciWarnaHeader(); };
            // KunciWarnaHeader reapplies colors and the title icon on visibility, activation,
            // deactivation and resize, so any color changed at run time returns to these values on
            // the next such event.
            this.Activated += (s, e) => KunciWarnaHeader();
            this.Deactivate += (s, e) => KunciWarnaHeader();
            // A resize can change the page count: with 250 rows, growing pageSize from 12 to 15
            // cuts 21 pages to 17, and TampilkanHalaman clamps the page it draws. The popups are
            // then centered again.
            this.SizeChanged += (s, e) => 
            { 
                HitungUkuranPaginasi(); // KUNCI: Hitung ulang muatan tabel setiap form di-resize/maximize
                if (dtLengkap != null) TampilkanHalaman(currentPage); // Refresh tampilan
                PosisiPopupTengah(); 
                KunciWarnaHeader(); 
            };

            // Event Radio Button Instansi Non-Aktifkan Tanggal Lahir
            rbInstansi.CheckedChanged += (s, e) => {
                // Choosing rbPribadi unchecks rbInstansi and raises this same event, which
                // re-enables the picker. BtnSimpan_Click separately stores NULL as the birth date
                // while rbInstansi is checked.
                if (rbInstansi.Checked) dtpTanggalLahir.Enabled = false;
                else dtpTanggalLahir.Enabled = true;
            };

            // EVENT HANDLERS
            btnTambahPelanggan.Click += BtnTambahPelanggan_Click;
            // btnSimpan is also clicked through PerformClick when Enter is pressed in the name
            // box, so both routes pass the same sedangMenyimpan guard.
            btnSimpan.Click += BtnSimpan_Click;
            btnBatal.Click += BtnBatal_Click;
            // Undoes what GenerateKartuMember disabled; the PNG file and currPreviewCardPath stay,
            // so a later print or send still finds the last card.
            btnTutupPreview.Click += (s, e) => {
                pnlPreviewKartu.Visible = false;
                pnlGridContainer.Enabled = true;
                tableLayoutPanelHeader.Enabled = true;
                KunciWarnaHeader();
            };
            btnKirimWA.Click += BtnKirimWA_Click;
            btnCetakKartuFisik.Click += BtnCetakKartuFisik_Click;

            // EVENT PAGINASI
            btnNext.Click += (s, e) => {
                // Total pages is the ceiling of rows over page size: 250 rows at 12 per page gives
                // 21. With no rows it is 0, so currentPage 1 is not below it and nothing happens.
                int totalPage = (int)Math.Ceiling((double)totalRecords / pageSize);
                if (currentPage < totalPage) { currentPage++; TampilkanHalaman(currentPage); }
            };
            btnPrev.Click += (s, e) => {
                // Page 1 is the floor; the button does nothing there.
                if (currentPage > 1) { currentPage--; TampilkanHalaman(currentPage); }
            };
            // Enter jumps to the typed page if it lies in 1..totalPage; an out-of-range number
            // puts the current page back in the box, and text that is not a number is left as
            // typed because TryParse fails and nothing else runs.
            txtHalaman.KeyDown += (s, e) => {
                if (e.KeyCode == Keys.Enter)
                {
                    if (int.TryParse(txtHalaman.Text, out int p))
                    {
                        int totalPage = (int)Math.Ceiling((double)totalRecords / pageSize);
                        if (p >= 1 && p <= totalPage) { currentPage = p; TampilkanHalaman(currentPage); }
                        else txtHalaman.Text = currentPage.ToString();
                    }
                }
            };

            // EVENT LOAD & SEARCH
            this.Load += Frm_MasterPelanggan_Baru_Load;
            // A Windows Forms timer raises Tick on the UI thread, so SearchTimer_Tick can touch
            // the grid directly.
            searchTimer = new Timer();
            searchTimer.Interval = 300;
            this.Disposed += delegate { searchTimer.Dispose(); }; // Mono: the search box rewritten as the form closes must not start a search on a disposed grid.
            searchTimer.Tick += SearchTimer_Tick;
            // txtCari is the hidden Material box; after TerapkanDesainSaaS the visible overlay
            // writes into it, and writes an empty string while the grey hint shows, so the hint
            // never becomes a search term. Stop then Start restarts the 300 ms wait.
            txtCari.TextChanged += (s, e) => { searchTimer.Stop(); searchTimer.Start(); };
            
            // Serves the Kartu, Edit and Hapus button columns added in SetupGridAesthetic.
            this.dgvData.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvData_CellContentClick);

            // Paint shadow popup
            this.pnlMainBackground.Paint += new System.Windows.Forms.PaintEventHandler(this.pnlMainBackground_Paint);
        }

        /// <summary>
        /// Draws soft shadows on the background panel behind whichever overlay panel is visible.
        /// Each child panel covers its own bounds, so only the part of the shadow past the panel
        /// edges shows. Callers invalidate pnlMainBackground after changing Visible so the shadow
        /// appears or disappears.
        /// </summary>
        private void pnlMainBackground_Paint(object sender, PaintEventArgs e)
        {
            if (pnlPopupContainer != null && pnlPopupContainer.Visible)
            {
                LukisBayanganHalus(e.Graphics, pnlPopupContainer.Bounds, 20);
            }
            if (pnlPreviewKartu != null && pnlPreviewKartu.Visible)
            {
                LukisBayanganHalus(e.Graphics, pnlPreviewKartu.Bounds, 20);
            }
        }

        /// <summary>
        /// Builds the shadow from 8 stacked translucent rounded rectangles shifted 4 px right and
        /// down. Pass i inflates the rectangle by i on every side and grows the corner by i, so
        /// outer rings cover more area with less alpha and the overlapping fills add up toward the
        /// panel.
        /// </summary>
        private void LukisBayanganHalus(Graphics g, Rectangle bounds, int radius)
        {
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            
            int shadowSize = 8; // Sedikit lebih besar untuk radius shadow-nya
            int offsetX = 4;    // Sedikit ke kanan
            int offsetY = 4;    // Sedikit ke bawah

            // Gambar bayangan dari luar (besar) ke dalam (kecil) untuk memberikan efek blur yang mulus
            for (int i = shadowSize; i >= 1; i--)
            {
                // i runs from 8 down to 1, so alpha goes 2, 3 ... 9: the widest ring, inflated by
                // 8, is faintest and the tightest, inflated by 1, is darkest. The clamp to 1 only
                // matters if shadowSize is raised above 9.
                int alpha = (int)(10 - (i * 1)); // Transparansi (Terang di pinggir, agak pekat di tengah bayangan)
                if (alpha < 1) alpha = 1;
                
                using (SolidBrush shadowBrush = new SolidBrush(Color.FromArgb(alpha, 0, 0, 0)))
                {
                    // Geser bounding box bayangan agar jatuh ke kanan-bawah
                    Rectangle shadowRect = new Rectangle(bounds.X + offsetX, bounds.Y + offsetY, bounds.Width, bounds.Height);
                    shadowRect.Inflate(i, i); // Besarkan di sekelilingnya
                    
                    using (System.Drawing.Drawing2D.GraphicsPath path = AmbilJalurSudutBulat(shadowRect, radius + i))
                    {
                        g.FillPath(shadowBrush, path);
                    }
                }
            }
        }

        /// <summary>
        /// Returns a rounded-rectangle path that the caller disposes. radius is used as the width
        /// and height of each corner arc's box, so it acts as a diameter; it is kept at least 1 and
        /// at most the rectangle's width and height so no arc box exceeds the rectangle.
        /// </summary>
        private System.Drawing.Drawing2D.GraphicsPath AmbilJalurSudutBulat(Rectangle rect, int radius)
        {
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            // For a 10 x 6 rectangle with radius 28 the clamps below give 10, then 6.
            if (radius <= 0) radius = 1;
            if (radius > rect.Width) radius = rect.Width;
            if (radius > rect.Height) radius = rect.Height;

            // Corners are added clockwise from top-left (180 to 270 degrees); AddArc and
            // CloseFigure join consecutive arcs with straight edges.
            path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
            path.AddArc(rect.Right - radius, rect.Y, radius, radius, 270, 90);
            path.AddArc(rect.Right - radius, rect.Bottom - radius, radius, radius, 0, 90);
            path.AddArc(rect.X, rect.Bottom - radius, radius, radius, 90, 90);
            path.CloseFigure();
            return path;
        }

        // =========================================================================
        // FUNGSI UTAMA: Ubah Desain Kolom MaterialTextBox2 Bawaan DLL Menjadi SaaS
        // =========================================================================
        private void TerapkanDesainSaaS()
        {
            // Cari semua kontrol input di popup + pencarian
            List<MaterialSkin.Controls.MaterialTextBox2> semuaInput = new List<MaterialSkin.Controls.MaterialTextBox2>();
            // AddRange copies the matches into the list before the loop adds new children to the
            // same Controls collection, so that collection is not changed while it is enumerated.
            semuaInput.AddRange(pnlPopupBody.Controls.OfType<MaterialSkin.Controls.MaterialTextBox2>());
            semuaInput.Add(txtCari);

            // For each Material box this adds a bold caption at its old position, a 38 px Panel 22
            // px lower that draws its own rounded outline, and a borderless TextBox inside it. The
            // Material box stays in place but hidden and keeps serving as the value the rest of
            // the class reads and writes.
            foreach (var mtb in semuaInput)
            {
                // Buat Label Hint di Atas Kolom
                Label lblHint = new Label();
                lblHint.Text = mtb.Hint;
                lblHint.Font = new Font("Segoe UI Semibold", 9.5f, FontStyle.Bold);
                lblHint.ForeColor = Color.FromArgb(80, 80, 80);
                lblHint.Location = new Point(mtb.Left + 2, mtb.Top - 2);
                lblHint.AutoSize = true;

                // Tentukan warna latar belakang (abu-abu soft modern untuk read-only/nonaktif)
                Color backColorBox = mtb.ReadOnly ? Color.FromArgb(245, 245, 245) : Color.White;

                // Buat Panel Outline Kotak Putih Modern dengan Border Abu-Abu
                Panel pnlBox = new Panel();
                pnlBox.Location = new Point(mtb.Left, mtb.Top + 22); // Naikkan top agar tidak tertutup label
                pnlBox.Size = new Size(mtb.Width, 38); // Tinggi kotak modern 38px
                pnlBox.BackColor = backColorBox;
                // Read-only boxes get a grey fill and a No cursor; among the popup's
                // MaterialTextBox2 controls only txtKodePelanggan is read-only.
                pnlBox.Cursor = mtb.ReadOnly ? Cursors.No : Cursors.IBeam;

                // Buat TextBox Dalam
                TextBox txtIsi = new TextBox();
                txtIsi.BorderStyle = BorderStyle.None;
                txtIsi.Font = new Font("Segoe UI", 11.5f);
                txtIsi.ForeColor = Color.FromArgb(31, 41, 55); // Abu-Abu sangat gelap / hitam lembut
                // The inner TextBox sits 10 px from the left and 8 px down and is 20 px narrower
                // than the panel, so the outline painted on the panel stays visible around it.
                txtIsi.Location = new Point(10, 8);
                txtIsi.Width = pnlBox.Width - 20;
                // FokusTextBoxSaaS finds the overlay through this _modern suffix. The MaxLength
                // copied next keeps the designer limits for typing: 16 for KTP, 30 for NPWP, 100
                // for PIC, 4 for the payment term, which caps it at 9999 days.
                txtIsi.Name = mtb.Name + "_modern"; 
                
                // --- PENJAGA KETAT MAKSIMAL KARAKTER & READ-ONLY ---
                txtIsi.MaxLength = mtb.MaxLength > 0 ? mtb.MaxLength : 32767;
                txtIsi.ReadOnly = mtb.ReadOnly;
                txtIsi.BackColor = backColorBox;
                
                // Karakter Sensor untuk PasswordChar
                if (mtb.PasswordChar != '\0') txtIsi.PasswordChar = mtb.PasswordChar;
                
                pnlBox.Controls.Add(txtIsi);

                // Gambar Garis Outline Melengkung Fokus
                pnlBox.Paint += (s, ev) => {
                    // Repainted through the Invalidate calls on focus changes: a focused box gets
                    // a 2 px blue outline, others a 1 px grey one. The right and bottom arcs sit 1
                    // px inside so the pen is not clipped.
                    Color colorOutline = txtIsi.Focused ? Color.FromArgb(41, 128, 185) : Color.FromArgb(204, 204, 204);
                    int thick = txtIsi.Focused ? 2 : 1;
                    using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
                    {
                        int radius = 8;
                        path.AddArc(0, 0, radius, radius, 180, 90);
                        path.AddArc(pnlBox.Width - radius - 1, 0, radius, radius, 270, 90);
                        path.AddArc(pnlBox.Width - radius - 1, pnlBox.Height - radius - 1, radius, radius, 0, 90);
                        path.AddArc(0, pnlBox.Height - radius - 1, radius, radius, 90, 90);
                        path.CloseFigure();
                        ev.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        using (Pen p = new Pen(colorOutline, thick))
                        {
                            ev.Graphics.DrawPath(p, path);
                        }
                    }
                };

                // LIHAT SANGAT ELEGAN SAAT KURSOR MASUK, TURUT TERSELEKSI AUTO ALL TEXT
                if (mtb.Name == "txtCreditLimit" || mtb.Name == "txtTermOfPayment")
                {
                    // Numeric fields start at "0". This is set before the TextChanged sync below
                    // is attached, so the Material box is not touched here; ResetForm later writes
                    // "0" into it anyway.
                    txtIsi.Text = "0";
                    txtIsi.GotFocus += (s, ev) => {
                        // On entry the display formatting is stripped, "1,500,000" becoming
                        // "1500000" and empty text "0". SelectAll is posted with BeginInvoke so it
                        // runs after the current focus message has been handled.
                        string cleanVal = new string(txtIsi.Text.Where(c => char.IsDigit(c)).ToArray());
                        txtIsi.Text = string.IsNullOrEmpty(cleanVal) ? "0" : cleanVal;
                        this.BeginInvoke(new Action(() => txtIsi.SelectAll()));
                    };
                    // A click inside a box that already has focus raises no GotFocus, so Click
                    // selects all as well.
                    txtIsi.Click += (s, ev) => {
                        this.BeginInvoke(new Action(() => txtIsi.SelectAll()));
                    };
                    txtIsi.LostFocus += (s, ev) => {
                        // On leaving, the digits are regrouped with invariant thousands
                        // separators: "2500000" shows as "2,500,000" and "007" as "7".
                        // CleanToDouble strips the commas again before saving.
                        string cleanVal = new string(txtIsi.Text.Where(c => char.IsDigit(c)).ToArray());
                        txtIsi.Text = string.IsNullOrEmpty(cleanVal) ? "0" : Convert.ToDouble(cleanVal).ToString("N0", CultureInfo.InvariantCulture);
                    };
                }

                // KUNCI SATU JALUR: PASTIKAN TIDAK BISA DIKETIK HURUF, SAAT DIKETIK OTOMATIS SINKRON KE DLL and CTRL+A ENABLED!
                if (mtb.Name == "txtTelepon" || mtb.Name == "txtNoKTP" || mtb.Name == "txtTermOfPayment" || mtb.Name == "txtCreditLimit")
                {
                    // ValidasiAngkaSaaS rejects every typed character that is neither a digit nor
                    // a control character, so backspace and Ctrl shortcuts still work; pasting
                    // does not go through KeyPress.
                    txtIsi.KeyPress += new KeyPressEventHandler(this.ValidasiAngkaSaaS);
                }

                // 1. DAFTARKAN ENTER-TO-SAVE UNTUK NAMA PELANGGAN
                if (mtb.Name == "txtNamaPelanggan")
                {
                    // Enter in the name box saves: SuppressKeyPress keeps the key from reaching
                    // the box, and PerformClick runs the same BtnSimpan_Click path as the button.
                    txtIsi.KeyDown += (s, ev) => {
                        if (ev.KeyCode == Keys.Enter)
                        {
                            ev.Handled = ev.SuppressKeyPress = true;
                            btnSimpan.PerformClick(); // Langsung Simpan
                        }
                    };
                }

                // 2. INTEGRASI KHUSUS KOLOM PENCARIAN TAMBAH HINT ABADI "🔍 Cari Nama..."
                if (mtb.Name == "txtCari")
                {
                    // The search overlay fills pnlSearchWrapper instead of sitting at a fixed
                    // offset, and shows the Material hint as grey placeholder text inside the box
                    // rather than as a caption.
                    lblHint.Visible = false; // Sembunyikan label lama yang menjuntai di atas
                    
                    // Ganti tinggi panel dinamis mengikuti tinggi kotak pencarian MaterialTextBox2 (40px) agar simetris sempurna
                    pnlBox.Dock = DockStyle.Fill;
                    // Anchored left and right so the inner box widens with the panel when the
                    // header is resized.
                    txtIsi.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                    txtIsi.Width = pnlBox.Width - 20;
                    
                    // Atur Hint Abadi!
                    txtIsi.Text = mtb.Hint;
                    txtIsi.ForeColor = Color.Gray;

                    // Placeholder swap: focus clears the hint and switches to dark text; leaving
                    // with blank or whitespace-only text restores the grey hint.
                    txtIsi.GotFocus += (s, ev) => {
                        if (txtIsi.Text == mtb.Hint)
                        {
                            txtIsi.Text = "";
                            txtIsi.ForeColor = Color.FromArgb(31, 41, 55);
                        }
                    };
                    txtIsi.LostFocus += (s, ev) => {
                        if (string.IsNullOrWhiteSpace(txtIsi.Text))
                        {
                            txtIsi.Text = mtb.Hint;
                            txtIsi.ForeColor = Color.Gray;
                        }
                    };

                    // Sinkron manual agar DLL tidak ikut membaca teks "🔍 Cari Nama..." sebagai karakter pencarian
                    txtIsi.TextChanged += (s, ev) => {
                        // Search syncs in this direction only: the hint maps to an empty txtCari,
                        // so SearchTimer_Tick queries with no filter while the placeholder shows.
                        // Nothing copies txtCari back into this box.
                        if (txtIsi.Text != mtb.Hint) mtb.Text = txtIsi.Text;
                        else mtb.Text = "";
                    };
                }
                else
                {
                    // SINKRONISASI MUTASI DUA ARAH DENGAN MATERIAL DLL ASLI
                    txtIsi.TextChanged += (s, ev) => { 
                        // Two-way sync without a loop: a change here sets mtb.Text, whose handler
                        // below finds both texts equal and stops; a write to mtb.Text, as in
                        // ResetForm or BukaPopupEdit, is copied here once and comes back equal.
                        mtb.Text = txtIsi.Text; 
                    };

                    mtb.TextChanged += (s, ev) => {
                        if (txtIsi.Text != mtb.Text)
                        {
                            txtIsi.Text = mtb.Text;
                        }
                    };
                }

                // EFEK KLIK & FOKUS (Trigger Pengepak Garis)
                txtIsi.GotFocus += (s, ev) => pnlBox.Invalidate();
                txtIsi.LostFocus += (s, ev) => pnlBox.Invalidate();
                // Clicking the panel's padding around the inner box moves focus into it.
                pnlBox.Click += (s, ev) => txtIsi.Focus();

                // Tambahkan ke dalam Panel Parent
                mtb.Parent.Controls.Add(lblHint);
                // Caption and box go into the same parent as the Material box, so they scroll with
                // pnlPopupBody.
                mtb.Parent.Controls.Add(pnlBox);

                // Sembunyikan kotak bawaan DLL secara total
                mtb.Visible = false;

                // Pengepakan Z-Order Mutlak:
                // Memaksa Label dan Panel Modern ke posisi TERDEPAN MUTLAK agar tidak ditutupi oleh kontrol Credit Limit di sebelahnya
                lblHint.BringToFront();
                pnlBox.BringToFront();
            }

            // Berlakukan untuk Textbox Area Multiline (Alamat)
            foreach (var mlt in pnlPopupBody.Controls.OfType<MaterialSkin.Controls.MaterialMultiLineTextBox2>().ToList())
            {
                // The address box gets the same caption, outlined panel and two-way mirror, but
                // the panel is 15 px shorter than the Material control (100 becomes 85), the inner
                // box is multiline with a vertical scrollbar, and MaxLength and PasswordChar are
                // not copied.
                Label lblHint = new Label();
                lblHint.Text = mlt.Hint;
                lblHint.Font = new Font("Segoe UI Semibold", 9.5f, FontStyle.Bold);
                lblHint.ForeColor = Color.FromArgb(80, 80, 80);
                lblHint.Location = new Point(mlt.Left + 2, mlt.Top - 2);
                lblHint.AutoSize = true;

                Color backColorBox = mlt.ReadOnly ? Color.FromArgb(245, 245, 245) : Color.White;

                Panel pnlBox = new Panel();
                pnlBox.Location = new Point(mlt.Left, mlt.Top + 22);
                pnlBox.Size = new Size(mlt.Width, mlt.Height - 15); // Tinggi disesuaikan untuk multiline
                pnlBox.BackColor = backColorBox;
                pnlBox.Cursor = Cursors.IBeam;

                TextBox txtIsi = new TextBox();
                txtIsi.BorderStyle = BorderStyle.None;
                txtIsi.Font = new Font("Segoe UI", 11.5f);
                txtIsi.ForeColor = Color.FromArgb(31, 41, 55);
                txtIsi.Location = new Point(10, 8);
                txtIsi.Width = pnlBox.Width - 20;
                // Leaves 8 px between the inner box and the panel's top and bottom edges.
                txtIsi.Height = pnlBox.Height - 16;
                txtIsi.Multiline = true;
                txtIsi.ScrollBars = ScrollBars.Vertical;
                txtIsi.Name = mlt.Name + "_modern";
                txtIsi.ReadOnly = mlt.ReadOnly;
                txtIsi.BackColor = backColorBox;
                pnlBox.Controls.Add(txtIsi);

                pnlBox.Paint += (s, ev) => {
                    Color colorOutline = txtIsi.Focused ? Color.FromArgb(41, 128, 185) : Color.FromArgb(204, 204, 204);
                    int thick = txtIsi.Focused ? 2 : 1;
                    using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
                    {
                        int radius = 8;
                        path.AddArc(0, 0, radius, radius, 180, 90);
                        path.AddArc(pnlBox.Width - radius - 1, 0, radius, radius, 270, 90);
                        path.AddArc(pnlBox.Width - radius - 1, pnlBox.Height - radius - 1, radius, radius, 0, 90);
                        path.AddArc(0, pnlBox.Height - radius - 1, radius, radius, 90, 90);
                        path.CloseFigure();
                        ev.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        using (Pen p = new Pen(colorOutline, thick))
                        {
                            ev.Graphics.DrawPath(p, path);
                        }
                    }
                };

                txtIsi.GotFocus += (s, ev) => pnlBox.Invalidate();
                txtIsi.LostFocus += (s, ev) => pnlBox.Invalidate();
                pnlBox.Click += (s, ev) => txtIsi.Focus();

                // Tambahkan ke dalam Panel Parent
                mlt.Parent.Controls.Add(lblHint);
                mlt.Parent.Controls.Add(pnlBox);
                mlt.Visible = false;

                // Same loop-free mirror as the single-line boxes, so txtAlamat.Text holds what was
                // typed and writes from ResetForm or BukaPopupEdit appear here.
                txtIsi.TextChanged += (s, ev) => { mlt.Text = txtIsi.Text; };
                mlt.TextChanged += (s, ev) => {
                    if (txtIsi.Text != mlt.Text) txtIsi.Text = mlt.Text;
                };

                // Wajibkan Panel Modern terdepan utk area Alamat
                lblHint.BringToFront();
                // The checkbox is then moved under the box: with the designer Top of 330 the box
                // spans 352 to 437 and the checkbox lands at 452.
                pnlBox.BringToFront();

                // Geser letak Check Box "Daftarkan Sebagai Member" agar turun ke bawah kotak multiline Alamat
                chkIsMember.Top = pnlBox.Bottom + 15;
            }

            // Rombak Kolom Date Picker Tanggal Lahir
            lblTglLahir.Font = new Font("Segoe UI Semibold", 9.5f, FontStyle.Bold);
            lblTglLahir.ForeColor = Color.FromArgb(80, 80, 80);
            // Gives the date picker the same caption and box geometry as the term field on its
            // row: with txtTermOfPayment at 268 the caption goes to 266 and the 38 px picker to
            // 290.
            lblTglLahir.Top = txtTermOfPayment.Top - 2; // Hint di dalam parameter yg sama
            dtpTanggalLahir.Top = txtTermOfPayment.Top + 22;
            dtpTanggalLahir.Height = 38;
            dtpTanggalLahir.Font = new Font("Segoe UI", 11.5f);
        }

        // Pemicu Kursor Cerdas Otomatis Fokus ke Input Tertentu
        private void FokusTextBoxSaaS(string namaAsli)
        {
            // Searches the whole control tree for the overlay that TerapkanDesainSaaS created;
            // before Load has run there is none and nothing happens. Focus only takes effect on a
            // visible, enabled control, so callers show the popup first.
            Control[] cpls = this.Controls.Find(namaAsli + "_modern", true);
            if (cpls.Length > 0)
            {
                cpls[0].Focus(); // Langsung sorot dengan terang kotak modern tersebut!
                if (cpls[0] is TextBox txt) txt.SelectAll();
            }
        }

        private void ValidasiAngkaSaaS(object sender, KeyPressEventArgs e)
        {
            // Control characters such as backspace pass; letters, spaces, dots and commas are all
            // rejected.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) e.Handled = true;
        }

        /// <summary>
        /// The order matters: overlays must exist before anything focuses or mirrors through them,
        /// grid columns must exist before TampilkanHalaman adds rows, and HitungUkuranPaginasi
        /// needs the 45 px header height that SetupGridAesthetic sets.
        /// </summary>
        private void Frm_MasterPelanggan_Baru_Load(object sender, EventArgs e)
        {
            // Paksa border popup Flat tanpa outline hitam
            pnlPopupContainer.BorderStyle = BorderStyle.None;
            // The panels get no border; their frame comes from the grey back color and padding
            // that KunciWarnaHeader sets.
            pnlPreviewKartu.BorderStyle = BorderStyle.None;

            // Terapkan Desain SaaS Modern ke semua kolom input
            TerapkanDesainSaaS();

            SetupGridAesthetic();
            // For example a 569 px grid minus its 45 px header leaves 524 px, and 524 / 42 gives
            // 12 rows per page.
            HitungUkuranPaginasi(); // Kunci jumlah baris berdasarkan tinggi tabel awal
            TarikSemuaDataTabel(""); // Tarik semua data berdasarkan hitungan muatan kartu
            KunciWarnaHeader();
            PosisiPopupTengah();
        }

        // LOGIKA PAGINASI DINAMIS SESUAI UKURAN TABEL FORM
        private void HitungUkuranPaginasi()
        {
            // Tinggi tabel efektif = Tinggi panel kontainer datadgv - tinggi header)
            int tinggiEfektif = dgvData.Height - dgvData.ColumnHeadersHeight;
            // Matches RowTemplate.Height in SetupGridAesthetic; change both together or pages will
            // over- or underfill the grid.
            int tinggiBaris = 42; // Tinggi 1 baris adalah 42px

            // When the grid is no taller than one row, as when minimized, the previous pageSize is
            // kept, so the divisions in the paging code never see zero.
            if (tinggiEfektif > tinggiBaris)
            {
                pageSize = tinggiEfektif / tinggiBaris;
                if (pageSize < 1) pageSize = 1;
            }
        }

        private void TarikSemuaDataTabel(string keyword = "")
        {
            // Only active rows are loaded, since deleting only clears Is_Active. COALESCE turns a
            // NULL term or limit into 0 so TampilkanHalaman can format them without null checks,
            // and the ORDER BY appended below puts the newest CustomerID first.
            string query = @"SELECT CustomerID, Kode_Pelanggan, Nama_Pelanggan, No_KTP, Tanggal_Lahir, No_Telepon, 
                                    Alamat, Is_Member, COALESCE(Term_Of_Payment, 0) AS Term_Of_Payment, COALESCE(Credit_Limit, 0) AS Credit_Limit,
                                    Jenis_Pelanggan, NPWP, PIC
                             FROM Customers WHERE Is_Active = 1";
            NpgsqlParameter[] pars = null;
            
            if (!string.IsNullOrEmpty(keyword))
            {
                // The keyword is bound as a parameter wrapped in %, so ILIKE does a
                // case-insensitive contains match on name, phone and the date's text form; under
                // the default ISO DateStyle a date matches as 1990-05-17 ("1990", "05-17"), not as
                // the dd/MM/yyyy the grid shows.
                query += " AND (Nama_Pelanggan ILIKE @keyword OR CAST(Tanggal_Lahir AS TEXT) ILIKE @keyword OR No_Telepon ILIKE @keyword)";
                pars = new NpgsqlParameter[] { new NpgsqlParameter("@keyword", "%" + keyword + "%") };
            }
            query += " ORDER BY CustomerID DESC";

            try
            {
                // A failed query is caught and ignored, leaving dtLengkap, totalRecords and the
                // grid as they were.
                dtLengkap = DatabaseHelper.ExecuteQuery(query, pars);
                totalRecords = dtLengkap.Rows.Count;
                // New results start on page 1, both after a search and after the reload that
                // follows a save or delete.
                currentPage = 1;
                
                // Cek ulang ukuran paginasi setiap kali data ditarik
                HitungUkuranPaginasi();
                // Drawn after pageSize is refreshed so the first page matches the current grid
                // height.
                TampilkanHalaman(currentPage);
            }
            catch { }
        }

        // LONCATAN RAM PAGINASI (KECEPATAN KONSISTEN KILAT)
        private void TampilkanHalaman(int page)
        {
            // The grid is unbound and rebuilt from dtLengkap on each call, so it only ever holds
            // one page.
            dgvData.Rows.Clear();
            // With no rows the pager reads page 1 of 1 and the grid stays empty.
            if (totalRecords == 0)
            {
                lblDari.Text = "dari 1";
                txtHalaman.Text = "1";
                lblPaginationInfo.Text = "Menampilkan 0 data";
                return;
            }

            // Clamps the requested page into 1..totalPage. With 250 rows at 12 per page there are
            // 21 pages; page 21 gives startIndex 240 and endIndex 252, cut to 250, so the footer
            // reads 241-250 dari 250.
            int totalPage = (int)Math.Ceiling((double)totalRecords / pageSize);
            if (page > totalPage) page = totalPage;
            if (page < 1) page = 1;

            int startIndex = (page - 1) * pageSize;
            int endIndex = startIndex + pageSize;
            if (endIndex > totalRecords) endIndex = totalRecords;

            for (int i = startIndex; i < endIndex; i++)
            {
                // i indexes dtLengkap rather than the page, so the zebra striping below follows
                // the absolute row: at 15 per page, page 2 starts at i = 15 and its first row is
                // white.
                DataRow row = dtLengkap.Rows[i];
                // Is_Member must convert to an integer; 1 shows MEMBER and anything else Biasa.
                // The Kartu button tests this exact MEMBER text.
                string status = Convert.ToInt32(row["Is_Member"]) == 1 ? "MEMBER" : "Biasa";
                
                string tglFormatted = "";
                // NULL or empty birth dates show as "-"; BtnSimpan_Click stores NULL for every
                // institution customer.
                if (row["Tanggal_Lahir"] != DBNull.Value && !string.IsNullOrEmpty(row["Tanggal_Lahir"].ToString()))
                {
                    tglFormatted = Convert.ToDateTime(row["Tanggal_Lahir"]).ToString("dd/MM/yyyy");
                }
                else tglFormatted = "-";
                
                string topStr = row["Term_Of_Payment"].ToString() + " Hr";
                // The limit is shown with invariant grouping, 2500000 as 2,500,000, and the term
                // gets an " Hr" suffix.
                string limitStr = Convert.ToDouble(row["Credit_Limit"]).ToString("N0", CultureInfo.InvariantCulture);

                // Values follow the column order built in SetupGridAesthetic, ending with the
                // hidden ID that dgvData_CellContentClick parses; the three button columns get no
                // value and are drawn by DgvData_CellPainting.
                int idx = dgvData.Rows.Add(
                    row["Kode_Pelanggan"].ToString(),
                    row["Nama_Pelanggan"].ToString(),
                    row["Jenis_Pelanggan"].ToString(),
                    row["PIC"].ToString(),
                    tglFormatted,
                    row["No_Telepon"].ToString(),
                    topStr,
                    limitStr,
                    status,
                    row["CustomerID"].ToString()
                );
                
                // Zebra Striping Clean Modern
                if (i % 2 == 0) 
                    dgvData.Rows[idx].DefaultCellStyle.BackColor = Color.FromArgb(245, 245, 245);
                else 
                    dgvData.Rows[idx].DefaultCellStyle.BackColor = Color.White;
            }

            // Shows the clamped page, so the box and label always name a page that exists.
            txtHalaman.Text = page.ToString();
            lblDari.Text = "dari " + totalPage.ToString();
            lblPaginationInfo.Text = $"Menampilkan {startIndex + 1}-{endIndex} dari {totalRecords} pelanggan";
        }

        /// <summary>
        /// Next code is the largest numeric suffix among PLG- codes plus one, padded to at least
        /// four digits: 41 gives PLG-0042, 12345 gives PLG-12346. Is_Active is not filtered, so
        /// codes of deleted customers are not handed out again. With no PLG- rows MAX is NULL and
        /// PLG-0001 stays; any error also returns PLG-0001.
        /// </summary>
        private string GenerateKodePelanggan()
        {
            string hasil = "PLG-0001";
            try {
                DataTable dt = DatabaseHelper.ExecuteQuery("SELECT MAX(CAST(REPLACE(Kode_Pelanggan, 'PLG-', '') AS INTEGER)) FROM Customers WHERE Kode_Pelanggan LIKE 'PLG-%'");
                if (dt.Rows.Count > 0 && dt.Rows[0][0] != DBNull.Value)
                {
                    int nextNum = Convert.ToInt32(dt.Rows[0][0]) + 1;
                    hasil = "PLG-" + nextNum.ToString("D4");
                }
            } catch {}
            return hasil;
        }

        /// <summary>
        /// Hides the popup, re-enables the grid and header, and invalidates the background so the
        /// popup shadow is erased. BtnSimpan_Click runs this through PerformClick after a
        /// successful save, so the window-closing branch runs then too.
        /// </summary>
        private void BtnBatal_Click(object sender, EventArgs e)
        {
            pnlPopupContainer.Visible = false;
            pnlMainBackground.Invalidate(); // Refresh bayangan
            pnlGridContainer.Enabled = true; 
            tableLayoutPanelHeader.Enabled = true; 
            
            // Cek apakah form ini adalah jendela pop-up terpisah (opsi "8") atau tab bawaan (opsi "1")
            if (this.MinimumSize.Width == 520)
            {
                this.Close(); // Tutup jendela sepenuhnya
            }
            else
            {
                KunciWarnaHeader(); // Kembalikan halaman normal sebagai tab
            }
        }

        private void SetupGridAesthetic()
        {
            // Columns are rebuilt from scratch. Load is the only caller, and removing the handler
            // before adding it keeps any second call from attaching the painter twice.
            dgvData.Columns.Clear();
            dgvData.AutoGenerateColumns = false;
            dgvData.AllowUserToAddRows = false;
            dgvData.ReadOnly = true;
            
            // Tambahkan Kolom Data
            dgvData.Columns.Add("KODE", "Kode"); dgvData.Columns["KODE"].Width = 100;
            
            // Nama Pelanggan Melebur Fill & Paksa MinimumWidth agar Teks Tidak Terbelah Huruf Demi Huruf
            dgvData.Columns.Add("NAMA", "Nama Pelanggan"); 
            // NAMA takes the width left over by the fixed columns, never less than 160 px.
            dgvData.Columns["NAMA"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvData.Columns["NAMA"].MinimumWidth = 160;

            dgvData.Columns.Add("JENIS", "Tipe"); dgvData.Columns["JENIS"].Width = 90; dgvData.Columns["JENIS"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvData.Columns.Add("PIC", "PIC"); dgvData.Columns["PIC"].Width = 130;
            dgvData.Columns.Add("TGLLAHIR", "Tgl Lahir"); dgvData.Columns["TGLLAHIR"].Width = 100;
            dgvData.Columns.Add("HP", "No HP / WA"); dgvData.Columns["HP"].Width = 120;
            dgvData.Columns.Add("TOP", "Tempo"); dgvData.Columns["TOP"].Width = 70; dgvData.Columns["TOP"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvData.Columns.Add("LIMIT", "Limit Piutang"); dgvData.Columns["LIMIT"].Width = 120; dgvData.Columns["LIMIT"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvData.Columns.Add("STATUS", "Status"); dgvData.Columns["STATUS"].Width = 80; dgvData.Columns["STATUS"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; 
            
            // Sembunyikan Kolom Data
            dgvData.Columns.Add("ID", "CustomerID"); dgvData.Columns["ID"].Visible = false;

            // Kolom Tombol Aksi ICON BUNDERAN Kecil Tengah
            DataGridViewButtonColumn colKartu = new DataGridViewButtonColumn();
            // Button columns carry no text; DgvData_CellPainting draws their icons in place of the
            // default button face.
            colKartu.Name = "KARTU"; colKartu.HeaderText = "Kartu"; colKartu.Width = 60;
            dgvData.Columns.Add(colKartu);

            DataGridViewButtonColumn colEdit = new DataGridViewButtonColumn();
            colEdit.Name = "EDIT"; colEdit.HeaderText = "Edit"; colEdit.Width = 60;
            dgvData.Columns.Add(colEdit);

            DataGridViewButtonColumn colHapus = new DataGridViewButtonColumn();
            colHapus.Name = "HAPUS"; colHapus.HeaderText = "Hapus"; colHapus.Width = 60;
            dgvData.Columns.Add(colHapus);

            // STYLE ESTETIK: TABEL MULUS TANPA GARIS KOTAK ATAU KERUTAN HEADER
            dgvData.BorderStyle = BorderStyle.None;
            dgvData.BackgroundColor = Color.White;
            dgvData.EnableHeadersVisualStyles = false;
            
            // KUNCI ANTI MELENGKUNG / SCROLL DI HEADER TABEL
            dgvData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing; 
            // The header height is fixed at 45 px below; HitungUkuranPaginasi subtracts it from
            // the grid height.
            dgvData.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False; // Matikan membungkus teks header ke bawah
            dgvData.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None; // Singkirkan garis pemisah header kotak-kotak

            // SaaS Premium Dark Slate Header
            dgvData.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56);
            dgvData.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgvData.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 10, FontStyle.Bold);
            dgvData.ColumnHeadersHeight = 45;
            
            dgvData.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            dgvData.DefaultCellStyle.SelectionBackColor = Color.FromArgb(230, 240, 250);
            dgvData.DefaultCellStyle.SelectionForeColor = Color.Black;
            dgvData.DefaultCellStyle.Font = new Font("Segoe UI", 9.5f);
            // Must match tinggiBaris in HitungUkuranPaginasi.
            dgvData.RowTemplate.Height = 42;
            dgvData.RowHeadersVisible = false;
            dgvData.GridColor = Color.FromArgb(220, 225, 230);
            
            dgvData.CellPainting -= DgvData_CellPainting; 
            dgvData.CellPainting += DgvData_CellPainting;
        }

        /// <summary>
        /// Takes over painting of header cells and of the three action columns; every other cell
        /// keeps default painting because e.Handled stays false for it.
        /// </summary>
        private void DgvData_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // SaaS Premium Dark Slate Header
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                // Header background and text are painted normally, then a 1 px semi-transparent
                // white divider, inset 10 px top and bottom, goes on each column's right edge
                // except the last.
                e.PaintBackground(e.CellBounds, true);
                e.PaintContent(e.CellBounds); // Teks header berada kiri (default)

                // Gambar Garis Pemisah Vertikal Halus Putih Transparan tanpa mengganggu klik header di sudut
                if (e.ColumnIndex < dgvData.Columns.Count - 1)
                {
                    using (Pen borderPen = new Pen(Color.FromArgb(150, 255, 255, 255), 1))
                    {
                        e.Graphics.DrawLine(borderPen, e.CellBounds.Right - 1, e.CellBounds.Top + 10, e.CellBounds.Right - 1, e.CellBounds.Bottom - 10);
                    }
                }
                e.Handled = true;
                return;
            }

            // Any other header cell, such as the top-left corner, keeps default painting.
            if (e.RowIndex < 0) return;

            // Columns are looked up by name on every paint; they exist from SetupGridAesthetic
            // before any row is added.
            if (e.ColumnIndex == dgvData.Columns["KARTU"].Index ||
                e.ColumnIndex == dgvData.Columns["EDIT"].Index ||
                e.ColumnIndex == dgvData.Columns["HAPUS"].Index)
            {
                e.PaintBackground(e.CellBounds, true);
                
                // The colored square is the cell inset 8 px left and right and 9 px top and
                // bottom: a 60 x 42 cell gives a 44 x 24 square.
                Rectangle circleRect = new Rectangle(e.CellBounds.X + 8, e.CellBounds.Y + 9, e.CellBounds.Width - 16, e.CellBounds.Height - 18);
                
                // SAAS PREMIUM ACTION ICONS (Emoticon Berwarna-Warni Ciamik)
                Color bgColor = Color.Gray;
                string text = "";
                if (e.ColumnIndex == dgvData.Columns["KARTU"].Index) {
                    bgColor = Color.FromArgb(46, 204, 113); /* SaaS Emerald */
                    text = "\U0001F4B3"; // Emoticon Kartu Kredit Berwarna Ciamik
                }
                else if (e.ColumnIndex == dgvData.Columns["EDIT"].Index) {
                    bgColor = Color.FromArgb(33, 150, 243); /* SaaS Cerah Biru */
                    text = "\u270F\uFE0F"; // Emoticon Pensil Ciamik
                }
                else if (e.ColumnIndex == dgvData.Columns["HAPUS"].Index) {
                    bgColor = Color.FromArgb(220, 53, 69); /* SaaS Merah Soft */
                    text = "\U0001F5D1\uFE0F"; // Emoticon Tempat Sampah Berwarna Ciamik
                }
                
                // Gambar Rounded Square (Squircle)
                using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
                {
                    int radius = 6;
                    path.AddArc(circleRect.X, circleRect.Y, radius, radius, 180, 90);
                    path.AddArc(circleRect.Right - radius, circleRect.Y, radius, radius, 270, 90);
                    path.AddArc(circleRect.Right - radius, circleRect.Bottom - radius, radius, radius, 0, 90);
                    path.AddArc(circleRect.X, circleRect.Bottom - radius, radius, radius, 90, 90);
                    path.CloseFigure();
                    e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    using (SolidBrush brush = new SolidBrush(bgColor))
                    {
                        e.Graphics.FillPath(brush, path);
                    }
                }
                
                // Tulis Teks Emoji Di Tengah Persegi Warna-Warni Ciamik
                TextRenderer.DrawText(e.Graphics, text, new Font("Segoe UI Emoji", 9, FontStyle.Regular), circleRect, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                
                // Only the cell border is painted after the square and emoji, so the default
                // button face never appears.
                e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Each content click on a row stores the row's hidden ID in editCustomerID; the column
        /// then decides: Kartu builds a card for members only, Edit opens the popup, Hapus
        /// soft-deletes after confirmation. Header clicks (RowIndex -1) are ignored.
        /// </summary>
        private void dgvData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;

            // The ID cell must hold an integer; TampilkanHalaman fills it from CustomerID.
            editCustomerID = int.Parse(dgvData.Rows[e.RowIndex].Cells["ID"].Value.ToString());

            if (e.ColumnIndex == dgvData.Columns["KARTU"].Index)
            {
                // CEK STATUS: Hanya Member yang bisa cetak kartu
                string status = dgvData.Rows[e.RowIndex].Cells["STATUS"].Value.ToString();
                if (status != "MEMBER")
                {
                    MessageBox.Show("Pelanggan ini belum terdaftar sebagai Member!", "Bukan Member", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // EKSTRAKSI DATA BUAT KARTU ESTETIK
                string nm = dgvData.Rows[e.RowIndex].Cells["NAMA"].Value.ToString();
                string kd = dgvData.Rows[e.RowIndex].Cells["KODE"].Value.ToString();
                string ktp = "";
                try {
                    // KTP is not in the grid, so it is read by id; on any error the card just gets
                    // "ID: " with nothing after it.
                    DataTable dtKtp = DatabaseHelper.ExecuteQuery($"SELECT No_KTP FROM Customers WHERE CustomerID = {editCustomerID}");
                    if (dtKtp.Rows.Count > 0) ktp = dtKtp.Rows[0]["No_KTP"].ToString();
                } catch {}
                // The card uses the HP cell exactly as displayed.
                string wa = dgvData.Rows[e.RowIndex].Cells["HP"].Value.ToString();

                GenerateKartuMember(nm, kd, ktp, wa);
            }
            else if (e.ColumnIndex == dgvData.Columns["EDIT"].Index)
            {
                BukaPopupEdit(editCustomerID);
            }
            else if (e.ColumnIndex == dgvData.Columns["HAPUS"].Index)
            {
                string nama = dgvData.Rows[e.RowIndex].Cells["NAMA"].Value.ToString();
                string kode = dgvData.Rows[e.RowIndex].Cells["KODE"].Value.ToString();

                if (MessageBox.Show($"Yakin mau menghapus pelanggan '{nama}'?", "Konfirmasi Hapus", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    // Deleting only sets Is_Active = 0: the row stays in Customers, still counts
                    // in GenerateKodePelanggan, and disappears from the list query, which filters
                    // on that flag.
                    DatabaseHelper.ExecuteNonQuery($"UPDATE Customers SET Is_Active = 0 WHERE CustomerID = {editCustomerID}");
                    // LOG HAPUS PELANGGAN: Aksi fatal / irreversibel => merah
                    DatabaseHelper.CatatLog("HAPUS", "MASTER PELANGGAN", $"Menghapus pelanggan: {nama} (Kode: {kode})");
                    new MaterialSkin.Controls.MaterialSnackBar("Data Pelanggan Berhasil Dihapus!", "OK").Show(this);
                    // Reloads with the current search text, which goes back to page 1.
                    TarikSemuaDataTabel(txtCari.Text);
                    KunciWarnaHeader();
                }
            }
        }

        // --- UTILITY MENGUBAH KARAKTER TEKS ---
        private void DrawTextLayer(Graphics g, string text, int x, int y, int size, Color c, bool isBold)
        {
            // Size is in points for Segoe UI; a size of zero or less falls back to 12, since Font
            // does not accept it.
            if (size <= 0) size = 12;
            using (Font f = new Font("Segoe UI", size, isBold ? FontStyle.Bold : FontStyle.Regular))
            using (SolidBrush br = new SolidBrush(c))
            {
                g.DrawString(text, f, br, new PointF(x, y));
            }
        }

        // --- UTILITY GAMBAR ICON CANTIK + TEKS ---
        private void DrawIconText(Graphics g, string text, string iconName, float startX, ref float y, float size, Brush br)
        {
            // Draws one line with an optional icon from the Icons folder and moves y down for the
            // next line: at size 16 the icon is 24 px square, the text starts 39 px to the right,
            // and y grows by 35.2. Empty text draws nothing and leaves y unchanged; a missing or
            // unreadable icon leaves the text at startX.
            if (string.IsNullOrEmpty(text)) return;
            
            string iconPath = System.IO.Path.Combine(Application.StartupPath, "Icons", iconName);
            float textX = startX;
            
            if (System.IO.File.Exists(iconPath))
            {
                try {
                    using (Image ico = Image.FromFile(iconPath))
                    {
                        float iSize = size * 1.5f;
                        g.DrawImage(ico, startX, y + (size * 0.1f), iSize, iSize);
                        textX += iSize + 15; 
                    }
                } catch { /* abaikan load error */ }
            }
            
            using (Font f = new Font("Segoe UI", size, FontStyle.Regular))
            {
                g.DrawString(text, f, br, textX, y); 
            }
            y += size * 2.2f; 
        }

        // --- FUNGSI UTAMA: GENERATE KARTU SAAS (BOLAK-BALIK & 1 LAYER DINAMIS + MINIMALIS SOSMED) ---
        private void GenerateKartuMember(string nama, string kode, string ktp, string wa)
        {
            // Cards are written to GalsaNo_MemberCards under the application folder, created on
            // first use.
            string saveFolder = System.IO.Path.Combine(Application.StartupPath, "GalsaNo_MemberCards");
            if (!System.IO.Directory.Exists(saveFolder)) System.IO.Directory.CreateDirectory(saveFolder);

            // Default identitas apotek ditarik langsung dari table SettingToko
            string namaTokoAktif = "APOTEK GALSANO"; 
            string logoPath = "";
            string igTxt = "", fbTxt = "", tiktokTxt = "", emailTxt = "", waSetting = "", alamatSetting = "";
            try {
                // Store details come from the first SettingToko row. Each column is read only if
                // present, and any error leaves the defaults: the name above, empty contacts and
                // no logo.
                DataTable dtTokoQAT = DatabaseHelper.ExecuteQuery("SELECT * FROM SettingToko LIMIT 1");
                if (dtTokoQAT.Rows.Count > 0) {
                    DataRow rTkQAT = dtTokoQAT.Rows[0];
                    if (dtTokoQAT.Columns.Contains("NamaToko")) namaTokoAktif = rTkQAT["NamaToko"].ToString();
                    if (dtTokoQAT.Columns.Contains("Alamat")) alamatSetting = rTkQAT["Alamat"].ToString();
                    if (dtTokoQAT.Columns.Contains("LogoPath")) {
                        string colLogoQAT = rTkQAT["LogoPath"].ToString();
                        string customPpngQAT = System.IO.Path.Combine(Application.StartupPath, "LogoToko_Custom.png");
                        string defaultLogoQAT = System.IO.Path.Combine(Application.StartupPath, "logo.png");
                        // The logo is LogoToko_Custom.png when LogoPath says CUSTOM and that file
                        // exists, otherwise logo.png if present; other LogoPath values are not
                        // used as paths.
                        if (colLogoQAT == "CUSTOM" && System.IO.File.Exists(customPpngQAT)) logoPath = customPpngQAT;
                        else if (System.IO.File.Exists(defaultLogoQAT)) logoPath = defaultLogoQAT;
                    }
                    if (dtTokoQAT.Columns.Contains("Instagram")) igTxt = rTkQAT["Instagram"].ToString();
                    if (dtTokoQAT.Columns.Contains("Facebook")) fbTxt = rTkQAT["Facebook"].ToString();
                    if (dtTokoQAT.Columns.Contains("Tiktok")) tiktokTxt = rTkQAT["Tiktok"].ToString();
                    if (dtTokoQAT.Columns.Contains("Email")) emailTxt = rTkQAT["Email"].ToString();
                    if (dtTokoQAT.Columns.Contains("Telepon")) waSetting = rTkQAT["Telepon"].ToString();
                }
            } catch {}

            DataTable dtSetting = new DataTable();
            // With no readable Card_Settings table, or no rows in it, a message is shown and no
            // card is drawn, so the preview stays closed and currPreviewCardPath keeps its
            // previous value.
            try { dtSetting = DatabaseHelper.ExecuteQuery("SELECT * FROM Card_Settings"); }
            catch { 
                MessageBox.Show("Tabel Pengaturan Kartu belum tersedia.", "Informasi", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            if (dtSetting.Rows.Count == 0) {
                MessageBox.Show("Pengaturan kartu masih kosong. Silakan atur di menu Pengaturan Kartu Member terlebih dahulu.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            string tema = "MODERN RETAIL";
            Color color1 = Color.FromArgb(44, 62, 80), color2 = Color.FromArgb(52, 152, 219);
            string templatePathBg = "";
            
            // Defaults for each layer's position, font size, color and on/off flag; the
            // Card_Settings row whose SettingKey matches overwrites them, and a layer with no row
            // keeps these numbers.
            int tX=50, tY=50, tSize=24, tEnabled=1; Color tCol = Color.White;
            int nX=50, nY=480, nSize=28, nEnabled=1; Color nCol = Color.White;
            int kX=50, kY=540, kSize=16, kEnabled=1; Color kCol = Color.White;
            int bcX=50, bcY=280, bcSize=60, bcEnabled=1; Color bcCol = Color.Black;
            int soX=50, soY=50, soSize=16, soEnabled=1; Color soCol = Color.White;
            int cX=50, cY=180, cSize=16, cEnabled=1; Color cCol = Color.White;
            int aX=50, aY=310, aSize=16, aEnabled=1; Color aCol = Color.White;
            int ta1X=50, ta1Y=450, ta1S=12, ta1En=1; Color ta1Col = Color.White; string ta1Str = "";
            int ta2X=50, ta2Y=500, ta2S=12, ta2En=1; Color ta2Col = Color.White; string ta2Str = "";

            foreach (DataRow r in dtSetting.Rows)
            {
                string key = r["SettingKey"].ToString();
                // Each row needs integer-convertible ValX, ValY, ValSize and IsActive and a
                // ValColor that ColorTranslator.FromHtml accepts; the loop has no try, so one such
                // row failing stops the whole card with an exception.
                int vX = Convert.ToInt32(r["ValX"]);
                int vY = Convert.ToInt32(r["ValY"]);
                int vS = Convert.ToInt32(r["ValSize"]);
                Color vCol = System.Drawing.ColorTranslator.FromHtml(r["ValColor"].ToString());
                int vEn = Convert.ToInt32(r["IsActive"]);
                string vStr = r["ValStr"].ToString();

                // Unknown keys are skipped. For TEMA, ValX picks the theme name (0 to 3), ValColor
                // the first color and ValStr the background image path; any other ValX keeps the
                // previous name. BARCODE takes no color.
                switch (key)
                {
                    case "TEMA":
                        if (vX == 0) tema = "MODERN RETAIL";
                        else if (vX == 1) tema = "VIP";
                        else if (vX == 2) tema = "ELEGAN";
                        else if (vX == 3) tema = "CUSTOM";
                        color1 = vCol; templatePathBg = vStr;
                        break;
                    case "TEMA_C2": color2 = vCol; break;
                    case "TOKO": tX = vX; tY = vY; tSize = vS; tCol = vCol; tEnabled = vEn; break;
                    case "NAMA": nX = vX; nY = vY; nSize = vS; nCol = vCol; nEnabled = vEn; break;
                    case "KTP": kX = vX; kY = vY; kSize = vS; kCol = vCol; kEnabled = vEn; break;
                    case "BARCODE": bcX = vX; bcY = vY; bcSize = vS; bcEnabled = vEn; break;
                    case "SOSMED": soX = vX; soY = vY; soSize = vS; soCol = vCol; soEnabled = vEn; break;
                    case "KONTAK": cX = vX; cY = vY; cSize = vS; cCol = vCol; cEnabled = vEn; break;
                    case "ALAMAT": aX = vX; aY = vY; aSize = vS; aCol = vCol; aEnabled = vEn; break;
                    case "TEXT_A": ta1X = vX; ta1Y = vY; ta1S = vS; ta1Col = vCol; ta1En = vEn; ta1Str = vStr; break;
                    case "TEXT_B": ta2X = vX; ta2Y = vY; ta2S = vS; ta2Col = vCol; ta2En = vEn; ta2Str = vStr; break;
                }
            }

            // One bitmap holds both sides: front at y 0 to 638, a 50 px gap, back from 688 to 1326
            // (688 + 638), so the file and the preview carry both.
            Bitmap bmp = new Bitmap(1011, 1326); // BESAR MUTLAK = 72 DPI MAX KETAJAMAN SEKALIGUS AUTO BOLAK-BALIK
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.FromArgb(240, 240, 240));
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

                // Paints one 1011 x 638 background at the current transform origin. MODERN RETAIL
                // fills color1 with a color2 bezier wave on the front and the reverse on the back;
                // CUSTOM draws the ValStr image, or white if it cannot be loaded. Every other
                // name, including VIP, ELEGAN and CUSTOM without its file, reaches the last branch
                // and, unless it is CLEAN MINIMALIST or DARK, gets a 45-degree color1-to-color2
                // gradient.
                Action<bool> drawCardSide = (isFront) => {
                    Rectangle r = new Rectangle(0, 0, 1011, 638);
                    if (tema.Contains("MODERN RETAIL") || tema == "MODERN RETAIL")
                    {
                        if (isFront)
                        {
                            g.FillRectangle(new SolidBrush(color1), 0, 0, 1011, 638); 
                            System.Drawing.Drawing2D.GraphicsPath top = new System.Drawing.Drawing2D.GraphicsPath();
                            top.AddLine(0, 0, 1011, 0); top.AddLine(1011, 0, 1011, 150); top.AddBezier(1011, 150, 750, 280, 250, 120, 0, 200); top.AddLine(0, 200, 0, 0); top.CloseFigure();
                            g.FillPath(new SolidBrush(color2), top);
                        }
                        else
                        {
                            g.FillRectangle(new SolidBrush(color2), 0, 0, 1011, 638);
                            System.Drawing.Drawing2D.GraphicsPath bot = new System.Drawing.Drawing2D.GraphicsPath();
                            bot.AddLine(0, 0, 1011, 0); bot.AddLine(1011, 0, 1011, 280); bot.AddBezier(1011, 280, 600, 150, 300, 350, 0, 250); bot.AddLine(0, 250, 0, 0); bot.CloseFigure();
                            g.FillPath(new SolidBrush(color1), bot);
                        }
                    }
                    else if (tema.Contains("CUSTOM") && System.IO.File.Exists(templatePathBg))
                    {
                        try {
                            using (var fs = new System.IO.FileStream(templatePathBg, System.IO.FileMode.Open, System.IO.FileAccess.Read)) {
                                using (Image bgImg = Image.FromStream(fs)) { g.DrawImage(bgImg, r); }
                            }
                        } catch {
                            g.FillRectangle(Brushes.White, r);
                        }
                    }
                    else
                    {
                        if (tema == "CLEAN MINIMALIST") g.FillRectangle(Brushes.White, r);
                        else if (tema == "DARK") { using (SolidBrush b = new SolidBrush(Color.FromArgb(33, 33, 33))) { g.FillRectangle(b, r); } }
                        else { using (System.Drawing.Drawing2D.LinearGradientBrush b = new System.Drawing.Drawing2D.LinearGradientBrush(r, color1, color2, 45)) { g.FillRectangle(b, r); } }
                    }
                };

                // ================= SISI DEPAN =================
                g.ResetTransform();
                // The front is drawn with no transform, at the top of the bitmap.
                drawCardSide(true);

                if (tEnabled == 1)
                {
                    float curLogoX = tX;
                    if (!string.IsNullOrEmpty(logoPath) && System.IO.File.Exists(logoPath))
                    {
                        try {
                            using (Image imgLogo = Image.FromFile(logoPath))
                            {
                                // The logo is 2.5 times the font size tall and keeps its aspect
                                // ratio: size 24 gives a 60 px logo raised 12 px above tY, and the
                                // store name starts 20 px past its right edge. With no logo the
                                // name starts at tX.
                                float targetLogoH = tSize * 2.5f; 
                                float targetLogoW = imgLogo.Width * (targetLogoH / imgLogo.Height);
                                g.DrawImage(imgLogo, curLogoX, tY - (tSize * 0.5f), targetLogoW, targetLogoH);
                                curLogoX += targetLogoW + 20; 
                            }
                        } catch { }
                    }
                    DrawTextLayer(g, namaTokoAktif, (int)curLogoX, tY, tSize, tCol, true);
                }
                // The name is drawn in upper case; the KTP line gets an "ID: " prefix and is drawn
                // even when the KTP is empty.
                if (nEnabled == 1) DrawTextLayer(g, nama.ToUpper(), nX, nY, nSize, nCol, true);
                if (kEnabled == 1) DrawTextLayer(g, "ID: " + ktp, kX, kY, kSize, kCol, false);
                
                if (bcEnabled == 1)
                {
                    if (bcSize <= 0) bcSize = 60;
                    // Bars span 5 x bcSize and the caption font is 0.3 x bcSize: 60 gives 300 px
                    // of bars and an 18 pt caption on a white 320 x 116 backing. Bar widths (2 to
                    // 5 px) and gaps (2 to 4 px) come from Random seeded with kode's hash, not
                    // from the characters of the code; the caption is the code between asterisks,
                    // centered under the bars.
                    int lebarGaris = bcSize * 5;
                    float tinggiFont = bcSize * 0.3f; 
                    using (SolidBrush b = new SolidBrush(Color.Black))
                    using (SolidBrush bg = new SolidBrush(Color.White))
                    {
                        g.FillRectangle(bg, bcX - 10, bcY - 10, lebarGaris + 20, bcSize + tinggiFont * 2 + 20);
                        int curX = bcX; Random rnd = new Random(kode.GetHashCode());
                        while (curX < bcX + lebarGaris - 5) { int w = rnd.Next(2, 6); g.FillRectangle(b, curX, bcY, w, bcSize); curX += w + rnd.Next(2, 5); }
                        string code39Str = "*" + kode + "*";
                        using (Font f = new Font("Consolas", tinggiFont, FontStyle.Regular))
                        {
                            SizeF textSize = g.MeasureString(code39Str, f);
                            float textX = bcX + (lebarGaris - textSize.Width) / 2;
                            g.DrawString(code39Str, f, b, new PointF(textX, bcY + bcSize + 5));
                        }
                    }
                }

                // ================= SISI BELAKANG (BOLAK-BALIK) =================
                g.TranslateTransform(0, 638 + 50);
                // After the 688 px translation, back-side settings use the same coordinates as the
                // front, measured from the top of the back card.
                drawCardSide(false);

                if (soEnabled == 1)
                {
                    // Social lines stack downward from soY; only non-empty values are drawn, and
                    // Instagram gets an @ prefix.
                    float curY = soY;
                    using (SolidBrush br = new SolidBrush(soCol)) {
                        if (!string.IsNullOrEmpty(igTxt)) DrawIconText(g, "@" + igTxt, "ig.png", soX, ref curY, soSize, br);
                        if (!string.IsNullOrEmpty(fbTxt)) DrawIconText(g, fbTxt, "fb.png", soX, ref curY, soSize, br);
                        if (!string.IsNullOrEmpty(tiktokTxt)) DrawIconText(g, tiktokTxt, "tiktok.png", soX, ref curY, soSize, br);
                    }
                }
                if (cEnabled == 1)
                {
                    float curY = cY;
                    using (SolidBrush br = new SolidBrush(cCol)) {
                        // The customer's own number wins; the store's Telepon is used only when
                        // the customer has none.
                        if (!string.IsNullOrEmpty(wa)) DrawIconText(g, wa, "wa.png", cX, ref curY, cSize, br);
                        else if (!string.IsNullOrEmpty(waSetting)) DrawIconText(g, waSetting, "wa.png", cX, ref curY, cSize, br);
                        if (!string.IsNullOrEmpty(emailTxt)) DrawIconText(g, emailTxt, "email.png", cX, ref curY, cSize, br);
                    }
                }
                // The address line comes from the store settings, not from the customer.
                if (aEnabled == 1) DrawTextLayer(g, "📍 " + alamatSetting, aX, aY, aSize, aCol, false);
                
                // The two free text layers print their ValStr as stored.
                if (ta1En == 1) DrawTextLayer(g, ta1Str, ta1X, ta1Y, ta1S, ta1Col, false);
                if (ta2En == 1) DrawTextLayer(g, ta2Str, ta2X, ta2Y, ta2S, ta2Col, false);
            }

            // Named after the customer code, so generating a card again replaces the file;
            // BtnKirimWA_Click recovers the code from this name.
            currPreviewCardPath = System.IO.Path.Combine(saveFolder, "MEMBER_" + kode + ".png");
            if (System.IO.File.Exists(currPreviewCardPath)) System.IO.File.Delete(currPreviewCardPath); // Hapus lama
            bmp.Save(currPreviewCardPath, System.Drawing.Imaging.ImageFormat.Png);

            // TAMPILKAN PREVIEW
            picPreviewKartu.Image = bmp;
            // The grid and header stay disabled while the preview is open; the TUTUP handler in
            // the constructor turns them back on.
            pnlGridContainer.Enabled = false; 
            tableLayoutPanelHeader.Enabled = false; 
            pnlPreviewKartu.Visible = true;
            pnlPreviewKartu.BringToFront();
        }

        // AKSI TOMBOL KIRIM WA: DENGAN TEKNIK MEMORI WINDOWS PEMICU PASTE ULTRA CEPAT
        private void BtnKirimWA_Click(object sender, EventArgs e)
        {
            // Works from the saved file, not the preview bitmap; before any card has been
            // generated nothing happens.
            if (string.IsNullOrEmpty(currPreviewCardPath) || !File.Exists(currPreviewCardPath)) return;

            // Salin gambar ke dalam OS ClipBoard Windows
            try {
                using (Image img = Image.FromFile(currPreviewCardPath)) {
                    // The card goes to the clipboard for the user to paste into the chat;
                    // clipboard errors are ignored and the browser still opens.
                    Clipboard.SetImage(img);
                }
            } catch {}

            // Cari no hp member
            string targetPhone = "0";
            // The number is looked up by code among the grid rows, which hold the current page
            // only; if the customer is not on it, targetPhone stays "0".
            string kdPelanggan = Path.GetFileNameWithoutExtension(currPreviewCardPath).Replace("MEMBER_","");
            foreach(DataGridViewRow row in dgvData.Rows) {
                if (row.Cells["KODE"].Value.ToString() == kdPelanggan) {
                    targetPhone = row.Cells["HP"].Value.ToString();
                    break;
                }
            }
            // A leading 0 becomes country code 62: 08123456789 becomes 628123456789, and the
            // fallback "0" becomes just "62".
            if (targetPhone.StartsWith("0")) targetPhone = "62" + targetPhone.Substring(1);

            string pesan = Uri.EscapeDataString("Halo! Berikut adalah Kartu Member Digital Anda. Terima kasih telah bergabung bersama kami! \n\n*(Silakan tekan CTRL + V atau Paste di sini untuk mengirimkan gambar kartu)*");
            // Number and message are both percent-escaped before going into the web.whatsapp.com
            // send URL that Process.Start opens.
            System.Diagnostics.Process.Start($"https://web.whatsapp.com/send?phone={Uri.EscapeDataString(targetPhone)}&text={pesan}");

            MessageBox.Show("Kartu Bolak-Balik telah dicopy!\n\n1. WhatsApp Web sedang dibuka.\n2. Klik di kolom ketik pesan pada chat pelanggan.\n3. Tekan tombol CTRL + V (Paste) lalu kirim!", "Instruksi Kirim WA", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void BtnCetakKartuFisik_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(currPreviewCardPath) || !File.Exists(currPreviewCardPath)) return;

            // Prints the saved card at the top-left of the margins, 337 units wide in the print
            // graphics' default hundredths of an inch, about 3.37 in. Height keeps the ratio: 1326
            // x 337 / 1011 = 442 for the standard bitmap, so both sides land on one page.
            PrintDocument pd = new PrintDocument();
            pd.PrintPage += (sndr, args) => {
                using (Image img = Image.FromFile(currPreviewCardPath)) {
                    Rectangle bounds = args.MarginBounds;
                    // Skala cetak dijaga proporsional tanpa terpotong
                    int printWidth = 337;
                    int printHeight = img.Height * printWidth / img.Width;
                    args.Graphics.DrawImage(img, bounds.Left, bounds.Top, printWidth, printHeight);
                }
            };

            // Printing starts only when the dialog is confirmed; the file is opened again for each
            // printed page.
            using (PrintDialog dlg = new PrintDialog()) {
                dlg.Document = pd;
                if (dlg.ShowDialog() == DialogResult.OK) {
                    pd.Print();
                }
            }
        }

        private void SearchTimer_Tick(object sender, EventArgs e)
        {
            // Stopped first so one pause in typing yields exactly one query; TarikSemuaDataTabel
            // then starts again at page 1 of the filtered rows.
            searchTimer.Stop();
            string keyword = txtCari.Text; 
            TarikSemuaDataTabel(keyword); // Saat cari, jumlah page dinamis diulang perhitungannya
        }

        // POPUP OPERASIONAL LOGIKA
        private void ResetForm()
        {
            // Prepares the popup for a new customer. The writes go to the hidden Material
            // controls, and the overlay handlers from TerapkanDesainSaaS copy them into the
            // visible boxes. A fresh code is read from the database each time the popup opens.
            editCustomerID = 0;
            txtKodePelanggan.Text = GenerateKodePelanggan(); 
            rbPribadi.Checked = true; 
            txtNamaPelanggan.Clear();
            txtNoKTP.Clear();
            txtNPWP.Clear();
            txtPIC.Clear();
            // The birth date starts at today.
            dtpTanggalLahir.Value = DateTime.Now; 
            txtTelepon.Clear();
            txtTermOfPayment.Text = "0";
            txtCreditLimit.Text = "0";
            txtAlamat.Clear();
            chkIsMember.Checked = false;
            btnSimpan.Text = "💾 SIMPAN";
        }

        /// <summary>
        /// Save flow: busy guard, required name and address, duplicate name among other active
        /// customers, then insert with a duplicate-phone check or update, a log entry, closing the
        /// popup and reloading. Validation failures return before the busy flag is set, so they
        /// need no cleanup.
        /// </summary>
        private async void BtnSimpan_Click(object sender, EventArgs e)
        {
            // A save already in progress ignores further clicks until it finishes.
            if (sedangMenyimpan) return;
            if (string.IsNullOrWhiteSpace(txtNamaPelanggan.Text)) 
            { 
                new MaterialSkin.Controls.MaterialSnackBar("Nama Pelanggan / Instansi wajib diisi!", "OK").Show(this); 
                FokusTextBoxSaaS("txtNamaPelanggan");
                return; 
            }

            // VALIDASI ALAMAT WAJIB DIISI
            if (string.IsNullOrWhiteSpace(txtAlamat.Text)) 
            { 
                MessageBox.Show("Alamat wajib diisi!", "Validasi Alamat", MessageBoxButtons.OK, MessageBoxIcon.Warning); 
                KunciWarnaHeader(); 
                FokusTextBoxSaaS("txtAlamat");
                return; 
            }

            string inputNamaPelanggan = txtNamaPelanggan.Text.Trim();

            // CEK DUPLIKAT NAMA PELANGGAN (Case-Insensitive)
            string qCheckNama = "SELECT CustomerID FROM Customers WHERE Nama_Pelanggan ILIKE @nama_cek AND CustomerID != @id_cek AND Is_Active = 1";
            // @id_cek leaves out the customer being edited, so keeping one's own name is not a
            // duplicate; for a new customer it is 0. ILIKE with no added % compares whole names
            // ignoring case, so "budi" matches "BUDI".
            NpgsqlParameter[] parsCheckNama = {
                new NpgsqlParameter("@nama_cek", inputNamaPelanggan),
                new NpgsqlParameter("@id_cek", editCustomerID)
            };
            if (DatabaseHelper.ExecuteQuery(qCheckNama, parsCheckNama).Rows.Count > 0)
            {
                MessageBox.Show("Pelanggan dengan nama ini sudah terdaftar di database!", "Duplikat Terdeteksi", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                FokusTextBoxSaaS("txtNamaPelanggan");
                KunciWarnaHeader();
                return;
            }

            // Task.Delay yields to the message loop before the database work; clicks arriving
            // meanwhile are turned away by the flag tested at the top.
            sedangMenyimpan = true;
            await Task.Delay(100);

            try
            {
                int isMember = chkIsMember.Checked ? 1 : 0;
                string jenisPelanggan = rbInstansi.Checked ? "INSTANSI" : "PRIBADI";
                // Formatting is stripped, "1,500,000" becoming 1500000, and the term is truncated
                // to an int.
                int topVal = (int)CleanToDouble(txtTermOfPayment.Text);
                double limitVal = CleanToDouble(txtCreditLimit.Text);
                
                // Tanggal Lahir tergantung pilihan radio
                NpgsqlParameter pTglLahir = new NpgsqlParameter("@tgl_lahir", NpgsqlTypes.NpgsqlDbType.Date);
                // Institution customers get a NULL birth date whatever the picker shows; private
                // customers store only the date part.
                if (rbInstansi.Checked) pTglLahir.Value = DBNull.Value;
                else pTglLahir.Value = dtpTanggalLahir.Value.Date;

                // Empty KTP, NPWP, PIC and phone are stored as NULL instead of empty strings; name
                // and address are trimmed. One array serves both statements, INSERT using @kode
                // and UPDATE using @id.
                NpgsqlParameter[] pars = {
                    new NpgsqlParameter("@kode", txtKodePelanggan.Text.Trim()),
                    new NpgsqlParameter("@nama", inputNamaPelanggan),
                    new NpgsqlParameter("@ktp", string.IsNullOrWhiteSpace(txtNoKTP.Text) ? (object)DBNull.Value : txtNoKTP.Text.Trim()),
                    new NpgsqlParameter("@npwp", string.IsNullOrWhiteSpace(txtNPWP.Text) ? (object)DBNull.Value : txtNPWP.Text.Trim()),
                    new NpgsqlParameter("@pic", string.IsNullOrWhiteSpace(txtPIC.Text) ? (object)DBNull.Value : txtPIC.Text.Trim()),
                    pTglLahir,
                    new NpgsqlParameter("@telp", string.IsNullOrWhiteSpace(txtTelepon.Text) ? (object)DBNull.Value : txtTelepon.Text.Trim()),
                    new NpgsqlParameter("@alamat", txtAlamat.Text.Trim()),
                    new NpgsqlParameter("@member", isMember),
                    new NpgsqlParameter("@top", topVal),
                    new NpgsqlParameter("@limit", limitVal),
                    new NpgsqlParameter("@jenis", jenisPelanggan),
                    new NpgsqlParameter("@id", editCustomerID)
                };

                string logAction = "";
                string logDesc = "";

                // editCustomerID 0 inserts; any other value updates that row.
                if (editCustomerID == 0) {
                    // PENGECEKAN DUPLIKAT NOMOR WHATSAPP SAAT TAMBAH BARU
                    if (!string.IsNullOrWhiteSpace(txtTelepon.Text))
                    {
                        // Only new customers are checked, comparing the trimmed phone text exactly
                        // with active rows. The return below still passes through finally, which
                        // clears the busy flag.
                        string qCheck = "SELECT CustomerID FROM Customers WHERE No_Telepon = @telp_cek AND Is_Active = 1";
                        NpgsqlParameter[] parsCheck = { new NpgsqlParameter("@telp_cek", txtTelepon.Text.Trim()) };
                        if (DatabaseHelper.ExecuteQuery(qCheck, parsCheck).Rows.Count > 0) 
                        { 
                            MessageBox.Show("Nomor HP ini sudah terdaftar sebagai pelanggan!", "Duplikat", MessageBoxButtons.OK, MessageBoxIcon.Error); 
                            KunciWarnaHeader(); 
                            return; 
                        }
                    }
                    
                    DatabaseHelper.ExecuteNonQuery(@"INSERT INTO Customers (Kode_Pelanggan, Nama_Pelanggan, No_KTP, NPWP, PIC, Tanggal_Lahir, No_Telepon, Alamat, Is_Member, Term_Of_Payment, Credit_Limit, Jenis_Pelanggan) 
                                   VALUES (@kode, @nama, @ktp, @npwp, @pic, @tgl_lahir, @telp, @alamat, @member, @top, @limit, @jenis)", pars);
                    
                    // LOG TAMBAH PELANGGAN: Aksi positif / bertambah => hijau
                    logAction = "TAMBAH";
                    logDesc = $"Menambah pelanggan baru: {inputNamaPelanggan} (Kode: {txtKodePelanggan.Text.Trim()})";
                } else {
                    // Ambil data lama untuk perbandingan
                    DataTable dtOld = DatabaseHelper.ExecuteQuery($"SELECT *, COALESCE(Term_Of_Payment, 0) AS TOP, COALESCE(Credit_Limit, 0) AS Limit FROM Customers WHERE CustomerID = {editCustomerID}");
                    string detailPerubahan = "";
                    
                    if (dtOld.Rows.Count > 0)
                    {
                        DataRow oldRow = dtOld.Rows[0];
                        if (oldRow["Nama_Pelanggan"].ToString() != inputNamaPelanggan) detailPerubahan += $"Nama ({oldRow["Nama_Pelanggan"]} ➔ {inputNamaPelanggan}), ";
                        if (oldRow["Jenis_Pelanggan"].ToString() != jenisPelanggan) detailPerubahan += $"Jenis ({oldRow["Jenis_Pelanggan"]} ➔ {jenisPelanggan}), ";
                    }

                    logAction = "EDIT";
                    logDesc = $"Mengedit pelanggan: {inputNamaPelanggan} (Kode: {txtKodePelanggan.Text.Trim()}).";
                    // The trailing ", " after the last change is trimmed off before appending.
                    if (!string.IsNullOrEmpty(detailPerubahan)) logDesc += " Perubahan: " + detailPerubahan.TrimEnd(',', ' ');

                    // The customer code is not updated, so an edited customer keeps its code.
                    DatabaseHelper.ExecuteNonQuery(@"UPDATE Customers 
                                   SET Nama_Pelanggan = @nama, No_KTP = @ktp, NPWP = @npwp, PIC = @pic, Tanggal_Lahir = @tgl_lahir, No_Telepon = @telp, Alamat = @alamat, Is_Member = @member, Term_Of_Payment = @top, Credit_Limit = @limit, Jenis_Pelanggan = @jenis
                                   WHERE CustomerID = @id", pars);
                }

                // Catat ke System Log
                DatabaseHelper.CatatLog(logAction, "MASTER PELANGGAN", logDesc);

                new MaterialSkin.Controls.MaterialSnackBar("Data Pelanggan Berhasil Disimpan!", "OK").Show(this);
                // PerformClick reuses BtnBatal_Click to close the popup and re-enable the grid
                // before the list reloads with the current search.
                btnBatal.PerformClick(); 
                TarikSemuaDataTabel(txtCari.Text); 
            }
            catch (Exception ex) { MessageBox.Show("Gagal Simpan: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally { sedangMenyimpan = false; KunciWarnaHeader(); }
            
            // Refresh bayangan popup
            pnlMainBackground.Invalidate();
        }

        private double CleanToDouble(string teks)
        {
            if (string.IsNullOrWhiteSpace(teks)) return 0;
            string angkaBersih = new string(teks.Where(c => char.IsDigit(c) || c == '.').ToArray());
            return string.IsNullOrEmpty(angkaBersih) ? 0 : Convert.ToDouble(angkaBersih, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Public so other classes can reapply the look. It resets backgrounds, title text, font
        /// and icon, the overlay frame colors and the button types, assigning the same values on
        /// each call, so repeated calls give the same result.
        /// </summary>
        public void KunciWarnaHeader()
        {
            this.BackColor = Color.FromArgb(243, 244, 246);
            pnlMainBackground.BackColor = Color.FromArgb(243, 244, 246);
            
            // SINKRONISASI ABU-ABU SOLID DI SETIAP PANEL SEPERTI FORM TRANSAKSI
            tableLayoutPanelHeader.BackColor = Color.FromArgb(243, 244, 246);
            pnlSearchWrapper.BackColor = Color.FromArgb(243, 244, 246);
            pnlHeaderSpacer.BackColor = Color.Transparent;
            
            pnlGridContainer.BackColor = Color.White;
            pnlGridFooter.BackColor = Color.White;
            pnlPagingControls.BackColor = Color.White;
            dgvData.BackgroundColor = Color.White;
            lblPaginationInfo.BackColor = Color.White;

            // JUDUL LEKAT SEJAJAR DENGAN KOTAK MATERIALTEXTBOX SEBELAH KANAN (KONSISTEN SUPER RAPI)
            lblTitle.BackColor = Color.Transparent;
            lblTitle.Text = "         Data Pelanggan"; // Tambahkan space terimakonkrit agar icon_pelanggan tidak nunduk
            // Assigning a new Font raises the constructor's FontChanged handler, which finds size
            // and style already right and leaves it.
            lblTitle.Font = new Font("Roboto", 18f, FontStyle.Bold); // Font Roboto tetap (Mencegah font growing saat fullscreen maximize)
            lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            lblTitle.ImageAlign = ContentAlignment.MiddleLeft;
            try {
                string iconPath = Path.Combine(Path.Combine(Application.StartupPath, "Icons"), "icon_pelanggan.png");
                if (File.Exists(iconPath))
                    using (Image sumberIcon = Image.FromFile(iconPath))
                    {
                        // The icon is scaled into a new 48 x 48 Bitmap, so the source file is
                        // released when the using block ends; the old icon is disposed only after
                        // the label holds the new one.
                        Image iconLama = lblTitle.Image;
                        lblTitle.Image = new Bitmap(sumberIcon, new Size(48, 48));
                        if (iconLama != null) iconLama.Dispose();
                    }
            } catch {}

            // SAAS POPUP CONTAINER FLAT WHITE BORDER TUTUP TOTAL TANPA LUBANG
            pnlPopupContainer.BackColor = Color.FromArgb(170, 175, 180); // Abu-Abu Modern 3D
            // The grey back color shows only through the 2 px padding, as a frame around the
            // docked header, body and footer.
            pnlPopupContainer.Padding = new Padding(2); // Berikan ketebalan border HP 2px
            pnlPreviewKartu.BackColor = Color.FromArgb(170, 175, 180); // Abu-Abu Modern 3D
            pnlPreviewKartu.Padding = new Padding(2);

            pnlPopupHeader.BackColor = Color.FromArgb(34, 113, 177); // Deep Blue Premium
            lblPopupTitle.ForeColor = Color.White;
            lblPopupTitle.BackColor = Color.Transparent;
            lblPopupTitle.Font = new Font("Segoe UI", 16f, FontStyle.Bold);
            
            // Background Popup Area Form Input
            pnlPopupBody.BackColor = Color.White;
            pnlPopupFooter.BackColor = Color.FromArgb(248, 249, 250);

            // Button types are set on each call so the add, save and cancel buttons keep their
            // contained or outlined style.
            btnTambahPelanggan.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            btnSimpan.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            btnBatal.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
        }
        
        /// <summary>
        /// Centers both overlay panels on the form and clips them to rounded corners. A panel
        /// taller than the form minus 60 px is shortened to that height and never grown back; with
        /// a 1024 px wide form an 800 px popup gets Left 112.
        /// </summary>
        private void PosisiPopupTengah()
        {
            if (this.Width > 0 && this.Height > 0)
            {
                if (pnlPopupContainer != null)
                {
                    if (pnlPopupContainer.Height > this.Height - 60) pnlPopupContainer.Height = this.Height - 60;
                    pnlPopupContainer.Left = (this.Width - pnlPopupContainer.Width) / 2;
                    pnlPopupContainer.Top = (this.Height - pnlPopupContainer.Height) / 2;
                    
                    // Terapkan Pembulatan Sudut Full Flat (Solid Corner 20px)
                    IntPtr hRgn = CreateRoundRectRgn(0, 0, pnlPopupContainer.Width, pnlPopupContainer.Height, 20, 20);
                    // Region.FromHrgn builds its own Region from the handle, so the GDI region is
                    // deleted right after; the corner ellipse is 20 x 20.
                    pnlPopupContainer.Region = System.Drawing.Region.FromHrgn(hRgn);
                    DeleteObject(hRgn);
                }
                if (pnlPreviewKartu != null)
                {
                    if (pnlPreviewKartu.Height > this.Height - 60) pnlPreviewKartu.Height = this.Height - 60;
                    pnlPreviewKartu.Left = (this.Width - pnlPreviewKartu.Width) / 2;
                    pnlPreviewKartu.Top = (this.Height - pnlPreviewKartu.Height) / 2;
                    
                    // Terapkan Pembulatan Sudut Full Flat (Solid Corner 20px)
                    IntPtr hRgn = CreateRoundRectRgn(0, 0, pnlPreviewKartu.Width, pnlPreviewKartu.Height, 20, 20);
                    pnlPreviewKartu.Region = System.Drawing.Region.FromHrgn(hRgn);
                    DeleteObject(hRgn);
                }
            }
        }

        /// <summary>
        /// GDI imports used only by PosisiPopupTengah to make and release the rounded regions.
        /// </summary>
        [DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        private static extern IntPtr CreateRoundRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse);

        [DllImport("Gdi32.dll", EntryPoint = "DeleteObject")]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// Opens the empty popup: reset, center, show, pump messages and wait 100 ms, then focus
        /// the name box. The grid and header are disabled last, after the await.
        /// </summary>
        private async void BtnTambahPelanggan_Click(object sender, EventArgs e)
        {
            ResetForm();
            lblPopupTitle.Text = "Tambah Pelanggan Baru";
            lblPopupTitle.ForeColor = Color.White;
            
            PosisiPopupTengah();
            pnlPopupContainer.Visible = true;
            pnlMainBackground.Invalidate(); // Refresh bayangan
            pnlPopupContainer.BringToFront();
            // The overlay box can only take focus once the popup is visible, so pending messages
            // are handled and the delay elapses before FokusTextBoxSaaS.
            Application.DoEvents();           
            await Task.Delay(100);            
            FokusTextBoxSaaS("txtNamaPelanggan");
            pnlGridContainer.Enabled = false; 
            tableLayoutPanelHeader.Enabled = false; 
        }        
        /// <summary>
        /// Loads one customer by id and fills the popup through the hidden Material controls; with
        /// no row returned the popup stays closed. BtnSimpan_Click saves against editCustomerID,
        /// set by the grid click, not against this parameter.
        /// </summary>
        private async void BukaPopupEdit(int customerID)
        {
            DataTable dt = DatabaseHelper.ExecuteQuery($"SELECT CustomerID, Kode_Pelanggan, Nama_Pelanggan, No_KTP, Tanggal_Lahir, No_Telepon, Alamat, Is_Member, COALESCE(Term_Of_Payment, 0) AS Term_Of_Payment, COALESCE(Credit_Limit, 0) AS Credit_Limit, Jenis_Pelanggan, NPWP, PIC FROM Customers WHERE CustomerID = {customerID}");
            if (dt.Rows.Count > 0)
            {
                DataRow row = dt.Rows[0];
                txtKodePelanggan.Text = row["Kode_Pelanggan"].ToString();
                txtNamaPelanggan.Text = row["Nama_Pelanggan"].ToString();
                
                string tipe = row["Jenis_Pelanggan"].ToString();
                // Any type other than INSTANSI is shown as private.
                if (tipe == "INSTANSI") rbInstansi.Checked = true;
                else rbPribadi.Checked = true;

                if (row["No_KTP"] != DBNull.Value) txtNoKTP.Text = row["No_KTP"].ToString(); else txtNoKTP.Clear();
                if (row["NPWP"] != DBNull.Value) txtNPWP.Text = row["NPWP"].ToString(); else txtNPWP.Clear();
                if (row["PIC"] != DBNull.Value) txtPIC.Text = row["PIC"].ToString(); else txtPIC.Clear();
                
                // A NULL birth date leaves the picker at the value it already had.
                if (row["Tanggal_Lahir"] != DBNull.Value && !string.IsNullOrEmpty(row["Tanggal_Lahir"].ToString()))
                    dtpTanggalLahir.Value = Convert.ToDateTime(row["Tanggal_Lahir"]);
                    
                txtTelepon.Text = row["No_Telepon"].ToString();
                txtTermOfPayment.Text = row["Term_Of_Payment"].ToString();
                // Shown with thousands separators, matching the overlay's leave formatting;
                // BtnSimpan_Click strips them again.
                txtCreditLimit.Text = Convert.ToDouble(row["Credit_Limit"]).ToString("N0", CultureInfo.InvariantCulture);
                txtAlamat.Text = row["Alamat"].ToString();
                chkIsMember.Checked = Convert.ToInt32(row["Is_Member"]) == 1;

                lblPopupTitle.Text = "Edit Detail Pelanggan";
                lblPopupTitle.ForeColor = Color.White;
                // The caption marks update mode; ResetForm puts the SIMPAN caption back.
                btnSimpan.Text = "🔄 UPDATE";
                
                PosisiPopupTengah();
                pnlPopupContainer.Visible = true;
                pnlMainBackground.Invalidate(); // Refresh bayangan
                pnlPopupContainer.BringToFront();
                Application.DoEvents();           
                await Task.Delay(100);            
                FokusTextBoxSaaS("txtNamaPelanggan");
                pnlGridContainer.Enabled = false; 
                tableLayoutPanelHeader.Enabled = false; 
            }
        }
    }
}
