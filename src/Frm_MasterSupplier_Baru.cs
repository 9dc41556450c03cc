/*
 * Manages the supplier master table in PostgreSQL from one window. Every active row matching an
 * optional keyword is loaded into an in-memory DataTable, and the grid shows one page of it at a
 * time, with the page size worked out from the grid's height. A single popup panel over the grid
 * serves both adding and editing. editSupplierID is 0 for a new record and holds the row id for an
 * edit, and the save handler branches on it to either insert, or compare old and new values for
 * the activity log and then update. Deleting only sets Is_Active to 0. KunciWarnaHeader reapplies
 * colours, fonts and the title icon after focus, size, dialog and save events.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using MaterialSkin.Controls;
using Npgsql;
using GalsaNo.Helpers;

namespace GalsaNo
{
    public class Frm_MasterSupplier_Baru : MaterialForm
    {
        /// <summary>
        /// currentPage counts from 1. pageSize starts at 15 but is recomputed from the grid height
        /// by HitungUkuranPaginasi before the first page is drawn. totalRecords mirrors
        /// dtLengkap.Rows.Count and drives every page-count calculation.
        /// </summary>
        private int currentPage = 1, pageSize = 15, totalRecords = 0;
        /// <summary>
        /// 0 means the popup saves by INSERT; any other value is the SupplierID that UPDATE
        /// targets. ResetForm sets it to 0, and a click on either grid button cell sets it to that
        /// row's id.
        /// </summary>
        private int editSupplierID = 0;
        /// <summary>
        /// Debounces the search box so that typing does not query the database on every keystroke.
        /// </summary>
        private System.Windows.Forms.Timer searchTimer;
        /// <summary>
        /// Holds the whole result of the last query. Paging and resizing slice this table without
        /// querying again.
        /// </summary>
        private System.Data.DataTable dtLengkap;

        /// <summary>
        /// Owns toolTipHint and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private Panel pnl;
        private TableLayoutPanel tableLayoutPanelHeader;
        private Label lblTitle;
        private Panel pnlSearchWrapper;
        private MaterialButton btnTambahSupplier;
        private Panel pnlHeaderSpacer;
        private MaterialCard pnlGridContainer;
        private DataGridView dgvData;
        private Panel pnlGridFooter;
        private Label lblPaginationInfo;
        private Panel pnlPagingControls;
        private Button btnNext;
        private Button btnPrev;
        private Label lblDari;
        private TextBox txtHalaman;
        private Label lblHalaman;
        private Panel pnlPopupContainer;
        private Panel pnlPopupHeader;
        private Label lblPopupTitle;
        private Panel pnlPopupBody;
        private Panel pnlPopupFooter;
        private MaterialButton btnBatal;
        private MaterialButton btnSimpan;
        private MaterialProgressBar progressBarSave;
        private ToolTip toolTipHint;
        private Panel pnlWrapCariHeader;
        private Panel pnlBorderCariHeader;
        private TextBox txtCari;
        private Label lblCariDummy;
        private Panel pnlWrapKodeSupplier;
        private Panel pnlBorderKodeSupplier;
        private TextBox txtKodeSupplier;
        private Label lblKodeSupplier;
        private Panel pnlWrapNamaSupplier;
        private Panel pnlBorderNamaSupplier;
        private TextBox txtNamaSupplier;
        private Label lblNamaSupplier;
        private Panel pnlWrapNoIzinPBF;
        private Panel pnlBorderNoIzinPBF;
        private TextBox txtNoIzinPBF;
        private Label lblNoIzinPBF;
        private Panel pnlWrapNPWP;
        private Panel pnlBorderNPWP;
        private TextBox txtNPWP;
        private Label lblNPWP;
        private Panel pnlWrapKontak;
        private Panel pnlBorderKontak;
        private TextBox txtKontak;
        private Label lblKontak;
        private Panel pnlWrapTelepon;
        private Panel pnlBorderTelepon;
        private TextBox txtTelepon;
        private Label lblTelepon;
        private Panel pnlWrapBank;
        private Panel pnlBorderBank;
        private TextBox txtBank;
        private Label lblBank;
        private Panel pnlWrapNoRekening;
        private Panel pnlBorderNoRekening;
        private TextBox txtNoRekening;
        private Label lblNoRekening;
        private Panel pnlWrapAtasNama;
        private Panel pnlBorderAtasNama;
        private TextBox txtAtasNama;
        private Label lblAtasNama;
        private Panel pnlWrapTermin;
        private Panel pnlBorderTermin;
        private TextBox txtTermin;
        private Label lblTermin;
        private Panel pnlWrapAlamat;
        private Panel pnlBorderAlamat;
        private TextBox txtAlamat;
        private Label lblAlamat;

        /// <summary>
        /// Creates a GDI region with rounded corners, which PosisiPopupTengah uses to clip the
        /// popup. The returned handle has to be released with DeleteObject.
        /// </summary>
        [DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        private static extern IntPtr CreateRoundRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse);

        [DllImport("Gdi32.dll", EntryPoint = "DeleteObject")]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// InitializeComponent has to run first, because every call below uses the controls it
        /// creates. Database work and grid columns are left to the Load handler.
        /// </summary>
        public Frm_MasterSupplier_Baru()
        {
            InitializeComponent();

            // ====================================================================
            // Konfigurasi Pembungkus SaaS Modern (Modern Dynamic Wrapper Layout Controller)
            // ====================================================================
            BuildSaaSLayout(pnlWrapCariHeader, pnlBorderCariHeader, txtCari, lblCariDummy, "", 0, true, false);
            // Each call places one textbox in a white border panel inside a wrapper panel, with a
            // caption above it. The tab index argument sets the popup's field order from 1 to 11.
            // The search box gets index 0 and header mode, so it fills the search wrapper and has
            // no caption. Only the address call passes the multiline flag.
            BuildSaaSLayout(pnlWrapKodeSupplier, pnlBorderKodeSupplier, txtKodeSupplier, lblKodeSupplier, "Kode PBF (Auto)", 1, false, false);
            BuildSaaSLayout(pnlWrapNamaSupplier, pnlBorderNamaSupplier, txtNamaSupplier, lblNamaSupplier, "Nama PBF / PT (*)", 2, false, false);
            BuildSaaSLayout(pnlWrapNoIzinPBF, pnlBorderNoIzinPBF, txtNoIzinPBF, lblNoIzinPBF, "No. Izin PBF / CDOB", 3, false, false);
            BuildSaaSLayout(pnlWrapNPWP, pnlBorderNPWP, txtNPWP, lblNPWP, "NPWP", 4, false, false);
            BuildSaaSLayout(pnlWrapKontak, pnlBorderKontak, txtKontak, lblKontak, "Kontak Person (Sales)", 5, false, false);
            BuildSaaSLayout(pnlWrapTelepon, pnlBorderTelepon, txtTelepon, lblTelepon, "No HP / WA", 6, false, false);
            BuildSaaSLayout(pnlWrapBank, pnlBorderBank, txtBank, lblBank, "Nama Bank", 7, false, false);
            BuildSaaSLayout(pnlWrapNoRekening, pnlBorderNoRekening, txtNoRekening, lblNoRekening, "No. Rekening", 8, false, false);
            BuildSaaSLayout(pnlWrapAtasNama, pnlBorderAtasNama, txtAtasNama, lblAtasNama, "Atas Nama Rekening", 9, false, false);
            BuildSaaSLayout(pnlWrapTermin, pnlBorderTermin, txtTermin, lblTermin, "TOP / Termin Jatuh Tempo (Hari)", 10, false, false);
            BuildSaaSLayout(pnlWrapAlamat, pnlBorderAlamat, txtAlamat, lblAlamat, "Alamat Lengkap PBF", 11, false, true);

            // ====================================================================
            // Pencocokan Susunan Koordinat SaaS Presisi (Precise Layout Matching)
            // ====================================================================

            // Baris Atas
            SetLocationAndSize(pnlWrapKodeSupplier, 30, 20, 350, 65);
            // Coordinates are relative to pnlPopupBody. Rows sit 80 px apart (65 px high plus a 15
            // px gap), and the two columns start at x 30 and 410, each 350 wide. Full-width fields
            // are therefore 730 wide: 410 + 350 - 30.
            SetLocationAndSize(pnlWrapNamaSupplier, 30, 100, 730, 65);
            pnlWrapNamaSupplier.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right; // Meregang melebar
            // The code only comes from GenerateKodeSupplier or from a loaded record. The UPDATE
            // statement never writes Kode_Supplier, so an edit cannot change it.
            txtKodeSupplier.ReadOnly = true;

            // Baris Kedua
            SetLocationAndSize(pnlWrapNoIzinPBF, 30, 180, 350, 65);
            SetLocationAndSize(pnlWrapNPWP, 410, 180, 350, 65);

            // Baris Ketiga
            SetLocationAndSize(pnlWrapKontak, 30, 260, 350, 65);
            SetLocationAndSize(pnlWrapTelepon, 410, 260, 350, 65);

            // Baris Keempat
            SetLocationAndSize(pnlWrapBank, 30, 340, 350, 65);
            SetLocationAndSize(pnlWrapNoRekening, 410, 340, 350, 65);

            // Baris Kelima
            SetLocationAndSize(pnlWrapAtasNama, 30, 420, 350, 65);
            SetLocationAndSize(pnlWrapTermin, 410, 420, 350, 65);

            // Baris Keenam (Alamat / Bawah)
            SetLocationAndSize(pnlWrapAlamat, 30, 500, 730, 115);
            pnlWrapAlamat.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right; // Meregang melebar

            // ====================================================================
            // Kunci Font Judul
            // ====================================================================
            var fontJudulTetap = new System.Drawing.Font("Roboto", 18f, System.Drawing.FontStyle.Bold);
            this.lblTitle.Font = fontJudulTetap;
            // Puts the 18 pt bold title font back whenever anything replaces it with another size
            // or style. Assigning fontJudulTetap raises FontChanged again, but the condition is
            // then false, so the handler does not recurse. The new 18 pt bold font that
            // KunciWarnaHeader assigns passes the check and is kept.
            this.lblTitle.FontChanged += (s, e) =>
            {
                if (this.lblTitle.Font.Size != 18f || this.lblTitle.Font.Style != System.Drawing.FontStyle.Bold)
                {
                    this.lblTitle.Font = fontJudulTetap;
                }
            };

            // Removes MaterialForm's status and action bar, so pnl, docked to fill, covers the
            // whole client area.
            this.FormStyle = MaterialSkin.Controls.MaterialForm.FormStyles.StatusAndActionBar_None;
            this.Padding = new Padding(0);

            // Subscribe ke event VisibleChanged, Activated, Deactivate untuk mengunci warna abu-abu permanen
            this.VisibleChanged += (s, e) => { if (this.Visible) KunciWarnaHeader(); };
            // Reapplies the header colours and title each time the form gains or loses activation.
            this.Activated += (s, e) => KunciWarnaHeader();
            this.Deactivate += (s, e) => KunciWarnaHeader();
            // Page size is recomputed first so that the current page is redrawn with the new row
            // count. TampilkanHalaman pulls currentPage back to the last page if the larger page
            // size leaves fewer pages. dtLengkap is null until the first query in Load, so the
            // redraw is skipped before then.
            this.SizeChanged += (s, e) =>
            {
                HitungUkuranPaginasi();
                if (dtLengkap != null) TampilkanHalaman(currentPage);
                PosisiPopupTengah();
                KunciWarnaHeader();
            };
            // Filter Keyboard Input Khusus Angka (Digits Only) untuk Form Utama
            txtTelepon.KeyPress += ValidasiAngka;
            // The phone, account-number and term fields accept only digit and control keys typed
            // on the keyboard.
            txtNoRekening.KeyPress += ValidasiAngka;
            txtTermin.KeyPress += ValidasiAngka;

            this.btnTambahSupplier.Click += BtnTambahSupplier_Click;
            this.btnSimpan.Click += BtnSimpan_Click;
            this.btnBatal.Click += BtnBatal_Click;
            // Last page = ceil(totalRecords / pageSize). For example, 37 rows at 12 per page gives
            // 4 pages, so Next stops at 4. With 0 records the last page is 0 and the button does
            // nothing.
            btnNext.Click += (s, e) => { int mp = (int)Math.Ceiling((double)totalRecords / pageSize); if (currentPage < mp) { currentPage++; TampilkanHalaman(currentPage); } };
            btnPrev.Click += (s, e) => { if (currentPage > 1) { currentPage--; TampilkanHalaman(currentPage); } };
            // Enter with a number from 1 to the last page jumps to it. A number outside that
            // range, such as 9 when there are 4 pages, puts the current page number back in the
            // box. Text that is not a number is left unchanged.
            txtHalaman.KeyDown += (s, e) => { if (e.KeyCode == Keys.Return && int.TryParse(txtHalaman.Text, out int hal)) { int mp = (int)Math.Ceiling((double)totalRecords / pageSize); if (hal >= 1 && hal <= mp) { currentPage = hal; TampilkanHalaman(currentPage); } else txtHalaman.Text = currentPage.ToString(); } };
            this.Load += Frm_MasterSupplier_Baru_Load;

            // Each keystroke restarts the 300 ms interval, so the query runs once, 300 ms after
            // typing pauses.
            searchTimer = new System.Windows.Forms.Timer { Interval = 300 };
            this.Disposed += delegate { searchTimer.Dispose(); }; // Mono: the search box rewritten as the form closes must not start a search on a disposed grid.
            searchTimer.Tick += SearchTimer_Tick;
            // The placeholder is stored as the real Text. The focus handlers, TextChanged and
            // TarikSemuaDataTabel all compare against this exact literal, so every copy of it must
            // stay identical.
            txtCari.Text = "🔍 Cari Kode / Nama PBF / Kontak...";
            txtCari.ForeColor = Color.Gray;

            // Clearing the placeholder raises TextChanged with an empty string, which starts the
            // timer. Focusing the box therefore reloads the unfiltered list 300 ms later.
            txtCari.GotFocus += (s, e) =>
            {
                if (txtCari.Text == "🔍 Cari Kode / Nama PBF / Kontak...")
                {
                    txtCari.Text = "";
                    txtCari.ForeColor = Color.FromArgb(31, 41, 55);
                }
            };

            // Restoring the placeholder does not start a search, because TextChanged ignores that
            // exact text.
            txtCari.LostFocus += (s, e) =>
            {
                if (string.IsNullOrWhiteSpace(txtCari.Text))
                {
                    txtCari.Text = "🔍 Cari Kode / Nama PBF / Kontak...";
                    txtCari.ForeColor = Color.Gray;
                }
            };

            txtCari.TextChanged += (s, e) =>
            {
                if (txtCari.Text != "🔍 Cari Kode / Nama PBF / Kontak...")
                {
                    searchTimer.Stop();
                    searchTimer.Start();
                }
            };

            // CellContentClick fires for the button cells, which carry the edit and delete
            // actions.
            this.dgvData.CellContentClick += new DataGridViewCellEventHandler(dgvData_CellContentClick);
        }

        /// <summary>
        /// Skips a null panel, matching the null guard in BuildSaaSLayout.
        /// </summary>
        private void SetLocationAndSize(Panel pnl, int x, int y, int w, int h)
        {
            if (pnl != null) { pnl.Location = new Point(x, y); pnl.Size = new Size(w, h); }
        }

        /// <summary>
        /// In field mode the caption sits at (0,0) and the border panel at y 22 below it, with the
        /// textbox inset 8 px inside the border. In header mode the border panel docks to the top
        /// of the wrapper and the wrapper fills its parent. In both modes a Resize handler keeps
        /// the textbox 16 px narrower than its border, leaving 8 px on each side.
        /// </summary>
        private void BuildSaaSLayout(Panel wrapPanel, Panel borderPanel, TextBox txt, Label lbl, string labelText, int tabIndex, bool isHeader, bool isMultiline)
        {
            // Returns without changes if any of the four controls is missing.
            if (wrapPanel == null || borderPanel == null || txt == null || lbl == null) return;

            if (!isHeader)
            {
                lbl.Text = labelText;
                lbl.AutoSize = true;
                lbl.Location = new Point(0, 0);
                lbl.Font = new Font("Segoe UI Semibold", 9.5f, FontStyle.Bold);
                lbl.ForeColor = Color.FromArgb(80, 80, 80);

                borderPanel.Location = new Point(0, 22);
                // Multiline fields get a 90 px border and a 74 px textbox (90 - 16), which keeps
                // the same 8 px margin top and bottom as the 40 px single-line fields.
                borderPanel.Height = isMultiline ? 90 : 40;
                wrapPanel.Controls.Add(lbl);
            }
            else
            {
                borderPanel.Dock = DockStyle.Top;
                borderPanel.Height = 40;
            }

            borderPanel.BackColor = Color.White;
            borderPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            borderPanel.Cursor = Cursors.IBeam;

            txt.BorderStyle = BorderStyle.None;
            txt.Font = new Font("Segoe UI", 11.5f);
            txt.ForeColor = Color.FromArgb(31, 41, 55);
            txt.Location = new Point(8, 8);
            txt.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txt.TabIndex = tabIndex;
            if (isMultiline) { txt.Multiline = true; txt.Height = 74; }

            borderPanel.Controls.Add(txt);
            wrapPanel.Controls.Add(borderPanel);

            if (!isHeader)
            {
                borderPanel.Resize += (s, e) => { txt.Width = borderPanel.Width - 16; };
            }
            else
            {
                wrapPanel.Dock = DockStyle.Fill;
                borderPanel.Resize += (s, e) => { txt.Width = borderPanel.Width - 16; };
            }
        }

        /// <summary>
        /// Setting Handled drops the character. Control characters such as Backspace and Ctrl
        /// shortcuts still pass.
        /// </summary>
        private void ValidasiAngka(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) e.Handled = true;
        }

        
        /// <summary>
        /// Order matters. SetupModernPanels looks for the textboxes the constructor put into the
        /// border panels. SetupGridAesthetic creates the columns whose order TampilkanHalaman
        /// fills. The page size must exist before the first page is drawn. Clearing ActiveControl
        /// keeps the search box from taking focus and clearing its placeholder.
        /// </summary>
        private void Frm_MasterSupplier_Baru_Load(object sender, EventArgs e)
        {
            try
            {
                // Drops the Jenis_Mitra column on every load if it exists. Any error is swallowed,
                // so the form still opens.
                DatabaseHelper.ExecuteNonQuery("ALTER TABLE Suppliers DROP COLUMN IF EXISTS Jenis_Mitra;", null);
            }
            catch { }
            SetupModernPanels(); SetupGridAesthetic(); this.HitungUkuranPaginasi(); TarikSemuaDataTabel(""); KunciWarnaHeader(); PosisiPopupTengah();
            this.ActiveControl = null;
        }

        /// <summary>
        /// Example: a grid 569 px high with a 45 px header leaves 524 px, and 524 / 42 gives 12
        /// rows per page. If 42 px or less is available, the previous pageSize is kept. The 42 must
        /// equal RowTemplate.Height in SetupGridAesthetic.
        /// </summary>
        private void HitungUkuranPaginasi()
        {
            int rowHeight = 42;
            int availableHeight = dgvData.Height - dgvData.ColumnHeadersHeight;
            if (availableHeight > rowHeight)
            {
                pageSize = availableHeight / rowHeight;
                if (pageSize < 1) pageSize = 1;
            }
        }

        /// <summary>
        /// The placeholder text counts as no filter. Results are always active rows, newest
        /// SupplierID first, and the view resets to page 1 and recomputes the page size.
        /// </summary>
        private void TarikSemuaDataTabel(string keyword = "")
        {
            if (keyword == "🔍 Cari Kode / Nama PBF / Kontak...") keyword = "";
            string q = "SELECT SupplierID, Kode_Supplier, Nama_Supplier, Kontak_Person, No_Telepon, Alamat, COALESCE(Termin_Hari, 0) AS Termin_Hari FROM Suppliers WHERE Is_Active = 1";
            NpgsqlParameter[] cariParams = null;
            if (!string.IsNullOrEmpty(keyword))
            {
                q += " AND (Kode_Supplier ILIKE @kw OR Nama_Supplier ILIKE @kw OR Kontak_Person ILIKE @kw OR No_Telepon ILIKE @kw)";
                // A single parameter is used four times, so "abc" becomes "%abc%" and matches any
                // row whose code, name, contact or phone contains it, ignoring case.
                cariParams = new NpgsqlParameter[] { new NpgsqlParameter("@kw", "%" + keyword + "%") };
            }
            q += " ORDER BY SupplierID DESC";
            dtLengkap = DatabaseHelper.ExecuteQuery(q, cariParams);
            totalRecords = dtLengkap.Rows.Count;

            currentPage = 1;
            this.HitungUkuranPaginasi();
            TampilkanHalaman(currentPage);
        }

        /// <summary>
        /// Example: 37 rows at 12 per page, page 4 gives start 36. end would be 48 but is capped at
        /// 37, so one row shows and the label reads "Menampilkan 37-37 dari 37 Data PBF". With no
        /// rows the controls show page 1 of 1 and the grid stays empty.
        /// </summary>
        private void TampilkanHalaman(int page)
        {
            dgvData.Rows.Clear();
            if (totalRecords == 0) { lblDari.Text = "dari 1"; txtHalaman.Text = "1"; lblPaginationInfo.Text = "Menampilkan 0 data"; return; }
            int maxPage = (int)Math.Ceiling((double)totalRecords / pageSize);
            if (page > maxPage) page = maxPage; if (page < 1) page = 1;
            int start = (page - 1) * pageSize; int end = start + pageSize; if (end > totalRecords) end = totalRecords;

            for (int i = start; i < end; i++)
            {
                DataRow r = dtLengkap.Rows[i];
                // Values follow the column order KODE, NAMA, KONTAK, HP, TERMIN, ALAMAT, ID, and
                // the button columns stay empty. The hidden ID cell is what the click handler
                // reads back.
                int rowIdx = dgvData.Rows.Add(r["Kode_Supplier"].ToString(), r["Nama_Supplier"].ToString(), r["Kontak_Person"].ToString(), r["No_Telepon"].ToString(), r["Termin_Hari"].ToString() + " Hari", r["Alamat"].ToString(), r["SupplierID"].ToString());
                // Stripes follow the absolute row index i, not the row's position on the page.
                // With 15 per page, page 2 starts at i = 15 and so opens on a white row.
                if (i % 2 == 0) dgvData.Rows[rowIdx].DefaultCellStyle.BackColor = Color.FromArgb(245, 245, 245);
                else dgvData.Rows[rowIdx].DefaultCellStyle.BackColor = Color.White;
            }
            txtHalaman.Text = page.ToString(); lblDari.Text = "dari " + maxPage.ToString(); lblPaginationInfo.Text = string.Format("Menampilkan {0}-{1} dari {2} Data PBF", start + 1, end, totalRecords);
            // Leaves no row highlighted after a reload or a page change.
            dgvData.ClearSelection(); dgvData.CurrentCell = null;
        }

        /// <summary>
        /// Takes the highest numeric suffix after "SPL-" and adds 1, padding to at least 4 digits:
        /// 12 gives "SPL-0013", and 9999 gives "SPL-10000". Inactive rows are counted too, so the
        /// codes of deleted suppliers are not handed out again. An empty table, a NULL result or
        /// any query error returns "SPL-0001".
        /// </summary>
        private string GenerateKodeSupplier()
        {
            string newKode = "SPL-0001";
            try
            {
                DataTable dt = DatabaseHelper.ExecuteQuery("SELECT MAX(CAST(REPLACE(Kode_Supplier, 'SPL-', '') AS INTEGER)) FROM Suppliers WHERE Kode_Supplier LIKE 'SPL-%'");
                if (dt.Rows.Count > 0 && dt.Rows[0][0] != DBNull.Value)
                {
                    int lastNum = Convert.ToInt32(dt.Rows[0][0]) + 1;
                    newKode = "SPL-" + lastNum.ToString("D4");
                }
            }
            catch { }
            return newKode;
        }

        /// <summary>
        /// Closes the popup and re-enables the grid and header that opening it disabled. The save
        /// handler also runs this through PerformClick.
        /// </summary>
        private void BtnBatal_Click(object sender, EventArgs e)
        {
            pnlPopupContainer.Visible = false; pnlGridContainer.Enabled = true; tableLayoutPanelHeader.Enabled = true;
            KunciWarnaHeader();
        }

        /// <summary>
        /// Columns are cleared first and each handler is removed before being added, so calling
        /// this again does not duplicate columns or painting. CellPainting assumes EDIT and HAPUS
        /// are the last two columns.
        /// </summary>
        private void SetupGridAesthetic()
        {
            dgvData.Columns.Clear();
            dgvData.AutoGenerateColumns = false; dgvData.AllowUserToAddRows = false; dgvData.ReadOnly = true;
            dgvData.Columns.Add("KODE", "Kode PBF"); dgvData.Columns["KODE"].Width = 100;
            dgvData.Columns.Add("NAMA", "Nama PBF / PT"); dgvData.Columns["NAMA"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill; dgvData.Columns["NAMA"].MinimumWidth = 200;
            dgvData.Columns.Add("KONTAK", "Kontak (Sales)"); dgvData.Columns["KONTAK"].Width = 150;
            dgvData.Columns.Add("HP", "No Telepon"); dgvData.Columns["HP"].Width = 120;
            dgvData.Columns.Add("TERMIN", "TOP"); dgvData.Columns["TERMIN"].Width = 80;
            dgvData.Columns.Add("ALAMAT", "Alamat"); dgvData.Columns["ALAMAT"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill; dgvData.Columns["ALAMAT"].MinimumWidth = 150;
            dgvData.Columns.Add("ID", "SupplierID"); dgvData.Columns["ID"].Visible = false;

            DataGridViewButtonColumn btnEdit = new DataGridViewButtonColumn { Name = "EDIT", HeaderText = "Edit", Width = 65 };
            dgvData.Columns.Add(btnEdit);
            DataGridViewButtonColumn btnDel = new DataGridViewButtonColumn { Name = "HAPUS", HeaderText = "Hapus", Width = 65 };
            dgvData.Columns.Add(btnDel);

            dgvData.SelectionMode = DataGridViewSelectionMode.FullRowSelect; dgvData.BorderStyle = BorderStyle.None; dgvData.BackgroundColor = Color.White;
            dgvData.EnableHeadersVisualStyles = false;
            // Locks the header at the 45 px set below, because HitungUkuranPaginasi subtracts
            // ColumnHeadersHeight and the designer had left this mode on AutoSize.
            dgvData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvData.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            dgvData.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvData.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56);
            dgvData.ColumnHeadersDefaultCellStyle.ForeColor = Color.White; dgvData.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 11f, FontStyle.Bold);
            dgvData.ColumnHeadersHeight = 45; dgvData.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;

            dgvData.DefaultCellStyle.SelectionBackColor = Color.FromArgb(230, 240, 250); dgvData.DefaultCellStyle.SelectionForeColor = Color.Black;
            dgvData.DefaultCellStyle.Font = new Font("Segoe UI", 10f);
            // Row height 42 matches the rowHeight constant in HitungUkuranPaginasi, so one page
            // fills the grid without scrolling.
            dgvData.RowTemplate.Height = 42; dgvData.RowHeadersVisible = false; dgvData.GridColor = Color.FromArgb(220, 225, 230);

            dgvData.CellPainting -= DgvData_CellPainting;
            dgvData.CellPainting += DgvData_CellPainting;
            dgvData.RowPrePaint -= DgvData_RowPrePaint;
            dgvData.RowPrePaint += DgvData_RowPrePaint;
        }

        /// <summary>
        /// Removes the dotted focus rectangle from every row.
        /// </summary>
        private void DgvData_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            e.PaintParts &= ~DataGridViewPaintParts.Focus;
        }

        /// <summary>
        /// Header cells get background and text, plus a translucent white divider on the right
        /// edge, inset 10 px top and bottom, on every header except the last. Data cells in the
        /// text columns are painted normally without focus cues. The EDIT and HAPUS cells are drawn
        /// by hand as coloured rounded buttons with an emoji label.
        /// </summary>
        private void DgvData_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                e.PaintBackground(e.CellBounds, true);
                e.PaintContent(e.CellBounds);
                if (e.ColumnIndex < dgvData.Columns.Count - 1)
                {
                    using (Pen linePen = new Pen(Color.FromArgb(150, 255, 255, 255), 1))
                    {
                        int lineX = e.CellBounds.Right - 1; int lineTop = e.CellBounds.Top + 10; int lineBottom = e.CellBounds.Bottom - 10;
                        e.Graphics.DrawLine(linePen, lineX, lineTop, lineX, lineBottom);
                    }
                }
                e.Handled = true;
            }
            else if (e.RowIndex >= 0)
            {
                // With nine columns, indices 0 to 6 (including the hidden ID) take this branch,
                // and 7 and 8 are the two button columns.
                if (e.ColumnIndex < dgvData.Columns.Count - 2)
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.Border | DataGridViewPaintParts.Background | DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.SelectionBackground);
                    e.Handled = true;
                }
                else if (e.ColumnIndex == dgvData.Columns["EDIT"].Index || e.ColumnIndex == dgvData.Columns["HAPUS"].Index)
                {
                    e.PaintBackground(e.CellBounds, true);
                    // The button is inset 10 px horizontally and 9 px vertically. A 65 × 42 cell
                    // gives a 45 × 24 button.
                    Rectangle btnRect = new Rectangle(e.CellBounds.X + 10, e.CellBounds.Y + 9, e.CellBounds.Width - 20, e.CellBounds.Height - 18);
                    Color bgColor = e.ColumnIndex == dgvData.Columns["EDIT"].Index ? Color.FromArgb(33, 150, 243) : Color.FromArgb(220, 53, 69);
                    string btnText = e.ColumnIndex == dgvData.Columns["EDIT"].Index ? "✏️" : "🗑️";
                    using (GraphicsPath path = new GraphicsPath())
                    {
                        // r is the size of each arc's bounding box, so the visible corner radius
                        // is 3 px.
                        int r = 6;
                        path.AddArc(btnRect.X, btnRect.Y, r, r, 180, 90);
                        path.AddArc(btnRect.Right - r, btnRect.Y, r, r, 270, 90);
                        path.AddArc(btnRect.Right - r, btnRect.Bottom - r, r, r, 0, 90);
                        path.AddArc(btnRect.X, btnRect.Bottom - r, r, r, 90, 90);
                        path.CloseFigure();
                        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                        using (SolidBrush brush = new SolidBrush(bgColor)) e.Graphics.FillPath(brush, path);
                    }
                    TextRenderer.DrawText(e.Graphics, btnText, new Font("Segoe UI Emoji", 9.5f), btnRect, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                    // The border is painted last so the horizontal row separator stays visible
                    // over the custom background.
                    e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                    e.Handled = true;
                }
            }
        }

        // =====================================================================
        // Event Klik Tombol Edit & Hapus
        // =====================================================================
        private void dgvData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row (index -1) are ignored.
            if (e.RowIndex < 0) return;

            // The id is stored before the handler checks which button was hit, so a delete click
            // also leaves editSupplierID set to that row.
            editSupplierID = Int32.Parse(dgvData.Rows[e.RowIndex].Cells["ID"].Value.ToString());

            if (e.ColumnIndex == dgvData.Columns["EDIT"].Index)
            {
                BukaPopupEdit(editSupplierID);
            }
            else if (e.ColumnIndex == dgvData.Columns["HAPUS"].Index)
            {
                string nama = dgvData.Rows[e.RowIndex].Cells["NAMA"].Value.ToString();
                string kode = dgvData.Rows[e.RowIndex].Cells["KODE"].Value.ToString();

                DialogResult res = System.Windows.Forms.MessageBox.Show($"Yakin mau menghapus PBF '{nama}'?", "Konfirmasi Hapus", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                if (res == DialogResult.Yes)
                {
                    // Soft delete. The row drops out of the list and the duplicate-name check, but
                    // its code still counts in GenerateKodeSupplier.
                    DatabaseHelper.ExecuteNonQuery($"UPDATE Suppliers SET Is_Active = 0 WHERE SupplierID = {editSupplierID}");
                    DatabaseHelper.CatatLog("HAPUS", "MASTER PBF", $"Menghapus PBF: {nama} (Kode: {kode})");
                    new MaterialSnackBar("Data PBF Berhasil Dihapus!", "OK").Show(this);
                    // Reloads with the current search text, so the filter survives; the
                    // placeholder maps to no filter.
                    TarikSemuaDataTabel(txtCari.Text);
                    KunciWarnaHeader();
                }
                else
                {
                    KunciWarnaHeader();
                }
            }
        }

        /// <summary>
        /// Can run any number of times. Each run resets the panel and grid colours, the title text,
        /// font and icon, the popup colours and the button types. The leading spaces in the title
        /// leave room for the 48 × 48 icon aligned to the left. If the icon file is missing, or
        /// loading it fails, the title shows without an image.
        /// </summary>
        public void KunciWarnaHeader()
        {  // Menjaga Header Tetap Terlihat Abu-abu
            this.BackColor = Color.FromArgb(243, 244, 246);
            pnl.BackColor = Color.FromArgb(243, 244, 246);
            tableLayoutPanelHeader.BackColor = Color.FromArgb(243, 244, 246);
            pnlSearchWrapper.BackColor = Color.FromArgb(243, 244, 246);
            pnlHeaderSpacer.BackColor = Color.Transparent;

            // Warna-warna Grid blok putih
            pnlGridContainer.BackColor = Color.White;
            pnlGridFooter.BackColor = Color.White;
            pnlPagingControls.BackColor = Color.White;
            dgvData.BackgroundColor = Color.White;
            lblPaginationInfo.BackColor = Color.White;

            lblTitle.BackColor = Color.Transparent;
            lblTitle.Text = "         Data PBF";
            lblTitle.Font = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold);
            lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            lblTitle.ImageAlign = ContentAlignment.MiddleLeft;

            // Muat Icon secara Aman
            try
            {
                string assets = Path.Combine(Application.StartupPath, "Icons");
                string icon = Path.Combine(assets, "icon_pemasok.png");
                if (File.Exists(icon))
                {
                    // The image read from the file is disposed at the end of the using block, and
                    // the label keeps its own Bitmap copy. The previous icon is disposed only
                    // after the new one is in place.
                    using (Image srcIcon = Image.FromFile(icon))
                    {
                        Image iconLama = lblTitle.Image;
                        lblTitle.Image = new Bitmap(srcIcon, new System.Drawing.Size(48, 48));
                        if (iconLama != null) iconLama.Dispose();
                    }
                }
            }
            catch { }

            // Kunci Popup Blok Modern PBF
            pnlPopupContainer.BorderStyle = BorderStyle.None; pnlPopupContainer.BackColor = Color.White;
            // Replaces the dark header colour set in the designer with blue.
            pnlPopupHeader.BackColor = Color.FromArgb(34, 113, 177);
            lblPopupTitle.ForeColor = Color.White;
            lblPopupTitle.BackColor = Color.Transparent;
            lblPopupTitle.Font = new System.Drawing.Font("Segoe UI", 16f, System.Drawing.FontStyle.Bold);
            pnlPopupBody.BackColor = Color.White;
            pnlPopupFooter.BackColor = Color.FromArgb(248, 249, 250);

            Panel[] borders = new Panel[] { pnlBorderKodeSupplier, pnlBorderNamaSupplier, pnlBorderNoIzinPBF, pnlBorderNPWP, pnlBorderKontak, pnlBorderTelepon, pnlBorderBank, pnlBorderNoRekening, pnlBorderAtasNama, pnlBorderTermin, pnlBorderAlamat };
            foreach (Panel b in borders) { if (b != null) b.BackColor = Color.White; }
            if (pnlBorderCariHeader != null) pnlBorderCariHeader.BackColor = Color.White; if (pnlWrapCariHeader != null) pnlWrapCariHeader.BackColor = Color.FromArgb(243, 244, 246);
            txtCari.BackColor = Color.White; txtAlamat.BackColor = Color.White;

            btnTambahSupplier.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained; btnSimpan.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained; btnBatal.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
        }

        /// <summary>
        /// Gives each border panel a rounded outline: blue and 2 px while its textbox has focus,
        /// grey and 1 px otherwise. Focus changes invalidate the panel so the outline repaints, and
        /// clicking the panel's margin focuses the textbox. This needs the textboxes already placed
        /// by BuildSaaSLayout, and running it twice would attach every handler twice.
        /// </summary>
        private void SetupModernPanels()
        {
            foreach (Panel pnl in new Panel[] { pnlBorderCariHeader, pnlBorderKodeSupplier, pnlBorderNamaSupplier, pnlBorderNoIzinPBF, pnlBorderNPWP, pnlBorderKontak, pnlBorderTelepon, pnlBorderBank, pnlBorderNoRekening, pnlBorderAtasNama, pnlBorderTermin, pnlBorderAlamat })
            {
                var txt = pnl.Controls.OfType<TextBox>().FirstOrDefault();
                if (txt != null)
                {
                    pnl.Paint += (s, e) =>
                    {
                        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias; e.Graphics.Clear(Color.White);
                        Color borderColor = txt.Focused ? Color.FromArgb(41, 128, 185) : Color.FromArgb(204, 204, 204);
                        int borderW = txt.Focused ? 2 : 1;
                        using (GraphicsPath path = new GraphicsPath())
                        {
                            // The rectangle starts at 1 and is 4 px smaller than the panel, so a 2
                            // px pen still draws inside the panel's bounds.
                            int r = 8; Rectangle b = new Rectangle(1, 1, pnl.Width - 4, pnl.Height - 4);
                            path.AddArc(b.X, b.Y, r, r, 180, 90); path.AddArc(b.Right - r, b.Y, r, r, 270, 90);
                            path.AddArc(b.Right - r, b.Bottom - r, r, r, 0, 90); path.AddArc(b.X, b.Bottom - r, r, r, 90, 90); path.CloseFigure();
                            using (Pen p = new Pen(borderColor, borderW)) e.Graphics.DrawPath(p, path);
                        }
                    };
                    txt.GotFocus += (s, e) => pnl.Invalidate(); txt.LostFocus += (s, e) => pnl.Invalidate(); pnl.Click += (s, e) => txt.Focus();
                }
            }
        }

        /// <summary>
        /// The popup is 800 wide unless the form is narrower than 850, in which case it is the form
        /// width minus 50. Its height is 680, capped at the form height minus 60. Example: a 1024 ×
        /// 700 form gives 800 × 640 placed at (112, 30).
        /// </summary>
        private void PosisiPopupTengah()
        {
            if (pnlPopupContainer != null && this.Width > 0 && this.Height > 0)
            {
                int pw = 800;
                if (this.Width < 850) pw = this.Width - 50;
                pnlPopupContainer.Width = pw;

                int ph = 680;
                if (ph > this.Height - 60) ph = this.Height - 60;
                pnlPopupContainer.Height = ph;

                pnlPopupContainer.Left = (this.Width - pnlPopupContainer.Width) / 2;
                pnlPopupContainer.Top = (this.Height - pnlPopupContainer.Height) / 2;

                pnlPopupHeader.Width = pnlPopupContainer.Width;
                pnlPopupFooter.Width = pnlPopupContainer.Width;
                // Only the header is docked. The footer is pinned to the bottom by hand and the
                // body fills the gap, so 680 - 60 - 70 gives a 550 px body.
                pnlPopupFooter.Top = pnlPopupContainer.Height - pnlPopupFooter.Height;

                pnlPopupBody.Width = pnlPopupContainer.Width;
                pnlPopupBody.Height = pnlPopupContainer.Height - pnlPopupHeader.Height - pnlPopupFooter.Height;

                // The +1 on the right and bottom edges makes the region cover the full width and
                // height. The 15 px ellipse sets the corner rounding, and the GDI handle is freed
                // right after the Region is built from it.
                IntPtr hRgn = CreateRoundRectRgn(0, 0, pnlPopupContainer.Width + 1, pnlPopupContainer.Height + 1, 15, 15);
                pnlPopupContainer.Region = Region.FromHrgn(hRgn);
                DeleteObject(hRgn);
            }
        }

        // Membuka popup Tambah Baru secara bersih
        private async void BtnTambahSupplier_Click(object sender, EventArgs e)
        {
            // ResetForm switches to add mode and fetches the next code before the popup appears.
            ResetForm();
            lblPopupTitle.Text = "Tambah PBF Baru";
            lblPopupTitle.ForeColor = Color.White; // Tetap Putih

            PosisiPopupTengah();
            pnlPopupContainer.Visible = true;
            pnlPopupContainer.BringToFront();

            // DoEvents and the 100 ms wait let the popup paint before focus moves to the name
            // field.
            System.Windows.Forms.Application.DoEvents();
            await Task.Delay(100);

            this.ActiveControl = txtNamaSupplier;
            txtNamaSupplier.Focus();
            txtNamaSupplier.Select();

            // The grid and header stay disabled until Batal runs, either directly or after a
            // successful save.
            pnlGridContainer.Enabled = false;
            tableLayoutPanelHeader.Enabled = false;
        }

        /// <summary>
        /// Fills every field from the stored row. A NULL or missing column becomes an empty string,
        /// and the term becomes "0". If no row has that id, the popup does not open.
        /// </summary>
        private async void BukaPopupEdit(int supplierID)
        {
            DataTable dt = DatabaseHelper.ExecuteQuery($"SELECT * FROM Suppliers WHERE SupplierID = {supplierID}");
            if (dt.Rows.Count > 0)
            {
                DataRow row = dt.Rows[0];
                txtKodeSupplier.Text = row["Kode_Supplier"].ToString();
                txtNamaSupplier.Text = row["Nama_Supplier"].ToString();
                txtKontak.Text = row.Table.Columns.Contains("Kontak_Person") && row["Kontak_Person"] != DBNull.Value ? row["Kontak_Person"].ToString() : "";
                txtTelepon.Text = row.Table.Columns.Contains("No_Telepon") && row["No_Telepon"] != DBNull.Value ? row["No_Telepon"].ToString() : "";
                txtAlamat.Text = row.Table.Columns.Contains("Alamat") && row["Alamat"] != DBNull.Value ? row["Alamat"].ToString() : "";
                txtNoIzinPBF.Text = row.Table.Columns.Contains("No_Izin_PBF") && row["No_Izin_PBF"] != DBNull.Value ? row["No_Izin_PBF"].ToString() : "";
                txtNPWP.Text = row.Table.Columns.Contains("NPWP") && row["NPWP"] != DBNull.Value ? row["NPWP"].ToString() : "";
                txtBank.Text = row.Table.Columns.Contains("Bank") && row["Bank"] != DBNull.Value ? row["Bank"].ToString() : "";
                txtNoRekening.Text = row.Table.Columns.Contains("No_Rekening") && row["No_Rekening"] != DBNull.Value ? row["No_Rekening"].ToString() : "";
                txtAtasNama.Text = row.Table.Columns.Contains("Atas_Nama") && row["Atas_Nama"] != DBNull.Value ? row["Atas_Nama"].ToString() : "";

                txtTermin.Text = row.Table.Columns.Contains("Termin_Hari") && row["Termin_Hari"] != DBNull.Value ? row["Termin_Hari"].ToString() : "0";

                lblPopupTitle.Text = "Edit Detail PBF";
                lblPopupTitle.ForeColor = Color.White; // Tetap Putih
                // ResetForm sets this text back to the save label when the add popup is opened.
                btnSimpan.Text = "🔄 UPDATE";

                PosisiPopupTengah();
                pnlGridContainer.Enabled = false;
                tableLayoutPanelHeader.Enabled = false;
                pnlPopupContainer.Visible = true;
                pnlPopupContainer.BringToFront();

                System.Windows.Forms.Application.DoEvents();
                await Task.Delay(100);

                this.ActiveControl = txtNamaSupplier;
                txtNamaSupplier.Focus();
                txtNamaSupplier.Select();
            }
        }

        /// <summary>
        /// Stopping the timer first means one pause in typing triggers exactly one query.
        /// </summary>
        private void SearchTimer_Tick(object sender, EventArgs e) { this.searchTimer.Stop(); TarikSemuaDataTabel(this.txtCari.Text); }

        // Reset blok form supplier
        private void ResetForm()
        {
            // Resetting the id to 0 is what makes the next save an INSERT.
            editSupplierID = 0;
            txtKodeSupplier.Text = GenerateKodeSupplier();
            txtNamaSupplier.Clear(); txtKontak.Clear(); txtTelepon.Clear(); txtAlamat.Clear();
            txtNoIzinPBF.Clear(); txtNPWP.Clear(); txtBank.Clear(); txtNoRekening.Clear(); txtAtasNama.Clear();
            txtTermin.Text = "0";
            btnSimpan.Text = "💾 SIMPAN";
        }

        /// <summary>
        /// Flow: a required name, then a duplicate-name check, then the progress bar, then either
        /// an INSERT or an old-versus-new comparison followed by an UPDATE, then a log entry,
        /// closing the popup and reloading. Any exception during the write shows its message, and
        /// the finally block always hides the bar.
        /// </summary>
        private async void BtnSimpan_Click(object sender, EventArgs e)
        {
            // A save already in progress ignores further clicks until it finishes.
            if (progressBarSave.Visible) return;
            // A name that is empty or only whitespace is rejected before any database call.
            if (string.IsNullOrWhiteSpace(txtNamaSupplier.Text))
            {
                new MaterialSnackBar("Nama PBF Wajib Diisi!", "OK").Show(this);
                txtNamaSupplier.Focus();
                return;
            }

            string namaSupplier = txtNamaSupplier.Text.Trim();

            // 1. VALIDASI NAMA SUPPLIER DUPLIKAT
            DataTable dtDup = DatabaseHelper.ExecuteQuery($"SELECT SupplierID FROM Suppliers WHERE Nama_Supplier ILIKE @nama AND SupplierID != {editSupplierID} AND Is_Active = 1", new NpgsqlParameter[] { new NpgsqlParameter("@nama", namaSupplier) });
            // ILIKE without wildcards compares the whole name, ignoring case, so "pt abc" blocks
            // "PT Abc". Only active rows count, and the record being edited is excluded so it can
            // keep its own name.
            if (dtDup.Rows.Count > 0)
            {
                System.Windows.Forms.MessageBox.Show("PBF dengan nama ini sudah terdaftar di database!", "Duplikat Terdeteksi", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtNamaSupplier.Focus();
                txtNamaSupplier.SelectAll();
                KunciWarnaHeader();
                return;
            }

            // The visible progress bar is also the flag checked at the top, which blocks a second
            // click. The short wait lets it draw.
            progressBarSave.Visible = true; await Task.Delay(100);
            try
            {
                // Optional fields left blank are stored as NULL, and an empty term is stored as 0.
                // The INSERT and UPDATE branches share this one parameter array.
                NpgsqlParameter[] sqlParams = { new NpgsqlParameter("@kode", txtKodeSupplier.Text.Trim()), new NpgsqlParameter("@nama", namaSupplier), new NpgsqlParameter("@kontak", string.IsNullOrWhiteSpace(txtKontak.Text) ? (object)DBNull.Value : txtKontak.Text.Trim()), new NpgsqlParameter("@telp", string.IsNullOrWhiteSpace(txtTelepon.Text) ? (object)DBNull.Value : txtTelepon.Text.Trim()), new NpgsqlParameter("@alamat", string.IsNullOrWhiteSpace(txtAlamat.Text) ? (object)DBNull.Value : txtAlamat.Text.Trim()), new NpgsqlParameter("@izin", string.IsNullOrWhiteSpace(txtNoIzinPBF.Text) ? (object)DBNull.Value : txtNoIzinPBF.Text.Trim()), new NpgsqlParameter("@npwp", string.IsNullOrWhiteSpace(txtNPWP.Text) ? (object)DBNull.Value : txtNPWP.Text.Trim()), new NpgsqlParameter("@bank", string.IsNullOrWhiteSpace(txtBank.Text) ? (object)DBNull.Value : txtBank.Text.Trim()), new NpgsqlParameter("@rek", string.IsNullOrWhiteSpace(txtNoRekening.Text) ? (object)DBNull.Value : txtNoRekening.Text.Trim()), new NpgsqlParameter("@an", string.IsNullOrWhiteSpace(txtAtasNama.Text) ? (object)DBNull.Value : txtAtasNama.Text.Trim()), new NpgsqlParameter("@termin", string.IsNullOrEmpty(txtTermin.Text) ? 0 : int.Parse(txtTermin.Text)), new NpgsqlParameter("@id", editSupplierID) };

                string logAction = "";
                string logDesc = "";

                if (editSupplierID == 0)
                {
                    DatabaseHelper.ExecuteNonQuery(@"INSERT INTO Suppliers (Kode_Supplier, Nama_Supplier, Kontak_Person, No_Telepon, Alamat, No_Izin_PBF, NPWP, Bank, No_Rekening, Atas_Nama, Termin_Hari) 
                                   VALUES (@kode, @nama, @kontak, @telp, @alamat, @izin, @npwp, @bank, @rek, @an, @termin)", sqlParams);
                    logAction = "TAMBAH";
                    logDesc = $"Menambah PBF baru: {namaSupplier} (Kode: {txtKodeSupplier.Text.Trim()})";
                }
                else
                {
                    // AMBIL DATA LAMA SEBELUM UPDATE UNTUK PERBANDINGAN AUDIT
                    DataTable dtOld = DatabaseHelper.ExecuteQuery($"SELECT * FROM Suppliers WHERE SupplierID = {editSupplierID}");
                    // The old row is read before the UPDATE. Each field is compared as text, with
                    // NULL counting as "" (or "0" for the term), and each difference adds "Label
                    // (old ➔ new), ". Example: changing only the phone from 0811 to 0812 logs
                    // "Perubahan: No HP (0811 ➔ 0812)".
                    string perubahan = "";
                    if (dtOld.Rows.Count > 0)
                    {
                        DataRow oldRow = dtOld.Rows[0];
                        string namaLama = oldRow["Nama_Supplier"].ToString();
                        string namaBaru = namaSupplier;
                        if (namaLama != namaBaru) perubahan += $"Nama ({namaLama} ➔ {namaBaru}), ";

                        string kontakLama = (oldRow.Table.Columns.Contains("Kontak_Person") && oldRow["Kontak_Person"] != DBNull.Value) ? oldRow["Kontak_Person"].ToString() : "";
                        string kontakBaru = txtKontak.Text.Trim();
                        if (kontakLama != kontakBaru) perubahan += $"Kontak Person ({kontakLama} ➔ {kontakBaru}), ";

                        string telpLama = (oldRow.Table.Columns.Contains("No_Telepon") && oldRow["No_Telepon"] != DBNull.Value) ? oldRow["No_Telepon"].ToString() : "";
                        string telpBaru = txtTelepon.Text.Trim();
                        if (telpLama != telpBaru) perubahan += $"No HP ({telpLama} ➔ {telpBaru}), ";

                        string alamatLama = (oldRow.Table.Columns.Contains("Alamat") && oldRow["Alamat"] != DBNull.Value) ? oldRow["Alamat"].ToString() : "";
                        string alamatBaru = txtAlamat.Text.Trim();
                        if (alamatLama != alamatBaru) perubahan += $"Alamat ({alamatLama} ➔ {alamatBaru}), ";

                        string izinLama = (oldRow.Table.Columns.Contains("No_Izin_PBF") && oldRow["No_Izin_PBF"] != DBNull.Value) ? oldRow["No_Izin_PBF"].ToString() : "";
                        string izinBaru = txtNoIzinPBF.Text.Trim();
                        if (izinLama != izinBaru) perubahan += $"Izin PBF ({izinLama} ➔ {izinBaru}), ";

                        string npwpLama = (oldRow.Table.Columns.Contains("NPWP") && oldRow["NPWP"] != DBNull.Value) ? oldRow["NPWP"].ToString() : "";
                        string npwpBaru = txtNPWP.Text.Trim();
                        if (npwpLama != npwpBaru) perubahan += $"NPWP ({npwpLama} ➔ {npwpBaru}), ";

                        string bankLama = (oldRow.Table.Columns.Contains("Bank") && oldRow["Bank"] != DBNull.Value) ? oldRow["Bank"].ToString() : "";
                        string bankBaru = txtBank.Text.Trim();
                        if (bankLama != bankBaru) perubahan += $"Bank ({bankLama} ➔ {bankBaru}), ";

                        string rekLama = (oldRow.Table.Columns.Contains("No_Rekening") && oldRow["No_Rekening"] != DBNull.Value) ? oldRow["No_Rekening"].ToString() : "";
                        string rekBaru = txtNoRekening.Text.Trim();
                        if (rekLama != rekBaru) perubahan += $"No Rekening ({rekLama} ➔ {rekBaru}), ";

                        string anLama = (oldRow.Table.Columns.Contains("Atas_Nama") && oldRow["Atas_Nama"] != DBNull.Value) ? oldRow["Atas_Nama"].ToString() : "";
                        string anBaru = txtAtasNama.Text.Trim();
                        if (anLama != anBaru) perubahan += $"Atas Nama ({anLama} ➔ {anBaru}), ";

                        string terminLama = (oldRow.Table.Columns.Contains("Termin_Hari") && oldRow["Termin_Hari"] != DBNull.Value) ? oldRow["Termin_Hari"].ToString() : "0";
                        string terminBaru = string.IsNullOrEmpty(txtTermin.Text) ? "0" : txtTermin.Text.Trim();
                        if (terminLama != terminBaru) perubahan += $"Termin ({terminLama} ➔ {terminBaru}), ";
                    }

                    logAction = "EDIT";
                    logDesc = $"Mengedit PBF: {namaSupplier} (Kode: {txtKodeSupplier.Text.Trim()}).";
                    // The trailing ", " left by the last appended change is trimmed.
                    if (!string.IsNullOrEmpty(perubahan)) logDesc += " Perubahan: " + perubahan.TrimEnd(',', ' ');

                    // Kode_Supplier is not in the SET list, so the code stays as it was created.
                    DatabaseHelper.ExecuteNonQuery(@"UPDATE Suppliers 
                                   SET Nama_Supplier = @nama, Kontak_Person = @kontak, No_Telepon = @telp, Alamat = @alamat, 
                                       No_Izin_PBF = @izin, NPWP = @npwp, Bank = @bank, No_Rekening = @rek, Atas_Nama = @an, Termin_Hari = @termin 
                                   WHERE SupplierID = @id", sqlParams);
                }
                // Catat Log Aktivitas Master Supplier Secara Otomatis
                DatabaseHelper.CatatLog(logAction, "MASTER PBF", logDesc);

                // Closing the popup through PerformClick re-enables the grid, and the reload then
                // shows the saved row with the current filter.
                new MaterialSnackBar("Data PBF Berhasil Disimpan!", "OK").Show(this);
                btnBatal.PerformClick(); TarikSemuaDataTabel(txtCari.Text);
            }
            catch (Exception ex) { System.Windows.Forms.MessageBox.Show($"Gagal Simpan: {ex.Message}", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally { progressBarSave.Visible = false; KunciWarnaHeader(); }
        }

        /// <summary>
        /// Disposes the designer container and its tooltip. The search timer is disposed separately
        /// by the Disposed handler attached in the constructor.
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
        /// Builds the control tree. Inside pnl, docking is laid out from the last-added control
        /// back, so the header takes the top, the spacer sits below it and the grid fills the rest.
        /// The popup is not docked and is added last, which puts it at the back of the z-order; the
        /// open handlers call BringToFront for that reason. The popup footer and body are not
        /// docked, and PosisiPopupTengah sizes them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTipHint = new System.Windows.Forms.ToolTip(this.components);
            this.pnl = new System.Windows.Forms.Panel();
            this.pnlGridContainer = new MaterialSkin.Controls.MaterialCard();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.pnlGridFooter = new System.Windows.Forms.Panel();
            this.lblPaginationInfo = new System.Windows.Forms.Label();
            this.pnlPagingControls = new System.Windows.Forms.Panel();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.lblDari = new System.Windows.Forms.Label();
            this.txtHalaman = new System.Windows.Forms.TextBox();
            this.lblHalaman = new System.Windows.Forms.Label();
            this.pnlHeaderSpacer = new System.Windows.Forms.Panel();
            this.tableLayoutPanelHeader = new System.Windows.Forms.TableLayoutPanel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlSearchWrapper = new System.Windows.Forms.Panel();
            this.btnTambahSupplier = new MaterialSkin.Controls.MaterialButton();
            this.pnlPopupContainer = new System.Windows.Forms.Panel();
            this.pnlPopupBody = new System.Windows.Forms.Panel();
            this.pnlPopupFooter = new System.Windows.Forms.Panel();
            this.btnBatal = new MaterialSkin.Controls.MaterialButton();
            this.btnSimpan = new MaterialSkin.Controls.MaterialButton();
            this.progressBarSave = new MaterialSkin.Controls.MaterialProgressBar();
            this.pnlPopupHeader = new System.Windows.Forms.Panel();
            this.lblPopupTitle = new System.Windows.Forms.Label();
            this.pnlWrapCariHeader = new System.Windows.Forms.Panel();
            this.pnlBorderCariHeader = new System.Windows.Forms.Panel();
            this.txtCari = new System.Windows.Forms.TextBox();
            this.lblCariDummy = new System.Windows.Forms.Label();
            this.pnlWrapKodeSupplier = new System.Windows.Forms.Panel();
            this.pnlBorderKodeSupplier = new System.Windows.Forms.Panel();
            this.txtKodeSupplier = new System.Windows.Forms.TextBox();
            this.lblKodeSupplier = new System.Windows.Forms.Label();
            this.pnlWrapNamaSupplier = new System.Windows.Forms.Panel();
            this.pnlBorderNamaSupplier = new System.Windows.Forms.Panel();
            this.txtNamaSupplier = new System.Windows.Forms.TextBox();
            this.lblNamaSupplier = new System.Windows.Forms.Label();
            this.pnlWrapNoIzinPBF = new System.Windows.Forms.Panel();
            this.pnlBorderNoIzinPBF = new System.Windows.Forms.Panel();
            this.txtNoIzinPBF = new System.Windows.Forms.TextBox();
            this.lblNoIzinPBF = new System.Windows.Forms.Label();
            this.pnlWrapNPWP = new System.Windows.Forms.Panel();
            this.pnlBorderNPWP = new System.Windows.Forms.Panel();
            this.txtNPWP = new System.Windows.Forms.TextBox();
            this.lblNPWP = new System.Windows.Forms.Label();
            this.pnlWrapKontak = new System.Windows.Forms.Panel();
            this.pnlBorderKontak = new System.Windows.Forms.Panel();
            this.txtKontak = new System.Windows.Forms.TextBox();
            this.lblKontak = new System.Windows.Forms.Label();
            this.pnlWrapTelepon = new System.Windows.Forms.Panel();
            this.pnlBorderTelepon = new System.Windows.Forms.Panel();
            this.txtTelepon = new System.Windows.Forms.TextBox();
            this.lblTelepon = new System.Windows.Forms.Label();
            this.pnlWrapBank = new System.Windows.Forms.Panel();
            this.pnlBorderBank = new System.Windows.Forms.Panel();
            this.txtBank = new System.Windows.Forms.TextBox();
            this.lblBank = new System.Windows.Forms.Label();
            this.pnlWrapNoRekening = new System.Windows.Forms.Panel();
            this.pnlBorderNoRekening = new System.Windows.Forms.Panel();
            this.txtNoRekening = new System.Windows.Forms.TextBox();
            this.lblNoRekening = new System.Windows.Forms.Label();
            this.pnlWrapAtasNama = new System.Windows.Forms.Panel();
            this.pnlBorderAtasNama = new System.Windows.Forms.Panel();
            this.txtAtasNama = new System.Windows.Forms.TextBox();
            this.lblAtasNama = new System.Windows.Forms.Label();
            this.pnlWrapTermin = new System.Windows.Forms.Panel();
            this.pnlBorderTermin = new System.Windows.Forms.Panel();
            this.txtTermin = new System.Windows.Forms.TextBox();
            this.lblTermin = new System.Windows.Forms.Label();
            this.pnlWrapAlamat = new System.Windows.Forms.Panel();
            this.pnlBorderAlamat = new System.Windows.Forms.Panel();
            this.txtAlamat = new System.Windows.Forms.TextBox();
            this.lblAlamat = new System.Windows.Forms.Label();
            this.pnl.SuspendLayout();
            this.pnlGridContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.pnlGridFooter.SuspendLayout();
            this.pnlPagingControls.SuspendLayout();
            this.tableLayoutPanelHeader.SuspendLayout();
            this.pnlSearchWrapper.SuspendLayout();
            this.pnlPopupContainer.SuspendLayout();
            this.pnlPopupBody.SuspendLayout();
            this.pnlPopupFooter.SuspendLayout();
            this.pnlPopupHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl
            // 
            this.pnl.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            this.pnl.Controls.Add(this.pnlGridContainer);
            this.pnl.Controls.Add(this.pnlHeaderSpacer);
            this.pnl.Controls.Add(this.tableLayoutPanelHeader);
            this.pnl.Controls.Add(this.pnlPopupContainer);
            this.pnl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl.Location = new System.Drawing.Point(0, 0);
            this.pnl.Name = "pnl";
            this.pnl.Padding = new System.Windows.Forms.Padding(20);
            this.pnl.Size = new System.Drawing.Size(1024, 768);
            this.pnl.TabIndex = 0;
            // 
            // pnlGridContainer
            // 
            this.pnlGridContainer.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.pnlGridContainer.Controls.Add(this.dgvData);
            this.pnlGridContainer.Controls.Add(this.pnlGridFooter);
            this.pnlGridContainer.Depth = 0;
            this.pnlGridContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGridContainer.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.pnlGridContainer.Location = new System.Drawing.Point(20, 105);
            this.pnlGridContainer.Margin = new System.Windows.Forms.Padding(14);
            this.pnlGridContainer.MouseState = MaterialSkin.MouseState.HOVER;
            this.pnlGridContainer.Name = "pnlGridContainer";
            this.pnlGridContainer.Padding = new System.Windows.Forms.Padding(12);
            this.pnlGridContainer.Size = new System.Drawing.Size(984, 643);
            this.pnlGridContainer.TabIndex = 1;
            // 
            // dgvData
            // 
            this.dgvData.BackgroundColor = System.Drawing.Color.White;
            this.dgvData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.Location = new System.Drawing.Point(12, 12);
            this.dgvData.Name = "dgvData";
            this.dgvData.RowHeadersWidth = 51;
            this.dgvData.Size = new System.Drawing.Size(960, 569);
            this.dgvData.TabIndex = 0;
            // 
            // pnlGridFooter
            // 
            this.pnlGridFooter.Controls.Add(this.lblPaginationInfo);
            this.pnlGridFooter.Controls.Add(this.pnlPagingControls);
            this.pnlGridFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlGridFooter.Location = new System.Drawing.Point(12, 581);
            this.pnlGridFooter.Name = "pnlGridFooter";
            this.pnlGridFooter.Size = new System.Drawing.Size(960, 50);
            this.pnlGridFooter.TabIndex = 1;
            // 
            // lblPaginationInfo
            // 
            this.lblPaginationInfo.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblPaginationInfo.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblPaginationInfo.ForeColor = System.Drawing.Color.Gray;
            this.lblPaginationInfo.Location = new System.Drawing.Point(560, 0);
            this.lblPaginationInfo.Name = "lblPaginationInfo";
            this.lblPaginationInfo.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.lblPaginationInfo.Size = new System.Drawing.Size(400, 50);
            this.lblPaginationInfo.TabIndex = 1;
            this.lblPaginationInfo.Text = "Menampilkan 1-25 dari 250 PBF";
            this.lblPaginationInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlPagingControls
            // 
            this.pnlPagingControls.Controls.Add(this.btnNext);
            this.pnlPagingControls.Controls.Add(this.btnPrev);
            this.pnlPagingControls.Controls.Add(this.lblDari);
            this.pnlPagingControls.Controls.Add(this.txtHalaman);
            this.pnlPagingControls.Controls.Add(this.lblHalaman);
            this.pnlPagingControls.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlPagingControls.Location = new System.Drawing.Point(0, 0);
            this.pnlPagingControls.Name = "pnlPagingControls";
            this.pnlPagingControls.Size = new System.Drawing.Size(350, 50);
            this.pnlPagingControls.TabIndex = 0;
            // 
            // btnNext
            // 
            this.btnNext.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnNext.Location = new System.Drawing.Point(236, 10);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(35, 30);
            this.btnNext.TabIndex = 4;
            this.btnNext.Text = ">";
            this.btnNext.UseVisualStyleBackColor = true;
            // 
            // btnPrev
            // 
            this.btnPrev.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnPrev.Location = new System.Drawing.Point(195, 10);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(35, 30);
            this.btnPrev.TabIndex = 3;
            this.btnPrev.Text = "<";
            this.btnPrev.UseVisualStyleBackColor = true;
            // 
            // lblDari
            // 
            this.lblDari.AutoSize = true;
            this.lblDari.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblDari.Location = new System.Drawing.Point(125, 14);
            this.lblDari.Name = "lblDari";
            this.lblDari.Size = new System.Drawing.Size(62, 23);
            this.lblDari.TabIndex = 2;
            this.lblDari.Text = "dari 10";
            // 
            // txtHalaman
            // 
            this.txtHalaman.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.txtHalaman.Location = new System.Drawing.Point(82, 11);
            this.txtHalaman.Name = "txtHalaman";
            this.txtHalaman.Size = new System.Drawing.Size(40, 30);
            this.txtHalaman.TabIndex = 1;
            this.txtHalaman.Text = "1";
            this.txtHalaman.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblHalaman
            // 
            this.lblHalaman.AutoSize = true;
            this.lblHalaman.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblHalaman.Location = new System.Drawing.Point(3, 14);
            this.lblHalaman.Name = "lblHalaman";
            this.lblHalaman.Size = new System.Drawing.Size(78, 23);
            this.lblHalaman.TabIndex = 0;
            this.lblHalaman.Text = "Halaman";
            // 
            // pnlHeaderSpacer
            // 
            this.pnlHeaderSpacer.BackColor = System.Drawing.Color.Transparent;
            this.pnlHeaderSpacer.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeaderSpacer.Location = new System.Drawing.Point(20, 90);
            this.pnlHeaderSpacer.Name = "pnlHeaderSpacer";
            this.pnlHeaderSpacer.Size = new System.Drawing.Size(984, 15);
            this.pnlHeaderSpacer.TabIndex = 3;
            // 
            // tableLayoutPanelHeader
            // 
            this.tableLayoutPanelHeader.ColumnCount = 3;
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanelHeader.Controls.Add(this.lblTitle, 0, 0);
            this.tableLayoutPanelHeader.Controls.Add(this.pnlSearchWrapper, 1, 0);
            this.tableLayoutPanelHeader.Controls.Add(this.btnTambahSupplier, 2, 0);
            this.tableLayoutPanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelHeader.Location = new System.Drawing.Point(20, 20);
            this.tableLayoutPanelHeader.Name = "tableLayoutPanelHeader";
            this.tableLayoutPanelHeader.RowCount = 1;
            this.tableLayoutPanelHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelHeader.Size = new System.Drawing.Size(984, 70);
            this.tableLayoutPanelHeader.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.lblTitle.Location = new System.Drawing.Point(3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.lblTitle.Size = new System.Drawing.Size(262, 70);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "         Data PBF";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlSearchWrapper
            // 
            this.pnlSearchWrapper.Controls.Add(this.pnlWrapCariHeader);
            this.pnlSearchWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSearchWrapper.Location = new System.Drawing.Point(271, 3);
            this.pnlSearchWrapper.Name = "pnlSearchWrapper";
            this.pnlSearchWrapper.Padding = new System.Windows.Forms.Padding(10, 15, 20, 10);
            this.pnlSearchWrapper.Size = new System.Drawing.Size(496, 64);
            this.pnlSearchWrapper.TabIndex = 1;
            // 
            // btnTambahSupplier
            // 
            this.btnTambahSupplier.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnTambahSupplier.AutoSize = true;
            this.btnTambahSupplier.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnTambahSupplier.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnTambahSupplier.Depth = 0;
            this.btnTambahSupplier.HighEmphasis = true;
            this.btnTambahSupplier.Icon = null;
            this.btnTambahSupplier.Location = new System.Drawing.Point(784, 17);
            this.btnTambahSupplier.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnTambahSupplier.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnTambahSupplier.Name = "btnTambahSupplier";
            this.btnTambahSupplier.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnTambahSupplier.Size = new System.Drawing.Size(200, 36);
            this.btnTambahSupplier.TabIndex = 2;
            this.btnTambahSupplier.Text = "➕ TAMBAH PBF";
            this.btnTambahSupplier.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnTambahSupplier.UseAccentColor = false;
            // 
            // pnlPopupContainer
            // 
            this.pnlPopupContainer.BackColor = System.Drawing.Color.White;
            this.pnlPopupContainer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.pnlPopupContainer.Controls.Add(this.pnlPopupHeader);
            this.pnlPopupContainer.Controls.Add(this.pnlPopupFooter);
            this.pnlPopupContainer.Controls.Add(this.pnlPopupBody);
            this.pnlPopupContainer.Location = new System.Drawing.Point(112, 40);
            this.pnlPopupContainer.Name = "pnlPopupContainer";
            this.pnlPopupContainer.Size = new System.Drawing.Size(800, 600);
            this.pnlPopupContainer.TabIndex = 2;
            this.pnlPopupContainer.Visible = false;
            // 
            // pnlPopupBody
            // 
            this.pnlPopupBody.AutoScroll = true;
            this.pnlPopupBody.Controls.Add(this.pnlWrapKodeSupplier);
            this.pnlPopupBody.Controls.Add(this.pnlWrapNamaSupplier);
            this.pnlPopupBody.Controls.Add(this.pnlWrapNoIzinPBF);
            this.pnlPopupBody.Controls.Add(this.pnlWrapNPWP);
            this.pnlPopupBody.Controls.Add(this.pnlWrapKontak);
            this.pnlPopupBody.Controls.Add(this.pnlWrapTelepon);
            this.pnlPopupBody.Controls.Add(this.pnlWrapBank);
            this.pnlPopupBody.Controls.Add(this.pnlWrapNoRekening);
            this.pnlPopupBody.Controls.Add(this.pnlWrapAtasNama);
            this.pnlPopupBody.Controls.Add(this.pnlWrapTermin);
            this.pnlPopupBody.Controls.Add(this.pnlWrapAlamat);
            this.pnlPopupBody.Dock = System.Windows.Forms.DockStyle.None;
            this.pnlPopupBody.Location = new System.Drawing.Point(0, 60);
            this.pnlPopupBody.Name = "pnlPopupBody";
            this.pnlPopupBody.Padding = new System.Windows.Forms.Padding(30);
            this.pnlPopupBody.Size = new System.Drawing.Size(798, 468);
            this.pnlPopupBody.TabIndex = 1;
            // 
            // pnlPopupFooter
            // 
            this.pnlPopupFooter.BackColor = System.Drawing.Color.FromArgb(248, 249, 250);
            this.pnlPopupFooter.Controls.Add(this.btnBatal);
            this.pnlPopupFooter.Controls.Add(this.btnSimpan);
            this.pnlPopupFooter.Controls.Add(this.progressBarSave);
            this.pnlPopupFooter.Dock = System.Windows.Forms.DockStyle.None;
            this.pnlPopupFooter.Location = new System.Drawing.Point(0, 528);
            this.pnlPopupFooter.Name = "pnlPopupFooter";
            this.pnlPopupFooter.Size = new System.Drawing.Size(800, 70);
            this.pnlPopupFooter.TabIndex = 2;
            // 
            // btnBatal
            // 
            this.btnBatal.AutoSize = false;
            this.btnBatal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnBatal.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnBatal.Depth = 0;
            this.btnBatal.HighEmphasis = true;
            this.btnBatal.Icon = null;
            this.btnBatal.Location = new System.Drawing.Point(540, 15);
            this.btnBatal.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnBatal.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnBatal.Name = "btnBatal";
            this.btnBatal.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnBatal.Size = new System.Drawing.Size(100, 36);
            this.btnBatal.TabIndex = 1;
            this.btnBatal.Text = "BATAL";
            this.btnBatal.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            this.btnBatal.UseAccentColor = false;
            // 
            // btnSimpan
            // 
            this.btnSimpan.AutoSize = false;
            this.btnSimpan.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSimpan.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnSimpan.Depth = 0;
            this.btnSimpan.HighEmphasis = true;
            this.btnSimpan.Icon = null;
            this.btnSimpan.Location = new System.Drawing.Point(648, 15);
            this.btnSimpan.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnSimpan.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnSimpan.Name = "btnSimpan";
            this.btnSimpan.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnSimpan.Size = new System.Drawing.Size(120, 36);
            this.btnSimpan.TabIndex = 2;
            this.btnSimpan.Text = "💾 SIMPAN";
            this.btnSimpan.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnSimpan.UseAccentColor = false;
            // 
            // progressBarSave
            // 
            this.progressBarSave.Depth = 0;
            this.progressBarSave.Dock = System.Windows.Forms.DockStyle.Top;
            this.progressBarSave.Location = new System.Drawing.Point(0, 0);
            this.progressBarSave.MouseState = MaterialSkin.MouseState.HOVER;
            this.progressBarSave.Name = "progressBarSave";
            this.progressBarSave.Size = new System.Drawing.Size(800, 5);
            this.progressBarSave.TabIndex = 3;
            this.progressBarSave.Visible = false;
            // 
            // pnlPopupHeader
            // 
            this.pnlPopupHeader.BackColor = System.Drawing.Color.FromArgb(44, 51, 56);
            this.pnlPopupHeader.Controls.Add(this.lblPopupTitle);
            this.pnlPopupHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPopupHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlPopupHeader.Name = "pnlPopupHeader";
            this.pnlPopupHeader.Size = new System.Drawing.Size(800, 60);
            this.pnlPopupHeader.TabIndex = 0;
            // 
            // lblPopupTitle
            // 
            this.lblPopupTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblPopupTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPopupTitle.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Bold);
            this.lblPopupTitle.ForeColor = System.Drawing.Color.White;
            this.lblPopupTitle.Location = new System.Drawing.Point(0, 0);
            this.lblPopupTitle.Name = "lblPopupTitle";
            this.lblPopupTitle.Size = new System.Drawing.Size(800, 60);
            this.lblPopupTitle.TabIndex = 0;
            this.lblPopupTitle.Text = "Tambah Data PBF Baru";
            this.lblPopupTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Frm_MasterSupplier_Baru
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.pnl);
            this.Name = "Frm_MasterSupplier_Baru";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "Master Data PBF";
            this.pnl.ResumeLayout(false);
            this.pnlGridContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.pnlGridFooter.ResumeLayout(false);
            this.pnlPagingControls.ResumeLayout(false);
            this.pnlPagingControls.PerformLayout();
            this.tableLayoutPanelHeader.ResumeLayout(false);
            this.tableLayoutPanelHeader.PerformLayout();
            this.pnlSearchWrapper.ResumeLayout(false);
            this.pnlPopupContainer.ResumeLayout(false);
            this.pnlPopupBody.ResumeLayout(false);
            this.pnlPopupFooter.ResumeLayout(false);
            this.pnlPopupHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
