/*
 * These tests drive three accounting forms as a user would: the chart-of-accounts master, the
 * opening-balance document and the linked-account settings. Each test fills the forms' controls by
 * name and invokes their handlers by name. It then checks the COA, SaldoCOA, BukuBesar,
 * Setting_Akun and SystemLogs tables and the messages gathered in Layar.SemuaPesan. The last test
 * carries the saved account links through a real cash sale in Frm_Penjualan to its journal
 * entries. Balance checks rely on PiutangKasTests.Selisih.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace GalsaNo.Tests
{
    /// <summary>Master akun (COA), saldo awal akun, pemetaan akun (linked accounts) dipakai penjualan.</summary>
    public class AkuntansiTests : Basis
    {
        /// <summary>
        /// FindString is a case-insensitive prefix match, so the items must start with "[code]". A
        /// code that is not found yields -1, which clears the selection instead of throwing.
        /// </summary>
        private static void Pilih(ComboBox cmb, string kode) => cmb.SelectedIndex = cmb.FindString("[" + kode + "]");

        /// <summary>
        /// Fills the add/edit popup and submits it. The account type needs an exact item text
        /// match, unlike the code prefix used by Pilih.
        /// </summary>
        private static void IsiAkun(Frm_MasterAkunKas frm, string kode, string nama, string tipe)
        {
            Field<TextBox>(frm, "txtKodeAkun").Text = kode;
            Field<TextBox>(frm, "txtNamaAkun").Text = nama;
            var cmb = Field<ComboBox>(frm, "cmbTipeAkun");
            cmb.SelectedIndex = cmb.FindStringExact(tipe);
            Panggil(frm, "BtnSimpan_Click", null, EventArgs.Empty);
        }

        [Fact]
        public void MasterAkun_TambahEditDanKodeKembarDitolak()
        {
            // Installs a WinForms synchronization context on the test thread so that any
            // continuation the form's handlers post back has a context to run on. The saves below
            // are then polled with Tunggu rather than asserted at once.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            var frm = new Frm_MasterAkunKas();
            frm.Show();

            Panggil(frm, "BtnTambahAkun_Click", null, EventArgs.Empty);
            IsiAkun(frm, "1102", "Bank BCA", "Kas & Bank");
            // Waits for both the new row and the closed popup, so the edit below starts from the
            // grid rather than the still-open form.
            Tunggu(() => Q("SELECT 1 FROM COA WHERE Kode_Akun = '1102'").Rows.Count == 1 && !Field<Panel>(frm, "pnlPopupContainer").Visible);
            var baris = Q("SELECT Nama_Akun, Tipe_Akun, Saldo_Normal, Pos_Laporan, Is_Active FROM COA WHERE Kode_Akun = '1102'").Rows[0];
            // The entered name "Bank BCA" is stored upper-cased. Db and NRC are stored for the Kas
            // & Bank type, and the account is active (1).
            Assert.Equal(new object[] { "BANK BCA", "Kas & Bank", "Db", "NRC", 1 }, baris.ItemArray);

            var dgv = Field<DataGridView>(frm, "dgvData");
            int i = dgv.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells["KODE"].Value) == "1102").Index;
            // This simulates a click on the EDIT cell of the 1102 row. Edit mode must lock the
            // code box so the key cannot change.
            Panggil(dgv, "OnCellContentClick", new DataGridViewCellEventArgs(dgv.Columns["EDIT"].Index, i));
            Assert.False(Field<TextBox>(frm, "txtKodeAkun").Enabled);
            Field<TextBox>(frm, "txtNamaAkun").Text = "Bank Mandiri";
            Panggil(frm, "BtnSimpan_Click", null, EventArgs.Empty);
            Tunggu(() => Nilai<string>("SELECT Nama_Akun FROM COA WHERE Kode_Akun = '1102'") == "BANK MANDIRI");

            Panggil(frm, "BtnTambahAkun_Click", null, EventArgs.Empty);
            // Reusing code 1102 must be refused with a message. The stored name stays BANK
            // MANDIRI, and the log holds only TAMBAH then EDIT, with no entry for the refused add.
            IsiAkun(frm, "1102", "Kas Kecil", "Kas & Bank");
            Tunggu(() => Layar.SemuaPesan.Contains("Kode Akun sudah digunakan!"));
            Assert.Equal("BANK MANDIRI", Nilai<string>("SELECT Nama_Akun FROM COA WHERE Kode_Akun = '1102'"));
            Assert.Equal("TAMBAH,EDIT", Nilai<string>("SELECT string_agg(Aksi, ',' ORDER BY LogID) FROM SystemLogs WHERE Modul = 'MASTER AKUN COA'"));
        }

        [Fact]
        public void SaldoAwalAkun_HanyaYangSeimbangDisimpan()
        {
            PiutangKasTests.IsiCOA();
            var frm = new Frm_SaldoCOA();
            frm.Show();
            Panggil(frm, "BtnTambahDoc_Click", null, EventArgs.Empty);
            var grid = Field<DataGridView>(frm, "dgvDetail");
            DataGridViewRow Akun(string kode) => grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["KODE_AKUN"].Value.ToString() == kode);
            // The debits total 6,000,000 against a credit of 5,000,000, so the first save must be
            // refused and the ledger stays empty.
            Akun("1101").Cells["DEBET"].Value = 5000000d;
            Akun("1103").Cells["DEBET"].Value = 1000000d;
            Akun("3101").Cells["KREDIT"].Value = 5000000d;

            Panggil(frm, "BtnSimpan_Click", null, EventArgs.Empty);
            Assert.Contains("wajib seimbang", Layar.SemuaPesan);
            Assert.Equal(0L, Nilai<long>("SELECT COUNT(*) FROM BukuBesar"));

            // The credit now equals 5,000,000 + 1,000,000, so the document balances and posts.
            Akun("3101").Cells["KREDIT"].Value = 6000000d;
            Panggil(frm, "BtnSimpan_Click", null, EventArgs.Empty);

            Assert.Contains("berhasil diposting", Layar.SemuaPesan);
            string no = Nilai<string>("SELECT NoBukti FROM SaldoCOA");
            Assert.Equal(6000000m, Nilai<decimal>("SELECT TotalKredit FROM SaldoCOA"));
            Assert.Equal(3L, Nilai<long>("SELECT COUNT(*) FROM SaldoCOADetail WHERE NoBukti = @p0", no));
            Assert.Equal(0m, PiutangKasTests.Selisih(no));
            Assert.Equal(6000000m, Nilai<decimal>("SELECT Kredit FROM BukuBesar WHERE NoBukti = @p0 AND Kode_Akun = '3101'", no));
            // Every account gets a positive Saldo_Awal, including the credit-side 3101 at
            // 6,000,000.
            Assert.Equal(new[] { 5000000m, 1000000m, 6000000m },
                new[] { "1101", "1103", "3101" }.Select(k => Nilai<decimal>("SELECT Saldo_Awal FROM COA WHERE Kode_Akun = @p0", k)));
            Assert.Equal(no, Field<DataGridView>(frm, "dgvRiwayat").Rows[0].Cells[0].Value);

            // Transaksi lain menambah kas 250.000; menghapus dokumen menarik mundur nilainya saja.
            Q("UPDATE COA SET Saldo_Current = Saldo_Current + 250000 WHERE Kode_Akun = '1101'");
            // Deleting the document takes Saldo_Awal back to 0, while Saldo_Current keeps the
            // 250,000 added outside the document.
            Panggil(frm, "HapusDokumen", no);
            Assert.Equal(new[] { 0m, 250000m }, new[] { "Saldo_Awal", "Saldo_Current" }.Select(k => Nilai<decimal>("SELECT " + k + " FROM COA WHERE Kode_Akun = '1101'")));

            // Impor Excel mengisi sel dengan double: pecahan dan nilai minus terposting apa adanya.
            Panggil(frm, "BtnTambahDoc_Click", null, EventArgs.Empty);
            // The debits are 1500.5 - 500 = 1000.5 against a credit of 1000.5, so the document
            // balances with a fraction and a negative amount.
            Akun("1101").Cells["DEBET"].Value = 1500.5d;
            Akun("6101").Cells["DEBET"].Value = -500d;
            Akun("3101").Cells["KREDIT"].Value = 1000.5d;
            Panggil(frm, "BtnSimpan_Click", null, EventArgs.Empty);
            string[] akun = { "1101", "6101", "3101" };
            // The detail and ledger rows keep the signed debit-minus-credit values as entered.
            // Saldo_Awal shows 3101 as +1000.5, while the negative debit on 6101 stays -500.
            Assert.Equal(new[] { 1500.5m, -500m, -1000.5m }, akun.Select(k => Nilai<decimal>("SELECT Debet - Kredit FROM SaldoCOADetail WHERE Kode_Akun = @p0", k)));
            Assert.Equal(new[] { 1500.5m, -500m, -1000.5m }, akun.Select(k => Nilai<decimal>("SELECT Debit - Kredit FROM BukuBesar WHERE Kode_Akun = @p0", k)));
            Assert.Equal(new[] { 1500.5m, -500m, 1000.5m }, akun.Select(k => Nilai<decimal>("SELECT Saldo_Awal FROM COA WHERE Kode_Akun = @p0", k)));
        }

        [Fact]
        public void AkunLink_DisimpanLaluDipakaiJurnalPenjualan()
        {
            Q(@"INSERT INTO COA (Kode_Akun, Nama_Akun, Tipe_Akun, Saldo_Normal, Pos_Laporan) VALUES
                ('1110','KAS LACI DEPAN','Kas & Bank','Db','NRC'), ('1140','PERSEDIAAN APOTEK','Persediaan','Db','NRC'),
                ('4110','PENJUALAN OBAT BEBAS','Pendapatan','Kr','LR'), ('5110','HPP OBAT','Harga Pokok Penjualan','Db','LR')");
            var frm = new Frm_SettingAkunLink();
            frm.Show();
            Pilih(Field<ComboBox>(frm, "cmbKasTunai"), "1110");
            Pilih(Field<ComboBox>(frm, "cmbPersediaan"), "1140");
            Pilih(Field<ComboBox>(frm, "cmbPendapatanHVTunai"), "4110");
            Pilih(Field<ComboBox>(frm, "cmbHPP"), "5110");
            Panggil(frm, "BtnSimpan_Click", null, EventArgs.Empty);

            Assert.Equal("1110", Nilai<string>("SELECT Kode_Akun FROM Setting_Akun WHERE Jenis_Transaksi = 'AKUN_KAS_TUNAI'"));
            // The test expects 21 mapping rows after four choices are saved, with the cash account
            // under AKUN_KAS_TUNAI.
            Assert.Equal(21L, Nilai<long>("SELECT COUNT(*) FROM Setting_Akun"));
            // A fresh form must read the saved link back into its combo box.
            var ulang = new Frm_SettingAkunLink();
            ulang.Show();
            Assert.StartsWith("[4110]", Field<ComboBox>(ulang, "cmbPendapatanHVTunai").Text);

            // Penjualan tunai di kasir: 2 x Rp 10.000, modal Rp 6.000 per strip, tanpa PPN dan pembulatan.
            Q("UPDATE Setting_Kasir_Pref SET AutoPPN = 0, AutoPembulatan = 0");
            Q("INSERT INTO Items (Kode_Barang, Nama_Barang, Kemasan_Jual, Kemasan_Beli, Stok_Total, Harga_Modal_Average, Harga_Jual_Ecer) VALUES ('PCT', 'Paracetamol', 'Strip', 'Strip', 10, 6000, 10000)");
            var kasir = new Frm_Penjualan();
            kasir.Show();
            // Scanning the same code twice gives a quantity of 2 on the active invoice.
            Panggil(kasir, "CariDanMasukkanBarang", "PCT", true);
            Panggil(kasir, "CariDanMasukkanBarang", "PCT", true);
            string inv = Field<string>(kasir, "invoiceAktif");
            Layar.Jawaban = DialogResult.OK;
            Layar.TutupForm.Add("Form");   // dialog pembayaran: tunai, uang pas
            Panggil(kasir, "ProsesBayar");

            // Revenue is 2 x 10,000 = 20,000, debited to cash 1110 and credited to sales 4110.
            Assert.Equal(20000m, Nilai<decimal>("SELECT Debit FROM BukuBesar WHERE NoBukti = @p0 AND Kode_Akun = '1110'", inv));
            Assert.Equal(20000m, Nilai<decimal>("SELECT Kredit FROM BukuBesar WHERE NoBukti = @p0 AND Kode_Akun = '4110'", inv));
            // The cost is 2 x 6,000 = 12,000, debited to cost of goods 5110 and credited to
            // inventory 1140.
            Assert.Equal(12000m, Nilai<decimal>("SELECT Debit FROM BukuBesar WHERE NoBukti = @p0 AND Kode_Akun = '5110'", inv));
            Assert.Equal(12000m, Nilai<decimal>("SELECT Kredit FROM BukuBesar WHERE NoBukti = @p0 AND Kode_Akun = '1140'", inv));
            Assert.Equal(20000m, Nilai<decimal>("SELECT Saldo_Current FROM COA WHERE Kode_Akun = '1110'"));   // Db: debit menambah
            // A zero difference means the invoice's journal entries balance overall.
            Assert.Equal(0m, PiutangKasTests.Selisih(inv));
        }
    }
}
