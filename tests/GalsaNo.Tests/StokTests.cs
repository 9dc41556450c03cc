/*
 * Tests stock posting through the stock forms and checks stock, batches, stock card rows and
 * ledger entries written to the database. Helpers seed the accounts and items that each form
 * needs. Stock opname turns the gap between system and counted stock into stock movements and gain
 * or loss journals, based on stock at posting time. The stock card test checks the running
 * balance, and the opening-balance tests post stock and inventory against capital, both by hand
 * and through an Excel template. The transfer test copies a reference catalog entry into the item
 * master with opening stock and rejects a second copy.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GalsaNo.Tests
{
    /// <summary>Stok opname, kartu stok, saldo awal persediaan, transfer data barang.</summary>
    public class StokTests : Basis
    {
        /// <summary>Akun persediaan, modal dan selisih stok, dengan link persediaan dan modal awal.</summary>
        private static void IsiAkun()
        {
            // Seeds the inventory, capital, stock-loss and stock-gain accounts and maps only the
            // inventory and opening-capital transaction types; postings in these tests use these
            // codes.
            Q(@"INSERT INTO COA (Kode_Akun, Nama_Akun, Tipe_Akun, Saldo_Normal, Pos_Laporan) VALUES
                ('1104','PERSEDIAAN OBAT','Persediaan','Db','NRC'), ('3101','MODAL AWAL','Modal / Ekuitas','Kr','NRC'),
                ('6201','BEBAN SELISIH STOK','Beban Lain-lain','Db','LR'), ('7101','PENDAPATAN SELISIH STOK','Pendapatan Lain-lain','Kr','LR');
                INSERT INTO Setting_Akun (Jenis_Transaksi, Kode_Akun) VALUES ('PERSEDIAAN_OBAT','1104'), ('AKUN_MODAL_AWAL','3101')");
        }

        /// <summary>
        /// Inserts an item named "Obat " plus the code, sold per Strip, with the given stock and
        /// average cost, and returns the new ItemID from RETURNING.
        /// </summary>
        private static long Barang(string kode, decimal stok, decimal hpp) =>
            Nilai<long>(@"INSERT INTO Items (Kode_Barang, Nama_Barang, Kemasan_Jual, Stok_Total, Harga_Modal_Average)
                VALUES (@p0, 'Obat ' || @p0, 'Strip', @p1, @p2) RETURNING ItemID", kode, stok, hpp);

        private static decimal Stok(long id) => Nilai<decimal>("SELECT Stok_Total FROM Items WHERE ItemID = @p0", id);

        /// <summary>Membuka opname baru, memindai kode barang dan mengisi stok fisiknya, lalu posting.</summary>
        private static Frm_Stok_Opname Opname(params (string kode, int fisik)[] hitung)
        {
            // The form is shown first so its controls load before the add button's OnClick is
            // raised.
            var frm = new Frm_Stok_Opname();
            frm.Show();
            Panggil(Field<Control>(frm, "btnTambahOpname"), "OnClick", EventArgs.Empty);
            var grid = Field<DataGridView>(frm, "dgvOpname");
            foreach (var (kode, fisik) in hitung)
            {
                Panggil(frm, "CariObat", kode);
                // Each scan is expected to append a row, so the counted quantity goes into the
                // last grid row.
                grid.Rows[grid.Rows.Count - 1].Cells["STOK_FISIK"].Value = fisik;
            }
            // Posts with status POSTED, which applies the differences to stock and the ledger.
            Panggil(frm, "SimpanOpname", "POSTED");
            return frm;
        }

        [Fact]
        public void Opname_SelisihKurang_StokDisesuaikanDanDijurnal()
        {
            IsiAkun();
            long id = Barang("PCT", 10, 1500);

            var frm = Opname(("PCT", 7));

            Assert.Contains("Opname FINAL berhasil diposting", Layar.SemuaPesan);
            // Stock 10 counted as 7 leaves 7 and records a difference of −3.
            Assert.Equal(7m, Stok(id));
            string no = Nilai<string>("SELECT No_Opname FROM StockOpname WHERE Status = 'POSTED'");
            Assert.Equal(-3m, Nilai<decimal>("SELECT Selisih FROM StockOpnameDetails"));
            Assert.Equal(3m, Nilai<decimal>("SELECT Qty_Keluar FROM KartuStok WHERE ItemID = @p0 AND Tipe_Mutasi = 'OPNAME OUT'", id));
            // The loss is valued at average cost: 3 × 1500 = 4500 debit to the stock-loss account
            // and 4500 credit to inventory.
            Assert.Equal(4500m, Nilai<decimal>("SELECT Debit FROM BukuBesar WHERE NoBukti = @p0 AND Kode_Akun = '6201'", no));
            Assert.Equal(4500m, Nilai<decimal>("SELECT Kredit FROM BukuBesar WHERE NoBukti = @p0 AND Kode_Akun = '1104'", no));
            // The other posting tests also expect this helper to return 0 for the voucher; the
            // next test's name calls that a balanced journal.
            Assert.Equal(0m, PiutangKasTests.Selisih(no));

            // Stok terjual 2 setelah barang masuk lembar opname: selisih dihitung dari stok saat posting.
            long amx = Barang("AMX", 10, 1000);
            var kedua = new Frm_Stok_Opname();
            kedua.Show();
            Panggil(Field<Control>(kedua, "btnTambahOpname"), "OnClick", EventArgs.Empty);
            Panggil(kedua, "CariObat", "AMX");
            Field<DataGridView>(kedua, "dgvOpname").Rows[0].Cells["STOK_FISIK"].Value = 6;
            // Stock drops from 10 to 8 after the item is on the sheet but before posting.
            Q("UPDATE Items SET Stok_Total = 8 WHERE ItemID = @p0", amx);
            Panggil(kedua, "SimpanOpname", "POSTED");
            Assert.Equal(6m, Stok(amx));
            // The difference uses stock at posting time: 8 − 6 = 2 out, not 10 − 6 = 4.
            Assert.Equal(2m, Nilai<decimal>("SELECT Qty_Keluar FROM KartuStok WHERE ItemID = @p0 AND Tipe_Mutasi = 'OPNAME OUT'", amx));
        }

        [Fact]
        public void Opname_LebihDanKurangSekaligus_StokSamaDenganFisikDanJurnalSeimbang()
        {
            IsiAkun();
            long a = Barang("AMX", 10, 1000), b = Barang("CTM", 4, 500), c = Barang("VTC", 6, 200);

            Opname(("AMX", 8), ("CTM", 9), ("VTC", 6));

            // After posting, each item's stock equals its count, whether it went down, up or
            // stayed the same.
            Assert.Equal(new[] { 8m, 9m, 6m }, new[] { Stok(a), Stok(b), Stok(c) });
            string no = Nilai<string>("SELECT No_Opname FROM StockOpname");
            Assert.Equal(0m, PiutangKasTests.Selisih(no));
            // AMX 10 → 8 is a loss of 2 × 1000 = 2000, and CTM 4 → 9 is a gain of 5 × 500 = 2500.
            Assert.Equal(2000m, Nilai<decimal>("SELECT Debit FROM BukuBesar WHERE NoBukti = @p0 AND Kode_Akun = '6201'", no));
            Assert.Equal(2500m, Nilai<decimal>("SELECT Kredit FROM BukuBesar WHERE NoBukti = @p0 AND Kode_Akun = '7101'", no));
            // Inventory nets to 2500 − 2000 = 500 on the debit side.
            Assert.Equal(500m, Nilai<decimal>("SELECT SUM(Debit - Kredit) FROM BukuBesar WHERE NoBukti = @p0 AND Kode_Akun = '1104'", no));
            // VTC has no difference, so it gets no stock card movement.
            Assert.Equal(0L, Nilai<long>("SELECT COUNT(*) FROM KartuStok WHERE ItemID = @p0", c));
        }

        [Fact]
        public void KartuStok_MutasiBarangDenganSaldoBerjalan()
        {
            long id = Barang("PCT", 0, 1000);
            // The AWAL row is dated the day before the current month's first day, so it falls
            // before the period the report opens on; the other rows are dated now, and the sale
            // quantity is stored in Qty_Jual.
            Q(@"INSERT INTO KartuStok (ItemID, Tanggal, Tipe_Mutasi, Qty_Masuk, Qty_Keluar, Qty_Jual, Keterangan) VALUES
                (@p0, date_trunc('month', now()) - interval '1 day', 'AWAL', 20, 0, 0, 'Saldo awal'),
                (@p0, now(), 'BELI', 10, 0, 0, 'Faktur F-1'), (@p0, now(), 'JUAL', 0, 0, 4, 'Penjualan INV-1'),
                (@p0, now(), 'OPNAME OUT', 0, 1, 0, 'Opname OPN-1')", id);

            var frm = new Frm_KartuStok();
            frm.Show();

            var grid = Field<DataGridView>(frm, "dgvLaporan");
            // The earlier movement appears as a single SALDO AWAL row, followed by the period rows
            // in order.
            Assert.Equal(new[] { "SALDO AWAL", "BELI", "JUAL", "OPNAME OUT" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Tipe"].Value.ToString()));
            // Running balance: 20, +10 = 30, −4 sold = 26, −1 opname = 25.
            Assert.Equal(new[] { 20d, 30d, 26d, 25d }, grid.Rows.Cast<DataGridViewRow>().Select(r => (double)r.Cells["Saldo"].Value));
            // The summary labels show the closing balance of 25 and the selling unit.
            Assert.Equal("25", Field<Label>(frm, "lblVal4").Text);
            Assert.Equal("Strip", Field<Label>(frm, "lblVal5").Text);
            // Cetak: "Page n of N" sama dengan halaman yang digambar.
            Assert.Equal(HalamanCetak(frm), Field<int>(frm, "printTotalPages"));
        }

        [Fact]
        public void SaldoAwal_DisimpanDanDiposting()
        {
            IsiAkun();
            // The average cost is 7000 / 3 ≈ 2333.33.
            long id = Barang("PCT", 0, 7000m / 3);  // Box isi 3 dibeli 7.000
            var frm = new Frm_SaldoAwal();
            frm.Show();
            Panggil(frm, "BtnTambahDoc_Click", null, EventArgs.Empty);
            Panggil(frm, "CariObat", "PCT");
            // Right after the scan the total reads Rp 2,333, from the item's cost shown in whole
            // rupiah.
            Assert.Equal("Total Aset: Rp 2,333", Field<Label>(frm, "lblGrandTotal").Text);
            DataGridViewRow row = Field<DataGridView>(frm, "dgvDetail").Rows[0];
            row.Cells["BATCH"].Value = "B01";
            row.Cells["QTY"].Value = 12d;
            row.Cells["HPP"].Value = 2500d;

            // Posting 12 units at 2500 gives 12 × 2500 = 30000, which goes to the voucher, the
            // batch, the stock card, inventory (debit) and capital (credit).
            Panggil(frm, "BtnSimpan_Click", null, EventArgs.Empty);

            Assert.Contains("Saldo Awal Berhasil Diposting", Layar.SemuaPesan);
            Assert.Equal(12m, Stok(id));
            Assert.Equal(30000m, Nilai<decimal>("SELECT TotalAset FROM SaldoAwal WHERE NoBukti = 'SA-0001'"));
            Assert.Equal(12m, Nilai<decimal>("SELECT Stok_Sisa_Batch FROM Item_Batches WHERE ItemID = @p0 AND No_Batch = 'B01'", id));
            Assert.Equal(12m, Nilai<decimal>("SELECT Qty_Masuk FROM KartuStok WHERE ItemID = @p0 AND Tipe_Mutasi = 'AWAL'", id));
            Assert.Equal(30000m, Nilai<decimal>("SELECT Debit FROM BukuBesar WHERE NoBukti = 'SA-0001' AND Kode_Akun = '1104'"));
            Assert.Equal(30000m, Nilai<decimal>("SELECT Kredit FROM BukuBesar WHERE NoBukti = 'SA-0001' AND Kode_Akun = '3101'"));
            Assert.Equal(0m, PiutangKasTests.Selisih("SA-0001"));
            // The list of saved vouchers shows the posted voucher SA-0001 in row 0.
            Assert.Equal("SA-0001", Field<DataGridView>(frm, "dgvData").Rows[0].Cells["NoBukti"].Value);

            // Lewat template Excel: HPP pecahan dari sheet masuk keranjang dalam rupiah bulat, qty pecahan tetap pecahan.
            long ibu = Barang("IBU", 0, 7000m / 3);
            string xlsx = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "saldo_" + Guid.NewGuid().ToString("N") + ".xlsx");
            Panggil(frm, "BtnTambahDoc_Click", null, EventArgs.Empty);
            JawabDialogFile(xlsx);
            // Writes the template to the temporary path supplied for the save dialog.
            Panggil(frm, "BtnDownloadTemplate_Click", null, EventArgs.Empty);
            using (var wb = new ClosedXML.Excel.XLWorkbook(xlsx))
            {
                // Skips the header row; only the IBU row gets a batch, expiry date and quantity
                // 1.5, and the quantity cell is cleared on every other row.
                foreach (var r in wb.Worksheet(1).RowsUsed().Skip(1))
                    if (r.Cell(1).GetString() == "IBU") { r.Cell(5).Value = "IBU2604"; r.Cell(6).Value = "2027-04-30"; r.Cell(7).Value = 1.5; }
                    else r.Cell(7).Clear();
                wb.Save();
            }
            JawabDialogFile(xlsx);
            Panggil(frm, "BtnImportExcel_Click", null, EventArgs.Empty);
            Tunggu(() => Layar.SemuaPesan.Contains("Impor Sukses"));
            // The imported cost is 2333 in whole rupiah, so 1.5 × 2333 = 3499.5, which the label
            // shows as 3,500.
            Assert.Equal("Total Aset: Rp 3,500", Field<Label>(frm, "lblGrandTotal").Text);
            Panggil(frm, "BtnSimpan_Click", null, EventArgs.Empty);
            Assert.Equal(1.5m, Stok(ibu));
            // The stored total keeps the fraction, 3499.5, and the inventory debit equals it.
            Assert.Equal(3499.5m, Nilai<decimal>("SELECT TotalAset FROM SaldoAwal WHERE NoBukti = 'SA-0002'"));
            Assert.Equal(3499.5m, Nilai<decimal>("SELECT Debit FROM BukuBesar WHERE NoBukti = 'SA-0002' AND Kode_Akun = '1104'"));
            // After posting, the item's average cost becomes the whole-rupiah 2333 instead of 7000
            // / 3.
            Assert.Equal(2333m, Nilai<decimal>("SELECT Harga_Modal_Average FROM Items WHERE ItemID = @p0", ibu));
        }

        [Fact]
        public void TransferBarang_DariReferensiKeMasterDenganStokAwal()
        {
            IsiAkun();
            var frm = new Frm_TransferBarang();  // katalog referensi bawaan schema.sql
            frm.Show();
            var jenis = Field<ComboBox>(frm, "cmbFilterJenis");
            // Filters the reference catalog to the ANTIBIOTIK type before row 0 is chosen.
            jenis.SelectedIndex = jenis.FindStringExact("ANTIBIOTIK");

            // Opens the transfer popup for the first row of the filtered list.
            Panggil(frm, "BukaPopupTransfer", 0);
            Field<TextBox>(frm, "txtStokAwal").Text = "5";
            Panggil(frm, "BtnSimpan_Click", null, EventArgs.Empty);

            long id = Nilai<long>("SELECT ItemID FROM Items WHERE Kode_Barang = 'REF-001'");
            Assert.Equal("AMOXICILLIN 500 MG", Nilai<string>("SELECT Nama_Barang FROM Items WHERE ItemID = @p0", id));
            // The copy keeps the reference code and name and gets the opening stock of 5.
            Assert.Equal(5m, Stok(id));
            Assert.Equal(9600m, Nilai<decimal>("SELECT Harga_Jual_Ecer FROM Items WHERE ItemID = @p0", id));
            Assert.Equal(5m, Nilai<decimal>("SELECT Qty_Masuk FROM KartuStok WHERE ItemID = @p0 AND Tipe_Mutasi = 'AWAL'", id));
            string no = Nilai<string>("SELECT NoBukti FROM SaldoAwal");
            // The inventory debit of 40000 for 5 units means a cost of 8000 per unit; it posts
            // under the opening-balance voucher.
            Assert.Equal(40000m, Nilai<decimal>("SELECT Debit FROM BukuBesar WHERE NoBukti = @p0 AND Kode_Akun = '1104'", no));
            Assert.Equal(0m, PiutangKasTests.Selisih(no));

            // Transferring the same row again must be rejected with a "sudah ada di Master DB"
            // message.
            Panggil(frm, "BukaPopupTransfer", 0);
            Panggil(frm, "BtnSimpan_Click", null, EventArgs.Empty);
            Assert.Contains("sudah ada di Master DB", Layar.SemuaPesan);
            // The item master still holds only the first copy.
            Assert.Equal(1L, Nilai<long>("SELECT COUNT(*) FROM Items"));
        }
    }
}
