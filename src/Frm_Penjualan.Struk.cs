/*
 * Turns the sale held by the cashier form into a fixed-width plain-text receipt, and shows that
 * receipt and a large change-due screen. BuatTeksStruk reads the store settings and the invoice
 * date from the database, then the cart grid, the footer boxes and the total labels, and lays them
 * out in LebarStruk columns with PotongTeks doing the wrapping. TampilkanStrukVirtual builds the
 * text once and uses that one string for both the on-screen box and the printer, so the popup and
 * the paper always match. TampilKembalianBesar stands apart and needs only the change amount.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using MaterialSkin.Controls;
using Npgsql;
using GalsaNo.Helpers;

namespace GalsaNo
{
    // STRUK VIRTUAL & LAYAR KEMBALIAN
    public partial class Frm_Penjualan : MaterialForm
    {
        /// <summary>
        /// Receipt width in characters. Every separator, centred line, wrapped line and two-column
        /// row is sized from it, so changing it reflows the whole layout. The screen and the
        /// printer both use a monospaced font, which keeps the column count true.
        /// </summary>
        private const int LebarStruk = 40;

        /// <summary>
        /// Builds the receipt text from what the form holds now: invoiceAktif, currentCustomerName,
        /// the cart rows, the footer fields and lblTotalBig / lblPembulatan. The store identity
        /// comes from the first SettingToko row, and the date from the saved sale when the invoice
        /// is in Transactions (so a reprint shows the original date), otherwise now.
        /// </summary>
        public string BuatTeksStruk(double dibayar, double kembalian, string metode)
        {
            // These defaults stay in force when the SettingToko lookup fails or returns no row.
            // They also stay when a column is missing or, for the name and the footer, blank.
            // Address and phone default to empty and are then left out of the header.
            string namaToko = "APOTEK GALSANO", alamat = "", telepon = "", footer = "Terima Kasih Atas Kunjungan Anda";
            // Any failure in either lookup is swallowed, so a receipt is always produced, falling
            // back on the defaults.
            try
            {
                DataTable dtToko = DatabaseHelper.ExecuteQuery("SELECT * FROM SettingToko LIMIT 1");
                if (dtToko.Rows.Count > 0)
                {
                    DataRow t = dtToko.Rows[0];
                    // Each column is checked before it is read, so a missing column skips only
                    // that field instead of throwing into the catch and losing the fields after
                    // it.
                    if (dtToko.Columns.Contains("NamaToko") && !string.IsNullOrWhiteSpace(t["NamaToko"].ToString())) namaToko = t["NamaToko"].ToString();
                    if (dtToko.Columns.Contains("Alamat")) alamat = t["Alamat"].ToString();
                    if (dtToko.Columns.Contains("Telepon")) telepon = t["Telepon"].ToString();
                    if (dtToko.Columns.Contains("FooterStruk") && !string.IsNullOrWhiteSpace(t["FooterStruk"].ToString())) footer = t["FooterStruk"].ToString();
                }
            }
            catch { }

            // Now is kept for an unsaved invoice, a null invoiceAktif (queried as an empty
            // string), a NULL Tanggal or a failed query.
            DateTime tanggal = DateTime.Now;
            try
            {
                DataTable dtTgl = DatabaseHelper.ExecuteQuery("SELECT Tanggal FROM Transactions WHERE InvoiceNo = @inv LIMIT 1", new NpgsqlParameter("@inv", invoiceAktif ?? ""));
                if (dtTgl.Rows.Count > 0 && dtTgl.Rows[0]["Tanggal"] != DBNull.Value) tanggal = Convert.ToDateTime(dtTgl.Rows[0]["Tanggal"]);
            }
            catch { }

            string garis = new string('-', LebarStruk);
            StringBuilder sb = new StringBuilder();
            // Centres each wrapped piece by left-padding it to half of the width plus its length.
            // A 10-character piece gets PadLeft(25), so 15 spaces go before it; an 11-character
            // piece gets (40+11)/2 = 25, so 14 spaces.
            Action<string> tengah = (s) => { foreach (string p in PotongTeks(s)) sb.AppendLine(p.PadLeft((LebarStruk + p.Length) / 2)); };
            // Two-column row with the right text ending at column 40 and at least one space before
            // it. If the left text is longer than sisa, it goes on its own line and the value is
            // printed right-aligned on the next line. With a 6-character value, sisa is 33, so a
            // 35-character label is moved up.
            Action<string, string> baris = (kiri, kanan) =>
            {
                int sisa = LebarStruk - kanan.Length - 1;
                if (kiri.Length > sisa) { sb.AppendLine(kiri); kiri = ""; }
                sb.AppendLine(kiri.PadRight(LebarStruk - kanan.Length) + kanan);
            };

            tengah(namaToko.ToUpper());
            if (!string.IsNullOrWhiteSpace(alamat)) tengah(alamat);
            if (!string.IsNullOrWhiteSpace(telepon)) tengah("Telp: " + telepon);
            sb.AppendLine(garis);
            sb.AppendLine("No.    : " + invoiceAktif);
            sb.AppendLine("Tanggal: " + tanggal.ToString("dd-MM-yyyy HH:mm"));
            sb.AppendLine("Kasir  : " + (string.IsNullOrEmpty(UserSession.NamaUtama) ? "-" : UserSession.NamaUtama));
            sb.AppendLine("Plg.   : " + currentCustomerName);
            // Prescription lines appear only in prescription mode and print the three boxes
            // exactly as typed.
            if (chkModeResep.Checked)
            {
                sb.AppendLine("Resep  : " + txtNoResep.Text);
                sb.AppendLine("Dokter : " + txtNamaDokter.Text);
                sb.AppendLine("Pasien : " + txtNamaPasien.Text);
            }
            sb.AppendLine(garis);

            // Line subtotals include their PPN, as the cart shows them.
            double totalSub = 0, totalPpn = 0;
            foreach (DataGridViewRow r in dgvCart.Rows)
            {
                // Skips the grid's blank entry row so it adds nothing to the totals.
                if (r.IsNewRow) continue;
                double qty = CleanToDouble(r.Cells["QTY"].Value?.ToString());
                double harga = CleanToDouble(r.Cells["HARGA_DASAR"].Value?.ToString());
                double diskon = CleanToDouble(r.Cells["DISKON"].Value?.ToString());
                double ppn = CleanToDouble(r.Cells["PPN_VAL"].Value?.ToString());
                double sub = CleanToDouble(r.Cells["SUBTOTAL"].Value?.ToString());
                totalSub += sub; totalPpn += ppn;

                foreach (string p in PotongTeks(r.Cells["NAMA"].Value?.ToString() ?? "")) sb.AppendLine(p);
                // Item row: quantity formatted with no decimals, unit, unit price, and on the
                // right the gross amount before discount and PPN. Qty 2 at harga 10000 puts
                // FormatUang(20000) in the right column.
                baris($"  {qty:0} {r.Cells["SATUAN"].Value} x {FormatUang(harga)}", FormatUang(harga * qty));
                if (diskon > 0) baris("  Diskon", "-" + FormatUang(diskon));
                if (ppn > 0) baris("  PPN", FormatUang(ppn));
                // The line subtotal is printed only when a discount or PPN makes it differ from
                // the gross amount above.
                if (diskon > 0 || ppn > 0) baris("  Subtotal", FormatUang(sub));
            }
            sb.AppendLine(garis);

            double tuslah = CleanToDouble(txtTuslah.Text);
            double embalase = CleanToDouble(txtEmbalase.Text);
            // A missing rounding label counts as zero.
            double pembulatan = lblPembulatan != null ? CleanToDouble(lblPembulatan.Text) : 0;
            double total = CleanToDouble(lblTotalBig.Text);
            // The global discount is what separates the line sum and fees from the total, so it
            // is right both after a sale and on a reprint, whatever the discount type box shows.
            double diskonGlobal = Math.Max(0, totalSub + tuslah + embalase + pembulatan - total);

            baris("Subtotal", FormatUang(totalSub));
            if (diskonGlobal > 0) baris("Diskon", "-" + FormatUang(diskonGlobal));
            if (tuslah > 0) baris("Tuslah", FormatUang(tuslah));
            if (embalase > 0) baris("Embalase", FormatUang(embalase));
            if (pembulatan > 0) baris("Pembulatan", FormatUang(pembulatan));
            baris("TOTAL", "Rp " + FormatUang(total));
            // Always printed, even as zero, because PPN is already inside TOTAL and is not added
            // to it.
            baris("  (PPN termasuk)", FormatUang(totalPpn));
            sb.AppendLine(garis);
            baris("Bayar (" + metode + ")", FormatUang(dibayar));
            // Only an underpayment adds the receivable line. Kembali always shows kembalian as
            // passed in.
            if (dibayar < total) baris("Sisa Piutang", FormatUang(total - dibayar));
            baris("Kembali", FormatUang(kembalian));
            sb.AppendLine(garis);
            tengah(footer);
            return sb.ToString();
        }

        /// <summary>Wraps text at spaces into lines no wider than the receipt.</summary>
        private static List<string> PotongTeks(string s)
        {
            List<string> hasil = new List<string>();
            string baris = "";
            // Splitting on single spaces turns runs of spaces into empty words, and those keep
            // extra spaces inside a line.
            foreach (string kata in s.Split(' '))
            {
                string k = kata;
                // A word longer than a whole line is cut into pieces.
                while (k.Length > LebarStruk) { if (baris != "") { hasil.Add(baris); baris = ""; } hasil.Add(k.Substring(0, LebarStruk)); k = k.Substring(LebarStruk); }
                if (baris == "") baris = k;
                else if (baris.Length + 1 + k.Length <= LebarStruk) baris += " " + k;
                else { hasil.Add(baris); baris = k; }
            }
            // The last line is always added, so an empty string returns one empty line, and an
            // empty product name still prints a blank line.
            hasil.Add(baris);
            return hasil;
        }

        /// <summary>
        /// Shows the receipt in a modal popup; CETAK sends the same text to the default printer.
        /// </summary>
        private void TampilkanStrukVirtual(double dibayar, double kembalian, string metode)
        {
            string teks = BuatTeksStruk(dibayar, kembalian, metode);
            // Monospaced so the padded columns line up on screen. It is disposed only after the
            // dialog has closed.
            Font fontStruk = new Font(FontFamily.GenericMonospace, 10F);

            Form fStruk = new Form
            {
                Width = 460,
                Height = 700,
                Text = "Struk Penjualan - " + invoiceAktif,
                StartPosition = FormStartPosition.CenterScreen,
                FormBorderStyle = FormBorderStyle.FixedDialog,
                MaximizeBox = false,
                MinimizeBox = false,
                BackColor = Color.White
            };

            Label lblJudul = new Label { Text = "STRUK PENJUALAN", Font = new Font("Segoe UI", 14F, FontStyle.Bold), ForeColor = Color.White, BackColor = Color.FromArgb(40, 53, 147), Dock = DockStyle.Top, Height = 50, TextAlign = ContentAlignment.MiddleCenter };
            // Line endings are brought to Environment.NewLine, which a multiline TextBox needs to
            // break lines.
            TextBox txtStruk = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, WordWrap = false, Font = fontStruk, BackColor = Color.White, BorderStyle = BorderStyle.None, Dock = DockStyle.Fill, Text = teks.Replace("\r\n", "\n").Replace("\n", Environment.NewLine) };
            Panel pnlIsi = new Panel { Dock = DockStyle.Fill, Padding = new Padding(20, 10, 10, 10), BackColor = Color.White };
            pnlIsi.Controls.Add(txtStruk);

            Panel pnlTombol = new Panel { Dock = DockStyle.Bottom, Height = 70, BackColor = Color.FromArgb(243, 244, 246) };
            Button btnCetak = new Button { Text = "🖨 CETAK STRUK", Left = 20, Top = 12, Width = 200, Height = 45, BackColor = Color.Green, ForeColor = Color.White, FlatStyle = FlatStyle.Flat, Font = new Font("Segoe UI", 10, FontStyle.Bold), Cursor = Cursors.Hand };
            Button btnTutup = new Button { Text = "TUTUP (ESC)", Left = 230, Top = 12, Width = 190, Height = 45, BackColor = Color.LightGray, FlatStyle = FlatStyle.Flat, Font = new Font("Segoe UI", 10, FontStyle.Bold), Cursor = Cursors.Hand };
            btnCetak.FlatAppearance.BorderSize = 0; btnTutup.FlatAppearance.BorderSize = 0;
            pnlTombol.Controls.AddRange(new Control[] { btnCetak, btnTutup });

            // WinForms docks the most recently added controls first, so the title (Top) and the
            // button panel (Bottom) take their space before pnlIsi fills what is left.
            fStruk.Controls.Add(pnlIsi);
            fStruk.Controls.Add(pnlTombol);
            fStruk.Controls.Add(lblJudul);
            // Escape closes the popup through btnTutup.
            fStruk.CancelButton = btnTutup;

            btnTutup.Click += (s, e) => fStruk.Close();
            btnCetak.Click += (s, e) =>
            {
                // The trailing newline is trimmed so no empty last line is printed, and possibly
                // no empty extra page.
                string[] semuaBaris = teks.Replace("\r\n", "\n").TrimEnd('\n').Split('\n');
                // Kept outside the PrintPage handler so the position carries over between pages.
                int barisKe = 0;
                try
                {
                    // A smaller 8-point font than the 10-point screen font, so 40 columns fit
                    // narrow paper.
                    using (Font fontCetak = new Font(FontFamily.GenericMonospace, 8F))
                    using (PrintDocument pd = new PrintDocument { DocumentName = "Struk " + invoiceAktif })
                    {
                        pd.PrintPage += (ps, pe) =>
                        {
                            // Lines go down from the top-left of the printable area; a receipt
                            // longer than the page continues on the next one.
                            float y = 5, tinggi = fontCetak.GetHeight(pe.Graphics);
                            // Stops when the next line would pass 5 units above the bottom of
                            // PageBounds. The remaining lines wait for the next page event.
                            while (barisKe < semuaBaris.Length && y + tinggi <= pe.PageBounds.Height - 5)
                            {
                                pe.Graphics.DrawString(semuaBaris[barisKe++], fontCetak, Brushes.Black, 5, y);
                                y += tinggi;
                            }
                            pe.HasMorePages = barisKe < semuaBaris.Length;
                        };
                        // Print raises PrintPage for every page before it returns, so the using
                        // blocks keep the font and the document alive throughout.
                        pd.Print();
                    }
                }
                catch (Exception ex) { MessageBox.Show("Gagal mencetak struk: " + ex.Message, "Cetak", MessageBoxButtons.OK, MessageBoxIcon.Warning); }
            };

            // Focus goes to the text, so a leftover Enter from the payment does not print.
            fStruk.Shown += (s, e) => { txtStruk.Focus(); txtStruk.Select(0, 0); };
            // Blocks until the popup closes, after which the screen font can be disposed.
            fStruk.ShowDialog();
            fontStruk.Dispose();
        }

        /// <summary>
        /// Large borderless display of the change due, closed with Enter, Escape or a click.
        /// </summary>
        private void TampilKembalianBesar(double kembalian)
        {
            // KeyPreview lets the form's KeyDown see Enter and Escape whatever control holds
            // focus.
            Form fKembali = new Form { Width = 700, Height = 320, FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.CenterScreen, BackColor = Color.FromArgb(40, 53, 147), ShowInTaskbar = false, KeyPreview = true };
            // The border is drawn 1 pixel in and 3 pixels smaller than the form, so the 3-pixel
            // pen stays on the borderless window.
            fKembali.Paint += (s, e) => { using (Pen p = new Pen(Color.FromArgb(105, 240, 174), 3)) e.Graphics.DrawRectangle(p, 1, 1, fKembali.Width - 3, fKembali.Height - 3); };

            Label lblJudul = new Label { Text = "KEMBALIAN", Font = new Font("Segoe UI", 22F, FontStyle.Bold), ForeColor = Color.FromArgb(197, 202, 233), Left = 10, Top = 25, Width = 680, Height = 50, TextAlign = ContentAlignment.MiddleCenter };
            Label lblNilai = new Label { Text = "Rp " + FormatUang(kembalian), Font = new Font("Consolas", 60F, FontStyle.Bold), ForeColor = Color.FromArgb(105, 240, 174), Left = 10, Top = 85, Width = 680, Height = 130, TextAlign = ContentAlignment.MiddleCenter };
            Label lblPetunjuk = new Label { Text = "Tekan ENTER atau klik untuk menutup", Font = new Font("Segoe UI", 11F), ForeColor = Color.White, Left = 10, Top = 250, Width = 680, Height = 30, TextAlign = ContentAlignment.MiddleCenter };
            fKembali.Controls.AddRange(new Control[] { lblJudul, lblNilai, lblPetunjuk });

            // SuppressKeyPress stops the matching KeyPress, so the closing key is not also handled
            // as a character.
            fKembali.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape) { e.SuppressKeyPress = true; fKembali.Close(); } };
            fKembali.Click += (s, e) => fKembali.Close();
            // The labels cover most of the form and take their own clicks, so each label also
            // closes it.
            foreach (Control c in fKembali.Controls) c.Click += (s, e) => fKembali.Close();

            fKembali.ShowDialog();
        }
    }
}
