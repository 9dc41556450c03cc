using System;
using System.Configuration;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Npgsql;

namespace GalsaNo.Helpers
{
    /// <summary>
    /// Pusat koneksi PostgreSQL aplikasi. Semua query dan perintah melempar exception bila gagal
    /// (form yang memanggil menangkapnya sendiri), kecuali CatatLog yang tidak boleh
    /// menggagalkan transaksi hanya karena log tidak tertulis.
    /// </summary>
    public static class DatabaseHelper
    {
        private const string NamaKoneksi = "GalsaNo";

        /// <summary>
        /// Connection string "GalsaNo" dari App.config (GalsaNo.exe.config), format Npgsql:
        /// Host=...;Port=...;Username=...;Password=...;Database=... (dibaca juga oleh Frm_Backup_Restore).
        /// </summary>
        public static string GetConnectionString()
        {
            ConnectionStringSettings cs = ConfigurationManager.ConnectionStrings[NamaKoneksi];
            if (cs == null || string.IsNullOrWhiteSpace(cs.ConnectionString))
                throw new ConfigurationErrorsException("Connection string '" + NamaKoneksi + "' tidak ditemukan di file konfigurasi aplikasi.");
            return cs.ConnectionString;
        }

        /// <summary>Koneksi baru yang sudah terbuka. Pemanggil wajib men-dispose (using).</summary>
        public static NpgsqlConnection CreateConnection()
        {
            NpgsqlConnection conn = new NpgsqlConnection(GetConnectionString());
            try
            {
                conn.Open();
            }
            catch
            {
                conn.Dispose();
                throw;
            }
            return conn;
        }

        /// <summary>Menjalankan SELECT dan mengembalikan hasilnya. Parameter boleh null.</summary>
        public static DataTable ExecuteQuery(string query, params NpgsqlParameter[] parameters)
        {
            return Jalankan(query, parameters, cmd =>
            {
                DataTable dt = new DataTable();
                using (NpgsqlDataAdapter da = new NpgsqlDataAdapter(cmd))
                {
                    da.Fill(dt);
                }
                // PostgreSQL mengembalikan nama kolom tanpa kutip dalam huruf kecil, sedangkan
                // DataGridView.Columns["Nama"] di Mono membedakan huruf besar/kecil: pakai
                // penulisan nama kolom seperti di teks query.
                foreach (DataColumn c in dt.Columns)
                {
                    Match m = Regex.Match(query, @"\bAS\s+(" + Regex.Escape(c.ColumnName) + @")\b", RegexOptions.IgnoreCase);
                    if (!m.Success) m = Regex.Match(query, @"(\b" + Regex.Escape(c.ColumnName) + @"\b)", RegexOptions.IgnoreCase);
                    if (m.Success) c.ColumnName = m.Groups[1].Value;
                }
                return dt;
            });
        }

        /// <summary>Menjalankan INSERT/UPDATE/DELETE/DDL. Mengembalikan jumlah baris yang terpengaruh.</summary>
        public static int ExecuteNonQuery(string query, params NpgsqlParameter[] parameters)
        {
            return Jalankan(query, parameters, cmd => cmd.ExecuteNonQuery());
        }

        /// <summary>Satu koneksi baru untuk satu perintah; dipakai ExecuteQuery dan ExecuteNonQuery.</summary>
        private static T Jalankan<T>(string query, NpgsqlParameter[] parameters, Func<NpgsqlCommand, T> kerja)
        {
            using (NpgsqlConnection conn = CreateConnection())
            using (NpgsqlCommand cmd = new NpgsqlCommand(query, conn))
            {
                TambahParameter(cmd, parameters);
                try
                {
                    return kerja(cmd);
                }
                catch (NpgsqlException ex) when (!(ex is PostgresException))
                {
                    BuangKoneksiRusak(conn);
                    throw;
                }
                finally
                {
                    // Lepas parameter dari command agar array yang sama bisa dipakai lagi.
                    cmd.Parameters.Clear();
                }
            }
        }

        /// <summary>
        /// Kesalahan protokol (bukan error SQL dari server), misalnya NUMERIC dengan lebih dari 28 digit
        /// yang tidak muat di System.Decimal, membuat koneksi tidak sinkron. Pool dikosongkan agar
        /// koneksi itu tidak dipakai lagi oleh query berikutnya.
        /// </summary>
        private static void BuangKoneksiRusak(NpgsqlConnection conn)
        {
            try { NpgsqlConnection.ClearPool(conn); } catch { }
        }

        private static void TambahParameter(NpgsqlCommand cmd, NpgsqlParameter[] parameters)
        {
            if (parameters == null) return;
            foreach (NpgsqlParameter p in parameters)
            {
                if (p != null) cmd.Parameters.Add(p);
            }
        }

        /// <summary>
        /// Menulis satu baris jejak audit ke SystemLogs (dibaca Frm_SystemLog) atas nama user yang
        /// sedang login. Kegagalan menulis log diabaikan.
        /// </summary>
        public static void CatatLog(string aksi, string modul, string keterangan)
        {
            try
            {
                string namaUser = string.IsNullOrWhiteSpace(UserSession.NamaUtama) ? "Sistem" : UserSession.NamaUtama;
                ExecuteNonQuery(
                    "INSERT INTO SystemLogs (Tanggal, UserID, NamaUser, Aksi, Modul, Keterangan) VALUES (CURRENT_TIMESTAMP, @uid, @nama, @aksi, @modul, @ket)",
                    new NpgsqlParameter("@uid", UserSession.UserID > 0 ? (object)UserSession.UserID : DBNull.Value),
                    new NpgsqlParameter("@nama", namaUser),
                    new NpgsqlParameter("@aksi", (object)aksi ?? DBNull.Value),
                    new NpgsqlParameter("@modul", (object)modul ?? DBNull.Value),
                    new NpgsqlParameter("@ket", (object)keterangan ?? DBNull.Value));
            }
            catch { }
        }

        /// <summary>
        /// Kode barang baru berikutnya dengan pola OBT-0001 (angka terbesar yang sudah dipakai + 1).
        /// Mengembalikan string kosong bila database tidak bisa dibaca.
        /// </summary>
        public static string GenerateKodeBarang()
        {
            try
            {
                DataTable dt = ExecuteQuery("SELECT COALESCE(MAX(CAST(SUBSTRING(Kode_Barang FROM 5) AS BIGINT)), 0) FROM Items WHERE Kode_Barang ~ '^OBT-[0-9]{1,12}$'");
                long berikutnya = Convert.ToInt64(dt.Rows[0][0]) + 1;
                return "OBT-" + berikutnya.ToString("D4");
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Memastikan database siap: membuat database tujuan lewat database maintenance "postgres"
        /// bila belum ada, lalu menjalankan Database/schema.sql (idempotent) di folder aplikasi.
        /// Mengembalikan false (setelah pesan) bila server atau skema gagal.
        /// </summary>
        public static bool InitializeDatabase()
        {
            string namaDb;
            try
            {
                NpgsqlConnectionStringBuilder csb = new NpgsqlConnectionStringBuilder(GetConnectionString());
                namaDb = csb.Database;
                csb.Database = "postgres";
                using (NpgsqlConnection conn = new NpgsqlConnection(csb.ConnectionString))
                {
                    conn.Open();
                    bool sudahAda;
                    using (NpgsqlCommand cmd = new NpgsqlCommand("SELECT 1 FROM pg_database WHERE datname = @nama", conn))
                    {
                        cmd.Parameters.AddWithValue("@nama", namaDb);
                        sudahAda = cmd.ExecuteScalar() != null;
                    }
                    if (!sudahAda)
                    {
                        try
                        {
                            using (NpgsqlCommand cmd = new NpgsqlCommand("CREATE DATABASE \"" + namaDb.Replace("\"", "\"\"") + "\"", conn))
                            {
                                cmd.ExecuteNonQuery();
                            }
                        }
                        catch (PostgresException ex) when (ex.SqlState == "42P04") { } // dibuat proses lain bersamaan
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Tidak dapat terhubung ke server database PostgreSQL.\n\nPastikan service PostgreSQL berjalan dan pengaturan koneksi di file konfigurasi benar.\n\nDetail: " + ex.Message,
                    "Koneksi Database Gagal", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            try
            {
                string pathSkema = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "schema.sql");
                if (!File.Exists(pathSkema))
                {
                    MessageBox.Show("File struktur database tidak ditemukan:\n" + pathSkema, "Database", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                using (NpgsqlConnection conn = CreateConnection())
                using (NpgsqlCommand cmd = new NpgsqlCommand(File.ReadAllText(pathSkema), conn))
                {
                    cmd.CommandTimeout = 120;
                    cmd.ExecuteNonQuery();
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Gagal menyiapkan struktur database '" + namaDb + "'.\n\nDetail: " + ex.Message,
                    "Database", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }
    }
}
