/*
 * Closes a cashier shift, and sets up, reads and saves the cashier form's settings.
 * CekDanProsesTutupKasir sums the completed sales, down payments and returns that are not yet
 * posted to cash. It then shows a modal dialog that compares the system's expected drawer amount
 * with the counted cash. On confirmation it writes the cash-book recap rows, marks the source rows
 * as posted and journals any shortage or surplus, all in one database transaction. Form_Load
 * creates or extends the supporting tables before loading the cashier preferences. SafeGetAkun
 * resolves an account code from Setting_Akun and inserts a COA row for it when none exists.
 */
using System;
using System.Linq;

namespace GalsaNo {
    public partial class Frm_Penjualan : MaterialSkin.Controls.MaterialForm {
        // ==================== LOGIKA TUTUP KASIR ====================
        public static bool CekDanProsesTutupKasir() {
            // Every total starts at zero, so if a query throws before its assignment the method
            // still has defined values, though it returns false in that case anyway.
            double tunaiUnposted = 0; double nonTunaiUnposted = 0; double dpPiutangUnposted = 0; double returUnposted = 0;
            try {
                // If any of these queries fails, the user is told and the shift stays open.
                tunaiUnposted = Convert.ToDouble(GalsaNo.Helpers.DatabaseHelper.ExecuteQuery("SELECT COALESCE(SUM(Total_Belanja), 0) FROM Transactions WHERE Status = 'COMPLETED' AND Metode_Bayar = 'TUNAI' AND COALESCE(Is_Posted_Kas, 0) = 0").Rows[0][0]);
                // Non-cash sales are QRIS, DEBIT and TRANSFER. They are posted to the bank account
                // and are left out of the drawer target.
                nonTunaiUnposted = Convert.ToDouble(GalsaNo.Helpers.DatabaseHelper.ExecuteQuery("SELECT COALESCE(SUM(Total_Belanja), 0) FROM Transactions WHERE Status = 'COMPLETED' AND Metode_Bayar IN ('QRIS', 'DEBIT', 'TRANSFER') AND COALESCE(Is_Posted_Kas, 0) = 0").Rows[0][0]);
                // Down payments are the already-paid part (Terbayar) of receivables whose
                // transaction was made with the HUTANG method. They count as cash received into
                // the drawer.
                dpPiutangUnposted = Convert.ToDouble(GalsaNo.Helpers.DatabaseHelper.ExecuteQuery("SELECT COALESCE(SUM(p.Terbayar), 0) FROM Piutang p JOIN Transactions t ON p.TransactionID = t.TransactionID WHERE t.Status = 'COMPLETED' AND t.Metode_Bayar = 'HUTANG' AND COALESCE(p.Is_Posted_Kas_DP, 0) = 0").Rows[0][0]);
                // Refunds are summed over all unposted returns, regardless of payment method, and
                // are treated as cash paid out of the drawer.
                returUnposted = Convert.ToDouble(GalsaNo.Helpers.DatabaseHelper.ExecuteQuery("SELECT COALESCE(SUM(Total_Refund), 0) FROM SalesReturns WHERE COALESCE(Is_Posted_Kas, 0) = 0").Rows[0][0]);
            } catch (Exception ex) { System.Windows.Forms.MessageBox.Show("Gagal membaca transaksi yang belum diposting: " + ex.Message); return false; }

            // With nothing unposted the shift closes at once: no dialog is shown, nothing is
            // written, and the caller gets true.
            if (tunaiUnposted + nonTunaiUnposted + dpPiutangUnposted == 0 && returUnposted == 0) {
                return true; // Gak ada transaksi baru, langsung tutup
            }

            // The drawer should hold cash sales plus down payments minus refunds. For example,
            // 500,000 + 100,000 − 50,000 = 550,000.
            double targetLaciSistem = tunaiUnposted + dpPiutangUnposted - returUnposted;

            // Tarik Setting Akun Dinamis agar tidak Hardcode
            string akunKasLaci = "1101"; string akunBankSetoran = "1102"; string akunPendapatan = "4101";
            // These codes are defaults, used for any transaction type that has no non-empty row in
            // Setting_Akun.
            string akunRetur = "4102"; string akunBebanSelisih = "6101"; string akunPendapatanSelisih = "6102";
            string akunHutangKonsinyasi = "2102"; string akunJualLainnya = "4103"; string akunPPNKeluaran = "2103";

            try {
                // Each matching row overrides one default. Rows with an empty Kode_Akun are
                // skipped, and if a type appears twice the later row wins.
                foreach (System.Data.DataRow r in GalsaNo.Helpers.DatabaseHelper.ExecuteQuery("SELECT Jenis_Transaksi, Kode_Akun FROM Setting_Akun").Rows) {
                    string jt = r["Jenis_Transaksi"].ToString(); string ka = r["Kode_Akun"].ToString();
                    if (!string.IsNullOrEmpty(ka)) {
                        if (jt == "AKUN_KAS_TUNAI") akunKasLaci = ka;
                        else if (jt == "AKUN_BANK_NON_TUNAI") akunBankSetoran = ka;
                        else if (jt == "PENDAPATAN_HV_TUNAI") akunPendapatan = ka;
                        else if (jt == "RETUR_PENJUALAN") akunRetur = ka;
                        else if (jt == "BEBAN_SELISIH_KAS") akunBebanSelisih = ka;
                        else if (jt == "PENDAPATAN_SELISIH_KAS") akunPendapatanSelisih = ka;
                        else if (jt == "HUTANG_KONSINYASI") akunHutangKonsinyasi = ka;
                        else if (jt == "PENJUALAN_LAINNYA") akunJualLainnya = ka;
                        else if (jt == "PPN_KELUARAN") akunPPNKeluaran = ka;
                    }
                }
                // When the surplus-income account is still the default code, or is empty, a cash
                // surplus is credited to the "other sales" account instead.
                if (akunPendapatanSelisih == "6102" || string.IsNullOrEmpty(akunPendapatanSelisih)) akunPendapatanSelisih = akunJualLainnya;
            } catch { }

            // The dialog is built in code and shown modally at the end. Its DialogResult decides
            // the method's return value.
            System.Windows.Forms.Form fPopup = new System.Windows.Forms.Form {
                Width = 700,
                Height = 500,
                Text = "Konfirmasi Tutup Kasir",
                StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen,
                FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog,
                MaximizeBox = false,
                MinimizeBox = false,
                BackColor = System.Drawing.Color.White
            };

            System.Windows.Forms.Label lblJudul = new System.Windows.Forms.Label {
                Text = "TUTUP SHIFT & REKAP KASIR",
                Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold),
                ForeColor = System.Drawing.Color.White,
                BackColor = System.Drawing.Color.FromArgb(49, 27, 146), // Deep Indigo
                Dock = System.Windows.Forms.DockStyle.Top,
                Height = 60,
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter
            };

            System.Windows.Forms.Label lblInfo = new System.Windows.Forms.Label {
                Text = "TARGET UANG DI LACI (SISTEM):",
                Font = new System.Drawing.Font("Segoe UI", 12F),
                Left = 20,
                Top = 80,
                Width = 640,
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter
            };

            // The target is formatted with the current culture's grouping and no decimals.
            System.Windows.Forms.Label lblHasilSistem = new System.Windows.Forms.Label {
                Text = $"Rp {targetLaciSistem:N0}",
                Font = new System.Drawing.Font("Consolas", 36F, System.Drawing.FontStyle.Bold),
                ForeColor = System.Drawing.Color.FromArgb(49, 27, 146),
                Left = 20,
                Top = 110,
                Width = 640,
                Height = 60,
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter
            };

            System.Windows.Forms.Label lblInputFisik = new System.Windows.Forms.Label {
                Text = "MASUKKAN UANG FISIK (RP):",
                Font = new System.Drawing.Font("Segoe UI", 12F),
                Left = 20,
                Top = 190,
                Width = 640,
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter
            };

            // Starts at "0", so an untouched box means no cash was counted.
            System.Windows.Forms.TextBox txtFisik = new System.Windows.Forms.TextBox {
                Font = new System.Drawing.Font("Consolas", 28F, System.Drawing.FontStyle.Bold),
                Left = 200,
                Top = 220,
                Width = 300,
                TextAlign = System.Windows.Forms.HorizontalAlignment.Center,
                Text = "0"
            };

            // This text changes only in the Leave handler of txtFisik. Until the box loses focus
            // it still shows the initial "PAS" state.
            System.Windows.Forms.Label lblSelisih = new System.Windows.Forms.Label {
                Text = "SELISIH: Rp 0 (PAS)",
                Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Bold),
                ForeColor = System.Drawing.Color.Green,
                Left = 20,
                Top = 280,
                Width = 640,
                Height = 40,
                TextAlign = System.Drawing.ContentAlignment.MiddleCenter
            };

            // The gray placeholder text is compared by value later, so a note left as the
            // placeholder counts as no note.
            System.Windows.Forms.TextBox txtCatatan = new System.Windows.Forms.TextBox {
                Font = new System.Drawing.Font("Segoe UI", 10F),
                Left = 150,
                Top = 320,
                Width = 400,
                Height = 50,
                Multiline = true,
                Text = "Catatan selisih (wajib jika ada)...",
                ForeColor = System.Drawing.Color.Gray
            };

            // The placeholder is cleared on the first focus and is not put back if the box is left
            // empty.
            txtCatatan.GotFocus += (s, e) => { if (txtCatatan.Text == "Catatan selisih (wajib jika ada)...") { txtCatatan.Text = ""; txtCatatan.ForeColor = System.Drawing.Color.Black; } };

            System.Windows.Forms.Button btnBatal = new System.Windows.Forms.Button {
                Text = "BATAL (LANJUT KASIR)",
                Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold),
                BackColor = System.Drawing.Color.LightGray,
                Left = 110,
                Top = 390,
                Width = 230,
                Height = 45,
                FlatStyle = System.Windows.Forms.FlatStyle.Flat
            };

            System.Windows.Forms.Button btnProses = new System.Windows.Forms.Button {
                Text = "SIMPAN & TUTUP SHIFT",
                Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold),
                BackColor = System.Drawing.Color.Green,
                ForeColor = System.Drawing.Color.White,
                Left = 360,
                Top = 390,
                Width = 230,
                Height = 45,
                FlatStyle = System.Windows.Forms.FlatStyle.Flat
            };

            // Controls are placed by absolute coordinates, except the title, which docks to the
            // top.
            fPopup.Controls.AddRange(new System.Windows.Forms.Control[] { lblJudul, lblInfo, lblHasilSistem, lblInputFisik, txtFisik, lblSelisih, txtCatatan, btnBatal, btnProses });

            // Reformats the counted amount and shows the difference each time the box loses focus.
            txtFisik.Leave += (s, e) => {
                // Keeps only the digits, so pasted text like "Rp 1.250.000" becomes 1250000. An
                // empty result is treated as 0.
                string digits = new string(txtFisik.Text.Where(char.IsDigit).ToArray());
                if (string.IsNullOrEmpty(digits)) digits = "0";
                double num = Convert.ToDouble(digits);
                txtFisik.Text = num.ToString("N0");

                // Worked example with a target of 550,000: a count of 540,000 gives −10,000 (red,
                // KURANG), 560,000 gives +10,000 (blue, LEBIH), and 550,000 gives PAS.
                double diff = num - targetLaciSistem;
                if (diff < 0) { lblSelisih.ForeColor = System.Drawing.Color.Red; lblSelisih.Text = $"SELISIH: Rp {Math.Abs(diff):N0} (KURANG)"; }
                else if (diff > 0) { lblSelisih.ForeColor = System.Drawing.Color.Blue; lblSelisih.Text = $"SELISIH: Rp +{diff:N0} (LEBIH)"; }
                else { lblSelisih.ForeColor = System.Drawing.Color.Green; lblSelisih.Text = "SELISIH: Rp 0 (PAS)"; }
            };
            // Typing is limited to digits and control keys such as Backspace. Pasted text is
            // cleaned later by the Leave handler.
            txtFisik.KeyPress += (s, e) => { if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) e.Handled = true; };

            // Setting a result closes the modal dialog, and ShowDialog then returns Cancel, so the
            // method returns false and the shift stays open.
            btnBatal.Click += (s, e) => { fPopup.DialogResult = System.Windows.Forms.DialogResult.Cancel; };

            btnProses.Click += (s, e) => {
                // Both "," and "." are removed first, so the grouped text from the Leave handler
                // parses in either culture. If parsing fails, jumlahFisik stays 0.
                double.TryParse(txtFisik.Text.Replace(",", "").Replace(".", ""), out double jumlahFisik);
                double diff = jumlahFisik - targetLaciSistem;

                // An exact match needs no note. Any shortage or surplus requires one, because the
                // note text goes into the cash-book entry.
                if (diff != 0) {
                    if (txtCatatan.Text == "Catatan selisih (wajib jika ada)..." || string.IsNullOrWhiteSpace(txtCatatan.Text)) {
                        System.Windows.Forms.MessageBox.Show("Ada selisih uang! Anda WAJIB mengisi catatan.");
                        return;
                    }
                }

                // Answering No leaves the dialog open with nothing written.
                if (System.Windows.Forms.MessageBox.Show("Tutup shift sekarang?\nSistem akan merekap omzet hari ini.", "Konfirmasi", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.Yes)
                    return;

                try {
                    // All writes below share one connection and one transaction, so a failure
                    // undoes the recap, the posted flags and the difference journal together.
                    using (var conn = GalsaNo.Helpers.DatabaseHelper.CreateConnection()) {
                        if (conn.State == System.Data.ConnectionState.Closed) conn.Open();
                        using (Npgsql.NpgsqlTransaction tr = conn.BeginTransaction()) {
                            try {
                                // A session user ID of 0 is recorded as user 1, and an empty name
                                // is shown as "Sistem".
                                int currentUid = GalsaNo.Helpers.UserSession.UserID == 0 ? 1 : GalsaNo.Helpers.UserSession.UserID;
                                string namaKasir = string.IsNullOrEmpty(GalsaNo.Helpers.UserSession.NamaUtama) ? "Sistem" : GalsaNo.Helpers.UserSession.NamaUtama;

                                // 🌟 INJEKSI: DETAIL GROUPED JOURNAL POSTING (MENGEKSTRAK PPN & POTONG MODAL KONSINYASI) 🌟
                                System.Action<string, double, string> processGroupedPosting = (string metodeSql, double totalPenerimaanGross, string tipeKasMasuk) => {
                                    // A zero or negative gross amount writes nothing for that
                                    // method group.
                                    if (totalPenerimaanGross <= 0) return;

                                    double sumVat = 0, sumPembulatan = 0, sumModalKon = 0, sumKomisiKon = 0;
                                    // metodeSql is inserted as raw SQL text, and the method is
                                    // only called with the two fixed literals below. Rounding
                                    // comes from a separate subquery on Transactions, so it is not
                                    // repeated once per detail row. Consignment commission is the
                                    // subtotal without VAT minus cost times quantity.
                                    using (Npgsql.NpgsqlCommand cmd = new Npgsql.NpgsqlCommand($@"
                                        SELECT 
                                            COALESCE(SUM(d.PPN_Nominal), 0) AS TotalPPN,
                                            COALESCE((SELECT SUM(tp.Pembulatan) FROM Transactions tp WHERE tp.Status = 'COMPLETED' AND tp.Metode_Bayar {metodeSql} AND COALESCE(tp.Is_Posted_Kas, 0) = 0), 0) AS TotalPembulatan,
                                            COALESCE(SUM(CASE WHEN COALESCE(i.Is_Konsinyasi, 0) = 1 THEN d.Modal_HPP_Satuan * d.Qty_Pcs ELSE 0 END), 0) AS ModalKonsinyasi,
                                            COALESCE(SUM(CASE WHEN COALESCE(i.Is_Konsinyasi, 0) = 1 THEN (d.Subtotal - d.PPN_Nominal) - (d.Modal_HPP_Satuan * d.Qty_Pcs) ELSE 0 END), 0) AS KomisiKonsinyasi
                                        FROM TransactionDetails d JOIN Transactions t ON d.TransactionID = t.TransactionID JOIN Items i ON d.ItemID = i.ItemID
                                        WHERE t.Status = 'COMPLETED' AND t.Metode_Bayar {metodeSql} AND COALESCE(t.Is_Posted_Kas, 0) = 0", conn, tr)) {
                                        // The aggregate query returns one row. If no detail rows
                                        // match, the COALESCE calls make every value 0.
                                        using (Npgsql.NpgsqlDataReader rdr = cmd.ExecuteReader()) {
                                            if (rdr.Read()) {
                                                sumVat = Convert.ToDouble(rdr[0]);
                                                sumPembulatan = Convert.ToDouble(rdr[1]);
                                                sumModalKon = Convert.ToDouble(rdr[2]);
                                                sumKomisiKon = Convert.ToDouble(rdr[3]);
                                            }
                                        }
                                    }

                                    // Regular revenue is what remains after the other four parts.
                                    // For example, 600,000 − 50,000 VAT − 200 rounding − 100,000
                                    // consignment cost − 20,000 commission = 429,800.
                                    double normalRev = totalPenerimaanGross - sumVat - sumPembulatan - sumModalKon - sumKomisiKon;
                                    // The voucher number has one-second resolution, and the
                                    // suffixes passed to InsertCB keep the five rows and the two
                                    // method groups apart.
                                    string rekapNoBukti = "RKP-IN-" + DateTime.Now.ToString("yyMMddHHmmss");
                                    string targetAkunKas = tipeKasMasuk == "TUNAI" ? akunKasLaci : akunBankSetoran;

                                    System.Action<double, string, string, string> InsertCB = (nom, akunLw, note, sfx) => {
                                        // Only positive amounts are written, so an empty part or a
                                        // negative remainder leaves no row.
                                        if (nom > 0) new Npgsql.NpgsqlCommand("INSERT INTO CashBook (NomorBukti, Tanggal, Tipe, Nominal, Keterangan, Kategori, UserID, Kode_Akun_Kas, Kode_Akun_Lawan) VALUES (@no, CURRENT_TIMESTAMP, 'IN', @nom, @ket, 'REKAP SHIFT KASIR', @u, @kas, @lawan)", conn, tr) { Parameters = { new Npgsql.NpgsqlParameter("@no", rekapNoBukti + sfx), new Npgsql.NpgsqlParameter("@nom", nom), new Npgsql.NpgsqlParameter("@ket", note), new Npgsql.NpgsqlParameter("@u", currentUid), new Npgsql.NpgsqlParameter("@kas", targetAkunKas), new Npgsql.NpgsqlParameter("@lawan", akunLw) } }.ExecuteNonQuery();
                                    };

                                    string labelTipe = tipeKasMasuk == "TUNAI" ? "Laci Tunai" : "QRIS/Transfer";
                                    InsertCB(normalRev, akunPendapatan, $"Rekap {labelTipe} (Reguler) - {namaKasir}", tipeKasMasuk == "TUNAI" ? "-T-RGL" : "-NT-RGL");
                                    InsertCB(sumVat, akunPPNKeluaran, $"Rekap {labelTipe} (PPN Keluaran) - {namaKasir}", tipeKasMasuk == "TUNAI" ? "-T-PPN" : "-NT-PPN");
                                    InsertCB(sumPembulatan, akunJualLainnya, $"Rekap {labelTipe} (Pembulatan Kasir) - {namaKasir}", tipeKasMasuk == "TUNAI" ? "-T-PBL" : "-NT-PBL");
                                    InsertCB(sumModalKon, akunHutangKonsinyasi, $"Rekap {labelTipe} (Modal Titipan) - {namaKasir}", tipeKasMasuk == "TUNAI" ? "-T-MDK" : "-NT-MDK");
                                    InsertCB(sumKomisiKon, akunJualLainnya, $"Rekap {labelTipe} (Komisi Titipan) - {namaKasir}", tipeKasMasuk == "TUNAI" ? "-T-KMK" : "-NT-KMK");
                                };

                                // Eksekusi pembagian jurnal
                                processGroupedPosting("= 'TUNAI'", tunaiUnposted + dpPiutangUnposted, "TUNAI");
                                // Non-cash receipts go to the bank account, with their own
                                // breakdown over the three non-cash methods.
                                processGroupedPosting("IN ('QRIS', 'DEBIT', 'TRANSFER')", nonTunaiUnposted, "NON-TUNAI");

                                // Tandai Lunas
                                new Npgsql.NpgsqlCommand("UPDATE Transactions SET Is_Posted_Kas = 1 WHERE Status = 'COMPLETED' AND Metode_Bayar != 'HUTANG' AND COALESCE(Is_Posted_Kas, 0) = 0", conn, tr).ExecuteNonQuery();
                                // Marks every unposted down payment. The HUTANG transactions
                                // themselves stay unposted, since the update above excludes them.
                                new Npgsql.NpgsqlCommand("UPDATE Piutang SET Is_Posted_Kas_DP = 1 WHERE COALESCE(Is_Posted_Kas_DP, 0) = 0", conn, tr).ExecuteNonQuery();

                                // Rekap Return
                                if (returUnposted > 0) {
                                    // Refunds are written as one OUT row from the drawer account
                                    // against the sales-return account, and the return rows are
                                    // then marked as posted.
                                    string rekapRetkNoBukti = "RKP-OUT-" + DateTime.Now.ToString("yyMMddHHmmss");
                                    new Npgsql.NpgsqlCommand("INSERT INTO CashBook (NomorBukti, Tanggal, Tipe, Nominal, Keterangan, Kategori, UserID, Kode_Akun_Kas, Kode_Akun_Lawan) VALUES (@no, CURRENT_TIMESTAMP, 'OUT', @nom, @ket, 'REKAP RETUR KASIR', @uid, @kas, @lawan)", conn, tr) { Parameters = { new Npgsql.NpgsqlParameter("@no", rekapRetkNoBukti), new Npgsql.NpgsqlParameter("@nom", returUnposted), new Npgsql.NpgsqlParameter("@ket", $"Rekap Pengeluaran Retur - {namaKasir}"), new Npgsql.NpgsqlParameter("@uid", currentUid), new Npgsql.NpgsqlParameter("@kas", akunKasLaci), new Npgsql.NpgsqlParameter("@lawan", akunRetur) } }.ExecuteNonQuery();
                                    new Npgsql.NpgsqlCommand("UPDATE SalesReturns SET Is_Posted_Kas = 1 WHERE COALESCE(Is_Posted_Kas, 0) = 0", conn, tr).ExecuteNonQuery();
                                }

                                // Jurnal Selisih Kas (Balancing Laci Tunai)
                                System.Action<string, double, double, string> postLedger = (string kode, double deb, double kre, string ket) => {
                                    using (Npgsql.NpgsqlCommand cmd = new Npgsql.NpgsqlCommand("INSERT INTO BukuBesar (Tanggal, NoBukti, Kode_Akun, Debit, Kredit, Keterangan) VALUES (CURRENT_TIMESTAMP, @no, @ak, @deb, @kre, @kt) ON CONFLICT (NoBukti, Kode_Akun) DO UPDATE SET Debit = BukuBesar.Debit + @deb, Kredit = BukuBesar.Kredit + @kre", conn, tr)) {
                                        cmd.Parameters.AddWithValue("@no", "SLS-" + DateTime.Now.ToString("yyMMddHHmmss"));
                                        cmd.Parameters.AddWithValue("@ak", kode); cmd.Parameters.AddWithValue("@deb", deb); cmd.Parameters.AddWithValue("@kre", kre); cmd.Parameters.AddWithValue("@kt", ket);
                                        cmd.ExecuteNonQuery();
                                    }
                                };
                                // Keeps the running balance in COA in step with each ledger line,
                                // reading the account's normal side inside the same transaction.
                                System.Action<string, double, bool> postCOAMaster = (string kode, double nom, bool isDeb) => {
                                    string normSaldo = "DEBET";
                                    using (Npgsql.NpgsqlCommand cmd = new Npgsql.NpgsqlCommand("SELECT Saldo_Normal FROM COA WHERE Kode_Akun = @k", conn, tr)) {
                                        cmd.Parameters.AddWithValue("@k", kode);
                                        object res = cmd.ExecuteScalar(); if (res != null) normSaldo = res.ToString().ToUpper();
                                    }
                                    // The balance grows when the posting side matches the
                                    // account's normal side (Db/DEBET or Kr/KREDIT) and shrinks
                                    // otherwise. A missing COA row is treated as DEBET.
                                    string op = (isDeb && normSaldo.StartsWith("D")) || (!isDeb && normSaldo.StartsWith("K")) ? "+" : "-";
                                    // op can only be "+" or "-", so the interpolated SQL has only
                                    // those two forms.
                                    using (Npgsql.NpgsqlCommand cmd = new Npgsql.NpgsqlCommand($"UPDATE COA SET Saldo_Current = Saldo_Current {op} @n WHERE Kode_Akun = @k", conn, tr)) {
                                        cmd.Parameters.AddWithValue("@n", nom); cmd.Parameters.AddWithValue("@k", kode); cmd.ExecuteNonQuery();
                                    }
                                };

                                // A shortage debits the difference expense account and credits the
                                // drawer. For example, a diff of −10,000 posts 10,000 to each side
                                // and writes a 10,000 OUT row with the cashier's note.
                                if (diff < 0) {
                                    // KEKURANGAN -> BEBAN (Debit Beban, Kredit Kas Laci)
                                    postLedger(akunBebanSelisih, Math.Abs(diff), 0, "Beban Selisih Kas (Kurang)");
                                    postCOAMaster(akunBebanSelisih, Math.Abs(diff), true);
                                    postLedger(akunKasLaci, 0, Math.Abs(diff), "Penyesuaian Fisik Kasir (Kurang)");
                                    postCOAMaster(akunKasLaci, Math.Abs(diff), false);

                                    // The cash-book row carries the note text, which the click
                                    // handler required to be filled in.
                                    new Npgsql.NpgsqlCommand("INSERT INTO CashBook (NomorBukti, Tanggal, Tipe, Nominal, Keterangan, Kategori, UserID, Kode_Akun_Kas, Kode_Akun_Lawan) VALUES (@no, CURRENT_TIMESTAMP, 'OUT', @nom, @ket, 'SELISIH KASIR KURANG', @uid, @kas, @lawan)", conn, tr) { Parameters = { new Npgsql.NpgsqlParameter("@no", "SLS-OUT-" + DateTime.Now.ToString("yyMMddHHmmss")), new Npgsql.NpgsqlParameter("@nom", Math.Abs(diff)), new Npgsql.NpgsqlParameter("@ket", $"Kekurangan laci ({namaKasir}): {txtCatatan.Text}"), new Npgsql.NpgsqlParameter("@uid", currentUid), new Npgsql.NpgsqlParameter("@kas", akunKasLaci), new Npgsql.NpgsqlParameter("@lawan", akunBebanSelisih) } }.ExecuteNonQuery();
                                } else if (diff > 0) {
                                    // KELEBIHAN -> PENDAPATAN (Debit Kas Laci, Kredit Pendapatan)
                                    postLedger(akunKasLaci, diff, 0, "Penyesuaian Fisik Kasir (Lebih)");
                                    postCOAMaster(akunKasLaci, diff, true);
                                    postLedger(akunPendapatanSelisih, 0, diff, "Pendapatan Selisih Kas (Lebih)");
                                    postCOAMaster(akunPendapatanSelisih, diff, false);

                                    new Npgsql.NpgsqlCommand("INSERT INTO CashBook (NomorBukti, Tanggal, Tipe, Nominal, Keterangan, Kategori, UserID, Kode_Akun_Kas, Kode_Akun_Lawan) VALUES (@no, CURRENT_TIMESTAMP, 'IN', @nom, @ket, 'SELISIH KASIR LEBIH', @uid, @kas, @lawan)", conn, tr) { Parameters = { new Npgsql.NpgsqlParameter("@no", "SLS-IN-" + DateTime.Now.ToString("yyMMddHHmmss")), new Npgsql.NpgsqlParameter("@nom", diff), new Npgsql.NpgsqlParameter("@ket", $"Lebihan laci ({namaKasir}): {txtCatatan.Text}"), new Npgsql.NpgsqlParameter("@uid", currentUid), new Npgsql.NpgsqlParameter("@kas", akunKasLaci), new Npgsql.NpgsqlParameter("@lawan", akunPendapatanSelisih) } }.ExecuteNonQuery();
                                }

                                // DialogResult is set only after the commit succeeds. That closes
                                // the dialog and makes ShowDialog return OK.
                                tr.Commit();
                                fPopup.DialogResult = System.Windows.Forms.DialogResult.OK;
                            } catch (Exception Ex) { tr.Rollback(); System.Windows.Forms.MessageBox.Show("Gagal mencatat jurnal: " + Ex.Message); return; }
                        }
                    }
                    // Reached only after a successful commit, because the inner catch returns.
                    System.Windows.Forms.MessageBox.Show("Tutup Shift Berhasil!\nSistem telah merekap seluruh omzet hari ini. Silakan input setoran bank melalui modul Kas Keluar jika diperlukan.", "Sukses", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                } catch (Exception ex) { System.Windows.Forms.MessageBox.Show("Fatal Error: " + ex.Message); }
            };

            // Returns true only when the shift was closed and journaled. Cancel or closing the
            // window returns false.
            return fPopup.ShowDialog() == System.Windows.Forms.DialogResult.OK;
        }

        private void Form_Load(object sender, EventArgs e) {
            // Hiding the control box removes the window's close button, so this form is not closed
            // from its title bar.
            this.ControlBox = false; // Block X button
            txtMember.ReadOnly = true;

            // The supporting tables and columns are created first, so that LoadPreferensiKasir can
            // read Setting_Kasir_Pref on a fresh database.
            InisialisasiDatabasePenunjang();
            SetupGridAesthetic();
            SetupModernPanels();
            BatalTransaksi(true);
            LoadPreferensiKasir();

            this.lblInfo.Text = "SHORTCUT:\n[F1]/[ENTER] = Cari Obat  |  [F3] = Pilih Member  |  [F4] = Retur Penjualan\n[F5] = Histori Invoice  |  [F12] = Bayar  |  [F9] = Hold  |  [F8] = Recall";
        }

        /// <summary>
        /// Each statement uses IF NOT EXISTS or NOT EXISTS, so running this on every load leaves an
        /// already-set-up database unchanged. It seeds one 11% tax row and preference row 1 only
        /// when they are missing.
        /// </summary>
        private void InisialisasiDatabasePenunjang() {
            try {
                GalsaNo.Helpers.DatabaseHelper.ExecuteNonQuery(@"
                    CREATE TABLE IF NOT EXISTS SettingPajak (PajakID SERIAL PRIMARY KEY, NamaPajak VARCHAR(100), Persentase NUMERIC, Is_Active INTEGER DEFAULT 1);
                    INSERT INTO SettingPajak (NamaPajak, Persentase) SELECT 'PPN Standar', 11 WHERE NOT EXISTS (SELECT 1 FROM SettingPajak);
                    ALTER TABLE TransactionDetails ADD COLUMN IF NOT EXISTS Is_PPN INTEGER DEFAULT 0;
                    ALTER TABLE TransactionDetails ADD COLUMN IF NOT EXISTS PPN_Nominal NUMERIC DEFAULT 0;
                    ALTER TABLE SalesReturnDetails ADD COLUMN IF NOT EXISTS PPN_Refund NUMERIC DEFAULT 0;
                    ALTER TABLE Transactions ADD COLUMN IF NOT EXISTS Is_Posted_Kas INTEGER DEFAULT 0;
                    ALTER TABLE SalesReturns ADD COLUMN IF NOT EXISTS Is_Posted_Kas INTEGER DEFAULT 0;
                    ALTER TABLE Piutang ADD COLUMN IF NOT EXISTS Is_Posted_Kas_DP INTEGER DEFAULT 0;
                    -- 🌟 INJEKSI TABEL PREFERENSI KASIR 🌟
                    CREATE TABLE IF NOT EXISTS Setting_Kasir_Pref (PrefID INT PRIMARY KEY, AutoPPN INTEGER DEFAULT 1, AutoPembulatan INTEGER DEFAULT 1, ModeResep INTEGER DEFAULT 0);
                    ALTER TABLE Setting_Kasir_Pref ADD COLUMN IF NOT EXISTS NilaiPembulatan INTEGER DEFAULT 100;
                    INSERT INTO Setting_Kasir_Pref (PrefID, AutoPPN, AutoPembulatan, ModeResep) SELECT 1, 1, 1, 0 WHERE NOT EXISTS (SELECT 1 FROM Setting_Kasir_Pref WHERE PrefID = 1);
                ", null);

                // The first active tax row sets currentPPNRate. If there is no row, or any
                // statement fails, the rate keeps its current value.
                System.Data.DataTable dtPajak = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery("SELECT Persentase FROM SettingPajak WHERE Is_Active = 1 LIMIT 1");
                if (dtPajak.Rows.Count > 0) currentPPNRate = Convert.ToDouble(dtPajak.Rows[0][0]);
            } catch { }
        }

        /// <summary>
        /// Copies the stored preferences into the checkboxes and the rounding multiple. Mode Resep
        /// is always unchecked whatever is stored.
        /// </summary>
        private void LoadPreferensiKasir() {
            try {
                System.Data.DataTable dt = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery("SELECT AutoPPN, AutoPembulatan, ModeResep, NilaiPembulatan FROM Setting_Kasir_Pref WHERE PrefID = 1");
                if (dt.Rows.Count > 0) {
                    // While this flag is set, SavePreferensiKasir returns at once, so loading
                    // values does not write them back. The catch clears the flag if loading fails
                    // part way.
                    isLoadingPref = true;
                    this.chkAutoPPN.Checked = Convert.ToInt32(dt.Rows[0]["AutoPPN"]) == 1;
                    this.chkAutoPembulatan.Checked = Convert.ToInt32(dt.Rows[0]["AutoPembulatan"]) == 1;
                    this.chkModeResep.Checked = false;
                    // The rounding multiple changes only when the column exists and is not null.
                    // The column defaults to 100.
                    if (dt.Columns.Contains("NilaiPembulatan") && dt.Rows[0]["NilaiPembulatan"] != DBNull.Value) kelipatanPembulatan = Convert.ToDouble(dt.Rows[0]["NilaiPembulatan"]);
                    isLoadingPref = false;
                }
            } catch { isLoadingPref = false; }
        }

        /// <summary>
        /// Stores the two checkbox states as 0 or 1 and always resets ModeResep to 0. The rounding
        /// multiple is not written here.
        /// </summary>
        private void SavePreferensiKasir() {
            if (isLoadingPref) return;
            try {
                int vppn = chkAutoPPN.Checked ? 1 : 0; int vbulat = chkAutoPembulatan.Checked ? 1 : 0;
                GalsaNo.Helpers.DatabaseHelper.ExecuteNonQuery($"UPDATE Setting_Kasir_Pref SET AutoPPN = {vppn}, AutoPembulatan = {vbulat}, ModeResep = 0 WHERE PrefID = 1");
            } catch { }
        }

        // 🌟 SUPER AMAN: Fungsi Pengecekan Akun Dinamis Berlapis
        private string SafeGetAkun(Npgsql.NpgsqlConnection conn, Npgsql.NpgsqlTransaction tr, string jenisTransaksi, string fallbackKode, string fallbackNama, string tipe, string posLaporan) {
            // Starts from the fallback code and uses the Setting_Akun code when it is present and
            // non-empty. If that code has no COA row, one is inserted with normal side Db for
            // codes starting with 1 or 5, and Kr otherwise. Errors are swallowed, and the method
            // returns whatever code was chosen at that point.
            string coaFinal = fallbackKode;
            try {
                using (Npgsql.NpgsqlCommand cmdSa = new Npgsql.NpgsqlCommand("SELECT Kode_Akun FROM Setting_Akun WHERE Jenis_Transaksi = @jt", conn, tr)) {
                    cmdSa.Parameters.AddWithValue("@jt", jenisTransaksi);
                    object res = cmdSa.ExecuteScalar();
                    if (res != null && res != DBNull.Value && !string.IsNullOrEmpty(res.ToString())) coaFinal = res.ToString();
                }
                using (Npgsql.NpgsqlCommand cmdChk = new Npgsql.NpgsqlCommand("SELECT COUNT(*) FROM COA WHERE Kode_Akun = @k", conn, tr)) {
                    cmdChk.Parameters.AddWithValue("@k", coaFinal);
                    // COUNT(*) returns a 64-bit value, which is read as Int64 before the
                    // comparison with zero.
                    if (Convert.ToInt64(cmdChk.ExecuteScalar()) == 0) {
                        using (Npgsql.NpgsqlCommand cmdIns = new Npgsql.NpgsqlCommand("INSERT INTO COA (Kode_Akun, Nama_Akun, Tipe_Akun, Saldo_Normal, Pos_Laporan) VALUES (@k, @n, @t, @s, @p)", conn, tr)) {
                            cmdIns.Parameters.AddWithValue("@k", coaFinal);
                            cmdIns.Parameters.AddWithValue("@n", fallbackNama);
                            cmdIns.Parameters.AddWithValue("@t", tipe);
                            cmdIns.Parameters.AddWithValue("@s", coaFinal.StartsWith("1") || coaFinal.StartsWith("5") ? "Db" : "Kr");
                            cmdIns.Parameters.AddWithValue("@p", posLaporan);
                            cmdIns.ExecuteNonQuery();
                        }
                    }
                }
            } catch { }
            // Returns the chosen code even when the COA check or insert failed.
            return coaFinal;
        }
    }
}
