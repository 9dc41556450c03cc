/*
 * Maintains opening-balance documents for chart-of-account entries: a searchable, paged list of
 * posted documents, and an editor whose grid holds one debit/credit line per account. The list
 * loads every matching SaldoCOA header into dtLengkap once per search or resize, and pages are
 * sliced from that cached table using pageSize and currentPage. Posting runs in one PostgreSQL
 * transaction. It undoes any earlier posting under the same document number, rewrites the header
 * and detail rows, adds each line's normal-side amount to the COA balances and writes matching
 * BukuBesar rows. Deleting undoes the same balances and removes those rows. Lines can be typed, or
 * filled from an Excel workbook in the layout the template download produces, and isViewMode, set
 * through AturModeInput, switches the editor between editable and read-only.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using GalsaNo.Helpers;
using MaterialSkin.Controls;
using Npgsql;

namespace GalsaNo
{
    /// <summary>
    /// The form shows one of two full-size panels at a time inside pnlMain: pnlRiwayat for the
    /// document list and pnlInput for the editor. The button handlers switch between them by
    /// toggling Visible.
    /// </summary>
    public class Frm_SaldoCOA : MaterialForm
    {
        /// <summary>
        /// True while a posted document is opened with the Lihat button. The detail grid's painter
        /// and its value-change handler read this flag, so it must be set through AturModeInput
        /// before rows are loaded.
        /// </summary>
        private bool isViewMode = false;
        private Timer searchTimer;
        /// <summary>
        /// Holds the number of the document opened for viewing and is cleared for a new document.
        /// Posting takes its number from txtNoBukti, not from this field.
        /// </summary>
        private string editNoBukti = "";
        /// <summary>
        /// The row count of dtLengkap after the current search filter. TampilkanHalaman and the
        /// paging buttons derive the last page number from it.
        /// </summary>
        private int totalRecords = 0;
        /// <summary>
        /// The page number starts at 1. TampilkanHalaman clamps it into 1..maxPage, so a stale
        /// value left over from an earlier, longer result set is corrected on the next display.
        /// </summary>
        private int currentPage = 1;
        /// <summary>
        /// Starts at 15 rows and is replaced by HitungUkuranPaginasi once the grid has a real
        /// height.
        /// </summary>
        private int pageSize = 15;
        /// <summary>
        /// The full filtered result of the last successful LoadRiwayat. Pages are cut from it
        /// without another query. It stays null until a load succeeds, and the SizeChanged handler
        /// checks for that.
        /// </summary>
        private DataTable dtLengkap;

        /// <summary>
        /// Owns the components created with it, such as the tooltip, and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Panel pnlMain;
        private Panel pnlRiwayat;
        private Panel pnlInput;
        private Panel pnlInputTop;
        private Panel pnlInputHeader;
        private Panel pnlFooter;
        private TableLayoutPanel pnlRiwayatHeader;
        private Panel pnlButtonWrapper;
        private MaterialCard cardRiwayat;
        private MaterialCard cardInput;
        private Label lblTitleRiwayat;
        private Label lblTitleInput;
        private Label lblTgl;
        private Label lblGrandTotal;
        private Label lblDari;
        private Label lblHalaman;
        private Label lblPaginationInfo;
        private DateTimePicker dtpTanggal;
        private DateTimePicker dtpGridED;
        private TextBox txtHalaman;
        private Button btnNext;
        private Button btnPrev;
        private Panel pnlPagingControls;
        private Panel pnlGridFooter;
        private MaterialButton btnTambahDoc;
        private MaterialButton btnKembali;
        private MaterialButton btnBatal;
        private MaterialButton btnSimpan;
        private MaterialButton btnDownloadTemplate;
        private MaterialButton btnImportExcel;
        private DataGridView dgvRiwayat;
        private DataGridView dgvDetail;
        private ToolTip toolTipHint;
        private MaterialProgressBar progressBarSave;
        private Panel pnlWrapCari;
        private Panel pnlBorderCari;
        private TextBox txtCari;
        private Panel pnlWrapNoBukti;
        private Panel pnlBorderNoBukti;
        private TextBox txtNoBukti;
        private Label lblNoBuktiHint;
        private Panel pnlWrapKeterangan;
        private Panel pnlBorderKeterangan;
        private TextBox txtKeterangan;
        private Label lblKeteranganHint;

        /// <summary>
        /// InitializeComponent must run first, because every handler wired below refers to controls
        /// that it creates.
        /// </summary>
        public Frm_SaldoCOA()
        {
            InitializeComponent();

            // One shared bold 18-point font. The two FontChanged handlers put it back whenever
            // something assigns a font of another size or style. Assigning it raises FontChanged
            // again, but the check then passes, so the handlers do not loop.
            System.Drawing.Font fontJudulTetap = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold);
            lblTitleRiwayat.Font = fontJudulTetap;
            lblTitleRiwayat.FontChanged += (s, e) => { if (lblTitleRiwayat.Font.Size != 18F || lblTitleRiwayat.Font.Style != System.Drawing.FontStyle.Bold) lblTitleRiwayat.Font = fontJudulTetap; };
            lblTitleInput.Font = fontJudulTetap;
            lblTitleInput.FontChanged += (s, e) => { if (lblTitleInput.Font.Size != 18F || lblTitleInput.Font.Style != System.Drawing.FontStyle.Bold) lblTitleInput.Font = fontJudulTetap; };
            // Removes MaterialForm's status and action bar, so the panels fill the whole client
            // area.
            this.FormStyle = MaterialForm.FormStyles.StatusAndActionBar_None;
            this.Padding = new System.Windows.Forms.Padding(0);
            // The header colours, title icons and button types are reapplied on show, activate,
            // deactivate and resize. KunciWarnaHeader is therefore written to run many times, and
            // it disposes each previous title image.
            this.VisibleChanged += (s, e) => { if (this.Visible) KunciWarnaHeader(); };
            this.Activated += (s, e) => KunciWarnaHeader();
            this.Deactivate += (s, e) => KunciWarnaHeader();
            // On resize, the rows per page are recomputed from the new grid height. The list is
            // reloaded only after a first load has filled dtLengkap.
            this.SizeChanged += (s, e) => { HitungUkuranPaginasi(); if (dtLengkap != null) LoadRiwayat(); KunciWarnaHeader(); };

            // Grid setup and the first list load wait for Load rather than the constructor, so the
            // grids have their final layout when their columns are built.
            this.Load += new EventHandler(Frm_SaldoCOA_Load);
            // Next moves within the cached dtLengkap without a new query. Example: 30 records at
            // 12 per page give maxPage ceil(30/12) = 3, so Next stops on page 3.
            btnNext.Click += (s, e) => { int maxPage = (int)Math.Ceiling((double)totalRecords / pageSize); if (currentPage < maxPage) { currentPage++; TampilkanHalaman(currentPage); } };
            // Prev stops at page 1 and also shows the page from the cached table.
            btnPrev.Click += (s, e) => { if (currentPage > 1) { currentPage--; TampilkanHalaman(currentPage); } };
            // Enter in the page box accepts only an integer in 1..maxPage and then requeries
            // through LoadRiwayat. Any other number puts the current page back into the box. Text
            // that is not a number is left as typed and changes nothing.
            txtHalaman.KeyDown += (s, e) => { if (e.KeyCode == System.Windows.Forms.Keys.Enter) { if (int.TryParse(txtHalaman.Text, out int page)) { int maxPage = (int)Math.Ceiling((double)totalRecords / pageSize); if (page >= 1 && page <= maxPage) { currentPage = page; LoadRiwayat(); } else txtHalaman.Text = currentPage.ToString(); } } };
            // The list is requeried on every text change. The placeholder assignment below and the
            // focus handlers that swap it in and out also raise this event, and LoadRiwayat treats
            // the placeholder text as an empty filter.
            txtCari.TextChanged += (s, e) => LoadRiwayat();

            // --- PLACEHOLDER PENCARIAN TEXTBOX TEXT-ONLY ---
            txtCari.Text = "🔍 Cari Nomor Bukti / Keterangan...";
            // Grey text marks the placeholder state. The focus handlers below switch between the
            // placeholder and real input by comparing the exact placeholder string, so these three
            // copies of it must stay identical to the one in LoadRiwayat.
            txtCari.ForeColor = System.Drawing.Color.Gray;

            // On focus, the placeholder is cleared and the colour is set to the normal text
            // colour. Text that is not the placeholder, meaning real search text, is left
            // untouched.
            txtCari.GotFocus += (s, e) =>
            {
                if (txtCari.Text == "🔍 Cari Nomor Bukti / Keterangan...")
                {
                    txtCari.Text = "";
                    txtCari.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
                }
            };

            // On leaving the box empty or with only whitespace, the placeholder comes back. That
            // change raises TextChanged, which reloads the list unfiltered.
            txtCari.LostFocus += (s, e) =>
            {
                if (string.IsNullOrWhiteSpace(txtCari.Text))
                {
                    txtCari.Text = "🔍 Cari Nomor Bukti / Keterangan...";
                    txtCari.ForeColor = System.Drawing.Color.Gray;
                }
            };

            // Kembali and Batal share one handler, so both return to the list and reload it.
            // Posting also returns to the list by clicking Kembali in code.
            btnTambahDoc.Click += new EventHandler(BtnTambahDoc_Click);
            btnKembali.Click += new EventHandler(BtnBatal_Click);
            btnBatal.Click += new EventHandler(BtnBatal_Click);
            btnSimpan.Click += new EventHandler(BtnSimpan_Click);

            // CellValueChanged drives the rule that a line is either debit or credit, and it
            // refreshes the total label.
            dgvDetail.CellValueChanged += new DataGridViewCellEventHandler(DgvDetail_CellValueChanged);
            // A dirty cell is committed at once, so CellValueChanged, and with it the debit/credit
            // swap and the total refresh, runs without waiting for the user to leave the cell.
            dgvDetail.CurrentCellDirtyStateChanged += (s, e) => { if (dgvDetail.IsCurrentCellDirty) dgvDetail.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            // Attaches or detaches the digit-only key filter each time a cell editor is shown.
            dgvDetail.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(dgvDetail_EditingControlShowing);
            btnDownloadTemplate.Click += new EventHandler(BtnDownloadTemplate_Click);
            btnImportExcel.Click += new EventHandler(BtnImportExcel_Click);
        }

        /// <summary>
        /// Draws a rounded border around each wrapped text box in place of the box's own border.
        /// The border thickens and turns blue while the inner TextBox has focus.
        /// </summary>
        private void SetupModernPanels()
        {
            // The three wrapper panels are expected to each contain one TextBox. A panel without
            // one gets no custom painting.
            System.Windows.Forms.Panel[] borderPanels = { pnlBorderCari, pnlBorderNoBukti, pnlBorderKeterangan };

            foreach (System.Windows.Forms.Panel pnl in borderPanels)
            {
                // The first TextBox child decides the focus state that the painter reads. The
                // lambdas below capture pnl and txt per iteration.
                System.Windows.Forms.TextBox txt = pnl.Controls.OfType<System.Windows.Forms.TextBox>().FirstOrDefault();
                if (txt != null)
                {
                    // Menggambar border panel input sendiri
                    pnl.Paint += (s, e) =>
                    {
                        // The whole panel is cleared to white before the outline is drawn, so the
                        // old 1px or 2px border never shows through after a focus change.
                        e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        e.Graphics.Clear(System.Drawing.Color.White);

                        // With focus, the border is 2px blue. Without focus, it is 1px light grey.
                        System.Drawing.Color borderColor = txt.Focused ? System.Drawing.Color.FromArgb(41, 128, 185) : System.Drawing.Color.FromArgb(204, 204, 204);
                        int borderW = txt.Focused ? 2 : 1;

                        using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
                        {
                            int radius = 8;
                            // The rectangle is inset by 1px and shrunk by 4px, so a 2px pen stays
                            // inside the panel. Example: a 250x40 panel gives a path from (1,1) to
                            // (247,37).
                            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(1, 1, pnl.Width - 4, pnl.Height - 4);
                            path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                            path.AddArc(rect.Right - radius, rect.Y, radius, radius, 270, 90);
                            path.AddArc(rect.Right - radius, rect.Bottom - radius, radius, radius, 0, 90);
                            path.AddArc(rect.X, rect.Bottom - radius, radius, radius, 90, 90);
                            path.CloseFigure();

                            using (System.Drawing.Pen pen = new System.Drawing.Pen(borderColor, borderW))
                            {
                                e.Graphics.DrawPath(pen, path);
                            }
                        }
                    };

                    // Refresh border setiap kali kondisi fokus berubah
                    txt.GotFocus += (s, e) => pnl.Invalidate();
                    // Focus changes do not repaint the parent by themselves, so both events
                    // invalidate the panel to switch the border style.
                    txt.LostFocus += (s, e) => pnl.Invalidate();

                    // A click on the padding around the text box moves focus into it.
                    pnl.Click += (s, e) => txt.Focus();
                }
            }
        }
        /// <summary>
        /// Posts the document shown in the editor. It validates the number and the debit/credit
        /// balance, then writes everything in one transaction so COA balances, detail rows and
        /// ledger rows change together or not at all.
        /// </summary>
        private void BtnSimpan_Click(object sender, EventArgs e)
        {
            // Any value still being edited is pushed into its cell first, so the totals below
            // include the last keystrokes.
            if (dgvDetail.IsCurrentCellInEditMode) dgvDetail.EndEdit();
            if (string.IsNullOrWhiteSpace(txtNoBukti.Text)) { MessageBox.Show("Nomor Bukti wajib diisi!"); return; }

            // The totals are summed from the grid, not from the label, through the same
            // CleanToDouble parsing the cells use. Example: a debit line of 1,000,000 and a credit
            // line of 1,000,000 pass. A document with every line at 0 is refused even though its
            // totals match.
            double totalDebet = 0, totalKredit = 0;
            foreach (DataGridViewRow row in dgvDetail.Rows)
            {
                totalDebet += CleanToDouble(row.Cells["DEBET"].Value?.ToString());
                totalKredit += CleanToDouble(row.Cells["KREDIT"].Value?.ToString());
            }

            // Keamanan Level Keuangan: Wajib Balance (Keseimbangan Debet & Kredit)
            if (totalDebet != totalKredit || totalDebet == 0)
            {
                MessageBox.Show("Transaksi gagal disimpan!\nTotal Debet dan Total Kredit wajib seimbang (balance) dan tidak boleh 0.", "Keseimbangan Akun Gagal", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // The trimmed number is the key for every delete, reversal and insert below. An
            // existing document with the same number is replaced, not duplicated.
            string targetBukti = txtNoBukti.Text.Trim();
            using (NpgsqlConnection conn = DatabaseHelper.CreateConnection())
            {
                // The helper may hand back an already open connection, so it is opened only when
                // closed.
                if (conn.State == ConnectionState.Closed) conn.Open();
                // Every command below runs in this transaction. An exception in any step rolls
                // back the reversal, the deletions and the partial inserts together.
                using (NpgsqlTransaction tx = conn.BeginTransaction())
                {
                    try
                    {
                        using (NpgsqlCommand cmdCheck = new NpgsqlCommand(@"
                            CREATE TABLE IF NOT EXISTS SaldoCOA (NoBukti VARCHAR(100) PRIMARY KEY, Tanggal TIMESTAMP, Keterangan TEXT, TotalDebet NUMERIC, TotalKredit NUMERIC);
                            CREATE TABLE IF NOT EXISTS SaldoCOADetail (SADetailID SERIAL PRIMARY KEY, NoBukti VARCHAR(100), Kode_Akun VARCHAR(50), Debet NUMERIC, Kredit NUMERIC);", conn, tx))
                        { cmdCheck.ExecuteNonQuery(); }

                        // Deleting by NoBukti before inserting turns reposting the same number
                        // into a replace rather than a primary-key clash. Any amount posted earlier
                        // under this number is first subtracted from Saldo_Awal and Saldo_Current.
                        using (NpgsqlCommand cmdRev = new NpgsqlCommand(@"
                            UPDATE COA SET Saldo_Awal = COA.Saldo_Awal - r.val, Saldo_Current = COA.Saldo_Current - r.val
                            FROM (SELECT d.Kode_Akun, SUM(CASE WHEN UPPER(c.Saldo_Normal) IN ('DB', 'DEBET') THEN d.Debet - d.Kredit ELSE d.Kredit - d.Debet END) AS val
                                  FROM SaldoCOADetail d JOIN COA c ON c.Kode_Akun = d.Kode_Akun WHERE d.NoBukti = @no GROUP BY d.Kode_Akun) r
                            WHERE COA.Kode_Akun = r.Kode_Akun", conn, tx))
                        { cmdRev.Parameters.AddWithValue("@no", targetBukti); cmdRev.ExecuteNonQuery(); }

                        // The delete must come after the reversal above, because the reversal
                        // reads the detail rows it removes in order to know what to subtract.
                        using (NpgsqlCommand cmdDel = new NpgsqlCommand("DELETE FROM SaldoCOADetail WHERE NoBukti = @no; DELETE FROM SaldoCOA WHERE NoBukti = @no;", conn, tx))
                        { cmdDel.Parameters.AddWithValue("@no", targetBukti); cmdDel.ExecuteNonQuery(); }

                        // The header stores both totals. They are equal at this point because of
                        // the balance check, and the list later shows TotalDebet as the document's
                        // value.
                        using (NpgsqlCommand cmdHeader = new NpgsqlCommand("INSERT INTO SaldoCOA (NoBukti, Tanggal, Keterangan, TotalDebet, TotalKredit) VALUES (@no, @tgl, @ket, @td, @tk)", conn, tx))
                        {
                            cmdHeader.Parameters.AddWithValue("@no", targetBukti);
                            cmdHeader.Parameters.AddWithValue("@tgl", dtpTanggal.Value);
                            cmdHeader.Parameters.AddWithValue("@ket", txtKeterangan.Text.Trim());
                            cmdHeader.Parameters.AddWithValue("@td", totalDebet);
                            cmdHeader.Parameters.AddWithValue("@tk", totalKredit);
                            cmdHeader.ExecuteNonQuery();
                        }

                        // Old ledger rows under this number are removed before the loop adds new
                        // ones, so reposting a number leaves one set of BukuBesar rows.
                        using (NpgsqlCommand cmdClearLedger = new NpgsqlCommand("DELETE FROM BukuBesar WHERE NoBukti = @no", conn, tx))
                        {
                            cmdClearLedger.Parameters.AddWithValue("@no", targetBukti);
                            cmdClearLedger.ExecuteNonQuery();
                        }

                        // Only lines with a non-zero side are stored. Each stored line produces a
                        // detail row, a COA balance change and one ledger row.
                        foreach (DataGridViewRow row in dgvDetail.Rows)
                        {
                            string kodeAkun = row.Cells["KODE_AKUN"].Value.ToString();
                            double db = CleanToDouble(row.Cells["DEBET"].Value?.ToString());
                            double kr = CleanToDouble(row.Cells["KREDIT"].Value?.ToString());
                            // A line with both sides at 0 writes nothing and leaves its account
                            // untouched.
                            if (db != 0 || kr != 0)
                            {
                                using (NpgsqlCommand cmdDet = new NpgsqlCommand("INSERT INTO SaldoCOADetail (NoBukti, Kode_Akun, Debet, Kredit) VALUES (@no, @kode, @db, @kr)", conn, tx))
                                {
                                    cmdDet.Parameters.AddWithValue("@no", targetBukti);
                                    cmdDet.Parameters.AddWithValue("@kode", kodeAkun);
                                    cmdDet.Parameters.AddWithValue("@db", db);
                                    cmdDet.Parameters.AddWithValue("@kr", kr);
                                    cmdDet.ExecuteNonQuery();
                                }

                                // If the account is missing from COA, ExecuteScalar returns null
                                // and the line is treated as debit-normal. A SQL NULL Saldo_Normal
                                // arrives as DBNull, whose text is empty, so it takes the
                                // credit-normal branch.
                                string normalSaldo = "DB";
                                using (NpgsqlCommand cmdNormal = new NpgsqlCommand("SELECT Saldo_Normal FROM COA WHERE Kode_Akun = @kode", conn, tx))
                                {
                                    cmdNormal.Parameters.AddWithValue("@kode", kodeAkun);
                                    object hasil = cmdNormal.ExecuteScalar();
                                    if (hasil != null) normalSaldo = hasil.ToString().ToUpper();
                                }

                                // The signed amount uses the same rule as the SQL CASE in the
                                // reversal queries, with DB or DEBET case-insensitive. Because of
                                // that, a later reversal cancels this amount exactly. Example: a
                                // credit-normal account with debit 0 and credit 500,000 gets
                                // +500,000, and a debit-normal account with debit 200,000 and
                                // credit 0 gets +200,000.
                                double saldoEfektif = 0;
                                if (normalSaldo == "DB" || normalSaldo == "DEBET") saldoEfektif = (db - kr);
                                else saldoEfektif = (kr - db);

                                // Opening and current balance move by the same amount, so both
                                // keep the difference they had before posting.
                                using (NpgsqlCommand cmdC = new NpgsqlCommand("UPDATE COA SET Saldo_Awal = Saldo_Awal + @val, Saldo_Current = Saldo_Current + @val WHERE Kode_Akun = @kode", conn, tx))
                                { cmdC.Parameters.AddWithValue("@val", saldoEfektif); cmdC.Parameters.AddWithValue("@kode", kodeAkun); cmdC.ExecuteNonQuery(); }

                                // The ledger row keeps the raw debit and credit, not the signed
                                // amount. Its description prefixes the document note.
                                using (NpgsqlCommand cmdL = new NpgsqlCommand("INSERT INTO BukuBesar (Tanggal, NoBukti, Kode_Akun, Debit, Kredit, Keterangan) VALUES (@tgl, @no, @kode, @deb, @kre, @ket)", conn, tx))
                                {
                                    cmdL.Parameters.AddWithValue("@tgl", dtpTanggal.Value);
                                    cmdL.Parameters.AddWithValue("@no", targetBukti);
                                    cmdL.Parameters.AddWithValue("@kode", kodeAkun);
                                    cmdL.Parameters.AddWithValue("@deb", db);
                                    cmdL.Parameters.AddWithValue("@kre", kr);
                                    cmdL.Parameters.AddWithValue("@ket", "Saldo Awal COA: " + txtKeterangan.Text.Trim());
                                    cmdL.ExecuteNonQuery();
                                }
                            }
                        }
                        // The log entry and messages come only after a successful commit, so a
                        // failed posting is never logged.
                        tx.Commit();
                        DatabaseHelper.CatatLog("POSTING", "SALDO COA", $"Memposting Saldo Awal COA Global [{targetBukti}] senilai Rp {totalDebet:N0}");
                        // Clicking Kembali runs BtnBatal_Click, which shows the list and reloads
                        // it so the new document appears.
                        MessageBox.Show("Saldo Awal COA berhasil diposting dan dikunci ke Buku Besar!", "Sukses Final"); btnKembali.PerformClick();
                    }
                    catch (Exception ex) { tx.Rollback(); MessageBox.Show(ex.Message); }
                }
            }
        }

        /// <summary>
        /// Order matters here: the grids must get their columns before LoadRiwayat, because
        /// TampilkanHalaman adds rows by column position.
        /// </summary>
        private void Frm_SaldoCOA_Load(object sender, EventArgs e)
        {
            SetupModernPanels();
            SetupGridRiwayat();
            SetupGridDetail();
            LoadRiwayat();
            KunciWarnaHeader();
        }

        // --- FUNGSI KUNCI STATIS AGAR LAYOUT TIDAK BERGESER ---
        public void KunciWarnaHeader()
        {
            // The shared light grey background for the form and panels. The cards, grids and input
            // borders are set to white on top of it.
            System.Drawing.Color coraGlobal = System.Drawing.Color.FromArgb(243, 244, 246);

            // Pastikan warna dasar transparan/putih tanpa merusak posisi layout
            this.BackColor = coraGlobal;
            pnlMain.BackColor = coraGlobal;
            pnlRiwayat.BackColor = coraGlobal;
            pnlInput.BackColor = coraGlobal;
            // Cards and grids are forced back to white each time, because the same method runs on
            // every activation and resize.
            cardRiwayat.BackColor = System.Drawing.Color.White;
            cardInput.BackColor = System.Drawing.Color.White;
            dgvRiwayat.BackgroundColor = System.Drawing.Color.White;
            dgvDetail.BackgroundColor = System.Drawing.Color.White;
            // The footer under the detail grid gets a slightly different grey from the page
            // background.
            pnlFooter.BackColor = System.Drawing.Color.FromArgb(248, 249, 250);

            // WARNA SWAP PANEL PENCARIAN & BORDER INPUT TEKS
            pnlWrapCari.BackColor = coraGlobal;
            // The search border panel stays white so the rounded border painted by
            // SetupModernPanels sits on a white field.
            pnlBorderCari.BackColor = System.Drawing.Color.White;

            pnlBorderNoBukti.BackColor = System.Drawing.Color.White;
            pnlBorderKeterangan.BackColor = System.Drawing.Color.White;

            // Set ikon judul secara statis tanpa teks bayangan tumpang tindih
            lblTitleRiwayat.BackColor = System.Drawing.Color.Transparent;
            // The leading spaces leave room for the 48x48 icon drawn at the left edge. The text
            // and image are both aligned MiddleLeft and would overlap without them.
            lblTitleRiwayat.Text = "         Riwayat Saldo COA";
            lblTitleRiwayat.Font = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold);
            lblTitleRiwayat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblTitleRiwayat.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;

            lblTitleInput.BackColor = System.Drawing.Color.Transparent;
            lblTitleInput.Text = "         Input Saldo COA";
            lblTitleInput.Font = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold);
            lblTitleInput.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblTitleInput.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;

            try
            {
                // Icons are read from an Icons folder beside the executable. If a file is missing,
                // that title keeps whatever image it already had.
                string pathIcon = System.IO.Path.Combine(Application.StartupPath, "Icons");
                string iconRiwayat = System.IO.Path.Combine(pathIcon, "icon_saldocoa.png");
                if (System.IO.File.Exists(iconRiwayat))
                    using (System.Drawing.Image sumberIcon = System.Drawing.Image.FromFile(iconRiwayat))
                    {
                        // The new image is a resized copy made while the file is open. The using
                        // block can then release the file, and the previous copy is disposed after
                        // the swap, so repeated calls do not pile up bitmaps.
                        System.Drawing.Image iconLama = lblTitleRiwayat.Image;
                        lblTitleRiwayat.Image = new System.Drawing.Bitmap(sumberIcon, new System.Drawing.Size(48, 48));
                        if (iconLama != null) iconLama.Dispose();
                    }

                string iconInput = System.IO.Path.Combine(pathIcon, "icon_settingakunkas.png");
                if (System.IO.File.Exists(iconInput))
                    using (System.Drawing.Image sumberIcon = System.Drawing.Image.FromFile(iconInput))
                    {
                        System.Drawing.Image iconLama = lblTitleInput.Image;
                        lblTitleInput.Image = new System.Drawing.Bitmap(sumberIcon, new System.Drawing.Size(48, 48));
                        if (iconLama != null) iconLama.Dispose();
                    }
            }
            catch { }

            // The MaterialSkin button types are set again here, together with the colours, each
            // time the method runs.
            btnTambahDoc.Type = MaterialButton.MaterialButtonType.Contained;
            btnSimpan.Type = MaterialButton.MaterialButtonType.Contained;
            btnBatal.Type = MaterialButton.MaterialButtonType.Outlined;
            btnKembali.Type = MaterialButton.MaterialButtonType.Outlined;
        }

        /// <summary>
        /// Builds the list grid's six columns, in this fixed order: number, date, note, total, view
        /// and delete. TampilkanHalaman fills the first four by position, and the click handler
        /// finds the last two by name.
        /// </summary>
        private void SetupGridRiwayat()
        {
            // Clearing first keeps the column set from doubling if setup runs again.
            dgvRiwayat.Columns.Clear();
            dgvRiwayat.AutoGenerateColumns = false;
            dgvRiwayat.AllowUserToAddRows = false;
            dgvRiwayat.ReadOnly = true;
            dgvRiwayat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            dgvRiwayat.BackgroundColor = System.Drawing.Color.White;
            // Built-in header styles are turned off so the dark header colours below actually
            // show.
            dgvRiwayat.EnableHeadersVisualStyles = false;

            // Sembunyikan header baris kiri
            dgvRiwayat.RowHeadersVisible = false;

            // Header gelap & tinggi baris tetap
            dgvRiwayat.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(44, 51, 56);
            dgvRiwayat.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.White;
            dgvRiwayat.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            // A fixed 45px header and 42px rows are what HitungUkuranPaginasi relies on to work
            // out how many rows fit on one page.
            dgvRiwayat.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvRiwayat.ColumnHeadersHeight = 45;
            dgvRiwayat.RowTemplate.Height = 42;

            dgvRiwayat.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvRiwayat.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;

            dgvRiwayat.AlternatingRowsDefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            dgvRiwayat.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(230, 240, 250);
            dgvRiwayat.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            dgvRiwayat.DefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 10F);

            dgvRiwayat.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // 1. Kolom Nomor Bukti
            dgvRiwayat.Columns.Add("NoBukti", "Nomor Bukti"); dgvRiwayat.Columns[0].Width = 160;

            // 2. Kolom Tanggal
            dgvRiwayat.Columns.Add("Tanggal", "Tanggal Input"); dgvRiwayat.Columns[1].Width = 150;

            // 3. Kolom Keterangan (Dinamis Mengisi Sisa Layar Grid)
            dgvRiwayat.Columns.Add("Keterangan", "Keterangan Catatan"); dgvRiwayat.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            // 4. Kolom Saldo
            dgvRiwayat.Columns.Add("TotalBalance", "Total Saldo Awal (Rp)"); dgvRiwayat.Columns[3].Width = 250;
            dgvRiwayat.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // 5. Tombol View Ikon
            DataGridViewButtonColumn btnLihat = new DataGridViewButtonColumn { Name = "LIHAT", HeaderText = "Lihat", Width = 65 };
            dgvRiwayat.Columns.Add(btnLihat);

            // 6. Tombol Hapus Ikon
            DataGridViewButtonColumn btnHapus = new DataGridViewButtonColumn { Name = "HAPUS", HeaderText = "Hapus", Width = 65 };
            dgvRiwayat.Columns.Add(btnHapus);

            // Custom painting replaces the default look for headers, the money column and the two
            // button columns. Other cells are drawn normally.
            dgvRiwayat.CellPainting += (s, e) =>
            {
                // Header cells get their normal background and text plus a thin translucent white
                // divider on the right. The last column has no divider.
                if (e.RowIndex == -1 && e.ColumnIndex >= 0)
                {
                    e.PaintBackground(e.CellBounds, true); e.PaintContent(e.CellBounds);
                    if (e.ColumnIndex < dgvRiwayat.Columns.Count - 1)
                    {
                        using (System.Drawing.Pen p = new System.Drawing.Pen(System.Drawing.Color.FromArgb(150, 255, 255, 255), 1))
                        { e.Graphics.DrawLine(p, e.CellBounds.Right - 1, e.CellBounds.Top + 10, e.CellBounds.Right - 1, e.CellBounds.Bottom - 10); }
                    }
                    // Handled stops the grid from painting the header again over the custom
                    // drawing.
                    e.Handled = true; return;
                }

                if (e.RowIndex >= 0)
                {
                    // The money cell draws "Rp" at the left and the grouped number at the right.
                    // If the value cannot be parsed as a number, only the background and border
                    // are drawn and the cell looks empty.
                    if (e.ColumnIndex == dgvRiwayat.Columns["TotalBalance"].Index && e.Value != null)
                    {
                        e.PaintBackground(e.CellBounds, true);
                        // The stored total is parsed in the culture it was written in and shown
                        // grouped with N0. For example, 1500000.00 is shown as 1,500,000.
                        if (double.TryParse(e.Value.ToString(), out double nomor))
                        {
                            System.Windows.Forms.TextRenderer.DrawText(e.Graphics, "Rp", e.CellStyle.Font, new System.Drawing.Rectangle(e.CellBounds.X + 6, e.CellBounds.Y, 30, e.CellBounds.Height), System.Drawing.Color.Black, System.Windows.Forms.TextFormatFlags.VerticalCenter);
                            System.Windows.Forms.TextRenderer.DrawText(e.Graphics, nomor.ToString("N0"), e.CellStyle.Font, new System.Drawing.Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 6, e.CellBounds.Height), System.Drawing.Color.Black, System.Windows.Forms.TextFormatFlags.Right | System.Windows.Forms.TextFormatFlags.VerticalCenter);
                        }
                        // Only the border is painted after the custom text, so the default content
                        // never draws over it.
                        e.Paint(e.CellBounds, System.Windows.Forms.DataGridViewPaintParts.Border); e.Handled = true;
                    }
                    else if (e.ColumnIndex == dgvRiwayat.Columns["LIHAT"].Index || e.ColumnIndex == dgvRiwayat.Columns["HAPUS"].Index)
                    {
                        e.PaintBackground(e.CellBounds, true);
                        // The pill is the cell inset by 8px at the sides and 9px at the top and
                        // bottom. Example: a 65x42 cell gives a 49x24 pill.
                        System.Drawing.Rectangle pillRect = new System.Drawing.Rectangle(e.CellBounds.X + 8, e.CellBounds.Y + 9, e.CellBounds.Width - 16, e.CellBounds.Height - 18);
                        System.Drawing.Color btnColor = (e.ColumnIndex == dgvRiwayat.Columns["LIHAT"].Index) ? System.Drawing.Color.FromArgb(52, 152, 219) : System.Drawing.Color.FromArgb(220, 53, 69);
                        string btnIcon = (e.ColumnIndex == dgvRiwayat.Columns["LIHAT"].Index) ? "🔍" : "🗑️";

                        using (System.Drawing.Drawing2D.GraphicsPath pathBtn = new System.Drawing.Drawing2D.GraphicsPath())
                        {
                            int radiusBtn = 4;
                            pathBtn.AddArc(pillRect.X, pillRect.Y, radiusBtn, radiusBtn, 180, 90);
                            pathBtn.AddArc(pillRect.Right - radiusBtn, pillRect.Y, radiusBtn, radiusBtn, 270, 90);
                            pathBtn.AddArc(pillRect.Right - radiusBtn, pillRect.Bottom - radiusBtn, radiusBtn, radiusBtn, 0, 90);
                            pathBtn.AddArc(pillRect.X, pillRect.Bottom - radiusBtn, radiusBtn, radiusBtn, 90, 90);
                            pathBtn.CloseFigure();
                            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                            using (System.Drawing.SolidBrush b = new System.Drawing.SolidBrush(btnColor))
                                e.Graphics.FillPath(b, pathBtn);
                        }
                        System.Windows.Forms.TextRenderer.DrawText(e.Graphics, btnIcon, new System.Drawing.Font("Segoe UI Emoji", 9F), pillRect, System.Drawing.Color.White, System.Windows.Forms.TextFormatFlags.HorizontalCenter | System.Windows.Forms.TextFormatFlags.VerticalCenter);
                        e.Paint(e.CellBounds, System.Windows.Forms.DataGridViewPaintParts.Border); e.Handled = true;
                    }
                }
            };
            // A click on the header row or on a plain data column is handled in
            // dgvRiwayat_CellClick.
            dgvRiwayat.CellClick += new DataGridViewCellEventHandler(dgvRiwayat_CellClick);
        }

        // --- LOGIKA PAGING BERDASARKAN TINGGI TABEL ---
        private void HitungUkuranPaginasi()
        {
            // The usable height is the grid minus its 45px header, divided into 42px rows.
            // Example: a 550px grid gives 505 / 42 = 12 rows per page.
            int gridHeight = dgvRiwayat.Height - dgvRiwayat.ColumnHeadersHeight;
            // At 42px or less, nothing fits, and pageSize keeps its previous value instead of
            // dropping to 0.
            if (gridHeight > 42) { pageSize = gridHeight / 42; if (pageSize < 1) pageSize = 1; }
        }

        /// <summary>
        /// Runs one query on a new connection and returns the rows as a table. The adapter opens
        /// and closes the connection itself.
        /// </summary>
        private DataTable AmbilData(string sql, params NpgsqlParameter[] parameters)
        {
            DataTable dt = new DataTable();
            using (NpgsqlConnection conn = DatabaseHelper.CreateConnection())
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, conn))
            {
                // Callers pass either an empty array or prebuilt parameters. Each NpgsqlParameter
                // object can belong to only one command, so callers create new ones per call.
                if (parameters != null) cmd.Parameters.AddRange(parameters);
                using (NpgsqlDataAdapter da = new NpgsqlDataAdapter(cmd)) da.Fill(dt);
            }
            return dt;
        }

        /// <summary>
        /// Requeries the document list with the current search text, caches the whole result in
        /// dtLengkap, and shows currentPage from it.
        /// </summary>
        private void LoadRiwayat()
        {
            string cari = txtCari.Text.Trim();
            // The placeholder text counts as no filter, so the full list loads while the box shows
            // the hint.
            if (cari == "🔍 Cari Nomor Bukti / Keterangan...") cari = "";

            // WHERE 1=1 lets the optional search condition start with AND whether or not it is
            // added.
            string q = "SELECT NoBukti, Tanggal, Keterangan, TotalDebet FROM SaldoCOA WHERE 1=1";
            NpgsqlParameter[] prm = new NpgsqlParameter[0];
            // The search text becomes one parameter wrapped in % wildcards and matched
            // case-insensitively by ILIKE against both number and note. Example: "sab" matches any
            // number that contains "SAB".
            if (!string.IsNullOrEmpty(cari)) { q += " AND (NoBukti ILIKE @cari OR Keterangan ILIKE @cari)"; prm = new[] { new NpgsqlParameter("@cari", "%" + cari + "%") }; }
            // The newest documents come first, so page 1 holds the latest postings.
            q += " ORDER BY Tanggal DESC";

            // Any query failure is swallowed, and the grid then keeps the previous dtLengkap page
            // on screen. currentPage is kept across searches and clamped by TampilkanHalaman.
            try { dtLengkap = AmbilData(q, prm); totalRecords = dtLengkap.Rows.Count; HitungUkuranPaginasi(); TampilkanHalaman(currentPage); } catch { }
        }

        /// <summary>
        /// Shows one page of the cached table. The requested page is clamped into range, and
        /// currentPage is written back so the paging buttons and page box agree with what is shown.
        /// </summary>
        private void TampilkanHalaman(int page)
        {
            // Rows are cleared before any early return, so an empty result also leaves an empty
            // grid.
            dgvRiwayat.Rows.Clear();
            // With no records, the labels read page 1 of 1 and showing 0, and paging has nothing
            // to step through.
            if (totalRecords == 0) { lblDari.Text = "dari 1"; txtHalaman.Text = "1"; lblPaginationInfo.Text = "Menampilkan 0 data"; return; }

            // Example: 30 records at 12 per page give maxPage 3. A request for page 5 becomes page
            // 3.
            int maxPage = (int)Math.Ceiling((double)totalRecords / pageSize);
            if (page > maxPage) page = maxPage;
            if (page < 1) page = 1; // Menjamin index tidak terjun ke angka minus
            currentPage = page;

            // startIndex is 0-based and endIndex is exclusive. Example: page 3 at 12 per page
            // gives 24..36, clipped to 24..30, and the label then reads 25-30 of 30.
            int startIndex = (page - 1) * pageSize;
            int endIndex = startIndex + pageSize;
            if (endIndex > totalRecords) endIndex = totalRecords;

            for (int i = startIndex; i < endIndex; i++)
            {
                DataRow r = dtLengkap.Rows[i];
                // The date is shown as day, short month and year. The raw total goes into the
                // fourth column, where the cell painter formats it.
                DateTime tgl = Convert.ToDateTime(r["Tanggal"]);
                dgvRiwayat.Rows.Add(r["NoBukti"], tgl.ToString("dd MMM yyyy"), r["Keterangan"], r["TotalDebet"]);
            }
            txtHalaman.Text = page.ToString(); lblDari.Text = "dari " + maxPage.ToString(); lblPaginationInfo.Text = $"Menampilkan {startIndex + 1}-{endIndex} dari {totalRecords} rilis saldo COA";
        }

        /// <summary>
        /// Builds the editor grid: three read-only account columns, then DEBET and KREDIT. All code
        /// in this form looks these up by name, so the names must not change.
        /// </summary>
        private void SetupGridDetail()
        {
            dgvDetail.Columns.Clear(); dgvDetail.AutoGenerateColumns = false; dgvDetail.AllowUserToAddRows = false;
            dgvDetail.BorderStyle = System.Windows.Forms.BorderStyle.None; dgvDetail.EnableHeadersVisualStyles = false;
            dgvDetail.RowHeadersVisible = false;

            dgvDetail.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(44, 51, 56);
            dgvDetail.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.White;
            dgvDetail.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("Segoe UI Semibold", 11F, System.Drawing.FontStyle.Bold);
            dgvDetail.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvDetail.ColumnHeadersHeight = 50; dgvDetail.RowTemplate.Height = 45;
            dgvDetail.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None; dgvDetail.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            dgvDetail.GridColor = System.Drawing.Color.FromArgb(230, 230, 230);
            dgvDetail.DefaultCellStyle.Font = new System.Drawing.Font("Segoe UI", 10F);
            dgvDetail.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(230, 240, 250);
            dgvDetail.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;
            // EditOnEnter opens an editor as soon as a cell is entered, so EditingControlShowing
            // and the digit filter apply right away.
            dgvDetail.EditMode = DataGridViewEditMode.EditOnEnter;

            // Account columns are read-only, so the only values a user can change are the two
            // amount columns.
            dgvDetail.Columns.Add("KODE_AKUN", "Kode Akun"); dgvDetail.Columns["KODE_AKUN"].ReadOnly = true; dgvDetail.Columns["KODE_AKUN"].Width = 110;
            dgvDetail.Columns.Add("NAMA_AKUN", "Nama Akun Rekening"); dgvDetail.Columns["NAMA_AKUN"].ReadOnly = true; dgvDetail.Columns["NAMA_AKUN"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvDetail.Columns.Add("TIPE_AKUN", "Klasifikasi Tipe"); dgvDetail.Columns["TIPE_AKUN"].ReadOnly = true; dgvDetail.Columns["TIPE_AKUN"].Width = 160;

            dgvDetail.Columns.Add("DEBET", "Debet (Rp)"); dgvDetail.Columns["DEBET"].Width = 140; dgvDetail.Columns["DEBET"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDetail.Columns.Add("KREDIT", "Kredit (Rp)"); dgvDetail.Columns["KREDIT"].Width = 140; dgvDetail.Columns["KREDIT"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // Only the two amount columns get custom parsing. The cell then stores a double
            // instead of the typed text.
            dgvDetail.CellParsing += (s, e) =>
            {
                if (e.ColumnIndex == dgvDetail.Columns["DEBET"].Index || e.ColumnIndex == dgvDetail.Columns["KREDIT"].Index)
                {
                    if (e.Value != null)
                    {
                        // A typed plain number is stored as it is; other text is reduced to its
                        // digits before it is stored. For example, "Rp 1.250.000" becomes 1250000.
                        e.Value = CleanToDouble(e.Value.ToString());
                        e.ParsingApplied = true;
                    }
                }
            };

            // Amount cells are drawn as "Rp" plus a grouped number. In edit mode they also get a
            // white boxed field so they read as inputs.
            dgvDetail.CellPainting += (s, e) =>
            {
                if (e.RowIndex == -1 && e.ColumnIndex >= 0)
                {
                    e.PaintBackground(e.CellBounds, true); e.PaintContent(e.CellBounds);
                    if (e.ColumnIndex < dgvDetail.Columns.Count - 1)
                    {
                        using (System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(100, 255, 255, 255), 1))
                        { e.Graphics.DrawLine(pen, e.CellBounds.Right - 1, e.CellBounds.Top + 12, e.CellBounds.Right - 1, e.CellBounds.Bottom - 12); }
                    }
                    e.Handled = true; return;
                }

                if (e.RowIndex >= 0)
                {
                    if (e.ColumnIndex == dgvDetail.Columns["DEBET"].Index || e.ColumnIndex == dgvDetail.Columns["KREDIT"].Index)
                    {
                        e.PaintBackground(e.CellBounds, true);
                        // The boxed field is left out in view mode, so amounts in a read-only
                        // document appear as plain text.
                        if (!isViewMode)
                        {
                            System.Drawing.Rectangle pillRect = new System.Drawing.Rectangle(e.CellBounds.X + 3, e.CellBounds.Y + 6, e.CellBounds.Width - 6, e.CellBounds.Height - 12);
                            using (System.Drawing.SolidBrush bgBrush = new System.Drawing.SolidBrush(System.Drawing.Color.White))
                            using (System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(200, 200, 200)))
                            { e.Graphics.FillRectangle(bgBrush, pillRect); e.Graphics.DrawRectangle(pen, pillRect); }
                        }

                        // A value that does not parse draws only the background and border, so the
                        // cell looks empty.
                        if (e.Value != null && double.TryParse(e.Value.ToString(), out double val))
                        {
                            // Selected rows use the selection text colour, which matches the row
                            // highlight.
                            System.Drawing.Color drawColor = (e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor;
                            System.Drawing.Rectangle rectRp = new System.Drawing.Rectangle(e.CellBounds.X + 2, e.CellBounds.Y, 25, e.CellBounds.Height);
                            System.Drawing.Rectangle rectValue = new System.Drawing.Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 4, e.CellBounds.Height);
                            System.Windows.Forms.TextRenderer.DrawText(e.Graphics, "Rp", e.CellStyle.Font, rectRp, drawColor, System.Windows.Forms.TextFormatFlags.VerticalCenter);
                            System.Windows.Forms.TextRenderer.DrawText(e.Graphics, val.ToString("N0"), e.CellStyle.Font, rectValue, drawColor, System.Windows.Forms.TextFormatFlags.Right | System.Windows.Forms.TextFormatFlags.VerticalCenter);
                        }
                        e.Paint(e.CellBounds, System.Windows.Forms.DataGridViewPaintParts.Border); e.Handled = true;
                    }
                }
            };
        }

        /// <summary>
        /// Switches the editor between editing a new document and viewing a posted one. isViewMode
        /// is set here, and the grid's painter and value handler depend on it.
        /// </summary>
        private void AturModeInput(bool readOnly)
        {
            isViewMode = readOnly; btnSimpan.Visible = !readOnly;
            txtNoBukti.Enabled = !readOnly; dtpTanggal.Enabled = !readOnly; txtKeterangan.Enabled = !readOnly;
            btnImportExcel.Enabled = !readOnly; btnDownloadTemplate.Enabled = !readOnly;
            // Both the grid and the amount columns are set read-only, so typing and commits cannot
            // reach the amount cells in view mode.
            dgvDetail.ReadOnly = readOnly;
            if (dgvDetail.Columns.Contains("DEBET")) dgvDetail.Columns["DEBET"].ReadOnly = readOnly;
            if (dgvDetail.Columns.Contains("KREDIT")) dgvDetail.Columns["KREDIT"].ReadOnly = readOnly;
        }

        /// <summary>
        /// A plain number in the current culture, as a numeric cell value's ToString() gives, is
        /// read as it is, sign and fraction included: -1500.5 stays -1500.5. Any other text keeps
        /// only its digit characters, so "Rp 1.250.000" becomes 1250000. Empty text, null, or text
        /// with no digits gives 0.
        /// </summary>
        private double CleanToDouble(string teks)
        {
            if (string.IsNullOrWhiteSpace(teks)) return 0;
            // NumberStyles.Float allows a sign, a decimal point and an exponent, but not group
            // separators. Text with separators in the current culture therefore falls through to
            // the digits-only path.
            if (double.TryParse(teks, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.CurrentCulture, out double v)) return v;
            string angkaMurni = new string(teks.Where(char.IsDigit).ToArray());
            return string.IsNullOrEmpty(angkaMurni) ? 0 : Convert.ToDouble(angkaMurni);
        }

        /// <summary>
        /// Only digits and control keys such as Backspace get through. A minus sign or decimal
        /// separator cannot be typed into an amount cell.
        /// </summary>
        private void Numeric_KeyPress(object sender, KeyPressEventArgs e) { if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) e.Handled = true; }

        private void DgvDetail_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // In view mode, the swap and the total refresh are skipped. Cell changes there come
            // only from code.
            if (isViewMode) return;
            if (e.RowIndex >= 0)
            {
                // An account line holds either debit or credit, not both. Entering a non-zero
                // value on one side sets the other side to 0. Setting that cell raises this event
                // again, but a zero does not trigger another swap.
                if (e.ColumnIndex == dgvDetail.Columns["DEBET"].Index && CleanToDouble(dgvDetail.Rows[e.RowIndex].Cells["DEBET"].Value?.ToString()) != 0)
                    dgvDetail.Rows[e.RowIndex].Cells["KREDIT"].Value = 0;
                else if (e.ColumnIndex == dgvDetail.Columns["KREDIT"].Index && CleanToDouble(dgvDetail.Rows[e.RowIndex].Cells["KREDIT"].Value?.ToString()) != 0)
                    dgvDetail.Rows[e.RowIndex].Cells["DEBET"].Value = 0;
                // The total is recomputed after every committed change, including the swap this
                // handler makes.
                HitungUlangTotal();
            }
        }

        /// <summary>
        /// Runs each time an editor appears. The grid may reuse the same TextBox for different
        /// cells, so the filter is removed first and attached again only for amount columns.
        /// </summary>
        private void dgvDetail_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Removing the handler before adding it keeps it attached at most once, and it also
            // takes it off again when the same editor is reused for a non-amount column.
            e.Control.KeyPress -= new KeyPressEventHandler(Numeric_KeyPress);
            if (dgvDetail.CurrentCell != null)
            {
                if (dgvDetail.CurrentCell.ColumnIndex == dgvDetail.Columns["DEBET"].Index || dgvDetail.CurrentCell.ColumnIndex == dgvDetail.Columns["KREDIT"].Index)
                {
                    if (e.Control is TextBox txt)
                    {
                        txt.KeyPress += new KeyPressEventHandler(Numeric_KeyPress);
                        // Reformats the value being edited as a plain number, so the user never
                        // edits grouped text such as "1,500".
                        txt.Text = CleanToDouble(txt.Text).ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes the debit and credit totals from every row and shows them with a balance
        /// marker. This is display only; BtnSimpan_Click repeats the sum and enforces the rule
        /// itself.
        /// </summary>
        private void HitungUlangTotal()
        {
            double totalD = 0, totalK = 0;
            foreach (DataGridViewRow row in dgvDetail.Rows)
            {
                totalD += CleanToDouble(row.Cells["DEBET"].Value?.ToString());
                totalK += CleanToDouble(row.Cells["KREDIT"].Value?.ToString());
            }

            // The balance test is exact equality. All-zero totals show as balanced here, while
            // posting still refuses them.
            string statusIndikator = (totalD == totalK) ? " (SEIMBANG)" : " ⚠️ (TIDAK SEIMBANG)";
            lblGrandTotal.Text = $"Total Saldo: Debet Rp {totalD:N0}  |  Kredit Rp {totalK:N0}{statusIndikator}";
            lblGrandTotal.ForeColor = (totalD == totalK) ? System.Drawing.Color.FromArgb(46, 125, 50) : System.Drawing.Color.FromArgb(211, 47, 47);
        }

        /// <summary>
        /// Opens an empty editor with one zero line for each active, non-header account in code
        /// order. The document number is generated from the current time to the second.
        /// </summary>
        private void BtnTambahDoc_Click(object sender, EventArgs e)
        {
            // Two new documents started within the same second get the same number, and posting
            // the second one replaces the first because posting deletes by number.
            AturModeInput(false); editNoBukti = ""; txtNoBukti.Text = "SAB-" + DateTime.Now.ToString("yyMMddHHmmss"); txtKeterangan.Clear(); dtpTanggal.Value = DateTime.Now;
            // Rows are added below without firing CellValueChanged, so HitungUlangTotal is called
            // once at the end instead.
            dgvDetail.Rows.Clear();

            try
            {
                // If the account query fails, the error is swallowed and the editor opens with an
                // empty grid.
                DataTable dtCOA = DatabaseHelper.ExecuteQuery("SELECT Kode_Akun, Nama_Akun, Tipe_Akun FROM COA WHERE Is_Header = 0 AND Is_Active = 1 ORDER BY Kode_Akun ASC");
                foreach (DataRow r in dtCOA.Rows)
                {
                    dgvDetail.Rows.Add(r["Kode_Akun"], r["Nama_Akun"], r["Tipe_Akun"], 0, 0);
                }
            }
            catch { }

            // BringToFront keeps the editor above the list panel that shares pnlMain.
            HitungUlangTotal(); pnlRiwayat.Visible = false; pnlInput.Visible = true; pnlInput.BringToFront();
        }

        /// <summary>
        /// Discards the editor state without saving and reloads the list, so deletions or postings
        /// made meanwhile show up.
        /// </summary>
        private void BtnBatal_Click(object sender, EventArgs e) { pnlInput.Visible = false; pnlRiwayat.Visible = true; LoadRiwayat(); KunciWarnaHeader(); }

        /// <summary>
        /// Writes a workbook in the layout BtnImportExcel_Click reads: a header in row 1, then one
        /// row per active, non-header account, with the code in column 1, debit in column 4 and
        /// credit in column 5.
        /// </summary>
        private void BtnDownloadTemplate_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog sfd = new SaveFileDialog { Filter = "Excel Workbook|*.xlsx", FileName = "Template_SaldoAwal_COA.xlsx" })
            {
                // A cancelled dialog writes nothing. Failures while querying or saving are shown
                // in a message box.
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        using (XLWorkbook wb = new XLWorkbook())
                        {
                            // The sheet name is for display only. The import reads the first
                            // worksheet whatever its name.
                            IXLWorksheet ws = wb.Worksheets.Add("SaldoAwalCOA");
                            string[] headers = { "Kode Akun (*)", "Nama Akun", "Klasifikasi Tipe", "Debet (Rp)", "Kredit (Rp)" };
                            for (int i = 0; i < headers.Length; i++)
                            {
                                ws.Cell(1, i + 1).Value = headers[i]; ws.Cell(1, i + 1).Style.Font.Bold = true;
                                ws.Cell(1, i + 1).Style.Fill.BackgroundColor = XLColor.FromArgb(44, 51, 56); ws.Cell(1, i + 1).Style.Font.FontColor = XLColor.White;
                            }

                            // The same account filter as BtnTambahDoc_Click, so every template row
                            // has a matching grid row when a new document is open.
                            DataTable dtCOA = DatabaseHelper.ExecuteQuery("SELECT Kode_Akun, Nama_Akun, Tipe_Akun FROM COA WHERE Is_Header = 0 AND Is_Active = 1 ORDER BY Kode_Akun ASC");
                            for (int r = 0; r < dtCOA.Rows.Count; r++)
                            {
                                DataRow dr = dtCOA.Rows[r];
                                // Codes are written as text, so the import's GetString comparison
                                // sees them exactly as stored.
                                ws.Cell(r + 2, 1).Value = dr["Kode_Akun"].ToString();
                                ws.Cell(r + 2, 2).Value = dr["Nama_Akun"].ToString();
                                ws.Cell(r + 2, 3).Value = dr["Tipe_Akun"].ToString();
                                // Amounts start at 0 on yellow cells, which mark the two columns
                                // the import reads.
                                ws.Cell(r + 2, 4).Value = 0;
                                ws.Cell(r + 2, 5).Value = 0;
                                ws.Cell(r + 2, 4).Style.Fill.BackgroundColor = XLColor.LightYellow;
                                ws.Cell(r + 2, 5).Style.Fill.BackgroundColor = XLColor.LightYellow;
                            }
                            // Column widths are fitted after all rows are written, then the file
                            // is saved to the chosen path.
                            ws.Columns().AdjustToContents(); wb.SaveAs(sfd.FileName);
                            MessageBox.Show("Template Saldo Awal COA berhasil diunduh!", "Sukses", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    catch (Exception ex) { MessageBox.Show("Gagal: " + ex.Message); }
                }
            }
        }

        /// <summary>
        /// Reads the chosen workbook on a worker thread and copies amounts into the grid on the UI
        /// thread. Rows are matched by exact account code, and rows with no matching code are
        /// ignored.
        /// </summary>
        private async void BtnImportExcel_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog { Filter = "Excel Workbook|*.xlsx" })
            {
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    // The progress bar is shown and the button disabled until the await returns,
                    // so a second import cannot start in the meantime.
                    progressBarSave.Visible = true; btnImportExcel.Enabled = false; int matchCount = 0;
                    // The workbook is opened off the UI thread. Every grid change goes through
                    // Invoke, because grid controls may only be touched from the UI thread.
                    await System.Threading.Tasks.Task.Run(() =>
                    {
                        try
                        {
                            // Invoke waits until the UI work finishes, so the workbook stays open
                            // while its rows are enumerated inside that delegate.
                            using (XLWorkbook wb = new XLWorkbook(ofd.FileName))
                            {
                                IXLWorksheet ws = wb.Worksheet(1);
                                // The first used row is skipped as the header. An empty sheet
                                // makes RangeUsed return null, and the resulting exception ends in
                                // the error message below.
                                IEnumerable<IXLRangeRow> rows = ws.RangeUsed().RowsUsed().Skip(1);
                                // matchCount is only changed inside this delegate. The await then
                                // makes its final value visible when it is read after the task.
                                this.Invoke((MethodInvoker)(() =>
                                {
                                    foreach (IXLRangeRow row in rows)
                                    {
                                        // Codes are compared exactly after trimming. A code
                                        // differing only in case or leading zeros finds no row.
                                        string kodeAkun = row.Cell(1).GetString().Trim();
                                        // A cell that is not numeric reads as 0. NaN and infinity
                                        // also become 0 through NilaiValid.
                                        double debit = row.Cell(4).TryGetValue(out double d) ? NilaiValid(d) : 0;
                                        double kredit = row.Cell(5).TryGetValue(out double k) ? NilaiValid(k) : 0;

                                        // The loop stops at the first grid row with the code. If
                                        // the file lists a code twice, the later row's amounts
                                        // win, and matchCount counts both.
                                        foreach (DataGridViewRow gridRow in dgvDetail.Rows)
                                        {
                                            if (gridRow.Cells["KODE_AKUN"].Value.ToString() == kodeAkun)
                                            {
                                                // Setting both cells raises CellValueChanged. If
                                                // both sides are non-zero in the file, the KREDIT
                                                // assignment comes last and sets debit to 0.
                                                gridRow.Cells["DEBET"].Value = debit;
                                                gridRow.Cells["KREDIT"].Value = kredit;
                                                // The count is of matched file rows, including rows
                                                // whose amounts are both 0.
                                                matchCount++;
                                                break;
                                            }
                                        }
                                    }
                                    HitungUlangTotal();
                                }));
                            }
                        }
                        catch (Exception ex) { this.Invoke((MethodInvoker)(() => MessageBox.Show(ex.Message))); }
                    });
                    // These run on the UI thread after the await, whether the import succeeded or
                    // failed.
                    progressBarSave.Visible = false; btnImportExcel.Enabled = true;
                    // With no matching rows, no success message appears. Errors were already
                    // reported inside the task.
                    if (matchCount > 0) MessageBox.Show($"Berhasil memetakan {matchCount} nilai saldo dari Excel ke sistem.", "Impor Sukses");
                }
            }
        }

        /// <summary>
        /// NaN and infinity are turned into 0 before they reach a cell, where they would otherwise
        /// enter the totals and the balance check.
        /// </summary>
        private double NilaiValid(double v) { return double.IsNaN(v) || double.IsInfinity(v) ? 0 : v; }

        /// <summary>
        /// Handles the Lihat and Hapus buttons in the list. A click on any other data cell reads
        /// the row's number and does nothing else.
        /// </summary>
        private void dgvRiwayat_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // The header row has index -1 and is ignored.
            if (e.RowIndex < 0) return;
            // The number comes from the grid's first column, which TampilkanHalaman fills with
            // NoBukti.
            string targetBukti = dgvRiwayat.Rows[e.RowIndex].Cells["NoBukti"].Value.ToString();

            // Lihat switches to read-only mode before loading rows, so the value handler and the
            // painter already behave as in view mode.
            if (e.ColumnIndex == dgvRiwayat.Columns["LIHAT"].Index)
            {
                AturModeInput(true); editNoBukti = targetBukti;
                // If the header row is gone, for example deleted elsewhere, the editor is not
                // opened.
                DataTable dtH = AmbilData("SELECT * FROM SaldoCOA WHERE NoBukti = @no", new NpgsqlParameter("@no", targetBukti));
                if (dtH.Rows.Count > 0)
                {
                    txtNoBukti.Text = targetBukti; txtKeterangan.Text = dtH.Rows[0]["Keterangan"].ToString(); dtpTanggal.Value = Convert.ToDateTime(dtH.Rows[0]["Tanggal"]);
                    dgvDetail.Rows.Clear();

                    // Unlike a new document, only the accounts stored in this document are listed.
                    // A detail row whose account no longer exists in COA drops out of the inner
                    // join.
                    DataTable dtD = AmbilData("SELECT sd.*, c.Nama_Akun, c.Tipe_Akun FROM SaldoCOADetail sd JOIN COA c ON sd.Kode_Akun = c.Kode_Akun WHERE sd.NoBukti = @no", new NpgsqlParameter("@no", targetBukti));
                    // Stored amounts go in as numeric values, which the amount painter formats
                    // with grouping.
                    foreach (DataRow r in dtD.Rows) { dgvDetail.Rows.Add(r["Kode_Akun"], r["Nama_Akun"], r["Tipe_Akun"], r["Debet"], r["Kredit"]); }

                    // Totals are recomputed from the loaded lines, so the label shows this
                    // document's balance.
                    HitungUlangTotal(); pnlRiwayat.Visible = false; pnlInput.Visible = true;
                }
            }
            else if (e.ColumnIndex == dgvRiwayat.Columns["HAPUS"].Index) { HapusDokumen(targetBukti); }
        }

        /// <summary>
        /// Removes one document and its ledger rows inside one transaction. Each account that
        /// appears in the document has this document's amounts subtracted from its opening and
        /// current balance.
        /// </summary>
        private void HapusDokumen(string targetBukti)
        {
            // Nothing is changed unless the user confirms with Yes.
            if (MessageBox.Show("Apakah Anda yakin ingin menghapus & menarik mundur postingan saldo awal [" + targetBukti + "]?", "Peringatan", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
            {
                using (NpgsqlConnection conn = DatabaseHelper.CreateConnection())
                {
                    // The helper may return an open connection, so it is opened only if closed.
                    if (conn.State == ConnectionState.Closed) conn.Open();
                    using (NpgsqlTransaction tx = conn.BeginTransaction())
                    {
                        try
                        {
                            // 1. Kurangi saldo COA (Saldo_Awal dan Saldo_Current) sebesar nilai akun pada dokumen ini
                            using (NpgsqlCommand cmdReverse = new NpgsqlCommand(@"
                                UPDATE COA SET 
                                Saldo_Awal = COA.Saldo_Awal - r.val, 
                                Saldo_Current = COA.Saldo_Current - r.val 
                                FROM (SELECT d.Kode_Akun, SUM(CASE WHEN UPPER(c.Saldo_Normal) IN ('DB', 'DEBET') THEN d.Debet - d.Kredit ELSE d.Kredit - d.Debet END) AS val
                                      FROM SaldoCOADetail d JOIN COA c ON c.Kode_Akun = d.Kode_Akun WHERE d.NoBukti = @no GROUP BY d.Kode_Akun) r
                                WHERE COA.Kode_Akun = r.Kode_Akun", conn, tx))
                            {
                                cmdReverse.Parameters.AddWithValue("@no", targetBukti);
                                cmdReverse.ExecuteNonQuery();
                            }

                            // 2. Hapus dari BukuBesar, SaldoCOADetail dan SaldoCOA
                            using (NpgsqlCommand cmdDel = new NpgsqlCommand(@"
                                DELETE FROM BukuBesar WHERE NoBukti = @no; 
                                DELETE FROM SaldoCOADetail WHERE NoBukti = @no; 
                                DELETE FROM SaldoCOA WHERE NoBukti = @no;", conn, tx))
                            {
                                cmdDel.Parameters.AddWithValue("@no", targetBukti);
                                cmdDel.ExecuteNonQuery();
                            }

                            // Commit follows the reversal and all three deletes. Any failure
                            // before this rolls back everything, and the COA balances keep their
                            // earlier values.
                            tx.Commit();
                            DatabaseHelper.CatatLog("HAPUS", "SALDO COA", $"Menghapus dokumen saldo awal COA [{targetBukti}]");
                            MessageBox.Show("Dokumen berhasil dihapus dan saldo COA dikembalikan.");
                            // The list is reloaded from the database, and TampilkanHalaman clamps
                            // currentPage if the last page has just been emptied.
                            LoadRiwayat();
                        }
                        catch (Exception ex) { tx.Rollback(); MessageBox.Show(ex.Message); }
                    }
                }
            }
        }

        /// <summary>
        /// The timer is stopped before reloading, so one tick produces exactly one list reload.
        /// </summary>
        private void SearchTimer_Tick(object sender, EventArgs e)
        {
            searchTimer.Stop();
            LoadRiwayat();
        }

        /// <summary>
        /// The designer's components container is disposed together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree: pnlMain holds both pnlRiwayat and pnlInput, docked to fill, and
        /// pnlInput starts hidden. Sizes here are starting values; the grids' row heights and
        /// columns are set again in SetupGridRiwayat and SetupGridDetail.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            toolTipHint = new ToolTip(components);
            pnlMain = new Panel();
            pnlRiwayat = new Panel();
            cardRiwayat = new MaterialCard();
            dgvRiwayat = new DataGridView();
            pnlGridFooter = new Panel();
            lblPaginationInfo = new Label();
            pnlPagingControls = new Panel();
            btnNext = new Button();
            btnPrev = new Button();
            lblDari = new Label();
            txtHalaman = new TextBox();
            lblHalaman = new Label();
            dtpGridED = new DateTimePicker();
            pnlRiwayatHeader = new TableLayoutPanel();
            lblTitleRiwayat = new Label();
            pnlWrapCari = new Panel();
            pnlBorderCari = new Panel();
            txtCari = new TextBox();
            pnlButtonWrapper = new Panel();
            btnTambahDoc = new MaterialButton();
            pnlInput = new Panel();
            cardInput = new MaterialCard();
            dgvDetail = new DataGridView();
            pnlInputHeader = new Panel();
            progressBarSave = new MaterialProgressBar();
            btnDownloadTemplate = new MaterialButton();
            btnImportExcel = new MaterialButton();
            pnlWrapNoBukti = new Panel();
            lblNoBuktiHint = new Label();
            pnlBorderNoBukti = new Panel();
            txtNoBukti = new TextBox();
            lblTgl = new Label();
            dtpTanggal = new DateTimePicker();
            pnlWrapKeterangan = new Panel();
            lblKeteranganHint = new Label();
            pnlBorderKeterangan = new Panel();
            txtKeterangan = new TextBox();
            pnlFooter = new Panel();
            lblGrandTotal = new Label();
            btnBatal = new MaterialButton();
            btnSimpan = new MaterialButton();
            pnlInputTop = new Panel();
            lblTitleInput = new Label();
            btnKembali = new MaterialButton();
            pnlMain.SuspendLayout();
            pnlRiwayat.SuspendLayout();
            cardRiwayat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvRiwayat).BeginInit();
            pnlGridFooter.SuspendLayout();
            pnlPagingControls.SuspendLayout();
            pnlRiwayatHeader.SuspendLayout();
            pnlWrapCari.SuspendLayout();
            pnlBorderCari.SuspendLayout();
            pnlButtonWrapper.SuspendLayout();
            pnlInput.SuspendLayout();
            cardInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dgvDetail).BeginInit();
            pnlInputHeader.SuspendLayout();
            pnlWrapNoBukti.SuspendLayout();
            pnlBorderNoBukti.SuspendLayout();
            pnlWrapKeterangan.SuspendLayout();
            pnlBorderKeterangan.SuspendLayout();
            pnlFooter.SuspendLayout();
            pnlInputTop.SuspendLayout();
            this.SuspendLayout();
            // pnlMain
            pnlMain.BackColor = Color.FromArgb(243, 244, 246);
            pnlMain.Controls.Add(pnlRiwayat);
            pnlMain.Controls.Add(pnlInput);
            pnlMain.Dock = DockStyle.Fill;
            pnlMain.Location = new Point(0, 0);
            pnlMain.Name = "pnlMain";
            pnlMain.Size = new Size(1200, 750);
            pnlMain.TabIndex = 0;
            // pnlRiwayat
            pnlRiwayat.Controls.Add(cardRiwayat);
            pnlRiwayat.Controls.Add(pnlRiwayatHeader);
            pnlRiwayat.Dock = DockStyle.Fill;
            pnlRiwayat.Location = new Point(0, 0);
            pnlRiwayat.Name = "pnlRiwayat";
            pnlRiwayat.Padding = new Padding(20);
            pnlRiwayat.Size = new Size(1200, 750);
            pnlRiwayat.TabIndex = 0;
            // cardRiwayat
            cardRiwayat.BackColor = Color.FromArgb(255, 255, 255);
            cardRiwayat.Controls.Add(dgvRiwayat);
            cardRiwayat.Controls.Add(pnlGridFooter);
            cardRiwayat.Depth = 0;
            cardRiwayat.Dock = DockStyle.Fill;
            cardRiwayat.ForeColor = Color.FromArgb(222, 0, 0, 0);
            cardRiwayat.Location = new Point(20, 100);
            cardRiwayat.Margin = new Padding(0, 15, 0, 0);
            cardRiwayat.MouseState = MaterialSkin.MouseState.HOVER;
            cardRiwayat.Name = "cardRiwayat";
            cardRiwayat.Padding = new Padding(15);
            cardRiwayat.Size = new Size(1160, 630);
            cardRiwayat.TabIndex = 1;
            // dgvRiwayat
            dgvRiwayat.BackgroundColor = Color.White;
            dgvRiwayat.BorderStyle = BorderStyle.None;
            dgvRiwayat.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvRiwayat.Dock = DockStyle.Fill;
            dgvRiwayat.Location = new Point(15, 15);
            dgvRiwayat.Name = "dgvRiwayat";
            dgvRiwayat.RowHeadersWidth = 51;
            dgvRiwayat.Size = new Size(1130, 550);
            dgvRiwayat.TabIndex = 0;
            // pnlGridFooter
            pnlGridFooter.Controls.Add(lblPaginationInfo);
            pnlGridFooter.Controls.Add(pnlPagingControls);
            pnlGridFooter.Dock = DockStyle.Bottom;
            pnlGridFooter.Location = new Point(15, 565);
            pnlGridFooter.Name = "pnlGridFooter";
            pnlGridFooter.Size = new Size(1130, 50);
            pnlGridFooter.TabIndex = 1;
            // lblPaginationInfo
            lblPaginationInfo.Dock = DockStyle.Right;
            lblPaginationInfo.Font = new Font("Segoe UI", 10F);
            lblPaginationInfo.ForeColor = Color.Gray;
            lblPaginationInfo.Location = new Point(730, 0);
            lblPaginationInfo.Name = "lblPaginationInfo";
            lblPaginationInfo.Padding = new Padding(0, 0, 20, 0);
            lblPaginationInfo.Size = new Size(400, 50);
            lblPaginationInfo.TabIndex = 1;
            lblPaginationInfo.Text = "Menampilkan 1-15 dari 150 dokumen";
            lblPaginationInfo.TextAlign = ContentAlignment.MiddleRight;
            // pnlPagingControls
            pnlPagingControls.Controls.Add(btnNext);
            pnlPagingControls.Controls.Add(btnPrev);
            pnlPagingControls.Controls.Add(lblDari);
            pnlPagingControls.Controls.Add(txtHalaman);
            pnlPagingControls.Controls.Add(lblHalaman);
            pnlPagingControls.Dock = DockStyle.Left;
            pnlPagingControls.Location = new Point(0, 0);
            pnlPagingControls.Name = "pnlPagingControls";
            pnlPagingControls.Size = new Size(350, 50);
            pnlPagingControls.TabIndex = 0;
            // btnNext
            btnNext.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            btnNext.Location = new Point(236, 10);
            btnNext.Name = "btnNext";
            btnNext.Size = new Size(35, 30);
            btnNext.TabIndex = 4;
            btnNext.Text = ">";
            btnNext.UseVisualStyleBackColor = true;
            // btnPrev
            btnPrev.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            btnPrev.Location = new Point(195, 10);
            btnPrev.Name = "btnPrev";
            btnPrev.Size = new Size(35, 30);
            btnPrev.TabIndex = 3;
            btnPrev.Text = "<";
            btnPrev.UseVisualStyleBackColor = true;
            // lblDari
            lblDari.AutoSize = true;
            lblDari.Font = new Font("Segoe UI", 10F);
            lblDari.Location = new Point(125, 14);
            lblDari.Name = "lblDari";
            lblDari.Size = new Size(52, 19);
            lblDari.TabIndex = 2;
            lblDari.Text = "dari 10";
            // txtHalaman
            txtHalaman.Font = new Font("Segoe UI", 10F);
            txtHalaman.Location = new Point(83, 11);
            txtHalaman.Name = "txtHalaman";
            txtHalaman.Size = new Size(40, 25);
            txtHalaman.TabIndex = 1;
            txtHalaman.Text = "1";
            txtHalaman.TextAlign = HorizontalAlignment.Center;
            // lblHalaman
            lblHalaman.AutoSize = true;
            lblHalaman.Font = new Font("Segoe UI", 10F);
            lblHalaman.Location = new Point(3, 14);
            lblHalaman.Name = "lblHalaman";
            lblHalaman.Size = new Size(63, 19);
            lblHalaman.TabIndex = 0;
            lblHalaman.Text = "Halaman";
            // pnlRiwayatHeader
            pnlRiwayatHeader.ColumnCount = 3;
            pnlRiwayatHeader.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            pnlRiwayatHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            pnlRiwayatHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 270F));
            pnlRiwayatHeader.Controls.Add(lblTitleRiwayat, 0, 0);
            pnlRiwayatHeader.Controls.Add(pnlWrapCari, 1, 0);
            pnlRiwayatHeader.Controls.Add(pnlButtonWrapper, 2, 0);
            pnlRiwayatHeader.Dock = DockStyle.Top;
            pnlRiwayatHeader.Location = new Point(20, 20);
            pnlRiwayatHeader.Name = "pnlRiwayatHeader";
            pnlRiwayatHeader.RowCount = 1;
            pnlRiwayatHeader.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            pnlRiwayatHeader.Size = new Size(1160, 80);
            pnlRiwayatHeader.TabIndex = 0;
            // lblTitleRiwayat
            lblTitleRiwayat.AutoSize = true;
            lblTitleRiwayat.Dock = DockStyle.Fill;
            lblTitleRiwayat.Font = new Font("Roboto", 18F, FontStyle.Bold);
            lblTitleRiwayat.ForeColor = Color.FromArgb(31, 41, 55);
            lblTitleRiwayat.Location = new Point(3, 0);
            lblTitleRiwayat.Name = "lblTitleRiwayat";
            lblTitleRiwayat.Padding = new Padding(0, 0, 15, 0);
            lblTitleRiwayat.Size = new Size(262, 80);
            lblTitleRiwayat.TabIndex = 0;
            lblTitleRiwayat.Text = "        Riwayat Saldo COA";
            lblTitleRiwayat.TextAlign = ContentAlignment.MiddleLeft;
            // pnlWrapCari
            pnlWrapCari.Controls.Add(pnlBorderCari);
            pnlWrapCari.Dock = DockStyle.Fill;
            pnlWrapCari.Location = new Point(271, 3);
            pnlWrapCari.Name = "pnlWrapCari";
            pnlWrapCari.Padding = new Padding(0, 15, 10, 0);
            pnlWrapCari.Size = new Size(606, 74);
            pnlWrapCari.TabIndex = 5;
            // pnlBorderCari
            pnlBorderCari.BackColor = Color.White;
            pnlBorderCari.Controls.Add(txtCari);
            pnlBorderCari.Dock = DockStyle.Top;
            pnlBorderCari.Location = new Point(0, 15);
            pnlBorderCari.Name = "pnlBorderCari";
            pnlBorderCari.Size = new Size(596, 40);
            pnlBorderCari.TabIndex = 0;
            // txtCari
            txtCari.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtCari.BorderStyle = BorderStyle.None;
            txtCari.Font = new Font("Segoe UI", 11.5F);
            txtCari.ForeColor = Color.FromArgb(31, 41, 55);
            txtCari.Location = new Point(10, 10);
            txtCari.Name = "txtCari";
            txtCari.Size = new Size(576, 21);
            txtCari.TabIndex = 0;
            // pnlButtonWrapper
            pnlButtonWrapper.Controls.Add(btnTambahDoc);
            pnlButtonWrapper.Dock = DockStyle.Fill;
            pnlButtonWrapper.Location = new Point(890, 0);
            pnlButtonWrapper.Margin = new Padding(0);
            pnlButtonWrapper.Name = "pnlButtonWrapper";
            pnlButtonWrapper.Size = new Size(270, 80);
            pnlButtonWrapper.TabIndex = 7;
            // btnTambahDoc
            btnTambahDoc.AutoSize = false;
            btnTambahDoc.Density = MaterialButton.MaterialButtonDensity.Default;
            btnTambahDoc.Depth = 0;
            btnTambahDoc.HighEmphasis = true;
            btnTambahDoc.Icon = null;
            btnTambahDoc.Location = new Point(5, 16);
            btnTambahDoc.Margin = new Padding(4, 6, 4, 6);
            btnTambahDoc.MouseState = MaterialSkin.MouseState.HOVER;
            btnTambahDoc.Name = "btnTambahDoc";
            btnTambahDoc.NoAccentTextColor = Color.Empty;
            btnTambahDoc.Size = new Size(260, 46);
            btnTambahDoc.TabIndex = 6;
            btnTambahDoc.Text = "➕ INPUT SALDO AWAL COA";
            btnTambahDoc.Type = MaterialButton.MaterialButtonType.Contained;
            btnTambahDoc.UseAccentColor = false;
            // pnlInput
            pnlInput.Controls.Add(cardInput);
            pnlInput.Controls.Add(pnlInputTop);
            pnlInput.Dock = DockStyle.Fill;
            pnlInput.Location = new Point(0, 0);
            pnlInput.Name = "pnlInput";
            pnlInput.Padding = new Padding(20);
            pnlInput.Size = new Size(1200, 750);
            pnlInput.TabIndex = 1;
            pnlInput.Visible = false;
            // cardInput
            cardInput.BackColor = Color.FromArgb(255, 255, 255);
            cardInput.Controls.Add(dgvDetail);
            cardInput.Controls.Add(pnlInputHeader);
            cardInput.Controls.Add(pnlFooter);
            cardInput.Depth = 0;
            cardInput.Dock = DockStyle.Fill;
            cardInput.ForeColor = Color.FromArgb(222, 0, 0, 0);
            cardInput.Location = new Point(20, 70);
            cardInput.Margin = new Padding(14);
            cardInput.MouseState = MaterialSkin.MouseState.HOVER;
            cardInput.Name = "cardInput";
            cardInput.Padding = new Padding(15);
            cardInput.Size = new Size(1160, 660);
            cardInput.TabIndex = 1;
            // dgvDetail
            dgvDetail.BackgroundColor = Color.White;
            dgvDetail.BorderStyle = BorderStyle.None;
            dgvDetail.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvDetail.Dock = DockStyle.Fill;
            dgvDetail.Location = new Point(15, 165);
            dgvDetail.Name = "dgvDetail";
            dgvDetail.RowHeadersWidth = 51;
            dgvDetail.Size = new Size(1130, 385);
            dgvDetail.TabIndex = 2;
            // pnlInputHeader
            pnlInputHeader.Controls.Add(progressBarSave);
            pnlInputHeader.Controls.Add(btnDownloadTemplate);
            pnlInputHeader.Controls.Add(btnImportExcel);
            pnlInputHeader.Controls.Add(pnlWrapNoBukti);
            pnlInputHeader.Controls.Add(lblTgl);
            pnlInputHeader.Controls.Add(dtpTanggal);
            pnlInputHeader.Controls.Add(pnlWrapKeterangan);
            pnlInputHeader.Dock = DockStyle.Top;
            pnlInputHeader.Location = new Point(15, 15);
            pnlInputHeader.Name = "pnlInputHeader";
            pnlInputHeader.Size = new Size(1130, 150);
            pnlInputHeader.TabIndex = 1;
            // progressBarSave
            progressBarSave.Depth = 0;
            progressBarSave.Dock = DockStyle.Top;
            progressBarSave.Location = new Point(0, 0);
            progressBarSave.MouseState = MaterialSkin.MouseState.HOVER;
            progressBarSave.Name = "progressBarSave";
            progressBarSave.Size = new Size(1130, 5);
            progressBarSave.TabIndex = 3;
            progressBarSave.Visible = false;
            // pnlWrapNoBukti
            pnlWrapNoBukti.Controls.Add(pnlBorderNoBukti);
            pnlWrapNoBukti.Controls.Add(lblNoBuktiHint);
            pnlWrapNoBukti.Location = new Point(7, 5);
            pnlWrapNoBukti.Name = "pnlWrapNoBukti";
            pnlWrapNoBukti.Size = new Size(250, 70);
            pnlWrapNoBukti.TabIndex = 0;
            // lblNoBuktiHint
            lblNoBuktiHint.AutoSize = true;
            lblNoBuktiHint.Font = new Font("Segoe UI Semibold", 9.5F, FontStyle.Bold);
            lblNoBuktiHint.ForeColor = Color.FromArgb(80, 80, 80);
            lblNoBuktiHint.Location = new Point(0, 0);
            lblNoBuktiHint.Name = "lblNoBuktiHint";
            lblNoBuktiHint.Size = new Size(127, 17);
            lblNoBuktiHint.TabIndex = 0;
            lblNoBuktiHint.Text = "Nomor Bukti (Auto)";
            // pnlBorderNoBukti
            pnlBorderNoBukti.BackColor = Color.White;
            pnlBorderNoBukti.Controls.Add(txtNoBukti);
            pnlBorderNoBukti.Location = new Point(0, 22);
            pnlBorderNoBukti.Name = "pnlBorderNoBukti";
            pnlBorderNoBukti.Size = new Size(250, 40);
            pnlBorderNoBukti.TabIndex = 1;
            // txtNoBukti
            txtNoBukti.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtNoBukti.BorderStyle = BorderStyle.None;
            txtNoBukti.Font = new Font("Segoe UI", 11.5F);
            txtNoBukti.ForeColor = Color.FromArgb(31, 41, 55);
            txtNoBukti.Location = new Point(10, 10);
            txtNoBukti.Name = "txtNoBukti";
            txtNoBukti.Size = new Size(230, 21);
            txtNoBukti.TabIndex = 0;
            // lblTgl
            lblTgl.AutoSize = true;
            lblTgl.Font = new Font("Segoe UI Semibold", 9.5F, FontStyle.Bold);
            lblTgl.ForeColor = Color.FromArgb(80, 80, 80);
            lblTgl.Location = new Point(270, 5);
            lblTgl.Name = "lblTgl";
            lblTgl.Size = new Size(91, 17);
            lblTgl.TabIndex = 1;
            lblTgl.Text = "Tanggal Input";
            // dtpTanggal
            dtpTanggal.Font = new Font("Segoe UI", 11.5F);
            dtpTanggal.Location = new Point(270, 27);
            dtpTanggal.Name = "dtpTanggal";
            dtpTanggal.Size = new Size(230, 28);
            dtpTanggal.TabIndex = 2;
            // pnlWrapKeterangan
            pnlWrapKeterangan.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            pnlWrapKeterangan.Controls.Add(pnlBorderKeterangan);
            pnlWrapKeterangan.Controls.Add(lblKeteranganHint);
            pnlWrapKeterangan.Location = new Point(7, 72);
            pnlWrapKeterangan.Name = "pnlWrapKeterangan";
            pnlWrapKeterangan.Size = new Size(875, 70);
            pnlWrapKeterangan.TabIndex = 3;
            // lblKeteranganHint
            lblKeteranganHint.AutoSize = true;
            lblKeteranganHint.Font = new Font("Segoe UI Semibold", 9.5F, FontStyle.Bold);
            lblKeteranganHint.ForeColor = Color.FromArgb(80, 80, 80);
            lblKeteranganHint.Location = new Point(0, 0);
            lblKeteranganHint.Name = "lblKeteranganHint";
            lblKeteranganHint.Size = new Size(304, 17);
            lblKeteranganHint.TabIndex = 0;
            lblKeteranganHint.Text = "Catatan / Keterangan Pembukaan Saldo Awal COA";
            // pnlBorderKeterangan
            pnlBorderKeterangan.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            pnlBorderKeterangan.BackColor = Color.White;
            pnlBorderKeterangan.Controls.Add(txtKeterangan);
            pnlBorderKeterangan.Location = new Point(0, 22);
            pnlBorderKeterangan.Name = "pnlBorderKeterangan";
            pnlBorderKeterangan.Size = new Size(875, 40);
            pnlBorderKeterangan.TabIndex = 1;
            // txtKeterangan
            txtKeterangan.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtKeterangan.BorderStyle = BorderStyle.None;
            txtKeterangan.Font = new Font("Segoe UI", 11.5F);
            txtKeterangan.ForeColor = Color.FromArgb(31, 41, 55);
            txtKeterangan.Location = new Point(10, 10);
            txtKeterangan.Name = "txtKeterangan";
            txtKeterangan.Size = new Size(855, 21);
            txtKeterangan.TabIndex = 0;
            // btnDownloadTemplate
            btnDownloadTemplate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnDownloadTemplate.AutoSize = false;
            btnDownloadTemplate.Density = MaterialButton.MaterialButtonDensity.Default;
            btnDownloadTemplate.Depth = 0;
            btnDownloadTemplate.HighEmphasis = true;
            btnDownloadTemplate.Icon = null;
            btnDownloadTemplate.Location = new Point(895, 72);
            btnDownloadTemplate.Margin = new Padding(4, 6, 4, 6);
            btnDownloadTemplate.MouseState = MaterialSkin.MouseState.HOVER;
            btnDownloadTemplate.Name = "btnDownloadTemplate";
            btnDownloadTemplate.NoAccentTextColor = Color.Empty;
            btnDownloadTemplate.Size = new Size(48, 48);
            btnDownloadTemplate.TabIndex = 6;
            btnDownloadTemplate.Text = "📥";
            btnDownloadTemplate.Type = MaterialButton.MaterialButtonType.Outlined;
            btnDownloadTemplate.UseAccentColor = false;
            // btnImportExcel
            btnImportExcel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnImportExcel.AutoSize = false;
            btnImportExcel.Density = MaterialButton.MaterialButtonDensity.Default;
            btnImportExcel.Depth = 0;
            btnImportExcel.HighEmphasis = true;
            btnImportExcel.Icon = null;
            btnImportExcel.Location = new Point(955, 72);
            btnImportExcel.Margin = new Padding(4, 6, 4, 6);
            btnImportExcel.MouseState = MaterialSkin.MouseState.HOVER;
            btnImportExcel.Name = "btnImportExcel";
            btnImportExcel.NoAccentTextColor = Color.Empty;
            btnImportExcel.Size = new Size(170, 48);
            btnImportExcel.TabIndex = 7;
            btnImportExcel.Text = "📤 IMPORT EXCEL";
            btnImportExcel.Type = MaterialButton.MaterialButtonType.Outlined;
            btnImportExcel.UseAccentColor = false;
            // pnlFooter
            pnlFooter.Controls.Add(lblGrandTotal);
            pnlFooter.Controls.Add(btnBatal);
            pnlFooter.Controls.Add(btnSimpan);
            pnlFooter.Dock = DockStyle.Bottom;
            pnlFooter.Location = new Point(15, 550);
            pnlFooter.Name = "pnlFooter";
            pnlFooter.Size = new Size(1130, 95);
            pnlFooter.TabIndex = 0;
            // lblGrandTotal
            lblGrandTotal.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblGrandTotal.Font = new Font("Segoe UI", 14F, FontStyle.Bold);
            lblGrandTotal.ForeColor = Color.FromArgb(46, 125, 50);
            lblGrandTotal.Location = new Point(3, 20);
            lblGrandTotal.Name = "lblGrandTotal";
            lblGrandTotal.Size = new Size(700, 45);
            lblGrandTotal.TabIndex = 3;
            lblGrandTotal.Text = "Total Saldo: Debet Rp 0  |  Kredit Rp 0 (SEIMBANG)";
            lblGrandTotal.TextAlign = ContentAlignment.MiddleLeft;
            // btnBatal
            btnBatal.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnBatal.AutoSize = false;
            btnBatal.Density = MaterialButton.MaterialButtonDensity.Default;
            btnBatal.Depth = 0;
            btnBatal.HighEmphasis = true;
            btnBatal.Icon = null;
            btnBatal.Location = new Point(789, 20);
            btnBatal.Margin = new Padding(4, 6, 4, 6);
            btnBatal.MouseState = MaterialSkin.MouseState.HOVER;
            btnBatal.Name = "btnBatal";
            btnBatal.NoAccentTextColor = Color.Empty;
            btnBatal.Size = new Size(130, 45);
            btnBatal.TabIndex = 1;
            btnBatal.Text = "BATAL";
            btnBatal.Type = MaterialButton.MaterialButtonType.Outlined;
            btnBatal.UseAccentColor = false;
            // btnSimpan
            btnSimpan.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnSimpan.AutoSize = false;
            btnSimpan.Density = MaterialButton.MaterialButtonDensity.Default;
            btnSimpan.Depth = 0;
            btnSimpan.HighEmphasis = true;
            btnSimpan.Icon = null;
            btnSimpan.Location = new Point(929, 20);
            btnSimpan.Margin = new Padding(4, 6, 4, 6);
            btnSimpan.MouseState = MaterialSkin.MouseState.HOVER;
            btnSimpan.Name = "btnSimpan";
            btnSimpan.NoAccentTextColor = Color.Empty;
            btnSimpan.Size = new Size(180, 45);
            btnSimpan.TabIndex = 2;
            btnSimpan.Text = "💾 POSTING";
            btnSimpan.Type = MaterialButton.MaterialButtonType.Contained;
            btnSimpan.UseAccentColor = false;
            // pnlInputTop
            pnlInputTop.Controls.Add(lblTitleInput);
            pnlInputTop.Controls.Add(btnKembali);
            pnlInputTop.Dock = DockStyle.Top;
            pnlInputTop.Location = new Point(20, 20);
            pnlInputTop.Name = "pnlInputTop";
            pnlInputTop.Size = new Size(1160, 50);
            pnlInputTop.TabIndex = 0;
            // lblTitleInput
            lblTitleInput.Font = new Font("Segoe UI", 18F, FontStyle.Bold);
            lblTitleInput.ForeColor = Color.FromArgb(31, 41, 55);
            lblTitleInput.Location = new Point(0, 0);
            lblTitleInput.Name = "lblTitleInput";
            lblTitleInput.Padding = new Padding(0, 0, 15, 0);
            lblTitleInput.Size = new Size(400, 40);
            lblTitleInput.TabIndex = 0;
            lblTitleInput.Text = "         Input Saldo COA";
            lblTitleInput.TextAlign = ContentAlignment.MiddleLeft;
            // btnKembali
            btnKembali.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnKembali.AutoSize = false;
            btnKembali.Density = MaterialButton.MaterialButtonDensity.Default;
            btnKembali.Depth = 0;
            btnKembali.HighEmphasis = true;
            btnKembali.Icon = null;
            btnKembali.Location = new Point(999, 8);
            btnKembali.Margin = new Padding(4, 6, 4, 6);
            btnKembali.MouseState = MaterialSkin.MouseState.HOVER;
            btnKembali.Name = "btnKembali";
            btnKembali.NoAccentTextColor = Color.Empty;
            btnKembali.Size = new Size(140, 36);
            btnKembali.TabIndex = 1;
            btnKembali.Text = "🔙 KEMBALI";
            btnKembali.Type = MaterialButton.MaterialButtonType.Outlined;
            btnKembali.UseAccentColor = false;
            // dtpGridED
            dtpGridED.CustomFormat = "yyyy-MM-dd";
            dtpGridED.Format = DateTimePickerFormat.Custom;
            dtpGridED.Location = new Point(0, 0);
            dtpGridED.Name = "dtpGridED";
            dtpGridED.Size = new Size(200, 22);
            dtpGridED.TabIndex = 3;
            dtpGridED.Visible = false;
            // Frm_SaldoCOA
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(1200, 750);
            this.Controls.Add(pnlMain);
            this.Controls.Add(dtpGridED);
            this.Name = "Frm_SaldoCOA";
            this.Padding = new Padding(0);
            this.Text = "Saldo Awal COA";
            pnlMain.ResumeLayout(false);
            pnlRiwayat.ResumeLayout(false);
            cardRiwayat.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvRiwayat).EndInit();
            pnlGridFooter.ResumeLayout(false);
            pnlPagingControls.ResumeLayout(false);
            pnlPagingControls.PerformLayout();
            pnlRiwayatHeader.ResumeLayout(false);
            pnlRiwayatHeader.PerformLayout();
            pnlWrapCari.ResumeLayout(false);
            pnlBorderCari.ResumeLayout(false);
            pnlBorderCari.PerformLayout();
            pnlButtonWrapper.ResumeLayout(false);
            pnlInput.ResumeLayout(false);
            cardInput.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dgvDetail).EndInit();
            pnlInputHeader.ResumeLayout(false);
            pnlInputHeader.PerformLayout();
            pnlWrapNoBukti.ResumeLayout(false);
            pnlWrapNoBukti.PerformLayout();
            pnlBorderNoBukti.ResumeLayout(false);
            pnlBorderNoBukti.PerformLayout();
            pnlWrapKeterangan.ResumeLayout(false);
            pnlBorderKeterangan.ResumeLayout(false);
            pnlBorderKeterangan.PerformLayout();
            pnlFooter.ResumeLayout(false);
            pnlInputTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
