/*
 * Tests receivable (piutang) settlement and its history, plus the cash-in and cash-out forms. Each
 * test seeds the chart of accounts with IsiCOA, drives a form through its private handlers and
 * fields, and then checks the rows in Piutang, CashBook and BukuBesar. The final balances in COA
 * are checked as well. Selisih sums debit minus credit for one receipt number and must be zero for
 * a balanced journal. StokTests reuses Selisih.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GalsaNo.Tests
{
    /// <summary>Pelunasan piutang dan historinya, kas masuk, kas keluar.</summary>
    public class PiutangKasTests : Basis
    {
        /// <summary>Akun kas, piutang, modal dan beban seperti diisi lewat Frm_MasterAkunKas (Db/Kr).</summary>
        internal static void IsiCOA()
        {
            // Only the account columns are inserted, so Saldo_Current takes the table default. The
            // later balance checks, such as 400,000 and 2,000,000, hold only if that default is
            // zero, which is why the Kas Keluar test sets its own starting cash.
            Q(@"INSERT INTO COA (Kode_Akun, Nama_Akun, Tipe_Akun, Saldo_Normal, Pos_Laporan) VALUES
                ('1101','KAS TUNAI','Kas & Bank','Db','NRC'), ('1103','PIUTANG USAHA','Piutang Usaha','Db','NRC'),
                ('3101','MODAL AWAL','Modal / Ekuitas','Kr','NRC'), ('6101','BEBAN LISTRIK','Beban Operasional','Db','LR')");
        }

        /// <summary>Selisih debit dan kredit satu nomor bukti di Buku Besar (harus 0).</summary>
        internal static decimal Selisih(string noBukti) =>
            Nilai<decimal>("SELECT COALESCE(SUM(Debit - Kredit), 0) FROM BukuBesar WHERE NoBukti = @p0", noBukti);

        /// <summary>Penjualan kredit seperti disimpan Frm_Penjualan: transaksi HUTANG dan baris piutang.</summary>
        private static long PenjualanKredit(string inv, decimal total, decimal dp)
        {
            // The customer code is fixed as 'CUS-1', so this helper is meant to be called only
            // once per test.
            long cid = Nilai<long>("INSERT INTO Customers (Kode_Pelanggan, Nama_Pelanggan) VALUES ('CUS-1', 'RS Harapan') RETURNING CustomerID");
            long tid = Nilai<long>(@"INSERT INTO Transactions (InvoiceNo, Tanggal, UserID, CustomerID, Total_Belanja, Metode_Bayar, Status)
                VALUES (@p0, CURRENT_TIMESTAMP, 1, @p1, @p2, 'HUTANG', 'COMPLETED') RETURNING TransactionID", inv, cid, total);
            // Sisa_Piutang is the total minus the down payment, so 500,000 − 100,000 gives 400,000
            // below. These rows are inserted directly, so neither the sale nor the down payment
            // posts anything to CashBook or BukuBesar.
            return Nilai<long>(@"INSERT INTO Piutang (TransactionID, InvoiceNo, CustomerID, Tanggal_Hutang, Jatuh_Tempo, Total_Piutang, Terbayar, Sisa_Piutang, Status, Keterangan)
                VALUES (@p0, @p1, @p2, CURRENT_TIMESTAMP, CURRENT_DATE + 30, @p3, @p4, @p5, 'BELUM LUNAS', 'Tagihan Inv: ' || @p1) RETURNING PiutangID",
                tid, inv, cid, total, dp, total - dp);
        }

        /// <summary>Klik tombol Bayar di baris piutang, isi nominal, simpan.</summary>
        private static void Bayar(Frm_Piutang_Baru frm, string nominal)
        {
            var grid = Field<DataGridView>(frm, "dgvData");
            // The Bayar column click always targets row 0, so the receivable under test must be
            // the first row in the grid.
            Panggil(grid, "OnCellContentClick", new DataGridViewCellEventArgs(grid.Columns["BAYAR"].Index, 0));
            Field<TextBox>(frm, "txtNominalBayar").Text = nominal;
            // The amount is set as text with comma thousands separators, the way a user would type
            // it.
            Panggil(frm, "BtnSimpanBayar_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void Piutang_DicicilLaluLunas_TampilDiHistori()
        {
            IsiCOA();
            long pid = PenjualanKredit("INV-001", 500000, 100000);
            var frm = new Frm_Piutang_Baru();
            frm.Show();

            // 400,000 outstanding minus the 150,000 paid leaves 250,000, so the status stays BELUM
            // LUNAS.
            Bayar(frm, "150,000");
            Assert.Equal(250000m, Nilai<decimal>("SELECT Sisa_Piutang FROM Piutang WHERE PiutangID = @p0", pid));
            Assert.Equal("BELUM LUNAS", Nilai<string>("SELECT Status FROM Piutang WHERE PiutangID = @p0", pid));
            // The receipt number is read back from the payment detail so the CashBook and ledger
            // checks are tied to this exact payment.
            string bukti = Nilai<string>("SELECT No_Bukti FROM PiutangPaymentDetails WHERE PiutangID = @p0", pid);
            Assert.Equal(150000m, Nilai<decimal>("SELECT Nominal FROM CashBook WHERE NomorBukti = @p0 AND Tipe = 'IN' AND Kode_Akun_Kas = '1101' AND Kode_Akun_Lawan = '1103'", bukti));
            Assert.Equal(150000m, Nilai<decimal>("SELECT Debit FROM BukuBesar WHERE NoBukti = @p0 AND Kode_Akun = '1101'", bukti));
            Assert.Equal(0m, Selisih(bukti));

            System.Threading.Thread.Sleep(1100);  // nomor bukti BPP- berresolusi satu detik
            // 300,000 is more than the remaining 250,000, so the payment must be refused with a
            // message and nothing written.
            Bayar(frm, "300,000");
            Assert.Contains("tidak boleh melebihi", Layar.SemuaPesan);
            // Paying exactly the remainder brings Sisa_Piutang to 0 and switches the status to
            // LUNAS.
            Bayar(frm, "250,000");
            Assert.Equal("LUNAS", Nilai<string>("SELECT Status FROM Piutang WHERE PiutangID = @p0", pid));
            Assert.Equal(0m, Nilai<decimal>("SELECT Sisa_Piutang FROM Piutang WHERE PiutangID = @p0", pid));
            // Cash 1101 received only the two accepted payments, 150,000 + 250,000 = 400,000. The
            // down payment never reached it.
            Assert.Equal(400000m, Nilai<decimal>("SELECT Saldo_Current FROM COA WHERE Kode_Akun = '1101'"));

            var histori = new Frm_HistoriPiutang();
            histori.Show();
            var grid = Field<DataGridView>(histori, "dgvData");
            // There are two rows, not three, because the refused 300,000 attempt left no history
            // entry.
            Assert.Equal(2, grid.Rows.Count);
            Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.Equal("INV-001", r.Cells["InvoiceNo"].Value));
            // The amounts are sorted before the comparison, so the grid's row order does not
            // affect the result.
            Assert.Equal(new[] { 150000m, 250000m }, grid.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToDecimal(r.Cells["Nominal"].Value)).OrderBy(x => x));
        }
    
        /// <summary>Mengisi popup Kas Masuk / Kas Keluar lalu menekan Simpan.</summary>
        private static void IsiKas(Form frm, string tombolTambah, string kas, string lawan, string jumlah, string ket)
        {
            Panggil(frm, tombolTambah, null, EventArgs.Empty);
            var cmbKas = Field<ComboBox>(frm, "cmbAkunKas");
            var cmbLawan = Field<ComboBox>(frm, "cmbLawanAkun");
            // FindString matches the first item whose text starts with the bracketed code. If
            // nothing matches, it returns -1 and the combo is left with no selection.
            cmbKas.SelectedIndex = cmbKas.FindString("[" + kas + "]");
            cmbLawan.SelectedIndex = cmbLawan.FindString("[" + lawan + "]");
            Field<TextBox>(frm, "txtJumlah").Text = jumlah;
            Field<TextBox>(frm, "txtKeterangan").Text = ket;
            // Klik kedua yang masuk antrean selama penyimpanan tidak menyimpan ulang.
            frm.BeginInvoke(new Action(() => Field<Button>(frm, "btnSimpan").PerformClick()));
            Panggil(frm, "BtnSimpan_Click", null, EventArgs.Empty);
            // DoEvents pumps the message queue, so the click queued by BeginInvoke really runs
            // before the assertions.
            Application.DoEvents();
            Assert.DoesNotContain("Gagal", Layar.SemuaPesan);
            // A count of exactly one assumes CashBook was empty beforehand, so IsiKas fits one
            // save per test. A duplicate save from the queued click would make the count two.
            Assert.Equal(1L, Nilai<long>("SELECT COUNT(*) FROM CashBook"));
        }

        /// <summary>Melukis grid daftar yang sudah berisi baris, seperti saat tampil di layar.</summary>
        private static void Lukis(Form frm)
        {
            var grid = Field<DataGridView>(frm, "dgvData");
            // Drawing the grid into an off-screen bitmap runs its painting for the loaded rows, so
            // a paint-time exception fails the test. The bitmap is disposed right afterwards.
            using (var bmp = new System.Drawing.Bitmap(grid.Width, grid.Height)) grid.DrawToBitmap(bmp, grid.ClientRectangle);
        }

        [Fact]
        public void KasMasuk_TercatatDiCashBookDanJurnal()
        {
            IsiCOA();
            var frm = new Frm_KasMasuk_Baru();
            frm.Show();

            IsiKas(frm, "BtnTambahKasMasuk_Click", "1101", "3101", "2,000,000", "Setoran modal");

            // KM-0001 is the first number issued on an empty CashBook. Cash is debited and capital
            // 3101 credited for the same 2,000,000.
            Assert.Equal(2000000m, Nilai<decimal>("SELECT Nominal FROM CashBook WHERE NomorBukti = 'KM-0001' AND Tipe = 'IN' AND Kode_Akun_Kas = '1101' AND Kode_Akun_Lawan = '3101'"));
            Assert.Equal(2000000m, Nilai<decimal>("SELECT Debit FROM BukuBesar WHERE NoBukti = 'KM-0001' AND Kode_Akun = '1101'"));
            Assert.Equal(2000000m, Nilai<decimal>("SELECT Kredit FROM BukuBesar WHERE NoBukti = 'KM-0001' AND Kode_Akun = '3101'"));
            Assert.Equal(0m, Selisih("KM-0001"));
            // Both balances rise by 2,000,000 because each account grows on its own normal side:
            // Db for 1101 and Kr for 3101.
            Assert.Equal(2000000m, Nilai<decimal>("SELECT Saldo_Current FROM COA WHERE Kode_Akun = '1101'"));
            Assert.Equal(2000000m, Nilai<decimal>("SELECT Saldo_Current FROM COA WHERE Kode_Akun = '3101'"));
            Assert.Equal("KM-0001", Field<DataGridView>(frm, "dgvData").Rows[0].Cells["NOBUKTI"].Value);
            Lukis(frm);
        }

        [Fact]
        public void KasKeluar_TercatatDiCashBookDanJurnal()
        {
            IsiCOA();
            // The starting cash of 1,000,000 lets the outflow show in the balance: 1,000,000 −
            // 350,000 = 650,000.
            Q("UPDATE COA SET Saldo_Current = 1000000 WHERE Kode_Akun = '1101'");
            var frm = new Frm_KasKeluar_Baru();
            frm.Show();

            IsiKas(frm, "BtnTambahKasKeluar_Click", "1101", "6101", "350,000", "Bayar listrik");

            Assert.Equal(350000m, Nilai<decimal>("SELECT Nominal FROM CashBook WHERE NomorBukti = 'KK-0001' AND Tipe = 'OUT' AND Kode_Akun_Kas = '1101' AND Kode_Akun_Lawan = '6101'"));
            // For cash out the sides swap: expense 6101 is debited and cash 1101 credited.
            Assert.Equal(350000m, Nilai<decimal>("SELECT Debit FROM BukuBesar WHERE NoBukti = 'KK-0001' AND Kode_Akun = '6101'"));
            Assert.Equal(350000m, Nilai<decimal>("SELECT Kredit FROM BukuBesar WHERE NoBukti = 'KK-0001' AND Kode_Akun = '1101'"));
            Assert.Equal(0m, Selisih("KK-0001"));
            Assert.Equal(650000m, Nilai<decimal>("SELECT Saldo_Current FROM COA WHERE Kode_Akun = '1101'"));
            Assert.Equal(350000m, Nilai<decimal>("SELECT Saldo_Current FROM COA WHERE Kode_Akun = '6101'"));
            // The list grid is reloaded after saving, so the new KK-0001 appears in its first row.
            Assert.Equal("KK-0001", Field<DataGridView>(frm, "dgvData").Rows[0].Cells["NOBUKTI"].Value);
            Lukis(frm);
        }
}
}
