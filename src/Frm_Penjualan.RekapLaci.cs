/*
 * When the sales form closes, KASIR and APOTEKER users go through a separate close check that can
 * keep the form open. For any other role, the handler sums completed sales, down payments on
 * credit and sales returns that are not yet flagged as posted. It then writes them as CashBook
 * rows inside one transaction and flags those source rows as posted. Ledger account codes come
 * from Setting_Akun, with built-in defaults for missing entries. Any error is swallowed, so the
 * form still closes and nothing is committed.
 */
using MaterialSkin;
using MaterialSkin.Controls;
using Npgsql;
using System;
using System.Data;
using System.Drawing.Printing;
using System.Windows.Forms;
using GalsaNo.Helpers;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;

namespace GalsaNo
{
    // SATPAM PENUTUP KASIR & APOTEKER (Otomatis memproses rekap laci & bank)
    public partial class Frm_Penjualan : MaterialForm
    {
        /// <summary>
        /// Runs on every close attempt of this form. Setting e.Cancel is the only way it keeps the
        /// form open.
        /// </summary>
        private void Frm_Penjualan_FormClosing(object sender, FormClosingEventArgs e) 
        { 
            // A null role becomes an empty string, so a missing session falls through to the
            // automatic posting path below.
            string role = GalsaNo.Helpers.UserSession.Role?.ToUpper() ?? "";
            // These two roles skip the automatic posting entirely. Whether the close goes ahead
            // depends only on CekDanProsesTutupKasir returning true.
            if (role == "KASIR" || role == "APOTEKER")
            {
                // 🔥 KASIR/APOTEKER: PAKSA CEK & PROSES TUTUP KASIR SAAT LOGOUT/KLOSE APLIKASI UTAMA!
                if (!CekDanProsesTutupKasir())
                {
                    // Cancelling the close event leaves the form on screen until that check
                    // succeeds.
                    e.Cancel = true;
                }
                return; // Langsung kembalikan Form ke layar jika belum tutup kasir!
            }

            // --- START AUTO-KALKULASI & PROSES TUTUP SHIFT KASIR (ACCOUNTING REKAP OTOMATIS) ---
            try
            {
                // The connection, transaction and every command below share one scope, so all
                // inserts and flag updates are committed or discarded together.
                using (NpgsqlConnection conn = GalsaNo.Helpers.DatabaseHelper.CreateConnection())
                {
                    if (conn.State == ConnectionState.Closed) conn.Open();
                    // Every statement below, including the column additions, runs on this
                    // transaction.
                    using (NpgsqlTransaction tr = conn.BeginTransaction())
                    {
                        // Each column addition is wrapped in a savepoint. In PostgreSQL a failed
                        // statement aborts the whole transaction, and rolling back to the
                        // savepoint keeps the rest of the posting usable. The same savepoint name
                        // is set again before each statement.
                        try { tr.Save("sp_kolom"); new NpgsqlCommand("ALTER TABLE Transactions ADD COLUMN IF NOT EXISTS Is_Posted_Kas INTEGER DEFAULT 0", conn, tr).ExecuteNonQuery(); } catch { tr.Rollback("sp_kolom"); }
                        try { tr.Save("sp_kolom"); new NpgsqlCommand("ALTER TABLE Transactions ADD COLUMN IF NOT EXISTS Pembulatan NUMERIC DEFAULT 0", conn, tr).ExecuteNonQuery(); } catch { tr.Rollback("sp_kolom"); }
                        try { tr.Save("sp_kolom"); new NpgsqlCommand("ALTER TABLE SalesReturns ADD COLUMN IF NOT EXISTS Is_Posted_Kas INTEGER DEFAULT 0", conn, tr).ExecuteNonQuery(); } catch { tr.Rollback("sp_kolom"); }
                        
                        // Kolom tambahan buat nandain DP/Uang Muka Hutang yang udah dimasukin ke laci
                        try { tr.Save("sp_kolom"); new NpgsqlCommand("ALTER TABLE Piutang ADD COLUMN IF NOT EXISTS Is_Posted_Kas_DP INTEGER DEFAULT 0", conn, tr).ExecuteNonQuery(); } catch { tr.Rollback("sp_kolom"); }

                        // 1. Siapkan kamus dengan nilai default sebagai Fallback sistem
                        string akunKasLaci = "1101"; string akunBankSetoran = "1102"; 
                        // These defaults remain in force for any transaction type that
                        // Setting_Akun does not supply.
                        string akunPendapatan = "4101"; string akunRetur = "4102"; string akunHutangKonsinyasi = "2102"; 
                        string akunJualLainnya = "4103"; string akunPPNKeluaran = "2103";

                        // This savepoint lets a failed read of the settings table be undone
                        // without aborting the posting that follows.
                        tr.Save("sp_setting_akun");
                        try
                        {
                            DataTable dtSetting = new DataTable();
                            using (NpgsqlCommand cmdSet = new NpgsqlCommand("SELECT Jenis_Transaksi, Kode_Akun FROM Setting_Akun", conn, tr))
                            using (NpgsqlDataReader r = cmdSet.ExecuteReader())
                            {
                                // Loading into a DataTable closes the reader before the next
                                // command runs on the same connection.
                                dtSetting.Load(r);
                            }

                            foreach (DataRow row in dtSetting.Rows)
                            {
                                string jenis = row["Jenis_Transaksi"].ToString();
                                string kode = row["Kode_Akun"].ToString();
                                // Rows with an empty code are skipped and keep the default.
                                // Unknown Jenis_Transaksi values are ignored. If a type appears
                                // twice, the later row overwrites the earlier one.
                                if (!string.IsNullOrEmpty(kode))
                                {
                                    if (jenis == "AKUN_KAS_TUNAI") akunKasLaci = kode;
                                    else if (jenis == "AKUN_BANK_NON_TUNAI") akunBankSetoran = kode;
                                    else if (jenis == "PENDAPATAN_HV_TUNAI") akunPendapatan = kode;
                                    else if (jenis == "RETUR_PENJUALAN") akunRetur = kode;
                                    else if (jenis == "HUTANG_KONSINYASI") akunHutangKonsinyasi = kode;
                                    else if (jenis == "PENJUALAN_LAINNYA") akunJualLainnya = kode;
                                    else if (jenis == "PPN_KELUARAN") akunPPNKeluaran = kode;
                                }
                            }
                        }
                        catch { tr.Rollback("sp_setting_akun"); /* Tetap pakai default jika gagal baca tabel setup */ }

                        // 2. Ambil total basket belanjaan yang BELUM diposting ke laci (1101)
                        double totalTunaiBaru = Convert.ToDouble(new NpgsqlCommand("SELECT COALESCE(SUM(Total_Belanja), 0) FROM Transactions WHERE Status = 'COMPLETED' AND Metode_Bayar = 'TUNAI' AND COALESCE(Is_Posted_Kas, 0) = 0", conn, tr).ExecuteScalar());
                        // Only these three payment methods count as non-cash here. Sales with
                        // other method values are neither summed nor flagged later.
                        double totalNonTunaiBaru = Convert.ToDouble(new NpgsqlCommand("SELECT COALESCE(SUM(Total_Belanja), 0) FROM Transactions WHERE Status = 'COMPLETED' AND Metode_Bayar IN ('QRIS', 'DEBIT', 'TRANSFER') AND COALESCE(Is_Posted_Kas, 0) = 0", conn, tr).ExecuteScalar());
                        
                        // 3. Ambil total pelunasan Piutang/Hutang Uang Muka (DP) Tunai yang belum masuk ke laci
                        double totalDpTunai = Convert.ToDouble(new NpgsqlCommand(@"SELECT COALESCE(SUM(p.Terbayar), 0) FROM Piutang p JOIN Transactions t ON p.TransactionID = t.TransactionID WHERE t.Status = 'COMPLETED' AND t.Metode_Bayar = 'HUTANG' AND COALESCE(p.Is_Posted_Kas_DP, 0) = 0", conn, tr).ExecuteScalar());

                        // This combined figure only decides whether any income posting happens.
                        // The per-method amounts are passed separately below.
                        double totalMasukLaciCash = totalTunaiBaru + totalNonTunaiBaru + totalDpTunai;
                        
                        //  KUNCI IDENTITAS: Tarik ID pengguna login secara presisi
                        int currentUid = GalsaNo.Helpers.UserSession.UserID == 0 ? 1 : GalsaNo.Helpers.UserSession.UserID;
                        // With no display name in the session, the ledger notes use "Sistem". The
                        // user id above falls back to 1 when the session id is 0.
                        string namaKasir = string.IsNullOrEmpty(GalsaNo.Helpers.UserSession.NamaUtama) ? "Sistem" : GalsaNo.Helpers.UserSession.NamaUtama;

                        // When nothing new has come in, no income rows are written and the sale
                        // and down-payment flags stay unchanged. Returns are still handled in step
                        // 6.
                        if (totalMasukLaciCash > 0)
                        {
                            // Helper fungsi inline untuk ekstrak, hitung rincian, dan post baris buku besar per metode bayar secara presisi
                            Action<string, double, string> prosesMetodeBayar = (string metodeSql, double totalPenerimaanGross, string tipeKasMasuk) =>
                            {
                                // Skips a payment method with nothing to post, so no empty ledger
                                // rows are created for it.
                                if (totalPenerimaanGross <= 0) return;

                                double totalPembulatan = 0; double totalPPN = 0;
                                double totalModalKonsi = 0; double totalKomisiKonsi = 0;

                                // Splits the unposted sales of one method into PPN, rounding and
                                // consignment amounts. Consignment cost is HPP per unit times
                                // quantity for items with Is_Konsinyasi = 1. Commission is the
                                // line subtotal minus PPN minus that cost. The method filter is
                                // placed directly into the SQL text.
                                using (NpgsqlCommand cmdRincian = new NpgsqlCommand(@"
                                    SELECT 
                                        COALESCE(SUM(d.PPN_Nominal), 0) AS TotalPPN,
                                        COALESCE((SELECT SUM(tp.Pembulatan) FROM Transactions tp WHERE tp.Status = 'COMPLETED' AND tp.Metode_Bayar " + metodeSql + @" AND COALESCE(tp.Is_Posted_Kas, 0) = 0), 0) AS TotalPembulatan,
                                        COALESCE(SUM(CASE WHEN COALESCE(i.Is_Konsinyasi, 0) = 1 THEN d.Modal_HPP_Satuan * d.Qty_Pcs ELSE 0 END), 0) AS ModalKonsinyasi,
                                        COALESCE(SUM(CASE WHEN COALESCE(i.Is_Konsinyasi, 0) = 1 THEN (d.Subtotal - d.PPN_Nominal) - (d.Modal_HPP_Satuan * d.Qty_Pcs) ELSE 0 END), 0) AS KomisiKonsinyasi
                                    FROM TransactionDetails d JOIN Transactions t ON d.TransactionID = t.TransactionID JOIN Items i ON d.ItemID = i.ItemID
                                    WHERE t.Status = 'COMPLETED' AND t.Metode_Bayar " + metodeSql + " AND COALESCE(t.Is_Posted_Kas, 0) = 0", conn, tr))
                                using (NpgsqlDataReader r = cmdRincian.ExecuteReader())
                                {
                                    // An aggregate query with no GROUP BY returns one row even
                                    // when nothing matches, and COALESCE turns the empty sums into
                                    // 0.
                                    if (r.Read())
                                    {
                                        totalPPN = Convert.ToDouble(r[0]);
                                        totalPembulatan = Convert.ToDouble(r[1]);
                                        totalModalKonsi = Convert.ToDouble(r[2]);
                                        totalKomisiKonsi = Convert.ToDouble(r[3]);
                                    }
                                }

                                // Regular revenue is whatever remains after the separated parts.
                                // For example, gross 100000 minus PPN 10000, rounding 500,
                                // consignment cost 20000 and commission 5000 gives 64500.
                                double omzetMurniReguler = totalPenerimaanGross - totalPPN - totalPembulatan - totalModalKonsi - totalKomisiKonsi;
                                // The timestamp prefix has one-second precision. The suffix added
                                // in each postBaris call tells the rows of one run apart, for
                                // example RKP-IN-yyMMddHHmmss-T-PPN.
                                string noBuk = "RKP-IN-" + DateTime.Now.ToString("yyMMddHHmmss");
                                
                                //  AKUN KAS/BANK MENGIKUTI METODE PEMBAYARAN (bukan selalu Laci Tunai)
                                string targetAkunKas = tipeKasMasuk == "TUNAI" ? akunKasLaci : akunBankSetoran;
                                
                                // Amounts of zero or below are not written. A negative regular
                                // revenue therefore produces no row, while the other parts are
                                // still posted.
                                Action<double, string, string, string> postBaris = (nom, akunLw, note, sfx) => {
                                    if (nom <= 0) return;
                                    // Each row is an IN entry on the cash or bank account chosen
                                    // for this method, with the given counter account, tagged to
                                    // the current user.
                                    new NpgsqlCommand("INSERT INTO CashBook (NomorBukti, Tanggal, Tipe, Nominal, Keterangan, Kategori, UserID, Kode_Akun_Kas, Kode_Akun_Lawan) VALUES (@no, CURRENT_TIMESTAMP, 'IN', @nom, @ket, 'REKAP SHIFT KASIR', @u, @kas, @lawan)", conn, tr) { Parameters = { new NpgsqlParameter("@no", noBuk + sfx), new NpgsqlParameter("@nom", nom), new NpgsqlParameter("@ket", note), new NpgsqlParameter("@u", currentUid), new NpgsqlParameter("@kas", targetAkunKas), new NpgsqlParameter("@lawan", akunLw) } }.ExecuteNonQuery();
                                };

                                // Cash goes to the drawer account. Every non-cash method shares
                                // one label and the bank account.
                                string labelMetode = tipeKasMasuk == "TUNAI" ? "Laci Tunai" : "QRIS/Transfer";
                                // Regular revenue and rounding both depend on the settings read
                                // above. Rounding and consignment commission are both posted
                                // against the PENJUALAN_LAINNYA account.
                                postBaris(omzetMurniReguler, akunPendapatan, "Auto-Rekap " + labelMetode + " (Reguler) - " + namaKasir, tipeKasMasuk == "TUNAI" ? "-T-RGL" : "-NT-RGL");
                                postBaris(totalPPN, akunPPNKeluaran, "Auto-Rekap " + labelMetode + " (PPN Keluaran) - " + namaKasir, tipeKasMasuk == "TUNAI" ? "-T-PPN" : "-NT-PPN");
                                postBaris(totalPembulatan, akunJualLainnya, "Auto-Rekap " + labelMetode + " (Pembulatan Kasir) - " + namaKasir, tipeKasMasuk == "TUNAI" ? "-T-PBL" : "-NT-PBL");
                                postBaris(totalModalKonsi, akunHutangKonsinyasi, "Auto-Rekap " + labelMetode + " (Modal Titipan) - " + namaKasir, tipeKasMasuk == "TUNAI" ? "-T-MDK" : "-NT-MDK");
                                postBaris(totalKomisiKonsi, akunJualLainnya, "Auto-Rekap " + labelMetode + " (Komisi Titipan) - " + namaKasir, tipeKasMasuk == "TUNAI" ? "-T-KMK" : "-NT-KMK");
                            };

                            // Eksekusi pemisahan metode pembayaran (Tunai termasuk DP piutang)
                            prosesMetodeBayar("= 'TUNAI'", totalTunaiBaru + totalDpTunai, "TUNAI");
                            // Non-cash sales are posted against akunBankSetoran, under the -NT-
                            // suffixes.
                            prosesMetodeBayar("IN ('QRIS', 'DEBIT', 'TRANSFER')", totalNonTunaiBaru, "NON-TUNAI");

                            // 4. Kunci semua transaksi reguler yang sudah diproses agar tidak diposting dua kali
                            new NpgsqlCommand("UPDATE Transactions SET Is_Posted_Kas = 1 WHERE Status = 'COMPLETED' AND Metode_Bayar IN ('TUNAI', 'QRIS', 'DEBIT', 'TRANSFER') AND COALESCE(Is_Posted_Kas, 0) = 0", conn, tr).ExecuteNonQuery();
                            
                            // 5. Kunci DP Piutang yang baru diposting agar tidak diposting dua kali
                            new NpgsqlCommand("UPDATE Piutang SET Is_Posted_Kas_DP = 1 WHERE COALESCE(Is_Posted_Kas_DP, 0) = 0", conn, tr).ExecuteNonQuery();
                        }

                        // 6. Rekap baris Pengeluaran (Retur Barang) keluar dari Laci Tunai
                        double totalKeluarLaci = Convert.ToDouble(new NpgsqlCommand("SELECT COALESCE(SUM(Total_Refund), 0) FROM SalesReturns WHERE COALESCE(Is_Posted_Kas, 0) = 0", conn, tr).ExecuteScalar());
                        // Returns are posted as one OUT row against the drawer cash account. This
                        // happens whether or not any income was posted above.
                        if (totalKeluarLaci > 0)
                        {
                            // Both this prefix and the income prefix come from the clock, so a
                            // run's IN and OUT rows share the same timestamp.
                            string noBukKeluar = "RKP-OUT-" + DateTime.Now.ToString("yyMMddHHmmss");
                            new NpgsqlCommand("INSERT INTO CashBook (NomorBukti, Tanggal, Tipe, Nominal, Keterangan, Kategori, UserID, Kode_Akun_Kas, Kode_Akun_Lawan) VALUES (@no, CURRENT_TIMESTAMP, 'OUT', @nom, @ket, 'REKAP RETUR KASIR', @uid, @kas, @lawan)", conn, tr) { Parameters = { new NpgsqlParameter("@no", noBukKeluar), new NpgsqlParameter("@nom", totalKeluarLaci), new NpgsqlParameter("@ket", "Auto-Rekap Pengeluaran Retur - " + namaKasir), new NpgsqlParameter("@uid", currentUid), new NpgsqlParameter("@kas", akunKasLaci), new NpgsqlParameter("@lawan", akunRetur) } }.ExecuteNonQuery();
                            // Returns are flagged only after their CashBook row is inserted in the
                            // same transaction, so a failure leaves them unflagged for the next
                            // close.
                            new NpgsqlCommand("UPDATE SalesReturns SET Is_Posted_Kas = 1 WHERE COALESCE(Is_Posted_Kas, 0) = 0", conn, tr).ExecuteNonQuery();
                        }
                        
                        // Until this commit, none of the ledger rows or posted flags are visible.
                        // If anything throws earlier, the catch below skips the commit and the
                        // transaction is disposed uncommitted, so the same rows are picked up on
                        // the next close.
                        tr.Commit();
                    }
                }
            }
            catch { /* Hening total agar form utama tetap auto-close tanpa pesan error */ }
            // --- END AUTO-PROSES MUTASI KAS KASIR DI LATAR BELAKANG ---
        }
    }
}
