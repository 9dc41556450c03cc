/*
 * Builds and prints a customer's Statement of Account (SOA) from outstanding receivables. The
 * button handler parses the chosen customer and checks that a balance remains at the cutoff date.
 * It then either records a new numbered SOA in SOA_History or reuses the latest stored one for a
 * reprint, and opens a print preview. The handler hands its results to PdSOA_PrintPage through
 * form fields: the SOA number, letter date, cutoff date, creation time and typed total. The page
 * handler rebuilds each page from the database. The printSOA* counters let a later page skip rows
 * already drawn, and BeginPrint clears them before every print job.
 */
using System;
using System.Drawing;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MaterialSkin;
using MaterialSkin.Controls;
using Npgsql;
using System.Drawing.Printing;

namespace GalsaNo
{
    public partial class Frm_Piutang_Baru : MaterialSkin.Controls.MaterialForm
    {
        private void BtnSimpanBuatSOA_Click(object sender, EventArgs e)
        {
            // Without a customer no ID can be parsed, so the handler stops before touching the
            // database.
            if (cmbCustomerSOA.SelectedIndex == -1) { MessageBox.Show("Silakan pilih instansi penunggak!", "Peringatan", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }
            string rawCust = cmbCustomerSOA.SelectedItem.ToString();
            // The item text must start with a one-character prefix and contain ']'; the ID is the
            // text between them, so "[12] Name" gives 12.
            soaCustomerID = Convert.ToInt32(rawCust.Substring(1, rawCust.IndexOf(']') - 1));
            // Only the date parts are kept, so the time of day on the pickers does not move the
            // cutoff.
            DateTime tglSurat = dtpTglSurat.Value.Date;
            DateTime batasInvoice = dtpBatasInvoice.Value.Date;

            // The amount typed by the user is kept as entered. It is stored in the history and
            // printed as TOTAL DITAGIHKAN, independent of the balances computed below. Dots and
            // commas are thousand separators, as in the payment amount.
            nominalCetakSOAAsli = CleanToDouble(txtNominalCetakSOA.Text.Replace(".", ""));
            // Stays 0 if the query throws, and the check below then reports nothing to bill.
            double totalSisaNyata = 0;
            try
            {
                // HITUNG TOTAL NOMINAL NYATA POTONG CICILAN GHOSTING S.D. TANGGAL BATAS INVOICE
                object nyataObj = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery(@"
                    SELECT COALESCE(SUM(
                        p.Sisa_Piutang + COALESCE((
                            SELECT SUM(Nominal) 
                            FROM PiutangPaymentDetails 
                            WHERE PiutangID = p.PiutangID AND Tanggal_Bayar > @batasAkhir
                        ), 0)
                    ), 0) 
                    FROM Piutang p 
                    WHERE p.CustomerID = @cid 
                    AND p.Tanggal_Hutang::DATE <= @batas", new NpgsqlParameter[] {
                        new NpgsqlParameter("@batasAkhir", batasInvoice.AddDays(1).AddSeconds(-1)),
                        new NpgsqlParameter("@cid", soaCustomerID),
                        new NpgsqlParameter("@batas", batasInvoice)
                    }).Rows[0][0];
                if (nyataObj != DBNull.Value) totalSisaNyata = Convert.ToDouble(nyataObj);
            }
            catch { }

            // A zero or negative sum ends the flow here, so no SOA row is written and nothing is
            // printed.
            if (totalSisaNyata <= 0) { MessageBox.Show("Tidak ada sisa tagihan (sudah lunas / DP memenuhi) untuk instansi ini pada batas tanggal tersebut.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information); return; }

            // Year and month come from the letter date; they drive the sequence number, the Roman
            // month in the SOA number and the stored period columns.
            int year = tglSurat.Year;
            int month = tglSurat.Month;
            bool requiresNewInsert = true;

            try
            {
                // The highest SOA_ID is taken as the customer's latest statement.
                DataTable lastSOA = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery("SELECT No_SOA, Tanggal_SOA, Created_At, Batas_Tanggal, Total_Tagihan FROM SOA_History WHERE CustomerID = @cid ORDER BY SOA_ID DESC LIMIT 1", new NpgsqlParameter[] { new NpgsqlParameter("@cid", soaCustomerID) });
                if (lastSOA.Rows.Count > 0)
                {
                    string lastNoSOA = lastSOA.Rows[0]["No_SOA"].ToString();
                    DateTime lastTgl = Convert.ToDateTime(lastSOA.Rows[0]["Tanggal_SOA"]);

                    DialogResult choice = MessageBox.Show(
                        $"Instansi ini terakhir kali dicetakkan SOA pada {lastTgl:dd MMM yyyy}\n" +
                        $"dengan Nomor Surat: {lastNoSOA}\n\n" +
                        $"Apakah Anda ingin membuat dokumen SOA BARU?\n\n" +
                        $"• Klik [YES] = BUAT SOA BARU (Nomor urut bertambah & Masuk ke Riwayat Grid)\n" +
                        $"• Klik [NO] = CETAK ULANG SOA LAMA (Nomor tetap {lastNoSOA} & Tidak nambah Grid)", 
                        "Konfirmasi Pembuatan SOA", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                    // Cancel leaves the handler before anything is written or printed; Yes falls
                    // through with requiresNewInsert still true.
                    if (choice == DialogResult.Cancel) return;
                    // A reprint reuses the stored number, letter date, cutoff date, billed total
                    // and Created_At. Created_At
                    // sets the payment cutoff in PdSOA_PrintPage, so the reprint lists the same
                    // payments as the first print.
                    if (choice == DialogResult.No)
                    {
                        requiresNewInsert = false;
                        currentNoSOA = lastNoSOA;
                        printTanggalSOA = lastTgl;
                        printSOACreatedAt = Convert.ToDateTime(lastSOA.Rows[0]["Created_At"]);
                        batasInvoice = Convert.ToDateTime(lastSOA.Rows[0]["Batas_Tanggal"]).Date;
                        nominalCetakSOAAsli = Convert.ToDouble(lastSOA.Rows[0]["Total_Tagihan"]);
                    }
                }
            }
            catch { }

            if (requiresNewInsert)
            {
                try
                {
                    DataTable dtPelanggan = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery("SELECT Kode_Pelanggan FROM Customers WHERE CustomerID = @cid", new NpgsqlParameter[] { new NpgsqlParameter("@cid", soaCustomerID) });
                    // A missing customer row still yields a number, with "PLG-UNKNOWN" in place of
                    // the customer code.
                    string kodePelSoa = dtPelanggan.Rows.Count > 0 ? dtPelanggan.Rows[0]["Kode_Pelanggan"].ToString() : "PLG-UNKNOWN";
                    // The sequence counts SOA rows of the same year and month across all
                    // customers, plus one. Example: four existing rows in month 3 give
                    // "005/SOA/<code>/III/<year>".
                    int count = Convert.ToInt32(GalsaNo.Helpers.DatabaseHelper.ExecuteQuery("SELECT COUNT(*) FROM SOA_History WHERE Periode_Tahun = @thn AND Periode_Bulan = @bln", new NpgsqlParameter[] { new NpgsqlParameter("@thn", year), new NpgsqlParameter("@bln", month) }).Rows[0][0]) + 1;
                    currentNoSOA = $"{count:D3}/SOA/{kodePelSoa}/{GetRomanMonth(month)}/{year}";
                    printTanggalSOA = tglSurat;
                    // The current time becomes the payment cutoff for printing; PdSOA_PrintPage
                    // lists only payments up to this moment.
                    printSOACreatedAt = DateTime.Now;

                    NpgsqlParameter[] sp = new NpgsqlParameter[] {
                        new NpgsqlParameter("@cid", soaCustomerID), new NpgsqlParameter("@nosoa", currentNoSOA), new NpgsqlParameter("@tglsoa", tglSurat),
                        new NpgsqlParameter("@btstgl", batasInvoice), new NpgsqlParameter("@tot", nominalCetakSOAAsli), new NpgsqlParameter("@bln", month), new NpgsqlParameter("@thn", year)
                    };
                    // The typed amount, not the computed balance, is stored as Total_Tagihan, and
                    // a reprint reads it back from there.
                    GalsaNo.Helpers.DatabaseHelper.ExecuteNonQuery("INSERT INTO SOA_History (CustomerID, No_SOA, Tanggal_SOA, Batas_Tanggal, Total_Tagihan, Periode_Bulan, Periode_Tahun) VALUES (@cid, @nosoa, @tglsoa, @btstgl, @tot, @bln, @thn)", sp);
                    // An audit log entry records the new SOA number and its billed amount,
                    // formatted with thousand separators.
                    GalsaNo.Helpers.DatabaseHelper.CatatLog("BUAT", "SOA", $"Menerbitkan Surat Tagihan SOA {currentNoSOA} senilai Rp {nominalCetakSOAAsli:N0}");
                }
                catch (Exception ex) { MessageBox.Show("Gagal buat SOA: " + ex.Message); return; }
            }

            // Set on both paths, so the page handler uses the stored cutoff on a reprint and the
            // picker's cutoff on a new SOA.
            printBatasInvoice = batasInvoice;
            TutupSemuaPopup();
            LoadGridSOAHistory();

            PrintDocument pd = new PrintDocument(); pd.PrintPage += PdSOA_PrintPage;
            // The preview renders the document once, and the print button runs it again. Resetting
            // the continuation counters on each BeginPrint makes every run start from the first
            // invoice and payment; otherwise the second run would skip everything already drawn.
            pd.BeginPrint += (s, ev) => { printSOAIdx = 0; printSOABayarIdx = 0; printSOAJudulBayar = false; };
            PrintPreviewDialog pv = new PrintPreviewDialog { Document = pd, WindowState = FormWindowState.Maximized };

            // The preview's built-in print button sends the job straight to the default printer.
            // It is swapped for a button at the same leading position that first opens a
            // PrintDialog, so the user can choose the printer.
            var toolStrip = pv.Controls.OfType<Control>().FirstOrDefault(c => c is ToolStrip) as ToolStrip;
            if (toolStrip != null)
            {
                var printButton = toolStrip.Items["printToolStripButton"];
                if (printButton != null)
                {
                    Image originalImage = printButton.Image;
                    toolStrip.Items.Remove(printButton);
                    ToolStripButton customPrintButton = new ToolStripButton("", originalImage);
                    customPrintButton.ToolTipText = "Cetak Dokumen & Pilih Printer";
                    customPrintButton.Click += (s, ev) =>
                    {
                        PrintDialog pd2 = new PrintDialog { Document = pd };
                        // Printing happens only on OK; the same PrintDocument is reused, so
                        // BeginPrint resets the counters again.
                        if (pd2.ShowDialog() == DialogResult.OK) pd.Print();
                    };
                    toolStrip.Items.Insert(0, customPrintButton);
                }
            }
            pv.ShowDialog();
        }

        private string GetRomanMonth(int month)
        {
            // Index 0 is empty so the month number indexes the array directly: 4 gives "IV".
            string[] roman = { "", "I", "II", "III", "IV", "V", "VI", "VII", "VIII", "IX", "X", "XI", "XII" };
            // A month outside 1–12 yields an empty string rather than an index error.
            return (month >= 1 && month <= 12) ? roman[month] : "";
        }

        // Posisi cetak SOA yang sudah selesai, supaya halaman berikutnya melanjutkan dari sana.
        private int printSOAIdx, printSOABayarIdx;
        /// <summary>
        /// Becomes true once the payment heading and DP line have been drawn, so later pages do not
        /// repeat them.
        /// </summary>
        private bool printSOAJudulBayar;

        /// <summary>
        /// Each call draws one page. The letterhead and customer block are redrawn on every page.
        /// The invoices and payments are queried again each time, and rows already printed are
        /// skipped using the counters. When the next block does not fit above batasBawah, the
        /// handler sets HasMorePages and returns. Example: with batasBawah 1050 and top 1040, an
        /// invoice row needing 25 px would end at 1065, so it moves to the next page unless the
        /// page is still empty.
        /// </summary>
        private void PdSOA_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            int left = 50;
            // A 50 px margin on every side; right and batasBawah are measured from the full page
            // bounds.
            int right = e.PageBounds.Width - 50;
            int top = 50;
            int batasBawah = e.PageBounds.Height - 50;
            // Baris yang sudah dicetak di halaman ini; halaman yang masih kosong selalu mencetak
            // baris berikutnya, jadi tiap halaman pasti maju.
            int isiHalaman = 0;

            Font fTitle = new Font("Segoe UI", 18, FontStyle.Bold);
            Font fStmt = new Font("Segoe UI", 20, FontStyle.Bold);
            Font fReg = new Font("Segoe UI", 10, FontStyle.Regular);
            Font fBold = new Font("Segoe UI", 10, FontStyle.Bold);
            Font fTableHdr = new Font("Segoe UI", 10, FontStyle.Bold);

            StringFormat fRight = new StringFormat { Alignment = StringAlignment.Far };
            StringFormat fCenter = new StringFormat { Alignment = StringAlignment.Center };

            Image logo = null;
            // KOP SURAT
            if (File.Exists(logoPath))
            {
                // The logo is drawn 70×70 and the letterhead text shifts 90 px right; if loading
                // fails, left stays unchanged and logo stays null.
                try { logo = Image.FromFile(logoPath); g.DrawImage(logo, left, top, 70, 70); left += 90; }
                catch { }
            }
            g.DrawString(namaTokoDinamis, fTitle, Brushes.Black, left, top); top += 30;
            g.DrawString(alamatToko, fReg, Brushes.Gray, left, top); top += 20;
            g.DrawString("Telp: " + telpToko, fReg, Brushes.Gray, left, top); top += 35;
            // Undoing the shift only when a logo was drawn brings the rule and everything below
            // back to the page margin.
            if (logo != null) left -= 90;
            g.DrawLine(new Pen(Color.Black, 2), left, top, right, top); top += 30;

            DataTable dt = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery("SELECT Nama_Pelanggan, Alamat, No_Telepon, PIC FROM Customers WHERE CustomerID = @cid", new NpgsqlParameter[] { new NpgsqlParameter("@cid", soaCustomerID) });
            // Without a customer row the page ends after the letterhead, and HasMorePages stays
            // false, so the job ends.
            if (dt.Rows.Count == 0) return;
            DataRow profil = dt.Rows[0];

            // STATEMENT INFO
            g.DrawString("STATEMENT OF ACCOUNT", fStmt, Brushes.DarkSlateBlue, new RectangleF(left, top, right - left, 40), fCenter);
            top += 50;

            int colRightX = right - 280;
            g.DrawString("TAGIHAN KEPADA:", fBold, Brushes.Black, left, top);
            g.DrawString("No. Surat", fReg, Brushes.Black, colRightX, top);
            g.DrawString(": " + currentNoSOA, fReg, Brushes.Black, colRightX + 80, top); top += 20;

            g.DrawString(profil["Nama_Pelanggan"].ToString().ToUpper(), new Font("Segoe UI", 12, FontStyle.Bold), Brushes.Black, left, top);
            g.DrawString("Tanggal", fReg, Brushes.Black, colRightX, top);
            g.DrawString(": " + printTanggalSOA.ToString("dd MMM yyyy"), fReg, Brushes.Black, colRightX + 80, top); top += 20;

            // The contact person is appended as "(UP: ...)" only when the column is neither null
            // nor empty.
            string pic = profil["PIC"] != DBNull.Value && profil["PIC"].ToString() != "" ? $" (UP: {profil["PIC"]})" : "";
            // The address is wrapped inside a 50 px high box that ends 20 px before the right
            // column, so a long address cannot run into the SOA details.
            RectangleF addrBounds = new RectangleF(left, top, colRightX - left - 20, 50);
            g.DrawString(profil["Alamat"].ToString() + pic, fReg, Brushes.DimGray, addrBounds);
            top += 50;

            // TABLE INVOICE
            g.FillRectangle(new SolidBrush(Color.FromArgb(44, 51, 56)), left, top, right - left, 35);
            g.DrawString("NO. INVOICE", fTableHdr, Brushes.White, left + 10, top + 8);
            g.DrawString("TGL INVOICE", fTableHdr, Brushes.White, left + 200, top + 8);
            g.DrawString("JATUH TEMPO", fTableHdr, Brushes.White, left + 350, top + 8);
            g.DrawString("NILAI INVOICE (Rp)", fTableHdr, Brushes.White, new RectangleF(right - 200, top + 8, 190, 20), fRight);
            top += 45;

            // The creation time is truncated to whole seconds while keeping its Kind. Example:
            // 10:15:30.750 becomes 10:15:30.000, and this value serves as the payment cutoff in
            // both queries below.
            DateTime batasCetak = new DateTime(printSOACreatedAt.Ticks - printSOACreatedAt.Ticks % TimeSpan.TicksPerSecond, printSOACreatedAt.Kind);
            // DP_Awal is what was paid outside PiutangPaymentDetails: the total minus the current
            // balance minus all recorded payments. Sisa_Piutang is rebuilt as of the creation
            // time. Example: total 1,000,000, current Sisa 300,000, payments of 300,000 before and
            // 200,000 after the cutoff give DP_Awal 200,000 and Sisa 500,000. Only invoices that
            // still had a positive balance then are listed, earliest due date first.
            DataTable dtHutang = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery(@"
                SELECT 
                    p.PiutangID, p.InvoiceNo, p.Tanggal_Hutang, p.Jatuh_Tempo, p.Total_Piutang, 
                    (p.Total_Piutang - p.Sisa_Piutang - COALESCE((SELECT SUM(Nominal) FROM PiutangPaymentDetails WHERE PiutangID = p.PiutangID), 0)) AS DP_Awal,
                    (p.Sisa_Piutang + COALESCE((
                        SELECT SUM(Nominal) 
                        FROM PiutangPaymentDetails 
                        WHERE PiutangID = p.PiutangID AND Tanggal_Bayar > @dibuat
                    ), 0)) AS Sisa_Piutang
                FROM Piutang p 
                WHERE p.CustomerID = @cid 
                AND p.Tanggal_Hutang::DATE <= @batas
                AND (p.Sisa_Piutang + COALESCE((
                        SELECT SUM(Nominal) 
                        FROM PiutangPaymentDetails 
                        WHERE PiutangID = p.PiutangID AND Tanggal_Bayar > @dibuat
                    ), 0)) > 0
                ORDER BY p.Jatuh_Tempo ASC", new NpgsqlParameter[] {
                    new NpgsqlParameter("@dibuat", batasCetak),
                    new NpgsqlParameter("@cid", soaCustomerID),
                    new NpgsqlParameter("@batas", printBatasInvoice.Date)
                });

            // The totals cover all listed invoices, also those printed on earlier pages.
            double totalTagihan = 0; string hutangIds = ""; double totalDP = 0;
            // Every row adds to the totals, even rows skipped because an earlier page printed
            // them, so the summary on the last page covers the whole statement.
            int idxSOA = 0;
            foreach (DataRow r in dtHutang.Rows)
            {
                hutangIds += r["PiutangID"].ToString() + ",";
                double nilaiBersih = Convert.ToDouble(r["Total_Piutang"]);
                totalTagihan += nilaiBersih;
                totalDP += Convert.ToDouble(r["DP_Awal"]);
                if (idxSOA++ < printSOAIdx) continue;
                // The isiHalaman check lets an empty page always take one row, so a page that
                // cannot fit even one row still advances.
                if (isiHalaman > 0 && top + 25 > batasBawah) { e.HasMorePages = true; return; }
                g.DrawString(r["InvoiceNo"].ToString(), fReg, Brushes.Black, left + 10, top);
                g.DrawString(Convert.ToDateTime(r["Tanggal_Hutang"]).ToString("dd-MMM-yyyy"), fReg, Brushes.Black, left + 200, top);
                DateTime jthTmp = Convert.ToDateTime(r["Jatuh_Tempo"]);
                // Due dates before the letter date are drawn in red as overdue.
                Brush jthBrush = jthTmp < printTanggalSOA.Date ? Brushes.Red : Brushes.Black;
                g.DrawString(jthTmp.ToString("dd-MMM-yyyy"), fReg, jthBrush, left + 350, top);
                g.DrawString(nilaiBersih.ToString("N0"), fReg, Brushes.Black, new RectangleF(right - 200, top, 190, 20), fRight);
                top += 25; printSOAIdx++; isiHalaman++;
            }

            g.DrawLine(new Pen(Color.LightGray, 2), left, top, right, top); top += 15;
            // The trailing comma is removed so that splitting the list below yields only numeric
            // IDs.
            if (hutangIds.EndsWith(",")) hutangIds = hutangIds.Substring(0, hutangIds.Length - 1);

            // The DP counts as paid, and each listed payment is added below, again including rows
            // skipped on earlier pages.
            double totalDibayarSemua = totalDP;
            int noUrutTr = 1;

            if (!string.IsNullOrEmpty(hutangIds))
            {
                // The comma-joined IDs are turned back into a long array, passed as one array
                // parameter for ANY(@ids).
                long[] idList = hutangIds.Split(',').Select(id => long.Parse(id)).ToArray();
                // Only payments up to the truncated creation time are listed, matching the cutoff
                // used for the balances above.
                DataTable dtBayar = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery("SELECT No_Bukti, Tanggal_Bayar, Nominal FROM PiutangPaymentDetails WHERE PiutangID = ANY(@ids) AND Tanggal_Bayar <= @dibuat ORDER BY Tanggal_Bayar ASC", new NpgsqlParameter[] { new NpgsqlParameter("@ids", idList), new NpgsqlParameter("@dibuat", batasCetak) });
                if (dtBayar.Rows.Count > 0 || totalDP > 0)
                {
                    // Judul dan baris DP dicetak sekali, bersama ruang untuk satu baris berikutnya (69 px).
                    bool cetakJudulBayar = !printSOAJudulBayar;
                    // The 69 px are the heading (25), the DP line (22) and one following payment
                    // row (22), so the heading is never left alone at the bottom of a page.
                    if (cetakJudulBayar && isiHalaman > 0 && top + 69 > batasBawah) { e.HasMorePages = true; return; }
                    if (cetakJudulBayar) { g.DrawString("Riwayat Pembayaran / DP Masuk:", fBold, Brushes.DarkSlateBlue, left, top); top += 25; printSOAJudulBayar = true; isiHalaman++; }
                    // The DP line is drawn only in the same call as the heading, so it appears
                    // once and always right under it.
                    if (totalDP > 0 && cetakJudulBayar)
                    {
                        g.DrawString($"{noUrutTr}. Uang Muka (DP Kasir)", fReg, Brushes.DimGray, left + 10, top);
                        g.DrawString("- " + totalDP.ToString("N0"), fReg, Brushes.Red, new RectangleF(right - 200, top, 190, 20), fRight);
                        top += 22; noUrutTr++;
                    }
                    // Numbering continues after the DP line and the payments of earlier pages.
                    noUrutTr = (totalDP > 0 ? 2 : 1) + printSOABayarIdx;
                    int idxBayar = 0;
                    foreach (DataRow r in dtBayar.Rows)
                    {
                        double cicilan = Convert.ToDouble(r["Nominal"]);
                        totalDibayarSemua += cicilan;
                        // Payments already printed on earlier pages are skipped through
                        // printSOABayarIdx, just as invoices are.
                        if (idxBayar++ < printSOABayarIdx) continue;
                        if (isiHalaman > 0 && top + 22 > batasBawah) { e.HasMorePages = true; return; }
                        g.DrawString($"{noUrutTr}. Bukti: {r["No_Bukti"]} ({Convert.ToDateTime(r["Tanggal_Bayar"]):dd-MMM-yyyy})", fReg, Brushes.DimGray, left + 10, top);
                        g.DrawString("- " + cicilan.ToString("N0"), fReg, Brushes.Red, new RectangleF(right - 200, top, 190, 20), fRight);
                        top += 22; noUrutTr++; printSOABayarIdx++; isiHalaman++;
                    }
                    // The closing rule is drawn only when something was printed on this page.
                    if (isiHalaman > 0) { g.DrawLine(new Pen(Color.LightGray, 1), left, top, right, top); top += 15; }
                }
            }

            // Ringkasan dan instruksi pembayaran dicetak utuh pada satu halaman (261 px).
            if (isiHalaman > 0 && top + 261 > batasBawah) { e.HasMorePages = true; return; }

            // RINGKASAN BOTTOM
            int summLabelX = right - 350; int summValX = right - 200;
            // The gross total is the sum of Total_Piutang over every listed invoice, before any DP
            // or payment.
            g.DrawString("TOTAL TAGIHAN KOTOR", fReg, Brushes.Black, summLabelX, top);
            g.DrawString(totalTagihan.ToString("N0"), fReg, Brushes.Black, new RectangleF(summValX, top, 190, 20), fRight); top += 25;
            g.DrawString("TOTAL DIBAYAR (DP + CICILAN)", fReg, Brushes.Black, summLabelX, top);
            g.DrawString("- " + totalDibayarSemua.ToString("N0"), fReg, Brushes.Red, new RectangleF(summValX, top, 190, 20), fRight); top += 25;

            // This equals the sum of the rebuilt balances in the invoice query. With the numbers
            // above: 1,000,000 − 200,000 − 300,000 = 500,000.
            double sisaSistem = totalTagihan - totalDibayarSemua;
            g.DrawString("SISA TAGIHAN SISTEM", fReg, Brushes.DimGray, summLabelX, top);
            g.DrawString(sisaSistem.ToString("N0"), fReg, Brushes.DimGray, new RectangleF(summValX, top, 190, 20), fRight); top += 25;

            g.FillRectangle(new SolidBrush(Color.FromArgb(255, 230, 230)), summLabelX - 10, top, 380, 40);
            g.DrawString("TOTAL DITAGIHKAN", new Font("Segoe UI", 12, FontStyle.Bold), Brushes.DarkRed, summLabelX, top + 8);
            // The amount shown as billed is the typed or stored figure, which can differ from the
            // system balance printed just above.
            g.DrawString("Rp " + nominalCetakSOAAsli.ToString("N0"), new Font("Segoe UI", 12, FontStyle.Bold), Brushes.DarkRed, new RectangleF(summValX, top + 8, 190, 20), fRight); top += 70;

            // INSTRUKSI
            g.DrawString("Instruksi Pembayaran:", fBold, Brushes.Black, left, top); top += 20;
            // The 261 px reserved for this block are 25+25+25+70 for the summary, 20+18+22+18+18
            // for the instructions and about 20 for the last line.
            g.DrawString("Mohon melakukan pembayaran sejumlah nominal tagihan sebelum tanggal jatuh tempo.", fReg, Brushes.DimGray, left, top); top += 18;
            g.DrawString("Pembayaran dilakukan dengan transfer ke :", fReg, Brushes.DimGray, left, top); top += 22;

            // Perataan Rekening
            int xLabel = left;
            // The labels, colons and values sit at fixed offsets of 0, 70 and 85 px, so the three
            // bank lines line up.
            int xColon = left + 70;
            int xValue = left + 85;

            g.DrawString("Rekening", fReg, Brushes.DimGray, xLabel, top);
            g.DrawString(":", fReg, Brushes.DimGray, xColon, top);
            g.DrawString(bankNama, fReg, Brushes.Black, xValue, top); top += 18;
            
            g.DrawString("Nomor", fReg, Brushes.DimGray, xLabel, top);
            g.DrawString(":", fReg, Brushes.DimGray, xColon, top);
            g.DrawString(bankRek, fReg, Brushes.Black, xValue, top); top += 18;
            
            g.DrawString("A.N", fReg, Brushes.DimGray, xLabel, top);
            g.DrawString(":", fReg, Brushes.DimGray, xColon, top);
            // The last line leaves HasMorePages false, which ends the print job.
            g.DrawString(bankAN, fReg, Brushes.Black, xValue, top);
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only when disposing is true, before
            // the base form releases its own resources.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
