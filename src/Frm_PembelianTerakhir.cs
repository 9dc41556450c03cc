/*
 * Shows active items with a price plus the date and supplier of each item's latest posted
 * purchase, and lets the user tick rows and send them to Excel, PDF, a printer, a print preview or
 * a WhatsApp link. The constructor wires events; Load builds the grid columns, reads the shop name
 * and fills the grid through LoadData, which the debounced search box calls again when the keyword
 * changes. Every output path starts from ValidasiPrint, which collects the ticked rows, and reads
 * the formatted text held in the grid cells, so a price is parsed or prefixed back from its
 * display form. Printing shares rowsToPrint, printCurrentRowIndex and printPageNumber between
 * ResetPrintEngine and FormatKertasPrint, and these must be reset before each print pass.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using System.Text;
using System.Globalization;
using System.Drawing.Printing;
using MaterialSkin.Controls;
using Npgsql;

using GalsaNo.Helpers; // WAJIB DITAMBAHKAN AGAR DatabaseHelper TERBACA

namespace GalsaNo
{
    public partial class Frm_PembelianTerakhir : MaterialForm
    {
        /// <summary>
        /// Index into rowsToPrint of the next row to draw; it carries over between PrintPage calls
        /// so each page resumes where the previous one stopped.
        /// </summary>
        private int printCurrentRowIndex;
        /// <summary>
        /// The ticked rows of the current print or preview, filled by ValidasiPrint in the two
        /// print handlers and read page by page in FormatKertasPrint.
        /// </summary>
        private List<DataGridViewRow> rowsToPrint;
        /// <summary>
        /// Shop name used in export and print headers; AmbilNamaToko replaces it with the
        /// uppercased database value, and this initial value stays when that read fails or finds no
        /// row.
        /// </summary>
        private string namaTokoDinamis = "MITARA APOTEK";
        /// <summary>
        /// 1-based page counter; FormatKertasPrint draws the report title only while it is 1 and no
        /// row has been printed yet.
        /// </summary>
        private int printPageNumber = 1;
        // The keyword of the last grid load; Load starts with the unfiltered "".
        private string loadedKeyword = "";

        /// <summary>
        /// Wires the watermark, theming, button and search handlers; grid columns and data come
        /// later from the Load handler.
        /// </summary>
        public Frm_PembelianTerakhir()
        {
            InitializeComponent();
            // Drops MaterialForm's status and action bar, and with zero padding pnlMainBackground
            // fills the whole client area.
            this.FormStyle = FormStyles.StatusAndActionBar_None;
            this.Padding = new Padding(0);

            // Setup Placeholder Pencarian
            txtCari.Text = "🔍 Cari Nama Obat / Kode Barang...";
            // The watermark is the box's real text shown in gray, so any code reading txtCari.Text
            // must treat this exact string as empty, as SearchTimer_Tick does.
            txtCari.ForeColor = Color.Gray;

            txtCari.GotFocus += (s, e) =>
            {
                // Clears only while the box still shows the watermark, so text the user typed
                // survives a focus change.
                if (txtCari.Text == "🔍 Cari Nama Obat / Kode Barang...")
                {
                    txtCari.Text = "";
                    txtCari.ForeColor = Color.FromArgb(31, 41, 55);
                }
            };

            txtCari.LostFocus += (s, e) =>
            {
                // Whitespace-only input counts as blank and is replaced by the watermark.
                if (string.IsNullOrWhiteSpace(txtCari.Text))
                {
                    txtCari.Text = "🔍 Cari Nama Obat / Kode Barang...";
                    txtCari.ForeColor = Color.Gray;
                }
            };

            // Colors are reapplied whenever the form becomes visible or is activated, overwriting
            // any colors set on these controls in between.
            this.VisibleChanged += (s, e) => { if (this.Visible) KunciWarnaHeader(); };
            this.Activated += (s, e) => KunciWarnaHeader();

            this.Load += Frm_PembelianTerakhir_Load;
            this.chkPilihSemua.CheckedChanged += ChkPilihSemua_CheckedChanged;

            // Subscribe Tombol Export/Print yang sudah di-generate oleh Designer
            this.btnExcel.Click += BtnExcel_Click;
            this.btnWhatsApp.Click += BtnWhatsApp_Click;
            this.btnPreview.Click += BtnPreview_Click;
            this.btnCetak.Click += BtnCetak_Click;
            this.btnPDF.Click += BtnPdf_Click;

            // Custom painting for column headers and price cells; see DgvData_CellPainting.
            dgvData.CellPainting += DgvData_CellPainting;

            // Debounce for search: every text change restarts the 300 ms timer, so the query runs
            // only after typing pauses, and only when the keyword has changed.
            searchTimer = new Timer { Interval = 300 };
            searchTimer.Tick += SearchTimer_Tick;
            // The watermark rewrites txtCari while the form is torn down; the timer must not then
            // reload a disposed grid.
            this.Disposed += (s, e) => searchTimer.Dispose();

            txtCari.TextChanged += (s, e) =>
            {
                searchTimer.Stop();
                searchTimer.Start();
            };
        }

        /// <summary>
        /// The order matters: columns must exist before LoadData addresses cells by name.
        /// </summary>
        private void Frm_PembelianTerakhir_Load(object sender, EventArgs e)
        {
            SetupModernPanels();
            SetupGridAesthetic();
            AmbilNamaToko();
            // Loads the first 100 active items unfiltered, which matches the initial
            // loadedKeyword, so the watermark's own TextChanged does not cause a second load.
            LoadData("");

            KunciWarnaHeader();

            // Removing before adding keeps the handler attached only once even if Load runs again.
            dgvData.RowPrePaint -= DgvData_RowPrePaint;
            dgvData.RowPrePaint += DgvData_RowPrePaint;

            // Leaves no control focused, so txtCari does not take focus at start and its watermark
            // stays in place.
            this.ActiveControl = null;
        }

        private void DgvData_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Masks out the focus part so no dotted focus rectangle is drawn around the current
            // row's cells.
            e.PaintParts &= ~DataGridViewPaintParts.Focus;
        }

        private void SearchTimer_Tick(object sender, EventArgs e)
        {
            // Stopped first so the timer acts as a one-shot until the next text change restarts
            // it.
            searchTimer.Stop();

            if (txtCari != null)
            {
                // Leading and trailing spaces are ignored, so "  abc " and "abc" count as the same
                // keyword and do not reload.
                string keyword = txtCari.Text.Trim();
                // Swapping the placeholder on GotFocus/LostFocus also fires TextChanged. Mapped
                // back to "", it equals the keyword already loaded, so the grid and its checked
                // rows are kept.
                if (keyword == "🔍 Cari Nama Obat / Kode Barang...")
                {
                    keyword = "";
                }
                // An unchanged keyword returns early; reloading would clear the grid and drop the
                // user's ticks.
                if (keyword == loadedKeyword) return;
                loadedKeyword = keyword;
                LoadData(keyword);
            }
        }

        private void SetupModernPanels()
        {
            // Each panel in the array, here pnlBorderCariHeader alone, gets a rounded border tied
            // to the focus of its first TextBox; a panel without a TextBox is left untouched.
            foreach (var pnl in new[] { pnlBorderCariHeader })
            {
                if (pnl != null)
                {
                    var txt = pnl.Controls.OfType<TextBox>().FirstOrDefault();
                    if (txt != null)
                    {
                        pnl.Paint += (s, e) =>
                        {
                            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                            // The panel is filled white first so the area outside the rounded
                            // corners is painted too.
                            e.Graphics.FillRectangle(Brushes.White, 0, 0, pnl.Width, pnl.Height);

                            // Focused: a blue 2 px border; otherwise a gray 1 px one.
                            Color c = txt.Focused ? Color.FromArgb(41, 128, 185) : Color.FromArgb(204, 204, 204);
                            int borderWeight = txt.Focused ? 2 : 1;

                            using (GraphicsPath path = new GraphicsPath())
                            {
                                int r = 8;
                                // Inset by 1 and shrunk by 3 so the pen stays inside the panel; at
                                // the 408x40 designer size the outline is 405x37 starting at
                                // (1,1). A panel too small for that skips the border.
                                Rectangle rect = new Rectangle(1, 1, pnl.Width - 3, pnl.Height - 3);
                                if (rect.Width <= 0 || rect.Height <= 0) return;
                                // Four 8 px arcs, one per corner clockwise from top-left, which
                                // CloseFigure joins into a rounded rectangle.
                                path.AddArc(rect.X, rect.Y, r, r, 180, 90);
                                path.AddArc(rect.Right - r, rect.Y, r, r, 270, 90);
                                path.AddArc(rect.Right - r, rect.Bottom - r, r, r, 0, 90);
                                path.AddArc(rect.X, rect.Bottom - r, r, r, 90, 90);
                                path.CloseFigure();
                                using (Pen pen = new Pen(c, borderWeight))
                                {
                                    e.Graphics.DrawPath(pen, path);
                                }
                            }
                        };
                        // The border depends on size and focus, so each change of either repaints
                        // it.
                        pnl.Resize += (s, e) => pnl.Invalidate();
                        txt.GotFocus += (s, e) => pnl.Invalidate();
                        txt.LostFocus += (s, e) => pnl.Invalidate();
                        // Clicking the white area around the borderless TextBox still moves focus
                        // into it.
                        pnl.Click += (s, e) => txt.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Re-asserts the form's palette, title and icon; it runs on Load, on every activation and
        /// when the form becomes visible, so it must tolerate being called many times.
        /// </summary>
        public void KunciWarnaHeader()
        {
            Color bgUtama = Color.FromArgb(243, 244, 246);

            this.BackColor = bgUtama;
            pnlMainBackground.BackColor = bgUtama;
            tableLayoutPanelHeader.BackColor = bgUtama;

            pnlGridContainer.BackColor = Color.White;
            pnlFooter.BackColor = Color.FromArgb(248, 249, 250);
            tlpFooterButtons.BackColor = Color.FromArgb(248, 249, 250);
            dgvData.BackgroundColor = Color.White;

            if (pnlWrapCariHeader != null)
            {
                pnlWrapCariHeader.BackColor = bgUtama;
                pnlBorderCariHeader.BackColor = Color.White;
                pnlBorderCariHeader.Invalidate();
            }

            if (txtCari != null)
            {
                txtCari.BackColor = Color.White;
            }

            lblTitle.BackColor = Color.Transparent;
            lblTitle.ForeColor = Color.FromArgb(31, 41, 55);

            // The leading spaces push the title text to the right of the icon, since text and
            // image are both aligned middle-left.
            lblTitle.Text = "         Harga Pembelian Terakhir";
            lblTitle.Font = new Font("Roboto", 18F, FontStyle.Bold);
            lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            lblTitle.ImageAlign = ContentAlignment.MiddleLeft;

            // Any failure reading or scaling the icon is swallowed, and the title keeps whatever
            // image it had.
            try
            {
                // The icon is read from an Icons folder beside the executable; when the file is
                // absent the title has no image.
                string iconPath = Path.Combine(Path.Combine(Application.StartupPath, "Icons"), "icon_pembelianterakhir.png");
                if (File.Exists(iconPath))
                {
                    // The source image is disposed right after a 48x48 copy is made, so the file
                    // is not held open by the label's image.
                    using (Image sumberIcon = Image.FromFile(iconPath))
                    {
                        // The previous bitmap is disposed only after the new one is assigned, so
                        // repeated activations do not pile up bitmaps and the label never points
                        // at a disposed image.
                        Image iconLama = lblTitle.Image;
                        lblTitle.Image = new Bitmap(sumberIcon, new Size(48, 48));
                        if (iconLama != null) iconLama.Dispose();
                    }
                }
            }
            catch { }
        }

        private void AmbilNamaToko()
        {
            try
            {
                // Only the first row of SettingToko is read.
                DataTable dt = DatabaseHelper.ExecuteQuery("SELECT NamaToko FROM SettingToko LIMIT 1", null);
                if (dt.Rows.Count > 0) namaTokoDinamis = dt.Rows[0]["NamaToko"].ToString().ToUpper();
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds the columns from scratch; the names Pilih, Kode, Nama, Satuan, Harga, Tanggal
        /// and Supplier are the keys every other method uses to read cells, so renaming one here
        /// must be matched everywhere.
        /// </summary>
        private void SetupGridAesthetic()
        {
            dgvData.Columns.Clear();
            dgvData.AutoGenerateColumns = false;
            dgvData.AllowUserToAddRows = false;
            dgvData.BackgroundColor = Color.White;
            dgvData.BorderStyle = BorderStyle.None;
            dgvData.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;

            // Header visual styles are turned off; otherwise the system theme would ignore the
            // dark header color.
            dgvData.EnableHeadersVisualStyles = false;
            dgvData.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvData.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56);
            dgvData.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgvData.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Bold);
            dgvData.ColumnHeadersHeight = 50;
            dgvData.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvData.RowHeadersVisible = false;
            dgvData.RowTemplate.Height = 40;
            dgvData.DefaultCellStyle.Font = new Font("Segoe UI", 10F);
            dgvData.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(248, 249, 250);
            dgvData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // Pilih is the only editable column; all others are read-only, so ticks are the only
            // input the grid accepts.
            var chk = new DataGridViewCheckBoxColumn { Name = "Pilih", HeaderText = "Pilih", Width = 60 };
            dgvData.Columns.Add(chk);

            dgvData.Columns.Add("Kode", "Kode Barang");
            dgvData.Columns["Kode"].Width = 100;
            dgvData.Columns["Kode"].ReadOnly = true;

            dgvData.Columns.Add("Nama", "Nama Obat");
            // Nama takes whatever width the fixed-width columns leave.
            dgvData.Columns["Nama"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvData.Columns["Nama"].ReadOnly = true;

            dgvData.Columns.Add("Satuan", "Satuan Beli");
            dgvData.Columns["Satuan"].Width = 100;
            dgvData.Columns["Satuan"].ReadOnly = true;

            dgvData.Columns.Add("Harga", "Harga Terakhir");
            dgvData.Columns["Harga"].Width = 140;
            dgvData.Columns["Harga"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvData.Columns["Harga"].DefaultCellStyle.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            dgvData.Columns["Harga"].ReadOnly = true;

            dgvData.Columns.Add("Tanggal", "Tanggal Pembelian");
            dgvData.Columns["Tanggal"].Width = 150;
            dgvData.Columns["Tanggal"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvData.Columns["Tanggal"].ReadOnly = true;

            dgvData.Columns.Add("Supplier", "Supplier Terakhir");
            dgvData.Columns["Supplier"].Width = 180;
            dgvData.Columns["Supplier"].ReadOnly = true;
        }

        /// <summary>
        /// Fills the grid with up to 100 active items, optionally filtered by keyword, replacing
        /// all existing rows and ticks.
        /// </summary>
        private void LoadData(string keyword)
        {
            // For each item the LATERAL subquery picks its single latest POSTED purchase, newest
            // Tanggal_Faktur first, with the higher FakturID breaking ties on the same date; LEFT
            // JOIN ... ON true keeps items without one, leaving date and supplier null.
            string query = @"
                SELECT i.ItemID, i.Kode_Barang, i.Nama_Barang, i.Kemasan_Jual, i.Harga_Modal_Average,
                       p.Tanggal_Faktur, p.Supplier_Nama
                FROM Items i
                LEFT JOIN LATERAL (
                    SELECT pu.Tanggal_Faktur, pu.Supplier_Nama
                    FROM PurchaseDetails pd
                    JOIN Purchases pu ON pd.FakturID = pu.FakturID
                    WHERE pd.ItemID = i.ItemID AND pu.Status_Faktur = 'POSTED'
                    ORDER BY pu.Tanggal_Faktur DESC, pu.FakturID DESC
                    LIMIT 1
                ) p ON true
                WHERE i.Is_Active = 1 ";

            // parameters stays null when there is no keyword, since the query then has no @keyword
            // placeholder to bind.
            NpgsqlParameter[] parameters = null;
            if (!string.IsNullOrEmpty(keyword))
            {
                query += " AND (i.Nama_Barang ILIKE @keyword OR i.Kode_Barang ILIKE @keyword) ";
                // The keyword is wrapped in % for a substring match and ILIKE makes it
                // case-insensitive, so "para" matches a name containing "Para"; it is bound as a
                // parameter, not spliced into the SQL.
                parameters = new[] { new NpgsqlParameter("@keyword", "%" + keyword + "%") };
            }

            // Sorting comes before the limit, so a broad keyword returns the first 100 items by
            // name.
            query += " ORDER BY i.Nama_Barang ASC LIMIT 100";

            try
            {
                DataTable dt = DatabaseHelper.ExecuteQuery(query, parameters);
                // Cleared only after the query succeeds; if it throws, the old rows and ticks
                // remain and an error message is shown.
                dgvData.Rows.Clear();

                foreach (DataRow r in dt.Rows)
                {
                    int n = dgvData.Rows.Add();
                    DataGridViewRow row = dgvData.Rows[n];

                    // New rows start unticked, even when chkPilihSemua is checked.
                    row.Cells["Pilih"].Value = false;
                    row.Cells["Kode"].Value = r["Kode_Barang"].ToString();
                    row.Cells["Nama"].Value = r["Nama_Barang"].ToString();
                    row.Cells["Satuan"].Value = r["Kemasan_Jual"].ToString();

                    // A null or non-positive Harga_Modal_Average is shown as never purchased; the
                    // price comes from Items, while the date and supplier come from the purchase
                    // join.
                    if (r["Harga_Modal_Average"] != DBNull.Value && Convert.ToDouble(r["Harga_Modal_Average"]) > 0)
                    {
                        // Formatted with Indonesian grouping, e.g. 12500 becomes "12.500"; the
                        // exports later parse or prefix this text rather than the raw number.
                        row.Cells["Harga"].Value = Convert.ToDouble(r["Harga_Modal_Average"]).ToString("N0", CultureInfo.GetCultureInfo("id-ID"));

                        if (r["Tanggal_Faktur"] != DBNull.Value)
                        {
                            // Rendered as day, abbreviated month and four-digit year in the
                            // current culture.
                            row.Cells["Tanggal"].Value = Convert.ToDateTime(r["Tanggal_Faktur"]).ToString("dd MMM yyyy");
                            row.Cells["Supplier"].Value = r["Supplier_Nama"].ToString();
                        }
                        else
                        {
                            // A positive price with no posted purchase is labeled as opening stock
                            // from the system or an import.
                            row.Cells["Tanggal"].Value = "Stok Awal";
                            row.Cells["Supplier"].Value = "Sistem / Import";
                        }
                    }
                    else
                    {
                        // This exact text is the marker that DgvData_CellPainting and every export
                        // path test to skip the Rp prefix and number parsing, so changing it here
                        // means changing it there.
                        row.Cells["Harga"].Value = "Belum Pernah Beli";
                        row.Cells["Harga"].Style.ForeColor = Color.Red;
                        row.Cells["Tanggal"].Value = "-";
                        row.Cells["Supplier"].Value = "-";
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show("Gagal memuat data: " + ex.Message); }
        }

        /// <summary>
        /// Sets the tick of every row currently loaded; rows loaded by a later search start
        /// unticked.
        /// </summary>
        private void ChkPilihSemua_CheckedChanged(object sender, EventArgs e)
        {
            bool isChecked = chkPilihSemua.Checked;
            foreach (DataGridViewRow row in dgvData.Rows) row.Cells["Pilih"].Value = isChecked;
        }

        private void DgvData_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Header cells (row -1) get the default background and text, then a faint white
            // divider inset 10 px from top and bottom at the right edge of every column but the
            // last.
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                e.PaintBackground(e.CellBounds, true);
                e.PaintContent(e.CellBounds);

                if (e.ColumnIndex < dgvData.Columns.Count - 1)
                {
                    using (Pen p = new Pen(Color.FromArgb(50, 255, 255, 255), 1))
                        e.Graphics.DrawLine(p, e.CellBounds.Right - 1, e.CellBounds.Top + 10, e.CellBounds.Right - 1, e.CellBounds.Bottom - 10);
                }
                // Handled stops the grid from painting the header cell again over the divider.
                e.Handled = true;
            }
            else if (e.RowIndex >= 0 && e.ColumnIndex == dgvData.Columns["Harga"].Index && e.Value != null)
            {
                // Price cells with a value get "Rp" in a 30 px box 5 px from the left and the
                // number right-aligned 10 px from the right edge; the never-purchased text falls
                // through to default painting in red.
                string v = e.Value.ToString();
                if (v != "Belum Pernah Beli")
                {
                    e.PaintBackground(e.CellBounds, true);
                    Rectangle rpRect = new Rectangle(e.CellBounds.X + 5, e.CellBounds.Y, 30, e.CellBounds.Height);
                    Rectangle valRect = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 10, e.CellBounds.Height);
                    // Selected rows use the selection text color so the price stays readable on
                    // the highlight.
                    Color textColor = (e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor;

                    TextRenderer.DrawText(e.Graphics, "Rp", e.CellStyle.Font, rpRect, textColor, TextFormatFlags.VerticalCenter);
                    TextRenderer.DrawText(e.Graphics, v, new Font(e.CellStyle.Font, FontStyle.Bold), valRect, textColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                    // Only the border is left to the grid; background and text were drawn above.
                    e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                    e.Handled = true;
                }
            }
        }

        // ================= FITUR EXPORT & CETAK =================

        private List<DataGridViewRow> GetCheckedRows()
        {
            // Returns ticked rows in grid order; Convert.ToBoolean treats a null cell value as
            // false.
            List<DataGridViewRow> list = new List<DataGridViewRow>();
            foreach (DataGridViewRow row in dgvData.Rows) if (Convert.ToBoolean(row.Cells["Pilih"].Value)) list.Add(row);
            return list;
        }

        /// <summary>
        /// Every export and print handler calls this first; with no ticked row it warns and returns
        /// false, so no handler runs on an empty list.
        /// </summary>
        private bool ValidasiPrint(out List<DataGridViewRow> checkedRows)
        {
            checkedRows = GetCheckedRows();
            if (checkedRows.Count == 0)
            {
                MessageBox.Show("Pilih minimal 1 barang untuk dicetak / diexport!", "Peringatan", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        private void BtnExcel_Click(object sender, EventArgs e)
        {
            if (!ValidasiPrint(out var cr)) return;

            // The default file name carries day, month and two-digit year, so exports on the same
            // day propose the same name.
            string nama = "HargaPembelianTerakhir_" + DateTime.Now.ToString("ddMMyy") + ".xlsx";
            using (SaveFileDialog sfd = new SaveFileDialog { Filter = "Excel Workbook|*.xlsx", FileName = nama })
            {
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        using (var wb = new ClosedXML.Excel.XLWorkbook())
                        {
                            var ws = wb.Worksheets.Add("Daftar Harga Beli");

                            // Rows 1 and 2 hold the title and print time, each merged across the
                            // six data columns A to F; row 3 stays blank and the headers go in row
                            // 4.
                            ws.Cell(1, 1).Value = "DAFTAR HARGA PEMBELIAN TERAKHIR - " + namaTokoDinamis;
                            ws.Range(1, 1, 1, 6).Merge().Style.Font.SetBold().Alignment.SetHorizontal(ClosedXML.Excel.XLAlignmentHorizontalValues.Center);
                            ws.Cell(2, 1).Value = "Tanggal Cetak: " + DateTime.Now.ToString("dd MMMM yyyy HH:mm");
                            ws.Range(2, 1, 2, 6).Merge().Style.Font.SetBold().Alignment.SetHorizontal(ClosedXML.Excel.XLAlignmentHorizontalValues.Center);

                            string[] h = { "KODE", "NAMA OBAT", "SATUAN", "HARGA TERAKHIR", "TGL BELI", "SUPPLIER" };
                            for (int i = 0; i < h.Length; i++) ws.Cell(4, i + 1).Value = h[i];

                            ws.Range(4, 1, 4, 6).Style.Font.SetBold().Fill.SetBackgroundColor(ClosedXML.Excel.XLColor.LightGray).Alignment.SetHorizontal(ClosedXML.Excel.XLAlignmentHorizontalValues.Center);

                            // Data starts at row 5, one row per ticked item in grid order.
                            int r = 5;
                            foreach (DataGridViewRow x in cr)
                            {
                                ws.Cell(r, 1).Value = x.Cells["Kode"].Value.ToString();
                                ws.Cell(r, 2).Value = x.Cells["Nama"].Value.ToString();
                                ws.Cell(r, 3).Value = x.Cells["Satuan"].Value.ToString();

                                string hargaStr = x.Cells["Harga"].Value.ToString();
                                if (hargaStr != "Belum Pernah Beli")
                                {
                                    // The grid text is turned back into a number by removing the
                                    // group separators, e.g. "12.500" becomes 12500, and the
                                    // number format shows it with a rupiah prefix while the cell
                                    // stays numeric.
                                    ws.Cell(r, 4).Value = Convert.ToDouble(hargaStr.Replace(".", ""));
                                    ws.Cell(r, 4).Style.NumberFormat.Format = "[$Rp-421] #,##0";
                                }
                                else ws.Cell(r, 4).Value = hargaStr;

                                ws.Cell(r, 5).Value = x.Cells["Tanggal"].Value.ToString();
                                ws.Cell(r, 6).Value = x.Cells["Supplier"].Value.ToString();
                                r++;
                            }
                            // Column widths are fitted after all values are written so they cover
                            // the data rows.
                            ws.Columns().AdjustToContents();
                            wb.SaveAs(sfd.FileName);
                        }

                        MessageBox.Show("Sukses Export ke Excel!", "Berhasil", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // After the success message, the saved workbook is opened with
                        // Process.Start.
                        Process.Start(sfd.FileName);
                    }
                    catch (Exception ex) { MessageBox.Show("Error Excel: " + ex.Message, "Error"); }
                }
            }
        }

        private void BtnPdf_Click(object sender, EventArgs e)
        {
            if (!ValidasiPrint(out var cr)) return;

            string nama = "HargaPembelianTerakhir_" + DateTime.Now.ToString("ddMMyy") + ".pdf";
            using (SaveFileDialog sfd = new SaveFileDialog { Filter = "PDF Document|*.pdf", FileName = nama })
            {
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // A4 with 30 pt left and right and 40 pt top and bottom margins.
                        var doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4, 30f, 30f, 40f, 40f);

                        // The writer binds the document to a new file stream; FileMode.Create
                        // overwrites an existing file of that name.
                        iTextSharp.text.pdf.PdfWriter.GetInstance(doc, new FileStream(sfd.FileName, FileMode.Create));

                        doc.Open();

                        var tf = iTextSharp.text.FontFactory.GetFont("Helvetica-Bold", 14f);
                        var hf = iTextSharp.text.FontFactory.GetFont("Helvetica-Bold", 10f);

                        var titlePara = new iTextSharp.text.Paragraph("DAFTAR HARGA PEMBELIAN TERAKHIR (" + namaTokoDinamis + ")", tf) { Alignment = 1 };
                        doc.Add(titlePara);

                        var datePara = new iTextSharp.text.Paragraph("Tanggal Cetak: " + DateTime.Now.ToString("dd MMMM yyyy HH:mm") + "\n\n", hf) { Alignment = 1 };
                        doc.Add(datePara);

                        // Five columns with relative widths 3:5:2:3:4 across the full width; of 17
                        // parts NAMA OBAT gets 5, about 29%. The date has no column of its own and
                        // is appended to the supplier.
                        var tb = new iTextSharp.text.pdf.PdfPTable(5) { WidthPercentage = 100 };
                        tb.SetWidths(new float[] { 3, 5, 2, 3, 4 });

                        var headerFont = iTextSharp.text.FontFactory.GetFont("Helvetica-Bold", 9f);
                        var normalFont = iTextSharp.text.FontFactory.GetFont("Helvetica", 9f);

                        string[] headers = { "KODE", "NAMA OBAT", "SATUAN", "HARGA", "SUPPLIER (TGL)" };
                        // Header cells are gray and centered (alignment 1) with 5 pt padding.
                        foreach (var h in headers) tb.AddCell(new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(h, headerFont)) { BackgroundColor = iTextSharp.text.BaseColor.LIGHT_GRAY, HorizontalAlignment = 1, Padding = 5 });

                        foreach (DataGridViewRow x in cr)
                        {
                            tb.AddCell(new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(x.Cells["Kode"].Value.ToString(), normalFont)) { HorizontalAlignment = 1 });
                            tb.AddCell(new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(x.Cells["Nama"].Value.ToString(), normalFont)));
                            tb.AddCell(new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(x.Cells["Satuan"].Value.ToString(), normalFont)) { HorizontalAlignment = 1 });

                            string v = x.Cells["Harga"].Value.ToString();
                            // Known prices get an "Rp " prefix; the never-purchased text is kept
                            // as is.
                            string df = v != "Belum Pernah Beli" ? "Rp " + v : v;
                            tb.AddCell(new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(df, normalFont)) { HorizontalAlignment = 2 });

                            string sup = x.Cells["Supplier"].Value.ToString();
                            // The date follows the supplier in parentheses unless it is "-", so an
                            // opening-stock row reads "Sistem / Import (Stok Awal)".
                            if (x.Cells["Tanggal"].Value.ToString() != "-") sup += " (" + x.Cells["Tanggal"].Value.ToString() + ")";
                            tb.AddCell(new iTextSharp.text.pdf.PdfPCell(new iTextSharp.text.Phrase(sup, normalFont)));
                        }

                        doc.Add(tb);
                        // The file is opened only after Close has finished the document.
                        doc.Close();

                        Process.Start(sfd.FileName);
                    }
                    catch (Exception ex) { MessageBox.Show("Error PDF: " + ex.Message, "Error"); }
                }
            }
        }

        /// <summary>
        /// PrintPage handler: draws one page per call, continuing from printCurrentRowIndex and
        /// setting HasMorePages while ticked rows remain.
        /// </summary>
        private void FormatKertasPrint(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            Font ft = new Font("Segoe UI", 14F, FontStyle.Bold),
                 fn = new Font("Segoe UI", 10F, FontStyle.Regular),
                 fh = new Font("Segoe UI", 9, FontStyle.Bold),
                 fd = new Font("Segoe UI", 9, FontStyle.Regular);

            var strCenterVCenter = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter };
            var strLeftVCenter = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter };
            var strRightVCenter = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter };

            // A 40-unit left margin and top start; cW is the page width less 80, e.g. 747 on an A4
            // page 827 hundredths of an inch wide, and the gray header band spans it.
            int lM = 40, cW = e.PageBounds.Width - 80, yP = 40;

            // The title block appears only on the first page before any row; it moves the table
            // down 60, so rows start at 130 on page one and at 70 on later pages.
            if (printPageNumber == 1 && printCurrentRowIndex == 0)
            {
                g.DrawString("DAFTAR HARGA PEMBELIAN TERAKHIR", ft, Brushes.Black, e.PageBounds.Width / 2, yP, strCenterVCenter);
                g.DrawString("Apotek: " + namaTokoDinamis + " | Tgl Cetak: " + DateTime.Now.ToString("dd MMMM yyyy HH:mm"), fn, Brushes.Black, e.PageBounds.Width / 2, yP + 25, strCenterVCenter);
                yP += 60;
            }

            // Fixed column widths totalling 740; the date shares the SUPPLIER column as in the
            // PDF.
            int[] w = { 100, 250, 80, 100, 210 };
            string[] h = { "KODE", "NAMA OBAT", "SATUAN", "HARGA", "SUPPLIER" };

            g.FillRectangle(Brushes.LightGray, lM, yP, cW, 30);

            int xP = lM;
            for (int i = 0; i < h.Length; i++)
            {
                g.DrawRectangle(Pens.Black, xP, yP, w[i], 30);
                g.DrawString(h[i], fh, Brushes.Black, new RectangleF(xP, yP, w[i], 30), strCenterVCenter);
                xP += w[i];
            }
            yP += 30;

            while (printCurrentRowIndex < rowsToPrint.Count)
            {
                var row = rowsToPrint[printCurrentRowIndex];
                xP = lM;

                string rh = row.Cells["Harga"].Value.ToString();
                // Never-purchased items print as N/A here, while the PDF and WhatsApp text keep
                // the original label.
                string dH = rh != "Belum Pernah Beli" ? "Rp " + rh : "N/A";
                string s = row.Cells["Supplier"].Value.ToString();
                if (row.Cells["Tanggal"].Value.ToString() != "-") s += " (" + row.Cells["Tanggal"].Value.ToString() + ")";

                string[] d = { row.Cells["Kode"].Value.ToString(), row.Cells["Nama"].Value.ToString(), row.Cells["Satuan"].Value.ToString(), dH, s };

                for (int i = 0; i < d.Length; i++)
                {
                    g.DrawRectangle(Pens.Black, xP, yP, w[i], 25);
                    // Code and unit are centered, price right-aligned, name and supplier
                    // left-aligned; text is inset 3 on each side and trimmed with an ellipsis when
                    // too long.
                    StringFormat sf = strLeftVCenter;
                    if (i == 0 || i == 2) sf = strCenterVCenter;
                    else if (i == 3) sf = strRightVCenter;

                    RectangleF rr = new RectangleF(xP + 3, yP, w[i] - 6, 25);
                    g.DrawString(d[i], fd, Brushes.Black, rr, sf);
                    xP += w[i];
                }

                // Advanced before the page check so the next call starts at the following row.
                printCurrentRowIndex++;
                yP += 25;

                // Once yP passes MarginBounds.Bottom minus 40 and rows remain, the page ends. With
                // one-inch margins on A4, MarginBounds.Bottom is 1069 and the limit 1029: page one
                // fits 36 rows (130+36×25=1030) and later pages 39 (70+39×25=1045).
                if (yP > e.MarginBounds.Bottom - 40 && printCurrentRowIndex < rowsToPrint.Count)
                {
                    printPageNumber++;
                    e.HasMorePages = true;
                    return;
                }
            }
            // Reached only when every ticked row has been drawn.
            e.HasMorePages = false;
        }

        /// <summary>
        /// Runs on BeginPrint, so each print pass, including the preview's render and a later print
        /// from it, starts at row 0 on page 1.
        /// </summary>
        private void ResetPrintEngine(object sender, PrintEventArgs e) { printCurrentRowIndex = 0; printPageNumber = 1; }

        private void BtnPreview_Click(object sender, EventArgs e)
        {
            // The ticked rows are stored in the field that FormatKertasPrint reads.
            if (!ValidasiPrint(out this.rowsToPrint)) return;
            var pd = new PrintDocument();
            pd.DefaultPageSettings.Landscape = false;
            pd.BeginPrint += ResetPrintEngine;
            pd.PrintPage += FormatKertasPrint;

            var ppd = new PrintPreviewDialog { Document = pd, WindowState = FormWindowState.Maximized };
            // The preview's toolbar is found among its child controls, and its built-in print
            // button, looked up by the name printToolStripButton, is replaced by one that opens a
            // PrintDialog first so a printer can be chosen; if either is not found, the stock
            // toolbar is kept.
            var ts = (ToolStrip)ppd.Controls.OfType<Control>().FirstOrDefault(c => c is ToolStrip);
            if (ts != null)
            {
                var b = ts.Items["printToolStripButton"];
                if (b != null)
                {
                    var image = b.Image;
                    ts.Items.Remove(b);
                    var nb = new ToolStripButton("", image) { ToolTipText = "Cetak Dokumen & Pilih Printer" };
                    // Printing from the preview reuses the same document, so ResetPrintEngine
                    // rewinds the counters the preview left at the end.
                    nb.Click += (s, ev) => { if (new PrintDialog { Document = pd }.ShowDialog() == DialogResult.OK) pd.Print(); };
                    ts.Items.Insert(0, nb);
                }
            }
            ppd.ShowDialog();
        }

        private void BtnCetak_Click(object sender, EventArgs e)
        {
            if (!ValidasiPrint(out this.rowsToPrint)) return;
            var pd = new PrintDocument();
            pd.DefaultPageSettings.Landscape = false;
            pd.BeginPrint += ResetPrintEngine;
            pd.PrintPage += FormatKertasPrint;
            // Prints only if the user confirms the printer dialog.
            if (new PrintDialog { Document = pd }.ShowDialog() == DialogResult.OK) pd.Print();
        }

        /// <summary>
        /// Builds a plain-text list using WhatsApp's *bold* markup and opens a wa.me link carrying
        /// it, so the recipient is chosen in WhatsApp.
        /// </summary>
        private void BtnWhatsApp_Click(object sender, EventArgs e)
        {
            if (!ValidasiPrint(out var cr)) return;
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("*DAFTAR HARGA PEMBELIAN TERAKHIR*");
            sb.AppendLine("Tgl Cetak: " + DateTime.Now.ToString("dd MMMM yyyy HH:mm"));
            sb.AppendLine("-----------------------------------");
            foreach (DataGridViewRow r in cr)
            {
                string v = r.Cells["Harga"].Value.ToString();
                string rpV = v != "Belum Pernah Beli" ? "Rp " + v : v;
                sb.AppendLine("- " + r.Cells["Nama"].Value.ToString() + " (" + r.Cells["Satuan"].Value.ToString() + ")");
                sb.AppendLine("  Harga: " + rpV);
                // Supplier and date lines are added only for items with a known price.
                if (v != "Belum Pernah Beli") sb.AppendLine("  Sup: " + r.Cells["Supplier"].Value.ToString() + " (" + r.Cells["Tanggal"].Value.ToString() + ")");
                sb.AppendLine();
            }
            // The whole message is percent-encoded into the text parameter, and UseShellExecute
            // hands the URL to the shell's registered handler for https links.
            Process.Start(new ProcessStartInfo("https://wa.me/?text=" + Uri.EscapeDataString(sb.ToString())) { UseShellExecute = true });
        }
    }
}
