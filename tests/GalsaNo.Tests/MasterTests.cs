/*
 * Master-data tests that drive each form through its own private handlers by reflection. Each one
 * adds records with rejected input, checks duplicates, edits, searches and deletes, then checks
 * the stored rows and the SystemLogs trail. Forms open through Basis.Buka, so code after await in
 * async save handlers runs while Tunggu pumps messages. Rejections are read either from
 * MaterialSkin snackbars through Snack or from MessageBox texts recorded by Layar, which also
 * answers confirmations with its default Yes. MasterNama covers the four masters that hold a
 * single name. The item test also round-trips an Excel template through download and repeated
 * import.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ClosedXML.Excel;
using GalsaNo.Helpers;
using MaterialSkin.Controls;
using Xunit;

namespace GalsaNo.Tests
{
    /// <summary>Master data dan log sistem: tambah, tolak, edit, cari, hapus lewat form-nya sendiri.</summary>
    public class MasterTests : Basis
    {
        // ---------- bantuan ----------

        private static void Klik(Form f, string handler) => Panggil(f, handler, null, EventArgs.Empty);
        /// <summary>
        /// Raises the control's Click event through its protected OnClick, as a user click would,
        /// for buttons whose handler name the test does not use.
        /// </summary>
        private static void Tekan(Control tombol) => Panggil(tombol, "OnClick", EventArgs.Empty);

        /// <summary>Klik sel tombol (EDIT/HAPUS) di grid seperti pengguna.</summary>
        private static void KlikSel(DataGridView dgv, string kolom, int baris) =>
            Panggil(dgv, "OnCellContentClick", new DataGridViewCellEventArgs(dgv.Columns[kolom].Index, baris));

        /// <summary>
        /// Returns the index of the first row whose cell text equals nilai; First throws when no
        /// row matches.
        /// </summary>
        private static int Baris(DataGridView dgv, string kolom, string nilai) =>
            dgv.Rows.Cast<DataGridViewRow>().First(r => Convert.ToString(r.Cells[kolom].Value) == nilai).Index;

        /// <summary>
        /// Collects the label texts of every open MaterialSnackBar; the result is empty when none
        /// is showing.
        /// </summary>
        private static string Snack() => string.Join("\n", Application.OpenForms.OfType<MaterialSnackBar>()
            .SelectMany(s => s.Controls.OfType<Label>()).Select(l => l.Text));

        /// <summary>
        /// Joins one module's actions with commas in LogID order, such as TAMBAH,EDIT,HAPUS.
        /// COALESCE returns an empty string when the module has no entries.
        /// </summary>
        private static string Log(string modul) =>
            Nilai<string>("SELECT COALESCE(string_agg(Aksi, ',' ORDER BY LogID), '') FROM SystemLogs WHERE Modul = @p0", modul);

        /// <summary>Golongan, Kategori, Kemasan, Sediaan: satu kolom nama, pola form yang sama.</summary>
        private void MasterNama<T>(string x) where T : Form, new()
        {
            // For x = Golongan this gives table Golongan, column Nama_Golongan, id GolonganID, log
            // module MASTER GOLONGAN, box txtNamaGolongan and handler BtnTambahGolongan_Click. The
            // names are written into the SQL text because identifiers cannot be parameters.
            string tabel = x, kolom = "Nama_" + x, modul = "MASTER " + x.ToUpper();
            var frm = Buka<T>();
            var dgv = Field<DataGridView>(frm, "dgvData");
            var grid = Field<Control>(frm, "pnlGridContainer");
            var nama = Field<TextBox>(frm, "txtNama" + x);
            Func<long> jumlah = () => Nilai<long>($"SELECT COUNT(*) FROM {tabel}");
            // This is the baseline count; later checks compare against it rather than against
            // zero.
            long awal = jumlah();

            Klik(frm, "BtnTambah" + x + "_Click");
            // A disabled grid container is taken as the form's input mode, and its re-enabling as
            // the end of a save.
            Tunggu(() => !grid.Enabled);
            Klik(frm, "BtnSimpan_Click");                      // nama kosong ditolak
            Assert.Contains("Wajib Diisi", Snack());
            // The padded name must be stored trimmed, because the count below looks for 'Uji Satu'
            // exactly.
            nama.Text = "  Uji Satu ";
            Klik(frm, "BtnSimpan_Click");
            Klik(frm, "BtnSimpan_Click");                      // klik kedua saat menyimpan diabaikan
            Tunggu(() => grid.Enabled);
            Assert.DoesNotContain("Gagal", Layar.SemuaPesan);
            Assert.Equal(1L, Nilai<long>($"SELECT COUNT(*) FROM {tabel} WHERE {kolom} = 'Uji Satu'"));

            Klik(frm, "BtnTambah" + x + "_Click");             // nama kembar (beda huruf) ditolak
            Tunggu(() => !grid.Enabled);
            nama.Text = "uji satu";
            Klik(frm, "BtnSimpan_Click");
            // This rejection arrives as a MessageBox recorded by Layar, not as a snackbar, and the
            // count stays at awal + 1.
            Assert.Contains("sudah ada di database", Layar.SemuaPesan);
            Assert.Equal(awal + 1, jumlah());
            Klik(frm, "BtnBatal_Click");

            KlikSel(dgv, "EDIT", Baris(dgv, "NAMA", "Uji Satu"));
            // The wait also covers the edit values arriving after the click.
            Tunggu(() => !grid.Enabled && nama.Text == "Uji Satu");
            nama.Text = "Uji Dua";
            Klik(frm, "BtnSimpan_Click");
            Tunggu(() => grid.Enabled);
            // The highest id is the row added above, now renamed.
            Assert.Equal("Uji Dua", Nilai<string>($"SELECT {kolom} FROM {tabel} ORDER BY {x}ID DESC LIMIT 1"));

            var cari = Field<TextBox>(frm, "txtCari");
            // Filtering follows the text change, so each row count is awaited. 'dua' matches 'Uji
            // Dua' regardless of case.
            cari.Text = "zzz";
            Tunggu(() => dgv.Rows.Count == 0);
            cari.Text = "dua";
            Tunggu(() => dgv.Rows.Count == 1);

            // Row 0 is the only row left by the filter. Deleting it brings the count back to awal,
            // and the log holds exactly the three actions in order.
            KlikSel(dgv, "HAPUS", 0);                            // konfirmasi dijawab Ya
            Assert.Equal(awal, jumlah());
            Assert.Equal("TAMBAH,EDIT,HAPUS", Log(modul));
        }

        [Fact] public void Golongan_TambahEditCariHapus() => MasterNama<Frm_MasterGolongan>("Golongan");
        [Fact] public void Kategori_TambahEditCariHapus() => MasterNama<Frm_MasterKategori_Baru>("Kategori");
        [Fact] public void Kemasan_TambahEditCariHapus() => MasterNama<Frm_MasterKemasan_Baru>("Kemasan");
        [Fact] public void Sediaan_TambahEditCariHapus() => MasterNama<Frm_MasterSediaan>("Sediaan");

        [Fact]
        public void Barang_TambahDenganSaldoAwal_KodeKembarDitolak_EditCari_EksporImpor_Hapus()
        {
            // The Golongan and Kemasan values fill the combo boxes. Account 3101 is the one whose
            // balance the import check reads, and 200000 of that balance comes from the first
            // save.
            DatabaseHelper.ExecuteNonQuery("INSERT INTO Golongan (Nama_Golongan) VALUES ('Obat Bebas'); INSERT INTO Kemasan (Nama_Kemasan) VALUES ('Box'), ('Strip'); INSERT INTO COA (Kode_Akun, Nama_Akun) VALUES ('3101', 'Modal')");
            var frm = Buka<Frm_MasterBarang>();
            var dgv = Field<DataGridView>(frm, "dgvData");
            var grid = Field<Control>(frm, "pnlGridContainer");
            Func<string, TextBox> t = n => Field<TextBox>(frm, n);
            Func<string, ComboBox> c = n => Field<ComboBox>(frm, n);

            Klik(frm, "BtnTambahBarang_Click");
            // The add handler fills in a code at once, without any wait.
            string kode = t("txtKodeBarang").Text;
            Assert.False(string.IsNullOrEmpty(kode));
            t("txtNamaBarang").Text = "Paracetamol";
            c("cmbGolongan").SelectedItem = "Obat Bebas";
            c("cmbBeli").SelectedItem = "Box";
            c("cmbJual").SelectedItem = "Strip";
            t("txtKonversi").Text = "10";
            // Prices typed with thousands commas are per box: 20000 / Konversi 10 = 2000 per
            // strip. 100 strips at 2000 give a 200000 journal with equal debit and credit.
            t("txtHargaModal").Text = "20,000";
            t("txtEcer").Text = "2,500";
            t("txtStokAwal").Text = "100";
            t("txtBatch").Text = "B1";
            Klik(frm, "BtnSimpan_Click");
            Tunggu(() => grid.Enabled);
            var item = Q("SELECT * FROM Items WHERE Kode_Barang = @p0", kode).Rows[0];
            Assert.Equal(2000m, Convert.ToDecimal(item["harga_modal_average"]));   // per satuan kecil
            Assert.Equal(100m, Convert.ToDecimal(item["stok_total"]));
            Assert.Equal(100m, Nilai<decimal>("SELECT Stok_Sisa_Batch FROM Item_Batches WHERE No_Batch = 'B1'"));
            Assert.Equal(200000m, Nilai<decimal>("SELECT SUM(Debit) FROM BukuBesar"));
            Assert.Equal(200000m, Nilai<decimal>("SELECT SUM(Kredit) FROM BukuBesar"));

            Klik(frm, "BtnTambahBarang_Click");                  // kode kembar ditolak
            // The duplicate code leaves Items at a single row.
            t("txtKodeBarang").Text = kode;
            t("txtNamaBarang").Text = "Lain";
            c("cmbGolongan").SelectedItem = "Obat Bebas";
            Klik(frm, "BtnSimpan_Click");
            Assert.Contains("Kode Barang sudah terpakai", Layar.SemuaPesan);
            Assert.Equal(1L, Nilai<long>("SELECT COUNT(*) FROM Items"));
            Klik(frm, "BtnBatal_Click");

            KlikSel(dgv, "EDIT", Baris(dgv, "KODE", kode));
            // Edit shows the per-box price again (2000 × 10), and saving it changes neither the
            // average price nor the stock.
            Assert.Equal("20,000", t("txtHargaModal").Text);
            t("txtNamaBarang").Text = "Paracetamol 500";
            Klik(frm, "BtnSimpan_Click");
            Tunggu(() => grid.Enabled);
            item = Q("SELECT * FROM Items WHERE Kode_Barang = @p0", kode).Rows[0];
            Assert.Equal("Paracetamol 500", item["nama_barang"]);
            Assert.Equal(2000m, Convert.ToDecimal(item["harga_modal_average"]));
            Assert.Equal(100m, Convert.ToDecimal(item["stok_total"]));

            t("txtCari").Text = "zzz";
            Tunggu(() => dgv.Rows.Count == 0);
            t("txtCari").Text = "parac";
            Tunggu(() => dgv.Rows.Count == 1);

            string xlsx = Path.Combine(Path.GetTempPath(), "barang_" + Guid.NewGuid().ToString("N") + ".xlsx");
            // The dialog answer is armed before the button is pressed, because the save dialog
            // blocks inside the handler. Sheet row 2 is the existing item, with its code in column
            // 1, its name in column 3 and the box price in column 15.
            JawabDialogFile(xlsx);
            Tekan(Field<Control>(frm, "btnDownloadTemplate"));
            Assert.Contains("Template berhasil diunduh", Layar.SemuaPesan);
            using (var wb = new XLWorkbook(xlsx))
            {
                var ws = wb.Worksheet(1);
                Assert.Equal(kode, ws.Cell(2, 1).GetString());
                Assert.Equal("Paracetamol 500", ws.Cell(2, 3).GetString());
                Assert.Equal(20000, ws.Cell(2, 15).GetDouble());            // harga beli per box
                // Row 3 adds a new item whose golongan is not yet in the table, with 30 in column
                // 20 and an expiry in column 23, all checked after the import.
                object[] baru = { "IMP-001", "", "Amoxicillin", "", "Obat Keras", "", "", "", "", "", "Box", "Strip", 10, 0, 5000, 6000, 0, 0, 0, 30, 5000, "", "2030-01-31" };
                for (int i = 0; i < baru.Length; i++) ws.Cell(3, i + 1).Value = XLCellValue.FromObject(baru[i]);
                wb.Save();
            }
            Action impor = () =>
            {
                // Clearing the recorded messages first makes the waits below see only this run.
                // The second wait lasts until the import button is enabled again.
                lock (Layar.Pesan) Layar.Pesan.Clear();
                JawabDialogFile(xlsx);
                Tekan(Field<Control>(frm, "btnImportObat"));
                Tunggu(() => Layar.SemuaPesan.Contains("Impor Sukses") || Layar.SemuaPesan.Contains("Error Import"));
                Tunggu(() => Field<Control>(frm, "btnImportObat").Enabled);
            };
            while (DateTime.Now.Second > 45) Thread.Sleep(500);     // impor ulang di bawah jatuh di menit yang sama
            impor();
            // The count is two rows: the exported item and the new one.
            Assert.Contains("Berhasil mengimpor 2 data barang", Layar.SemuaPesan);
            var imp = Q("SELECT * FROM Items WHERE Kode_Barang = 'IMP-001'").Rows[0];
            Assert.Equal(30m, Convert.ToDecimal(imp["stok_total"]));
            Assert.Equal(500m, Convert.ToDecimal(imp["harga_modal_average"]));    // 5000 per box isi 10
            // Importing the existing row again keeps its average price at 2000.
            Assert.Equal(2000m, Nilai<decimal>("SELECT Harga_Modal_Average FROM Items WHERE Kode_Barang = @p0", kode));
            Assert.Equal(350000m, Nilai<decimal>("SELECT Saldo_Current FROM COA WHERE Kode_Akun = '3101'"));   // 200.000 + 30 x 5.000
            Assert.Equal(new DateTime(2030, 1, 31), Nilai<DateTime>("SELECT Tanggal_Expired FROM Item_Batches WHERE ItemID = @p0", imp["itemid"]));
            // The unknown golongan is created exactly once.
            Assert.Equal(1L, Nilai<long>("SELECT COUNT(*) FROM Golongan WHERE Nama_Golongan = 'Obat Keras'"));

            impor();                                              // file sama lagi: No Bukti SA kembar, semua dibatalkan
            Assert.Contains("Gagal memproses", Layar.SemuaPesan);
            // No success text appears at all, so the rejected run reports nothing as imported.
            Assert.DoesNotContain("Berhasil mengimpor", Layar.SemuaPesan);

            using (var wb = new XLWorkbook(xlsx))                 // harga besar & resep diubah lewat lembar ekspor
            {
                var ws = wb.Worksheet(1);
                // Row 2 gets new prices in columns 17 and 18, and row 3's column 20 is set to 0
                // before the third run.
                ws.Cell(2, 17).Value = 25000; ws.Cell(2, 18).Value = 2800; ws.Cell(3, 20).Value = 0;
                wb.Save();
            }
            impor();
            var harga = Q("SELECT Harga_Jual_Besar, Harga_Jual_Resep FROM Items WHERE Kode_Barang = @p0", kode).Rows[0];
            Assert.Equal(25000m, Convert.ToDecimal(harga[0]));
            Assert.Equal(2800m, Convert.ToDecimal(harga[1]));
            File.Delete(xlsx);

            KlikSel(dgv, "HAPUS", Baris(dgv, "KODE", kode));
            Assert.Equal(0L, Nilai<long>("SELECT COUNT(*) FROM Items WHERE Kode_Barang = @p0", kode));
            // The log holds exactly five entries, in this order, under MASTER BARANG.
            Assert.Equal("TAMBAH,EDIT,TAMBAH,TAMBAH,HAPUS", Log("MASTER BARANG"));
        }

        [Fact]
        public void Pelanggan_TambahMember_AlamatKosongDanHpKembarDitolak_EditCariHapus()
        {
            var frm = Buka<Frm_MasterPelanggan_Baru>();
            var dgv = Field<DataGridView>(frm, "dgvData");
            var grid = Field<Control>(frm, "pnlGridContainer");
            Func<string, Control> k = n => Field<Control>(frm, n);

            Klik(frm, "BtnTambahPelanggan_Click");
            Tunggu(() => !grid.Enabled);
            // The first customer in an empty table gets code PLG-0001.
            Assert.Equal("PLG-0001", k("txtKodePelanggan").Text);
            k("txtNamaPelanggan").Text = "Budi";
            k("txtTelepon").Text = "0811";
            Klik(frm, "BtnSimpan_Click");
            // A missing address stops the save with a MessageBox.
            Assert.Contains("Alamat wajib diisi", Layar.SemuaPesan);
            k("txtAlamat").Text = "Jl. Mawar 1";
            // The limit typed with commas is stored as 1500000, and jenis_pelanggan comes out as
            // PRIBADI although the test never sets it.
            k("txtCreditLimit").Text = "1,500,000";
            Field<MaterialCheckbox>(frm, "chkIsMember").Checked = true;
            Klik(frm, "BtnSimpan_Click");
            Tunggu(() => grid.Enabled);
            var r = Q("SELECT * FROM Customers WHERE Kode_Pelanggan = 'PLG-0001'").Rows[0];
            Assert.Equal("Budi", r["nama_pelanggan"]);
            Assert.Equal(1, Convert.ToInt32(r["is_member"]));
            Assert.Equal(1500000m, Convert.ToDecimal(r["credit_limit"]));
            Assert.Equal("PRIBADI", r["jenis_pelanggan"]);

            Klik(frm, "BtnTambahPelanggan_Click");               // nomor HP kembar ditolak
            Tunggu(() => !grid.Enabled);
            k("txtNamaPelanggan").Text = "Ani";
            k("txtTelepon").Text = "0811";
            k("txtAlamat").Text = "Jl. Melati";
            Klik(frm, "BtnSimpan_Click");
            // This message is awaited, unlike the earlier rejections, and Customers still holds
            // one row.
            Tunggu(() => Layar.SemuaPesan.Contains("Nomor HP ini sudah terdaftar"));
            Assert.Equal(1L, Nilai<long>("SELECT COUNT(*) FROM Customers"));
            Klik(frm, "BtnBatal_Click");

            KlikSel(dgv, "EDIT", Baris(dgv, "KODE", "PLG-0001"));
            Tunggu(() => !grid.Enabled && k("txtNamaPelanggan").Text == "Budi");
            // The saved limit is shown back with thousands commas.
            Assert.Equal("1,500,000", k("txtCreditLimit").Text);
            k("txtNamaPelanggan").Text = "Budi Santoso";
            Klik(frm, "BtnSimpan_Click");
            Tunggu(() => grid.Enabled);
            Assert.Equal("Budi Santoso", Nilai<string>("SELECT Nama_Pelanggan FROM Customers"));
            Assert.Equal(1500000m, Nilai<decimal>("SELECT Credit_Limit FROM Customers"));

            k("txtCari").Text = "zzz";
            Tunggu(() => dgv.Rows.Count == 0);
            k("txtCari").Text = "santoso";
            Tunggu(() => dgv.Rows.Count == 1);

            KlikSel(dgv, "HAPUS", 0);
            // Deletion is soft here: Is_Active becomes 0 and the row leaves the grid.
            Assert.Equal(0, Nilai<int>("SELECT Is_Active FROM Customers"));
            Assert.Equal(0, dgv.Rows.Count);
            Assert.Equal("TAMBAH,EDIT,HAPUS", Log("MASTER PELANGGAN"));
        }

        [Fact]
        public void Supplier_Tambah_NamaKosongDanKembarDitolak_EditCariHapus()
        {
            var frm = Buka<Frm_MasterSupplier_Baru>();
            var dgv = Field<DataGridView>(frm, "dgvData");
            var grid = Field<Control>(frm, "pnlGridContainer");
            Func<string, TextBox> t = n => Field<TextBox>(frm, n);

            Klik(frm, "BtnTambahSupplier_Click");
            Tunggu(() => !grid.Enabled);
            // The first supplier gets code SPL-0001, and an empty name is reported in a snackbar.
            Assert.Equal("SPL-0001", t("txtKodeSupplier").Text);
            Klik(frm, "BtnSimpan_Click");
            Assert.Contains("Nama PBF Wajib Diisi", Snack());
            t("txtNamaSupplier").Text = "PT Kimia Farma";
            t("txtTermin").Text = "30";
            t("txtNoRekening").Text = "123456";
            Klik(frm, "BtnSimpan_Click");
            Tunggu(() => grid.Enabled);
            var r = Q("SELECT * FROM Suppliers WHERE Kode_Supplier = 'SPL-0001'").Rows[0];
            Assert.Equal("PT Kimia Farma", r["nama_supplier"]);
            Assert.Equal(30, Convert.ToInt32(r["termin_hari"]));
            // An empty contact field is stored as NULL.
            Assert.Equal(DBNull.Value, r["kontak_person"]);

            Klik(frm, "BtnTambahSupplier_Click");
            Tunggu(() => !grid.Enabled);
            t("txtNamaSupplier").Text = "pt kimia farma";
            Klik(frm, "BtnSimpan_Click");
            Assert.Contains("PBF dengan nama ini sudah terdaftar", Layar.SemuaPesan);
            Klik(frm, "BtnBatal_Click");

            KlikSel(dgv, "EDIT", Baris(dgv, "KODE", "SPL-0001"));
            Tunggu(() => !grid.Enabled && t("txtNamaSupplier").Text == "PT Kimia Farma");
            t("txtKontak").Text = "Andi";
            Klik(frm, "BtnSimpan_Click");
            Tunggu(() => grid.Enabled);
            Assert.Equal("Andi", Nilai<string>("SELECT Kontak_Person FROM Suppliers"));
            // The edit log names the changed field, with an arrow from the empty old value to the
            // new one.
            Assert.Contains("Kontak Person ( ➔ Andi)", Nilai<string>("SELECT Keterangan FROM SystemLogs WHERE Aksi = 'EDIT'"));

            t("txtCari").Text = "zzz";
            Tunggu(() => dgv.Rows.Count == 0);
            // The search matches the contact person too, since the supplier name holds no such
            // text.
            t("txtCari").Text = "andi";
            Tunggu(() => dgv.Rows.Count == 1);

            KlikSel(dgv, "HAPUS", 0);
            // This is also a soft delete, logged under MASTER PBF.
            Assert.Equal(0, Nilai<int>("SELECT Is_Active FROM Suppliers"));
            Assert.Equal("TAMBAH,EDIT,HAPUS", Log("MASTER PBF"));
        }

        [Fact]
        public void Bank_TambahDenganAkun_NoRekeningKosongDitolak_EditCariNonaktif()
        {
            // Seeds a detail Kas & Bank account for the account combo to list.
            DatabaseHelper.ExecuteNonQuery("INSERT INTO COA (Kode_Akun, Nama_Akun, Tipe_Akun, Is_Header, Is_Active) VALUES ('1102-010', 'Bank BCA', 'Kas & Bank', 0, 1)");
            var frm = Buka<Frm_MasterBank>();
            var dgv = Field<DataGridView>(frm, "dgvData");
            Func<string, TextBox> t = n => Field<TextBox>(frm, n);
            var coa = Field<ComboBox>(frm, "cmbCOA");

            // This test has no waits: add, save and edit take effect before the next line runs.
            Tekan(Field<Control>(frm, "btnTambah"));
            t("txtNamaBank").Text = "bca";
            Klik(frm, "BtnSimpan_Click");
            Assert.Contains("Nomor Rekening wajib diisi", Layar.SemuaPesan);
            t("txtNoRekening").Text = "0123";
            t("txtAtasNama").Text = "apotek sehat";
            coa.SelectedIndex = coa.FindString("[1102-010]");
            Field<ComboBox>(frm, "cmbPeruntukan").SelectedItem = "PENERIMAAN PIUTANG";
            Klik(frm, "BtnSimpan_Click");
            // The bank name and account holder are stored in upper case, and the account code is
            // taken from the selected combo item.
            var r = Q("SELECT * FROM BankAccounts").Rows[0];
            Assert.Equal("BCA", r["nama_bank"]);
            Assert.Equal("APOTEK SEHAT", r["atas_nama"]);
            Assert.Equal("1102-010", r["kode_akun"]);
            Assert.Equal("PENERIMAAN PIUTANG", r["peruntukan"]);

            KlikSel(dgv, "EDIT", 0);
            // Combo items read '[code] name', which is why FindString on the bracketed code
            // selects the right one.
            Assert.Equal("[1102-010] Bank BCA", coa.Text);
            t("txtNoRekening").Text = "0456";
            Klik(frm, "BtnSimpan_Click");
            Assert.Equal("0456", Nilai<string>("SELECT No_Rekening FROM BankAccounts"));
            // Editing updates the one existing row instead of adding another.
            Assert.Equal(1L, Nilai<long>("SELECT COUNT(*) FROM BankAccounts"));

            t("txtCari").Text = "zzz";
            Tunggu(() => dgv.Rows.Count == 0);
            t("txtCari").Text = "0456";
            Tunggu(() => dgv.Rows.Count == 1);

            KlikSel(dgv, "HAPUS", 0);
            // Deleting deactivates the account rather than removing its row.
            Assert.Equal(0, Nilai<int>("SELECT Is_Active FROM BankAccounts"));
        }

        [Fact]
        public void User_Tambah_UsernameKembarPasswordLamaSalahAdminTerakhirDitolak_EditCariHapus()
        {
            var frm = Buka<Frm_User_Baru>();
            var dgv = Field<DataGridView>(frm, "dgvData");
            var grid = Field<Control>(frm, "pnlGridContainer");
            Func<string, TextBox> t = n => Field<TextBox>(frm, n);

            Klik(frm, "BtnTambahUser_Click");
            Tunggu(() => !grid.Enabled);
            t("txtNama").Text = "Siti";
            t("txtUsername").Text = "admin";
            t("txtPassword").Text = "rahasia";
            Field<ComboBox>(frm, "cmbRole").SelectedItem = "KASIR";
            Klik(frm, "BtnSimpan_Click");
            // The fresh database already holds the username 'admin'.
            Assert.Contains("Username 'admin' sudah dipakai", Layar.SemuaPesan);
            t("txtUsername").Text = "siti";
            Klik(frm, "BtnSimpan_Click");
            Tunggu(() => grid.Enabled);
            var r = Q("SELECT * FROM Users WHERE Username = 'siti'").Rows[0];
            // The password is stored exactly as typed.
            Assert.Equal("rahasia", r["password"]);
            Assert.Equal("KASIR", r["role"]);

            KlikSel(dgv, "EDIT", Baris(dgv, "USER", "siti"));
            Tunggu(() => !grid.Enabled && t("txtNama").Text == "Siti");
            // Changing the password needs the checkbox and the correct old password; a wrong one
            // keeps the old password until the retry.
            Field<MaterialCheckbox>(frm, "chkUbahPassword").Checked = true;
            t("txtPasswordLama").Text = "salah";
            t("txtPassword").Text = "baru";
            Klik(frm, "BtnSimpan_Click");
            Assert.Contains("Password Lama yang Anda ketik SALAH", Layar.SemuaPesan);
            t("txtPasswordLama").Text = "rahasia";
            Klik(frm, "BtnSimpan_Click");
            Tunggu(() => grid.Enabled);
            Assert.Equal("baru", Nilai<string>("SELECT Password FROM Users WHERE Username = 'siti'"));

            KlikSel(dgv, "HAPUS", Baris(dgv, "USER", "admin"));   // admin terakhir tidak boleh dihapus
            Assert.Contains("minimal 1 (satu) akun dengan hak akses ADMIN", Layar.SemuaPesan);
            Assert.Equal(1L, Nilai<long>("SELECT COUNT(*) FROM Users WHERE Role = 'ADMIN'"));

            t("txtCari").Text = "zzz";
            Tunggu(() => dgv.Rows.Count == 0);
            t("txtCari").Text = "siti";
            Tunggu(() => dgv.Rows.Count == 1);
            KlikSel(dgv, "HAPUS", 0);
            // Unlike customers and suppliers, users are removed outright.
            Assert.Equal(0L, Nilai<long>("SELECT COUNT(*) FROM Users WHERE Username = 'siti'"));
            Assert.Equal("TAMBAH,EDIT,HAPUS", Log("MASTER PENGGUNA"));
        }

        [Fact]
        public void SystemLog_DaftarCatatLogTerbaruDulu_SaringDanSegarkan()
        {
            DatabaseHelper.CatatLog("TAMBAH", "MASTER GOLONGAN", "Menambah master golongan baru: Obat Keras");
            DatabaseHelper.CatatLog("HAPUS", "MASTER PBF", "Menghapus PBF: PT Uji");
            // The total counts every log row, including any written before these two.
            long semua = Nilai<long>("SELECT COUNT(*) FROM SystemLogs");
            var frm = Buka<Frm_SystemLog>();
            var dgv = Field<DataGridView>(frm, "dgvData");
            var info = Field<Label>(frm, "lblPaginationInfo");

            Assert.Contains($"dari {semua} rekam jejak", info.Text);
            // Rows run newest first, so the later HAPUS entry is on top. The user shown is the
            // session name, and the date starts with today in the current culture's dd MMM yyyy
            // form.
            DataGridViewRow atas = dgv.Rows[0];
            Assert.Equal("HAPUS", atas.Cells[2].Value);
            Assert.Equal("MASTER PBF", atas.Cells[3].Value);
            Assert.Equal(UserSession.NamaUtama, atas.Cells[1].Value);
            Assert.StartsWith(DateTime.Now.ToString("dd MMM yyyy"), Convert.ToString(atas.Cells[0].Value));

            // The search matches the log description regardless of case.
            Field<TextBox>(frm, "txtCari").Text = "obat keras";
            Tunggu(() => dgv.Rows.Count == 1);
            Assert.Equal("MASTER GOLONGAN", dgv.Rows[0].Cells[3].Value);

            Tekan(Field<Control>(frm, "btnRefresh"));
            // Refresh shows every row again, so all of them fit on the first page.
            Assert.Equal(semua, dgv.Rows.Count);
        }
    }
}
