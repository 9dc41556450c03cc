/*
 * xUnit tests for the utility forms: single and mass barcode labels, backup and restore, database
 * reset, update check, dashboard sync and licence info. Forms are opened and their private
 * handlers are called by reflection through AlatBantu and the Basis helpers. Results are read back
 * from controls, private fields, files written to disk or database rows. Outside tools run as real
 * processes: PostgreSQL client tools reached through links named like Windows executables, and
 * python scripts under a stubs folder that listen on a local port. Stub starts each script and its
 * Stand kills it when disposed.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static GalsaNo.Tests.AlatBantu;

namespace GalsaNo.Tests
{
    /// <summary>Alat: barcode, backup dan restore, reset database, update, info lisensi, dan sinkron dashboard.</summary>
    public class AlatTests : Basis
    {
        /// <summary>
        /// Decodes with ZXing; ?. yields null when no barcode is found in the image.
        /// </summary>
        private static string Baca(Bitmap b) => new ZXing.BarcodeReader().Decode(b)?.Text;

        /// <summary>
        /// Two items, one with an empty Barcode_SKU and one with an SKU, so both code sources
        /// appear in the tests.
        /// </summary>
        private const string Barang = "INSERT INTO Items (Kode_Barang, Barcode_SKU, Nama_Barang, Harga_Jual_Ecer, Stok_Total, Is_Active) VALUES ('BRG001', '', 'Paracetamol', 15000, 50, 1), ('BRG002', '899123', 'Amoxicillin', 8000, 50, 1)";

        [Fact]
        public void BarcodeGenerator_KodeDiketikAtauDariFormLain_LabelDibuat_DisimpanPng()
        {
            Q(Barang);
            var frm = Buka(() => new Frm_BarcodeGenerator("", "", ""));
            Field<TextBox>(frm, "txtKodeBarcode").Text = "BRG001";
            Klik(frm, "BtnGenerate_Click");
            var img = (Bitmap)Field<PictureBox>(frm, "picBarcode").Image;
            // The label has a fixed size of 350×160 and decodes back to the typed code.
            Assert.Equal(new Size(350, 160), img.Size);
            Assert.Equal("BRG001", Baca(img));
            Assert.Equal("Paracetamol", Field<string>(frm, "namaBarang"));
            Assert.StartsWith("Rp 15", Field<string>(frm, "hargaBarang"));

            string png = Path.Combine(Path.GetTempPath(), "label_" + Guid.NewGuid().ToString("N") + ".png");
            // The save path is set in advance. The saved PNG is then decoded to confirm it carries
            // the same code.
            JawabDialogFile(png);
            Klik(frm, "BtnSimpan_Click");
            using (var b = new Bitmap(png)) Assert.Equal("BRG001", Baca(b));
            File.Delete(png);
            Field<TextBox>(frm, "txtKodeBarcode").Text = "TIDAKADA-01";   // tak ada barangnya: label kembali ke bawaan
            Klik(frm, "BtnGenerate_Click");
            Assert.Equal("NAMA BARANG|Rp 0", Field<string>(frm, "namaBarang") + "|" + Field<string>(frm, "hargaBarang"));

            // Dibuka dari Master Barang / Transfer Barang: kode terkunci, nama & harga pemanggil dipakai.
            var dari = Buka(() => new Frm_BarcodeGenerator("BRG001", "Nama Baru", "16.000"));
            // The label is generated after the form opens, so the test polls for the image.
            Tunggu(() => Field<PictureBox>(dari, "picBarcode").Image != null);
            Assert.False(Field<TextBox>(dari, "txtKodeBarcode").Enabled);
            Assert.Equal("Nama Baru|Rp 16.000", Field<string>(dari, "namaBarang") + "|" + Field<string>(dari, "hargaBarang"));
        }

        [Fact]
        public void CetakBarcodeMassal_BeberapaBarang_LembarDanHalamanDibangun()
        {
            Q(Barang);
            var frm = Buka(() => new Frm_CetakBarcodeMassal());
            var master = Field<DataGridView>(frm, "dgvMaster");
            var cetak = Field<DataGridView>(frm, "dgvCetak");
            Assert.Equal(2, master.Rows.Count);
            // Row 0 is double-clicked twice and row 1 once. The repeat raises the quantity of the
            // existing print row instead of adding a new one.
            foreach (int r in new[] { 0, 0, 1 }) Panggil(frm, "DgvMaster_CellDoubleClick", null, new DataGridViewCellEventArgs(0, r));
            Assert.Equal(2, cetak.Rows.Count);
            Assert.Equal(2, Convert.ToInt32(cetak.Rows[0].Cells["QTY"].Value));   // Amoxicillin dua kali
            // 2 + 43 = 45 labels. The list is rebuilt after the edit, so the test polls for its
            // size.
            cetak.Rows[1].Cells["QTY"].Value = 43;
            var daftar = Field<System.Collections.IList>(frm, "daftarCetak");
            Tunggu(() => daftar.Count == 45);
            Assert.Contains(Baca((Bitmap)Field<PictureBox>(frm, "picPreview").Image), new[] { "899123", "BRG001" });

            // 40 label per halaman A4: 45 label menjadi dua halaman.
            var pdoc = Field<PrintDocument>(frm, "pdoc");
            // 827×1169 pixels is A4 at 100 dpi, the page the form lays out on.
            using (var kertas = new Bitmap(827, 1169))
            using (var g = Graphics.FromImage(kertas))
            {
                var e = new PrintPageEventArgs(g, new Rectangle(0, 0, 827, 1169), new Rectangle(0, 0, 827, 1169), pdoc.DefaultPageSettings);
                // The same event args are reused. The first page prints 40 labels and asks for
                // another; the second prints the last 5 and stops.
                Panggil(frm, "PrintDocument_PrintPage", pdoc, e);
                Assert.True(e.HasMorePages);
                Panggil(frm, "PrintDocument_PrintPage", pdoc, e);
                Assert.False(e.HasMorePages);
                Assert.Equal(45, Field<int>(frm, "itemTerprintGlobal"));
            }
        }

        [Fact]
        public void BackupRestore_PerintahDariKoneksiAplikasi_DijalankanPgDumpPgRestore()
        {
            var frm = Buka(() => new Frm_Backup_Restore());
            var db = new Npgsql.NpgsqlConnectionStringBuilder(GalsaNo.Helpers.DatabaseHelper.GetConnectionString());
            // The credentials come from the app's own connection string, field by field.
            object cred = Panggil(frm, "GetPgCredentials");
            Assert.Equal((db.Host, db.Port, db.Username, db.Password, db.Database), ((string, int, string, string, string))cred);

            string path = Environment.GetEnvironmentVariable("PATH");
            string bin = Path.Combine(Path.GetTempPath(), "alat_pg_" + Guid.NewGuid().ToString("N"));
            try
            {
                // PATH holds no pg_dump.exe yet, so the backup reports that detection failed.
                Klik(frm, "BtnBackup_Click");                       // belum ada pg_dump.exe
                Assert.Contains("gagal mendeteksi instalasi PostgreSQL", Layar.SemuaPesan);

                Directory.CreateDirectory(bin);
                // Symbolic links with .exe names pointing at the PostgreSQL client tools are put
                // first in PATH, so the form's lookup by Windows file name finds them.
                foreach (string exe in new[] { "pg_dump", "pg_restore" })
                    Jalankan("ln", $"-s /usr/lib/postgresql/15/bin/{exe} {bin}/{exe}.exe");
                Environment.SetEnvironmentVariable("PATH", bin + Path.PathSeparator + path);
                Assert.Equal(Path.Combine(bin, "pg_dump.exe"), Panggil(frm, "CariPathKomponenPostgres", "pg_dump.exe"));

                string file = Path.Combine(bin, "data.backup");
                // One row is written before the backup and one after. Restoring with -c
                // --if-exists as a single transaction must leave only the first row.
                Q("INSERT INTO Kategori (Nama_Kategori) VALUES ('Sebelum Backup')");
                string perintah = PerintahBatch(frm, "BtnBackup_Click", "galsano_backup.bat", file);
                Assert.Contains($"-h \"{db.Host}\" -p {db.Port} -U \"{db.Username}\" -F c -b -v -f \"{file}\" \"{db.Database}\"", perintah);
                // The command line taken from the batch file runs under sh, with the password
                // passed through PGPASSWORD.
                Assert.Equal(0, Jalankan("sh", "-c '" + perintah + "'", db.Password));

                Q("INSERT INTO Kategori (Nama_Kategori) VALUES ('Sesudah Backup')");
                perintah = PerintahBatch(frm, "BtnRestore_Click", "galsano_restore.bat", file);
                Assert.Contains($"-d \"{db.Database}\" -c --if-exists -F c -1 \"{file}\"", perintah);
                Assert.Equal(0, Jalankan("sh", "-c '" + perintah + "'", db.Password));
                Assert.Equal("Sebelum Backup", Nilai<string>("SELECT string_agg(Nama_Kategori, ',') FROM Kategori"));
            }
            finally
            {
                // PATH belongs to the whole process, so it is restored and the temporary tool
                // folder removed even when an assert fails.
                Environment.SetEnvironmentVariable("PATH", path);
                if (Directory.Exists(bin)) Directory.Delete(bin, true);
            }
        }

        /// <summary>
        /// Menjalankan handler sampai ia menulis file batch Windows-nya (yang di sini tidak bisa
        /// dieksekusi dan dihapus lagi); isi batch ditangkap lewat hard link, lalu baris pg_* dikembalikan.
        /// </summary>
        private static string PerintahBatch(Form frm, string handler, string namaBat, string file)
        {
            // An empty file is created at the batch path and hard-linked to a second name. The
            // handler's rewrite of the batch lands in the same file, and deleting the batch name
            // leaves the content reachable through the second link.
            string bat = Path.Combine(Path.GetTempPath(), namaBat), salinan = bat + ".alat";
            // Both names are removed first so a file left by an earlier run cannot be read.
            // File.Delete does not throw for a missing file.
            foreach (string f in new[] { bat, salinan }) File.Delete(f);
            File.WriteAllText(bat, "");
            Jalankan("ln", $"{bat} {salinan}");
            JawabDialogFile(file);
            Klik(frm, handler);
            // Confirms that the handler removed its batch, which shows it ran to the end.
            Assert.False(File.Exists(bat));
            string isi = File.ReadAllText(salinan);
            File.Delete(salinan);
            // Picks the line where the quoted executable is followed by the host switch; First
            // throws when there is no such line.
            return isi.Split('\n').Select(l => l.Trim()).First(l => l.Contains(".exe\" -h"));
        }

        [Fact]
        public void ResetDatabase_TabelTransaksiDikosongkan_TabelSistemDisimpan()
        {
            Q(Barang);
            Q("INSERT INTO Transactions (InvoiceNo, Status, Total_Belanja) VALUES ('INV-1', 'COMPLETED', 15000)");
            Q("INSERT INTO TransactionDetails (TransactionID, ItemID, Qty_Pcs, Subtotal) VALUES (1, 1, 1, 15000)");
            Q("INSERT INTO App_License (Serial_Key, Nama_Toko) VALUES ('X', 'Apotek'); INSERT INTO App_Devices (Hardware_ID) VALUES ('H1'); INSERT INTO SettingToko (NamaToko) VALUES ('Apotek')");
            var frm = Buka(() => new Frm_ResetDatabase());
            var clb = Field<CheckedListBox>(frm, "clbTabel");
            // The offered tables exclude the system ones: users, licence, devices and store
            // settings.
            var daftar = clb.Items.Cast<string>().ToList();
            Assert.Contains("transactions", daftar);
            Assert.Empty(daftar.Intersect(new[] { "users", "app_license", "app_devices", "settingtoko" }));

            Klik(frm, "BtnReset_Click");
            Assert.Contains("Pilih minimal satu tabel", Layar.SemuaPesan);
            clb.SetItemChecked(daftar.IndexOf("transactions"), true);
            clb.SetItemChecked(daftar.IndexOf("transactiondetails"), true);
            // Answering No leaves the one transaction in place.
            Layar.Jawaban = DialogResult.No;
            Klik(frm, "BtnReset_Click");
            Assert.Equal(1L, Nilai<long>("SELECT COUNT(*) FROM Transactions"));
            Layar.Jawaban = DialogResult.Yes;
            Klik(frm, "BtnReset_Click");
            Assert.Equal(0L, Nilai<long>("SELECT COUNT(*) FROM Transactions") + Nilai<long>("SELECT COUNT(*) FROM TransactionDetails"));
            Assert.Equal(2L, Nilai<long>("SELECT COUNT(*) FROM Items"));
            // After a reset the identity starts again, so the next transaction gets ID 1.
            Assert.Equal(1, Nilai<int>("INSERT INTO Transactions (InvoiceNo) VALUES ('INV-2') RETURNING TransactionID"));

            Field<CheckBox>(frm, "chkPilihSemua").Checked = true;
            Klik(frm, "BtnReset_Click");
            Assert.Equal(0L, Nilai<long>("SELECT COUNT(*) FROM Items"));
            // The three rows inserted above plus one Users row make 4, all kept even with every
            // offered table selected.
            Assert.Equal(4L, Nilai<long>("SELECT (SELECT COUNT(*) FROM Users) + (SELECT COUNT(*) FROM App_License) + (SELECT COUNT(*) FROM App_Devices) + (SELECT COUNT(*) FROM SettingToko)"));
        }

        [Fact]
        public void Update_VersiServerLebihBaru_TombolUpdateAktif_SamaDikatakanTerbaru()
        {
            // Di AppDomain baru tidak ada entry assembly, jadi Application.ProductVersion dibaca dari
            // GalsaNo sendiri seperti di GalsaNo.exe (di proses xunit ia "2.9.3+...", bukan Version).
            AppDomain domain = AppDomain.CreateDomain("update", null, AppDomain.CurrentDomain.SetupInformation);
            try
            {
                // CekUpdate derives from MarshalByRefObject, so the calls below run inside the
                // other domain.
                var cek = (CekUpdate)domain.CreateInstanceAndUnwrap(typeof(CekUpdate).Assembly.FullName, typeof(CekUpdate).FullName);
                string kini = cek.Jalankan(0)[0];
                Assert.Equal("1.0.0", kini);   // versi build, seperti di designer Frm_Update
                Version v = new Version(kini);
                // Raises the build number by one, giving a version one step newer than the current
                // one.
                string baru = new Version(v.Major, v.Minor, v.Build + 1, 0).ToString();
                // A newer server version enables the update button; the same version disables it
                // and reports that the app is up to date.
                foreach (var (versi, pesan, aktif) in new[] { (baru, "Pembaruan tersedia! Silakan klik Download & Install.", "True"), (kini, "Anda sudah menggunakan versi terbaru.", "False") })
                {
                    int port = PortBebas();
                    string zip = Path.GetTempFileName();
                    // Disposing the Stand kills the script before the next case starts it on a new
                    // port.
                    using (Stub("update-server/update_server.py", $"--port {port} --version {versi} --file {zip}", port))
                        Assert.Equal(new[] { kini, pesan, aktif, "Versi Terbaru: v" + versi }, cek.Jalankan(port));
                    File.Delete(zip);
                }
            }
            finally { AppDomain.Unload(domain); }
        }

        /// <summary>Frm_Update di AppDomain lain: versi kini, lalu (bila ada port) hasil Cek Update.</summary>
        public class CekUpdate : MarshalByRefObject
        {
            public string[] Jalankan(int port)
            {
                // Static state belongs to each AppDomain, so Layar is started again inside this
                // domain.
                Layar.Mulai();
                using (var frm = Buka(() => new Frm_Update()))
                {
                    string kini = Field<Label>(frm, "lblVersiSekarang").Text.Replace("Versi Saat Ini: v", "");
                    string url = Field<string>(frm, "urlVersionCheck");
                    Assert.Equal("http://127.0.0.1:8766/file-update/update.xml", url);
                    if (port == 0) return new[] { kini };
                    // Points the check at the port where the script listens, keeping the rest of
                    // the address.
                    SetField(frm, "urlVersionCheck", url.Replace("8766", port.ToString()));
                    var btnCek = Field<Control>(frm, "btnCek");
                    Klik(frm, "BtnCek_Click");
                    // The test treats btnCek turning enabled again as the end of the check,
                    // waiting up to 15000 ms.
                    Tunggu(() => btnCek.Enabled, 15000);
                    return new[] { kini, Field<Label>(frm, "lblStatusProgress").Text, Field<Control>(frm, "btnUpdate").Enabled.ToString(), Field<Label>(frm, "lblVersiOnline").Text };
                }
            }
        }

        [Fact]
        public void MenuKasir_SyncDashboard_MengirimNamaTokoDanPenjualanHariIni()
        {
            Q(Barang);
            Q("INSERT INTO SettingToko (NamaToko) VALUES ('Apotek Sehat')");
            Q("INSERT INTO App_License (Serial_Key, No_HP, Nama_Toko) VALUES ('X', '08123456789', 'Apotek Sehat')");
            Q("INSERT INTO Transactions (InvoiceNo, Tanggal, UserID, Total_Belanja, Metode_Bayar, Status) VALUES ('INV-1', NOW(), 1, 30000, 'TUNAI', 'COMPLETED')");
            // Two strips at 15,000 with a cost of 10,000 each give 30,000 turnover and 30,000 −
            // 20,000 = 10,000 profit, the figures expected below.
            Q("INSERT INTO TransactionDetails (TransactionID, ItemID, Qty_Pcs, Harga_Satuan_Pcs, Subtotal, Modal_HPP_Satuan, Satuan) VALUES (1, 1, 2, 15000, 30000, 10000, 'Strip')");
            string keluar = Path.GetTempFileName();
            // The temporary file is deleted so that its reappearance shows the script received
            // data.
            File.Delete(keluar);
            using (Stub("dashboard-sync/dashboard_sync.py", "--port 8765 --out " + keluar, 8765))
            {
                var frm = new Frm_Menu_Kasir();
                Panggil(frm, "JalankanSyncLatarBelakang");
                // The test waits for a full line in the output file, not just for the file to
                // exist.
                Tunggu(() => File.Exists(keluar) && File.ReadAllText(keluar).Contains("\n"), 15000);
            }
            string baris = File.ReadAllText(keluar);
            File.Delete(keluar);
            Assert.Contains("\"apotek_name\": \"Apotek Sehat\"", baris);
            // The username sent is the licence's phone number.
            Assert.Contains("\"username\": \"08123456789\"", baris);
            Assert.Contains($"\"tgl\": \"{DateTime.Today:yyyy-MM-dd}\", \"omzet\": 30000, \"trx\": 1, \"laba\": 10000", baris);
            Assert.Contains("\"produk\": \"Paracetamol\", \"terjual\": 2", baris);
        }

        [Fact]
        public void InfoLisensi_IsiAppLicenseDitampilkan_TanpaLisensiKosong()
        {
            // With no licence row every box stays empty and no message is shown.
            var kosong = Buka(() => new Frm_InfoLisensi());
            foreach (string n in new[] { "txtNamaBisnis", "txtStatusSistem", "txtSerialAktif", "txtKuotaLisensi", "txtKodePerangkat" })
                Assert.Equal("", Field<TextBox>(kosong, n).Text);
            Assert.Equal("", Layar.SemuaPesan);
            kosong.Dispose();

            Q("INSERT INTO App_License (Serial_Key, Max_Devices, App_Expired, Maintenance_Until, Jenis_Lisensi, Nama_Toko, Nama_Owner, No_HP) VALUES ('ABCDE-1234-5678-9XYZ', 3, '2099-12-31', NOW() + INTERVAL '40 days', 'PRO', 'Apotek Sehat', 'Budi', '0812')");
            var frm = Buka(() => new Frm_InfoLisensi());
            Func<string, string> t = n => Field<TextBox>(frm, n).Text;
            string[] kotak = { "txtNamaBisnis", "txtNamaOwner", "txtNoHP", "txtKuotaLisensi", "txtSerialAktif", "txtStatusSistem" };
            Assert.Equal(new[] { "Apotek Sehat", "Budi", "0812", "3 Komputer (PC)", "ABCDE••••-••••-••••-9XYZ", "FULL VERSION (PRO)" }, kotak.Select(t));
            Assert.StartsWith("Aktif s/d ", t("txtMasaMaintenance"));
            // The device code is upper-case hex groups separated by hyphens.
            Assert.Matches("^[0-9A-F]{8}(-[0-9A-F]{1,8})+$", t("txtKodePerangkat"));

            Q("UPDATE App_License SET App_Expired = NOW() - INTERVAL '1 day', Maintenance_Until = '2020-01-05', Jenis_Lisensi = 'Trial'");
            Panggil(frm, "LoadDataLisensi");
            Assert.Equal("EXPIRED (MASA BERLAKU HABIS)", t("txtStatusSistem"));
            Assert.Equal("Expired sejak 05 Jan 2020", t("txtMasaMaintenance"));
            // The extra hour keeps 10 whole days remaining in the moments between this update and
            // the reload.
            Q("UPDATE App_License SET App_Expired = NOW() + INTERVAL '10 days 1 hour'");
            Panggil(frm, "LoadDataLisensi");
            Assert.Equal("TRIAL (10 Hari Tersisa)", t("txtStatusSistem"));
        }
    }

    /// <summary>Bantuan bersama PengaturanTests dan AlatTests.</summary>
    internal static class AlatBantu
    {
        /// <summary>
        /// Finds the handler by name, public or not, and calls it with a null sender. It rethrows
        /// the inner exception so a test sees the handler's own error, then pumps pending window
        /// messages.
        /// </summary>
        public static void Klik(Form f, string handler)
        {
            var m = f.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            try { m.Invoke(f, new object[] { null, EventArgs.Empty }); }
            catch (TargetInvocationException e) { throw e.InnerException; }
            Application.DoEvents();
        }

        /// <summary>
        /// Standard error is read to the end before WaitForExit, so a full pipe cannot stall the
        /// child. PGPASSWORD lets the PostgreSQL tools run without a prompt, and a non-zero exit
        /// prints the command and its errors.
        /// </summary>
        public static int Jalankan(string exe, string args, string pgPassword = null)
        {
            var psi = new ProcessStartInfo(exe, args) { UseShellExecute = false, RedirectStandardError = true };
            if (pgPassword != null) psi.EnvironmentVariables["PGPASSWORD"] = pgPassword;
            using (var p = Process.Start(psi))
            {
                string err = p.StandardError.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0) Console.WriteLine(exe + " " + args + ": " + err);
                return p.ExitCode;
            }
        }

        /// <summary>
        /// Binding port 0 makes the OS pick a free port, which is read and then released for the
        /// caller to use.
        /// </summary>
        public static int PortBebas()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>Menjalankan stand-in python di stubs/ (dicari naik dari folder assembly uji) sampai portnya menerima koneksi.</summary>
        public static Stand Stub(string skrip, string args, int port)
        {
            // Walks up from the test assembly's folder until a folder containing stubs is found.
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(dir.FullName, "stubs"))) dir = dir.Parent;
            var p = Process.Start(new ProcessStartInfo("python3", Path.Combine(dir.FullName, "stubs", skrip) + " " + args) { UseShellExecute = false });
            var s = new Stand { Proses = p };
            try
            {
                // Polls until a TCP connect to the port succeeds, failing at once if the script
                // has already exited.
                Basis.Tunggu(() =>
                {
                    Assert.False(p.HasExited, "stand-in berhenti: " + skrip);
                    try { using (new TcpClient("127.0.0.1", port)) return true; } catch (SocketException) { return false; }
                });
            }
            catch { s.Dispose(); throw; }
            return s;
        }

        /// <summary>
        /// Kills the script if it is still running, waits for it to end, and always releases the
        /// Process.
        /// </summary>
        public sealed class Stand : IDisposable
        {
            public Process Proses;
            public void Dispose() { try { if (!Proses.HasExited) Proses.Kill(); Proses.WaitForExit(); } finally { Proses.Dispose(); } }
        }
    }
}
