/*
 * Drives the cashier form Frm_Penjualan through scanning, payment, hold and recall, invoice
 * history and sales returns, then checks transactions, stock, the stock card and the ledger. The
 * constructor seeds two items sold per STRIP and bought per BOX of 10, a member customer with
 * 14-day terms and a 10,000 credit limit, and the store settings, then opens one cashier form per
 * test. Modal popups block the calling method, so a 50 ms timer scans the open forms and runs the
 * first matching rule from aturan on each new visible one. Saat adds rules by title prefix. The
 * shared fields struk, kembalian and bayar carry results and the next payment choice between the
 * rules and the tests.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GalsaNo.Tests
{
    /// <summary>Penjualan kasir, hold/recall, histori dengan cetak ulang struk, retur penjualan.</summary>
    public class PenjualanTests : Basis
    {
        /// <summary>
        /// Rules are kept in insertion order, and the first one whose predicate matches a form
        /// wins, so a later rule for the same title never runs.
        /// </summary>
        private readonly List<(Func<Form, bool> cocok, Action<Form> aksi)> aturan = new List<(Func<Form, bool>, Action<Form>)>();
        /// <summary>
        /// Each form is acted on only once, even though the timer keeps seeing it until it closes.
        /// </summary>
        private readonly HashSet<Form> ditangani = new HashSet<Form>();
        /// <summary>
        /// This is a WinForms timer, so its ticks run on the UI thread, including while a modal
        /// dialog's loop is running.
        /// </summary>
        private readonly Timer pengawas = new Timer { Interval = 50 };
        private readonly Frm_Penjualan kasir;
        private readonly DataGridView cart;
        private string struk, kembalian;
        private Action<Form> bayar;
        /// <summary>
        /// ItemIDs of the paracetamol and amoxicillin rows, used in the stock and detail queries.
        /// </summary>
        private readonly long pct, amx;

        public PenjualanTests()
        {
            // Barang seperti Frm_MasterBarang menyimpannya (beli per BOX isi 10, jual per STRIP) dengan saldo awal.
            pct = Nilai<long>(@"INSERT INTO Items (Kode_Barang, Barcode_SKU, Nama_Barang, Kemasan_Beli, Kemasan_Jual, Konversi, Harga_Modal_Average,
                Harga_Jual_Ecer, Harga_Jual_Besar, Harga_Jual_Resep, Is_Active, Stok_Total, Is_Konsinyasi)
                VALUES ('OBT-0001', '8991234567890', 'Paracetamol 500mg Tablet', 'BOX', 'STRIP', 10, 3000, 4500, 42000, 5000, 1, 100, 0) RETURNING ItemID");
            // Amoxicillin: 8,000 per strip retail, 75,000 per BOX, 50 strips in stock.
            amx = Nilai<long>(@"INSERT INTO Items (Kode_Barang, Barcode_SKU, Nama_Barang, Kemasan_Beli, Kemasan_Jual, Konversi, Harga_Modal_Average,
                Harga_Jual_Ecer, Harga_Jual_Besar, Harga_Jual_Resep, Is_Active, Stok_Total, Is_Konsinyasi)
                VALUES ('OBT-0002', '8990000000012', 'Amoxicillin 500mg Kapsul', 'BOX', 'STRIP', 10, 6000, 8000, 75000, 9000, 1, 50, 0) RETURNING ItemID");
            // Adds one AWAL stock card row per item, equal to its current stock.
            Q("INSERT INTO KartuStok (ItemID, Tipe_Mutasi, Qty_Masuk, Qty_Keluar, Qty_Jual, Keterangan, UserID) SELECT ItemID, 'AWAL', Stok_Total, 0, 0, 'Input Master + Saldo Awal', 1 FROM Items");
            Q(@"INSERT INTO Customers (Kode_Pelanggan, Nama_Pelanggan, No_Telepon, Alamat, Is_Member, Term_Of_Payment, Credit_Limit, Jenis_Pelanggan)
                VALUES ('PLG-001', 'Budi Santoso', '08123456789', 'Jl. Merdeka 1', 1, 14, 10000, 'UMUM')");
            Q("INSERT INTO SettingToko (NamaToko, Alamat, FooterStruk) VALUES ('Apotek Galsa Sehat', 'Jl. Sudirman 10', 'Semoga Lekas Sembuh')");

            // Popup modal kasir dikerjakan dari dalam loop modalnya sendiri.
            pengawas.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !ditangani.Contains(f)).ToList())
                {
                    var a = aturan.FirstOrDefault(x => x.cocok(f));
                    // BeginInvoke queues the action so it runs when the popup's modal loop
                    // processes messages, not inside the tick. A default tuple has a null aksi, so
                    // an unmatched form is left alone and checked again on later ticks.
                    if (a.aksi != null) { ditangani.Add(f); f.BeginInvoke(a.aksi, f); }
                }
            };
            pengawas.Start();
            // The receipt text is captured before the receipt window is closed.
            Saat("Struk Penjualan", f => { struk = Cari<TextBox>(f).Text; f.Close(); });
            // The change dialog is recognised by its KEMBALIAN label, and the amount label
            // starting with Rp is kept in kembalian.
            aturan.Add((f => Cari<Label>(f, l => l.Text == "KEMBALIAN") != null, f => { kembalian = Cari<Label>(f, l => l.Text.StartsWith("Rp")).Text; f.Close(); }));
            Saat("🔍 Pilihlah Pelanggan", f => Pilih(Cari<DataGridView>(f)));
            Saat("PANGGIL TRANSAKSI HOLD", f => Pilih(Cari<DataGridView>(f)));
            // Delegates to whatever Bayar last stored, so each payment can choose its own method
            // and amount.
            Saat("PEMBAYARAN KASIR", f => bayar(f));

            kasir = new Frm_Penjualan();
            kasir.Show();
            cart = Field<DataGridView>(kasir, "dgvCart");
        }

        /// <summary>Dialog yang sudah ditutup dibuang selagi form kasir (pemiliknya di Mono) masih ada.</summary>
        public override void Dispose()
        {
            pengawas.Dispose();
            foreach (Form f in ditangani) f.Dispose();
            base.Dispose();
        }

        /// <summary>
        /// Matches by title prefix, so titles with trailing details still match.
        /// </summary>
        private void Saat(string judul, Action<Form> aksi) => aturan.Add((f => f.Text.StartsWith(judul), aksi));

        /// <summary>
        /// Selects only row 0 and raises the grid's double-click, which picks that entry in the
        /// popup.
        /// </summary>
        private static void Pilih(DataGridView g) { g.ClearSelection(); g.Rows[0].Selected = true; Panggil(g, "OnDoubleClick", EventArgs.Empty); }

        private static string Teks(Form f, string nama) => Field<Control>(f, nama).Text;

        /// <summary>Memindai kode barang lalu mengisi jumlah dan diskon baris, seperti kasir mengetiknya di keranjang.</summary>
        private DataGridViewRow Scan(string kode, int qty = 1, double diskon = 0)
        {
            Panggil(kasir, "CariDanMasukkanBarang", kode, true);
            Application.DoEvents();
            cart.CurrentCell = null;
            // The scanned item is taken as the last cart row.
            DataGridViewRow r = cart.Rows.Cast<DataGridViewRow>().Last();
            if (qty != 1) r.Cells["QTY"].Value = qty;
            if (diskon != 0) r.Cells["DISKON"].Value = diskon;
            return r;
        }

        /// <summary>F12: memilih metode dan uang diterima di dialog pembayaran, lalu BAYAR (dialog ditutup bila ditolak).</summary>
        private void Bayar(string metode, double uang)
        {
            bayar = f =>
            {
                Cari<ComboBox>(f).SelectedItem = metode;
                // The amount is typed only when the box is enabled.
                if (Cari<TextBox>(f).Enabled) Cari<TextBox>(f).Text = uang.ToString();
                Cari<Button>(f).PerformClick();
                // A payment whose DialogResult is not OK has been refused, so the dialog is closed
                // here to let ProsesBayar return.
                if (f.DialogResult != DialogResult.OK) f.Close();
            };
            // These are cleared so that a payment producing no receipt or no change dialog leaves
            // them null.
            struk = kembalian = null;
            Panggil(kasir, "ProsesBayar");
        }

        private static decimal Stok(long id) => Nilai<decimal>("SELECT Stok_Total FROM Items WHERE ItemID = @p0", id);

        /// <summary>
        /// Net debit minus credit of one account for one voucher, 0 when there are no rows; a
        /// negative value is a net credit.
        /// </summary>
        private static decimal Akun(string inv, string akun) => Nilai<decimal>("SELECT COALESCE(SUM(Debit - Kredit), 0) FROM BukuBesar WHERE NoBukti = @p0 AND Kode_Akun = @p1", inv, akun);

        /// <summary>
        /// A voucher balances when its debits and credits sum to the same amount.
        /// </summary>
        private static void JurnalSeimbang(string bukti) => Assert.Equal(0m, Nilai<decimal>("SELECT SUM(Debit) - SUM(Kredit) FROM BukuBesar WHERE NoBukti = @p0", bukti));

        [Fact]
        public void PenjualanTunai_TersimpanStokTurunJurnalSeimbangStrukDanKembalian()
        {
            Scan("8991234567890", 3);
            string inv = Field<string>(kasir, "invoiceAktif");

            Bayar("Tunai", 20000);

            // 3 × 4,500 = 13,500 plus 11% PPN is 14,985, rounded up to 15,000; 20,000 − 15,000 =
            // 5,000 change.
            Assert.Equal("Rp 5,000", kembalian);
            Assert.Equal(15000m, Nilai<decimal>("SELECT Total_Belanja FROM Transactions WHERE InvoiceNo = @p0 AND Status = 'COMPLETED' AND Metode_Bayar = 'TUNAI'", inv));
            // The detail subtotal includes PPN but not the rounding: 14,985. Stock drops from 100
            // to 97.
            Assert.Equal(14985m, Nilai<decimal>("SELECT Subtotal FROM TransactionDetails WHERE ItemID = @p0 AND Qty_Pcs = 3", pct));
            Assert.Equal(97m, Stok(pct));
            Assert.Equal(3m, Nilai<decimal>("SELECT Qty_Jual FROM KartuStok WHERE ItemID = @p0 AND Tipe_Mutasi = 'JUAL'", pct));
            JurnalSeimbang(inv);
            // The whole 15,000 lands on cash 1101.
            Assert.Equal(15000m, Akun(inv, "1101"));
            Assert.Contains("Paracetamol 500mg Tablet", struk);
            Assert.Matches(@"TOTAL\s+Rp 15,000", struk);
            Assert.Matches(@"Bayar \(Tunai\)\s+20,000", struk);
            Assert.Matches(@"Kembali\s+5,000", struk);
            // The cart is emptied after a completed sale.
            Assert.Equal(0, cart.Rows.Count);
        }

        [Fact]
        public void HoldRecall_CetakUlangDariHistori_ReturMengembalikanStok()
        {
            Scan("8991234567890", 2);
            Scan("8990000000012");
            Field<TextBox>(kasir, "txtTuslah").Text = "1000";
            // The total label is saved to check that recall restores the same amount.
            string inv = Field<string>(kasir, "invoiceAktif"), total = Teks(kasir, "lblTotalBig");
            Panggil(kasir, "HoldTransaksi");
            Assert.Equal(0, cart.Rows.Count);
            // Holding stores the sale with status HOLD and its two detail lines, and clears the
            // cart.
            Assert.Equal(2L, Nilai<long>("SELECT COUNT(*) FROM TransactionDetails d JOIN Transactions t USING (TransactionID) WHERE t.Status = 'HOLD' AND t.InvoiceNo = @p0", inv));

            Panggil(kasir, "RecallTransaksi");
            Assert.Equal(inv, Field<string>(kasir, "invoiceAktif"));
            // Recall restores code, quantity and the PPN-inclusive subtotal: 2 × 4,500 × 1.11 =
            // 9,990 and 8,000 × 1.11 = 8,880.
            Assert.Equal(new[] { "OBT-0001:2:9,990", "OBT-0002:1:8,880" }, cart.Rows.Cast<DataGridViewRow>().Select(r => $"{r.Cells["KODE"].Value}:{r.Cells["QTY"].Value}:{r.Cells["SUBTOTAL"].Value}"));
            Assert.Equal(total, Teks(kasir, "lblTotalBig"));
            Assert.Equal("1,000", Teks(kasir, "txtTuslah"));
            Bayar("Tunai", 20000);
            string asli = struk;
            // Paying a recalled sale leaves no HOLD row behind.
            Assert.Equal(0L, Nilai<long>("SELECT COUNT(*) FROM Transactions WHERE Status = 'HOLD'"));

            Saat("HISTORI PENJUALAN KASIR", f =>
            {
                DataGridView g = Cari<DataGridView>(f);
                int baris = g.Rows.Cast<DataGridViewRow>().First(r => r.Cells["InvoiceNo"].Value.ToString() == inv).Index;
                // Clicks the STRUK cell of this invoice's row, which reprints the receipt into the
                // same capture rule.
                Panggil(g, "OnCellContentClick", new DataGridViewCellEventArgs(g.Columns["STRUK"].Index, baris));
                f.Close();
            });
            struk = null;
            Panggil(kasir, "TampilkanPopupHistoriInvoice");
            // Receipts are compared up to the "Bayar (" line, so only the lines above the payment
            // section must match.
            Func<string, string> isi = s => s.Substring(0, s.IndexOf("Bayar ("));
            Assert.Equal(isi(asli), isi(struk));
            Assert.Equal(0, cart.Rows.Count);

            Saat("RETUR PENJUALAN", f =>
            {
                Button cariInv = Cari<Button>(f, b => b.Text == "CARI INVOICE");
                Cari<TextBox>(cariInv.Parent).Text = inv;
                cariInv.PerformClick();
                // Returns 2 strips of paracetamol only; the row is found by its IID cell.
                Cari<DataGridView>(f).Rows.Cast<DataGridViewRow>().First(r => r.Cells["IID"].Value.ToString() == pct.ToString()).Cells["RETUR"].Value = 2;
                Cari<Button>(f, b => b.Text == "PROSES RETUR").PerformClick();
            });
            Panggil(kasir, "TampilkanPopupReturPenjualan");
            // The default return option completes as a goods exchange.
            Assert.Contains("Proses Tukar Barang selesai", Layar.SemuaPesan);
            // Paracetamol is back to 100 after 2 sold and 2 returned; amoxicillin stays at 50 − 1
            // = 49.
            Assert.Equal(100m, Stok(pct));
            Assert.Equal(49m, Stok(amx));
            Assert.Equal(2m, Nilai<decimal>("SELECT Qty_Masuk FROM KartuStok WHERE ItemID = @p0 AND Tipe_Mutasi = 'RETUR PENJUALAN'", pct));
        }

        [Fact]
        public void Total_DiskonBarisDanNota_PpnTuslah_Pembulatan()
        {
            // 3 × 4,500 − 1,000 line discount = 12,500; 11% of that is 1,375.
            Scan("8991234567890", 3, 1000);   // DPP 12.500, PPN 1.375
            Scan("8990000000012");            // DPP 8.000, PPN 880
            Field<TextBox>(kasir, "txtDiskonGlobal").Text = "500";
            Field<TextBox>(kasir, "txtTuslah").Text = "1000";
            Func<string> total = () => $"{Teks(kasir, "lblSubTotal")}|{Teks(kasir, "lblTotalPPN")}|{Teks(kasir, "lblPembulatan")}|{Teks(kasir, "lblTotalBig")}";
            // Subtotal 12,500 + 8,000 = 20,500 and PPN 1,375 + 880 = 2,255; the 23,255 total is
            // rounded up to the next hundred, 23,300, so the rounding is 45.
            Assert.Equal("Rp 20,500|Rp 2,255|45|Rp 23,300", total());   // 20.500 - 500 + 2.255 + 1.000 = 23.255

            Field<ComboBox>(kasir, "cmbJenisDiskon").SelectedItem = "%";
            Field<TextBox>(kasir, "txtDiskonGlobal").Text = "10";
            // 10% of 20,500 is 2,050; 21,705 is rounded up to 21,800, so the rounding is 95.
            Assert.Equal("Rp 20,500|Rp 2,255|95|Rp 21,800", total());   // 18.450 + 2.255 + 1.000 = 21.705
            Field<CheckBox>(kasir, "chkAutoPPN").Checked = false;
            // Without PPN: 18,450 + 1,000 = 19,450, rounded to 19,500, so the rounding is 50.
            Assert.Equal("Rp 20,500|Rp 0|50|Rp 19,500", total());
            Field<CheckBox>(kasir, "chkAutoPembulatan").Checked = false;
            // With rounding off, the raw 19,450 is shown.
            Assert.Equal("Rp 20,500|Rp 0|0|Rp 19,450", total());
            Field<CheckBox>(kasir, "chkAutoPembulatan").Checked = true;
            Field<CheckBox>(kasir, "chkAutoPPN").Checked = true;
            string inv = Field<string>(kasir, "invoiceAktif");

            Bayar("Tunai", 21800);

            // Paying the exact total shows no change dialog, so kembalian stays null.
            Assert.Null(kembalian);
            DataRow t = Q("SELECT * FROM Transactions WHERE InvoiceNo = @p0", inv).Rows[0];
            // Diskon_Global holds the computed amount 2,050, not the 10 percent.
            Assert.Equal(new object[] { 21800m, 2050m, 2255m, 95m, 1000m }, new[] { t["Total_Belanja"], t["Diskon_Global"], t["PPN_Nominal"], t["Pembulatan"], t["Tuslah"] });
            JurnalSeimbang(inv);
            // Discount account 4105 is debited for the line discount and the invoice discount
            // together.
            Assert.Equal(3050m, Akun(inv, "4105"));    // diskon baris 1.000 + nota 2.050
            // PPN account 2103 is credited 2,255, hence the negative net.
            Assert.Equal(-2255m, Akun(inv, "2103"));
            Assert.Matches(@"Pembulatan\s+95", struk);
        }

        [Fact]
        public void Hutang_TanpaPelangganAtauMelewatiLimitDitolak_LaluPiutangTercatat()
        {
            Scan("8991234567890", 3);   // total 15.000
            string inv = Field<string>(kasir, "invoiceAktif");
            Bayar("Tunai", 2000);
            // 2,000 in cash against a total of 15,000 is refused.
            Assert.Contains("Uang Tunai Kurang", Layar.SemuaPesan);

            Panggil(kasir, "PopUpCariPelanggan");
            // The customer picker takes row 0, the only customer, a member.
            Assert.Equal("Budi Santoso [MEMBER]", Field<TextBox>(kasir, "txtMember").Text);
            Bayar("Hutang", 2000);     // sisa 13.000 > limit 10.000
            // On credit, 15,000 − 2,000 paid = 13,000 would exceed the 10,000 limit, so nothing is
            // saved.
            Assert.Contains("Credit Limit Terlampaui", Layar.SemuaPesan);
            Assert.Equal(0L, Nilai<long>("SELECT COUNT(*) FROM Transactions"));

            // 15,000 − 6,000 = 9,000 stays within the limit.
            Bayar("Hutang", 6000);

            DataRow p = Q("SELECT * FROM Piutang WHERE InvoiceNo = @p0", inv).Rows[0];
            // The due date is today plus the customer's 14-day term.
            Assert.Equal(new object[] { 15000m, 6000m, 9000m, "BELUM LUNAS", DateTime.Today.AddDays(14) }, new[] { p["Total_Piutang"], p["Terbayar"], p["Sisa_Piutang"], p["Status"], p["Jatuh_Tempo"] });
            Assert.Equal("HUTANG", Nilai<string>("SELECT Metode_Bayar FROM Transactions WHERE InvoiceNo = @p0", inv));
            Assert.Equal(6000m, Akun(inv, "1101"));
            // The paid part goes to cash 1101 and the unpaid 9,000 to receivable 1103.
            Assert.Equal(9000m, Akun(inv, "1103"));
            JurnalSeimbang(inv);
            Assert.Matches(@"Sisa Piutang\s+9,000", struk);
        }

        [Fact]
        public void NonTunai_SatuanBox_KeAkunBankDanStokDikaliKonversi()
        {
            // Switching the unit to BOX prices the line at 75,000; PPN of 8,250 makes 83,250,
            // rounded to 83,300.
            Scan("8990000000012").Cells["SATUAN"].Value = "BOX";   // 75.000 + PPN 8.250
            string inv = Field<string>(kasir, "invoiceAktif");

            Bayar("QRIS", 0);

            // A non-cash payment goes to bank 1102 and nothing to cash.
            Assert.Equal(83300m, Akun(inv, "1102"));
            Assert.Equal(0m, Akun(inv, "1101"));
            JurnalSeimbang(inv);
            // One BOX is 10 strips: stock goes from 50 to 40, and the detail stores Qty_Pcs 10.
            Assert.Equal(40m, Stok(amx));
            Assert.Equal(10m, Nilai<decimal>("SELECT Qty_Pcs FROM TransactionDetails WHERE Satuan = 'BOX'"));
            Assert.Matches(@"Bayar \(QRIS\)\s+83,300", struk);
        }

        [Fact]
        public void Retur_KembaliUang_RefundHargaBersihDanPpnPerPcs()
        {
            Scan("8991234567890", 3, 1000);   // per strip: bersih 4.166,67, PPN 458,33
            string inv = Field<string>(kasir, "invoiceAktif");
            // Net 12,500 + PPN 1,375 = 13,875, rounded to 13,900 and paid exactly.
            Bayar("Tunai", 13900);

            int barisSebagian = -1;
            Saat("RETUR PENJUALAN", f =>
            {
                Button cariInv = Cari<Button>(f, b => b.Text == "CARI INVOICE");
                TextBox txtInv = Cari<TextBox>(cariInv.Parent);
                // Dropping the last two characters leaves a number that matches no invoice, so the
                // grid stays empty and the not-found message appears.
                txtInv.Text = inv.Substring(0, inv.Length - 2);   // sebagian nomor invoice tidak memuat baris
                cariInv.PerformClick();
                barisSebagian = Cari<DataGridView>(f).Rows.Count;
                txtInv.Text = inv;
                cariInv.PerformClick();
                RadioButton rbUang = Cari<RadioButton>(f, r => r.Text.StartsWith("Kembalikan Uang"));
                rbUang.Checked = true;
                Cari<DataGridView>(f).Rows[0].Cells["RETUR"].Value = 1;
                TextBox refund = Cari<TextBox>(rbUang.Parent);
                // The refund box holds the maximum refund for the selected return quantity, and it
                // is kept so it can be restored after the rejected attempt.
                string hak = refund.Text;
                refund.Text = "5,000";   // melebihi hak refund: ditolak
                Cari<Button>(f, b => b.Text == "PROSES RETUR").PerformClick();
                refund.Text = hak;
                Cari<Button>(f, b => b.Text == "PROSES RETUR").PerformClick();
            });
            Panggil(kasir, "TampilkanPopupReturPenjualan");

            Assert.Equal(0, barisSebagian);
            Assert.Contains("Invoice tidak ditemukan", Layar.SemuaPesan);
            Assert.Contains("Nominal refund melebihi Maks Hak Refund!", Layar.SemuaPesan);
            Assert.Equal(1L, Nilai<long>("SELECT COUNT(*) FROM SalesReturns"));
            // One strip refunds 4,166.67 + 458.33 = 4,625, which is 13,875 / 3.
            Assert.Contains("Berikan uang kembali sebesar Rp 4,625", Layar.SemuaPesan);
            Assert.Equal(4625m, Nilai<decimal>("SELECT Total_Refund FROM SalesReturns"));
            long tid = Nilai<long>("SELECT TransactionID FROM Transactions WHERE InvoiceNo = @p0", inv);
            // The refund voucher is RET- plus the TransactionID, and it credits cash by 4,625.
            Assert.Equal(-4625m, Akun("RET-" + tid, "1101"));
            // 100 − 3 sold + 1 returned = 98.
            Assert.Equal(98m, Stok(pct));
        }
    }
}
