/*
 * Report tests built on IsiData, which writes a small balanced data set straight into the fresh
 * database. It covers purchases, a return, sales, a receivable, cash entries, an opname, stock
 * card rows and journal lines, all dated around the day T. Each test opens a report form, sets its
 * date pickers around T and checks row counts and column totals, then searches the exported PDF
 * and Excel text for document numbers or names. It then sets a range near Kosong and expects no
 * rows. The assertions read the grids right after a picker changes, with no message pumping, so
 * they expect each form to reload as soon as a value is set. The last test checks the journal,
 * general ledger, income statement and balance sheet against each other.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ClosedXML.Excel;
using Xunit;

namespace GalsaNo.Tests
{
    /// <summary>Laporan atas data nyata, filter tanggal, ekspor PDF dan Excel.</summary>
    public class LaporanTests : Basis
    {
        /// <summary>
        /// Kosong lies well before T, so a 30-day range starting there holds none of the seeded
        /// rows.
        /// </summary>
        static readonly DateTime T = new DateTime(2024, 3, 15);
        static readonly DateTime Kosong = new DateTime(2000, 1, 1);

        /// <summary>
        /// Data kecil yang konsisten, dalam bentuk yang disimpan form-form program: 2 barang, pembelian
        /// kredit 200.000 (retur 20.000), penjualan tunai 15.000 dan kredit 15.000, kas masuk 50.000 (modal),
        /// kas keluar 5.000 (listrik), opname -2 pcs. Jurnal seimbang: kas 60.000 + piutang 15.000 +
        /// persediaan 158.000 = hutang 180.000 + modal 50.000 + laba 3.000.
        /// </summary>
        static void IsiData()
        {
            // Sales rows use the admin signed in by Basis; the other rows write UserID 1 directly.
            int u = Helpers.UserSession.UserID;
            // Account codes that already exist keep their row because of ON CONFLICT DO NOTHING.
            // The stock totals match the movements below: A01 is 100 − 10 sold − 2 short = 88, and
            // B01 is 50 − 5 sold − 10 returned = 35.
            Q(@"INSERT INTO SettingToko (NamaToko) VALUES ('Apotek Uji');
                INSERT INTO COA (Kode_Akun, Nama_Akun, Tipe_Akun, Saldo_Normal, Pos_Laporan) VALUES
                 ('1101','KAS TUNAI','Kas & Bank','Db','NRC'), ('1103','PIUTANG USAHA','Piutang Usaha','Db','NRC'),
                 ('1104','PERSEDIAAN OBAT','Persediaan','Db','NRC'), ('2101','HUTANG DAGANG','Hutang Usaha','Kr','NRC'),
                 ('3101','MODAL PEMILIK','Modal / Ekuitas','Kr','NRC'), ('4101','PENDAPATAN PENJUALAN','Pendapatan','Kr','LR'),
                 ('5101','HARGA POKOK PENJUALAN','Harga Pokok Penjualan','Db','LR'), ('6101','BIAYA LISTRIK','Beban Operasional','Db','LR'),
                 ('6102','BEBAN SELISIH STOK','Beban Lain-lain','Db','LR') ON CONFLICT (Kode_Akun) DO NOTHING;
                INSERT INTO Kategori (Nama_Kategori) VALUES ('OBAT BEBAS'), ('OBAT KERAS');
                INSERT INTO Golongan (Nama_Golongan) VALUES ('BEBAS'), ('KERAS');
                INSERT INTO Customers (Kode_Pelanggan, Nama_Pelanggan) VALUES ('C01', 'BUDI');
                INSERT INTO Suppliers (Kode_Supplier, Nama_Supplier) VALUES ('S01', 'PBF SEHAT');
                INSERT INTO Items (Kode_Barang, Nama_Barang, Kategori, Golongan_Obat, Kemasan_Beli, Kemasan_Jual, Konversi, Stok_Total, Harga_Modal_Average, Harga_Jual_Ecer) VALUES
                 ('A01', 'PARACETAMOL', 'OBAT BEBAS', 'BEBAS', 'BOX', 'STRIP', 10, 88, 1000, 1500),
                 ('B01', 'AMOXICILLIN', 'OBAT KERAS', 'KERAS', 'BOX', 'STRIP', 10, 35, 2000, 3000);");
            // Pembelian kredit (Frm_Pembelian_Baru), lalu retur 1 box B (Frm_Retur_Pembelian mengurangi Grand_Total).
            long f = Nilai<long>(@"INSERT INTO Purchases (No_Faktur, Tanggal_Faktur, Supplier_Nama, Metode_Bayar, Lama_Tempo, Jatuh_Tempo, Subtotal_DPP, Grand_Total, Status_Faktur, Sudah_Dibayar, Status_Lunas)
                VALUES ('F-001', @p0, 'PBF SEHAT', 'KREDIT', 30, @p1, 200000, 200000, 'POSTED', 0, 'BELUM') RETURNING FakturID", T, T.AddDays(30));
            // ItemIDs 1 and 2 are literals that rely on the new database numbering A01 and B01 in
            // insert order. Ten boxes of 10 give 100 pieces of A01, and 5 boxes give 50 of B01.
            // Grand_Total ends at 200000 − 20000 = 180000.
            Q(@"INSERT INTO PurchaseDetails (FakturID, ItemID, Kemasan_Beli, Konversi, No_Batch, Tanggal_Expired, Qty_Box, Harga_Box, Netto_Item, HPP_Landed_Cost) VALUES
                 (@p0, 1, 'BOX', 10, 'BA1', '2026-01-01', 10, 10000, 100000, 10000), (@p0, 2, 'BOX', 10, 'BB1', '2026-01-01', 5, 20000, 100000, 20000);
                INSERT INTO Item_Batches (ItemID, No_Batch, Tanggal_Expired, Stok_Sisa_Batch, Harga_Beli_Faktur) VALUES (1, 'BA1', '2026-01-01', 88, 1000), (2, 'BB1', '2026-01-01', 35, 2000);
                UPDATE Purchases SET Grand_Total = Grand_Total - 20000 WHERE FakturID = @p0;", f);
            long r = Nilai<long>("INSERT INTO PurchaseReturns (No_Retur, FakturID, Tanggal_Retur, Total_Nilai_Retur, Alasan, UserID) VALUES ('RB-001', @p0, @p1, 20000, 'RUSAK', 1) RETURNING ReturID", f, T.AddHours(11));
            Q("INSERT INTO PurchaseReturnDetails (ReturID, ItemID, Qty_Retur_Box, Harga_Box, Subtotal_Retur, Alasan, Satuan_Retur, Konversi) VALUES (@p0, 2, 1, 20000, 20000, 'RUSAK', 'BOX', 10)", r);
            // Penjualan tunai (A 10 pcs) dan kredit ke BUDI (B 5 pcs), seperti Frm_Penjualan.
            foreach (var (inv, cust, met, item, qty, harga, hpp) in new[] { ("INV-001", 0, "TUNAI", 1, 10, 1500, 1000), ("INV-002", 1, "HUTANG", 2, 5, 3000, 2000) })
            {
                // The cash sale is written with CustomerID 0 and the credit sale with 1. Each
                // total is qty × price: 10 × 1500 and 5 × 3000, both 15000. Cost is 10 × 1000 and
                // 5 × 2000, both 10000.
                long t = Nilai<long>(@"INSERT INTO Transactions (InvoiceNo, Tanggal, UserID, CustomerID, Total_Belanja, Metode_Bayar, Status, Is_Resep, Tuslah, Embalase, Diskon_Global, PPN_Nominal, Pembulatan)
                    VALUES (@p0, @p1, @p2, @p3, @p4, @p5, 'COMPLETED', 0, 0, 0, 0, 0, 0) RETURNING TransactionID", inv, T.AddHours(10), u, cust, qty * harga, met);
                // The UI quantity and price reuse @p2 and @p3 with Konversi_UI 1, so the displayed
                // unit is the same as the stored one.
                Q(@"INSERT INTO TransactionDetails (TransactionID, ItemID, Qty_Pcs, Harga_Satuan_Pcs, Subtotal, Modal_HPP_Satuan, Satuan, Qty_UI, Satuan_UI, Harga_UI, Konversi_UI, Is_PPN, PPN_Nominal)
                    VALUES (@p0, @p1, @p2, @p3, @p4, @p5, 'STRIP', @p2, 'STRIP', @p3, 1, 0, 0)", t, item, qty, harga, qty * harga, hpp);
            }
            // TransactionID 2 and CustomerID 1 are literals for the second sale and the only
            // customer. The opname counts 90 in the system and 88 on the shelf, giving −2 × 1000 =
            // −2000.
            Q(@"INSERT INTO Piutang (TransactionID, InvoiceNo, CustomerID, Tanggal_Hutang, Jatuh_Tempo, Total_Piutang, Terbayar, Sisa_Piutang, Status, Keterangan)
                 VALUES (2, 'INV-002', 1, @p0, @p1, 15000, 0, 15000, 'BELUM LUNAS', 'Tagihan Inv: INV-002');
                INSERT INTO CashBook (NomorBukti, Tanggal, Tipe, Nominal, Keterangan, Kategori, UserID, Kode_Akun_Kas, Kode_Akun_Lawan) VALUES
                 ('KM-001', @p0, 'IN', 50000, 'SETORAN MODAL', 'MODAL PEMILIK', 1, '1101', '3101'),
                 ('KK-001', @p0, 'OUT', 5000, 'BAYAR LISTRIK', 'BIAYA LISTRIK', 1, '1101', '6101');
                INSERT INTO StockOpname (No_Opname, Tanggal, Keterangan, Status, UserID) VALUES ('SO-001', @p2, 'OPNAME MARET', 'POSTED', 1);
                INSERT INTO StockOpnameDetails (OpnameID, ItemID, Stok_Sistem, Stok_Fisik, Selisih, HPP_Satuan, Nominal_Selisih) VALUES (1, 1, 90, 88, -2, 1000, -2000);",
                T.AddHours(12), T.AddDays(30), T);
            // Incoming is 100 + 50 = 150. The return and the opname go out as 10 and 2, and 15
            // pieces are sold, which the mutation test adds up to 27 outgoing.
            Q(@"INSERT INTO KartuStok (ItemID, Tanggal, Tipe_Mutasi, Qty_Masuk, Qty_Keluar, Qty_Jual, Keterangan, UserID) VALUES
                 (1, @p0, 'PEMBELIAN', 100, 0, 0, 'Pembelian PBF (Faktur: F-001)', 1), (2, @p0, 'PEMBELIAN', 50, 0, 0, 'Pembelian PBF (Faktur: F-001)', 1),
                 (1, @p1, 'JUAL', 0, 0, 10, 'Penjualan INV-001', 1), (2, @p1, 'JUAL', 0, 0, 5, 'Penjualan INV-002', 1),
                 (2, @p1, 'RETUR PEMBELIAN', 0, 10, 0, 'Retur RB-001', 1), (1, @p1, 'OPNAME', 0, 2, 0, 'Opname SO-001', 1)", T.AddHours(9), T.AddHours(13));
            // Eighteen lines, each with Keterangan equal to NoBukti. Debits total 327000. Cash
            // 1101 nets 15000 + 50000 − 5000 = 60000, and inventory 1104 nets 200000 − 10000 −
            // 10000 − 20000 − 2000 = 158000.
            foreach (var (no, akun, d, k) in new[] {
                ("F-001", "1104", 200000, 0), ("F-001", "2101", 0, 200000),
                ("INV-001", "1101", 15000, 0), ("INV-001", "4101", 0, 15000), ("INV-001", "5101", 10000, 0), ("INV-001", "1104", 0, 10000),
                ("INV-002", "1103", 15000, 0), ("INV-002", "4101", 0, 15000), ("INV-002", "5101", 10000, 0), ("INV-002", "1104", 0, 10000),
                ("RB-001", "2101", 20000, 0), ("RB-001", "1104", 0, 20000), ("KM-001", "1101", 50000, 0), ("KM-001", "3101", 0, 50000),
                ("KK-001", "6101", 5000, 0), ("KK-001", "1101", 0, 5000), ("SO-001", "6102", 2000, 0), ("SO-001", "1104", 0, 2000) })
                Q("INSERT INTO BukuBesar (Tanggal, NoBukti, Kode_Akun, Debit, Kredit, Keterangan) VALUES (@p0, @p1, @p2, @p3, @p4, @p1)", T.AddHours(14), no, akun, d, k);
        }

        /// <summary>
        /// Hides Basis.Buka: it seeds the data and shows the form without installing a
        /// synchronization context or pumping messages. Call it once per test; the balance test
        /// calls IsiData itself.
        /// </summary>
        static new F Buka<F>() where F : Form, new()
        {
            IsiData();
            var f = new F();
            f.Show();
            return f;
        }

        static void Rentang(Form f, DateTime awal, DateTime akhir)
        {
            Field<DateTimePicker>(f, "dtpAwal").Value = awal;
            Field<DateTimePicker>(f, "dtpAkhir").Value = akhir;
        }

        static DataGridView Grid(Form f, string nama = "dgvLaporan") => Field<DataGridView>(f, nama);

        static double Jumlah(DataGridView g, string kolom) => g.Rows.Cast<DataGridViewRow>().Sum(r => Convert.ToDouble(r.Cells[kolom].Value));

        /// <summary>
        /// Menekan tombol ekspor form; dialog simpan Mono diisi path baru lalu tombol Save-nya ditekan.
        /// Mengembalikan teks PDF (isi halaman) atau teks semua sel Excel, untuk dicari angka/nomornya.
        /// </summary>
        static string Ekspor(Form f, string ext)
        {
            string path = Path.Combine(Path.GetTempPath(), "laporan_" + Guid.NewGuid().ToString("N") + ext);
            // The timer waits for the newest visible DialogForm that has a ComboBox whose text
            // already ends in the extension, types the temp path into it and clicks Save. It ticks
            // only inside the modal loop of the export handler, so it is started before Panggil
            // and disposed after Panggil returns.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form dlg = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.GetType().Name == "DialogForm" && x.Visible);
                ComboBox nama = dlg == null ? null : Cari<ComboBox>(dlg, c => c.Text.EndsWith(ext));
                if (nama == null) return;
                timer.Stop();
                nama.Text = path;
                Cari<Button>(dlg, b => b.Text == "Save").PerformClick();
            };
            timer.Start();
            // Any extension other than .pdf presses the Excel button.
            Panggil(f, ext == ".pdf" ? "BtnPdf_Click" : "BtnExcel_Click", null, EventArgs.Empty);
            timer.Dispose();
            Assert.True(File.Exists(path), "tidak ada file " + ext + ": " + Layar.SemuaPesan);
            try
            {
                // Excel cells are read as formatted strings joined by |. A PDF is read as each
                // page's raw content stream decoded as ASCII, so a search string is found only
                // where the PDF stores that text as plain bytes. The file is deleted even when
                // reading fails.
                if (ext == ".xlsx")
                    using (var wb = new XLWorkbook(path))
                        return string.Join("|", wb.Worksheets.SelectMany(w => w.CellsUsed()).Select(c => c.GetFormattedString()));
                var pdf = new iTextSharp.text.pdf.PdfReader(path);
                return string.Concat(Enumerable.Range(1, pdf.NumberOfPages).Select(i => Encoding.ASCII.GetString(pdf.GetPageContent(i))));
            }
            finally { File.Delete(path); }
        }

        static void EksporBerisi(Form f, params string[] isi)
        {
            foreach (string ext in new[] { ".pdf", ".xlsx" })
            {
                string teks = Ekspor(f, ext);
                foreach (string s in isi) Assert.Contains(s, teks);
            }
        }

        /// <summary>
        /// Rentang yang memuat data: jumlah baris dan total kolom sesuai data, ekspor PDF dan Excel memuat
        /// teks yang diminta; rentang tanpa data: grid kosong.
        /// </summary>
        static void Periksa(Form f, int baris, string kolom, double total, params string[] isi)
        {
            // For the sales report this means two rows whose GrandTotal sums to 15000 + 15000 =
            // 30000.
            Rentang(f, T.AddDays(-1), T.AddDays(1));
            Assert.Equal(baris, Grid(f).Rows.Count);
            Assert.Equal(total, Jumlah(Grid(f), kolom));
            EksporBerisi(f, isi);
            Rentang(f, Kosong, Kosong.AddDays(30));
            Assert.Equal(0, Grid(f).Rows.Count);
        }

        [Fact]
        public void Penjualan_DuaNota_Total30000() =>
            Periksa(Buka<Frm_LaporanPenjualan>(), 2, "GrandTotal", 30000, "INV-001", "INV-002");

        /// <summary>
        /// The single purchase row shows the Grand_Total left after the return update, 200000 −
        /// 20000.
        /// </summary>
        [Fact]
        public void Pembelian_FakturKredit_SetelahRetur180000() =>
            Periksa(Buka<Frm_LaporanPembelian_Baru>(), 1, "GrandTotal", 180000, "F-001", "PBF SEHAT");

        [Fact]
        public void ReturPembelian_SatuDokumen20000()
        {
            // After the form opens, the return detail is rewritten as 10 strips at 2000. That
            // still equals one box at 20000, so the totals stay 20000 and only the unit changes.
            var f = Buka<Frm_LaporanReturPembelian>();
            // Retur yang sama dicatat dalam satuan kecil: detail dan ekspor memakai satuan tersimpan.
            Q("UPDATE PurchaseReturnDetails SET Satuan_Retur = 'STRIP', Konversi = 1, Qty_Retur_Box = 10, Harga_Box = 2000");
            Rentang(f, T.AddDays(-1), T.AddDays(1));
            string satuan = null;
            // The popup's title ends with the return number. The timer can tick only inside the
            // popup's message loop during the click handler and is disposed right after, so satuan
            // stays null if no popup appeared.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form pop = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.Text.EndsWith("RB-001"));
                if (pop == null) return;
                timer.Stop();
                satuan = Cari<DataGridView>(pop).Rows[0].Cells["Kemasan"].Value.ToString();
                pop.Close();
            };
            timer.Start();
            Panggil(f, "DgvLaporan_CellContentClick", null, new DataGridViewCellEventArgs(Grid(f).Columns["Lihat"].Index, 0));
            timer.Dispose();
            Assert.Equal("STRIP", satuan);
            Periksa(f, 1, "GrandTotal", 20000, "RB-001", "F-001", "STRIP");
        }

        [Fact]
        public void Persediaan_NilaiAset158000_TerlarisMenurutTanggal()
        {
            var f = Buka<Frm_LaporanPersediaan>();
            // Stock value is 88 × 1000 + 35 × 2000 = 158000, the same as the inventory ledger
            // balance. This first view is checked without setting a range.
            Assert.Equal(158000, Jumlah(Grid(f), "NilaiAset"));
            EksporBerisi(f, "PARACETAMOL", "AMOXICILLIN");
            // Report type 1 is filtered by date and sums the sold quantity: 10 + 5 = 15.
            Field<ComboBox>(f, "cmbJenisLaporan").SelectedIndex = 1;
            Rentang(f, T.AddDays(-1), T.AddDays(1));
            Assert.Equal(15, Jumlah(Grid(f), "QtyTerjual"));
            Rentang(f, Kosong, Kosong.AddDays(30));
            Assert.Equal(0, Grid(f).Rows.Count);
        }

        [Fact]
        public void MutasiStok_MasukKeluarAkhir()
        {
            var f = Buka<Frm_LaporanMutasiStok>();
            Rentang(f, T.AddDays(-1), T.AddDays(1));
            // Closing quantities appear in grid order: B01 35, then A01 88. Incoming is 100 + 50 =
            // 150, and outgoing is 10 + 2 + 15 = 27.
            Assert.Equal(new[] { 35.0, 88.0 }, Grid(f).Rows.Cast<DataGridViewRow>().Select(r => Convert.ToDouble(r.Cells["QtyAkhir"].Value)));
            Assert.Equal(150, Jumlah(Grid(f), "QtyMasuk"));
            Assert.Equal(27, Jumlah(Grid(f), "QtyKeluar"));
            EksporBerisi(f, "PARACETAMOL", "AMOXICILLIN");
            // Barang yang masih berstok tetap tercantum (syarat Stok_Total > 0), tanpa mutasi.
            Rentang(f, Kosong, Kosong.AddDays(30));
            // QtyAkhir also adds up to 0 here, so closing stock in a range before every movement
            // is 0.
            Assert.Equal(0, Jumlah(Grid(f), "QtyMasuk") + Jumlah(Grid(f), "QtyKeluar") + Jumlah(Grid(f), "QtyAkhir"));
        }

        /// <summary>
        /// One opname, whose net difference is −2 × 1000.
        /// </summary>
        [Fact]
        public void StokOpname_NetSelisihMinus2000() =>
            Periksa(Buka<Frm_LaporanStokOpname>(), 1, "NetSelisih", -2000, "SO-001");

        /// <summary>
        /// Only the credit sale creates a receivable: 5 × 3000.
        /// </summary>
        [Fact]
        public void Piutang_PenjualanKredit15000() =>
            Periksa(Buka<Frm_LaporanPiutang>(), 1, "Sisa", 15000, "INV-002", "BUDI");

        /// <summary>
        /// The remaining payable is the full 180000 because Sudah_Dibayar is 0.
        /// </summary>
        [Fact]
        public void Hutang_FakturKreditSisa180000() =>
            Periksa(Buka<Frm_LaporanHutang>(), 1, "Sisa", 180000, "F-001", "PBF SEHAT");

        [Fact]
        public void KasMasuk_Modal50000() =>
            Periksa(Buka<Frm_LaporanKasMasuk>(), 1, "Nominal", 50000, "KM-001");

        [Fact]
        public void KasKeluar_Listrik5000() =>
            Periksa(Buka<Frm_LaporanKasKeluar>(), 1, "Nominal", 5000, "KK-001");

        [Fact]
        public void Jurnal_SemuaBarisDebit327000()
        {
            var f = Buka<Frm_LaporanJurnal>();
            // There are 18 journal lines with debits of 327000. lblVal4 is read after Periksa has
            // left the empty range selected.
            Periksa(f, 18, "Debit", 327000, "INV-002", "KK-001");
            Assert.Equal("KOSONG", Field<Label>(f, "lblVal4").Text);
        }

        [Fact]
        public void BukuBesar_KasSaldoAkhir60000()
        {
            var f = Buka<Frm_LaporanBukuBesar>();
            // Account 1101 is cash, and its running balance ends at 15000 + 50000 − 5000 = 60000.
            Field<ComboBox>(f, "cmbAkun").SelectedValue = "1101";
            Rentang(f, T.AddDays(-1), T.AddDays(1));
            Assert.Equal(60000, Convert.ToDouble(Grid(f).Rows[Grid(f).Rows.Count - 1].Cells["Saldo"].Value));
            // Cetak: baris terakhir berakhir 50 di atas batas bawah; "Page n of N" sama dengan halaman yang digambar.
            Assert.Equal(HalamanCetak(f), Field<int>(f, "printTotalPages"));
            EksporBerisi(f, "KM-001", "INV-001");
            Rentang(f, Kosong, Kosong.AddDays(30));
            Assert.Equal(1, Grid(f).Rows.Count); // hanya baris SALDO AWAL
        }

        [Fact]
        public void LabaRugi_LabaBersih3000()
        {
            var f = Buka<Frm_LaporanLabaRugi>();
            Rentang(f, T.AddDays(-1), T.AddDays(1));
            // Revenue is the two sales, 15000 + 15000. Net profit is 30000 − 20000 cost − 5000
            // electricity − 2000 shortage = 3000.
            Assert.Equal(30000, Jumlah(Grid(f, "dgvPendapatan"), "Saldo"));
            Assert.Equal(3000, Field<double>(f, "nominalLabaBersih"));
            EksporBerisi(f, "PENDAPATAN PENJUALAN", "BIAYA LISTRIK");
            Rentang(f, Kosong, Kosong.AddDays(30));
            Assert.Equal(0, Grid(f, "dgvPendapatan").Rows.Count);
            Assert.Equal(0, Field<double>(f, "nominalLabaBersih"));
        }

        [Fact]
        public void Neraca_Aktiva233000()
        {
            var f = Buka<Frm_LaporanNeraca>();
            var tgl = Field<DateTimePicker>(f, "dtpTanggal");
            tgl.Value = T;
            // Assets are 60000 cash + 15000 receivable + 158000 inventory = 233000. Liabilities
            // and equity are 180000 + 50000 + 3000 profit = 233000.
            Assert.Equal(233000, Jumlah(Grid(f, "dgvAktiva"), "Saldo"));
            Assert.Equal(233000, Jumlah(Grid(f, "dgvPasiva"), "Saldo"));
            EksporBerisi(f, "PERSEDIAAN OBAT", "HUTANG DAGANG");
            // A balance date at Kosong comes before every entry, so both grids are empty.
            tgl.Value = Kosong;
            Assert.Equal(0, Grid(f, "dgvAktiva").Rows.Count + Grid(f, "dgvPasiva").Rows.Count);
        }

        [Fact]
        public void Keseimbangan_JurnalBukuBesarLabaRugiNeraca()
        {
            IsiData();
            // All four forms share one seeded data set, and their ranges cover T alone.
            var jurnal = new Frm_LaporanJurnal(); jurnal.Show(); Rentang(jurnal, T, T);
            var lr = new Frm_LaporanLabaRugi(); lr.Show(); Rentang(lr, T, T);
            var neraca = new Frm_LaporanNeraca(); neraca.Show(); Field<DateTimePicker>(neraca, "dtpTanggal").Value = T;
            Assert.Equal("BALANCE", Field<Label>(jurnal, "lblVal4").Text);
            Assert.Equal(Jumlah(Grid(jurnal), "Debit"), Jumlah(Grid(jurnal), "Kredit"));
            Assert.Equal("BALANCE (SEIMBANG)", Field<Label>(neraca, "lblStatusBalance").Text);
            // Laba rugi berjalan di neraca = laba bersih; saldo tiap akun neraca = saldo akhir buku besarnya.
            var pasiva = Grid(neraca, "dgvPasiva").Rows.Cast<DataGridViewRow>();
            Assert.Equal(Field<double>(lr, "nominalLabaBersih"), Convert.ToDouble(pasiva.Single(r => r.Cells["Nama"].Value.ToString() == "LABA/RUGI BERJALAN").Cells["Saldo"].Value));
            var bb = new Frm_LaporanBukuBesar(); bb.Show(); Rentang(bb, T, T);
            // Ledger balances are debit minus credit, so credit-side rows are compared negated.
            // Payable 2101, for example, is 20000 − 200000 = −180000 in the ledger against 180000
            // on the balance sheet. Rows whose Kode is "-" are skipped, as there is no account of
            // that code to select.
            foreach (var (grid, tanda) in new[] { ("dgvAktiva", 1), ("dgvPasiva", -1) })
                foreach (DataGridViewRow r in Grid(neraca, grid).Rows)
                {
                    if (r.Cells["Kode"].Value.ToString() == "-") continue;
                    Field<ComboBox>(bb, "cmbAkun").SelectedValue = r.Cells["Kode"].Value;
                    Assert.Equal(tanda * Convert.ToDouble(r.Cells["Saldo"].Value), Convert.ToDouble(Grid(bb).Rows[Grid(bb).Rows.Count - 1].Cells["Saldo"].Value));
                }
            // Satu baris jurnal tanpa lawan: jurnal dan neraca sama-sama tidak seimbang.
            Q("INSERT INTO BukuBesar (Tanggal, NoBukti, Kode_Akun, Debit, Kredit) VALUES (@p0, 'X-1', '1101', 1000, 0)", T);
            Rentang(jurnal, T, T.AddDays(1));
            Field<DateTimePicker>(neraca, "dtpTanggal").Value = T.AddDays(1);
            Assert.Equal("TIDAK BALANCE", Field<Label>(jurnal, "lblVal4").Text);
            Assert.Equal("TIDAK BALANCE!", Field<Label>(neraca, "lblStatusBalance").Text);
        }
    }
}
