/*
 * Shows the purchase-invoice history: LoadRiwayatFaktur fills dgvRiwayat with invoices filtered by
 * date range and search text, and adds Cetak, Edit and Lihat button columns.
 * TampilkanDetailFakturReadOnly and CetakBuktiPembelian each take a FakturID and read the
 * Purchases header row, its PurchaseDetails lines and, for printing, its return lines. Printing
 * runs across several pages: CetakBuktiPembelian stores the ID in printFakturID and resets the
 * three progress fields at the start of each print job. PdFaktur_PrintPage is then called once per
 * page. Each call re-reads the data, skips what earlier pages already drew, and stops at the first
 * block that does not fit.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MaterialSkin.Controls;
using GalsaNo.Helpers;

namespace GalsaNo
{
    public partial class Frm_Pembelian_Baru : MaterialForm
    {
        #region Fungsi Riwayat & Popup Detail Faktur

        /// <summary>
        /// Builds a modal dialog entirely in code: a grey header panel with invoice fields, a grid
        /// of line items and a footer with the grand total. Nothing is shown when the invoice does
        /// not exist. Any exception, such as a failed query or a NULL Grand_Total that cannot be
        /// converted, ends in a single error message box.
        /// </summary>
        private void TampilkanDetailFakturReadOnly(long fakturID)
        {
            try
            {
                DataTable dtFaktur = Helpers.DatabaseHelper.ExecuteQuery($"SELECT * FROM Purchases WHERE FakturID = {fakturID}");
                // A missing FakturID returns silently, with no dialog and no message.
                if (dtFaktur.Rows.Count == 0) return;
                DataRow rw = dtFaktur.Rows[0];

                Form frmDetail = new Form();
                frmDetail.Text = "🔍 Rincian Pembelian (Read-Only)";
                frmDetail.Size = new Size(850, 550);
                frmDetail.StartPosition = FormStartPosition.CenterScreen;
                frmDetail.FormBorderStyle = FormBorderStyle.FixedDialog;
                frmDetail.BackColor = Color.White;
                frmDetail.MinimizeBox = false;
                frmDetail.MaximizeBox = false;

                // The column check keeps this working against a Purchases table without Ref_PO. A
                // NULL, empty or whitespace-only value counts as "no purchase order", so the PO
                // row is left out.
                bool isPOReceipt = dtFaktur.Columns.Contains("Ref_PO") && rw["Ref_PO"] != DBNull.Value && !string.IsNullOrWhiteSpace(rw["Ref_PO"].ToString());
                // The header grows by exactly one 25 px label row (110 to 135) when the PO line is
                // present, so the supplier line still fits inside the panel.
                int headerHeight = isPOReceipt ? 135 : 110;

                Panel pnlHeader = new Panel
                {
                    Dock = DockStyle.Top,
                    Height = headerHeight,
                    BackColor = Color.FromArgb(243, 244, 246)
                };
                frmDetail.Controls.Add(pnlHeader);

                Label lblTitle = new Label
                {
                    Text = "RINCIAN FAKTUR PBF",
                    Location = new Point(20, 15),
                    AutoSize = true,
                    Font = new Font("Segoe UI", 14, FontStyle.Bold),
                    ForeColor = Color.FromArgb(31, 41, 55)
                };

                Label lblNoFaktur = new Label
                {
                    Text = "No. Faktur : " + rw["No_Faktur"].ToString(),
                    Location = new Point(20, 50),
                    AutoSize = true,
                    Font = new Font("Segoe UI", 10, FontStyle.Regular)
                };

                // Shared y position for the left column: with a PO, the PO label sits at 75 and
                // the supplier at 100; without one, the supplier moves up to 75, level with the
                // status label on the right.
                int poYLoc = 75;
                if (isPOReceipt)
                {
                    Label lblPO = new Label
                    {
                        Text = "No. PO      : " + rw["Ref_PO"].ToString(),
                        Location = new Point(20, poYLoc),
                        AutoSize = true,
                        Font = new Font("Segoe UI", 10, FontStyle.Regular)
                    };
                    pnlHeader.Controls.Add(lblPO);
                    poYLoc += 25;
                }

                Label lblSupplier = new Label
                {
                    Text = "Supplier    : " + rw["Supplier_Nama"].ToString(),
                    Location = new Point(20, poYLoc),
                    AutoSize = true,
                    Font = new Font("Segoe UI", 10, FontStyle.Regular)
                };

                // A NULL invoice date shows as "-" instead of throwing in Convert.ToDateTime.
                string faktTgl = rw["Tanggal_Faktur"] != DBNull.Value ? Convert.ToDateTime(rw["Tanggal_Faktur"]).ToString("dd MMM yyyy") : "-";
                Label lblTanggal = new Label
                {
                    Text = "Tanggal : " + faktTgl,
                    Location = new Point(450, 50),
                    AutoSize = true,
                    Font = new Font("Segoe UI", 10, FontStyle.Regular)
                };

                // Only the exact text "POSTED" turns the status green; any other value, including
                // an empty one, is shown in orange.
                string status = rw["Status_Faktur"].ToString();
                Label lblStatus = new Label
                {
                    Text = "Status   : " + status,
                    Location = new Point(450, 75),
                    AutoSize = true,
                    Font = new Font("Segoe UI", 10, FontStyle.Bold),
                    ForeColor = status == "POSTED" ? Color.FromArgb(46, 204, 113) : Color.FromArgb(243, 156, 18)
                };

                pnlHeader.Controls.Add(lblTitle);
                pnlHeader.Controls.Add(lblNoFaktur);
                pnlHeader.Controls.Add(lblSupplier);
                pnlHeader.Controls.Add(lblTanggal);
                pnlHeader.Controls.Add(lblStatus);

                // The Fill panel is brought to the front below so that docking lays it out last
                // and it takes only the space left between the Top header and the Bottom footer.
                Panel pnlGrid = new Panel
                {
                    Dock = DockStyle.Fill,
                    Padding = new Padding(20, 10, 20, 10),
                    BackColor = Color.White
                };
                frmDetail.Controls.Add(pnlGrid);

                // The six columns are positional: Rows.Add below passes its values in the same
                // order as columns 0 to 5, so adding or reordering a column means changing both
                // places.
                DataGridView dgv = new DataGridView();
                dgv.Dock = DockStyle.Fill;
                dgv.AllowUserToAddRows = false;
                dgv.ReadOnly = true;
                dgv.BackgroundColor = Color.White;
                dgv.RowHeadersVisible = false;
                dgv.EnableHeadersVisualStyles = false;
                dgv.BorderStyle = BorderStyle.None;
                dgv.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
                dgv.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56);
                dgv.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
                dgv.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 10, FontStyle.Bold);
                dgv.ColumnHeadersHeight = 45;
                dgv.RowTemplate.Height = 35;
                dgv.DefaultCellStyle.SelectionBackColor = Color.FromArgb(240, 246, 250);
                dgv.DefaultCellStyle.SelectionForeColor = Color.Black;

                dgv.Columns.Add("Nama", "Nama Obat");
                dgv.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

                dgv.Columns.Add("Kms", "Satuan");
                dgv.Columns[1].Width = 80;

                dgv.Columns.Add("Qty", "Qty");
                dgv.Columns[2].Width = 70;
                dgv.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                dgv.Columns.Add("Hrg", "Harga/Box");
                dgv.Columns[3].Width = 110;
                // "N0" shows the number with group separators and no decimals, for example 125000
                // as "125,000" under the current culture.
                dgv.Columns[3].DefaultCellStyle.Format = "N0";
                dgv.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                dgv.Columns.Add("Disc", "Disc%");
                dgv.Columns[4].Width = 60;
                dgv.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                dgv.Columns.Add("Sub", "Subtotal");
                dgv.Columns[5].Width = 120;
                dgv.Columns[5].DefaultCellStyle.Format = "N0";
                dgv.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                // This is an inner join with Items, so a detail line whose ItemID has no Items row
                // does not appear in the grid.
                DataTable dtDetail = Helpers.DatabaseHelper.ExecuteQuery($"SELECT pd.*, i.Nama_Barang FROM PurchaseDetails pd JOIN Items i ON pd.ItemID = i.ItemID WHERE pd.FakturID = {fakturID}");
                foreach (DataRow rwd in dtDetail.Rows)
                {
                    dgv.Rows.Add(
                        rwd["Nama_Barang"],
                        rwd["Kemasan_Beli"],
                        rwd["Qty_Box"],
                        rwd["Harga_Box"],
                        rwd["Diskon_Item_Persen"],
                        rwd["Netto_Item"]
                    );
                }
                pnlGrid.Controls.Add(dgv);
                dgv.BringToFront();
                // Moving the Fill panel to the front of the form's z-order makes it the last
                // docked control; without this it could be laid out before the footer and be
                // partly covered by it.
                pnlGrid.BringToFront();

                Panel pnlFooter = new Panel
                {
                    Dock = DockStyle.Bottom,
                    Height = 70,
                    BackColor = Color.FromArgb(243, 244, 246)
                };
                frmDetail.Controls.Add(pnlFooter);

                Label lblGrandTtl = new Label
                {
                    Text = "GRAND TOTAL: Rp " + Convert.ToDouble(rw["Grand_Total"]).ToString("N0"),
                    AutoSize = false,
                    Width = 400,
                    Height = 70,
                    TextAlign = ContentAlignment.MiddleRight,
                    Font = new Font("Segoe UI", 14, FontStyle.Bold),
                    ForeColor = Color.FromArgb(46, 204, 113)
                };
                // Places the 400 px label from x = 850 - 435 = 415 to 815, so its right-aligned
                // text ends near the right edge of the 850 px dialog.
                lblGrandTtl.Left = frmDetail.Width - 435;
                pnlFooter.Controls.Add(lblGrandTtl);

                // Blocks until the user closes the dialog; the catch below only covers errors
                // raised while building it.
                frmDetail.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Gagal memuat rincian faktur: " + ex.Message, "Error");
            }
        }

        // Posisi cetak yang sudah selesai, supaya halaman berikutnya melanjutkan dari sana.
        private int printDetailIdx;
        /// <summary>
        /// Number of return rows already drawn by earlier pages of the current print job.
        /// </summary>
        private int printReturIdx;
        /// <summary>
        /// Set once the summary block (Subtotal DPP to Biaya Lainnya and the return heading) has
        /// been drawn, so continuation pages do not repeat it.
        /// </summary>
        private bool printRingkasanDone;

        /// <summary>
        /// Opens a maximized print preview of the purchase receipt for one invoice. The preview's
        /// own print button is swapped for one that asks for a printer first.
        /// </summary>
        private void CetakBuktiPembelian(long fakturID)
        {
            // PdFaktur_PrintPage has no parameter for the invoice, so it reads this field on every
            // page.
            printFakturID = fakturID;
            System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
            pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PdFaktur_PrintPage);
            // BeginPrint fires at the start of every print run, both when the preview renders and
            // when the custom button prints. Without this reset, the second run would skip every
            // row the preview had already counted and print an almost empty receipt.
            pd.BeginPrint += (s, ev) => { printDetailIdx = 0; printReturIdx = 0; printRingkasanDone = false; };

            PrintPreviewDialog ppd = new PrintPreviewDialog();
            ppd.Document = pd;
            ppd.WindowState = FormWindowState.Maximized;

            // Menyuntikkan custom tombol print langsung ke dalam toolbar bawaan jendela preview
            ToolStrip toolStrip = ppd.Controls.OfType<Control>().FirstOrDefault(c => c is ToolStrip) as ToolStrip;
            if (toolStrip != null)
            {
                // Looks the built-in button up by its control name; if the name is not found, the
                // preview keeps its default button and no custom one is added.
                ToolStripItem defaultPrint = toolStrip.Items["printToolStripButton"];
                if (defaultPrint != null)
                {
                    Image printIcon = defaultPrint.Image;
                    // The built-in button prints straight to the current printer without a dialog,
                    // so it is removed and its icon reused.
                    toolStrip.Items.Remove(defaultPrint);

                    ToolStripButton customPrint = new ToolStripButton("", printIcon);
                    customPrint.ToolTipText = "Cetak Dokumen & Pilih Printer";
                    // PrintDialog writes the chosen printer into pd.PrinterSettings; pd.Print then
                    // starts a new job, which fires BeginPrint and restarts at the first row.
                    customPrint.Click += (s, ev) =>
                    {
                        PrintDialog pdlg = new PrintDialog();
                        pdlg.Document = pd;
                        if (pdlg.ShowDialog() == DialogResult.OK)
                        {
                            pd.Print();
                        }
                    };
                    // Index 0 puts the replacement where the default print button normally sits,
                    // at the left of the toolbar.
                    toolStrip.Items.Insert(0, customPrint);
                }
            }

            ppd.ShowDialog();
        }

        /// <summary>
        /// Draws one page of the receipt. The store header and invoice fields are drawn again on
        /// every page. The detail rows, summary, return rows, return total, grand total and
        /// signature area follow, each skipped if an earlier page already drew it. Whenever the
        /// next block would cross batasBawah, the method sets HasMorePages and returns, and the
        /// next call resumes from the saved progress fields.
        /// </summary>
        private void PdFaktur_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;

            int marginX = 40;
            // This is the right edge x coordinate, not a width. PageBounds uses hundredths of an
            // inch, so an A4 page of about 827 wide gives pageWidth 787 and batasBawah about 1129.
            int pageWidth = e.PageBounds.Width - 40;
            int batasBawah = e.PageBounds.Height - 40;
            int yPos = 40;

            // Fonts
            Font fontTitle = new Font("Segoe UI", 16, FontStyle.Bold);
            Font fontSubtitle = new Font("Segoe UI", 14, FontStyle.Bold);
            Font fontNormal = new Font("Segoe UI", 10, FontStyle.Regular);
            Font fontBold = new Font("Segoe UI", 10, FontStyle.Bold);
            Font fontSmall = new Font("Segoe UI", 9, FontStyle.Regular);

            // --- HEADER ---
            string namaToko = "TOKO OBAT SEHAT";
            // The default store name is kept when SettingToko has no row or the query throws; the
            // exception is discarded so the page still prints.
            try
            {
                DataTable dtToko = Helpers.DatabaseHelper.ExecuteQuery("SELECT NamaToko FROM SettingToko LIMIT 1");
                if (dtToko.Rows.Count > 0)
                {
                    namaToko = dtToko.Rows[0]["NamaToko"].ToString().ToUpper();
                }
            }
            catch { }

            g.DrawString(namaToko, fontTitle, Brushes.Black, marginX, yPos);
            yPos += 30;
            g.DrawString("BUKTI TRANSAKSI PEMBELIAN PBF", fontNormal, Brushes.DimGray, marginX, yPos);
            yPos += 30;
            g.DrawLine(new Pen(Color.Black, 2), marginX, yPos, pageWidth, yPos);
            yPos += 20;

            // --- DETAIL FAKTUR ---
            DataTable dtFaktur = Helpers.DatabaseHelper.ExecuteQuery($"SELECT * FROM Purchases WHERE FakturID = {printFakturID}");
            // If the invoice is not found, the page ends after the header with HasMorePages left
            // false, so printing stops.
            if (dtFaktur.Rows.Count == 0) return;
            DataRow rw = dtFaktur.Rows[0];

            // Kolom Info Bawah Garis
            int col1X = marginX;
            int col1sep = marginX + 130;
            int col1val = marginX + 140;
            // The right column is anchored to the right edge. With pageWidth 787 the labels sit at
            // 407, the colons at 507 and the values at 517.
            int col2X = pageWidth - 380;     // Mepet kanan
            int col2sep = pageWidth - 280;
            int col2val = pageWidth - 270;

            string supName = rw["Supplier_Nama"].ToString();
            // Long supplier names are cut to 35 characters plus "..." so the value does not run
            // off the right side of the page.
            if (supName.Length > 35) supName = supName.Substring(0, 35) + "...";

            g.DrawString("No Faktur", fontNormal, Brushes.Black, col1X, yPos);
            g.DrawString(":", fontNormal, Brushes.Black, col1sep, yPos);
            g.DrawString(rw["No_Faktur"].ToString(), fontBold, Brushes.Black, col1val, yPos);

            g.DrawString("Supplier", fontNormal, Brushes.Black, col2X, yPos);
            g.DrawString(":", fontNormal, Brushes.Black, col2sep, yPos);
            g.DrawString(supName, fontBold, Brushes.Black, col2val, yPos);

            yPos += 25;

            // Same purchase-order test as the popup: the row is printed only when the column
            // exists and holds non-blank text, pushing later rows down by 25 px.
            if (dtFaktur.Columns.Contains("Ref_PO") && rw["Ref_PO"] != DBNull.Value && !string.IsNullOrWhiteSpace(rw["Ref_PO"].ToString()))
            {
                g.DrawString("No. Surat Pesanan", fontNormal, Brushes.Black, col1X, yPos);
                g.DrawString(":", fontNormal, Brushes.Black, col1sep, yPos);
                g.DrawString(rw["Ref_PO"].ToString(), fontBold, Brushes.Black, col1val, yPos);
                yPos += 25;
            }

            string tglFaktur = rw["Tanggal_Faktur"] == DBNull.Value ? "-" : Convert.ToDateTime(rw["Tanggal_Faktur"]).ToString("dd MMM yyyy");
            g.DrawString("Tgl Faktur", fontNormal, Brushes.Black, col1X, yPos);
            g.DrawString(":", fontNormal, Brushes.Black, col1sep, yPos);
            g.DrawString(tglFaktur, fontNormal, Brushes.Black, col1val, yPos);

            string tglTempo = rw["Jatuh_Tempo"] == DBNull.Value ? "-" : Convert.ToDateTime(rw["Jatuh_Tempo"]).ToString("dd MMM yyyy");
            g.DrawString("Tgl Tempo", fontNormal, Brushes.Black, col2X, yPos);
            g.DrawString(":", fontNormal, Brushes.Black, col2sep, yPos);
            g.DrawString(tglTempo, fontNormal, Brushes.Black, col2val, yPos);

            yPos += 25;

            g.DrawString("Metode Bayar", fontNormal, Brushes.Black, col1X, yPos);
            g.DrawString(":", fontNormal, Brushes.Black, col1sep, yPos);
            g.DrawString(rw["Metode_Bayar"].ToString(), fontNormal, Brushes.Black, col1val, yPos);

            g.DrawString("Lama Tempo", fontNormal, Brushes.Black, col2X, yPos);
            g.DrawString(":", fontNormal, Brushes.Black, col2sep, yPos);
            g.DrawString(rw["Lama_Tempo"]?.ToString() ?? "-", fontNormal, Brushes.Black, col2val, yPos);

            yPos += 40;

            // --- TABEL DETAIL ---
            g.FillRectangle(new SolidBrush(Color.FromArgb(44, 51, 56)), marginX, yPos, pageWidth - marginX, 30);
            g.DrawString("NAMA BARANG", fontBold, Brushes.White, marginX + 10, yPos + 5);
            g.DrawString("KMS", fontBold, Brushes.White, marginX + 350, yPos + 5);
            g.DrawString("QTY", fontBold, Brushes.White, marginX + 410, yPos + 5);
            g.DrawString("HARGA", fontBold, Brushes.White, marginX + 470, yPos + 5);
            g.DrawString("DISC%", fontBold, Brushes.White, marginX + 570, yPos + 5);
            // SUBTOTAL is placed relative to the right edge rather than marginX, matching the
            // right-aligned values drawn in each row.
            g.DrawString("SUBTOTAL", fontBold, Brushes.White, pageWidth - 100, yPos + 5);
            yPos += 35;

            DataTable dtDetail = Helpers.DatabaseHelper.ExecuteQuery($"SELECT pd.*, i.Nama_Barang FROM PurchaseDetails pd JOIN Items i ON pd.ItemID = i.ItemID WHERE pd.FakturID = {printFakturID}");
            // Counts every detail row from the start of the result set; rows with an index below
            // printDetailIdx were drawn on an earlier page.
            int idxDetail = 0;
            foreach (DataRow rwd in dtDetail.Rows)
            {
                // The post-increment compares first and then counts. With printDetailIdx = 40,
                // rows 0 to 39 are skipped and row 40 is the first drawn on this page.
                if (idxDetail++ < printDetailIdx) continue;
                // A row needs 25 px. If it does not fit, the page ends before printDetailIdx
                // advances, so that same row opens the next page.
                if (yPos + 25 > batasBawah) { e.HasMorePages = true; return; }
                g.DrawString(rwd["Nama_Barang"].ToString(), fontSmall, Brushes.Black, marginX + 10, yPos);
                g.DrawString(rwd["Kemasan_Beli"].ToString(), fontSmall, Brushes.Black, marginX + 350, yPos);
                g.DrawString(rwd["Qty_Box"].ToString(), fontSmall, Brushes.Black, marginX + 410, yPos);
                g.DrawString(Convert.ToDouble(rwd["Harga_Box"]).ToString("N0"), fontSmall, Brushes.Black, marginX + 470, yPos);
                g.DrawString(Convert.ToDouble(rwd["Diskon_Item_Persen"]).ToString("N0"), fontSmall, Brushes.Black, marginX + 570, yPos);
                // Right-aligned in a 140 px box from pageWidth - 150, so subtotals end 10 px
                // before the right edge whatever their length.
                g.DrawString(Convert.ToDouble(rwd["Netto_Item"]).ToString("N0"), fontSmall, Brushes.Black, new RectangleF(pageWidth - 150, yPos, 140, 20), new StringFormat { Alignment = StringAlignment.Far });
                yPos += 25;
                // Advanced only after a row is actually drawn, which is what lets the next page
                // resume exactly here.
                printDetailIdx++;
            }
            // Continuation pages that have no detail rows left still draw the table header and
            // this closing line before the remaining sections.
            g.DrawLine(new Pen(Color.Black), marginX, yPos, pageWidth, yPos);
            yPos += 15;

            // --- RINGKASAN FOOTER ---
            double subTotal = Convert.ToDouble(rw["Subtotal_DPP"]);
            double dGl = Convert.ToDouble(rw["Diskon_Global"]);
            double ppn = Convert.ToDouble(rw["PPN_Nominal"]);
            double bLain = Convert.ToDouble(rw["Biaya_Lain"]);
            double gTotal = Convert.ToDouble(rw["Grand_Total"]);

            // Rebuilt from the stored parts rather than read from Grand_Total. For example,
            // 1,000,000 - 50,000 + 99,000 + 10,000 = 1,059,000.
            double totalAwal = subTotal - dGl + ppn + bLain;

            // KANAN BAWAH (FOOTER)
            int footerValX = pageWidth - 250;
            // Labels start at pageWidth - 250; values are right-aligned in 110 px boxes from
            // pageWidth - 120, so they end 10 px before the right edge.
            int footerMaxW = pageWidth - 120;

            // Ringkasan beserta judul retur dicetak utuh pada satu halaman (80 + 65 px).
            if (!printRingkasanDone && yPos + 145 > batasBawah) { e.HasMorePages = true; return; }
            // The flag is read before it is set, so the summary is drawn on exactly one page. The
            // fit check above returns before the flag is set, so a summary that did not fit is
            // tried again on the next page.
            bool cetakRingkasan = !printRingkasanDone;
            printRingkasanDone = true;

            if (cetakRingkasan)
            {
                g.DrawString("Subtotal DPP", fontNormal, Brushes.Black, footerValX, yPos);
                g.DrawString(subTotal.ToString("N0"), fontNormal, Brushes.Black, new RectangleF(footerMaxW, yPos, 110, 20), new StringFormat { Alignment = StringAlignment.Far });
                yPos += 20;

                g.DrawString("Diskon Global", fontNormal, Brushes.Black, footerValX, yPos);
                g.DrawString("- " + dGl.ToString("N0"), fontNormal, Brushes.Black, new RectangleF(footerMaxW, yPos, 110, 20), new StringFormat { Alignment = StringAlignment.Far });
                yPos += 20;

                g.DrawString("Total PPN", fontNormal, Brushes.Black, footerValX, yPos);
                g.DrawString("+ " + ppn.ToString("N0"), fontNormal, Brushes.Black, new RectangleF(footerMaxW, yPos, 110, 20), new StringFormat { Alignment = StringAlignment.Far });
                yPos += 20;

                g.DrawString("Biaya Lainnya", fontNormal, Brushes.Black, footerValX, yPos);
                g.DrawString("+ " + bLain.ToString("N0"), fontNormal, Brushes.Black, new RectangleF(footerMaxW, yPos, 110, 20), new StringFormat { Alignment = StringAlignment.Far });
                yPos += 20;
            }

            // --- CETAK DAFTAR RETUR JIKA ADA ---
            DataTable dtRet = Helpers.DatabaseHelper.ExecuteQuery($@"
                SELECT i.Nama_Barang, rd.Qty_Retur_Box, rd.Harga_Box, rd.Subtotal_Retur, COALESCE(rd.PPN_Refund, 0) AS PPN_Refund, 
                       i.Konversi, i.Kemasan_Beli, i.Kemasan_Jual, COALESCE(rd.Satuan_Retur, i.Kemasan_Beli) AS Satuan_Retur 
                FROM PurchaseReturnDetails rd 
                JOIN PurchaseReturns pr ON rd.ReturID = pr.ReturID 
                JOIN Items i ON rd.ItemID = i.ItemID 
                WHERE pr.FakturID = {printFakturID}");

            // Without return rows, the return heading, return list and return total are skipped
            // and the page goes straight to the grand total.
            if (dtRet.Rows.Count > 0)
            {
                if (cetakRingkasan)
                {
                    g.DrawLine(new Pen(Color.Black, 1), footerValX, yPos, pageWidth, yPos);
                    yPos += 10;

                    g.DrawString("TOTAL AWAL", fontBold, Brushes.Black, footerValX, yPos);
                    g.DrawString(totalAwal.ToString("N0"), fontBold, Brushes.Black, new RectangleF(footerMaxW, yPos, 110, 20), new StringFormat { Alignment = StringAlignment.Far });
                    yPos += 30;

                    g.DrawString("--- DIKURANGI RINCIAN RETUR ---", fontBold, Brushes.DarkRed, marginX, yPos);
                    yPos += 25;
                }

                // Rebuilt on every page call from all return rows, including ones skipped because
                // an earlier page drew them, so the total printed later always covers the whole
                // list.
                double totalRetur = 0;
                int idxRetur = 0;
                foreach (DataRow rwr in dtRet.Rows)
                {
                    string iName = rwr["Nama_Barang"].ToString();
                    if (iName.Length > 30) iName = iName.Substring(0, 30) + "...";

                    double qRetur = Convert.ToDouble(rwr["Qty_Retur_Box"]);
                    double konv = Convert.ToDouble(rwr["Konversi"]);
                    // A conversion below 1 is treated as 1, so the unit conversion below never
                    // divides by zero or scales quantities down.
                    if (konv < 1) konv = 1;
                    string satStr = rwr["Satuan_Retur"].ToString();

                    double qDisp = qRetur;
                    double hDisp = Convert.ToDouble(rwr["Harga_Box"]);
                    // Only fractional box quantities are shown in smaller units. For example, 0.5
                    // box with Konversi 10 shows as 5 at Harga_Box / 10; a whole quantity such as
                    // 2 stays as 2 at the box price.
                    if (qRetur % 1 != 0 && konv > 1)
                    {
                        qDisp = qRetur * konv;
                        hDisp = hDisp / konv;
                    }

                    // The return value includes the refunded PPN, falling back to 0 through
                    // COALESCE, and is added to totalRetur before the skip check below.
                    double totRetItem = Convert.ToDouble(rwr["Subtotal_Retur"]) + Convert.ToDouble(rwr["PPN_Refund"]);
                    totalRetur += totRetItem;
                    if (idxRetur++ < printReturIdx) continue;
                    // Each return row takes 20 px. When it does not fit, printReturIdx stays put
                    // and this row starts the next page's list.
                    if (yPos + 20 > batasBawah) { e.HasMorePages = true; return; }

                    g.DrawString("(RETUR) " + iName, fontSmall, Brushes.DarkRed, marginX + 10, yPos);
                    g.DrawString(satStr, fontSmall, Brushes.DarkRed, marginX + 350, yPos);
                    g.DrawString(qDisp.ToString("N0"), fontSmall, Brushes.DarkRed, marginX + 410, yPos);
                    g.DrawString(hDisp.ToString("N0"), fontSmall, Brushes.DarkRed, marginX + 470, yPos);
                    g.DrawString("- " + totRetItem.ToString("N0"), fontSmall, Brushes.DarkRed, new RectangleF(pageWidth - 150, yPos, 140, 20), new StringFormat { Alignment = StringAlignment.Far });
                    yPos += 20;
                    printReturIdx++;
                }

                // Total retur, grand total dan tanda tangan dicetak bersama (30 + 150 px).
                if (yPos + 180 > batasBawah) { e.HasMorePages = true; return; }
                // Reached on a continuation page too: that page redraws the header, skips every
                // detail and return row, and then prints this total together with the grand total
                // and signatures.
                yPos += 10;
                g.DrawString("TOTAL RETUR", fontBold, Brushes.DarkRed, footerValX, yPos);
                g.DrawString("- " + totalRetur.ToString("N0"), fontBold, Brushes.DarkRed, new RectangleF(footerMaxW, yPos, 110, 20), new StringFormat { Alignment = StringAlignment.Far });
                yPos += 20;
            }

            // The highlight box starts 10 px left of the summary labels and is 260 px wide, so it
            // reaches the right content edge.
            // Grand total dan area tanda tangan butuh 150 px.
            if (yPos + 150 > batasBawah) { e.HasMorePages = true; return; }
            g.FillRectangle(new SolidBrush(Color.FromArgb(230, 240, 250)), footerValX - 10, yPos, 260, 30);
            g.DrawString("GRAND TOTAL", fontBold, Brushes.Black, footerValX, yPos + 5);
            // The wider 140 px box starts 30 px further left than the other value boxes, so "Rp"
            // and a large total still end at pageWidth - 10.
            g.DrawString("Rp " + gTotal.ToString("N0"), fontBold, Brushes.Black, new RectangleF(footerMaxW - 30, yPos + 5, 140, 20), new StringFormat { Alignment = StringAlignment.Far });
            // Leaves 30 px of space below the 30 px highlight box before the signature captions.
            yPos += 60;

            // --- AREA TTD ---
            StringFormat center = new StringFormat { Alignment = StringAlignment.Center };
            RectangleF cLeft = new RectangleF(marginX, yPos, 200, 20);
            // Two 200 px caption boxes, one at the left margin and one ending at the right edge,
            // with the text centred in each.
            RectangleF cRight = new RectangleF(pageWidth - 200, yPos, 200, 20);

            g.DrawString("Penerima,", fontNormal, Brushes.Black, cLeft, center);
            g.DrawString("Apoteker,", fontNormal, Brushes.Black, cRight, center);

            // Leaves 70 px for handwritten signatures between the captions and the name lines.
            yPos += 70;
            RectangleF cLeftSign = new RectangleF(marginX, yPos, 200, 20);
            RectangleF cRightSign = new RectangleF(pageWidth - 200, yPos, 200, 20);

            g.DrawString("(____________________)", fontNormal, Brushes.Black, cLeftSign, center);
            g.DrawString("(____________________)", fontNormal, Brushes.Black, cRightSign, center);
        }

        /// <summary>
        /// Reloads the history grid from Purchases for the chosen date range and optional search
        /// text, newest first. It then restyles the generated columns and keeps the three button
        /// columns at the right end.
        /// </summary>
        private void LoadRiwayatFaktur()
        {
            // Dates are sent as yyyy-MM-dd text and compared with BETWEEN, so both end dates are
            // included.
            string filterAwal = dtpFilterAwal.Value.ToString("yyyy-MM-dd");
            string filterAkhir = dtpFilterAkhir.Value.ToString("yyyy-MM-dd");
            string search = txtCariRiwayat.Text.Trim();
            // The search box's placeholder text counts as an empty search, so it does not filter
            // every row away.
            if (search == "🔍 Cari No Faktur / Supplier...") search = "";

            string sql = $"SELECT FakturID, No_Faktur, Tanggal_Faktur, Supplier_Nama, Grand_Total, Status_Faktur FROM Purchases WHERE Tanggal_Faktur BETWEEN '{filterAwal}' AND '{filterAkhir}'";
            if (!string.IsNullOrEmpty(search))
            {
                // Doubling single quotes keeps a quote typed in the search box inside the SQL
                // string literal instead of ending it.
                string searchAman = search.Replace("'", "''");
                // ILIKE is PostgreSQL's case-insensitive LIKE; the surrounding % signs match the
                // text anywhere in the invoice number or supplier name.
                sql += $" AND (No_Faktur ILIKE '%{searchAman}%' OR Supplier_Nama ILIKE '%{searchAman}%')";
            }
            sql += " ORDER BY FakturID DESC";

            // Any query or grid error is discarded, and the grid then keeps whatever it showed
            // before.
            try
            {
                // Replacing DataSource regenerates the data columns on every reload, which is why
                // each column's width and header are set again below.
                dgvRiwayat.DataSource = Helpers.DatabaseHelper.ExecuteQuery(sql);

                if (dgvRiwayat.Columns.Contains("FakturID")) dgvRiwayat.Columns["FakturID"].Visible = false;
                if (dgvRiwayat.Columns.Contains("No_Faktur")) dgvRiwayat.Columns["No_Faktur"].Width = 150;
                if (dgvRiwayat.Columns.Contains("Tanggal_Faktur"))
                {
                    dgvRiwayat.Columns["Tanggal_Faktur"].Width = 160;
                    dgvRiwayat.Columns["Tanggal_Faktur"].HeaderText = "Tanggal Faktur";
                }
                if (dgvRiwayat.Columns.Contains("Supplier_Nama"))
                {
                    dgvRiwayat.Columns["Supplier_Nama"].HeaderText = "Nama Supplier";
                    dgvRiwayat.Columns["Supplier_Nama"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                }
                if (dgvRiwayat.Columns.Contains("Grand_Total")) dgvRiwayat.Columns["Grand_Total"].Width = 180;
                if (dgvRiwayat.Columns.Contains("Status_Faktur"))
                {
                    dgvRiwayat.Columns["Status_Faktur"].Width = 150;
                    dgvRiwayat.Columns["Status_Faktur"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }

                // Manually added columns survive a DataSource change, so these checks stop each
                // reload from adding another set of buttons.
                if (!dgvRiwayat.Columns.Contains("CETAK"))
                {
                    DataGridViewButtonColumn colCetak = new DataGridViewButtonColumn();
                    colCetak.Name = "CETAK"; colCetak.HeaderText = "Cetak"; colCetak.Width = 65;
                    dgvRiwayat.Columns.Add(colCetak);
                }
                if (!dgvRiwayat.Columns.Contains("EDIT"))
                {
                    DataGridViewButtonColumn colEdit = new DataGridViewButtonColumn();
                    colEdit.Name = "EDIT"; colEdit.HeaderText = "Edit"; colEdit.Width = 60;
                    dgvRiwayat.Columns.Add(colEdit);
                }
                if (!dgvRiwayat.Columns.Contains("LIHAT"))
                {
                    DataGridViewButtonColumn colLihat = new DataGridViewButtonColumn();
                    colLihat.Name = "LIHAT"; colLihat.HeaderText = "Lihat"; colLihat.Width = 65;
                    dgvRiwayat.Columns.Add(colLihat);
                }

                // Regenerated data columns can land after the buttons, so the buttons are pushed
                // to the last three positions. With 6 data columns plus 3 buttons (9 in all),
                // CETAK gets 6, EDIT 7 and LIHAT 8.
                if (dgvRiwayat.Columns.Contains("CETAK")) dgvRiwayat.Columns["CETAK"].DisplayIndex = dgvRiwayat.Columns.Count - 3;
                if (dgvRiwayat.Columns.Contains("EDIT")) dgvRiwayat.Columns["EDIT"].DisplayIndex = dgvRiwayat.Columns.Count - 2;
                if (dgvRiwayat.Columns.Contains("LIHAT")) dgvRiwayat.Columns["LIHAT"].DisplayIndex = dgvRiwayat.Columns.Count - 1;
            }
            catch { }
        }
        #endregion
    }
}
