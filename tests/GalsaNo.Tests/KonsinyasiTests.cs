/*
 * Drives the consignment forms end to end and then checks the database. Data seeds one supplier,
 * one consignment item sold in BTL with 10 per BOX, the cash and consignment-payable accounts, and
 * the account mappings. Terima then posts proof K-001 through Frm_Konsinyasi. The receipt test
 * checks stock, batch, stock card, ledger and totals, and then reopens a draft to change its unit.
 * The return test builds on the proof Terima posted, and the payment test fills Hutang_Konsinyasi
 * directly and pays it in two steps inside the main menu panel.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GalsaNo.Tests
{
    /// <summary>Terima konsinyasi, retur konsinyasi, pelunasan hutang konsinyasi dan historinya.</summary>
    public class KonsinyasiTests : Basis
    {
        private static void Data()
        {
            Q("INSERT INTO Suppliers (Kode_Supplier, Nama_Supplier, Is_Active) VALUES ('SPL-0002', 'PBF TITIP', 1)");
            // Konversi 10 means one BOX holds 10 BTL, and the assertions count stock in BTL. Stock
            // starts at 0, so every total below comes only from the postings.
            Q("INSERT INTO Items (Kode_Barang, Nama_Barang, Kemasan_Beli, Kemasan_Jual, Konversi, Stok_Total, Is_Active, Is_Konsinyasi) VALUES ('KNS-01', 'MADU HERBAL', 'BOX', 'BTL', 10, 0, 1, 1)");
            // Cash opens at 1,000,000 and consignment payable at 50,000. The payment test ends at
            // 950,000 and 0, so these opening balances must match the 50,000 debt seeded there.
            Q(@"INSERT INTO COA (Kode_Akun, Nama_Akun, Tipe_Akun, Saldo_Normal, Saldo_Current) VALUES
                ('1101', 'Kas Tunai', 'Kas & Bank', 'DEBET', 1000000), ('1104', 'Persediaan Obat', 'Aset', 'DEBET', 0),
                ('2102', 'Hutang Konsinyasi', 'Kewajiban', 'KREDIT', 50000)");
            // Maps the inventory and consignment-payable transaction types to 1104 and 2102, which
            // are the codes the ledger assertions look up.
            Q("INSERT INTO Setting_Akun (Jenis_Transaksi, Kode_Akun) VALUES ('PERSEDIAAN_OBAT', '1104'), ('HUTANG_KONSINYASI', '2102')");
        }

        /// <summary>Bukti titip K-001 lewat form: 3 BOX @60.000, batch K01, ED 2027-06-30.</summary>
        private static void Terima()
        {
            Layar.TutupForm.Add("Form");   // popup saran harga jual: diabaikan
            using (var frm = new Frm_Konsinyasi())
            {
                frm.Show();
                Field<Button>(frm, "btnTambahFaktur").PerformClick();
                Field<TextBox>(frm, "txtNoFaktur").Text = "K-001";
                Field<ComboBox>(frm, "cmbSupplier").Text = "PBF TITIP";
                // Adding KNS-01 by its code puts it in the first cart row, which the cell edits
                // below rely on.
                Panggil(frm, "CariObatByBarcode", "KNS-01");
                var baris = Field<DataGridView>(frm, "dgvKeranjang").Rows[0];
                baris.Cells["Batch"].Value = "K01";
                baris.Cells["ED"].Value = "2027-06-30";
                // Qty is in the default buying unit, BOX, as the 30-unit stock check shows.
                baris.Cells["Qty"].Value = 3.0;
                baris.Cells["Harga"].Value = 60000.0;
                Field<Button>(frm, "btnPostingFaktur").PerformClick();
            }
        }

        [Fact]
        public void TerimaKonsinyasi_StokBatchKartuDanJurnal()
        {
            Data();
            Terima();
            // 3 BOX × 10 = 30 BTL, and the average cost is 180,000 / 30 = 6,000 per BTL.
            Assert.Equal(30m, Nilai<decimal>("SELECT Stok_Total FROM Items"));
            Assert.Equal(6000m, Nilai<decimal>("SELECT Harga_Modal_Average FROM Items"));
            var bat = Q("SELECT * FROM Item_Batches").Rows[0];
            Assert.Equal("K01", bat["No_Batch"]);
            Assert.Equal(new DateTime(2027, 6, 30), bat["Tanggal_Expired"]);
            Assert.Equal(30m, bat["Stok_Sisa_Batch"]);
            Assert.Equal(30m, Nilai<decimal>("SELECT Qty_Masuk FROM KartuStok WHERE Tipe_Mutasi = 'TERIMA KONSINYASI'"));
            // 3 × 60,000 = 180,000 is debited to inventory 1104 and credited to consignment
            // payable 2102 under the proof number.
            Assert.Equal(180000m, Nilai<decimal>("SELECT Debit FROM BukuBesar WHERE NoBukti = 'K-001' AND Kode_Akun = '1104'"));
            Assert.Equal(180000m, Nilai<decimal>("SELECT Kredit FROM BukuBesar WHERE NoBukti = 'K-001' AND Kode_Akun = '2102'"));
            Assert.Equal(180000m, Nilai<decimal>("SELECT Grand_Total FROM Konsinyasi WHERE Status = 'POSTED'"));

            // Draft dengan baris satuan kecil (BTL @6.000) dibuka lagi, dipindah ke BOX lalu diposting: 2 BOX = 20 BTL.
            using (var frm = new Frm_Konsinyasi())
            {
                frm.Show();
                Field<Button>(frm, "btnTambahFaktur").PerformClick();
                Field<TextBox>(frm, "txtNoFaktur").Text = "K-002";
                Field<ComboBox>(frm, "cmbSupplier").Text = "PBF TITIP";
                Panggil(frm, "CariObatByBarcode", "KNS-01");
                var baris = Field<DataGridView>(frm, "dgvKeranjang").Rows[0];
                // The row is first stored in BTL at 6,000, which is one tenth of the BOX price.
                baris.Cells["SatuanBeli"].Value = "BTL";
                baris.Cells["Batch"].Value = "K02";
                baris.Cells["ED"].Value = "2027-06-30";
                baris.Cells["Qty"].Value = 2.0;
                baris.Cells["Harga"].Value = 6000.0;
                Field<Button>(frm, "btnSimpanDraft").PerformClick();
                var riwayat = Field<DataGridView>(frm, "dgvRiwayat");
                // Finds draft K-002 in the history grid by its KonsinyasiID. First throws if the
                // draft was not saved, so the test fails here.
                int i = riwayat.Rows.Cast<DataGridViewRow>().First(r => Convert.ToInt64(r.Cells["KonsinyasiID"].Value) == Nilai<long>("SELECT KonsinyasiID FROM Konsinyasi WHERE No_Bukti = 'K-002'")).Index;
                // Simulates a click on the EDIT column of that row, which loads the draft back
                // into the cart.
                Panggil(riwayat, "OnCellContentClick", new DataGridViewCellEventArgs(riwayat.Columns["EDIT"].Index, i));
                // Switching to BOX keeps Qty 2, and the totals below show the price rescaled from
                // 6,000 per BTL to 60,000 per BOX: 2 × 60,000 = 120,000.
                Field<DataGridView>(frm, "dgvKeranjang").Rows[0].Cells["SatuanBeli"].Value = "BOX";
                Field<Button>(frm, "btnPostingFaktur").PerformClick();
            }
            // 30 from K-001 plus 2 BOX × 10 = 20 from K-002 gives 50.
            Assert.Equal(50m, Nilai<decimal>("SELECT Stok_Total FROM Items"));
            Assert.Equal(120000m, Nilai<decimal>("SELECT Grand_Total FROM Konsinyasi WHERE No_Bukti = 'K-002'"));
        }

        [Fact]
        public void ReturKonsinyasi_StokDanTagihanTurun()
        {
            Data(); Terima();
            using (var frm = new Frm_ReturKonsinyasi())
            {
                frm.Show();
                Field<Button>(frm, "btnTambahRetur").PerformClick();
                Layar.Jawaban = DialogResult.OK;   // bukti titip dipilih di popup
                Panggil(frm, "CariBuktiKonsinyasi");
                // The answer switches to Yes before saving, so later prompts receive Yes rather
                // than OK.
                Layar.Jawaban = DialogResult.Yes;
                // QTY_RETUR is counted in BTL: 10 BTL leave stock, worth 10 × 6,000 = 60,000.
                Field<DataGridView>(frm, "dgvRetur").Rows[0].Cells["QTY_RETUR"].Value = 10.0;
                Panggil(frm, "ProsesSimpanRetur");
                // The database checks below run only after the success message appears in
                // Layar.SemuaPesan.
                Tunggu(() => Layar.SemuaPesan.Contains("Retur Konsinyasi Berhasil"));
            }
            // 30 − 10 = 20 BTL remain, and the proof total drops from 180,000 to 120,000.
            Assert.Equal(20m, Nilai<decimal>("SELECT Stok_Total FROM Items"));
            Assert.Equal(10m, Nilai<decimal>("SELECT Qty_Keluar FROM KartuStok WHERE Tipe_Mutasi = 'RETUR KONSINYASI'"));
            Assert.Equal(120000m, Nilai<decimal>("SELECT Grand_Total FROM Konsinyasi"));
        }

        [Fact]
        public void HutangKonsinyasi_CicilLaluLunas_KasHutangDanHistori()
        {
            Data();
            // Hutang konsinyasi lahir dari penjualan barang titipan; di sini diisi langsung.
            Q("INSERT INTO Hutang_Konsinyasi (Supplier_Nama, Total_Hutang, Terbayar, Sisa_Hutang) VALUES ('PBF TITIP', 50000, 0, 50000)");
            // The payment form runs inside the main menu's panel, so the history button can swap
            // forms there.
            using (var menu = new Frm_Menu_Baru())
            {
                menu.Show();
                var frm = new Frm_Hutang_Konsinyasi();
                menu.BukaFormDiPanel(frm);
                // Pays 20,000 of the 50,000, and the grid then shows the 30,000 remaining as
                // formatted text.
                PembelianTests.Bayar(frm, "20,000");
                Assert.Equal(30000m, Nilai<decimal>("SELECT Sisa_Hutang FROM Hutang_Konsinyasi"));
                Assert.Equal("30,000", Field<DataGridView>(frm, "dgvData").Rows[0].Cells["SISA"].Value);
                // Passing null pays the rest: afterwards 0 remains and 50,000 is paid in total.
                PembelianTests.Bayar(frm, null);
                Assert.Equal(0m, Nilai<decimal>("SELECT Sisa_Hutang FROM Hutang_Konsinyasi"));
                Assert.Equal(50000m, Nilai<decimal>("SELECT Terbayar FROM Hutang_Konsinyasi"));
                // A fully paid debt disappears from the grid.
                Assert.Equal(0, Field<DataGridView>(frm, "dgvData").Rows.Count);
                // Cash 1,000,000 − 50,000 = 950,000 and payable 50,000 − 50,000 = 0. The two
                // cash-book entries add up to 50,000.
                Assert.Equal(950000m, Nilai<decimal>("SELECT Saldo_Current FROM COA WHERE Kode_Akun = '1101'"));
                Assert.Equal(0m, Nilai<decimal>("SELECT Saldo_Current FROM COA WHERE Kode_Akun = '2102'"));
                Assert.Equal(50000m, Nilai<decimal>("SELECT SUM(Nominal) FROM CashBook WHERE Kategori = 'PELUNASAN KONSINYASI'"));

                Field<Button>(frm, "btnRiwayat").PerformClick();
                // The history form has replaced the payment form in the panel, so it is located
                // through its dgvData grid inside the menu.
                var histori = menu.Controls.Find("dgvData", true)[0].FindForm();
                Assert.IsType<Frm_HistoriKonsinyasi>(histori);
                var rows = Field<DataGridView>(histori, "dgvData").Rows;
                Assert.Equal(2, rows.Count);
                // The first payment, 20,000, sits at index 1, after the later 30,000 payment.
                Assert.Equal("20,000", rows[1].Cells["NOMINAL"].Value);
                Field<Button>(histori, "btnKembali").PerformClick();
                // Back returns the panel to the payment form.
                Assert.IsType<Frm_Hutang_Konsinyasi>(menu.Controls.Find("dgvData", true)[0].FindForm());
            }
        }
    }
}
