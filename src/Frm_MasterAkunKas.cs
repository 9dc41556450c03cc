/*
 * Maintains a chart-of-accounts table (COA) in PostgreSQL through one Windows Forms screen: a
 * paged, searchable grid, an in-form popup panel for adding and editing accounts, deletion blocked
 * by ledger history, and Excel template export and import. Search text and paging buttons feed
 * TarikSemuaDataTabel, which runs a COUNT and a LIMIT/OFFSET query and hands the page to
 * TampilkanHalaman for drawing. Each successful save, delete or import ends by reloading the
 * parent combo and re-running that fetch. Shared state is the current page, page size, total
 * count, the fetched page table and editKodeAkun, whose emptiness decides whether saving inserts
 * or updates. The Load handler must build the grid columns before the first fetch, because rows
 * are added by column position and the click and paint handlers look columns up by name.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Linq;
using GalsaNo.Helpers;
using Npgsql;
using MaterialSkin.Controls;
using NpgsqlTypes;

namespace GalsaNo
{
    /// <summary>
    /// The popup for add and edit is a panel inside this same form, shown over the grid while the
    /// grid and header are disabled, so every path that opens it must also re-enable them when it
    /// closes, which BtnBatal_Click does.
    /// </summary>
    public class Frm_MasterAkunKas : MaterialForm
    {
        /// <summary>
        /// Empty means the popup is in add mode. The grid's Edit button sets it to the clicked
        /// row's code and BtnTambahAkun_Click clears it; BtnSimpan_Click uses it to choose INSERT
        /// or UPDATE and as the key for reading the old row.
        /// </summary>
        private string editKodeAkun = "";

        // --- VARIABEL PAGINASI DINAMIS ---
        private int totalRecords = 0;
        /// <summary>
        /// One-based page number, clamped by TarikSemuaDataTabel to the range 1..totalPages after
        /// each count, so callers may set it out of range and refetch.
        /// </summary>
        private int currentPage = 1;
        /// <summary>
        /// Recomputed from the grid height by HitungUkuranPaginasi; 15 is the starting value and
        /// the fallback when the computed size is below one.
        /// </summary>
        private int pageSize = 15;        // Jumlah record yang muncul di 1 layar
        /// <summary>
        /// Holds only the rows of the current page, not the whole table. It stays null until the
        /// first successful fetch, which the resize handler uses to skip refetching before Load has
        /// run.
        /// </summary>
        private DataTable dtLengkap;      // Wadah data COA halaman aktif

        /// <summary>
        /// Container that owns the tooltip component and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Panel pnlMainBackground;
        private TableLayoutPanel tableLayoutPanelHeader;
        private Label lblTitle;
        private Panel pnlSearchWrapper;
        private Panel pnlButtonWrapper;
        private TableLayoutPanel tlpButtons;
        private Panel pnlHeaderSpacer;
        private MaterialCard pnlGridContainer;
        private DataGridView dgvData;
        private Panel pnlGridFooter;
        private Panel pnlPopupContainer;
        private Panel pnlPopupHeader;
        private Label lblPopupTitle;
        private Panel pnlPopupBody;
        private TableLayoutPanel tlpPopupBody;
        private Panel pnlLeftPopup;
        private Panel pnlRightPopup;
        private Panel pnlPopupFooter;
        private TableLayoutPanel tlpFooterButtons;
        private MaterialButton btnBatal;
        private MaterialButton btnSimpan;
        private MaterialProgressBar progressBarSave;
        private Panel pnlWrapCariHeader;
        private Panel pnlBorderCariHeader;
        private TextBox txtCari;
        private Panel wrapKodeAkun;
        private Label lblKodeAkun;
        private Panel pnlBorderKodeAkun;
        private TextBox txtKodeAkun;
        private Panel wrapNamaAkun;
        private Label lblNamaAkun;
        private Panel pnlBorderNamaAkun;
        private TextBox txtNamaAkun;
        private Panel wrapTipeAkun;
        private Label lblTipeAkun;
        private Panel pnlBorderTipeAkun;
        private ComboBox cmbTipeAkun;
        private Panel wrapParent;
        private Label lblParent;
        private Panel pnlBorderParent;
        private ComboBox cmbParent;
        private Panel wrapSaldoNormal;
        private Label lblSaldoNormal;
        private Panel pnlBorderSaldoNormal;
        private TextBox txtSaldoNormal;
        private Panel wrapPosLaporan;
        private Label lblPosLaporan;
        private Panel pnlBorderPosLaporan;
        private TextBox txtPosLaporan;
        private Panel wrapKeterangan;
        private Label lblKeterangan;
        private Panel pnlBorderKeterangan;
        private TextBox txtKeterangan;
        private Panel wrapCheckboxes;
        private CheckBox chkHeader;
        private CheckBox chkAktif;
        private MaterialButton btnTambahAkun;
        private MaterialButton btnImportExcel;
        private MaterialButton btnDownloadTemplate;
        private ToolTip toolTipHint;
        private Label lblPaginationInfo;
        private Panel pnlPagingControls;
        private Button btnNext;
        private Button btnPrev;
        private Label lblDari;
        private TextBox txtHalaman;

        /// <summary>
        /// Builds a native rounded-rectangle region used by PosisiPopupTengah to clip the popup
        /// panel's outline.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        private static extern IntPtr CreateRoundRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse);

        /// <summary>
        /// Releases the native region handle after Region.FromHrgn has been given it, so each
        /// recentering does not keep a GDI handle open.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Gdi32.dll", EntryPoint = "DeleteObject")]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// The constructor fills the type list and wires events but issues no query itself: the
        /// search handler is attached after the placeholder text is set, and the resize handler
        /// skips fetching while dtLengkap is null. Data first arrives in Frm_MasterAkunKas_Load.
        /// </summary>
        public Frm_MasterAkunKas()
        {
            InitializeComponent();

            // Isi Klasifikasi Tipe Akun
            cmbTipeAkun.Items.Clear();
            // These strings must stay identical to the literals tested in the SelectedIndexChanged
            // handler below and in TebakTipeAkun, and the edit path selects an item with
            // FindStringExact on the stored Tipe_Akun; a stored value missing from this list
            // leaves the combo's selection unchanged.
            cmbTipeAkun.Items.AddRange(new object[] {
                "Kas & Bank", "Piutang Usaha", "Persediaan",
                "Aktiva Lancar Lainnya", "Aktiva Tetap", "Akumulasi Penyusutan",
                "Hutang Usaha", "Kewajiban Lancar Lainnya", "Kewajiban Jangka Panjang",
                "Modal / Ekuitas",
                "Pendapatan", "Harga Pokok Penjualan", "Beban Operasional",
                "Pendapatan Lain-lain", "Beban Lain-lain"
            });

            // Setup Placeholder Pencarian
            txtCari.Text = "🔍 Cari Kode / Nama Akun...";
            // The placeholder is real text in the box, so each reader of txtCari.Text must treat
            // this exact string as empty; focus clears it and darkens the text, and leaving the
            // box blank restores it in gray.
            txtCari.ForeColor = Color.Gray;
            txtCari.GotFocus += (s, e) => { if (txtCari.Text == "🔍 Cari Kode / Nama Akun...") { txtCari.Text = ""; txtCari.ForeColor = Color.FromArgb(31, 41, 55); } };
            txtCari.LostFocus += (s, e) => { if (string.IsNullOrWhiteSpace(txtCari.Text)) { txtCari.Text = "🔍 Cari Kode / Nama Akun..."; txtCari.ForeColor = Color.Gray; } };
            // Each change runs a full count and page query. The current page is not reset, so the
            // fetch clamps it: on page 4 with 60 rows and pageSize 15, typing a filter that leaves
            // 20 rows gives 2 pages and currentPage becomes 2. Deleting all typed text passes an
            // empty keyword and lists every row.
            txtCari.TextChanged += (s, e) => {
                if (txtCari.Text != "🔍 Cari Kode / Nama Akun...") TarikSemuaDataTabel(txtCari.Text);
            };

            // Titik G Penting untuk mengamankan tampilan logo asli bebas dari perubahan Tema Dinamis
            this.FormStyle = MaterialSkin.Controls.MaterialForm.FormStyles.StatusAndActionBar_None;
            this.Padding = new Padding(0);
            // The font is held in a local so the FontChanged handler below can put it back
            // whenever another size or style is assigned to the title.
            System.Drawing.Font fontJudulTetap = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold);
            lblTitle.Font = fontJudulTetap;
            lblTitle.FontChanged += (s, e) => {
                // Only a different size or style triggers reassignment, so the reassignment's own
                // FontChanged event finds the condition false and the handler does not recurse.
                if (lblTitle.Font.Size != 18F || lblTitle.Font.Style != System.Drawing.FontStyle.Bold)
                {
                    lblTitle.Font = fontJudulTetap;
                }
            };

            // Colours, title text and icon are reapplied on each visibility, activation and
            // deactivation change so the fixed header look survives theme changes applied
            // elsewhere.
            this.VisibleChanged += (s, e) => { if (this.Visible) KunciWarnaHeader(); };
            this.Activated += (s, e) => { KunciWarnaHeader(); };
            this.Deactivate += (s, e) => { KunciWarnaHeader(); };

            // Order matters here: the page size is recomputed from the new grid height before the
            // refetch so the page holds the right number of rows, then the popup is recentered and
            // its rounded region rebuilt for the new size.
            this.SizeChanged += (s, e) => {
                HitungUkuranPaginasi();
                if (dtLengkap != null) TarikSemuaDataTabel(txtCari.Text);
                PosisiPopupTengah();
                KunciWarnaHeader();
            };

            // These two buttons show only an emoji, so the tooltips carry their meaning.
            toolTipHint.SetToolTip(btnImportExcel, "Impor Data COA dari Excel");
            toolTipHint.SetToolTip(btnDownloadTemplate, "Download Template Excel");

            this.btnDownloadTemplate.Click += BtnDownloadTemplate_Click;

            // Saldo Normal and Pos Laporan are read-only and filled here from the chosen type:
            // asset types give Db and NRC; accumulated depreciation, liabilities and equity give
            // Kr and NRC; income types give Kr and LR; cost and expense types give Db and LR. An
            // empty selection matches no branch and leaves both boxes as they were, which is why
            // BtnTambahAkun_Click clears them itself.
            cmbTipeAkun.SelectedIndexChanged += (s, e) => {
                string tipe = cmbTipeAkun.Text;
                if (tipe == "Kas & Bank" || tipe == "Piutang Usaha" || tipe == "Persediaan" ||
                    tipe == "Aktiva Lancar Lainnya" || tipe == "Aktiva Tetap")
                {
                    txtSaldoNormal.Text = "Db";
                    txtPosLaporan.Text = "NRC";
                }
                else if (tipe == "Akumulasi Penyusutan" || tipe == "Hutang Usaha" ||
                         tipe == "Kewajiban Lancar Lainnya" || tipe == "Kewajiban Jangka Panjang" ||
                         tipe == "Modal / Ekuitas")
                {
                    txtSaldoNormal.Text = "Kr";
                    txtPosLaporan.Text = "NRC";
                }
                else if (tipe == "Pendapatan" || tipe == "Pendapatan Lain-lain")
                {
                    txtSaldoNormal.Text = "Kr";
                    txtPosLaporan.Text = "LR";
                }
                else if (tipe == "Harga Pokok Penjualan" || tipe == "Beban Operasional" ||
                         tipe == "Beban Lain-lain")
                {
                    txtSaldoNormal.Text = "Db";
                    txtPosLaporan.Text = "LR";
                }
            };

            this.btnTambahAkun.Click += BtnTambahAkun_Click;
            this.btnSimpan.Click += BtnSimpan_Click;
            this.btnBatal.Click += BtnBatal_Click;
            // Grid clicks go through a one-line wrapper to DgvData_CellContentClick.
            dgvData.CellContentClick += new DataGridViewCellEventHandler(dgvData_CellContentClick);
            this.btnImportExcel.Click += BtnImportExcel_Click;

            // Navigasi Paginasi
            this.btnNext.Click += (s, e) => {
                // Total pages come from the last count; with totalRecords 31 and pageSize 15 there
                // are 3 pages, and a click on page 3 does nothing.
                int totalPages = (int)Math.Ceiling((double)totalRecords / pageSize);
                if (currentPage < totalPages) { currentPage++; TarikSemuaDataTabel(txtCari.Text); }
            };
            // Moves back one page only above page 1, then refetches with the current search text.
            this.btnPrev.Click += (s, e) => {
                if (currentPage > 1) { currentPage--; TarikSemuaDataTabel(txtCari.Text); }
            };

            this.Load += Frm_MasterAkunKas_Load;
        }

        /// <summary>
        /// The column setup must precede the first fetch and the page-size calculation, since it
        /// sets the row height of 42 and header height of 45 that HitungUkuranPaginasi divides by.
        /// Clearing ActiveControl at the end keeps the search box from starting focused, which
        /// would otherwise clear its placeholder.
        /// </summary>
        private void Frm_MasterAkunKas_Load(object sender, EventArgs e)
        {
            SetupModernPanels();
            SetupGridAesthetic();
            HitungUkuranPaginasi();
            LoadParentCombo();
            TarikSemuaDataTabel("");
            KunciWarnaHeader();
            PosisiPopupTengah();

            // Removing before adding keeps exactly one RowPrePaint subscription if Load runs more
            // than once.
            dgvData.RowPrePaint -= DgvData_RowPrePaint;
            dgvData.RowPrePaint += DgvData_RowPrePaint;
            this.ActiveControl = null;
        }

        /// <summary>
        /// Forwards to DgvData_CellContentClick, which holds the edit and delete logic.
        /// </summary>
        private void dgvData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DgvData_CellContentClick(sender, e);
        }

        private void DgvData_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Drops the focus rectangle from each row paint so the selected row shows no dotted
            // outline.
            e.PaintParts &= ~DataGridViewPaintParts.Focus;
        }

        /// <summary>
        /// Lists only header accounts (Is_Header = 1) in code order as "[kode] nama".
        /// BtnSimpan_Click parses the code back from between the first character and the first ']',
        /// and the edit path rebuilds the same text to select an item, so this format must stay in
        /// step with both. Any query error leaves the combo empty.
        /// </summary>
        private void LoadParentCombo()
        {
            cmbParent.Items.Clear();
            try
            {
                DataTable dt = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery("SELECT Kode_Akun, Nama_Akun FROM COA WHERE Is_Header = 1 ORDER BY Kode_Akun ASC");
                foreach (DataRow row in dt.Rows)
                {
                    cmbParent.Items.Add($"[{row["Kode_Akun"]}] {row["Nama_Akun"]}");
                }
            }
            catch { }
        }

        private void PosisiPopupTengah()
        {
            // Skips work while the form has no size yet or before the panel exists.
            if (this.pnlPopupContainer != null && this.Width > 0 && this.Height > 0)
            {
                // Integer centering: a 1200-wide form and 820-wide popup give Left = 190.
                this.pnlPopupContainer.Left = (this.Width - this.pnlPopupContainer.Width) / 2;
                this.pnlPopupContainer.Top = (this.Height - this.pnlPopupContainer.Height) / 2;
                // Width and height get +1 because the GDI call excludes the right and bottom
                // edges; 15 is the corner ellipse size in pixels.
                IntPtr hRgn = CreateRoundRectRgn(0, 0, this.pnlPopupContainer.Width + 1, this.pnlPopupContainer.Height + 1, 15, 15);
                this.pnlPopupContainer.Region = Region.FromHrgn(hRgn);
                DeleteObject(hRgn);
            }
        }

        // --- MENGHITUNG TOTAL BARIS YANG MUAT DI GRID SECARA DINAMIS ---
        private void HitungUkuranPaginasi()
        {
            // Usable height is the grid minus its header, divided by the 42-pixel row height.
            // Example: a 522-pixel grid with a 45-pixel header gives 477 / 42 = 11 rows per page.
            int tinggiGridAsli = dgvData.Height - dgvData.ColumnHeadersHeight;
            // When the grid is 42 pixels or shorter, pageSize keeps its previous value.
            if (tinggiGridAsli > 42)
            {
                this.pageSize = tinggiGridAsli / 42;
            }
            // Guards the division in the paging code, which needs pageSize of at least one.
            if (this.pageSize < 1) this.pageSize = 15;
        }

        private NpgsqlParameter[] ParameterKataKunci(string keyword)
        {
            if (string.IsNullOrEmpty(keyword)) return null;
            return new NpgsqlParameter[] { new NpgsqlParameter("@kw", "%" + keyword + "%") };
        }

        // --- TARIK DATA DARI POSTGRESQL ---
        private void TarikSemuaDataTabel(string keyword = "")
        {
            // Callers may pass the placeholder itself, so it is mapped to an empty search here.
            if (keyword == "🔍 Cari Kode / Nama Akun...") keyword = "";

            // The constant true condition lets the optional filter be appended with AND and keeps
            // the count and fetch queries sharing one WHERE text.
            string whereClause = "1=1";
            if (!string.IsNullOrEmpty(keyword))
            {
                // ILIKE matches case-insensitively in PostgreSQL; the typed text reaches SQL only
                // through @kw, and the rest of the clause is fixed text.
                whereClause += " AND (Kode_Akun ILIKE @kw OR Nama_Akun ILIKE @kw)";
            }

            // Any database error is swallowed, leaving the grid, labels and dtLengkap as they
            // were.
            try
            {
                string countQuery = "SELECT COUNT(*) FROM COA WHERE " + whereClause;
                // The count uses the same filter as the fetch so the page count and the "dari"
                // label reflect the filtered rows.
                this.totalRecords = Convert.ToInt32(GalsaNo.Helpers.DatabaseHelper.ExecuteQuery(countQuery, ParameterKataKunci(keyword)).Rows[0][0]);

                // Clamping after the count handles filters and deletions that shrink the result.
                // With 0 rows totalPages is 0, the first check is skipped and currentPage is
                // forced to 1, giving offset 0.
                int totalPages = (int)Math.Ceiling((double)totalRecords / pageSize);
                if (currentPage > totalPages && totalPages > 0) currentPage = totalPages;
                if (currentPage < 1) currentPage = 1;

                int offset = (currentPage - 1) * pageSize;
                if (offset < 0) offset = 0;

                // pageSize and offset are integers from this class, so interpolating them is
                // limited to numbers; ordering by Kode_Akun keeps page boundaries stable between
                // calls.
                string fetchQuery = $"SELECT Kode_Akun, Nama_Akun, Tipe_Akun, Saldo_Current, Pos_Laporan, Is_Header, Is_Active FROM COA WHERE {whereClause} ORDER BY Kode_Akun ASC LIMIT {pageSize} OFFSET {offset}";
                this.dtLengkap = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery(fetchQuery, ParameterKataKunci(keyword));

                TampilkanHalaman();
            }
            catch { }
        }

        // --- MENAMPILKAN DATA KE DATAGRIDVIEW ---
        private void TampilkanHalaman()
        {
            // Rows are cleared before the null check so a failed first load still shows an empty
            // grid.
            dgvData.Rows.Clear();
            if (this.dtLengkap == null) return;

            int totalPages = (int)Math.Ceiling((double)totalRecords / pageSize);
            // rangeStart is the zero-based index of the page's first row and rangeEnd the count
            // shown so far. Example: 31 rows, pageSize 15, page 3 gives rangeStart 30 and rangeEnd
            // 31, so the footer reads "Menampilkan 31-31 dari 31 akun".
            int rangeStart = (currentPage - 1) * pageSize;
            int rangeEnd = rangeStart + this.dtLengkap.Rows.Count;

            for (int i = 0; i < this.dtLengkap.Rows.Count; i++)
            {
                DataRow row = this.dtLengkap.Rows[i];
                // Header accounts get a folder icon and bold text; others get a document icon with
                // leading spaces so they look indented under their header.
                bool isHeader = Convert.ToInt32(row["Is_Header"]) == 1;
                string icon = isHeader ? "📁 " : "   📄 ";

                // Values are added by position into KODE, NAMA, TIPE, SALDO and NRC_LR; the two
                // button columns stay empty and are drawn by CellPainting. The balance uses
                // invariant N0, so 15000000 becomes "15,000,000", which the SALDO painter strips
                // back to digits.
                int r = dgvData.Rows.Add(
                    row["Kode_Akun"].ToString(),
                    icon + row["Nama_Akun"].ToString(),
                    row["Tipe_Akun"].ToString(),
                    Convert.ToDouble(row["Saldo_Current"]).ToString("N0", System.Globalization.CultureInfo.InvariantCulture),
                    row["Pos_Laporan"].ToString()
                );

                if (isHeader)
                {
                    dgvData.Rows[r].DefaultCellStyle.Font = new Font("Segoe UI", 9.5f, FontStyle.Bold);
                }

                // Inactive accounts are shown in red text; the flag is compared as text "0".
                if (row["Is_Active"].ToString() == "0")
                {
                    dgvData.Rows[r].DefaultCellStyle.ForeColor = Color.Red;
                }

                // The stripe follows the page-local index, so each page starts with a grey row.
                Color bgColor = (i % 2 == 0) ? Color.FromArgb(245, 245, 245) : Color.White;
                dgvData.Rows[r].DefaultCellStyle.BackColor = bgColor;
            }

            txtHalaman.Text = currentPage.ToString();
            // Shows "dari 1" rather than "dari 0" when nothing matches.
            lblDari.Text = "dari " + (totalPages == 0 ? 1 : totalPages).ToString();
            lblPaginationInfo.Text = $"Menampilkan {rangeStart + (totalRecords > 0 ? 1 : 0)}-{rangeEnd} dari {totalRecords} akun";
            // Clears the automatic selection of the first row so no row looks chosen after a
            // reload.
            dgvData.ClearSelection();
        }

        /// <summary>
        /// Writes a single-sheet workbook with ClosedXML: a title merged across A to F in row 1,
        /// instructions in rows 2 to 4, headers in row 5 and sample data from row 6.
        /// BtnImportExcel_Click skips the first five used rows and reads columns 1 to 6 in this
        /// order, so the two layouts must change together.
        /// </summary>
        private void BtnDownloadTemplate_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                sfd.Filter = "Excel Workbook|*.xlsx";
                sfd.FileName = "Template_Import_COA.xlsx";
                // Nothing is written when the dialog is cancelled.
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        using (var workbook = new ClosedXML.Excel.XLWorkbook())
                        {
                            var worksheet = workbook.Worksheets.Add("DataCOA");

                            worksheet.Cell(1, 1).Value = "TEMPLATE IMPORT DATA MASTER COA (CHART OF ACCOUNTS)";
                            worksheet.Cell(1, 1).Style.Font.Bold = true;
                            worksheet.Cell(1, 1).Style.Font.FontSize = 14;
                            // The merge spans six columns, the same as the header count below.
                            worksheet.Range(1, 1, 1, 6).Merge();

                            worksheet.Cell(2, 1).Value = "Petunjuk Pengisian:";
                            worksheet.Cell(3, 1).Value = "1. Saldo Normal diisi: Db atau Kr (Boleh dikosongkan, sistem ERP akan menebak otomatis).";
                            worksheet.Cell(4, 1).Value = "2. Pos Laporan diisi: NRC (Neraca) atau LR (Laba Rugi) (Boleh dikosongkan).";

                            // Column order here is the order the importer reads: code, name,
                            // normal side, report position, debit opening balance, credit opening
                            // balance.
                            string[] headers = { "Kode Akun (*)", "Nama Akun (*)", "Saldo Normal (Db/Kr)", "Pos Laporan (NRC/LR)", "Saldo Awal (Debet)", "Saldo Awal (Kredit)" };
                            for (int i = 0; i < headers.Length; i++)
                            {
                                worksheet.Cell(5, i + 1).Value = headers[i];
                                worksheet.Cell(5, i + 1).Style.Font.Bold = true;
                                worksheet.Cell(5, i + 1).Style.Fill.BackgroundColor = ClosedXML.Excel.XLColor.FromArgb(44, 51, 56);
                                worksheet.Cell(5, i + 1).Style.Font.FontColor = ClosedXML.Excel.XLColor.White;
                            }

                            // Every sample row fills both Saldo Normal and Pos Laporan, so on
                            // import each becomes a non-header account; only 1101 and 1102 carry a
                            // debit balance and so produce a ledger entry.
                            object[,] sampleData = {
                                { "1000", "AKTIVA LANCAR", "Db", "NRC", "", "" },
                                { "1100", "KAS DAN BANK", "Db", "NRC", "", "" },
                                { "1101", "Kas Besar", "Db", "NRC", "15000000", "" },
                                { "1102", "Bank BCA", "Db", "NRC", "50000000", "" },
                                { "4000", "PENDAPATAN", "Kr", "LR", "", "" },
                                { "4101", "Penjualan Obat Bebas", "Kr", "LR", "", "" }
                            };

                            for (int row = 0; row < sampleData.GetLength(0); row++)
                            {
                                for (int col = 0; col < headers.Length; col++)
                                {
                                    // Each value is written as a text string; the importer reads
                                    // every cell with GetString, so text and numbers both arrive
                                    // as strings.
                                    worksheet.Cell(row + 6, col + 1).Value = ClosedXML.Excel.XLCellValue.FromObject(sampleData[row, col]);
                                }
                            }

                            // Columns are widened to fit before saving; any exception from
                            // building or saving ends in the error box.
                            worksheet.Columns().AdjustToContents();
                            workbook.SaveAs(sfd.FileName);
                            MessageBox.Show("Template berhasil diunduh dan disimpan!\nSilakan isi data akun Anda di file tersebut", "Sukses", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Gagal membuat template: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// The short await lets the form paint the progress bar and disabled button before the
        /// synchronous workbook read and database work hold the UI thread. All rows share one
        /// connection and one transaction committed only after the last row; an exception in any
        /// row skips Commit, the undisposed-then-disposed transaction rolls back, and the error box
        /// appears without reloading the grid.
        /// </summary>
        private async void BtnImportExcel_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Excel Files|*.xlsx;*.xls";
            ofd.Title = "Pilih File Template COA Anda";

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // The warning states the upsert and opening-balance behaviour; answering No ends
                // without touching the database.
                if (MessageBox.Show("Sistem akan menimpa nama akun yang memiliki kode sama, dan membuat Jurnal Saldo Awal jika kolom Saldo terisi.\nLanjutkan?",
                    "Konfirmasi Import", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    progressBarSave.Visible = true;
                    btnImportExcel.Enabled = false;

                    await System.Threading.Tasks.Task.Delay(100);

                    try
                    {
                        using (var workbook = new ClosedXML.Excel.XLWorkbook(ofd.FileName))
                        {
                            var worksheet = workbook.Worksheet(1);
                            // RowsUsed ignores blank rows, and Skip(5) drops the template's title,
                            // three instruction rows and header row.
                            var rows = worksheet.RowsUsed().Skip(5);

                            using (var connection = GalsaNo.Helpers.DatabaseHelper.CreateConnection())
                            {
                                // Opens the connection only if the helper returned it closed.
                                if (connection.State == System.Data.ConnectionState.Closed) connection.Open();
                                using (var trans = connection.BeginTransaction())
                                {
                                    int count = 0;
                                    foreach (var row in rows)
                                    {
                                        // Cell numbers match the template's columns 1 to 4.
                                        string kode = row.Cell(1).GetString().Trim();
                                        string nama = row.Cell(2).GetString().Trim();
                                        string saldoNormalExcel = row.Cell(3).GetString().Trim();
                                        string posLaporanExcel = row.Cell(4).GetString().Trim();

                                        // "-" and "0" count as blank, so those fields fall back to
                                        // the code-based defaults below and mark the row as a
                                        // header.
                                        if (saldoNormalExcel == "-" || saldoNormalExcel == "0") saldoNormalExcel = "";
                                        if (posLaporanExcel == "-" || posLaporanExcel == "0") posLaporanExcel = "";

                                        // Rows missing a code or a name are skipped and not
                                        // counted.
                                        if (!string.IsNullOrEmpty(kode) && !string.IsNullOrEmpty(nama))
                                        {
                                            // A row is a header when either Saldo Normal or Pos
                                            // Laporan is blank. Example: "1000, AKTIVA LANCAR, -,
                                            // NRC" becomes a header because the "-" was blanked
                                            // above.
                                            int isHeader = (string.IsNullOrEmpty(saldoNormalExcel) || string.IsNullOrEmpty(posLaporanExcel)) ? 1 : 0;
                                            // The type is guessed from code, name and report
                                            // position; a blank position is derived inside
                                            // TebakTipeAkun with the same first-digit rule used
                                            // for @pos.
                                            string tipeAkunHebat = TebakTipeAkun(kode, nama, posLaporanExcel);

                                            // Parsing Saldo Awal menggunakan Kolom 5 (Debet) dan Kolom 6 (Kredit)
                                            string debetStr = row.Cell(5).GetString().Trim().Replace(".", "").Replace(",", "");
                                            string kreditStr = row.Cell(6).GetString().Trim().Replace(".", "").Replace(",", "");

                                            // The debit column wins when both are filled; credit
                                            // is read only when debit is blank or "-". A failed
                                            // parse leaves 0, and the amount is stored unsigned
                                            // either way.
                                            double saldoAwalVal = 0;
                                            if (!string.IsNullOrEmpty(debetStr) && debetStr != "-")
                                            {
                                                double.TryParse(debetStr, out saldoAwalVal);
                                            }
                                            else if (!string.IsNullOrEmpty(kreditStr) && kreditStr != "-")
                                            {
                                                double.TryParse(kreditStr, out saldoAwalVal);
                                            }

                                            // Upsert on Kode_Akun: a repeated code overwrites
                                            // name, type, header flag, normal side, report
                                            // position and both Saldo_Current and Saldo_Awal with
                                            // the imported balance. Parent_Kode, Keterangan and
                                            // Is_Active are not listed, so existing rows keep
                                            // them.
                                            string qInsert = @"INSERT INTO COA (Kode_Akun, Nama_Akun, Tipe_Akun, Is_Header, Saldo_Normal, Pos_Laporan, Saldo_Current, Saldo_Awal) 
                                                   VALUES (@kode, @nama, @tipe, @ish, @saldo, @pos, @s_awal, @s_awal)
                                                   ON CONFLICT (Kode_Akun) DO UPDATE SET 
                                                   Nama_Akun = @nama, Tipe_Akun = @tipe, Is_Header = @ish, Saldo_Normal = @saldo, Pos_Laporan = @pos, Saldo_Current = @s_awal, Saldo_Awal = @s_awal";

                                            using (NpgsqlCommand cmdInsert = new NpgsqlCommand(qInsert, connection, trans))
                                            {
                                                cmdInsert.Parameters.AddWithValue("@kode", kode);
                                                cmdInsert.Parameters.AddWithValue("@nama", nama);
                                                cmdInsert.Parameters.AddWithValue("@tipe", tipeAkunHebat);
                                                cmdInsert.Parameters.AddWithValue("@ish", isHeader);
                                                // Default normal side when the cell was blank: codes
                                                // starting with 2, 3 or 4 get Kr, any other code Db;
                                                // "5101" gives Db.
                                                cmdInsert.Parameters.AddWithValue("@saldo", string.IsNullOrEmpty(saldoNormalExcel) ? (kode.StartsWith("2") || kode.StartsWith("3") || kode.StartsWith("4") ? "Kr" : "Db") : saldoNormalExcel);
                                                // Default report position when blank: codes starting
                                                // with 4 to 8 get LR, any other code NRC.
                                                cmdInsert.Parameters.AddWithValue("@pos", string.IsNullOrEmpty(posLaporanExcel) ? (kode.StartsWith("4") || kode.StartsWith("5") || kode.StartsWith("6") || kode.StartsWith("7") || kode.StartsWith("8") ? "LR" : "NRC") : posLaporanExcel);
                                                cmdInsert.Parameters.AddWithValue("@s_awal", saldoAwalVal);
                                                cmdInsert.ExecuteNonQuery();
                                            }

                                            // Ledger rows are written only for non-header accounts
                                            // with a positive balance.
                                            if (saldoAwalVal > 0 && isHeader == 0)
                                            {
                                                // The side comes from the Excel Saldo Normal text,
                                                // case-insensitively, not from which balance column
                                                // held the amount. A non-header row always has that
                                                // text, but only "Db" or "Kr" in any case puts the
                                                // amount on a side; other text writes 0 to both.
                                                double deb = saldoNormalExcel.ToUpper() == "DB" ? saldoAwalVal : 0;
                                                double kre = saldoNormalExcel.ToUpper() == "KR" ? saldoAwalVal : 0;
                                                // The fixed proof number 'SA-IMPORT' with the
                                                // conflict target (NoBukti, Kode_Akun) keeps one
                                                // opening-balance row per account: a re-import
                                                // updates its debit and credit, while the date and
                                                // description stay from the first insert.
                                                using (NpgsqlCommand cmdJournal = new NpgsqlCommand(@"INSERT INTO BukuBesar (Tanggal, NoBukti, Kode_Akun, Debit, Kredit, Keterangan) 
                                                             VALUES (@tgl, 'SA-IMPORT', @kode, @deb, @kre, 'Jurnal Saldo Awal Sistem (Import Excel)')
                                                             ON CONFLICT (NoBukti, Kode_Akun) DO UPDATE SET Debit=@deb, Kredit=@kre", connection, trans))
                                                {
                                                    // The timestamp is typed explicitly rather than left
                                                    // to inference from the .NET DateTime.
                                                    cmdJournal.Parameters.AddWithValue("@tgl", NpgsqlDbType.Timestamp, DateTime.Now);
                                                    cmdJournal.Parameters.AddWithValue("@kode", kode);
                                                    cmdJournal.Parameters.AddWithValue("@deb", deb);
                                                    cmdJournal.Parameters.AddWithValue("@kre", kre);
                                                    cmdJournal.ExecuteNonQuery();
                                                }
                                            }
                                            // Counts every imported row with a code and name,
                                            // header or not; this number goes to the log and the
                                            // message.
                                            count++;
                                        }
                                    }
                                    // Logging and the success message run only after Commit, so a
                                    // failed import logs nothing.
                                    trans.Commit();
                                    GalsaNo.Helpers.DatabaseHelper.CatatLog("IMPORT", "MASTER AKUN COA", $"Mengimpor data master COA & Saldo Awal dari Excel sebanyak {count} akun.");
                                    MessageBox.Show($"Import sukses! {count} akun COA & Saldo Awal telah dipetakan ke sistem ERP.", "Import Berhasil", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                }
                            }

                            // Refresh runs after the transaction and connection are disposed so
                            // the new headers and rows are read back.
                            LoadParentCombo();
                            TarikSemuaDataTabel(txtCari.Text);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Gagal membaca Excel. Detail: " + ex.Message, "Error Import", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        // Runs on success and failure alike, so the button is re-enabled even
                        // after an error.
                        progressBarSave.Visible = false;
                        btnImportExcel.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Guesses a type from the first code digit and keywords in the upper-cased name; within
        /// each branch the first matching test wins. Example: "1101 KAS BESAR" gives Kas &amp;
        /// Bank, and "2101 HUTANG BANK" gives Kewajiban Jangka Panjang because none of the
        /// trade-payable keywords match first.
        /// </summary>
        private string TebakTipeAkun(string kode, string nama, string pos)
        {
            string upNama = nama.ToUpper();

            if (string.IsNullOrEmpty(pos))
            {
                // Same first-digit rule as the @pos default in the import, so a blank position is
                // guessed consistently.
                pos = (kode.StartsWith("4") || kode.StartsWith("5") || kode.StartsWith("6") || kode.StartsWith("7") || kode.StartsWith("8")) ? "LR" : "NRC";
            }

            // The comparison is exact and case-sensitive; any other value, including "nrc", takes
            // the LR branch.
            if (pos == "NRC")
            {
                if (kode.StartsWith("1"))
                {
                    // Cash keywords are tested before receivables, so "PIUTANG BANK" becomes Kas &
                    // Bank.
                    if (upNama.Contains("KAS") || upNama.Contains("BANK") || upNama.Contains("TUNAI")) return "Kas & Bank";
                    if (upNama.Contains("PIUTANG")) return "Piutang Usaha";
                    if (upNama.Contains("OBAT") || upNama.Contains("PERSEDIAAN")) return "Persediaan";
                    // AKUMULASI/PENYUSUTAN is checked before the fixed-asset keywords, so a name
                    // containing both maps to Akumulasi Penyusutan.
                    if (upNama.Contains("AKUMULASI") || upNama.Contains("PENYUSUTAN")) return "Akumulasi Penyusutan";
                    if (upNama.Contains("TETAP") || upNama.Contains("INVENTARIS") || upNama.Contains("KENDARAAN")) return "Aktiva Tetap";
                    return "Aktiva Lancar Lainnya";
                }
                else if (kode.StartsWith("2"))
                {
                    // Trade-payable keywords are tested before BANK, so "HUTANG DAGANG BANK"
                    // becomes Hutang Usaha.
                    if (upNama.Contains("DAGANG") || upNama.Contains("PBF") || upNama.Contains("SUPPLIER")) return "Hutang Usaha";
                    if (upNama.Contains("BANK") || upNama.Contains("PANJANG")) return "Kewajiban Jangka Panjang";
                    return "Kewajiban Lancar Lainnya";
                }
                else if (kode.StartsWith("3"))
                {
                    return "Modal / Ekuitas";
                }
            }
            else
            {
                if (kode.StartsWith("5"))
                {
                    // Cost keywords choose HPP for code 5; any other code-5 name becomes an
                    // operating expense.
                    if (upNama.Contains("HPP") || upNama.Contains("MODAL") || upNama.Contains("POKOK")) return "Harga Pokok Penjualan";
                    return "Beban Operasional";
                }
                // In the LR branch any name containing PENDAPATAN or PENJUALAN returns Pendapatan,
                // for every code not starting with 5. For example, "Pendapatan Bunga" under code
                // 6101 gives Pendapatan, not Pendapatan Lain-lain.
                if (kode.StartsWith("4") || upNama.Contains("PENDAPATAN") || upNama.Contains("PENJUALAN")) return "Pendapatan";
                // Reached only for LR codes starting with 6 whose names lack the income keywords.
                if (kode.StartsWith("6")) return "Pendapatan Lain-lain";
                if (kode.StartsWith("7") || kode.StartsWith("8")) return "Beban Lain-lain";
            }
            // Fallback for combinations no branch covers, such as position NRC with a code
            // starting 4, or position LR with a code starting 9 and no keyword.
            return "Aktiva Lancar Lainnya";
        }

        /// <summary>
        /// Resets the popup to add mode and opens it. Setting the type to -1 fires the type handler
        /// with empty text, which matches no branch, so the read-only boxes are cleared explicitly
        /// after it.
        /// </summary>
        private void BtnTambahAkun_Click(object sender, EventArgs e)
        {
            editKodeAkun = "";
            txtKodeAkun.Clear();
            // Re-enables the code box, which the edit path disables.
            txtKodeAkun.Enabled = true;
            txtNamaAkun.Clear();
            txtKeterangan.Clear();
            cmbTipeAkun.SelectedIndex = -1;
            cmbParent.SelectedIndex = -1;
            txtSaldoNormal.Clear();
            txtPosLaporan.Clear();
            chkHeader.Checked = false;
            chkAktif.Checked = true;

            lblPopupTitle.Text = "Tambah Akun COA Baru";
            // Grid and header are disabled while the popup is open so no row click or search can
            // change editKodeAkun or the page under it.
            pnlGridContainer.Enabled = false;
            tableLayoutPanelHeader.Enabled = false;

            pnlPopupContainer.Visible = true;
            pnlPopupContainer.BringToFront();
            this.txtKodeAkun.Focus();
        }

        /// <summary>
        /// Also used by BtnSimpan_Click through PerformClick to close the popup after a save.
        /// editKodeAkun is not cleared here; the next Tambah clears it and the next Edit overwrites
        /// it.
        /// </summary>
        private void BtnBatal_Click(object sender, EventArgs e)
        {
            pnlPopupContainer.Visible = false;
            pnlGridContainer.Enabled = true;
            tableLayoutPanelHeader.Enabled = true;
            KunciWarnaHeader();
        }

        private async void BtnSimpan_Click(object sender, EventArgs e)
        {
            // A save already in progress ignores further clicks until it finishes.
            if (progressBarSave.Visible) return;
            // Code, name and type are required; Saldo Normal and Pos Laporan come from the type
            // and are not checked.
            if (string.IsNullOrWhiteSpace(txtKodeAkun.Text) ||
                string.IsNullOrWhiteSpace(txtNamaAkun.Text) ||
                string.IsNullOrWhiteSpace(cmbTipeAkun.Text))
            {
                new MaterialSnackBar("Kode, Nama, dan Tipe Akun wajib diisi!", "OK").Show(this);
                return;
            }

            progressBarSave.Visible = true;
            // The delay lets the progress bar paint before the blocking database calls.
            await System.Threading.Tasks.Task.Delay(300);

            try
            {
                string kode = txtKodeAkun.Text.Trim();
                // The name is upper-cased before saving and before comparing with the stored name
                // in edit mode.
                string nama = txtNamaAkun.Text.Trim().ToUpper();
                string tipe = cmbTipeAkun.Text;
                string saldo = txtSaldoNormal.Text;
                string pos = txtPosLaporan.Text;
                string ket = txtKeterangan.Text;
                int isHeader = chkHeader.Checked ? 1 : 0;
                int isAktif = chkAktif.Checked ? 1 : 0;

                string parentKode = "";
                if (cmbParent.SelectedIndex != -1)
                {
                    string selectedStr = cmbParent.Text;
                    // Takes the text between the first character and the first ']': "[1100] KAS
                    // DAN BANK" has ']' at index 5, so Substring(1, 4) gives "1100".
                    parentKode = selectedStr.Substring(1, selectedStr.IndexOf(']') - 1);
                }

                // One parameter array serves both the INSERT and the UPDATE; @pk becomes NULL when
                // no parent is chosen.
                NpgsqlParameter[] p = {
                    new NpgsqlParameter("@k", kode),
                    new NpgsqlParameter("@n", nama),
                    new NpgsqlParameter("@t", tipe),
                    new NpgsqlParameter("@ish", isHeader),
                    new NpgsqlParameter("@pk", !string.IsNullOrEmpty(parentKode) ? (object)parentKode : DBNull.Value),
                    new NpgsqlParameter("@s", saldo),
                    new NpgsqlParameter("@p", pos),
                    new NpgsqlParameter("@ket", ket),
                    new NpgsqlParameter("@isa", isAktif)
                };

                string aksi = "";
                string desc = "";

                // Add mode. A duplicate code returns from inside the try, so the finally still
                // hides the progress bar while the popup stays open for correction.
                if (string.IsNullOrEmpty(editKodeAkun))
                {
                    if (GalsaNo.Helpers.DatabaseHelper.ExecuteQuery("SELECT Kode_Akun FROM COA WHERE Kode_Akun = @k", new NpgsqlParameter[] { new NpgsqlParameter("@k", kode) }).Rows.Count > 0)
                    {
                        MessageBox.Show("Kode Akun sudah digunakan!", "Gagal"); return;
                    }
                    // New accounts start with opening and current balances of 0.
                    GalsaNo.Helpers.DatabaseHelper.ExecuteNonQuery("INSERT INTO COA (Kode_Akun, Nama_Akun, Tipe_Akun, Is_Header, Parent_Kode, Saldo_Normal, Pos_Laporan, Keterangan, Is_Active, Saldo_Awal, Saldo_Current) VALUES (@k, @n, @t, @ish, @pk, @s, @p, @ket, @isa, 0, 0)", p);
                    aksi = "TAMBAH";
                    desc = "Menambah akun COA baru: " + nama + " (Kode: " + kode + ", Tipe: " + tipe + ")";
                }
                else
                {
                    // Edit mode reads the stored row before the update to build a change list for
                    // the log. Only name, type, normal side, report position, parent and active
                    // flag are compared, so header-flag and note changes are saved but not
                    // described.
                    DataTable dtOld = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery("SELECT * FROM COA WHERE Kode_Akun = @k", new NpgsqlParameter[] { new NpgsqlParameter("@k", editKodeAkun) });
                    string detailPerubahan = "";
                    if (dtOld.Rows.Count > 0)
                    {
                        DataRow rowOld = dtOld.Rows[0];
                        if (rowOld["Nama_Akun"].ToString() != nama) detailPerubahan += $"Nama ({rowOld["Nama_Akun"]} ➔ {nama}), ";
                        if (rowOld["Tipe_Akun"].ToString() != tipe) detailPerubahan += $"Tipe ({rowOld["Tipe_Akun"]} ➔ {tipe}), ";
                        if (rowOld["Saldo_Normal"].ToString() != saldo) detailPerubahan += $"Saldo Normal ({rowOld["Saldo_Normal"]} ➔ {saldo}), ";
                        if (rowOld["Pos_Laporan"].ToString() != pos) detailPerubahan += $"Pos Laporan ({rowOld["Pos_Laporan"]} ➔ {pos}), ";

                        string pkOld = rowOld["Parent_Kode"] != DBNull.Value ? rowOld["Parent_Kode"].ToString() : "";
                        // A NULL parent is compared as an empty string, matching the empty
                        // parentKode used when none is selected.
                        if (pkOld != parentKode) detailPerubahan += $"Parent Kode ({pkOld} ➔ {parentKode}), ";

                        int oldActive = Convert.ToInt32(rowOld["Is_Active"]);
                        if (oldActive != isAktif) detailPerubahan += $"Status Aktif ({(oldActive == 1 ? "Ya" : "Tidak")} ➔ {(isAktif == 1 ? "Ya" : "Tidak")}), ";
                    }

                    // @k comes from the code box, which the edit path filled with editKodeAkun and
                    // disabled, so the update targets the row being edited.
                    GalsaNo.Helpers.DatabaseHelper.ExecuteNonQuery("UPDATE COA SET Nama_Akun=@n, Tipe_Akun=@t, Is_Header=@ish, Parent_Kode=@pk, Saldo_Normal=@s, Pos_Laporan=@p, Keterangan=@ket, Is_Active=@isa WHERE Kode_Akun=@k", p);
                    aksi = "EDIT";
                    desc = "Mengedit akun COA: " + nama + " (Kode: " + kode + ").";
                    // Trailing ", " is trimmed; a result reads like "... Perubahan: Nama (KAS ➔
                    // KAS BESAR), Tipe (...)".
                    if (!string.IsNullOrEmpty(detailPerubahan)) desc += " Perubahan: " + detailPerubahan.TrimEnd(',', ' ');
                }

                // The parent list is reloaded because the header flag may have changed, then the
                // popup closes and the current page is refetched.
                GalsaNo.Helpers.DatabaseHelper.CatatLog(aksi, "MASTER AKUN COA", desc);
                LoadParentCombo();
                btnBatal.PerformClick();
                TarikSemuaDataTabel(txtCari.Text);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message);
            }
            finally
            {
                progressBarSave.Visible = false;
            }
        }

        /// <summary>
        /// Header-row clicks carry row index -1 and are ignored. The account code is read from the
        /// KODE column of the clicked row, and the column index decides between edit and delete.
        /// </summary>
        private void DgvData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            string kode = dgvData.Rows[e.RowIndex].Cells["KODE"].Value.ToString();

            if (e.ColumnIndex == dgvData.Columns["EDIT"].Index)
            {
                editKodeAkun = kode;
                // Reads the full stored row rather than the grid, because the grid holds only
                // display columns and decorated text.
                DataTable dt = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery("SELECT * FROM COA WHERE Kode_Akun = @k", new NpgsqlParameter[] { new NpgsqlParameter("@k", kode) });
                if (dt.Rows.Count > 0)
                {
                    DataRow row = dt.Rows[0];
                    txtKodeAkun.Text = kode; txtKodeAkun.Enabled = false;
                    txtNamaAkun.Text = row["Nama_Akun"].ToString();

                    // Selecting the type fires the type handler, which fills Saldo Normal and Pos
                    // Laporan from the type; the next lines then overwrite them with the stored
                    // values, so stored values win.
                    int iTipe = cmbTipeAkun.FindStringExact(row["Tipe_Akun"].ToString());
                    if (iTipe >= 0) cmbTipeAkun.SelectedIndex = iTipe;

                    txtSaldoNormal.Text = row["Saldo_Normal"].ToString();
                    txtPosLaporan.Text = row["Pos_Laporan"].ToString();
                    txtKeterangan.Text = row["Keterangan"].ToString();
                    // Flags are compared as the text "1".
                    chkHeader.Checked = row["Is_Header"].ToString() == "1";
                    chkAktif.Checked = row["Is_Active"].ToString() == "1";

                    // A NULL parent gives an empty string here and clears the combo. Otherwise the
                    // "[kode] nama" text is rebuilt to match a LoadParentCombo item; if the parent
                    // code no longer exists, the combo is left as it was.
                    string pKode = row["Parent_Kode"].ToString();
                    if (!string.IsNullOrEmpty(pKode))
                    {
                        DataTable dtP = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery("SELECT Nama_Akun FROM COA WHERE Kode_Akun = @k", new NpgsqlParameter[] { new NpgsqlParameter("@k", pKode) });
                        if (dtP.Rows.Count > 0) cmbParent.Text = $"[{pKode}] {dtP.Rows[0]["Nama_Akun"]}";
                    }
                    else cmbParent.SelectedIndex = -1;

                    lblPopupTitle.Text = "Edit Akun COA";
                    pnlGridContainer.Enabled = false;
                    tableLayoutPanelHeader.Enabled = false;

                    pnlPopupContainer.Visible = true;
                    pnlPopupContainer.BringToFront();
                    txtNamaAkun.Focus();
                }
            }
            else if (e.ColumnIndex == dgvData.Columns["HAPUS"].Index)
            {
                // Accounts referenced by any ledger row cannot be deleted; one matching row is
                // enough.
                DataTable dtCek = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery("SELECT 1 FROM BukuBesar WHERE Kode_Akun = @k LIMIT 1", new NpgsqlParameter[] { new NpgsqlParameter("@k", kode) });
                if (dtCek.Rows.Count > 0)
                {
                    MessageBox.Show("Akun ini tidak bisa dihapus karena sudah memiliki riwayat transaksi di Buku Besar!", "Ditolak", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                if (MessageBox.Show("Hapus akun " + kode + "?", "Konfirmasi", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // The parent list is reloaded too, since the deleted account may have been a
                    // header.
                    GalsaNo.Helpers.DatabaseHelper.ExecuteNonQuery("DELETE FROM COA WHERE Kode_Akun = @k", new NpgsqlParameter[] { new NpgsqlParameter("@k", kode) });
                    LoadParentCombo();
                    TarikSemuaDataTabel(txtCari.Text);
                }
            }
        }

        /// <summary>
        /// Reapplies fixed colours, title text and font, icon and button styles; it runs on many
        /// form events, so each statement must be safe to repeat. The new title font matches the
        /// kept size and style, so the FontChanged handler does not reassign it.
        /// </summary>
        public void KunciWarnaHeader()
        {
            Color customMaterialBg = Color.FromArgb(243, 244, 246);
            this.BackColor = customMaterialBg;
            pnlMainBackground.BackColor = customMaterialBg;

            tableLayoutPanelHeader.BackColor = customMaterialBg;
            pnlSearchWrapper.BackColor = customMaterialBg;
            pnlButtonWrapper.BackColor = customMaterialBg;
            pnlHeaderSpacer.BackColor = Color.Transparent;

            pnlGridContainer.BackColor = Color.White;
            dgvData.BackgroundColor = Color.White;

            lblTitle.BackColor = Color.Transparent;
            // The leading spaces move the text past the 48-pixel icon that is drawn at the left of
            // the label.
            lblTitle.Text = "         Struktur COA";
            lblTitle.Font = new Font("Roboto", 18F, FontStyle.Bold);
            lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            lblTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;

            try
            {
                string imgPath = Path.Combine(Application.StartupPath, "Icons", "icon_settingakunkas.png");
                if (File.Exists(imgPath))
                {
                    // A resized 48x48 Bitmap is made from the file and the source image is
                    // disposed at the end of the using block; the old label image is disposed only
                    // after the new one is assigned, so the label never shows a disposed image.
                    using (Image sumberIcon = Image.FromFile(imgPath))
                    {
                        Image iconLama = lblTitle.Image;
                        lblTitle.Image = new Bitmap(sumberIcon, new Size(48, 48));
                        if (iconLama != null) iconLama.Dispose();
                    }
                }
            }
            catch { }

            pnlPopupContainer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            pnlPopupContainer.BackColor = Color.FromArgb(210, 215, 220);
            pnlPopupContainer.Padding = new Padding(1);

            // Overrides the designer's dark popup header colour on every call.
            pnlPopupHeader.BackColor = Color.FromArgb(34, 113, 177);
            lblPopupTitle.ForeColor = Color.White;
            lblPopupTitle.BackColor = Color.Transparent;
            lblPopupTitle.Font = new Font("Segoe UI", 16F, FontStyle.Bold);

            pnlPopupBody.BackColor = Color.White;
            pnlPopupFooter.BackColor = Color.FromArgb(248, 249, 250);
            tlpFooterButtons.BackColor = Color.FromArgb(248, 249, 250);
            tlpButtons.BackColor = customMaterialBg;

            if (pnlWrapCariHeader != null)
            {
                pnlWrapCariHeader.BackColor = customMaterialBg;
                pnlBorderCariHeader.BackColor = Color.White;
            }
            txtCari.BackColor = Color.White;

            // The read-only Saldo Normal and Pos Laporan panels are left out here and given
            // WhiteSmoke below to mark them as not editable.
            Panel[] activePansels = { pnlBorderCariHeader, pnlBorderKodeAkun, pnlBorderNamaAkun, pnlBorderTipeAkun, pnlBorderParent, pnlBorderKeterangan };
            foreach (var p in activePansels) if (p != null) p.BackColor = Color.White;

            if (pnlBorderSaldoNormal != null)
            {
                pnlBorderSaldoNormal.BackColor = Color.WhiteSmoke;
                txtSaldoNormal.BackColor = Color.WhiteSmoke;
            }
            if (pnlBorderPosLaporan != null)
            {
                pnlBorderPosLaporan.BackColor = Color.WhiteSmoke;
                txtPosLaporan.BackColor = Color.WhiteSmoke;
            }

            txtKodeAkun.BackColor = Color.White;
            txtNamaAkun.BackColor = Color.White;
            cmbTipeAkun.BackColor = Color.White;
            cmbParent.BackColor = Color.White;
            txtKeterangan.BackColor = Color.White;

            // Button types are reset in case a theme change altered them.
            btnTambahAkun.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            btnImportExcel.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            btnDownloadTemplate.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            btnSimpan.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            btnBatal.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
        }

        /// <summary>
        /// Gives each input panel a rounded border drawn in its Paint event: blue and 2 pixels
        /// while the inner input has focus, grey and 1 pixel otherwise. Handlers are added, not
        /// replaced, so this must run only once, as it does from Load.
        /// </summary>
        private void SetupModernPanels()
        {
            Panel[] pnls = { pnlBorderCariHeader, pnlBorderKodeAkun, pnlBorderNamaAkun, pnlBorderTipeAkun, pnlBorderParent, pnlBorderSaldoNormal, pnlBorderPosLaporan, pnlBorderKeterangan };
            foreach (Panel pnl in pnls)
            {
                // A TextBox is preferred, then a ComboBox; panels with neither are skipped.
                Control inputCtrl = (Control)pnl.Controls.OfType<TextBox>().FirstOrDefault() ?? (Control)pnl.Controls.OfType<ComboBox>().FirstOrDefault();
                if (inputCtrl == null) continue;

                ComboBox cb = pnl.Controls.OfType<ComboBox>().FirstOrDefault();
                if (cb != null)
                {
                    cb.FlatStyle = FlatStyle.Flat;
                    // Combos sit 8 pixels in from the panel edge: a 369-wide panel gives a
                    // 353-wide combo.
                    cb.Left = 8; cb.Top = 8; cb.Width = pnl.Width - 16;
                }

                pnl.Paint += (s, e) =>
                {
                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    // The panel is cleared first so the old border of the other thickness does not
                    // remain after a focus change.
                    e.Graphics.Clear(pnl.BackColor);
                    Color borderColor = inputCtrl.Focused ? Color.FromArgb(41, 128, 185) : Color.FromArgb(204, 204, 204);
                    int borderThickness = inputCtrl.Focused ? 2 : 1;
                    using (GraphicsPath path = new GraphicsPath())
                    {
                        int radius = 8;
                        // The rectangle is inset so a 2-pixel pen stays inside the panel: a 369x42
                        // panel gives a rectangle at (1,1) sized 366x39.
                        Rectangle rect = new Rectangle(1, 1, pnl.Width - 3, pnl.Height - 3);
                        // Each arc uses an 8x8 box, so corners have a 4-pixel radius, added
                        // clockwise from the top-left.
                        path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                        path.AddArc(rect.Right - radius, rect.Y, radius, radius, 270, 90);
                        path.AddArc(rect.Right - radius, rect.Bottom - radius, radius, radius, 0, 90);
                        path.AddArc(rect.X, rect.Bottom - radius, radius, radius, 90, 90);
                        path.CloseFigure();
                        using (Pen pen = new Pen(borderColor, borderThickness)) { e.Graphics.DrawPath(pen, path); }
                    }
                };
                // Focus changes repaint the panel so the border colour follows the input.
                inputCtrl.GotFocus += (s, e) => pnl.Invalidate();
                inputCtrl.LostFocus += (s, e) => pnl.Invalidate();
                pnl.Click += (s, e) => inputCtrl.Focus();
            }
        }

        /// <summary>
        /// Rebuilds the grid's seven columns in a fixed order that TampilkanHalaman fills by
        /// position and the handlers find by name. It sets the 42-pixel row height and the fixed
        /// 45-pixel header that HitungUkuranPaginasi relies on, and installs one CellPainting
        /// handler, so it should run once.
        /// </summary>
        private void SetupGridAesthetic()
        {
            dgvData.Columns.Clear();
            dgvData.AutoGenerateColumns = false;
            dgvData.AllowUserToAddRows = false;
            dgvData.ReadOnly = true;

            dgvData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dgvData.BackgroundColor = Color.White;
            dgvData.EnableHeadersVisualStyles = false;
            dgvData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvData.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            dgvData.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dgvData.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56);
            dgvData.EnableHeadersVisualStyles = false;
            dgvData.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dgvData.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56);
            dgvData.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgvData.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 10.5f, FontStyle.Bold);
            // Fixed because header height resizing is disabled above.
            dgvData.ColumnHeadersHeight = 45;

            dgvData.RowTemplate.Height = 42;
            dgvData.RowHeadersVisible = false;
            dgvData.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            dgvData.DefaultCellStyle.SelectionBackColor = Color.FromArgb(240, 246, 250);
            dgvData.DefaultCellStyle.SelectionForeColor = Color.Black;
            dgvData.GridColor = Color.FromArgb(220, 225, 230);
            dgvData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvData.BorderStyle = System.Windows.Forms.BorderStyle.None;

            dgvData.Columns.Add("KODE", "Kode Akun");
            dgvData.Columns[0].Width = 110;
            dgvData.Columns.Add("NAMA", "Nama Akun / Rekening");
            dgvData.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvData.Columns[1].MinimumWidth = 150;
            dgvData.Columns.Add("TIPE", "Klasifikasi Tipe");
            dgvData.Columns[2].Width = 160;
            dgvData.Columns.Add("SALDO", "Saldo Berjalan");
            dgvData.Columns[3].Width = 130;
            dgvData.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvData.Columns.Add("NRC_LR", "Pos");
            dgvData.Columns[4].Width = 60;
            dgvData.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Button columns hold no text; CellPainting draws a coloured rounded button with an
            // emoji in each cell.
            DataGridViewButtonColumn btnEdit = new DataGridViewButtonColumn() { Name = "EDIT", HeaderText = "Edit", Width = 60 };
            dgvData.Columns.Add(btnEdit);
            DataGridViewButtonColumn btnHapus = new DataGridViewButtonColumn() { Name = "HAPUS", HeaderText = "Hapus", Width = 60 };
            dgvData.Columns.Add(btnHapus);

            // Handles three cases in turn: column headers, SALDO cells and the two button columns;
            // all other cells use default painting.
            dgvData.CellPainting += (s, e) =>
            {
                // Header cells get the default background and text, then a translucent white
                // divider on the right edge, inset 10 pixels top and bottom and skipped for the
                // last column.
                if (e.RowIndex == -1 && e.ColumnIndex >= 0)
                {
                    e.PaintBackground(e.CellBounds, true);
                    e.PaintContent(e.CellBounds);
                    if (e.ColumnIndex < dgvData.Columns.Count - 1)
                    {
                        using (Pen pen = new Pen(Color.FromArgb(150, 255, 255, 255), 1f))
                        { e.Graphics.DrawLine(pen, e.CellBounds.Right - 1, e.CellBounds.Top + 10, e.CellBounds.Right - 1, e.CellBounds.Bottom - 10); }
                    }
                    e.Handled = true;
                    return;
                }

                // The shown text is stripped of commas and dots and parsed again, then drawn as
                // "Rp" on the left and the N0 amount on the right. If parsing fails, Handled stays
                // false and the default text is painted over the background.
                if (e.RowIndex >= 0 && e.ColumnIndex == dgvData.Columns["SALDO"].Index && e.Value != null)
                {
                    e.PaintBackground(e.CellBounds, true);
                    if (double.TryParse(e.Value.ToString().Replace(",", "").Replace(".", ""), out double val))
                    {
                        string nominal = val.ToString("N0");
                        // Selected rows use the selection fore colour so the text stays readable
                        // on the selection background.
                        Color textCol = (e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected ? e.CellStyle.SelectionForeColor : Color.FromArgb(70, 70, 70);
                        Rectangle rect = new Rectangle(e.CellBounds.X + 6, e.CellBounds.Y, e.CellBounds.Width - 12, e.CellBounds.Height);
                        TextRenderer.DrawText(e.Graphics, "Rp", e.CellStyle.Font, rect, textCol, TextFormatFlags.VerticalCenter);
                        TextRenderer.DrawText(e.Graphics, nominal, e.CellStyle.Font, rect, textCol, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                        e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                        e.Handled = true;
                    }
                }

                // Cat Tombol Aksi
                if (e.RowIndex >= 0)
                {
                    if (e.ColumnIndex == dgvData.Columns["EDIT"].Index || e.ColumnIndex == dgvData.Columns["HAPUS"].Index)
                    {
                        e.PaintBackground(e.CellBounds, true);
                        // The button is inset 8 pixels horizontally and 9 vertically: a 60x42 cell
                        // gives a 44x24 button.
                        Rectangle rect = new Rectangle(e.CellBounds.X + 8, e.CellBounds.Y + 9, e.CellBounds.Width - 16, e.CellBounds.Height - 18);
                        Color btnBg = (e.ColumnIndex == dgvData.Columns["EDIT"].Index) ? Color.FromArgb(33, 150, 243) : Color.FromArgb(220, 53, 69);
                        // The suffix U+FE0F asks for the emoji form of each symbol.
                        string btnText = (e.ColumnIndex == dgvData.Columns["EDIT"].Index) ? "✏\uFE0F" : "🗑\uFE0F";

                        using (GraphicsPath gp = new GraphicsPath())
                        {
                            int r = 4;
                            gp.AddArc(rect.X, rect.Y, r, r, 180, 90);
                            gp.AddArc(rect.Right - r, rect.Y, r, r, 270, 90);
                            gp.AddArc(rect.Right - r, rect.Bottom - r, r, r, 0, 90);
                            gp.AddArc(rect.X, rect.Bottom - r, r, r, 90, 90);
                            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                            using (SolidBrush sb = new SolidBrush(btnBg)) { e.Graphics.FillPath(sb, gp); }
                        }

                        TextRenderer.DrawText(e.Graphics, btnText, new Font("Segoe UI Emoji", 9.5f), rect, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                        e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                        e.Handled = true;
                    }
                }
            };
        }

        /// <summary>
        /// Disposes the component container that owns the tooltip before the base form disposes its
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
        /// Builds the control tree with starting sizes; page size, popup position and colours are
        /// recomputed at runtime. Dock layout runs from the last-added control backwards, so in the
        /// main panel the header docks to the top first, the spacer below it, and the grid card
        /// fills the rest, while the popup, added first, sits above them in z-order and starts
        /// hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTipHint = new ToolTip(this.components);
            this.pnlMainBackground = new Panel();
            this.pnlPopupContainer = new Panel();
            this.pnlPopupBody = new Panel();
            this.tlpPopupBody = new TableLayoutPanel();
            this.pnlLeftPopup = new Panel();
            this.wrapKodeAkun = new Panel();
            this.pnlBorderKodeAkun = new Panel();
            this.txtKodeAkun = new TextBox();
            this.lblKodeAkun = new Label();
            this.wrapTipeAkun = new Panel();
            this.pnlBorderTipeAkun = new Panel();
            this.cmbTipeAkun = new ComboBox();
            this.lblTipeAkun = new Label();
            this.wrapSaldoNormal = new Panel();
            this.pnlBorderSaldoNormal = new Panel();
            this.txtSaldoNormal = new TextBox();
            this.lblSaldoNormal = new Label();
            this.wrapKeterangan = new Panel();
            this.pnlBorderKeterangan = new Panel();
            this.txtKeterangan = new TextBox();
            this.lblKeterangan = new Label();
            this.pnlRightPopup = new Panel();
            this.wrapNamaAkun = new Panel();
            this.pnlBorderNamaAkun = new Panel();
            this.txtNamaAkun = new TextBox();
            this.lblNamaAkun = new Label();
            this.wrapParent = new Panel();
            this.pnlBorderParent = new Panel();
            this.cmbParent = new ComboBox();
            this.lblParent = new Label();
            this.wrapPosLaporan = new Panel();
            this.pnlBorderPosLaporan = new Panel();
            this.txtPosLaporan = new TextBox();
            this.lblPosLaporan = new Label();
            this.wrapCheckboxes = new Panel();
            this.chkHeader = new CheckBox();
            this.chkAktif = new CheckBox();
            this.pnlPopupFooter = new Panel();
            this.tlpFooterButtons = new TableLayoutPanel();
            this.btnBatal = new MaterialButton();
            this.btnSimpan = new MaterialButton();
            this.progressBarSave = new MaterialProgressBar();
            this.pnlPopupHeader = new Panel();
            this.lblPopupTitle = new Label();
            this.pnlGridContainer = new MaterialCard();
            this.dgvData = new DataGridView();
            this.pnlGridFooter = new Panel();
            this.lblPaginationInfo = new Label();
            this.pnlPagingControls = new Panel();
            this.btnNext = new Button();
            this.btnPrev = new Button();
            this.lblDari = new Label();
            this.txtHalaman = new TextBox();
            this.pnlHeaderSpacer = new Panel();
            this.tableLayoutPanelHeader = new TableLayoutPanel();
            this.lblTitle = new Label();
            this.pnlWrapCariHeader = new Panel();
            this.pnlBorderCariHeader = new Panel();
            this.txtCari = new TextBox();
            this.pnlButtonWrapper = new Panel();
            this.tlpButtons = new TableLayoutPanel();
            this.btnDownloadTemplate = new MaterialButton();
            this.btnImportExcel = new MaterialButton();
            this.btnTambahAkun = new MaterialButton();
            this.pnlSearchWrapper = new Panel();
            this.pnlMainBackground.SuspendLayout();
            this.pnlPopupContainer.SuspendLayout();
            this.pnlPopupBody.SuspendLayout();
            this.tlpPopupBody.SuspendLayout();
            this.pnlLeftPopup.SuspendLayout();
            this.wrapKodeAkun.SuspendLayout();
            this.pnlBorderKodeAkun.SuspendLayout();
            this.wrapTipeAkun.SuspendLayout();
            this.pnlBorderTipeAkun.SuspendLayout();
            this.wrapSaldoNormal.SuspendLayout();
            this.pnlBorderSaldoNormal.SuspendLayout();
            this.wrapKeterangan.SuspendLayout();
            this.pnlBorderKeterangan.SuspendLayout();
            this.pnlRightPopup.SuspendLayout();
            this.wrapNamaAkun.SuspendLayout();
            this.pnlBorderNamaAkun.SuspendLayout();
            this.wrapParent.SuspendLayout();
            this.pnlBorderParent.SuspendLayout();
            this.wrapPosLaporan.SuspendLayout();
            this.pnlBorderPosLaporan.SuspendLayout();
            this.wrapCheckboxes.SuspendLayout();
            this.pnlPopupFooter.SuspendLayout();
            this.tlpFooterButtons.SuspendLayout();
            this.pnlPopupHeader.SuspendLayout();
            this.pnlGridContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.pnlGridFooter.SuspendLayout();
            this.pnlPagingControls.SuspendLayout();
            this.tableLayoutPanelHeader.SuspendLayout();
            this.pnlWrapCariHeader.SuspendLayout();
            this.pnlBorderCariHeader.SuspendLayout();
            this.pnlButtonWrapper.SuspendLayout();
            this.tlpButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMainBackground
            // 
            this.pnlMainBackground.BackColor = Color.FromArgb(243, 244, 246);
            this.pnlMainBackground.Controls.Add(this.pnlPopupContainer);
            this.pnlMainBackground.Controls.Add(this.pnlGridContainer);
            this.pnlMainBackground.Controls.Add(this.pnlHeaderSpacer);
            this.pnlMainBackground.Controls.Add(this.tableLayoutPanelHeader);
            this.pnlMainBackground.Dock = DockStyle.Fill;
            this.pnlMainBackground.Location = new Point(3, 64);
            this.pnlMainBackground.Name = "pnlMainBackground";
            this.pnlMainBackground.Padding = new Padding(20);
            this.pnlMainBackground.Size = new Size(1194, 721);
            this.pnlMainBackground.TabIndex = 0;
            // 
            // pnlPopupContainer
            // 
            this.pnlPopupContainer.BackColor = Color.White;
            this.pnlPopupContainer.Controls.Add(this.pnlPopupBody);
            this.pnlPopupContainer.Controls.Add(this.pnlPopupFooter);
            this.pnlPopupContainer.Controls.Add(this.pnlPopupHeader);
            this.pnlPopupContainer.Location = new Point(190, 80);
            this.pnlPopupContainer.Name = "pnlPopupContainer";
            this.pnlPopupContainer.Size = new Size(820, 520);
            this.pnlPopupContainer.TabIndex = 2;
            this.pnlPopupContainer.Visible = false;
            // 
            // pnlPopupBody
            // 
            this.pnlPopupBody.AutoScroll = true;
            this.pnlPopupBody.Controls.Add(this.tlpPopupBody);
            this.pnlPopupBody.Dock = DockStyle.Fill;
            this.pnlPopupBody.Location = new Point(0, 60);
            this.pnlPopupBody.Name = "pnlPopupBody";
            this.pnlPopupBody.Padding = new Padding(15);
            this.pnlPopupBody.Size = new Size(820, 390);
            this.pnlPopupBody.TabIndex = 1;
            // 
            // tlpPopupBody
            // 
            this.tlpPopupBody.ColumnCount = 2;
            this.tlpPopupBody.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpPopupBody.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpPopupBody.Controls.Add(this.pnlLeftPopup, 0, 0);
            this.tlpPopupBody.Controls.Add(this.pnlRightPopup, 1, 0);
            this.tlpPopupBody.Dock = DockStyle.Fill;
            this.tlpPopupBody.Location = new Point(15, 15);
            this.tlpPopupBody.Name = "tlpPopupBody";
            this.tlpPopupBody.RowCount = 1;
            this.tlpPopupBody.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpPopupBody.Size = new Size(790, 360);
            this.tlpPopupBody.TabIndex = 0;
            // 
            // pnlLeftPopup
            // 
            this.pnlLeftPopup.Controls.Add(this.wrapKodeAkun);
            this.pnlLeftPopup.Controls.Add(this.wrapTipeAkun);
            this.pnlLeftPopup.Controls.Add(this.wrapSaldoNormal);
            this.pnlLeftPopup.Controls.Add(this.wrapKeterangan);
            this.pnlLeftPopup.Dock = DockStyle.Fill;
            this.pnlLeftPopup.Location = new Point(3, 3);
            this.pnlLeftPopup.Name = "pnlLeftPopup";
            this.pnlLeftPopup.Size = new Size(389, 354);
            this.pnlLeftPopup.TabIndex = 0;
            // 
            // wrapKodeAkun
            // 
            this.wrapKodeAkun.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.wrapKodeAkun.Controls.Add(this.pnlBorderKodeAkun);
            this.wrapKodeAkun.Controls.Add(this.lblKodeAkun);
            this.wrapKodeAkun.Location = new Point(10, 5);
            this.wrapKodeAkun.Name = "wrapKodeAkun";
            this.wrapKodeAkun.Size = new Size(369, 70);
            this.wrapKodeAkun.TabIndex = 0;
            // 
            // pnlBorderKodeAkun
            // 
            this.pnlBorderKodeAkun.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlBorderKodeAkun.BackColor = Color.White;
            this.pnlBorderKodeAkun.Controls.Add(this.txtKodeAkun);
            this.pnlBorderKodeAkun.Location = new Point(0, 25);
            this.pnlBorderKodeAkun.Name = "pnlBorderKodeAkun";
            this.pnlBorderKodeAkun.Size = new Size(369, 42);
            this.pnlBorderKodeAkun.TabIndex = 1;
            // 
            // txtKodeAkun
            // 
            this.txtKodeAkun.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtKodeAkun.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtKodeAkun.Font = new Font("Segoe UI", 11.5F);
            this.txtKodeAkun.ForeColor = Color.FromArgb(31, 41, 55);
            this.txtKodeAkun.Location = new Point(12, 10);
            this.txtKodeAkun.Name = "txtKodeAkun";
            this.txtKodeAkun.Size = new Size(345, 21);
            this.txtKodeAkun.TabIndex = 0;
            // 
            // lblKodeAkun
            // 
            this.lblKodeAkun.AutoSize = true;
            this.lblKodeAkun.Font = new Font("Segoe UI Semibold", 9.5F, FontStyle.Bold);
            this.lblKodeAkun.ForeColor = Color.FromArgb(80, 80, 80);
            this.lblKodeAkun.Location = new Point(0, 0);
            this.lblKodeAkun.Name = "lblKodeAkun";
            this.lblKodeAkun.Size = new Size(93, 17);
            this.lblKodeAkun.TabIndex = 2;
            this.lblKodeAkun.Text = "Kode Akun (*)";
            // 
            // wrapTipeAkun
            // 
            this.wrapTipeAkun.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.wrapTipeAkun.Controls.Add(this.pnlBorderTipeAkun);
            this.wrapTipeAkun.Controls.Add(this.lblTipeAkun);
            this.wrapTipeAkun.Location = new Point(10, 85);
            this.wrapTipeAkun.Name = "wrapTipeAkun";
            this.wrapTipeAkun.Size = new Size(369, 70);
            this.wrapTipeAkun.TabIndex = 1;
            // 
            // pnlBorderTipeAkun
            // 
            this.pnlBorderTipeAkun.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlBorderTipeAkun.BackColor = Color.White;
            this.pnlBorderTipeAkun.Controls.Add(this.cmbTipeAkun);
            this.pnlBorderTipeAkun.Location = new Point(0, 25);
            this.pnlBorderTipeAkun.Name = "pnlBorderTipeAkun";
            this.pnlBorderTipeAkun.Size = new Size(369, 42);
            this.pnlBorderTipeAkun.TabIndex = 1;
            // 
            // cmbTipeAkun
            // 
            this.cmbTipeAkun.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbTipeAkun.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTipeAkun.FlatStyle = FlatStyle.Flat;
            this.cmbTipeAkun.Font = new Font("Segoe UI", 11.5F);
            this.cmbTipeAkun.ForeColor = Color.FromArgb(31, 41, 55);
            this.cmbTipeAkun.Location = new Point(8, 6);
            this.cmbTipeAkun.Name = "cmbTipeAkun";
            this.cmbTipeAkun.Size = new Size(353, 28);
            this.cmbTipeAkun.TabIndex = 0;
            // 
            // lblTipeAkun
            // 
            this.lblTipeAkun.AutoSize = true;
            this.lblTipeAkun.Font = new Font("Segoe UI Semibold", 9.5F, FontStyle.Bold);
            this.lblTipeAkun.ForeColor = Color.FromArgb(80, 80, 80);
            this.lblTipeAkun.Location = new Point(0, 0);
            this.lblTipeAkun.Name = "lblTipeAkun";
            this.lblTipeAkun.Size = new Size(148, 17);
            this.lblTipeAkun.TabIndex = 2;
            this.lblTipeAkun.Text = "Klasifikasi Tipe Akun (*)";
            // 
            // wrapSaldoNormal
            // 
            this.wrapSaldoNormal.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.wrapSaldoNormal.Controls.Add(this.pnlBorderSaldoNormal);
            this.wrapSaldoNormal.Controls.Add(this.lblSaldoNormal);
            this.wrapSaldoNormal.Location = new Point(10, 165);
            this.wrapSaldoNormal.Name = "wrapSaldoNormal";
            this.wrapSaldoNormal.Size = new Size(369, 70);
            this.wrapSaldoNormal.TabIndex = 2;
            // 
            // pnlBorderSaldoNormal
            // 
            this.pnlBorderSaldoNormal.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlBorderSaldoNormal.BackColor = Color.WhiteSmoke;
            this.pnlBorderSaldoNormal.Controls.Add(this.txtSaldoNormal);
            this.pnlBorderSaldoNormal.Location = new Point(0, 25);
            this.pnlBorderSaldoNormal.Name = "pnlBorderSaldoNormal";
            this.pnlBorderSaldoNormal.Size = new Size(369, 42);
            this.pnlBorderSaldoNormal.TabIndex = 1;
            // 
            // txtSaldoNormal
            // 
            this.txtSaldoNormal.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtSaldoNormal.BackColor = Color.WhiteSmoke;
            this.txtSaldoNormal.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSaldoNormal.Font = new Font("Segoe UI", 11.5F);
            this.txtSaldoNormal.Location = new Point(12, 10);
            this.txtSaldoNormal.Name = "txtSaldoNormal";
            this.txtSaldoNormal.ReadOnly = true;
            this.txtSaldoNormal.Size = new Size(345, 21);
            this.txtSaldoNormal.TabIndex = 0;
            // 
            // lblSaldoNormal
            // 
            this.lblSaldoNormal.AutoSize = true;
            this.lblSaldoNormal.Font = new Font("Segoe UI Semibold", 9.5F, FontStyle.Bold);
            this.lblSaldoNormal.ForeColor = Color.FromArgb(80, 80, 80);
            this.lblSaldoNormal.Location = new Point(0, 0);
            this.lblSaldoNormal.Name = "lblSaldoNormal";
            this.lblSaldoNormal.Size = new Size(132, 17);
            this.lblSaldoNormal.TabIndex = 2;
            this.lblSaldoNormal.Text = "Saldo Normal (Auto)";
            // 
            // wrapKeterangan
            // 
            this.wrapKeterangan.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.wrapKeterangan.Controls.Add(this.pnlBorderKeterangan);
            this.wrapKeterangan.Controls.Add(this.lblKeterangan);
            this.wrapKeterangan.Location = new Point(10, 245);
            this.wrapKeterangan.Name = "wrapKeterangan";
            this.wrapKeterangan.Size = new Size(369, 95);
            this.wrapKeterangan.TabIndex = 3;
            // 
            // pnlBorderKeterangan
            // 
            this.pnlBorderKeterangan.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlBorderKeterangan.BackColor = Color.White;
            this.pnlBorderKeterangan.Controls.Add(this.txtKeterangan);
            this.pnlBorderKeterangan.Location = new Point(0, 25);
            this.pnlBorderKeterangan.Name = "pnlBorderKeterangan";
            this.pnlBorderKeterangan.Size = new Size(369, 65);
            this.pnlBorderKeterangan.TabIndex = 1;
            // 
            // txtKeterangan
            // 
            this.txtKeterangan.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtKeterangan.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtKeterangan.Font = new Font("Segoe UI", 11.5F);
            this.txtKeterangan.ForeColor = Color.FromArgb(31, 41, 55);
            this.txtKeterangan.Location = new Point(12, 8);
            this.txtKeterangan.Multiline = true;
            this.txtKeterangan.Name = "txtKeterangan";
            this.txtKeterangan.Size = new Size(345, 48);
            this.txtKeterangan.TabIndex = 0;
            // 
            // lblKeterangan
            // 
            this.lblKeterangan.AutoSize = true;
            this.lblKeterangan.Font = new Font("Segoe UI Semibold", 9.5F, FontStyle.Bold);
            this.lblKeterangan.ForeColor = Color.FromArgb(80, 80, 80);
            this.lblKeterangan.Location = new Point(0, 0);
            this.lblKeterangan.Name = "lblKeterangan";
            this.lblKeterangan.Size = new Size(91, 17);
            this.lblKeterangan.TabIndex = 2;
            this.lblKeterangan.Text = "Catatan Akun";
            // 
            // pnlRightPopup
            // 
            this.pnlRightPopup.Controls.Add(this.wrapNamaAkun);
            this.pnlRightPopup.Controls.Add(this.wrapParent);
            this.pnlRightPopup.Controls.Add(this.wrapPosLaporan);
            this.pnlRightPopup.Controls.Add(this.wrapCheckboxes);
            this.pnlRightPopup.Dock = DockStyle.Fill;
            this.pnlRightPopup.Location = new Point(398, 3);
            this.pnlRightPopup.Name = "pnlRightPopup";
            this.pnlRightPopup.Size = new Size(389, 354);
            this.pnlRightPopup.TabIndex = 1;
            // 
            // wrapNamaAkun
            // 
            this.wrapNamaAkun.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.wrapNamaAkun.Controls.Add(this.pnlBorderNamaAkun);
            this.wrapNamaAkun.Controls.Add(this.lblNamaAkun);
            this.wrapNamaAkun.Location = new Point(10, 5);
            this.wrapNamaAkun.Name = "wrapNamaAkun";
            this.wrapNamaAkun.Size = new Size(369, 70);
            this.wrapNamaAkun.TabIndex = 0;
            // 
            // pnlBorderNamaAkun
            // 
            this.pnlBorderNamaAkun.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlBorderNamaAkun.BackColor = Color.White;
            this.pnlBorderNamaAkun.Controls.Add(this.txtNamaAkun);
            this.pnlBorderNamaAkun.Location = new Point(0, 25);
            this.pnlBorderNamaAkun.Name = "pnlBorderNamaAkun";
            this.pnlBorderNamaAkun.Size = new Size(369, 42);
            this.pnlBorderNamaAkun.TabIndex = 1;
            // 
            // txtNamaAkun
            // 
            this.txtNamaAkun.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtNamaAkun.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNamaAkun.Font = new Font("Segoe UI", 11.5F);
            this.txtNamaAkun.ForeColor = Color.FromArgb(31, 41, 55);
            this.txtNamaAkun.Location = new Point(12, 10);
            this.txtNamaAkun.Name = "txtNamaAkun";
            this.txtNamaAkun.Size = new Size(345, 21);
            this.txtNamaAkun.TabIndex = 0;
            // 
            // lblNamaAkun
            // 
            this.lblNamaAkun.AutoSize = true;
            this.lblNamaAkun.Font = new Font("Segoe UI Semibold", 9.5F, FontStyle.Bold);
            this.lblNamaAkun.ForeColor = Color.FromArgb(80, 80, 80);
            this.lblNamaAkun.Location = new Point(0, 0);
            this.lblNamaAkun.Name = "lblNamaAkun";
            this.lblNamaAkun.Size = new Size(98, 17);
            this.lblNamaAkun.TabIndex = 2;
            this.lblNamaAkun.Text = "Nama Akun (*)";
            // 
            // wrapParent
            // 
            this.wrapParent.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.wrapParent.Controls.Add(this.pnlBorderParent);
            this.wrapParent.Controls.Add(this.lblParent);
            this.wrapParent.Location = new Point(10, 85);
            this.wrapParent.Name = "wrapParent";
            this.wrapParent.Size = new Size(369, 70);
            this.wrapParent.TabIndex = 1;
            // 
            // pnlBorderParent
            // 
            this.pnlBorderParent.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlBorderParent.BackColor = Color.White;
            this.pnlBorderParent.Controls.Add(this.cmbParent);
            this.pnlBorderParent.Location = new Point(0, 25);
            this.pnlBorderParent.Name = "pnlBorderParent";
            this.pnlBorderParent.Size = new Size(369, 42);
            this.pnlBorderParent.TabIndex = 1;
            // 
            // cmbParent
            // 
            this.cmbParent.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.cmbParent.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbParent.FlatStyle = FlatStyle.Flat;
            this.cmbParent.Font = new Font("Segoe UI", 11.5F);
            this.cmbParent.ForeColor = Color.FromArgb(31, 41, 55);
            this.cmbParent.Location = new Point(8, 6);
            this.cmbParent.Name = "cmbParent";
            this.cmbParent.Size = new Size(353, 28);
            this.cmbParent.TabIndex = 0;
            // 
            // lblParent
            // 
            this.lblParent.AutoSize = true;
            this.lblParent.Font = new Font("Segoe UI Semibold", 9.5F, FontStyle.Bold);
            this.lblParent.ForeColor = Color.FromArgb(80, 80, 80);
            this.lblParent.Location = new Point(0, 0);
            this.lblParent.Name = "lblParent";
            this.lblParent.Size = new Size(160, 17);
            this.lblParent.TabIndex = 2;
            this.lblParent.Text = "Pilih Induk Akun (Parent)";
            // 
            // wrapPosLaporan
            // 
            this.wrapPosLaporan.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.wrapPosLaporan.Controls.Add(this.pnlBorderPosLaporan);
            this.wrapPosLaporan.Controls.Add(this.lblPosLaporan);
            this.wrapPosLaporan.Location = new Point(10, 165);
            this.wrapPosLaporan.Name = "wrapPosLaporan";
            this.wrapPosLaporan.Size = new Size(369, 70);
            this.wrapPosLaporan.TabIndex = 2;
            // 
            // pnlBorderPosLaporan
            // 
            this.pnlBorderPosLaporan.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlBorderPosLaporan.BackColor = Color.WhiteSmoke;
            this.pnlBorderPosLaporan.Controls.Add(this.txtPosLaporan);
            this.pnlBorderPosLaporan.Location = new Point(0, 25);
            this.pnlBorderPosLaporan.Name = "pnlBorderPosLaporan";
            this.pnlBorderPosLaporan.Size = new Size(369, 42);
            this.pnlBorderPosLaporan.TabIndex = 1;
            // 
            // txtPosLaporan
            // 
            this.txtPosLaporan.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtPosLaporan.BackColor = Color.WhiteSmoke;
            this.txtPosLaporan.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPosLaporan.Font = new Font("Segoe UI", 11.5F);
            this.txtPosLaporan.Location = new Point(12, 10);
            this.txtPosLaporan.Name = "txtPosLaporan";
            this.txtPosLaporan.ReadOnly = true;
            this.txtPosLaporan.Size = new Size(345, 21);
            this.txtPosLaporan.TabIndex = 0;
            // 
            // lblPosLaporan
            // 
            this.lblPosLaporan.AutoSize = true;
            this.lblPosLaporan.Font = new Font("Segoe UI Semibold", 9.5F, FontStyle.Bold);
            this.lblPosLaporan.ForeColor = Color.FromArgb(80, 80, 80);
            this.lblPosLaporan.Location = new Point(0, 0);
            this.lblPosLaporan.Name = "lblPosLaporan";
            this.lblPosLaporan.Size = new Size(125, 17);
            this.lblPosLaporan.TabIndex = 2;
            this.lblPosLaporan.Text = "Pos Laporan (Auto)";
            // 
            // wrapCheckboxes
            // 
            this.wrapCheckboxes.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.wrapCheckboxes.Controls.Add(this.chkHeader);
            this.wrapCheckboxes.Controls.Add(this.chkAktif);
            this.wrapCheckboxes.Location = new Point(10, 245);
            this.wrapCheckboxes.Name = "wrapCheckboxes";
            this.wrapCheckboxes.Size = new Size(369, 50);
            this.wrapCheckboxes.TabIndex = 3;
            // 
            // chkHeader
            // 
            this.chkHeader.AutoSize = true;
            this.chkHeader.Font = new Font("Segoe UI", 10.5F);
            this.chkHeader.Location = new Point(0, 10);
            this.chkHeader.Name = "chkHeader";
            this.chkHeader.Size = new Size(108, 23);
            this.chkHeader.TabIndex = 0;
            this.chkHeader.Text = "Akun Header";
            // 
            // chkAktif
            // 
            this.chkAktif.AutoSize = true;
            this.chkAktif.Checked = true;
            this.chkAktif.CheckState = CheckState.Checked;
            this.chkAktif.Font = new Font("Segoe UI", 10.5F);
            this.chkAktif.Location = new Point(150, 10);
            this.chkAktif.Name = "chkAktif";
            this.chkAktif.Size = new Size(92, 23);
            this.chkAktif.TabIndex = 1;
            this.chkAktif.Text = "Akun Aktif";
            // 
            // pnlPopupFooter
            // 
            this.pnlPopupFooter.BackColor = Color.FromArgb(248, 249, 250);
            this.pnlPopupFooter.Controls.Add(this.tlpFooterButtons);
            this.pnlPopupFooter.Controls.Add(this.progressBarSave);
            this.pnlPopupFooter.Dock = DockStyle.Bottom;
            this.pnlPopupFooter.Location = new Point(0, 450);
            this.pnlPopupFooter.Name = "pnlPopupFooter";
            this.pnlPopupFooter.Size = new Size(820, 70);
            this.pnlPopupFooter.TabIndex = 2;
            // 
            // tlpFooterButtons
            // 
            this.tlpFooterButtons.ColumnCount = 2;
            this.tlpFooterButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpFooterButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpFooterButtons.Controls.Add(this.btnBatal, 0, 0);
            this.tlpFooterButtons.Controls.Add(this.btnSimpan, 1, 0);
            this.tlpFooterButtons.Dock = DockStyle.Right;
            this.tlpFooterButtons.Location = new Point(560, 5);
            this.tlpFooterButtons.Name = "tlpFooterButtons";
            this.tlpFooterButtons.Padding = new Padding(0, 10, 20, 10);
            this.tlpFooterButtons.RowCount = 1;
            this.tlpFooterButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpFooterButtons.Size = new Size(260, 65);
            this.tlpFooterButtons.TabIndex = 0;
            // 
            // btnBatal
            // 
            this.btnBatal.AutoSize = false;
            this.btnBatal.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnBatal.Density = MaterialButton.MaterialButtonDensity.Default;
            this.btnBatal.Depth = 0;
            this.btnBatal.Dock = DockStyle.Fill;
            this.btnBatal.HighEmphasis = true;
            this.btnBatal.Icon = null;
            this.btnBatal.Location = new Point(5, 15);
            this.btnBatal.Margin = new Padding(5);
            this.btnBatal.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnBatal.Name = "btnBatal";
            this.btnBatal.NoAccentTextColor = Color.Empty;
            this.btnBatal.Size = new Size(110, 35);
            this.btnBatal.TabIndex = 0;
            this.btnBatal.Text = "BATAL";
            this.btnBatal.Type = MaterialButton.MaterialButtonType.Outlined;
            this.btnBatal.UseAccentColor = false;
            // 
            // btnSimpan
            // 
            this.btnSimpan.AutoSize = false;
            this.btnSimpan.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnSimpan.Density = MaterialButton.MaterialButtonDensity.Default;
            this.btnSimpan.Depth = 0;
            this.btnSimpan.Dock = DockStyle.Fill;
            this.btnSimpan.HighEmphasis = true;
            this.btnSimpan.Icon = null;
            this.btnSimpan.Location = new Point(125, 15);
            this.btnSimpan.Margin = new Padding(5);
            this.btnSimpan.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnSimpan.Name = "btnSimpan";
            this.btnSimpan.NoAccentTextColor = Color.Empty;
            this.btnSimpan.Size = new Size(110, 35);
            this.btnSimpan.TabIndex = 1;
            this.btnSimpan.Text = "💾 SIMPAN";
            this.btnSimpan.Type = MaterialButton.MaterialButtonType.Contained;
            this.btnSimpan.UseAccentColor = false;
            // 
            // progressBarSave
            // 
            this.progressBarSave.Depth = 0;
            this.progressBarSave.Dock = DockStyle.Top;
            this.progressBarSave.Location = new Point(0, 0);
            this.progressBarSave.MouseState = MaterialSkin.MouseState.HOVER;
            this.progressBarSave.Name = "progressBarSave";
            this.progressBarSave.Size = new Size(820, 5);
            this.progressBarSave.TabIndex = 1;
            this.progressBarSave.Visible = false;
            // 
            // pnlPopupHeader
            // 
            this.pnlPopupHeader.BackColor = Color.FromArgb(44, 51, 56);
            this.pnlPopupHeader.Controls.Add(this.lblPopupTitle);
            this.pnlPopupHeader.Dock = DockStyle.Top;
            this.pnlPopupHeader.Location = new Point(0, 0);
            this.pnlPopupHeader.Name = "pnlPopupHeader";
            this.pnlPopupHeader.Size = new Size(820, 60);
            this.pnlPopupHeader.TabIndex = 0;
            // 
            // lblPopupTitle
            // 
            this.lblPopupTitle.Dock = DockStyle.Fill;
            this.lblPopupTitle.Font = new Font("Segoe UI", 16F, FontStyle.Bold);
            this.lblPopupTitle.ForeColor = Color.White;
            this.lblPopupTitle.Location = new Point(0, 0);
            this.lblPopupTitle.Name = "lblPopupTitle";
            this.lblPopupTitle.Size = new Size(820, 60);
            this.lblPopupTitle.TabIndex = 0;
            this.lblPopupTitle.Text = "Tambah Akun COA Baru";
            this.lblPopupTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlGridContainer
            // 
            this.pnlGridContainer.BackColor = Color.FromArgb(255, 255, 255);
            this.pnlGridContainer.Controls.Add(this.dgvData);
            this.pnlGridContainer.Controls.Add(this.pnlGridFooter);
            this.pnlGridContainer.Depth = 0;
            this.pnlGridContainer.Dock = DockStyle.Fill;
            this.pnlGridContainer.ForeColor = Color.FromArgb(222, 0, 0, 0);
            this.pnlGridContainer.Location = new Point(20, 105);
            this.pnlGridContainer.Margin = new Padding(14);
            this.pnlGridContainer.MouseState = MaterialSkin.MouseState.HOVER;
            this.pnlGridContainer.Name = "pnlGridContainer";
            this.pnlGridContainer.Padding = new Padding(12);
            this.pnlGridContainer.Size = new Size(1154, 596);
            this.pnlGridContainer.TabIndex = 1;
            // 
            // dgvData
            // 
            this.dgvData.BackgroundColor = Color.White;
            this.dgvData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Dock = DockStyle.Fill;
            this.dgvData.Location = new Point(12, 12);
            this.dgvData.Name = "dgvData";
            this.dgvData.RowHeadersWidth = 51;
            this.dgvData.Size = new Size(1130, 522);
            this.dgvData.TabIndex = 0;
            // 
            // pnlGridFooter
            // 
            this.pnlGridFooter.Controls.Add(this.lblPaginationInfo);
            this.pnlGridFooter.Controls.Add(this.pnlPagingControls);
            this.pnlGridFooter.Dock = DockStyle.Bottom;
            this.pnlGridFooter.Location = new Point(12, 534);
            this.pnlGridFooter.Name = "pnlGridFooter";
            this.pnlGridFooter.Size = new Size(1130, 50);
            this.pnlGridFooter.TabIndex = 1;
            // 
            // lblPaginationInfo
            // 
            this.lblPaginationInfo.Dock = DockStyle.Right;
            this.lblPaginationInfo.Font = new Font("Segoe UI", 10F);
            this.lblPaginationInfo.ForeColor = Color.Gray;
            this.lblPaginationInfo.Location = new Point(730, 0);
            this.lblPaginationInfo.Name = "lblPaginationInfo";
            this.lblPaginationInfo.Size = new Size(400, 50);
            this.lblPaginationInfo.TabIndex = 0;
            this.lblPaginationInfo.Text = "Menampilkan 1-15 dari 150 akun";
            this.lblPaginationInfo.TextAlign = ContentAlignment.MiddleRight;
            // 
            // pnlPagingControls
            // 
            this.pnlPagingControls.Controls.Add(this.btnNext);
            this.pnlPagingControls.Controls.Add(this.btnPrev);
            this.pnlPagingControls.Controls.Add(this.lblDari);
            this.pnlPagingControls.Controls.Add(this.txtHalaman);
            this.pnlPagingControls.Dock = DockStyle.Left;
            this.pnlPagingControls.Location = new Point(0, 0);
            this.pnlPagingControls.Name = "pnlPagingControls";
            this.pnlPagingControls.Size = new Size(350, 50);
            this.pnlPagingControls.TabIndex = 0;
            // 
            // btnNext
            // 
            this.btnNext.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            this.btnNext.Location = new Point(236, 10);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(35, 30);
            this.btnNext.TabIndex = 0;
            this.btnNext.Text = ">";
            // 
            // btnPrev
            // 
            this.btnPrev.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            this.btnPrev.Location = new Point(195, 10);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new Size(35, 30);
            this.btnPrev.TabIndex = 1;
            this.btnPrev.Text = "<";
            // 
            // lblDari
            // 
            this.lblDari.AutoSize = true;
            this.lblDari.Font = new Font("Segoe UI", 10F);
            this.lblDari.Location = new Point(125, 14);
            this.lblDari.Name = "lblDari";
            this.lblDari.Size = new Size(52, 19);
            this.lblDari.TabIndex = 2;
            this.lblDari.Text = "dari 10";
            // 
            // txtHalaman
            // 
            this.txtHalaman.Font = new Font("Segoe UI", 10F);
            this.txtHalaman.Location = new Point(82, 11);
            this.txtHalaman.Name = "txtHalaman";
            this.txtHalaman.Size = new Size(40, 25);
            this.txtHalaman.TabIndex = 3;
            this.txtHalaman.Text = "1";
            this.txtHalaman.TextAlign = HorizontalAlignment.Center;
            // 
            // pnlHeaderSpacer
            // 
            this.pnlHeaderSpacer.BackColor = Color.Transparent;
            this.pnlHeaderSpacer.Dock = DockStyle.Top;
            this.pnlHeaderSpacer.Location = new Point(20, 90);
            this.pnlHeaderSpacer.Name = "pnlHeaderSpacer";
            this.pnlHeaderSpacer.Size = new Size(1154, 15);
            this.pnlHeaderSpacer.TabIndex = 3;
            // 
            // tableLayoutPanelHeader
            // 
            this.tableLayoutPanelHeader.ColumnCount = 3;
            this.tableLayoutPanelHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 300F));
            this.tableLayoutPanelHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 320F));
            this.tableLayoutPanelHeader.Controls.Add(this.lblTitle, 0, 0);
            this.tableLayoutPanelHeader.Controls.Add(this.pnlWrapCariHeader, 1, 0);
            this.tableLayoutPanelHeader.Controls.Add(this.pnlButtonWrapper, 2, 0);
            this.tableLayoutPanelHeader.Dock = DockStyle.Top;
            this.tableLayoutPanelHeader.Location = new Point(20, 20);
            this.tableLayoutPanelHeader.Name = "tableLayoutPanelHeader";
            this.tableLayoutPanelHeader.RowCount = 1;
            this.tableLayoutPanelHeader.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelHeader.Size = new Size(1154, 70);
            this.tableLayoutPanelHeader.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = DockStyle.Fill;
            this.lblTitle.Font = new Font("Roboto", 18F, FontStyle.Bold);
            this.lblTitle.ForeColor = Color.FromArgb(48, 63, 159);
            this.lblTitle.Location = new Point(3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(294, 70);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "         Struktur COA";
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlWrapCariHeader
            // 
            this.pnlWrapCariHeader.Controls.Add(this.pnlBorderCariHeader);
            this.pnlWrapCariHeader.Dock = DockStyle.Fill;
            this.pnlWrapCariHeader.Location = new Point(303, 3);
            this.pnlWrapCariHeader.Name = "pnlWrapCariHeader";
            this.pnlWrapCariHeader.Padding = new Padding(0, 15, 10, 0);
            this.pnlWrapCariHeader.Size = new Size(528, 64);
            this.pnlWrapCariHeader.TabIndex = 1;
            // 
            // pnlBorderCariHeader
            // 
            this.pnlBorderCariHeader.BackColor = Color.White;
            this.pnlBorderCariHeader.Controls.Add(this.txtCari);
            this.pnlBorderCariHeader.Dock = DockStyle.Top;
            this.pnlBorderCariHeader.Location = new Point(0, 15);
            this.pnlBorderCariHeader.Name = "pnlBorderCariHeader";
            this.pnlBorderCariHeader.Size = new Size(518, 40);
            this.pnlBorderCariHeader.TabIndex = 0;
            // 
            // txtCari
            // 
            this.txtCari.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtCari.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCari.Font = new Font("Segoe UI", 11.5F);
            this.txtCari.ForeColor = Color.FromArgb(31, 41, 55);
            this.txtCari.Location = new Point(12, 10);
            this.txtCari.Name = "txtCari";
            this.txtCari.Size = new Size(494, 21);
            this.txtCari.TabIndex = 1;
            // 
            // pnlButtonWrapper
            // 
            this.pnlButtonWrapper.Controls.Add(this.tlpButtons);
            this.pnlButtonWrapper.Dock = DockStyle.Fill;
            this.pnlButtonWrapper.Location = new Point(837, 3);
            this.pnlButtonWrapper.Name = "pnlButtonWrapper";
            this.pnlButtonWrapper.Size = new Size(314, 64);
            this.pnlButtonWrapper.TabIndex = 2;
            // 
            // tlpButtons
            // 
            this.tlpButtons.ColumnCount = 3;
            this.tlpButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            this.tlpButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15F));
            this.tlpButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70F));
            this.tlpButtons.Controls.Add(this.btnDownloadTemplate, 0, 0);
            this.tlpButtons.Controls.Add(this.btnImportExcel, 1, 0);
            this.tlpButtons.Controls.Add(this.btnTambahAkun, 2, 0);
            this.tlpButtons.Dock = DockStyle.Fill;
            this.tlpButtons.Location = new Point(0, 0);
            this.tlpButtons.Name = "tlpButtons";
            this.tlpButtons.Padding = new Padding(0, 12, 0, 12);
            this.tlpButtons.RowCount = 1;
            this.tlpButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpButtons.Size = new Size(314, 64);
            this.tlpButtons.TabIndex = 0;
            // 
            // btnDownloadTemplate
            // 
            this.btnDownloadTemplate.AutoSize = false;
            this.btnDownloadTemplate.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnDownloadTemplate.Density = MaterialButton.MaterialButtonDensity.Default;
            this.btnDownloadTemplate.Depth = 0;
            this.btnDownloadTemplate.Dock = DockStyle.Fill;
            this.btnDownloadTemplate.HighEmphasis = true;
            this.btnDownloadTemplate.Icon = null;
            this.btnDownloadTemplate.Location = new Point(2, 14);
            this.btnDownloadTemplate.Margin = new Padding(2);
            this.btnDownloadTemplate.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnDownloadTemplate.Name = "btnDownloadTemplate";
            this.btnDownloadTemplate.NoAccentTextColor = Color.Empty;
            this.btnDownloadTemplate.Size = new Size(43, 36);
            this.btnDownloadTemplate.TabIndex = 0;
            this.btnDownloadTemplate.Text = "📄";
            this.btnDownloadTemplate.Type = MaterialButton.MaterialButtonType.Outlined;
            this.btnDownloadTemplate.UseAccentColor = false;
            // 
            // btnImportExcel
            // 
            this.btnImportExcel.AutoSize = false;
            this.btnImportExcel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnImportExcel.Density = MaterialButton.MaterialButtonDensity.Default;
            this.btnImportExcel.Depth = 0;
            this.btnImportExcel.Dock = DockStyle.Fill;
            this.btnImportExcel.HighEmphasis = true;
            this.btnImportExcel.Icon = null;
            this.btnImportExcel.Location = new Point(49, 14);
            this.btnImportExcel.Margin = new Padding(2);
            this.btnImportExcel.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnImportExcel.Name = "btnImportExcel";
            this.btnImportExcel.NoAccentTextColor = Color.Empty;
            this.btnImportExcel.Size = new Size(43, 36);
            this.btnImportExcel.TabIndex = 1;
            this.btnImportExcel.Text = "📥";
            this.btnImportExcel.Type = MaterialButton.MaterialButtonType.Outlined;
            this.btnImportExcel.UseAccentColor = false;
            // 
            // btnTambahAkun
            // 
            this.btnTambahAkun.AutoSize = false;
            this.btnTambahAkun.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnTambahAkun.Density = MaterialButton.MaterialButtonDensity.Default;
            this.btnTambahAkun.Depth = 0;
            this.btnTambahAkun.Dock = DockStyle.Fill;
            this.btnTambahAkun.HighEmphasis = true;
            this.btnTambahAkun.Icon = null;
            this.btnTambahAkun.Location = new Point(96, 14);
            this.btnTambahAkun.Margin = new Padding(2, 2, 0, 2);
            this.btnTambahAkun.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnTambahAkun.Name = "btnTambahAkun";
            this.btnTambahAkun.NoAccentTextColor = Color.Empty;
            this.btnTambahAkun.Size = new Size(218, 36);
            this.btnTambahAkun.TabIndex = 2;
            this.btnTambahAkun.Text = "➕ TAMBAH AKUN";
            this.btnTambahAkun.Type = MaterialButton.MaterialButtonType.Contained;
            this.btnTambahAkun.UseAccentColor = false;
            // 
            // pnlSearchWrapper
            // 
            this.pnlSearchWrapper.Location = new Point(0, 0);
            this.pnlSearchWrapper.Name = "pnlSearchWrapper";
            this.pnlSearchWrapper.Size = new Size(200, 100);
            this.pnlSearchWrapper.TabIndex = 0;
            // 
            // Frm_MasterAkunKas
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(243, 244, 246);
            this.ClientSize = new Size(1200, 788);
            this.Controls.Add(this.pnlMainBackground);
            this.Name = "Frm_MasterAkunKas";
            this.Text = "Master Akun Kas (COA)";
            this.pnlMainBackground.ResumeLayout(false);
            this.pnlPopupContainer.ResumeLayout(false);
            this.pnlPopupBody.ResumeLayout(false);
            this.tlpPopupBody.ResumeLayout(false);
            this.pnlLeftPopup.ResumeLayout(false);
            this.wrapKodeAkun.ResumeLayout(false);
            this.wrapKodeAkun.PerformLayout();
            this.pnlBorderKodeAkun.ResumeLayout(false);
            this.pnlBorderKodeAkun.PerformLayout();
            this.wrapTipeAkun.ResumeLayout(false);
            this.wrapTipeAkun.PerformLayout();
            this.pnlBorderTipeAkun.ResumeLayout(false);
            this.wrapSaldoNormal.ResumeLayout(false);
            this.wrapSaldoNormal.PerformLayout();
            this.pnlBorderSaldoNormal.ResumeLayout(false);
            this.pnlBorderSaldoNormal.PerformLayout();
            this.wrapKeterangan.ResumeLayout(false);
            this.wrapKeterangan.PerformLayout();
            this.pnlBorderKeterangan.ResumeLayout(false);
            this.pnlBorderKeterangan.PerformLayout();
            this.pnlRightPopup.ResumeLayout(false);
            this.wrapNamaAkun.ResumeLayout(false);
            this.wrapNamaAkun.PerformLayout();
            this.pnlBorderNamaAkun.ResumeLayout(false);
            this.pnlBorderNamaAkun.PerformLayout();
            this.wrapParent.ResumeLayout(false);
            this.wrapParent.PerformLayout();
            this.pnlBorderParent.ResumeLayout(false);
            this.wrapPosLaporan.ResumeLayout(false);
            this.wrapPosLaporan.PerformLayout();
            this.pnlBorderPosLaporan.ResumeLayout(false);
            this.pnlBorderPosLaporan.PerformLayout();
            this.wrapCheckboxes.ResumeLayout(false);
            this.wrapCheckboxes.PerformLayout();
            this.pnlPopupFooter.ResumeLayout(false);
            this.tlpFooterButtons.ResumeLayout(false);
            this.pnlPopupHeader.ResumeLayout(false);
            this.pnlGridContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.pnlGridFooter.ResumeLayout(false);
            this.pnlPagingControls.ResumeLayout(false);
            this.pnlPagingControls.PerformLayout();
            this.tableLayoutPanelHeader.ResumeLayout(false);
            this.pnlWrapCariHeader.ResumeLayout(false);
            this.pnlBorderCariHeader.ResumeLayout(false);
            this.pnlBorderCariHeader.PerformLayout();
            this.pnlButtonWrapper.ResumeLayout(false);
            this.tlpButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
