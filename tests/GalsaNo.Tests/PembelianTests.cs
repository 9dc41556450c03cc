/*
 * Runs the purchasing forms end to end: purchase orders, invoice posting, purchase returns, the
 * last-purchase list and supplier debt payment. Each test then checks stock, batches, stock cards,
 * ledger rows and account balances. Barang and Akun seed one supplier, one item and the chart of
 * accounts with its transaction mappings. Beli posts an invoice through Frm_Pembelian_Baru, and
 * Retur and Bayar work on the invoice Beli leaves behind, so tests call them in that order. The
 * order test ends by pulling its saved order into Beli through the PurchaseOrders row.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GalsaNo.Tests
{
    /// <summary>Surat pesanan, pembelian, retur, harga terakhir, pelunasan hutang.</summary>
    public class PembelianTests : Basis
    {
        /// <summary>
        /// The item starts with 5 STRIP at an average cost of 1,000, with Konversi 10 STRIP per
        /// BOX; the returned ItemID lets callers compare detail rows.
        /// </summary>
        private static int Barang()
        {
            Q("INSERT INTO Suppliers (Kode_Supplier, Nama_Supplier, Alamat, No_Telepon, Is_Active) VALUES ('SPL-0001', 'PBF MAJU', 'Jl. Obat 1', '0812-3456', 1)");
            return Nilai<int>("INSERT INTO Items (Kode_Barang, Nama_Barang, Kemasan_Beli, Kemasan_Jual, Konversi, Harga_Modal_Average, Stok_Total, Is_Active) VALUES ('BRG-01', 'AMOXICILLIN', 'BOX', 'STRIP', 10, 1000, 5, 1) RETURNING ItemID");
        }

        private static void Akun()
        {
            // Cash account 1101 opens at 1,000,000, and the cash tests count down from that
            // figure.
            Q(@"INSERT INTO COA (Kode_Akun, Nama_Akun, Tipe_Akun, Saldo_Normal, Saldo_Current) VALUES
                ('1101', 'Kas Tunai', 'Kas & Bank', 'DEBET', 1000000), ('1104', 'Persediaan Obat', 'Aset', 'DEBET', 0),
                ('2101', 'Hutang Dagang', 'Kewajiban', 'KREDIT', 0), ('2102', 'Hutang Konsinyasi', 'Kewajiban', 'KREDIT', 0)");
            // Setting_Akun maps each transaction type to an account code, giving posting its
            // inventory, payable, cash and consignment accounts.
            Q(@"INSERT INTO Setting_Akun (Jenis_Transaksi, Kode_Akun) VALUES ('PERSEDIAAN_OBAT', '1104'), ('HUTANG_DAGANG', '2101'),
                ('AKUN_KAS_TUNAI', '1101'), ('HUTANG_KONSINYASI', '2102')");
        }

        /// <summary>Faktur lewat form Pembelian: 2 BOX @50.000 (atau baris PO yang ditarik), batch B001, ED 2027-01-31.</summary>
        private static void Beli(string metode, bool ppn = false, string diskon = "0", string ongkir = "0", long po = 0)
        {
            Layar.Jawaban = DialogResult.No;   // tidak menarik PO; popup harga diabaikan
            Layar.TutupForm.Add("Form");
            using (var frm = new Frm_Pembelian_Baru())
            {
                frm.Show();
                Field<Button>(frm, "btnTambahFaktur").PerformClick();
                Field<TextBox>(frm, "txtNoFaktur").Text = "F-001";
                Field<ComboBox>(frm, "cmbSupplier").Text = "PBF MAJU";
                Field<ComboBox>(frm, "cmbMetodeBayar").SelectedItem = metode;
                // A PO id pulls that order's lines into the cart; otherwise the item is added by
                // its code.
                if (po > 0) Panggil(frm, "TarikPOKeKeranjang", po, "SP-1", "PBF MAJU"); else Panggil(frm, "CariObatByBarcode", "BRG-01");
                var baris = Field<DataGridView>(frm, "dgvKeranjang").Rows[0];
                baris.Cells["Batch"].Value = "B001";
                baris.Cells["ED"].Value = "2027-01-31";
                // Only the non-PO row is priced by hand: 2 BOX × 50,000 = 100,000.
                if (po == 0) { baris.Cells["Qty"].Value = 2.0; baris.Cells["Harga"].Value = 50000.0; }
                else   // baris PO dalam STRIP: Kms pabrik BOX juga ditawarkan, harga mengikuti satuan
                {
                    // Switching the unit reprices the row: the BOX price 10,000 is the STRIP price
                    // 1,000 × Konversi 10.
                    baris.Cells["SatuanBeli"].Value = "BOX"; Assert.Equal(10000.0, baris.Cells["Harga"].Value);
                    baris.Cells["SatuanBeli"].Value = "STRIP"; Assert.Equal(1000.0, baris.Cells["Harga"].Value);
                }
                // Diskon global dan ongkir diketik lalu kotaknya ditinggalkan (diformat ulang).
                foreach (var (kotak, nilai) in new[] { ("txtDiskonGlobal", diskon), ("txtLainLain", ongkir) })
                {
                    Field<TextBox>(frm, kotak).Text = nilai;
                    // OnLostFocus is invoked directly because the box never really loses focus
                    // here, so the reformatting runs before the invoice is posted.
                    Panggil(Field<TextBox>(frm, kotak), "OnLostFocus", EventArgs.Empty);
                }
                baris.Cells["PPN"].Value = ppn;
                // A tax number is entered only when PPN is ticked and cleared otherwise.
                Field<TextBox>(frm, "txtNoPajak").Text = ppn ? "010.000-26.00000001" : "";
                Field<Button>(frm, "btnPostingFaktur").PerformClick();
                Application.DoEvents();   // riwayat faktur digambar tanpa galat
                // Posting keeps the form open for the next invoice.
                Assert.False(frm.IsDisposed);
            }
        }

        [Fact]
        public void Pembelian_KreditDenganBatch_StokBatchKartuJurnalDanHutang()
        {
            Barang(); Akun();
            Beli("KREDIT");
            // 5 existing STRIP + 2 BOX × 10 = 25.
            Assert.Equal(25m, Nilai<decimal>("SELECT Stok_Total FROM Items"));
            // 100,000 over the 20 STRIP received is 5,000 per STRIP.
            Assert.Equal(5000m, Nilai<decimal>("SELECT Harga_Modal_Average FROM Items"));
            var bat = Q("SELECT * FROM Item_Batches").Rows[0];
            Assert.Equal("B001", bat["No_Batch"]);
            Assert.Equal(new DateTime(2027, 1, 31), bat["Tanggal_Expired"]);
            // The batch holds only the 20 STRIP from this invoice, not the 5 seeded earlier.
            Assert.Equal(20m, bat["Stok_Sisa_Batch"]);
            Assert.Equal(20m, Nilai<decimal>("SELECT Qty_Masuk FROM KartuStok WHERE Tipe_Mutasi = 'PEMBELIAN'"));
            Assert.Equal(100000m, Nilai<decimal>("SELECT Debit FROM BukuBesar WHERE NoBukti = 'F-001' AND Kode_Akun = '1104'"));
            Assert.Equal(100000m, Nilai<decimal>("SELECT Kredit FROM BukuBesar WHERE NoBukti = 'F-001' AND Kode_Akun = '2101'"));
            // On credit the full 100,000 is debited to inventory 1104 and credited to the payable
            // 2101.
            Assert.Equal(100000m, Nilai<decimal>("SELECT Saldo_Current FROM COA WHERE Kode_Akun = '2101'"));
            var p = Q("SELECT * FROM Purchases").Rows[0];
            Assert.Equal("BELUM", p["Status_Lunas"]);
            Assert.Equal(0m, p["Sudah_Dibayar"]);
            Assert.Equal(100000m, p["Grand_Total"]);
        }

        [Fact]
        public void Pembelian_DenganPPN_PajakSekaliDalamHPP()
        {
            Barang(); Akun();
            Beli("KREDIT", ppn: true, diskon: "5000", ongkir: "2000");
            var det = Q("SELECT * FROM PurchaseDetails").Rows[0];
            // 11,000 is 11% of the 100,000 gross line value.
            Assert.Equal(11000m, Convert.ToDecimal(det["PPN_Nominal"]));
            Assert.Equal(56500m, Convert.ToDecimal(det["HPP_Landed_Cost"]));
            // 100.000 - diskon 5.000 + PPN 11.000 + ongkir 2.000
            var p = Q("SELECT * FROM Purchases").Rows[0];
            Assert.Equal(5000m, p["Diskon_Global"]);
            Assert.Equal(108000m, p["Grand_Total"]);
            Assert.Equal(108000m, Nilai<decimal>("SELECT Saldo_Current FROM COA WHERE Kode_Akun = '2101'"));
        }

        /// <summary>Retur 5 STRIP dari faktur F-001 lewat form Retur Pembelian.</summary>
        private static void Retur()
        {
            using (var frm = new Frm_Retur_Pembelian())
            {
                frm.Show();
                Field<Button>(frm, "btnTambahRetur").PerformClick();
                // OK picks the invoice in the lookup popup, and Yes then answers the save
                // confirmation.
                Layar.Jawaban = DialogResult.OK;   // faktur dipilih di popup
                Panggil(frm, "CariFaktur");
                Layar.Jawaban = DialogResult.Yes;
                // 5 of the 20 STRIP received are returned.
                Field<DataGridView>(frm, "dgvRetur").Rows[0].Cells["QTY_RETUR"].Value = 5.0;
                Panggil(frm, "ProsesSimpanRetur");
                // The test waits for the success message before the form is disposed.
                Tunggu(() => Layar.SemuaPesan.Contains("Retur Berhasil"));
            }
        }

        [Fact]
        public void ReturPembelian_Kredit_StokDanHutangTurun()
        {
            Barang(); Akun(); Beli("KREDIT");
            Retur();
            // 25 − 5 = 20 STRIP.
            Assert.Equal(20m, Nilai<decimal>("SELECT Stok_Total FROM Items"));
            Assert.Equal(5m, Nilai<decimal>("SELECT Qty_Keluar FROM KartuStok WHERE Tipe_Mutasi = 'RETUR PEMBELIAN'"));
            // 5 STRIP × 5,000 = 25,000 comes off the 100,000 invoice, leaving 75,000, and the
            // payable falls by the same amount.
            Assert.Equal(75000m, Nilai<decimal>("SELECT Grand_Total FROM Purchases"));
            Assert.Equal(75000m, Nilai<decimal>("SELECT Saldo_Current FROM COA WHERE Kode_Akun = '2101'"));
            Assert.Equal(25000m, Nilai<decimal>("SELECT Debit FROM BukuBesar WHERE Kode_Akun = '2101' AND NoBukti LIKE 'RET-%'"));
        }

        [Fact]
        public void ReturPembelian_Tunai_KasKembali()
        {
            Barang(); Akun(); Beli("CASH");
            Assert.Equal("LUNAS", Nilai<string>("SELECT Status_Lunas FROM Purchases"));
            // A CASH invoice is settled at once: 1,000,000 − 100,000 = 900,000.
            Assert.Equal(900000m, Nilai<decimal>("SELECT Saldo_Current FROM COA WHERE Kode_Akun = '1101'"));
            Retur();
            // The 25,000 refund goes back to cash instead of reducing a payable, which stays at
            // zero.
            Assert.Equal(925000m, Nilai<decimal>("SELECT Saldo_Current FROM COA WHERE Kode_Akun = '1101'"));
            Assert.Equal(0m, Nilai<decimal>("SELECT Saldo_Current FROM COA WHERE Kode_Akun = '2101'"));
        }

        [Fact]
        public void PembelianTerakhir_MenampilkanFakturTerakhir()
        {
            Barang(); Akun(); Beli("KREDIT");
            using (var menu = new Frm_Menu_Baru())
            {
                menu.Show();
                var frm = new Frm_PembelianTerakhir();
                menu.BukaFormDiPanel(frm);
                var baris = Field<DataGridView>(frm, "dgvData").Rows[0];
                Assert.Equal("AMOXICILLIN", baris.Cells["Nama"].Value);
                // The price is the per-STRIP cost 5,000 as a formatted string with a dot
                // separator.
                Assert.Equal("5.000", baris.Cells["Harga"].Value);
                Assert.Equal("STRIP", baris.Cells["Satuan"].Value);   // harga modal per satuan kecil
                Assert.Equal("PBF MAJU", baris.Cells["Supplier"].Value);
                Assert.Equal(DateTime.Today.ToString("dd MMM yyyy"), baris.Cells["Tanggal"].Value);

                // Masuk lalu keluar dari kotak cari yang kosong: centang tetap; kata kunci baru menyaring.
                var cari = Field<TextBox>(frm, "txtCari");
                // Ticking Pilih first lets the focus round trip show whether leaving an empty
                // search clears the ticks.
                baris.Cells["Pilih"].Value = true;
                // The pauses give the form time to react before the grid is read.
                Panggil(cari, "OnGotFocus", EventArgs.Empty); Jeda(0.6);
                Panggil(cari, "OnLostFocus", EventArgs.Empty); Jeda(0.6);
                Assert.Equal(true, Field<DataGridView>(frm, "dgvData").Rows[0].Cells["Pilih"].Value);
                cari.Text = "PARACETAMOL"; Jeda(0.6);
                // No row matches PARACETAMOL, and clearing the text brings the one purchase back.
                Assert.Equal(0, Field<DataGridView>(frm, "dgvData").Rows.Count);
                cari.Text = ""; Jeda(0.6);
                Assert.Equal(1, Field<DataGridView>(frm, "dgvData").Rows.Count);

                // Pindah modul: form yang dibuang tidak lagi memuat ulang gridnya (dulu galat).
                Jeda(0.6); menu.BukaFormDiPanel(new Frm_SuratPesanan()); Jeda(0.6);
                Assert.DoesNotContain("Gagal", Layar.SemuaPesan);
            }
        }

        internal static void Jeda(double detik)
        {
            // Waits at least detik seconds by giving Tunggu a condition that becomes true once
            // that much wall-clock time has passed since t0.
            var t0 = DateTime.Now;
            Tunggu(() => DateTime.Now - t0 > TimeSpan.FromSeconds(detik));
        }

        /// <summary>Klik BAYAR pada baris pertama, isi nominal (null = sisa penuh), proses bayar.</summary>
        internal static void Bayar(Form frm, string nominal)
        {
            var dgv = Field<DataGridView>(frm, "dgvData");
            // Row 0's BAYAR column is clicked by calling the grid handler directly, which opens
            // the payment popup.
            Panggil(frm, "DgvData_CellContentClick", dgv, new DataGridViewCellEventArgs(dgv.Columns["BAYAR"].Index, 0));
            // With null, the amount already in txtJumlahBayar is kept, which the summary gives as
            // the full remainder.
            if (nominal != null) Field<TextBox>(frm, "txtJumlahBayar").Text = nominal;
            Field<Button>(frm, "btnSimpan").PerformClick();
            // The payment counts as finished once the popup panel is hidden.
            Tunggu(() => !Field<Control>(frm, "pnlPopupContainer").Visible);
        }

        [Fact]
        public void PelunasanHutang_CicilLaluLunas_KasHutangDanHistori()
        {
            Barang(); Akun(); Beli("KREDIT");
            // Account 1101 is registered for debt payments so the form has a valid cash account to
            // choose.
            Q("INSERT INTO BankAccounts (Kode_Akun, Nama_Bank, Is_Active, Peruntukan) VALUES ('1101', 'KAS', 1, 'PEMBAYARAN HUTANG')");
            using (var menu = new Frm_Menu_Baru())
            {
                menu.Show();
                var frm = new Frm_PelunasanHutang();
                menu.BukaFormDiPanel(frm);
                // Rekening kas diketik bebas dan tidak ada di daftar: ditolak, tidak ada pembayaran.
                var dgv = Field<DataGridView>(frm, "dgvData");
                Panggil(frm, "DgvData_CellContentClick", dgv, new DataGridViewCellEventArgs(dgv.Columns["BAYAR"].Index, 0));
                var cmbKas = Field<ComboBox>(frm, "cmbAkunKas");
                cmbKas.Text = "Kas";
                Field<Button>(frm, "btnSimpan").PerformClick();
                Jeda(0.6);
                // The rejected save must leave Sudah_Dibayar at 0.
                Assert.Equal(0m, Nilai<decimal>("SELECT Sudah_Dibayar FROM Purchases"));
                cmbKas.Text = cmbKas.Items[0].ToString();
                Bayar(frm, "40,000");
                Assert.Equal(40000m, Nilai<decimal>("SELECT Sudah_Dibayar FROM Purchases"));
                // 100,000 − 40,000 = 60,000 remains, shown in the same comma format as the input.
                Assert.Equal("60,000", Field<DataGridView>(frm, "dgvData").Rows[0].Cells["SISA"].Value);
                Bayar(frm, null);
                var p = Q("SELECT * FROM Purchases").Rows[0];
                Assert.Equal("LUNAS", p["Status_Lunas"]);
                Assert.Equal(100000m, p["Sudah_Dibayar"]);
                // A fully paid invoice drops out of the outstanding list.
                Assert.Equal(0, Field<DataGridView>(frm, "dgvData").Rows.Count);
                Assert.Equal(900000m, Nilai<decimal>("SELECT Saldo_Current FROM COA WHERE Kode_Akun = '1101'"));
                Assert.Equal(0m, Nilai<decimal>("SELECT Saldo_Current FROM COA WHERE Kode_Akun = '2101'"));
                // The two OUT entries add up to 40,000 + 60,000 = 100,000.
                Assert.Equal(100000m, Nilai<decimal>("SELECT SUM(Nominal) FROM CashBook WHERE Tipe = 'OUT'"));

                Field<Button>(frm, "btnRiwayat").PerformClick();
                // The history form replaces the payment form inside the menu, so it is found
                // through the form that owns the menu's dgvData grid.
                var histori = menu.Controls.Find("dgvData", true)[0].FindForm();
                Assert.IsType<Frm_HistoriPembayaran>(histori);
                var rows = Field<DataGridView>(histori, "dgvData").Rows;
                Assert.Equal(2, rows.Count);
                // The first instalment of 40,000 is expected in the second row.
                Assert.Equal("40,000", rows[1].Cells["NOMINAL"].Value);
                Field<Button>(histori, "btnKembali").PerformClick();
                // btnKembali puts the payment form back in the same place.
                Assert.IsType<Frm_PelunasanHutang>(menu.Controls.Find("dgvData", true)[0].FindForm());
            }
        }

        [Fact]
        public void SuratPesanan_DisimpanDenganBaris_CetakDanTeksWA()
        {
            int item = Barang();
            using (var frm = new Frm_SuratPesanan())
            {
                frm.Show();
                Field<Button>(frm, "btnTambahSP").PerformClick();
                Field<ComboBox>(frm, "cmbSupplier").Text = "PBF MAJU";
                Panggil(frm, "CariObatByBarcode", "BRG-01");
                var dgv = Field<DataGridView>(frm, "dgvKeranjang");
                dgv.Rows[0].Cells["Satuan"].Value = "STRIP";
                dgv.Rows[0].Cells["Qty"].Value = 3;
                Field<Button>(frm, "btnSimpanSP").PerformClick();
                Assert.Contains("berhasil disimpan", Layar.SemuaPesan);
                var po = Q("SELECT * FROM PurchaseOrders").Rows[0];
                Assert.Equal("PBF MAJU", po["Supplier_Nama"]);
                // 3,000 equals 3 STRIP × the seeded average cost of 1,000.
                Assert.Equal(3000m, po["Total_Item"]);
                var det = Q("SELECT * FROM PurchaseOrderDetails").Rows[0];
                Assert.Equal(item, Convert.ToInt32(det["ItemID"]));
                Assert.Equal(3m, det["Qty_Pesan"]);
                Assert.Equal("STRIP", det["Kemasan_Beli"]);

                // Cetak: pratinjau lalu halaman PO digambar dari data tersimpan. WA: teks dan tautan
                // wa.me dibangun dari baris riwayat lalu diserahkan ke shell; Mono di sini tidak punya
                // pembuka URL.
                var riwayat = Field<DataGridView>(frm, "dgvRiwayat");
                // Only visible columns that are not buttons are compared, so the CETAK and WA
                // action columns are left out.
                Assert.Equal("No_PO|Tanggal|Nama Supplier PBF|Estimasi Nilai PO", string.Join("|", riwayat.Columns.Cast<DataGridViewColumn>()
                    .Where(c => c.Visible && !(c is DataGridViewButtonColumn)).Select(c => c.HeaderText)));
                Layar.TutupForm.Add("PrintPreviewDialog");
                Panggil(frm, "DgvRiwayat_CellContentClick", riwayat, new DataGridViewCellEventArgs(riwayat.Columns["CETAK"].Index, 0));
                // Printing opens a preview dialog before anything is drawn.
                Assert.Contains("PrintPreviewDialog", Layar.FormMuncul);
                // The page handler is called directly on an 850 × 1100 bitmap, so drawing has to
                // succeed without a printer.
                using (var bmp = new Bitmap(850, 1100))
                using (var g = Graphics.FromImage(bmp))
                    Panggil(frm, "PdPO_PrintPage", null, new PrintPageEventArgs(g, new Rectangle(40, 40, 770, 1020), new Rectangle(0, 0, 850, 1100), new PageSettings()));
                try { Panggil(frm, "DgvRiwayat_CellContentClick", riwayat, new DataGridViewCellEventArgs(riwayat.Columns["WA"].Index, 0)); }
                catch (System.ComponentModel.Win32Exception) { }
                // The WA action must not raise a "belum terinput" message for the saved order.
                Assert.DoesNotContain("belum terinput", Layar.SemuaPesan);
            }
            // PO 3 STRIP ditarik ke Pembelian (Kms pabrik tetap BOX) lalu diposting: stok 5 + 3 pcs.
            Akun(); Beli("KREDIT", po: Convert.ToInt64(Q("SELECT POID FROM PurchaseOrders").Rows[0][0]));
            Assert.Equal(8m, Nilai<decimal>("SELECT Stok_Total FROM Items"));
        }
    }
}
