/*
 * Lists receivable payments from PostgreSQL for a date range and an optional search text, prints a
 * receipt for a chosen payment, and cancels a payment by reversing its ledger effects in one
 * transaction. Frm_Load prepares the search panel, date range and grid columns before the first
 * LoadDataHistori, and the filter button and a debounced search box trigger later reloads.
 * DgvData_CellContentClick routes the two button columns: printing copies the row into the print*
 * fields that PdKwitansi_PrintPage reads, along with the store name from AmbilDataToko; cancelling
 * calls BatalkanPembayaran and then reloads.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Npgsql;
using NpgsqlTypes;
using System.IO;
using System.Drawing.Printing;
using MaterialSkin.Controls;

namespace GalsaNo
{
    public partial class Frm_HistoriPiutang : MaterialForm
    {
        /// <summary>
        /// Debounce timer for the search box: each keystroke restarts it, so LoadDataHistori runs
        /// only once typing pauses for 300 ms.
        /// </summary>
        private Timer searchTimer;
        /// <summary>
        /// Amount of the payment being printed, set in DgvData_CellContentClick and drawn in the
        /// boxed figure on the receipt.
        /// </summary>
        private double printNominalValue = 0;
        /// <summary>
        /// Payment date of the receipt being printed; PdKwitansi_PrintPage formats it above the
        /// signature line.
        /// </summary>
        private DateTime printTanggal;

        // Variabel Print Kwitansi
        private string namaTokoDinamis = "MITARA APOTEK"; 
        /// <summary>
        /// These print fields are filled from the clicked row just before the preview opens,
        /// because PdKwitansi_PrintPage takes no arguments beyond the event and reads them
        /// directly.
        /// </summary>
        private string printNoBukti = "";
        private string printPelanggan = "";
        private string printNominalTeks = "";
        private string printUntuk = "";

        public Frm_HistoriPiutang()
        {
            InitializeComponent();
            this.FormStyle = FormStyles.StatusAndActionBar_None;
            this.Padding = new Padding(0);
            this.Load += Frm_Load;

            // Any click reloads using the current picker values and search text; the pickers
            // themselves do not trigger a reload.
            btnFilter.Click += (s, e) => LoadDataHistori();
            
            searchTimer = new Timer { Interval = 300 };
            this.Disposed += delegate { searchTimer.Dispose(); }; // Mono: the search box rewritten as the form closes must not start a search on a disposed grid.
            // Stopping first makes the tick one-shot, so the query runs once per pause rather than
            // every 300 ms.
            searchTimer.Tick += (s, e) => {
                searchTimer.Stop();
                LoadDataHistori();
            };
            // Stop then Start resets the countdown; typing "abc" quickly leaves a single reload
            // 300 ms after the "c".
            txtCari.TextChanged += (s, e) => {
                searchTimer.Stop();
                searchTimer.Start();
            };

            // Setting the hint raises TextChanged, since the handler above is already attached, so
            // one reload is scheduled; LoadDataHistori discards the hint text, which must match
            // the literal it compares against.
            PasangWatermark(txtCari, "🔍 Cari No Bukti / Pelanggan...");
        }

        /// <summary>
        /// Shows the hint as grey text inside the box itself; the hint is cleared on focus only if
        /// it is still untouched, and restored on blur only if the box is left blank or whitespace.
        /// </summary>
        private void PasangWatermark(TextBox txt, string hint)
        {
            txt.Text = hint; txt.ForeColor = Color.Gray;
            txt.GotFocus += (s, e) => { if (txt.Text == hint) { txt.Text = ""; txt.ForeColor = Color.FromArgb(31, 41, 55); } };
            txt.LostFocus += (s, e) => { if (string.IsNullOrWhiteSpace(txt.Text)) { txt.Text = hint; txt.ForeColor = Color.Gray; } };
        }

        /// <summary>
        /// Gives the search panel a rounded border that turns blue and thicker while its text box
        /// has focus, and keeps the borderless text box vertically centred.
        /// </summary>
        private void SetupModernPanels()
        {
            Panel[] panels = { pnlBorderCari };
            foreach (var pnl in panels)
            {
                if (pnl == null) continue;
                // Only the first TextBox in the panel is managed; a panel without one still gets
                // the border but no focus colouring.
                var txt = pnl.Controls.OfType<TextBox>().FirstOrDefault();
                if (txt != null)
                {
                    txt.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                    txt.Left = 8; 
                    txt.Width = pnl.Width - 16; 
                    // With the designer sizes (panel 42 high, box 21) this puts the box at (42 -
                    // 21) / 2 = 10 from the top.
                    txt.Top = (pnl.Height - txt.Height) / 2;
                }

                pnl.Paint += (s, e) => {
                    if (pnl.Width <= 0 || pnl.Height <= 0) return;
                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias; e.Graphics.Clear(Color.White);
                    Color borderColor = Color.FromArgb(170, 170, 170); int borderWidth = 1; 
                    // The rectangle is inset by 1 on each side and shrunk by 3 so a 1-pixel pen
                    // stays inside the panel; for 1160 x 42 it is (1, 1, 1157, 39).
                    Rectangle borderRect = new Rectangle(1, 1, pnl.Width - 3, pnl.Height - 3);
                    // The 2-pixel focus pen needs a deeper inset, here (2, 2, 1155, 37) for the
                    // same panel.
                    if (txt != null && txt.Focused) { borderColor = Color.FromArgb(41, 128, 185); borderWidth = 2; borderRect = new Rectangle(2, 2, pnl.Width - 5, pnl.Height - 5); }
                    using (var path = new GraphicsPath()) {
                        int radius = 8;
                        // A panel too small for the border draws nothing rather than building a
                        // degenerate path.
                        if (borderRect.Width <= 0 || borderRect.Height <= 0) return;
                        // Each arc spans an 8 x 8 box at one corner, going clockwise from
                        // top-left; CloseFigure joins them with straight edges.
                        path.AddArc(borderRect.X, borderRect.Y, radius, radius, 180, 90); path.AddArc(borderRect.Right - radius, borderRect.Y, radius, radius, 270, 90);
                        path.AddArc(borderRect.Right - radius, borderRect.Bottom - radius, radius, radius, 0, 90); path.AddArc(borderRect.X, borderRect.Bottom - radius, radius, radius, 90, 90);
                        path.CloseFigure(); using (var pen = new Pen(borderColor, borderWidth)) e.Graphics.DrawPath(pen, path);
                    }
                };
                
                // Re-centring on resize keeps the text box in the middle when the panel height
                // changes; Invalidate repaints the border for the new size.
                pnl.Resize += (s, e) => { 
                    if (txt != null) {
                        txt.Top = (pnl.Height - txt.Height) / 2; 
                        txt.Refresh();
                    }
                    pnl.Invalidate(); 
                };
                
                if (txt != null) { 
                    // Focus changes only repaint the panel, and the Paint handler reads
                    // txt.Focused to choose the colour.
                    txt.GotFocus += (s, e) => pnl.Invalidate(); 
                    txt.LostFocus += (s, e) => pnl.Invalidate(); 
                    // Clicking the padding around the text box still moves focus into it.
                    pnl.Click += (s, e) => txt.Focus(); 
                }
            }
        }

        // 🔥 Menarik Nama Toko dari Database
        private void AmbilDataToko()
        {
            // Any failure, or an empty SettingToko table, leaves the default store name in place,
            // and the receipt still prints.
            try
            {
                DataTable dtToko = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery("SELECT NamaToko FROM SettingToko LIMIT 1", null);
                // The first row's name is upper-cased, since the receipt header prints it as is.
                if (dtToko.Rows.Count > 0) namaTokoDinamis = dtToko.Rows[0]["NamaToko"].ToString().ToUpper();
            }
            catch { }
        }

        /// <summary>
        /// Order matters: the grid columns must exist before LoadDataHistori adds rows by position,
        /// and the store name is fetched here so it is ready before any receipt is printed.
        /// </summary>
        private void Frm_Load(object sender, EventArgs e) 
        { 
            AmbilDataToko(); // 🔥 Panggil Nama Toko
            SetupModernPanels();
            // Default range is the first day of the current month through today; LoadDataHistori
            // widens the end to 23:59:59.
            dtpAwal.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtpAkhir.Value = DateTime.Now;
            SetupGridAesthetic();
            LoadDataHistori(); 
            KunciWarnaHeader();
        }

        /// <summary>
        /// Sets the light grey page background on every container, with white for the grid card,
        /// and adds a 48 x 48 icon to the title when the icon file exists beside the executable.
        /// </summary>
        public void KunciWarnaHeader()
        {
            Color bgLight = Color.FromArgb(243, 244, 246);
            this.BackColor = bgLight; pnlMain.BackColor = bgLight; 
            tableLayoutPanelHeader.BackColor = bgLight; pnlSubHeader.BackColor = bgLight; 
            pnlWrapCari.BackColor = bgLight; pnlFilterDate.BackColor = bgLight;
            cardGrid.BackColor = Color.White; dgvData.BackgroundColor = Color.White;
            try {
                string pathIcon = Path.Combine(Application.StartupPath, "Icons", "icon_historypiutang.png");
                if (File.Exists(pathIcon)) { 
                    // The loaded image is scaled into a new 48 x 48 bitmap, whatever the file's
                    // own size.
                    lblTitle.Image = new Bitmap(Image.FromFile(pathIcon), new Size(48, 48)); 
                    lblTitle.ImageAlign = ContentAlignment.MiddleLeft; 
                }
                // Any failure while loading the icon is swallowed, so the title then shows text
                // only.
                lblTitle.Padding = new Padding(10, 0, 0, 0); 
            } catch { }
        }

        /// <summary>
        /// Builds the grid's columns by hand: a hidden PaymentID, six data columns and two button
        /// columns whose names are the keys used by LoadDataHistori and the click handler.
        /// </summary>
        private void SetupGridAesthetic()
        {
            // Clearing first means a repeat call does not add a second set of columns or leave
            // designer columns in place.
            dgvData.Columns.Clear();
            dgvData.AutoGenerateColumns = false;
            dgvData.AllowUserToAddRows = false;
            dgvData.ReadOnly = true;
            dgvData.BackgroundColor = Color.White;
            dgvData.EnableHeadersVisualStyles = false;
            dgvData.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56);
            dgvData.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgvData.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 10.5F, FontStyle.Bold);
            dgvData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            // Header height is fixed at 60 because the resizing mode above prevents automatic
            // sizing.
            dgvData.ColumnHeadersHeight = 60; 
            dgvData.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None; 
            dgvData.RowTemplate.Height = 40; dgvData.RowHeadersVisible = false; 
            dgvData.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal; 
            dgvData.DefaultCellStyle.Font = new Font("Segoe UI", 10F);
            dgvData.SelectionMode = DataGridViewSelectionMode.FullRowSelect; 
            dgvData.DefaultCellStyle.SelectionBackColor = Color.FromArgb(240, 246, 250); 
            dgvData.DefaultCellStyle.SelectionForeColor = Color.Black;

            // Kolom Tersembunyi untuk ID
            dgvData.Columns.Add("PaymentID", "ID"); dgvData.Columns["PaymentID"].Visible = false;

            dgvData.Columns.Add("Tanggal_Bayar", "Tgl Diterima"); dgvData.Columns["Tanggal_Bayar"].Width = 140;
            dgvData.Columns.Add("No_Bukti", "No. Bukti"); dgvData.Columns["No_Bukti"].Width = 180;
            dgvData.Columns.Add("InvoiceNo", "Invoice"); dgvData.Columns["InvoiceNo"].Width = 140;
            dgvData.Columns.Add("Nama_Pelanggan", "Pelanggan"); dgvData.Columns["Nama_Pelanggan"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            
            dgvData.Columns.Add("Nominal", "Nominal Diterima"); dgvData.Columns["Nominal"].Width = 160;
            dgvData.Columns["Nominal"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            dgvData.Columns.Add("Keterangan", "Keterangan"); dgvData.Columns["Keterangan"].Width = 200;

            // Tombol Aksi
            DataGridViewButtonColumn btnCetakCol = new DataGridViewButtonColumn();
            // Button columns take no value from LoadDataHistori; their cells are painted entirely
            // by the CellPainting handler.
            btnCetakCol.Name = "CETAK"; btnCetakCol.HeaderText = "Kwitansi"; btnCetakCol.Width = 80;
            dgvData.Columns.Add(btnCetakCol);

            DataGridViewButtonColumn btnBatalCol = new DataGridViewButtonColumn();
            btnBatalCol.Name = "BATAL"; btnBatalCol.HeaderText = "Batalkan"; btnBatalCol.Width = 80;
            dgvData.Columns.Add(btnBatalCol);

            // FORMAT TANGGAL JAM INDONESIA
            dgvData.CellFormatting += (s, e) => {
                // Only data cells of the date column are reformatted; if the value does not parse
                // as a date, the default text is shown.
                if (e.RowIndex >= 0 && dgvData.Columns[e.ColumnIndex].Name == "Tanggal_Bayar" && e.Value != null)
                {
                    if (DateTime.TryParse(e.Value.ToString(), out DateTime dt))
                    {
                        // A payment at 14:05 on 3 March 2024 shows as "03-Mar-2024 14:05", with
                        // the month abbreviation taken from the current culture.
                        e.Value = dt.ToString("dd-MMM-yyyy HH:mm");
                        e.FormattingApplied = true;
                    }
                }
            };

            dgvData.CellPainting += (s, e) => {
                // Header Painting
                if (e.RowIndex == -1 && e.ColumnIndex >= 0)
                {
                    // Header cells keep their default background and text, then get a faint white
                    // divider drawn on the right edge.
                    e.PaintBackground(e.CellBounds, true);
                    e.PaintContent(e.CellBounds);
                    // The last column gets no divider, so the right edge of the grid stays clean.
                    if (e.ColumnIndex < dgvData.Columns.Count - 1)
                    {
                        using (Pen dividerPen = new Pen(Color.FromArgb(60, 255, 255, 255), 1f))
                        {
                            e.Graphics.DrawLine(dividerPen, e.CellBounds.Right - 1, e.CellBounds.Top + 5, e.CellBounds.Right - 1, e.CellBounds.Bottom - 5);
                        }
                    }
                    e.Handled = true; return;
                }

                // Cells Painting
                if (e.RowIndex >= 0)
                {
                    // Amount cells are drawn as "Rp" on the left and the grouped figure on the
                    // right, such as 1500000 shown as "1,500,000" with the current culture's
                    // separator.
                    if (dgvData.Columns[e.ColumnIndex].Name == "Nominal") 
                    {
                        e.PaintBackground(e.CellBounds, true);
                        string nilai = e.Value != null ? Convert.ToDouble(e.Value).ToString("N0") : "0";
                        // Selected rows use the selection text colour; others use dark grey.
                        Color fgColor = (e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected ? e.CellStyle.SelectionForeColor : Color.FromArgb(60, 60, 60);
                        
                        TextRenderer.DrawText(e.Graphics, "Rp", e.CellStyle.Font, new Rectangle(e.CellBounds.X + 5, e.CellBounds.Y, 30, e.CellBounds.Height), fgColor, TextFormatFlags.VerticalCenter);
                        TextRenderer.DrawText(e.Graphics, nilai, e.CellStyle.Font, new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 5, e.CellBounds.Height), fgColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                        // Only the border is painted by the grid itself, since the background and
                        // both texts were drawn above.
                        e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                        e.Handled = true; return;
                    }

                    // Both action columns are drawn as rounded pills inset 4 pixels from the sides
                    // and 6 from the top and bottom; the print one is green, the cancel one red.
                    if (e.ColumnIndex == dgvData.Columns["CETAK"].Index || e.ColumnIndex == dgvData.Columns["BATAL"].Index)
                    {
                        e.PaintBackground(e.CellBounds, true);
                        Rectangle btnRect = new Rectangle(e.CellBounds.X + 4, e.CellBounds.Y + 6, e.CellBounds.Width - 8, e.CellBounds.Height - 12);
                        Color btnColor = e.ColumnIndex == dgvData.Columns["CETAK"].Index ? Color.FromArgb(46, 204, 113) : Color.FromArgb(231, 76, 60); 
                        string iconText = e.ColumnIndex == dgvData.Columns["CETAK"].Index ? "🖨️" : "❌";

                        using (GraphicsPath path = new GraphicsPath())
                        {
                            int rad = 10;
                            path.AddArc(btnRect.X, btnRect.Y, rad, rad, 180, 90); path.AddArc(btnRect.Right - rad, btnRect.Y, rad, rad, 270, 90);
                            path.AddArc(btnRect.Right - rad, btnRect.Bottom - rad, rad, rad, 0, 90); path.AddArc(btnRect.X, btnRect.Bottom - rad, rad, rad, 90, 90);
                            
                            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias; using (var brush = new SolidBrush(btnColor)) e.Graphics.FillPath(brush, path);
                        }
                        // The emoji is centred in the pill in white; no cell text is drawn.
                        TextRenderer.DrawText(e.Graphics, iconText, new Font("Segoe UI Emoji", 9.5F), btnRect, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                        e.Paint(e.CellBounds, DataGridViewPaintParts.Border); e.Handled = true;
                    }
                }
            };
            // Clicks are handled once per content click; DgvData_CellContentClick uses the column
            // names to tell the two buttons apart.
            dgvData.CellContentClick += DgvData_CellContentClick;
        }

        private void LoadDataHistori()
        {
            // Dates are sent as invariant-format text so local culture cannot change the digits;
            // the end bound at 23:59:59 makes the whole end day inclusive in BETWEEN.
            string d1 = dtpAwal.Value.ToString("yyyy-MM-dd 00:00:00", System.Globalization.CultureInfo.InvariantCulture);
            string d2 = dtpAkhir.Value.ToString("yyyy-MM-dd 23:59:59", System.Globalization.CultureInfo.InvariantCulture);
            // The hint shown by the watermark is treated as empty search text, so it does not
            // filter rows.
            string cari = txtCari.Text.Trim(); if (cari == "🔍 Cari No Bukti / Pelanggan...") cari = "";

            string query = @"
                SELECT 
                    ppd.PaymentID, 
                    ppd.Tanggal_Bayar, 
                    ppd.No_Bukti, 
                    p.InvoiceNo, 
                    COALESCE(c.Nama_Pelanggan, 'UMUM') AS Nama_Pelanggan, 
                    ppd.Nominal, 
                    ppd.Keterangan 
                FROM PiutangPaymentDetails ppd 
                JOIN Piutang p ON ppd.PiutangID = p.PiutangID 
                LEFT JOIN Customers c ON p.CustomerID = c.CustomerID 
                WHERE ppd.Tanggal_Bayar BETWEEN @d1 AND @d2";

            if (!string.IsNullOrEmpty(cari))
            {
                // ILIKE matches case-insensitively on receipt number, invoice, customer name or
                // note; the term is wrapped in % below, so "adi" matches "Budi Adi".
                query += " AND (ppd.No_Bukti ILIKE @cari OR p.InvoiceNo ILIKE @cari OR c.Nama_Pelanggan ILIKE @cari OR ppd.Keterangan ILIKE @cari)";
            }

            // Newest payments come first.
            query += " ORDER BY ppd.Tanggal_Bayar DESC";

            try
            {
                DataTable dtPayment = new DataTable();
                // The connection is used without being opened here, so the helper must hand back
                // an open connection.
                using (NpgsqlConnection conn = GalsaNo.Helpers.DatabaseHelper.CreateConnection())
                using (NpgsqlCommand cmd = new NpgsqlCommand(query, conn))
                {
                    // Unknown type sends the text untyped, leaving PostgreSQL to convert it to the
                    // column's date-time type.
                    cmd.Parameters.AddWithValue("@d1", NpgsqlDbType.Unknown, d1);
                    cmd.Parameters.AddWithValue("@d2", NpgsqlDbType.Unknown, d2);
                    if (!string.IsNullOrEmpty(cari)) cmd.Parameters.AddWithValue("@cari", "%" + cari + "%");
                    using (NpgsqlDataReader reader = cmd.ExecuteReader()) dtPayment.Load(reader);
                }
                // The grid is cleared only after the query succeeds; on failure the old rows stay
                // and a message box shows the error.
                dgvData.Rows.Clear();
                
                foreach (DataRow row in dtPayment.Rows)
                {
                    // Values are added in column order, with PaymentID first; the two button
                    // columns at the end are left empty.
                    dgvData.Rows.Add(row["PaymentID"], row["Tanggal_Bayar"], row["No_Bukti"], row["InvoiceNo"], row["Nama_Pelanggan"], row["Nominal"], row["Keterangan"]);
                }
            }
            catch (Exception ex) { MessageBox.Show("Gagal memuat histori: " + ex.Message); }
        }

        /// <summary>
        /// Header clicks are ignored; for any other content click, the hidden ID and receipt number
        /// are read before the column is checked.
        /// </summary>
        private void DgvData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            
            long paymentID = Convert.ToInt64(dgvData.Rows[e.RowIndex].Cells["PaymentID"].Value);
            string noBukti = dgvData.Rows[e.RowIndex].Cells["No_Bukti"].Value.ToString();

            // TOMBOL CETAK KWITANSI
            if (e.ColumnIndex == dgvData.Columns["CETAK"].Index)
            {
                // The print fields are filled before the preview opens, because the preview
                // renders the page at once through PdKwitansi_PrintPage.
                printNoBukti = noBukti;
                printPelanggan = dgvData.Rows[e.RowIndex].Cells["Nama_Pelanggan"].Value.ToString();
                printNominalValue = Convert.ToDouble(dgvData.Rows[e.RowIndex].Cells["Nominal"].Value);
                // The amount in words gets " Rupiah" added, such as 25000 becoming "Dua Puluh Lima
                // Ribu  Rupiah", with a double space from Terbilang's trailing space.
                printNominalTeks = Terbilang(printNominalValue) + " Rupiah";
                // The "for payment" line is the note plus the invoice, such as "Cicilan (Inv:
                // INV-01)".
                printUntuk = dgvData.Rows[e.RowIndex].Cells["Keterangan"].Value.ToString() + string.Format(" (Inv: {0})", dgvData.Rows[e.RowIndex].Cells["InvoiceNo"].Value);
                printTanggal = Convert.ToDateTime(dgvData.Rows[e.RowIndex].Cells["Tanggal_Bayar"].Value);

                PrintDocument pd = new PrintDocument();
                pd.PrintPage += new PrintPageEventHandler(PdKwitansi_PrintPage);

                PrintPreviewDialog pvd = new PrintPreviewDialog
                {
                    Document = pd,
                    WindowState = FormWindowState.Maximized
                };

                // The preview's built-in print button prints straight to the default printer; if
                // the toolbar and the button are found by name, they are replaced by a button at
                // the same position that first opens a PrintDialog.
                var ts = pvd.Controls.OfType<Control>().FirstOrDefault(c => c is ToolStrip) as ToolStrip;
                if (ts != null)
                {
                    var btnPrint = ts.Items["printToolStripButton"];
                    if (btnPrint != null)
                    {
                        var img = btnPrint.Image;
                        ts.Items.Remove(btnPrint);
                        ToolStripButton customBtnPrint = new ToolStripButton("", img);
                        customBtnPrint.ToolTipText = "Cetak Dokumen & Pilih Printer";
                        customBtnPrint.Click += (s, ev) => {
                            PrintDialog pdDialog = new PrintDialog { Document = pd };
                            // Printing happens only when the printer choice is confirmed;
                            // cancelling the dialog prints nothing.
                            if (pdDialog.ShowDialog() == DialogResult.OK) pd.Print();
                        };
                        ts.Items.Insert(0, customBtnPrint);
                    }
                }

                pvd.ShowDialog();
            }
            // TOMBOL BATALKAN PEMBAYARAN
            else if (e.ColumnIndex == dgvData.Columns["BATAL"].Index)
            {
                // Cancelling is destructive, so the user must confirm with Yes first.
                var confirm = MessageBox.Show("Anda yakin ingin membatalkan dan menghapus penerimaan piutang dengan No Bukti " + noBukti + "?\n\n⚠️ Peringatan: Tindakan ini akan mengembalikan Hutang Pelanggan dan menarik kembali saldo Kas yang sudah masuk ke Buku Besar.", "Konfirmasi Pembatalan", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                
                if (confirm == DialogResult.Yes)
                {
                    BatalkanPembayaran(paymentID, noBukti);
                }
            }
        }

        /// <summary>
        /// Reverses one payment inside a single transaction: reads its details, restores the
        /// invoice balance, deletes its cash and ledger entries, moves the account balances back,
        /// then deletes the payment row; any exception rolls back every step.
        /// </summary>
        private void BatalkanPembayaran(long paymentID, string noBukti)
        {
            using (NpgsqlConnection conn = GalsaNo.Helpers.DatabaseHelper.CreateConnection())
            using (NpgsqlTransaction trans = conn.BeginTransaction())
            {
                try
                {
                    // 1. Ambil Detail Pembayaran
                    DataTable dtDet = new DataTable();
                    // The details are read first because the payment row is deleted last, and its
                    // invoice, amount and cash account drive every later step.
                    using (NpgsqlCommand cmdDet = new NpgsqlCommand($"SELECT PiutangID, Nominal, Kode_Akun FROM PiutangPaymentDetails WHERE PaymentID = {paymentID}", conn, trans))
                    using (NpgsqlDataReader reader = cmdDet.ExecuteReader()) dtDet.Load(reader);

                    // A payment already removed elsewhere throws here, which rolls back and
                    // reports the error.
                    if (dtDet.Rows.Count == 0) throw new Exception("Data pembayaran tidak ditemukan di database!");

                    long piutangID = Convert.ToInt64(dtDet.Rows[0]["PiutangID"]);
                    double nominal = Convert.ToDouble(dtDet.Rows[0]["Nominal"]);
                    string kasAkun = dtDet.Rows[0]["Kode_Akun"].ToString();
                    // 1103 is used as the receivable account unless Setting_Akun has a
                    // PIUTANG_USAHA entry.
                    string akunPiutang = "1103"; 

                    using (NpgsqlCommand cmdPiu = new NpgsqlCommand("SELECT Kode_Akun FROM Setting_Akun WHERE Jenis_Transaksi = 'PIUTANG_USAHA' LIMIT 1", conn, trans))
                    {
                        var result = cmdPiu.ExecuteScalar();
                        if (result != null && result != DBNull.Value) akunPiutang = result.ToString();
                    }

                    // 2. Kembalikan Saldo Tagihan Pelanggan
                    using (NpgsqlCommand cmd1 = new NpgsqlCommand("UPDATE Piutang SET Terbayar = Terbayar - @nom, Sisa_Piutang = Sisa_Piutang + @nom, Status = 'BELUM LUNAS' WHERE PiutangID = @pid", conn, trans))
                    {
                        // Paid goes down and the outstanding amount goes up by the same nominal,
                        // and the status is set to BELUM LUNAS even if other payments remain.
                        cmd1.Parameters.AddWithValue("@nom", nominal);
                        cmd1.Parameters.AddWithValue("@pid", piutangID);
                        cmd1.ExecuteNonQuery();
                    }

                    // 3. Hapus Jejak CashBook
                    using (NpgsqlCommand cmd2 = new NpgsqlCommand("DELETE FROM CashBook WHERE NomorBukti = @nobukti AND Tipe = 'IN'", conn, trans))
                    {
                        // Every incoming cash entry with this receipt number is removed.
                        cmd2.Parameters.AddWithValue("@nobukti", noBukti);
                        cmd2.ExecuteNonQuery();
                    }

                    // 4. Hapus Jejak BukuBesar
                    using (NpgsqlCommand cmd3 = new NpgsqlCommand("DELETE FROM BukuBesar WHERE NoBukti = @nobukti", conn, trans))
                    {
                        // All ledger rows with this receipt number are removed, whatever their
                        // type.
                        cmd3.Parameters.AddWithValue("@nobukti", noBukti);
                        cmd3.ExecuteNonQuery();
                    }

                    // 5. Balikkan Posisi Saldo Neraca Master COA
                    using (NpgsqlCommand cmd4 = new NpgsqlCommand(@"
                            UPDATE COA SET Saldo_Current = Saldo_Current - @nom WHERE Kode_Akun = @kKas;
                            UPDATE COA SET Saldo_Current = Saldo_Current + @nom WHERE Kode_Akun = @kPiu;", conn, trans))
                    {
                        // Both statements run in one command: for a 500000 payment, the cash
                        // account balance drops by 500000 and the receivable account rises by
                        // 500000.
                        cmd4.Parameters.AddWithValue("@nom", nominal);
                        cmd4.Parameters.AddWithValue("@kKas", kasAkun);
                        cmd4.Parameters.AddWithValue("@kPiu", akunPiutang);
                        cmd4.ExecuteNonQuery();
                    }

                    // 6. Hapus Detail Pembayaran
                    using (NpgsqlCommand cmd5 = new NpgsqlCommand($@"DELETE FROM PiutangPaymentDetails WHERE PaymentID = {paymentID}", conn, trans))
                    {
                        cmd5.ExecuteNonQuery();
                    }

                    // The log entry and reload come after Commit, so they run only when every step
                    // succeeded.
                    trans.Commit();
                    
                    GalsaNo.Helpers.DatabaseHelper.CatatLog("BATAL", "PIUTANG", $"Membatalkan penerimaan piutang No Bukti {noBukti} senilai Rp {nominal:N0}");

                    new MaterialSnackBar("Pembayaran berhasil dibatalkan dan saldo telah dikembalikan!", "OK").Show(this);
                    LoadDataHistori();
                }
                catch (Exception ex)
                {
                    trans.Rollback();
                    MessageBox.Show("Gagal membatalkan pembayaran: " + ex.Message, "Fatal Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        // --- KWITANSI PRINTING ---
        private void PdKwitansi_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            int xMargin = 50; int rightMargin = e.PageBounds.Width - 50; int currentY = 60;
            
            // 🔥 MENGGUNAKAN VARIABEL NAMA TOKO DINAMIS
            Font fontHeader = new Font("Segoe UI", 16, FontStyle.Bold); 
            Font fontTitle = new Font("Segoe UI", 24, FontStyle.Bold | FontStyle.Underline); 
            Font fontNormal = new Font("Segoe UI", 12, FontStyle.Regular); 
            Font fontBold = new Font("Segoe UI", 12, FontStyle.Bold); 
            Font fontItalic = new Font("Segoe UI", 12, FontStyle.Italic);
            
            StringFormat centerFormat = new StringFormat { Alignment = StringAlignment.Center };

            // Header Toko
            g.DrawString(namaTokoDinamis, fontHeader, Brushes.Black, xMargin, currentY);
            currentY += 30; 
            g.DrawLine(new Pen(Color.Black, 2), xMargin, currentY, rightMargin, currentY); 
            currentY += 40;

            // Judul Kwitansi
            g.DrawString("K W I T A N S I", fontTitle, Brushes.Black, e.PageBounds.Width / 2, currentY, centerFormat); 
            currentY += 50;

            int fieldLabelWidth = 160; 
            int fieldSeparatorX = xMargin + fieldLabelWidth; 
            int fieldValueX = fieldSeparatorX + 20;

            // Baris No
            g.DrawString("No.", fontNormal, Brushes.Black, xMargin, currentY); 
            g.DrawString(":", fontNormal, Brushes.Black, fieldSeparatorX, currentY); 
            g.DrawString(printNoBukti, fontNormal, Brushes.Black, fieldValueX, currentY); 
            currentY += 50;

            // Baris Terima Dari
            g.DrawString("Telah terima dari", fontNormal, Brushes.Black, xMargin, currentY); 
            g.DrawString(":", fontNormal, Brushes.Black, fieldSeparatorX, currentY); 
            g.DrawString(printPelanggan.ToUpper(), fontBold, Brushes.Black, fieldValueX, currentY); 
            currentY += 45;

            // Baris Terbilang dengan Background Abu
            g.DrawString("Uang sejumlah", fontNormal, Brushes.Black, xMargin, currentY); 
            g.DrawString(":", fontNormal, Brushes.Black, fieldSeparatorX, currentY);
            
            // The amount in words sits in a grey box 60 high that wraps within the value column,
            // starting 5 above the line's baseline.
            RectangleF terbilangRect = new RectangleF(fieldValueX, currentY - 5, rightMargin - fieldValueX, 60);
            g.FillRectangle(new SolidBrush(Color.FromArgb(245, 245, 245)), terbilangRect);
            g.DrawString(printNominalTeks, fontItalic, Brushes.Black, terbilangRect);
            currentY += 75;

            // Baris Untuk Pembayaran
            g.DrawString("Untuk pembayaran", fontNormal, Brushes.Black, xMargin, currentY); 
            g.DrawString(":", fontNormal, Brushes.Black, fieldSeparatorX, currentY); 
            // The payment text also wraps inside a 60-high box, and the next row starts 100 lower
            // to leave room.
            g.DrawString(printUntuk, fontNormal, Brushes.Black, new RectangleF(fieldValueX, currentY, rightMargin - fieldValueX, 60)); 
            currentY += 100;

            // Kotak Nominal Uang
            float boxWidth = 300; float boxHeight = 50; 
            // The boxed figure sits on the left and the date and signature block on the right,
            // both starting at the same height.
            RectangleF amountBox = new RectangleF(xMargin, currentY, boxWidth, boxHeight);
            g.DrawRectangle(Pens.Black, amountBox.X, amountBox.Y, amountBox.Width, amountBox.Height);
            g.DrawString("Rp " + printNominalValue.ToString("N0"), new Font("Segoe UI", 18, FontStyle.Bold), Brushes.Black, xMargin + 15, currentY + 10);

            // Blok Tanggal & Tanda Tangan
            int signBlockWidth = 250; 
            RectangleF signRect = new RectangleF(rightMargin - signBlockWidth, currentY, signBlockWidth, 20);
            // The date is written with full month names, such as "03 March 2024" in an English
            // culture, centred over the signature.
            g.DrawString(printTanggal.ToString("dd MMMM yyyy"), fontNormal, Brushes.Black, signRect, centerFormat);
            signRect.Y += 25; 
            g.DrawString("Penerima,", fontNormal, Brushes.Black, signRect, centerFormat); 
            // The 70-unit gap leaves room for a handwritten signature above the bracketed line.
            signRect.Y += 70; // Spasi tanda tangan basah
            g.DrawString("( _______________________ )", fontNormal, Brushes.Black, signRect, centerFormat);
        }

        /// <summary>
        /// Spells a non-negative amount in Indonesian words by recursion; fractional parts from the
        /// divisions are dropped by the int cast at the base case, and amounts of a trillion or
        /// more return an empty string.
        /// </summary>
        private string Terbilang(double angka)
        {
            string[] bil = { "", "Satu", "Dua", "Tiga", "Empat", "Lima", "Enam", "Tujuh", "Delapan", "Sembilan", "Sepuluh", "Sebelas" };
            // Zero maps to an empty string, so round numbers such as 120 end with a trailing
            // space: "Seratus Dua Puluh ".
            if (angka < 12) return bil[(int)angka]; 
            // 12 to 19 are built as the units word plus Belas, so 15 becomes "Lima Belas".
            if (angka < 20) return Terbilang(angka - 10) + " Belas";
            // 45 gives Terbilang(4.5), which is "Empat", then " Puluh " and Terbilang(5), which is
            // "Lima".
            if (angka < 100) return Terbilang(angka / 10) + " Puluh " + Terbilang(angka % 10);
            // 100 to 199 and 1000 to 1999 use the fixed prefixes Seratus and Seribu instead of
            // "Satu Ratus" or "Satu Ribu".
            if (angka < 200) return "Seratus " + Terbilang(angka - 100);
            if (angka < 1000) return Terbilang(angka / 100) + " Ratus " + Terbilang(angka % 100);
            if (angka < 2000) return "Seribu " + Terbilang(angka - 1000);
            // 12345 becomes "Dua Belas" (from 12.345) plus " Ribu " plus "Tiga Ratus Empat Puluh
            // Lima".
            if (angka < 1000000) return Terbilang(angka / 1000) + " Ribu " + Terbilang(angka % 1000);
            if (angka < 1000000000) return Terbilang(angka / 1000000) + " Juta " + Terbilang(angka % 1000000);
            if (angka < 1000000000000) return Terbilang(angka / 1000000000) + " Miliar " + Terbilang(angka % 1000000000);
            return "";
        }
    }
}
