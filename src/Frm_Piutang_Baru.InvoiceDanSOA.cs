/*
 * Prints a receivable invoice and manages the SOA history grid and the popup for creating a new
 * SOA. CetakInvoiceTagihan stores the receivable ID and invoice number in form fields and opens a
 * print preview. PdInvoice_PrintPage then reads those fields and queries the database on every
 * page, resuming from printInvoiceIdx. The SOA history grid's print button copies the clicked row
 * into shared fields for PdSOA_PrintPage. BukaPopupBuatSOA fills the customer combo with "[id]
 * name" items, and KalkulasiOtomatisSisaTagihan parses that format back into an ID.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using GalsaNo.Helpers; // Tersinkronisasi ke pusat koneksi GalsaNo.Helpers.DatabaseHelper
using MaterialSkin;
using MaterialSkin.Controls;
using ClosedXML.Excel;
using System.Drawing.Drawing2D;

namespace GalsaNo
{
    public partial class Frm_Piutang_Baru : MaterialForm
    {
        // ========================================================
        // 1. MESIN CETAK INVOICE PIUTANG
        // ========================================================
        // Baris invoice yang sudah dicetak, supaya halaman berikutnya melanjutkan dari sana.
        private int printInvoiceIdx;

        private void CetakInvoiceTagihan(long piutangID, string invoiceNo)
        {
            // The page handler reads these two fields rather than taking parameters, so they must
            // be set before the preview starts rendering.
            printPiutangID = piutangID;
            printInvoice = invoiceNo;

            PrintDocument pd = new PrintDocument();
            pd.PrintPage += new PrintPageEventHandler(PdInvoice_PrintPage);
            // The preview pass and a later real print each start a fresh pass, so the index is
            // reset here. Without the reset, the second pass would skip every detail line already
            // drawn in the preview.
            pd.BeginPrint += (s, ev) => { printInvoiceIdx = 0; };
            PrintPreviewDialog ppd = new PrintPreviewDialog { Document = pd, WindowState = FormWindowState.Maximized };

            // Suntik tombol print custom agar muncul konfigurasi printer System.Drawing.Printing
            ToolStrip ts = (ToolStrip)ppd.Controls.OfType<Control>().FirstOrDefault(c => c is ToolStrip);
            if (ts != null)
            {
                ToolStripItem sysPrintBtn = ts.Items["printToolStripButton"];
                if (sysPrintBtn != null)
                {
                    // The built-in icon is reused, and the replacement is inserted at index 0, so
                    // the toolbar looks the same.
                    Image ico = sysPrintBtn.Image;
                    ts.Items.Remove(sysPrintBtn);
                    ToolStripButton customBtn = new ToolStripButton("", ico)
                    {
                        ToolTipText = "Cetak Dokumen & Pilih Printer"
                    };
                    customBtn.Click += (s, ev) =>
                    {
                        PrintDialog pDialog = new PrintDialog { Document = pd };
                        // Nothing prints unless the dialog returns OK. pd.Print raises BeginPrint
                        // again, so printing restarts from the first detail line.
                        if (pDialog.ShowDialog() == DialogResult.OK) pd.Print();
                    };
                    ts.Items.Insert(0, customBtn);
                }
            }
            // Runs modally and returns only when the preview is closed.
            ppd.ShowDialog();
        }

        /// <summary>
        /// Draws the invoice. Detail lines, and the closing block, that do not fit continue on
        /// further pages under a repeated header.
        /// </summary>
        private void PdInvoice_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            // Margins are 50 px on every side. batasBawah is the lowest y that page content is
            // allowed to reach before a page break.
            int x = 50, xr = e.PageBounds.Width - 50, y = 50;
            int batasBawah = e.PageBounds.Height - 50;
            // Fonts are rebuilt on each page. fB and fS have identical settings.
            Font fH = new Font("Segoe UI", 18, FontStyle.Bold);
            Font fT = new Font("Segoe UI", 20, FontStyle.Bold);
            Font fR = new Font("Segoe UI", 10, FontStyle.Regular);
            Font fB = new Font("Segoe UI", 10, FontStyle.Bold);
            Font fS = new Font("Segoe UI", 10, FontStyle.Bold);
            StringFormat right = new StringFormat { Alignment = StringAlignment.Far };
            StringFormat center = new StringFormat { Alignment = StringAlignment.Center };

            Image img = null;
            // The logo is optional. When it loads, it is drawn at 70×70 and the shop text is
            // shifted 90 px to the right.
            if (File.Exists(logoPath))
            {
                try { img = Image.FromFile(logoPath); g.DrawImage(img, x, y, 70, 70); x += 90; } catch { }
            }
            g.DrawString(namaTokoDinamis, fH, Brushes.Black, x, y);
            y += 30;
            g.DrawString(alamatToko, fR, Brushes.Gray, x, y);
            y += 20;
            g.DrawString("Telp: " + telpToko, fR, Brushes.Gray, x, y);
            y += 35;
            // Moves x back to the left margin, so everything below the shop header is aligned to
            // the page edge.
            if (img != null) x -= 90;

            g.DrawLine(new Pen(Color.Black, 2), x, y, xr, y);
            y += 30;

            // Runs again on every page. The LEFT JOINs keep the receivable row even without a
            // customer (shown as 'UMUM' and '-') or without a transaction (those columns come back
            // DBNull).
            DataTable dtInv = DatabaseHelper.ExecuteQuery($@"SELECT p.*, t.NSFP, t.Diskon_Global, t.PPN_Nominal, t.Tuslah, t.Embalase, COALESCE(c.Nama_Pelanggan, 'UMUM') as Pelanggan, COALESCE(c.Alamat, '-') as AlamatPel, COALESCE(c.No_Telepon, '-') as TelpPel, COALESCE(c.PIC, '-') as PIC FROM Piutang p LEFT JOIN Customers c ON p.CustomerID = c.CustomerID LEFT JOIN Transactions t ON p.TransactionID = t.TransactionID WHERE p.PiutangID = {printPiutangID}", null);
            // With no matching receivable the page stays blank, and because HasMorePages is never
            // set, printing ends.
            if (dtInv.Rows.Count == 0) return;
            DataRow r = dtInv.Rows[0];

            // The title and header block are drawn before the detail loop, so they repeat on every
            // continuation page.
            g.DrawString("INVOICE PENJUALAN", fT, Brushes.DarkSlateBlue, new RectangleF(x, y, xr - x, 40), center);
            y += 50;

            // The right-hand info column starts 280 px from the right margin, and its values start
            // 80 px further right.
            int colRight = xr - 280;
            g.DrawString("TAGIHAN KEPADA:", fS, Brushes.Black, x, y);
            g.DrawString("No. Invoice", fR, Brushes.Black, colRight, y);
            g.DrawString(": " + r["InvoiceNo"].ToString(), fR, Brushes.Black, colRight + 80, y);
            y += 20;
            g.DrawString(r["Pelanggan"].ToString().ToUpper(), new Font("Segoe UI", 12, FontStyle.Bold), Brushes.Black, x, y);
            g.DrawString("Tgl Invoice", fR, Brushes.Black, colRight, y);
            g.DrawString(": " + Convert.ToDateTime(r["Tanggal_Hutang"]).ToString("dd MMM yyyy"), fR, Brushes.Black, colRight + 80, y);
            y += 20;
            // The contact suffix " (UP: X)" is added only when PIC is neither the '-' placeholder
            // nor empty.
            string picTxt = r["PIC"].ToString() != "-" && r["PIC"].ToString() != "" ? $" (UP: {r["PIC"]})" : "";
            // The address wraps inside a 50 px tall box that ends 20 px before the right column,
            // so long addresses are clipped rather than overlapping it.
            RectangleF addrRect = new RectangleF(x, y, colRight - x - 20, 50);
            g.DrawString(r["AlamatPel"].ToString() + picTxt, fR, Brushes.DimGray, addrRect);
            g.DrawString("Jatuh Tempo", fR, Brushes.Black, colRight, y);
            // The due date turns red only when the status is not LUNAS and the date is strictly
            // before today. A due date of today stays black.
            Brush tdBrush = (r["Status"].ToString() != "LUNAS" && Convert.ToDateTime(r["Jatuh_Tempo"]) < DateTime.Now.Date) ? Brushes.Red : Brushes.Black;
            g.DrawString(": " + Convert.ToDateTime(r["Jatuh_Tempo"]).ToString("dd MMM yyyy"), fR, tdBrush, colRight + 80, y);
            y += 20;
            // The tax invoice line appears only when NSFP has a value. The vertical spacing that
            // follows is the same either way.
            if (r["NSFP"] != DBNull.Value && r["NSFP"].ToString() != "")
            {
                g.DrawString("Faktur Pajak", fR, Brushes.Black, colRight, y);
                g.DrawString(": " + r["NSFP"].ToString(), fR, Brushes.DarkGreen, colRight + 80, y);
            }
            y += 40;

            // Dark table header band. Columns: description at x+10, quantity at x+400, price
            // right-aligned in 120 px at x+480, and total right-aligned in 140 px ending 10 px
            // inside the right margin.
            g.FillRectangle(new SolidBrush(Color.FromArgb(44, 51, 56)), x, y, xr - x, 35);
            g.DrawString("DESKRIPSI BARANG", fS, Brushes.White, x + 10, y + 8);
            g.DrawString("QTY", fS, Brushes.White, x + 400, y + 8);
            g.DrawString("HARGA", fS, Brushes.White, new RectangleF(x + 480, y + 8, 120, 20), right);
            g.DrawString("TOTAL", fS, Brushes.White, new RectangleF(xr - 150, y + 8, 140, 20), right);
            y += 45;

            // Single quotes are doubled so the invoice number stays inside the SQL string literal.
            string invoiceSql = (printInvoice ?? "").Replace("'", "''");
            // Detail lines are found by invoice number through Transactions, not by PiutangID.
            DataTable dtDet = DatabaseHelper.ExecuteQuery($@"SELECT i.Nama_Barang, d.Qty_UI, d.Satuan_UI, d.Harga_UI, d.Subtotal FROM TransactionDetails d JOIN Items i ON d.ItemID = i.ItemID JOIN Transactions t ON d.TransactionID = t.TransactionID WHERE t.InvoiceNo = '{invoiceSql}'", null);
            // subBase adds every row's Subtotal, including rows skipped because an earlier page
            // printed them, so the final page's subtotal covers the whole invoice.
            double subBase = 0;
            // barisAwalHalaman remembers which detail index this page started at, for the break
            // checks below.
            int idxBaris = 0, barisAwalHalaman = printInvoiceIdx;
            foreach (DataRow dr in dtDet.Rows)
            {
                double sub = Convert.ToDouble(dr["Subtotal"]);
                subBase += sub;
                // The post-increment compares the old index, so rows 0..printInvoiceIdx-1, already
                // printed on earlier pages, are skipped.
                if (idxBaris++ < printInvoiceIdx) continue;
                // A break is allowed only after this page has drawn at least one row, so a row
                // that never fits still prints instead of looping forever. Example: bottom limit
                // 1050, y = 1030 → 1055 > 1050, so a new page starts.
                if (printInvoiceIdx > barisAwalHalaman && y + 25 > batasBawah) { e.HasMorePages = true; return; }
                g.DrawString(dr["Nama_Barang"].ToString(), fR, Brushes.Black, x + 10, y);
                g.DrawString(dr["Qty_UI"].ToString() + " " + dr["Satuan_UI"].ToString(), fR, Brushes.Black, x + 400, y);
                g.DrawString(Convert.ToDouble(dr["Harga_UI"]).ToString("N0"), fR, Brushes.Black, new RectangleF(x + 480, y, 120, 20), right);
                g.DrawString(sub.ToString("N0"), fR, Brushes.Black, new RectangleF(xr - 150, y, 140, 20), right);
                y += 25;
                // Advances the shared resume point. The next page, which re-reads the rows, skips
                // up to here.
                printInvoiceIdx++;
            }
            // Ringkasan, sisa tagihan dan instruksi pembayaran dicetak utuh pada satu halaman (355 px).
            if (printInvoiceIdx > barisAwalHalaman && y + 355 > batasBawah) { e.HasMorePages = true; return; }
            // Reached when the 355 px block fits, or when this page drew no detail rows (a
            // continuation page holding only the closing block). In that case the block is drawn
            // even if it runs past the bottom limit.
            g.DrawLine(new Pen(Color.LightGray, 2), x, y, xr, y);
            y += 15;

            int rightLabel = xr - 280;
            int rightValue = xr - 150;
            // Charge columns come from the LEFT JOIN to Transactions. A null value counts as zero
            // and hides its summary line.
            double disc = r["Diskon_Global"] == DBNull.Value ? 0 : Convert.ToDouble(r["Diskon_Global"]);
            double ppn = r["PPN_Nominal"] == DBNull.Value ? 0 : Convert.ToDouble(r["PPN_Nominal"]);
            double tuslah = r["Tuslah"] == DBNull.Value ? 0 : Convert.ToDouble(r["Tuslah"]);
            double embalase = r["Embalase"] == DBNull.Value ? 0 : Convert.ToDouble(r["Embalase"]);
            double totalPiutang = Convert.ToDouble(r["Total_Piutang"]);
            double sisaPiutang = Convert.ToDouble(r["Sisa_Piutang"]);
            // Paid amount is derived, not stored. Example: total 1,000,000 and remaining 400,000 →
            // 600,000 shown as paid.
            double dibayar = totalPiutang - sisaPiutang;

            // These lines only display the stored figures. Nothing below adds them up; the grand
            // total shown is Total_Piutang.
            g.DrawString("Subtotal", fR, Brushes.Black, rightLabel, y);
            g.DrawString("Rp " + subBase.ToString("N0"), fR, Brushes.Black, new RectangleF(rightValue, y, 140, 20), right);
            y += 22;
            if (disc > 0) { g.DrawString("Diskon", fR, Brushes.Black, rightLabel, y); g.DrawString("- Rp " + disc.ToString("N0"), fR, Brushes.Red, new RectangleF(rightValue, y, 140, 20), right); y += 22; }
            // The label text is fixed, and the amount is taken directly from PPN_Nominal rather
            // than computed from a rate.
            if (ppn > 0) { g.DrawString("PPN 11%", fR, Brushes.Black, rightLabel, y); g.DrawString("+ Rp " + ppn.ToString("N0"), fR, Brushes.Black, new RectangleF(rightValue, y, 140, 20), right); y += 22; }
            // Tuslah and Embalase are combined into one "Biaya Lainnya" line, shown when either is
            // positive.
            if (tuslah > 0 || embalase > 0) { g.DrawString("Biaya Lainnya", fR, Brushes.Black, rightLabel, y); g.DrawString("+ Rp " + (tuslah + embalase).ToString("N0"), fR, Brushes.Black, new RectangleF(rightValue, y, 140, 20), right); y += 22; }

            g.DrawLine(new Pen(Color.Black, 1), rightLabel, y, xr, y);
            y += 10;

            // The total and paid rows appear only after some payment. Otherwise only the remaining
            // amount is shown.
            if (dibayar > 0)
            {
                g.DrawString("TOTAL TAGIHAN", fS, Brushes.Black, rightLabel, y);
                g.DrawString("Rp " + totalPiutang.ToString("N0"), fS, Brushes.Black, new RectangleF(rightValue, y, 140, 20), right);
                y += 22;
                g.DrawString("TERBAYAR / DP", fR, Brushes.Black, rightLabel, y);
                g.DrawString("- Rp " + dibayar.ToString("N0"), fR, Brushes.Red, new RectangleF(rightValue, y, 140, 20), right);
                y += 22;
                g.DrawLine(new Pen(Color.Black, 1), rightLabel, y, xr, y);
                y += 10;
            }

            // Highlight box 300 px wide, starting 10 px left of the labels, behind the
            // remaining-balance line.
            g.FillRectangle(new SolidBrush(Color.FromArgb(230, 240, 250)), rightLabel - 10, y, 300, 40);
            g.DrawString("SISA TAGIHAN", new Font("Segoe UI", 12, FontStyle.Bold), Brushes.DarkRed, rightLabel, y + 8);
            g.DrawString("Rp " + sisaPiutang.ToString("N0"), new Font("Segoe UI", 12, FontStyle.Bold), Brushes.DarkRed, new RectangleF(rightValue, y + 8, 140, 20), right);
            y += 70;

            g.DrawString("Instruksi Pembayaran:", fS, Brushes.Black, x, y);
            y += 20;
            g.DrawString("Mohon melakukan pembayaran sejumlah nominal tagihan sebelum tanggal jatuh tempo.", fR, Brushes.DimGray, x, y);
            y += 18;
            g.DrawString("Pembayaran dilakukan dengan transfer ke :", fR, Brushes.DimGray, x, y);
            y += 22;
            // Bank details are laid out in three columns: label, a colon at +70, and the value at
            // +85. The values come from the bankNama, bankRek and bankAN fields.
            int bkX = x, bkColon = x + 70, bkVal = x + 85;
            g.DrawString("Rekening", fR, Brushes.DimGray, bkX, y); g.DrawString(":", fR, Brushes.DimGray, bkColon, y); g.DrawString(bankNama, fR, Brushes.Black, bkVal, y);
            y += 18;
            g.DrawString("Nomor", fR, Brushes.DimGray, bkX, y); g.DrawString(":", fR, Brushes.DimGray, bkColon, y); g.DrawString(bankRek, fR, Brushes.Black, bkVal, y);
            y += 18;
            g.DrawString("A.N", fR, Brushes.DimGray, bkX, y); g.DrawString(":", fR, Brushes.DimGray, bkColon, y); g.DrawString(bankAN, fR, Brushes.Black, bkVal, y);
        }

        // ========================================================
        // 2. MESIN RIWAYAT SOA & SIAPKAN BUAT SOA
        // ========================================================
        private void SetupGridSOAHistory()
        {
            // Columns are defined by hand and AutoGenerateColumns is off, so binding a DataTable
            // in LoadGridSOAHistory shows only these columns, matched by DataPropertyName.
            dgvSOAHistory.Columns.Clear();
            dgvSOAHistory.AutoGenerateColumns = false;
            dgvSOAHistory.AllowUserToAddRows = false;
            dgvSOAHistory.ReadOnly = true;
            dgvSOAHistory.BackgroundColor = Color.White;
            dgvSOAHistory.EnableHeadersVisualStyles = false;
            dgvSOAHistory.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56);
            dgvSOAHistory.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgvSOAHistory.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 10.5F, FontStyle.Bold);
            dgvSOAHistory.ColumnHeadersHeight = 45;
            dgvSOAHistory.RowTemplate.Height = 40;
            dgvSOAHistory.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvSOAHistory.RowHeadersVisible = false;
            dgvSOAHistory.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            dgvSOAHistory.DefaultCellStyle.Font = new Font("Segoe UI", 10F);

            // These hidden columns carry the ID, creation time and customer ID that the print and
            // delete handlers read from the clicked row.
            dgvSOAHistory.Columns.Add("SOA_ID", "ID"); dgvSOAHistory.Columns["SOA_ID"].DataPropertyName = "SOA_ID"; dgvSOAHistory.Columns["SOA_ID"].Visible = false;
            dgvSOAHistory.Columns.Add("Created_At", "Created_At"); dgvSOAHistory.Columns["Created_At"].DataPropertyName = "Created_At"; dgvSOAHistory.Columns["Created_At"].Visible = false;
            dgvSOAHistory.Columns.Add("CustomerID", "CID"); dgvSOAHistory.Columns["CustomerID"].DataPropertyName = "CustomerID"; dgvSOAHistory.Columns["CustomerID"].Visible = false;

            // The visible columns are bound to the query's columns by the same names.
            dgvSOAHistory.Columns.Add("Tanggal_SOA", "Tgl Surat"); dgvSOAHistory.Columns["Tanggal_SOA"].DataPropertyName = "Tanggal_SOA"; dgvSOAHistory.Columns["Tanggal_SOA"].Width = 100;
            dgvSOAHistory.Columns.Add("No_SOA", "Nomor Surat Tagihan"); dgvSOAHistory.Columns["No_SOA"].DataPropertyName = "No_SOA"; dgvSOAHistory.Columns["No_SOA"].Width = 200;
            dgvSOAHistory.Columns.Add("Nama_Pelanggan", "Nama Instansi / Pelanggan"); dgvSOAHistory.Columns["Nama_Pelanggan"].DataPropertyName = "Nama_Pelanggan"; dgvSOAHistory.Columns["Nama_Pelanggan"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvSOAHistory.Columns.Add("Batas_Tanggal", "Batas Tarikan"); dgvSOAHistory.Columns["Batas_Tanggal"].DataPropertyName = "Batas_Tanggal"; dgvSOAHistory.Columns["Batas_Tanggal"].Width = 100;
            dgvSOAHistory.Columns.Add("Total_Tagihan", "Total Ditagihkan"); dgvSOAHistory.Columns["Total_Tagihan"].DataPropertyName = "Total_Tagihan"; dgvSOAHistory.Columns["Total_Tagihan"].Width = 140;

            // The button columns have no data binding. Their look comes entirely from the
            // CellPainting handler below.
            DataGridViewButtonColumn colCetak = new DataGridViewButtonColumn { Name = "CETAK", HeaderText = "Cetak", Width = 65 };
            dgvSOAHistory.Columns.Add(colCetak);
            DataGridViewButtonColumn colHapus = new DataGridViewButtonColumn { Name = "HAPUS", HeaderText = "Hapus", Width = 65 };
            dgvSOAHistory.Columns.Add(colHapus);

            dgvSOAHistory.CellFormatting += (s, e) =>
            {
                if (e.RowIndex >= 0)
                {
                    if (dgvSOAHistory.Columns[e.ColumnIndex].Name == "Tanggal_SOA" || dgvSOAHistory.Columns[e.ColumnIndex].Name == "Batas_Tanggal")
                    {
                        // Dates are shown as dd-MMM-yy. Values that fail to parse keep the grid's
                        // default text.
                        if (e.Value != null && DateTime.TryParse(e.Value.ToString(), out DateTime dtVal))
                        {
                            e.Value = dtVal.ToString("dd-MMM-yy");
                            e.FormattingApplied = true;
                        }
                    }
                }
            };

            dgvSOAHistory.CellPainting += (s, e) =>
            {
                // Header cells get their normal background and text plus a faint white divider on
                // the right edge, except the last column. Handled stops the default painting.
                if (e.RowIndex == -1 && e.ColumnIndex >= 0)
                {
                    e.PaintBackground(e.CellBounds, true);
                    e.PaintContent(e.CellBounds);
                    if (e.ColumnIndex < dgvSOAHistory.Columns.Count - 1)
                    {
                        using (Pen pen = new Pen(Color.FromArgb(60, 255, 255, 255), 1))
                        {
                            e.Graphics.DrawLine(pen, e.CellBounds.Right - 1, e.CellBounds.Top + 5, e.CellBounds.Right - 1, e.CellBounds.Bottom - 5);
                        }
                    }
                    e.Handled = true;
                    return;
                }

                if (e.RowIndex >= 0)
                {
                    // The amount cell draws "Rp" at the left and a bold dark-red N0 amount on the
                    // right. A null value shows "0".
                    if (dgvSOAHistory.Columns[e.ColumnIndex].Name == "Total_Tagihan")
                    {
                        e.PaintBackground(e.CellBounds, true);
                        string valTot = e.Value != null ? Convert.ToDouble(e.Value).ToString("N0") : "0";
                        TextRenderer.DrawText(e.Graphics, "Rp", e.CellStyle.Font, new Rectangle(e.CellBounds.X + 5, e.CellBounds.Y, 30, e.CellBounds.Height), Color.DarkRed, TextFormatFlags.VerticalCenter);
                        TextRenderer.DrawText(e.Graphics, valTot, new Font("Segoe UI", 10F, FontStyle.Bold), new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 10, e.CellBounds.Height), Color.DarkRed, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                        e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                        e.Handled = true;
                    }
                    else if (e.ColumnIndex == dgvSOAHistory.Columns["CETAK"].Index || e.ColumnIndex == dgvSOAHistory.Columns["HAPUS"].Index)
                    {
                        // Print and delete cells are drawn as filled rounded buttons inset 6 px,
                        // blue for CETAK and red for HAPUS, each with an emoji label.
                        e.PaintBackground(e.CellBounds, true);
                        Rectangle rect = new Rectangle(e.CellBounds.X + 6, e.CellBounds.Y + 6, e.CellBounds.Width - 12, e.CellBounds.Height - 12);
                        Color backColor = (e.ColumnIndex == dgvSOAHistory.Columns["CETAK"].Index) ? Color.FromArgb(52, 152, 219) : Color.FromArgb(231, 76, 60);
                        string displayStr = (e.ColumnIndex == dgvSOAHistory.Columns["CETAK"].Index) ? "🖨️" : "🗑️";

                        using (GraphicsPath path = new GraphicsPath())
                        {
                            // The arc size of 4 is the corner ellipse's width and height, so the
                            // corners round by about 2 px.
                            int radius = 4;
                            path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                            path.AddArc(rect.Right - radius, rect.Y, radius, radius, 270, 90);
                            path.AddArc(rect.Right - radius, rect.Bottom - radius, radius, radius, 0, 90);
                            path.AddArc(rect.X, rect.Bottom - radius, radius, radius, 90, 90);
                            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                            using (SolidBrush brush = new SolidBrush(backColor))
                            {
                                e.Graphics.FillPath(brush, path);
                            }
                        }
                        TextRenderer.DrawText(e.Graphics, displayStr, new Font("Segoe UI Emoji", 9.5F), rect, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                        e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                        e.Handled = true;
                    }
                }
            };

            dgvSOAHistory.CellContentClick += (s, e) =>
            {
                // Clicks on the header row are ignored.
                if (e.RowIndex < 0) return;
                // The SOA ID is read before branching but used only by the delete branch.
                long id = Convert.ToInt64(dgvSOAHistory.Rows[e.RowIndex].Cells["SOA_ID"].Value);
                if (e.ColumnIndex == dgvSOAHistory.Columns["CETAK"].Index)
                {
                    // Copies the row into the shared fields that PdSOA_PrintPage reads. The stored
                    // Total_Tagihan goes into nominalCetakSOAAsli.
                    soaCustomerID = Convert.ToInt32(dgvSOAHistory.Rows[e.RowIndex].Cells["CustomerID"].Value);
                    currentNoSOA = dgvSOAHistory.Rows[e.RowIndex].Cells["No_SOA"].Value.ToString();
                    printTanggalSOA = Convert.ToDateTime(dgvSOAHistory.Rows[e.RowIndex].Cells["Tanggal_SOA"].Value);
                    printBatasInvoice = Convert.ToDateTime(dgvSOAHistory.Rows[e.RowIndex].Cells["Batas_Tanggal"].Value);
                    nominalCetakSOAAsli = Convert.ToDouble(dgvSOAHistory.Rows[e.RowIndex].Cells["Total_Tagihan"].Value);
                    printSOACreatedAt = Convert.ToDateTime(dgvSOAHistory.Rows[e.RowIndex].Cells["Created_At"].Value);

                    PrintDocument pd = new PrintDocument();
                    pd.PrintPage += new PrintPageEventHandler(PdSOA_PrintPage);
                    // Resets the three SOA page-progress fields at the start of each print pass,
                    // for the same reason as the invoice reset.
                    pd.BeginPrint += (senderPrint, evPrint) => { printSOAIdx = 0; printSOABayarIdx = 0; printSOAJudulBayar = false; };
                    PrintPreviewDialog ppd = new PrintPreviewDialog { Document = pd, WindowState = FormWindowState.Maximized };

                    ToolStrip ts = (ToolStrip)ppd.Controls.OfType<Control>().FirstOrDefault(c => c is ToolStrip);
                    if (ts != null)
                    {
                        ToolStripItem sysPrintBtn = ts.Items["printToolStripButton"];
                        if (sysPrintBtn != null)
                        {
                            Image ico = sysPrintBtn.Image;
                            ts.Items.Remove(sysPrintBtn);
                            ToolStripButton customBtn = new ToolStripButton("", ico)
                            {
                                ToolTipText = "Cetak Dokumen & Pilih Printer"
                            };
                            customBtn.Click += (senderClick, evClick) =>
                            {
                                PrintDialog pDialog = new PrintDialog { Document = pd };
                                if (pDialog.ShowDialog() == DialogResult.OK) pd.Print();
                            };
                            ts.Items.Insert(0, customBtn);
                        }
                    }
                    ppd.ShowDialog();
                }
                else if (e.ColumnIndex == dgvSOAHistory.Columns["HAPUS"].Index)
                {
                    // After a Yes confirmation, the row is deleted by ID and the grid is reloaded
                    // with the current filters. Database errors are shown as a message box.
                    if (MessageBox.Show("Hapus dokumen SOA ini dari riwayat?", "Konfirmasi", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        try
                        {
                            DatabaseHelper.ExecuteNonQuery($"DELETE FROM SOA_History WHERE SOA_ID = {id}", null);
                            LoadGridSOAHistory();
                        }
                        catch (Exception ex) { MessageBox.Show(ex.Message); }
                    }
                }
            };
        }

        private void LoadGridSOAHistory()
        {
            // Dates are passed as yyyy-MM-dd text. BETWEEN includes both ends.
            string d1 = dtpAwalSOA.Value.ToString("yyyy-MM-dd");
            string d2 = dtpAkhirSOA.Value.ToString("yyyy-MM-dd");
            string cari = txtCariHistorySOA.Text.Trim();
            // The search box's placeholder text is treated as an empty search.
            if (cari == "🔍 Cari No Surat / Instansi...") cari = "";

            string q = $@"SELECT s.SOA_ID, s.CustomerID, s.No_SOA, s.Tanggal_SOA, s.Batas_Tanggal, s.Total_Tagihan, s.Created_At, c.Nama_Pelanggan 
                            FROM SOA_History s JOIN Customers c ON s.CustomerID = c.CustomerID 
                            WHERE s.Tanggal_SOA BETWEEN '{d1}' AND '{d2}'";
            if (!string.IsNullOrEmpty(cari))
            {
                string cariSql = cari.Replace("'", "''");
                // ILIKE (PostgreSQL) matches case-insensitively on either the SOA number or the
                // customer name.
                q += $" AND (s.No_SOA ILIKE '%{cariSql}%' OR c.Nama_Pelanggan ILIKE '%{cariSql}%')";
            }
            // Newest SOA first.
            q += " ORDER BY s.SOA_ID DESC";

            // If the query fails, the grid keeps its previous contents without any message.
            try { dgvSOAHistory.DataSource = DatabaseHelper.ExecuteQuery(q, null); } catch { }
        }

        private void BukaPopupBuatSOA()
        {
            cmbCustomerSOA.Items.Clear();
            try
            {
                // Lists each customer with at least one unpaid receivable that still has a
                // positive balance, once, sorted by name.
                DataTable dt = DatabaseHelper.ExecuteQuery("SELECT DISTINCT p.CustomerID, c.Nama_Pelanggan FROM Piutang p JOIN Customers c ON p.CustomerID = c.CustomerID WHERE p.Status = 'BELUM LUNAS' AND p.Sisa_Piutang > 0 ORDER BY c.Nama_Pelanggan ASC", null);
                // Item text is "[CustomerID] Name". KalkulasiOtomatisSisaTagihan relies on this
                // exact format to recover the ID.
                foreach (DataRow r in dt.Rows) cmbCustomerSOA.Items.Add($"[{r["CustomerID"]}] {r["Nama_Pelanggan"]}");
            }
            catch { }
            dtpTglSurat.Value = DateTime.Now;
            dtpBatasInvoice.Value = DateTime.Now;
            txtSisaTagihanSOA.Text = "0"; txtNominalCetakSOA.Text = "0";
            // Centres the popup on the form and disables the management panel, so the popup acts
            // like a modal dialog.
            pnlPopupBuatSOA.Left = (this.Width - pnlPopupBuatSOA.Width) / 2;
            pnlPopupBuatSOA.Top = (this.Height - pnlPopupBuatSOA.Height) / 2;
            pnlManajemenSOA.Enabled = false;
            pnlPopupBuatSOA.Visible = true;
            pnlPopupBuatSOA.BringToFront();
        }

        private void KalkulasiOtomatisSisaTagihan()
        {
            if (cmbCustomerSOA.SelectedIndex == -1) return;
            string sel = cmbCustomerSOA.SelectedItem.ToString();
            // Takes the text between the first character and the first ']'. Example: "[42] Toko A"
            // → Substring(1, 3 − 1) → "42".
            int cid = Convert.ToInt32(sel.Substring(1, sel.IndexOf(']') - 1));
            DateTime d = dtpBatasInvoice.Value.Date;

            // Example: a receivable with 300,000 remaining today, and a 200,000 payment made after
            // the chosen date, counts as 500,000. A receivable dated after the chosen date is not
            // counted.
            double tot = 0;
            try
            {
                // Tarik sisa tagihan per tanggal yang dipilih (pembayaran sesudah tanggal itu ditambahkan kembali)
                object res = DatabaseHelper.ExecuteQuery($@"
                    SELECT COALESCE(SUM(
                        p.Sisa_Piutang + COALESCE((
                            SELECT SUM(Nominal) 
                            FROM PiutangPaymentDetails 
                            WHERE PiutangID = p.PiutangID AND Tanggal_Bayar > '{d:yyyy-MM-dd} 23:59:59'
                        ), 0)
                    ), 0) 
                    FROM Piutang p 
                    WHERE p.CustomerID = {cid} 
                    AND p.Tanggal_Hutang::DATE <= '{d:yyyy-MM-dd}'", null).Rows[0][0];

                // The outer COALESCE normally yields 0 rather than null. If the query throws, tot
                // stays 0.
                if (res != DBNull.Value) tot = Convert.ToDouble(res);
            }
            catch { }
            // Invariant culture puts a comma between thousands, e.g. 1500000 → "1,500,000". The
            // nominal to print starts equal to the computed remaining balance.
            txtSisaTagihanSOA.Text = tot.ToString("N0", System.Globalization.CultureInfo.InvariantCulture);
            txtNominalCetakSOA.Text = tot.ToString("N0", System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
