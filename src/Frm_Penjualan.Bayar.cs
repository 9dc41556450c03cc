/*
 * Runs the checkout for the sales cart: it validates the cart, opens a payment dialog built in
 * code, and on OK writes the whole sale to PostgreSQL in one transaction. The dialog's handlers
 * share the captured grandTotal and isForcingHutang locals, so a customer picked with F3 or a
 * forced switch to credit flows into the database step. The write step replaces any held
 * transaction, inserts the header and detail rows, reduces stock, logs the stock card, records
 * consignment debt and receivables, and posts balanced ledger entries. The receipt is shown and
 * the form is reset only after the commit succeeds.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using MaterialSkin.Controls;
using Npgsql;
using NpgsqlTypes;
using System.Data.Common;
using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Net.Mail;
using ZXing;
using GalsaNo.Helpers;

namespace GalsaNo
{
    public partial class Frm_Penjualan : MaterialForm
    {
        private void ProsesBayar()
        {
            // Ending the edit and clearing the current cell commits any value still being typed
            // into the grid, so the checks and totals below read final cell values.
            if (dgvCart.IsCurrentCellInEditMode) dgvCart.EndEdit();
            dgvCart.CurrentCell = null;
            if (dgvCart.Rows.Count == 0) return;
            
            // In prescription mode one of the two fields is enough; only when both No. Resep and
            // Nama Dokter are blank is checkout blocked.
            if (chkModeResep.Checked && string.IsNullOrWhiteSpace(txtNoResep.Text) && string.IsNullOrWhiteSpace(txtNamaDokter.Text))
            {
                MessageBox.Show("Mode Resep aktif! Harap lengkapi No. Resep atau Nama Dokter.", "Validasi Resep", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Validasi Harga Obat Nol
            foreach (DataGridViewRow row in dgvCart.Rows)
            {
                // Every cart row must have a positive base price; the first row with zero or less
                // stops checkout before the dialog opens.
                if (CleanToDouble(row.Cells["HARGA_DASAR"].Value?.ToString()) <= 0)
                {
                    MessageBox.Show($"Harga Barang [{row.Cells["NAMA"].Value}] belum diisi, harap isi terlebih dahulu untuk melanjutkan!", "Validasi Harga 0", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // grandTotal is captured by the dialog's lambdas and by the save step, so a
            // reassignment in the F3 handler changes the amount used everywhere below.
            double grandTotal = CleanToDouble(lblTotalBig.Text);

            // KeyPreview lets the form's KeyDown see F3 even while focus sits in the amount box or
            // the combo box.
            Form fPay = new Form() { Width = 450, Height = 400, Text = "PEMBAYARAN KASIR", StartPosition = FormStartPosition.CenterScreen, FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, KeyPreview = true };
            Label lblMem = new Label() { Left = 20, Top = 20, Text = "Pelanggan: " + currentCustomerName, Font = new Font("Segoe UI", 11, FontStyle.Bold), ForeColor = Color.DarkBlue, AutoSize = true };
            Label lblTot = new Label() { Left = 20, Top = 50, Text = "TOTAL: Rp " + grandTotal.ToString("N0"), AutoSize = true, Font = new Font("Segoe UI", 14, FontStyle.Bold), ForeColor = Color.DarkRed };
            Label lblM = new Label() { Left = 20, Top = 100, Text = "Metode Pembayaran:", Width = 200, Font = new Font("Segoe UI", 10) };
            ComboBox cmbMetode = new ComboBox() { Left = 20, Top = 125, Width = 390, Font = new Font("Segoe UI", 14), DropDownStyle = ComboBoxStyle.DropDownList };
            cmbMetode.Items.AddRange(new object[] { "Tunai", "QRIS", "Debit", "Transfer", "Hutang" }); cmbMetode.SelectedIndex = 0;
            Label lblC = new Label() { Left = 20, Top = 170, Text = "Uang Diterima / DP (Rp):", Width = 200, Font = new Font("Segoe UI", 10) };
            // The amount box starts at the full total, so a cash sale paid exactly can be
            // confirmed with Enter through AcceptButton.
            TextBox txtUang = new TextBox() { Left = 20, Top = 195, Width = 390, Text = grandTotal.ToString(), Font = new Font("Consolas", 20, FontStyle.Bold) };
            Button btnOk = new Button() { Text = "BAYAR & CETAK STRUK", Left = 20, Top = 260, Width = 390, Height = 50, BackColor = Color.Green, ForeColor = Color.White, Font = new Font("Segoe UI", 14, FontStyle.Bold), FlatStyle = FlatStyle.Flat };

            fPay.Controls.AddRange(new Control[] { lblMem, lblTot, lblM, cmbMetode, lblC, txtUang, btnOk }); fPay.AcceptButton = btnOk;

            // 1. Pasang KeyDown di Jendela pertama kali dibuka
            fPay.KeyDown += (s, e) => {
                if (e.KeyCode == Keys.F3)
                {
                    // After a customer is chosen, the name label and grandTotal are refreshed from
                    // the main form's total label, and a disabled (non-cash) amount box is kept
                    // equal to the new total.
                    PopUpCariPelanggan();
                    lblMem.Text = "Pelanggan: " + currentCustomerName;
                    grandTotal = CleanToDouble(lblTotalBig.Text);
                    lblTot.Text = "TOTAL: Rp " + grandTotal.ToString("N0");
                    if (!txtUang.Enabled) txtUang.Text = grandTotal.ToString();
                }
            };

            // Set only while the OK handler switches the method to Hutang, so the
            // SelectedIndexChanged handler does not reset the amount box to "0" and lose what the
            // cashier typed.
            bool isForcingHutang = false;

            // 2. Logika saat Metode diganti
            cmbMetode.SelectedIndexChanged += (s, e) => {
                if (isForcingHutang) return;

                string metode = cmbMetode.SelectedItem.ToString();
                // Hutang clears the amount to 0 as a down payment and Tunai refills the full
                // total; both stay editable. QRIS, Debit and Transfer lock the box at the full
                // total.
                if (metode == "Hutang")
                {
                    txtUang.Enabled = true;
                    txtUang.Text = "0";
                    btnOk.BackColor = Color.DarkOrange;
                    txtUang.Focus();
                    txtUang.SelectAll();
                }
                else if (metode == "Tunai")
                {
                    txtUang.Enabled = true;
                    txtUang.Text = grandTotal.ToString();
                    btnOk.BackColor = Color.Green;
                    txtUang.Focus();
                    txtUang.SelectAll();
                }
                else
                {
                    txtUang.Text = grandTotal.ToString();
                    txtUang.Enabled = false;
                    btnOk.BackColor = Color.DodgerBlue;
                }
            };

            // Sistem Pemisah Ribuan Live (Gaya Kalkulator Kasir)
            txtUang.TextChanged += (s, e) => {
                if (txtUang.Text == "") return;
                // Only digits are kept and regrouped with comma separators, e.g. typing 1500000
                // becomes "1,500,000". Assigning Text fires this handler again, but the second
                // pass finds the text already formatted and stops.
                string angkaBersih = new string(txtUang.Text.Where(char.IsDigit).ToArray());
                if (double.TryParse(angkaBersih, out double val)) {
                    string formatted = val.ToString("#,##0", System.Globalization.CultureInfo.InvariantCulture);
                    if (txtUang.Text != formatted) {
                        txtUang.Text = formatted;
                        // Putting the caret at the end keeps typing natural after the text is
                        // rewritten.
                        txtUang.SelectionStart = txtUang.Text.Length;
                    }
                }
            };

            // Pastikan fokus langsung di kolom uang saat pop-up muncul
            fPay.Shown += (s, e) => {
                // Dots are stripped before focusing, and the select-all lets the first keystroke
                // replace the prefilled amount.
                txtUang.Text = txtUang.Text.Replace(".", "");
                txtUang.Focus();
                txtUang.SelectAll();
            };

            // SATPAM HUTANG SAAT TEKAN BAYAR
            btnOk.Click += (s, e) => {
                // The form's DialogResult is left unset until the end of this handler, so every
                // early return below keeps the dialog open for correction.
                double uangMasuk = CleanToDouble(txtUang.Text);
                string metodeAktif = cmbMetode.SelectedItem.ToString();
                
                // Any shortfall, or an explicit Hutang choice, is treated as credit. Example:
                // total 100,000 and 60,000 received leaves 40,000 as new debt.
                if (uangMasuk < grandTotal || metodeAktif == "Hutang")
                {
                    // 1. Satpam: Cegah tunai kurang jika TIDAK ada pelanggan terdaftar
                    if (currentCustomerID == 0)
                    {
                        MessageBox.Show("Uang Tunai Kurang!\nApabila customer berhutang, harap pilih Nama Customer dengan menekan F3.", 
                            "Validasi Hutang", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        fPay.DialogResult = DialogResult.None; // BATALKAN penutupan jendela
                        return;
                    }

                    double sisaPiutang = grandTotal - uangMasuk;

                    // ==========================================================
                    // VALIDASI: CREDIT LIMIT / PLAFON HUTANG PELANGGAN
                    // ==========================================================
                    try
                    {
                        DataTable dtLimit = DatabaseHelper.ExecuteQuery($"SELECT COALESCE(Credit_Limit, 0) AS Limit FROM Customers WHERE CustomerID = {currentCustomerID}", null);
                        double limitPlafon = dtLimit.Rows.Count > 0 ? Convert.ToDouble(dtLimit.Rows[0]["Limit"]) : 0;

                        // A limit of 0, or no customer row, skips the check. Example: limit
                        // 500,000, unpaid debt 480,000, new debt 40,000 gives 520,000, so the sale
                        // is refused with 20,000 over the limit.
                        if (limitPlafon > 0)
                        {
                            DataTable dtPiutang = DatabaseHelper.ExecuteQuery($"SELECT COALESCE(SUM(Sisa_Piutang), 0) AS SisaPiu FROM Piutang WHERE CustomerID = {currentCustomerID} AND Status = 'BELUM LUNAS'", null);
                            double hutangLama = dtPiutang.Rows.Count > 0 ? Convert.ToDouble(dtPiutang.Rows[0]["SisaPiu"]) : 0;
                            double totalBebanSementara = hutangLama + sisaPiutang;

                            if (totalBebanSementara > limitPlafon)
                            {
                                MessageBox.Show($"Transaksi ditolak! Credit Limit Terlampaui.\n\n" +
                                    $"Batas Piutang: Rp {limitPlafon:N0}\n" +
                                    $"Hutang Lama: Rp {hutangLama:N0}\n" +
                                    $"Tambah Hutang: Rp {sisaPiutang:N0}\n\n" +
                                    $"Total Beban: Rp {totalBebanSementara:N0}\n" +
                                    $"(Melebihi Limit Rp {(totalBebanSementara - limitPlafon):N0})",
                                    "Credit Control (Blocked)", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                
                                fPay.DialogResult = DialogResult.None; // BATALKAN penutupan jendela
                                return;
                            }
                        }
                    }
                    catch (Exception exLimit)
                    {
                        // If the limit cannot be read, the sale is blocked rather than let through
                        // unchecked.
                        MessageBox.Show("Gagal memvalidasi limit kredit: " + exLimit.Message, "Error Database", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        fPay.DialogResult = DialogResult.None;
                        return;
                    }
                    // ==========================================================

                    // Jika ada nama pelanggan dan limit aman, PAKSA set metode ke "Hutang"
                    isForcingHutang = true;
                    // The method is forced to Hutang so the saved Metode_Bayar and the receivable
                    // logic treat a short cash payment as credit.
                    cmbMetode.SelectedItem = "Hutang";
                    btnOk.BackColor = Color.DarkOrange;
                    isForcingHutang = false;
                }
                
                fPay.DialogResult = DialogResult.OK;
            };

            if (fPay.ShowDialog() == DialogResult.OK)
            {
                // These values are read from the dialog's controls after it closes. Example: total
                // 100,000 and 150,000 paid gives change 50,000, realPaid 100,000 and sisaPiH 0.
                // Paying 60,000 gives change 0, realPaid 60,000 and sisaPiH 40,000.
                string f = cmbMetode.SelectedItem.ToString();
                double u = CleanToDouble(txtUang.Text);
                double kmbl = u > grandTotal ? u - grandTotal : 0;
                double realPaid = u > grandTotal ? grandTotal : u;
                double sisaPiH = grandTotal - realPaid;

                using (NpgsqlConnection conn = DatabaseHelper.CreateConnection())
                using (NpgsqlTransaction tr = conn.BeginTransaction())
                {
                    try
                    {
                        // A held transaction being finalised is deleted, details first and then
                        // the header, and the sale is re-inserted below as a new completed
                        // transaction.
                        if (activeHoldTransactionID != 0)
                        {
                            using (NpgsqlCommand cmdDelHold = new NpgsqlCommand($"DELETE FROM TransactionDetails WHERE TransactionID = {activeHoldTransactionID}", conn, tr)) cmdDelHold.ExecuteNonQuery();
                            using (NpgsqlCommand cmdDelHoldHead = new NpgsqlCommand($"DELETE FROM Transactions WHERE TransactionID = {activeHoldTransactionID}", conn, tr)) cmdDelHoldHead.ExecuteNonQuery();
                        }

                        // Pastikan kolom terdaftar di db jika belum
                        tr.Save("sp_pembulatan");
                        // In PostgreSQL a failed statement aborts the whole transaction. Rolling
                        // back to the savepoint undoes only the failed ALTER, so the sale can
                        // still proceed.
                        try { new NpgsqlCommand("ALTER TABLE Transactions ADD COLUMN IF NOT EXISTS Pembulatan NUMERIC DEFAULT 0", conn, tr).ExecuteNonQuery(); } catch { tr.Rollback("sp_pembulatan"); }
                        
                        double pembulatanActive = 0;
                        if (lblPembulatan != null) pembulatanActive = CleanToDouble(lblPembulatan.Text);

                        // grossBSum adds up the row subtotals with PPN removed, giving the pre-tax
                        // base for a percentage discount. tppnSum and tdiscSum collect the row tax
                        // and the row discounts.
                        double grossBSum = 0, tppnSum = 0, tdiscSum = 0;
                        foreach (DataGridViewRow r in dgvCart.Rows)
                        {
                            double ppnV = CleanToDouble(r.Cells["PPN_VAL"].Value?.ToString());
                            grossBSum += CleanToDouble(r.Cells["SUBTOTAL"].Value.ToString()) - ppnV;
                            tppnSum += ppnV;
                            tdiscSum += CleanToDouble(r.Cells["DISKON"].Value?.ToString());
                        }

                        double diGlobal = CleanToDouble(txtDiskonGlobal.Text);
                        // With "%" the global discount is a share of the pre-tax base, e.g. 10% of
                        // 200,000 is 20,000. Otherwise the entered number is used as a rupiah
                        // amount.
                        double nominalDiGlobal = cmbJenisDiskon.Text == "%" ? grossBSum * (diGlobal / 100) : diGlobal;
                        
                        if (chkAutoPembulatan != null && chkAutoPembulatan.Checked)
                        {
                            nominalDiGlobal = Math.Round(nominalDiGlobal, 0, MidpointRounding.AwayFromZero);
                        }

                        // finalDiscount combines the row discounts and the global discount, and is
                        // posted later as a single discount debit.
                        double finalDiscount = tdiscSum + nominalDiGlobal;
                        // A session user ID of 0 is recorded as user 1.
                        int uid = GalsaNo.Helpers.UserSession.UserID == 0 ? 1 : GalsaNo.Helpers.UserSession.UserID;
                        string headerQuery = @"INSERT INTO Transactions (InvoiceNo, Tanggal, UserID, CustomerID, Total_Belanja, Metode_Bayar, Status, Is_Resep, No_Resep, Nama_Dokter, Nama_Pasien, Tuslah, Embalase, Diskon_Global, PPN_Nominal, Pembulatan) 
                                                VALUES (@inv, CURRENT_TIMESTAMP, @uid, @cid, @tot, @metode, 'COMPLETED', @isr, @nor, @dok, @pas, @tus, @emb, @discg, @ppnn, @pbulat) RETURNING TransactionID";
                        long transID = 0;
                        using (NpgsqlCommand cmdHead = new NpgsqlCommand(headerQuery, conn, tr))
                        {
                            cmdHead.Parameters.AddWithValue("@inv", invoiceAktif); cmdHead.Parameters.AddWithValue("@uid", uid);
                            cmdHead.Parameters.AddWithValue("@cid", currentCustomerID);
                            cmdHead.Parameters.AddWithValue("@tot", grandTotal); cmdHead.Parameters.AddWithValue("@metode", f.ToUpper());
                            cmdHead.Parameters.AddWithValue("@isr", chkModeResep.Checked ? 1 : 0);
                            cmdHead.Parameters.AddWithValue("@nor", txtNoResep.Text.Trim());
                            cmdHead.Parameters.AddWithValue("@dok", txtNamaDokter.Text.Trim());
                            cmdHead.Parameters.AddWithValue("@pas", txtNamaPasien.Text.Trim());
                            cmdHead.Parameters.AddWithValue("@tus", CleanToDouble(txtTuslah.Text));
                            cmdHead.Parameters.AddWithValue("@emb", CleanToDouble(txtEmbalase.Text));
                            cmdHead.Parameters.AddWithValue("@discg", nominalDiGlobal);
                            cmdHead.Parameters.AddWithValue("@ppnn", tppnSum);
                            cmdHead.Parameters.AddWithValue("@pbulat", pembulatanActive);
                            // RETURNING gives the new TransactionID, which links the detail rows
                            // and any receivable row to this header.
                            transID = Convert.ToInt64(cmdHead.ExecuteScalar());
                        }

                        double totalHppNonKons = 0;
                        double totalHutangKonsinyasiGlobal = 0;
                        double totalKomisi = 0;

                        foreach (DataGridViewRow r in dgvCart.Rows)
                        {
                            int itemID = Convert.ToInt32(r.Cells["ITEMID"].Value); 
                            string rSatuan = r.Cells["SATUAN"].Value?.ToString() ?? "";
                            string kemBesar = r.Cells["KEM_BESAR"].Value?.ToString() ?? "";
                            int konv = Convert.ToInt32(r.Cells["KONVERSI"].Value);
                            int qtyInput = Convert.ToInt32(r.Cells["QTY"].Value);
                            double hUnit = CleanToDouble(r.Cells["HARGA_DASAR"].Value.ToString());
                            
                            // Rows sold in the large package unit are converted to pieces.
                            // Example: 2 boxes with KONVERSI 10 give qtyPcs 20, and Konversi_UI is
                            // stored as 10. Any other unit keeps a multiplier of 1.
                            int multiPcs = rSatuan == kemBesar && konv > 1 ? konv : 1;
                            int qtyPcs = qtyInput * multiPcs;
                            double subT = CleanToDouble(r.Cells["SUBTOTAL"].Value.ToString());
                            double ppnVal = CleanToDouble(r.Cells["PPN_VAL"].Value.ToString());
                            int isPpn = Convert.ToBoolean(r.Cells["IS_PPN"].Value) ? 1 : 0;
                            
                            // The per-piece price excludes PPN. Example: subtotal 110,000 with PPN
                            // 10,000 over 20 pieces gives 5,000 per piece.
                            double netSatuanPcs = (subT - ppnVal) / qtyPcs;
                            
                            double modalHPP = 0;
                            using (NpgsqlCommand cmdHPP = new NpgsqlCommand($"SELECT Harga_Modal_Average FROM Items WHERE ItemID = {itemID}", conn, tr)) {
                                // The item's moving-average cost is stored per piece as
                                // Modal_HPP_Satuan; a missing or NULL value counts as 0.
                                object hobj = cmdHPP.ExecuteScalar(); if (hobj != DBNull.Value && hobj != null) modalHPP = Convert.ToDouble(hobj);
                            }
                            string insDetail = @"INSERT INTO TransactionDetails (TransactionID, ItemID, Qty_Pcs, Harga_Satuan_Pcs, Subtotal, Modal_HPP_Satuan, Satuan, Qty_UI, Satuan_UI, Harga_UI, Konversi_UI, Is_PPN, PPN_Nominal) 
                                                 VALUES (@tid, @iid, @qpcs, @hpcs, @sub, @hpp, @sat, @qui, @sui, @hui, @kui, @ip, @pnv)";
                            using (NpgsqlCommand cmdDet = new NpgsqlCommand(insDetail, conn, tr)) {
                                cmdDet.Parameters.AddWithValue("@tid", transID); cmdDet.Parameters.AddWithValue("@iid", itemID);
                                cmdDet.Parameters.AddWithValue("@qpcs", qtyPcs); cmdDet.Parameters.AddWithValue("@hpcs", netSatuanPcs);
                                cmdDet.Parameters.AddWithValue("@sub", subT); cmdDet.Parameters.AddWithValue("@hpp", modalHPP);
                                cmdDet.Parameters.AddWithValue("@sat", rSatuan); cmdDet.Parameters.AddWithValue("@qui", qtyInput);
                                cmdDet.Parameters.AddWithValue("@sui", rSatuan); cmdDet.Parameters.AddWithValue("@hui", hUnit);
                                cmdDet.Parameters.AddWithValue("@kui", multiPcs); cmdDet.Parameters.AddWithValue("@ip", isPpn); cmdDet.Parameters.AddWithValue("@pnv", ppnVal);
                                cmdDet.ExecuteNonQuery();
                            }
                            // Stock is reduced in pieces, and a JUAL stock-card row records the
                            // same piece count against this invoice.
                            using (NpgsqlCommand cmdStok = new NpgsqlCommand($"UPDATE Items SET Stok_Total = Stok_Total - {qtyPcs} WHERE ItemID = {itemID}", conn, tr)) cmdStok.ExecuteNonQuery();
                            using (NpgsqlCommand cmdKS = new NpgsqlCommand($"INSERT INTO KartuStok (ItemID, Tipe_Mutasi, Qty_Masuk, Qty_Keluar, Qty_Jual, Keterangan, UserID) VALUES ({itemID}, 'JUAL', 0, 0, {qtyPcs}, @ketKS, {uid})", conn, tr)) {
                                cmdKS.Parameters.AddWithValue("@ketKS", "Penjualan " + invoiceAktif);
                                cmdKS.ExecuteNonQuery();
                            }
                            
                            // ================= LOGIKA KONSINYASI =================
                            int isKons = 0;
                            // A missing or NULL flag is read as 0, which means a regular item.
                            using (NpgsqlCommand cmdK = new NpgsqlCommand($"SELECT COALESCE(Is_Konsinyasi, 0) FROM Items WHERE ItemID = {itemID}", conn, tr)) {
                                object kobj = cmdK.ExecuteScalar(); if (kobj != null && kobj != DBNull.Value) isKons = Convert.ToInt32(kobj);
                            }
                            
                            double totalModalHpp = modalHPP * qtyPcs;
                            double netPendapatanBaris = subT - ppnVal;
                            
                            // For a consignment item the supplier is owed the cost and the store
                            // keeps the margin as commission. Example: net 50,000 and cost 40,000
                            // give 40,000 consignment debt and 10,000 commission. Regular items
                            // add their cost to totalHppNonKons instead.
                            if (isKons == 1) {
                                double komisiBaris = netPendapatanBaris - totalModalHpp;
                                totalHutangKonsinyasiGlobal += totalModalHpp;
                                totalKomisi += komisiBaris;
                                string namaSupplierKons = "";
                                // The supplier is taken from the latest consignment receipt that
                                // includes this item.
                                using (NpgsqlCommand cmdSup = new NpgsqlCommand($"SELECT k.Supplier_Nama FROM KonsinyasiDetails kd JOIN Konsinyasi k ON kd.KonsinyasiID = k.KonsinyasiID WHERE kd.ItemID = {itemID} ORDER BY kd.KonsinyasiID DESC LIMIT 1", conn, tr)) {
                                    object so = cmdSup.ExecuteScalar(); if (so != null && so != DBNull.Value) namaSupplierKons = so.ToString();
                                }
                                // The upsert keeps one running debt row per supplier name. If no
                                // supplier is found, no debt row is written, but the amount still
                                // counts in the ledger totals.
                                if (!string.IsNullOrEmpty(namaSupplierKons)) {
                                    string upSql = "INSERT INTO Hutang_Konsinyasi (Supplier_Nama, Total_Hutang, Terbayar, Sisa_Hutang) VALUES (@sup, @htg, 0, @htg) ON CONFLICT (Supplier_Nama) DO UPDATE SET Total_Hutang = Hutang_Konsinyasi.Total_Hutang + @htg, Sisa_Hutang = Hutang_Konsinyasi.Sisa_Hutang + @htg";
                                    using (NpgsqlCommand cmdUp = new NpgsqlCommand(upSql, conn, tr)) { cmdUp.Parameters.AddWithValue("@sup", namaSupplierKons); cmdUp.Parameters.AddWithValue("@htg", totalModalHpp); cmdUp.ExecuteNonQuery(); }
                                }
                            } else {
                                totalHppNonKons += totalModalHpp;
                            }
                        }

                        // When the method is Hutang but the amount is fully paid, the receivable
                        // row is still written, with Sisa_Piutang 0.
                        if (sisaPiH > 0 || f == "Hutang") { // Metode Hutang selalu dicatat sebagai piutang
                            int termDays = 30;
                            // The due date defaults to 30 days, is replaced by a positive
                            // Term_Of_Payment, and is protected by its own savepoint if the lookup
                            // fails.
                            try { tr.Save("sp_term"); using (NpgsqlCommand cmdTerm = new NpgsqlCommand($"SELECT COALESCE(Term_Of_Payment, 0) FROM Customers WHERE CustomerID = {currentCustomerID}", conn, tr)) {
                                int t = Convert.ToInt32(cmdTerm.ExecuteScalar()); if(t > 0) termDays = t;
                            } } catch { tr.Rollback("sp_term"); }
                            
                            string insertPiutang = $@"INSERT INTO Piutang (TransactionID, InvoiceNo, CustomerID, Tanggal_Hutang, Jatuh_Tempo, Total_Piutang, Terbayar, Sisa_Piutang, Status, Keterangan) VALUES (@tid, @inv, @cid, CURRENT_TIMESTAMP, CURRENT_DATE + INTERVAL '{termDays} days', @totP, @byrP, @sisaP, 'BELUM LUNAS', @ketP)";
                            using (NpgsqlCommand cmdP = new NpgsqlCommand(insertPiutang, conn, tr)) {
                                cmdP.Parameters.AddWithValue("@tid", transID);
                                cmdP.Parameters.AddWithValue("@inv", invoiceAktif);
                                cmdP.Parameters.AddWithValue("@cid", currentCustomerID);
                                cmdP.Parameters.AddWithValue("@totP", grandTotal);
                                cmdP.Parameters.AddWithValue("@byrP", realPaid);
                                cmdP.Parameters.AddWithValue("@sisaP", sisaPiH);
                                cmdP.Parameters.AddWithValue("@ketP", "Tagihan Inv: " + invoiceAktif);
                                cmdP.ExecuteNonQuery();
                            }
                        }

                        // These built-in account codes are used unless Setting_Akun supplies a
                        // non-empty code for the matching key. If the lookup throws, all the
                        // defaults stay in place.
                        string accKasTunai = "1101", accBankUtama = "1102", accPiutangUsaha = "1103", accPendapatanHV = "4101", accHppJual = "5101", accPersediaanObat = "1104", accHutangKons = "2102", accPendKons = "4103", accPpnKeluaran = "2103", accDiskonPenj = "4105";
                        try {
                            DataTable dtSettingAkunPenjualan = new DataTable();
                            using (NpgsqlCommand cmdSA = new NpgsqlCommand("SELECT Jenis_Transaksi, Kode_Akun FROM Setting_Akun", conn, tr))
                            using (NpgsqlDataReader rdrSA = cmdSA.ExecuteReader()) {
                                dtSettingAkunPenjualan.Load(rdrSA);
                            }
                            foreach (DataRow row in dtSettingAkunPenjualan.Rows) {
                                string jns = row["Jenis_Transaksi"].ToString();
                                string acc = row["Kode_Akun"].ToString();
                                if (string.IsNullOrEmpty(acc)) continue;
                                
                                if (jns == "AKUN_KAS_TUNAI") accKasTunai = acc;
                                else if (jns == "AKUN_BANK_NON_TUNAI") accBankUtama = acc;
                                else if (jns == "PIUTANG_USAHA") accPiutangUsaha = acc;
                                else if (jns == "PENDAPATAN_HV_TUNAI") accPendapatanHV = acc;
                                else if (jns == "HPP_JUAL") accHppJual = acc;
                                else if (jns == "PERSEDIAAN_OBAT") accPersediaanObat = acc;
                                else if (jns == "HUTANG_KONSINYASI") accHutangKons = acc;
                                else if (jns == "PENJUALAN_LAINNYA") accPendKons = acc;
                                else if (jns == "PPN_KELUARAN") accPpnKeluaran = acc;
                                else if (jns == "DISKON_PENJUALAN") accDiskonPenj = acc;
                            }
                        } catch {}

                        // Tunai and Hutang down payments debit the cash account; QRIS, Debit and
                        // Transfer debit the bank account.
                        string accPembayaran = (f == "Tunai" || f == "Hutang") ? accKasTunai : accBankUtama;
                        
                        // Each posting is upserted on (NoBukti, Kode_Akun), so two postings to one
                        // account for the same invoice add together into one ledger row. Each
                        // posting also moves the account's running balance in COA.
                        Action<string, double, double, string> PostJurnalPenjualan = (kodeAkunTarget, debit, kredit, keterangan) => {
                            using (NpgsqlCommand cmdJual = new NpgsqlCommand("INSERT INTO BukuBesar (Tanggal, NoBukti, Kode_Akun, Debit, Kredit, Keterangan) VALUES (@tgl, @nobukti, @akun, @debit, @kredit, @ket) ON CONFLICT (NoBukti, Kode_Akun) DO UPDATE SET Debit = BukuBesar.Debit + @debit, Kredit = BukuBesar.Kredit + @kredit", conn, tr)) {
                                cmdJual.Parameters.AddWithValue("@tgl", NpgsqlDbType.Timestamp, DateTime.Now);
                                cmdJual.Parameters.AddWithValue("@nobukti", invoiceAktif);
                                cmdJual.Parameters.AddWithValue("@akun", kodeAkunTarget);
                                cmdJual.Parameters.AddWithValue("@debit", debit);
                                cmdJual.Parameters.AddWithValue("@kredit", kredit);
                                cmdJual.Parameters.AddWithValue("@ket", keterangan);
                                cmdJual.ExecuteNonQuery();
                            }
                            string pos = "DEBET";
                            NpgsqlCommand cmdSaldoNormal = new NpgsqlCommand("SELECT Saldo_Normal FROM COA WHERE Kode_Akun = @akun", conn, tr);
                            cmdSaldoNormal.Parameters.AddWithValue("@akun", kodeAkunTarget);
                            object saldoNormalObj = cmdSaldoNormal.ExecuteScalar();
                            if (saldoNormalObj != null) pos = saldoNormalObj.ToString().ToUpper();
                            // The balance moves by its normal side, and an account missing from
                            // COA is treated as debit-normal. Example: a 100,000 credit to a
                            // credit-normal revenue account adds 100,000.
                            double mutSaldo = pos.StartsWith("D") ? (debit - kredit) : (kredit - debit);
                            NpgsqlCommand cmdSaldo = new NpgsqlCommand("UPDATE COA SET Saldo_Current = Saldo_Current + @mut WHERE Kode_Akun = @akun", conn, tr);
                            cmdSaldo.Parameters.AddWithValue("@mut", mutSaldo);
                            cmdSaldo.Parameters.AddWithValue("@akun", kodeAkunTarget);
                            cmdSaldo.ExecuteNonQuery();
                        };

                        if (realPaid > 0) PostJurnalPenjualan(accPembayaran, realPaid, 0, "Penerimaan " + f + " Penjualan");
                        if (sisaPiH > 0) PostJurnalPenjualan(accPiutangUsaha, sisaPiH, 0, "Piutang Penjualan");
                        if (finalDiscount > 0) PostJurnalPenjualan(accDiskonPenj, finalDiscount, 0, "Diskon Penjualan Kasir");
                        // Revenue is whatever balances the entry. Debits are realPaid + sisaPiH +
                        // discount, which equals grandTotal + discount. Credits add PPN,
                        // consignment debt, and commission plus rounding back in. Example: total
                        // 110,000, discount 5,000, PPN 10,000 and no consignment give revenue
                        // 105,000, so both sides come to 115,000.
                        double netPendapatanHV = (grandTotal - pembulatanActive) + finalDiscount - (totalHutangKonsinyasiGlobal + totalKomisi + tppnSum);
                        if (netPendapatanHV > 0) PostJurnalPenjualan(accPendapatanHV, 0, netPendapatanHV, "Pendapatan Penjualan Reguler (Gross)");
                        if (tppnSum > 0) PostJurnalPenjualan(accPpnKeluaran, 0, tppnSum, "PPN Keluaran");
                        double totKomUndPembul = totalKomisi + pembulatanActive;
                        if (totalHutangKonsinyasiGlobal > 0) {
                            PostJurnalPenjualan(accHutangKons, 0, totalHutangKonsinyasiGlobal, "Pengakuan Hutang Konsinyasi");
                        }
                        if (totKomUndPembul > 0) {
                            PostJurnalPenjualan(accPendKons, 0, totKomUndPembul, "Komisi Konsinyasi / Pembulatan");
                        }
                        // Cost of goods is posted only for regular items, because consignment cost
                        // is already credited as supplier debt.
                        if (totalHppNonKons > 0) { PostJurnalPenjualan(accHppJual, totalHppNonKons, 0, "HPP Penjualan Reguler"); PostJurnalPenjualan(accPersediaanObat, 0, totalHppNonKons, "Barang Keluar Persediaan Reguler"); }

                        tr.Commit();
                        // Logging runs after the commit in its own try block, so a logging failure
                        // cannot undo the saved sale.
                        try { DatabaseHelper.CatatLog("TAMBAH", "PENJUALAN", $"Transaksi Kasir Selesai. Inv: {invoiceAktif}, Total: Rp {grandTotal.ToString("N0")}"); } catch { }
                    }
                    catch (Exception ex) { tr.Rollback(); MessageBox.Show("Database Error: " + ex.Message); return; }
                }

                // These steps run only when the commit succeeded; any database error rolls back,
                // shows the message and returns before the receipt, leaving the cart in place.
                System.Media.SystemSounds.Beep.Play();
                // The large change display appears only for cash sales that produced change.
                if (f == "Tunai" && kmbl > 0) TampilKembalianBesar(kmbl);
                TampilkanStrukVirtual(u, kmbl, f);

                BatalTransaksi(false);
            }
        }
    }
}
