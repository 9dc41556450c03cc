/*
 * Saves a pharmacy purchase invoice from the form's header fields and cart grid, either as a draft
 * or as a final posting, depending on statusMode. The method first validates the input and totals
 * the cart into DPP and PPN, then rejects a duplicate invoice number. For a posting it also works
 * out each item's landed cost and proposed selling prices, and lets the user accept, skip or
 * cancel the price changes. All writes then run in one Npgsql transaction: the Purchases header is
 * inserted or updated and the detail rows are rewritten. A posting also adds batch stock, updates
 * item stock, cost and optionally prices, writes the stock card, books the journal and adjusts
 * account balances. Form state set elsewhere drives it: editFakturID picks insert or update,
 * currentPPNRate gives the tax percentage and currentRefPO the linked order.
 */
using System;
using System.Data;
using System.Windows.Forms;
using MaterialSkin.Controls;
using GalsaNo.Helpers;
using Npgsql;
using System.Configuration;
using System.Globalization;

namespace GalsaNo
{
    public partial class Frm_Pembelian_Baru : MaterialForm
    {
        /// <summary>
        /// statusMode is compared only with the literal "POSTED", and any other value behaves as a
        /// draft. A draft skips the expiry and tax number checks, the price review, and the stock,
        /// journal and balance updates, and it is stored in Status_Faktur exactly as given.
        /// </summary>
        private void ProsesSimpanFaktur(string statusMode)
        {
            // The grid's expiry date picker is hidden first, so it is already out of the way on
            // every early return below.
            dtpGridED.Visible = false;

            // 1. Validasi Header Dasar
            if (string.IsNullOrWhiteSpace(txtNoFaktur.Text) || string.IsNullOrWhiteSpace(cmbSupplier.Text) || dgvKeranjang.Rows.Count == 0)
            {
                // Nothing has been changed yet, so returning here needs no cleanup, and the cursor
                // is still the default.
                MessageBox.Show("Nomor Faktur, Supplier, dan Keranjang Obat tidak boleh kosong!", "Peringatan", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // 2. Kalkulasi Header Transaksi
            double controlDPP = 0;
            // controlDPP sums the row netto values after item discounts but before the global
            // discount, and controlPPN sums the row PPN. Both feed the header, the freight
            // allocation and the journal.
            double controlPPN = 0;
            // Worked row: qty 10 at 5,000 with a 10 percent discount gives bruto 50,000 and netto
            // 45,000. With PPN flagged and currentPPNRate at 11, the row adds 4,950 PPN. Disc and
            // currentPPNRate are both percentages.
            foreach (DataGridViewRow row in dgvKeranjang.Rows)
            {
                double qtyBox = CleanToDouble(row.Cells["Qty"].Value?.ToString());
                double hargaBox = CleanToDouble(row.Cells["Harga"].Value?.ToString());
                double diskonItem = CleanToDouble(row.Cells["Disc"].Value?.ToString());
                // Convert.ToBoolean returns false for a null cell value, so an unset checkbox
                // counts as no PPN or no bonus.
                bool isPPN = Convert.ToBoolean(row.Cells["PPN"].Value);
                bool isFOC = Convert.ToBoolean(row.Cells["FOC"].Value);

                // Bonus rows contribute nothing to DPP or PPN, which is why the zero-price check
                // below skips them.
                double brutoItem = isFOC ? 0 : (qtyBox * hargaBox);
                double nettoItem = brutoItem - (brutoItem * (diskonItem / 100));
                double ppnItem = isPPN ? (nettoItem * (currentPPNRate / 100)) : 0;
                controlDPP += nettoItem;
                controlPPN += ppnItem;

                // Returning here discards the partly built totals, which is harmless because
                // nothing has been saved yet.
                if (!isFOC && hargaBox <= 0)
                {
                    // The message names the offending row so the user can find it in the cart.
                    MessageBox.Show("Harga obat " + row.Cells["Nama"].Value + " tidak boleh 0 jika bukan barang Bonus (FOC)!", "Peringatan", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // The expiry cell is only checked for emptiness here; its format is parsed later,
                // when the detail rows are written.
                string rawED = row.Cells["ED"].Value?.ToString() ?? "";
                // Drafts may leave the expiry empty. Only a final posting demands it for every
                // row, bonus rows included.
                if (statusMode == "POSTED" && string.IsNullOrWhiteSpace(rawED))
                {
                    MessageBox.Show("Expired Date untuk obat '" + row.Cells["Nama"].Value + "' belum diisi! Wajib diisi sebelum Posting Final.", "Peringatan", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // The tax invoice number is required only when posting and only if at least one row
            // carries PPN.
            if (statusMode == "POSTED" && controlPPN > 0 && string.IsNullOrWhiteSpace(txtNoPajak.Text))
            {
                MessageBox.Show("Terdapat item obat yang menggunakan PPN. Nomor Seri Faktur Pajak wajib diisi!", "Peringatan Pajak", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Focus moves to the tax number box so the user can fill it in straight away.
                txtNoPajak.Focus();
                return;
            }

            // The number is trimmed and upper-cased so the duplicate check compares the same form
            // that is later stored in No_Faktur.
            string currentNoFaktur = txtNoFaktur.Text.Trim().ToUpper();
            // Doubling single quotes keeps the number a valid SQL string literal, since this query
            // is built by concatenation rather than parameters.
            string safeNoFaktur = currentNoFaktur.Replace("'", "''");
            // When editing, the invoice's own row is excluded so saving it again under its
            // unchanged number is not flagged as a duplicate.
            string checkSql = (editFakturID == 0)
                ? "SELECT No_Faktur FROM Purchases WHERE No_Faktur = '" + safeNoFaktur + "'"
                : string.Format("SELECT No_Faktur FROM Purchases WHERE No_Faktur = '{0}' AND FakturID != {1}", safeNoFaktur, editFakturID);

            // The check runs on its own through the helper, before the transaction below is
            // opened.
            DataTable checkDupTable = DatabaseHelper.ExecuteQuery(checkSql, null);
            // Any returned row means another invoice already uses this number.
            if (checkDupTable.Rows.Count > 0)
            {
                MessageBox.Show("Nomor Faktur ini sudah pernah dimasukkan! Silakan gunakan nomor lain.", "Duplikat", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // From here on, each return path and the success path put the cursor back to Default.
            this.Cursor = Cursors.WaitCursor;

            // Commas are stripped as thousands separators before parsing, so "50,000" is read as
            // 50000.
            double gbl_discG = CleanToDouble(txtDiskonGlobal.Text.Replace(",", ""));
            // Other costs are added to the grand total, spread over items as freight in their
            // landed cost, and booked to the freight account.
            double gbl_ongkir = CleanToDouble(txtLainLain.Text.Replace(",", ""));
            // Grand total is DPP minus global discount plus PPN plus other costs; for example
            // 1,000,000 - 50,000 + 110,000 + 20,000 = 1,080,000.
            double totalGrandFaktur = controlDPP - gbl_discG + controlPPN + gbl_ongkir;
            
            // Holds one row per item whose proposed prices differ from the catalogue, with old and
            // new retail, large-unit and prescription prices. The review popup shows it, and the
            // write loop reads it again by ItemID when the user accepts.
            DataTable priceChangesLog = new DataTable();
            priceChangesLog.Columns.Add("ItemID", typeof(int));
            priceChangesLog.Columns.Add("Nama", typeof(string));
            priceChangesLog.Columns.Add("EcerLama", typeof(double));
            priceChangesLog.Columns.Add("EcerBaru", typeof(double));
            priceChangesLog.Columns.Add("BesarLama", typeof(double));
            priceChangesLog.Columns.Add("BesarBaru", typeof(double));
            priceChangesLog.Columns.Add("ResepLama", typeof(double));
            priceChangesLog.Columns.Add("ResepBaru", typeof(double));

            // PRA-KALKULASI HPP & HARGA JUAL (Jika Posting Final)
            DialogResult userChoice = DialogResult.No;
            // userChoice stays No for drafts and for postings with no price differences, so
            // selling prices are never rewritten in those cases.
            if (statusMode == "POSTED")
            {
                // PRE-VALIDASI ESKALASI HARGA JUAL KATALOG
                foreach (DataGridViewRow row in dgvKeranjang.Rows)
                {
                    // This pass repeats the row arithmetic to work out costs and prices before
                    // anything is written, so the user can decide on price changes up front.
                    int itemId = Convert.ToInt32(row.Cells["ItemID"].Value);
                    string inputSatuan = row.Cells["SatuanBeli"].Value?.ToString() ?? "";
                    string masterSatuan = row.Cells["MasterBeli"].Value?.ToString() ?? "";
                    // Convert.ToInt32 rounds the parsed value to the nearest integer, and the next
                    // line raises zero or negative factors to 1.
                    int konversi = Convert.ToInt32(CleanToDouble(row.Cells["Konversi"].Value?.ToString()));
                    if (konversi < 1) konversi = 1;
                    // The factor equals konversi only when the row was bought in the master
                    // purchase unit and konversi exceeds 1; otherwise quantities and costs stay
                    // per unit entered.
                    double isFaktorBesar = (inputSatuan == masterSatuan && konversi > 1) ? konversi : 1;

                    double qtyBox = CleanToDouble(row.Cells["Qty"].Value?.ToString());
                    double hargaBox = CleanToDouble(row.Cells["Harga"].Value?.ToString());
                    double diskonItem = CleanToDouble(row.Cells["Disc"].Value?.ToString());
                    bool isFOC = Convert.ToBoolean(row.Cells["FOC"].Value);

                    // This pass does not zero bruto for bonus rows; their landed cost still stays
                    // 0 because the block below is skipped when isFOC is set.
                    double brutoItem = qtyBox * hargaBox;
                    double nettoItem = brutoItem - (brutoItem * (diskonItem / 100));
                    bool isPPN = Convert.ToBoolean(row.Cells["PPN"].Value);
                    double ppnItem = isPPN ? nettoItem * (currentPPNRate / 100) : 0;

                    // Bonus rows, and any row when controlDPP is 0, keep a landed cost of 0.
                    double hpp_landed = 0;
                    // Freight is spread in proportion to each row's netto share of controlDPP; for
                    // example with controlDPP 1,000,000, freight 20,000 and a row netto of 250,000
                    // the row carries 5,000. The global discount is not part of this allocation.
                    if (controlDPP > 0 && !isFOC)
                    {
                        double proporsiOngkir = gbl_ongkir * (nettoItem / controlDPP);
                        // A row's real cost is its netto plus its own PPN plus its freight share.
                        double totalRealItem = nettoItem + ppnItem + proporsiOngkir;
                        // Division by qtyBox is unguarded; a zero quantity on a paid row yields an
                        // infinite or NaN cost.
                        hpp_landed = totalRealItem / qtyBox;
                    }
                    // isFaktorBesar is never below 1, so this divides the per-box cost down to a
                    // per-master-unit cost; for example a box of 10 bought at a landed 50000 gives
                    // 5000 per unit, and landedCostEceran then multiplies back by konversi.
                    double hppPerMaster = isFaktorBesar > 0 ? (hpp_landed / isFaktorBesar) : hpp_landed;
                    // For a row bought in the master unit this returns to hpp_landed, the per-box
                    // cost. For a row bought in the small unit it scales the per-piece cost up:
                    // 5,000 per piece with konversi 10 gives 50,000.
                    double landedCostEceran = hppPerMaster * konversi;

                    string nama = row.Cells["Nama"].Value.ToString();

                    // The prices default to 0 and the class to empty when no item row is found, so
                    // any non-zero computed price then counts as a change.
                    double ec = 0, be = 0, re = 0;
                    string gol = "";
                    DataTable curItem = DatabaseHelper.ExecuteQuery($"SELECT Golongan_Obat, Harga_Jual_Ecer, Harga_Jual_Besar, Harga_Jual_Resep FROM Items WHERE ItemID = {itemId}", null);
                    if (curItem.Rows.Count > 0)
                    {
                        gol = curItem.Rows[0]["Golongan_Obat"].ToString();
                        ec = Convert.ToDouble(curItem.Rows[0]["Harga_Jual_Ecer"]);
                        // A missing large-unit or prescription price reads as 0.
                        be = curItem.Rows[0]["Harga_Jual_Besar"] != DBNull.Value ? Convert.ToDouble(curItem.Rows[0]["Harga_Jual_Besar"]) : 0;
                        re = curItem.Rows[0]["Harga_Jual_Resep"] != DBNull.Value ? Convert.ToDouble(curItem.Rows[0]["Harga_Jual_Resep"]) : 0;
                    }

                    // Margins are percentages: 20 means cost times 1.2.
                    double marginEcer = 0;
                    double marginResep = 0;
                    // ILIKE compares the drug class case-insensitively, and the class has its
                    // quotes doubled because it is embedded in the SQL text. When no setting
                    // matches, both margins stay 0 and the new prices equal the rounded cost.
                    DataTable setHarga = DatabaseHelper.ExecuteQuery($"SELECT Margin_Ecer, Margin_Resep FROM Setting_Harga WHERE Golongan_Obat ILIKE '{gol.Replace("'", "''")}' LIMIT 1", null);
                    if (setHarga.Rows.Count > 0)
                    {
                        marginEcer = Convert.ToDouble(setHarga.Rows[0]["Margin_Ecer"]);
                        marginResep = Convert.ToDouble(setHarga.Rows[0]["Margin_Resep"]);
                    }

                    // With hppPerMaster 5,000 and a 20 percent retail margin, the retail price is
                    // 6,000. With landedCostEceran 50,000 the large-unit price is 60,000, because
                    // it also uses the retail margin. Math.Round gives whole numbers, sending
                    // midpoints to the even neighbour.
                    double fixEc = Math.Round(hppPerMaster * (1 + (marginEcer / 100)));
                    double fixBe = Math.Round(landedCostEceran * (1 + (marginEcer / 100)));
                    // The prescription price uses the same per-unit cost as retail but applies the
                    // prescription margin.
                    double fixRe = Math.Round(hppPerMaster * (1 + (marginResep / 100)));

                    // Only items whose computed prices differ from the catalogue are logged, so
                    // the popup appears only when at least one price would change.
                    if (fixEc != ec || fixBe != be || fixRe != re)
                    {
                        // Values go in column order: ID, name, then the old and new value for each
                        // of the three price tiers.
                        priceChangesLog.Rows.Add(itemId, nama, ec, fixEc, be, fixBe, re, fixRe);
                    }
                }

                // The popup appears only for a posting with at least one logged change.
                if (priceChangesLog.Rows.Count > 0)
                {
                    // Cancel aborts the whole save before any database write; Yes is later read
                    // per item to rewrite selling prices, while No posts without changing them.
                    userChoice = TampilkanPopupPenyesuaianHarga(priceChangesLog);
                    if (userChoice == DialogResult.Cancel)
                    {
                        this.Cursor = Cursors.Default;
                        return; 
                    }
                }
            }

            // The upper-cased method text is also what Metode_Bayar stores.
            string txtMetode = cmbMetodeBayar.Text.Trim().ToUpper();
            // Any payment method whose text contains KREDIT or TEMPO is treated as credit: nothing
            // is marked paid and the due date is stored; every other method is recorded as fully
            // paid.
            bool isTempo = (txtMetode.Contains("KREDIT") || txtMetode.Contains("TEMPO"));
            // For cash purchases the credit term and due date are both stored as NULL. For credit,
            // the term is the combo text as shown and the due date loses its time part.
            object valTempo = isTempo ? (object)cmbLamaTempo.Text : DBNull.Value;
            object valJatuhTempo = isTempo ? (object)dtpTanggalTempo.Value.Date : DBNull.Value;
            // Sudah_Dibayar holds the full grand total for cash and 0 for credit.
            double valDibayar = isTempo ? 0 : totalGrandFaktur;
            string valStatusLunas = isTempo ? "BELUM" : "LUNAS";

            // 3. Eksekusi Database Transaksional
            using (NpgsqlConnection conn = DatabaseHelper.CreateConnection())
            {
                // BeginTransaction needs an open connection, so CreateConnection must return one
                // already opened. Every command below passes trans, so they all share this
                // transaction.
                using (NpgsqlTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        // For a new invoice this is replaced by the ID the INSERT returns. For an
                        // edit it keeps the edited ID, and the detail rows are linked through it.
                        long currentFakturID = editFakturID;

                        // A. Simpan atau Update Header Faktur Purchases
                        if (editFakturID == 0)
                        {
                            // RETURNING FakturID makes the insert hand back the generated key,
                            // which ExecuteScalar reads further down.
                            string sqlIns = 
                                "INSERT INTO Purchases (No_Faktur, No_Faktur_Pajak, Tanggal_Faktur, Supplier_Nama, Metode_Bayar, Lama_Tempo, Jatuh_Tempo, Subtotal_DPP, Diskon_Global, PPN_Nominal, Biaya_Lain, Grand_Total, Status_Faktur, Sudah_Dibayar, Status_Lunas, Ref_PO) " +
                                "VALUES (@no, @nopajak, @tgl, @sup, @met, @ltempo, @jt, @dpp, @discg, @ppnn, @blain, @grand, @stat, @dibayar, @slunas, @refpo) RETURNING FakturID;";
                            using (NpgsqlCommand cmd = new NpgsqlCommand(sqlIns, conn, trans))
                            {
                                cmd.Parameters.AddWithValue("@no", txtNoFaktur.Text.Trim().ToUpper());
                                cmd.Parameters.AddWithValue("@nopajak", txtNoPajak.Text.Trim());
                                // Only the date part is sent, typed explicitly as a PostgreSQL
                                // date.
                                cmd.Parameters.AddWithValue("@tgl", NpgsqlTypes.NpgsqlDbType.Date, dtpTanggalFaktur.Value.Date);
                                cmd.Parameters.AddWithValue("@sup", cmbSupplier.Text);
                                cmd.Parameters.AddWithValue("@met", txtMetode);
                                cmd.Parameters.AddWithValue("@ltempo", valTempo);
                                // The due date parameter gets the date type only when there is a
                                // value; otherwise NULL is bound untyped.
                                if (valJatuhTempo == DBNull.Value)
                                    cmd.Parameters.AddWithValue("@jt", DBNull.Value);
                                else
                                    cmd.Parameters.AddWithValue("@jt", NpgsqlTypes.NpgsqlDbType.Date, (DateTime)valJatuhTempo);
                                cmd.Parameters.AddWithValue("@dpp", controlDPP);
                                cmd.Parameters.AddWithValue("@discg", gbl_discG);
                                cmd.Parameters.AddWithValue("@ppnn", controlPPN);
                                cmd.Parameters.AddWithValue("@blain", gbl_ongkir);
                                cmd.Parameters.AddWithValue("@grand", totalGrandFaktur);
                                cmd.Parameters.AddWithValue("@stat", statusMode);
                                cmd.Parameters.AddWithValue("@dibayar", valDibayar);
                                cmd.Parameters.AddWithValue("@slunas", valStatusLunas);
                                // An empty purchase-order reference is stored as NULL rather than
                                // an empty string.
                                cmd.Parameters.AddWithValue("@refpo", string.IsNullOrEmpty(currentRefPO) ? (object)DBNull.Value : currentRefPO);

                                // Convert.ToInt64 accepts whatever integer type the key column
                                // returns.
                                currentFakturID = Convert.ToInt64(cmd.ExecuteScalar());
                            }
                        }
                        else
                        {
                            // The update rewrites every header column, Status_Faktur included, so
                            // saving an edited draft in POSTED mode turns it into a posting.
                            string sqlUpd = 
                                "UPDATE Purchases SET No_Faktur=@no, No_Faktur_Pajak=@nopajak, Tanggal_Faktur=@tgl, Supplier_Nama=@sup, Metode_Bayar=@met, Lama_Tempo=@ltempo, Jatuh_Tempo=@jt, Subtotal_DPP=@dpp, Diskon_Global=@discg, PPN_Nominal=@ppnn, Biaya_Lain=@blain, Grand_Total=@grand, Status_Faktur=@stat, Sudah_Dibayar=@dibayar, Status_Lunas=@slunas, Ref_PO=@refpo WHERE FakturID=@id";
                            using (NpgsqlCommand cmd = new NpgsqlCommand(sqlUpd, conn, trans))
                            {
                                cmd.Parameters.AddWithValue("@no", txtNoFaktur.Text.Trim().ToUpper());
                                cmd.Parameters.AddWithValue("@nopajak", txtNoPajak.Text.Trim());
                                cmd.Parameters.AddWithValue("@tgl", NpgsqlTypes.NpgsqlDbType.Date, dtpTanggalFaktur.Value.Date);
                                cmd.Parameters.AddWithValue("@sup", cmbSupplier.Text);
                                cmd.Parameters.AddWithValue("@met", txtMetode);
                                cmd.Parameters.AddWithValue("@ltempo", valTempo);
                                if (valJatuhTempo == DBNull.Value)
                                    cmd.Parameters.AddWithValue("@jt", DBNull.Value);
                                else
                                    cmd.Parameters.AddWithValue("@jt", NpgsqlTypes.NpgsqlDbType.Date, (DateTime)valJatuhTempo);
                                cmd.Parameters.AddWithValue("@dpp", controlDPP);
                                cmd.Parameters.AddWithValue("@discg", gbl_discG);
                                cmd.Parameters.AddWithValue("@ppnn", controlPPN);
                                cmd.Parameters.AddWithValue("@blain", gbl_ongkir);
                                cmd.Parameters.AddWithValue("@grand", totalGrandFaktur);
                                cmd.Parameters.AddWithValue("@stat", statusMode);
                                cmd.Parameters.AddWithValue("@dibayar", valDibayar);
                                cmd.Parameters.AddWithValue("@slunas", valStatusLunas);
                                cmd.Parameters.AddWithValue("@refpo", string.IsNullOrEmpty(currentRefPO) ? (object)DBNull.Value : currentRefPO);
                                cmd.Parameters.AddWithValue("@id", editFakturID);
                                cmd.ExecuteNonQuery();
                            }

                            // On edit the old detail rows are deleted and all grid rows are
                            // reinserted inside the same transaction, so a failure restores them
                            // on rollback.
                            using (NpgsqlCommand cmd = new NpgsqlCommand(string.Format("DELETE FROM PurchaseDetails WHERE FakturID = {0}", editFakturID), conn, trans))
                            {
                                // Clearing the old details first means the loop below inserts a
                                // complete fresh set of detail rows for both new and edited
                                // invoices.
                                cmd.ExecuteNonQuery();
                            }
                        }

                        // This write loop recomputes each row the same way as the earlier passes,
                        // and the values stored and posted come from here.
                        foreach (DataGridViewRow row in dgvKeranjang.Rows)
                        {
                            int itemId = Convert.ToInt32(row.Cells["ItemID"].Value);
                            string inputSatuan = row.Cells["SatuanBeli"].Value?.ToString() ?? "";
                            string masterSatuan = row.Cells["MasterBeli"].Value?.ToString() ?? "";
                            int konversi = Convert.ToInt32(CleanToDouble(row.Cells["Konversi"].Value?.ToString()));
                            if (konversi < 1) konversi = 1;
                            
                            // This is the same effective factor as before: konversi for rows
                            // entered in the master purchase unit, otherwise 1.
                            double isFaktorBesar = (inputSatuan == masterSatuan && konversi > 1) ? konversi : 1; 

                            // An empty batch cell is stored as an empty string, so such rows share
                            // one batch record per item in the upsert below.
                            string batch = row.Cells["Batch"].Value?.ToString() ?? "";
                            DateTime? dtExp = null;
                            // TryParse uses the current culture. An empty or unreadable expiry,
                            // which drafts allow, is stored as NULL, and any time part is dropped.
                            if (DateTime.TryParse(row.Cells["ED"].Value?.ToString() ?? "", out DateTime parsed))
                            {
                                dtExp = parsed.Date;
                            }

                            // Quantity and price are in the unit the row was entered in.
                            double qtyBox = CleanToDouble(row.Cells["Qty"].Value?.ToString());
                            double hargaBox = CleanToDouble(row.Cells["Harga"].Value?.ToString());
                            double diskItemP = CleanToDouble(row.Cells["Disc"].Value?.ToString());
                            bool isPPN = Convert.ToBoolean(row.Cells["PPN"].Value);
                            bool isFOC = Convert.ToBoolean(row.Cells["FOC"].Value);
                            // Netto before PPN, as in the header pass: the grid's Netto cell
                            // already holds the PPN that is added below.
                            double brutoItem = isFOC ? 0 : (qtyBox * hargaBox);
                            double nettoItem = brutoItem - (brutoItem * (diskItemP / 100));
                            double ppnNom = isPPN ? (nettoItem * (currentPPNRate / 100)) : 0;

                            double hpp_landed = 0;
                            if (controlDPP > 0 && !isFOC)
                            {
                                double proporsi_ongkir = gbl_ongkir * (nettoItem / controlDPP);
                                double total_real = nettoItem + ppnNom + proporsi_ongkir;
                                // For example, a row with netto 250,000, PPN 27,500 and a freight
                                // share of 5,000 over 10 boxes gives a landed cost of 28,250 per
                                // box.
                                hpp_landed = total_real / qtyBox;
                            }

                            // Simpan Log Rincian Item
                            string sqlDet = "INSERT INTO PurchaseDetails (FakturID, ItemID, Kemasan_Beli, Konversi, No_Batch, Tanggal_Expired, Qty_Box, Harga_Box, Diskon_Item_Persen, Netto_Item, Is_PPN, PPN_Nominal, Is_Bonus, HPP_Landed_Cost) " +
                                            "VALUES (@fid, @iid, @kem, @konv, @bat, @ed, @qbox, @hrg, @disc, @netto, @isp, @ppnn, @foc, @hpp)";
                            // One detail row is written for every grid row, bonus rows included,
                            // and a bonus row's Netto_Item is 0.
                            using (NpgsqlCommand cmdD = new NpgsqlCommand(sqlDet, conn, trans))
                            {
                                cmdD.Parameters.AddWithValue("@fid", currentFakturID);
                                cmdD.Parameters.AddWithValue("@iid", itemId);
                                cmdD.Parameters.AddWithValue("@kem", inputSatuan);
                                // The stored conversion is the effective factor, which is 1 when
                                // the row was not bought in the master unit.
                                cmdD.Parameters.AddWithValue("@konv", isFaktorBesar);
                                cmdD.Parameters.AddWithValue("@bat", batch);
                                if (dtExp.HasValue)
                                    cmdD.Parameters.AddWithValue("@ed", NpgsqlTypes.NpgsqlDbType.Date, dtExp.Value);
                                else
                                    cmdD.Parameters.AddWithValue("@ed", DBNull.Value);
                                cmdD.Parameters.AddWithValue("@qbox", qtyBox);
                                cmdD.Parameters.AddWithValue("@hrg", hargaBox);
                                cmdD.Parameters.AddWithValue("@disc", diskItemP);
                                cmdD.Parameters.AddWithValue("@netto", nettoItem);
                                // The PPN and bonus flags are stored as 1 or 0.
                                cmdD.Parameters.AddWithValue("@isp", isPPN ? 1 : 0);
                                cmdD.Parameters.AddWithValue("@ppnn", ppnNom);
                                cmdD.Parameters.AddWithValue("@foc", isFOC ? 1 : 0);
                                // The landed cost stored here is per entered unit, before division
                                // by the factor.
                                cmdD.Parameters.AddWithValue("@hpp", hpp_landed);
                                cmdD.ExecuteNonQuery();
                            }

                            // PROSES UPDATE STOK GUDANG HANYA JIKA POSTED
                            if (statusMode == "POSTED")
                            {
                                // Stock is kept in the smallest unit: quantity times the factor,
                                // e.g. 5 boxes with a factor of 10 adds 50.
                                double totalQtyPCS = qtyBox * isFaktorBesar;
                                // isFaktorBesar is at least 1, so this turns the per-box cost into
                                // a per-piece cost: 28,250 per box with a factor of 10 gives 2,825
                                // per piece.
                                double hppPerPCS = isFaktorBesar > 0 ? (hpp_landed / isFaktorBesar) : hpp_landed;

                                // The batch upsert is keyed on item plus batch number: a second
                                // receipt of the same batch adds to the remaining stock and
                                // replaces the expiry date and purchase price with this row's
                                // values.
                                string sqlBatch = @"
                                    INSERT INTO Item_Batches (ItemID, No_Batch, Tanggal_Expired, Stok_Sisa_Batch, Harga_Beli_Faktur) 
                                    VALUES (@iid, @bat, @ed, @qty, @hpp) 
                                    ON CONFLICT (ItemID, No_Batch) 
                                    DO UPDATE SET Stok_Sisa_Batch = Item_Batches.Stok_Sisa_Batch + @qty, Tanggal_Expired = @ed, Harga_Beli_Faktur = @hpp";
                                using (NpgsqlCommand cmdB = new NpgsqlCommand(sqlBatch, conn, trans))
                                {
                                    cmdB.Parameters.AddWithValue("@iid", itemId);
                                    cmdB.Parameters.AddWithValue("@bat", batch);
                                    if (dtExp.HasValue)
                                        cmdB.Parameters.AddWithValue("@ed", NpgsqlTypes.NpgsqlDbType.Date, dtExp.Value);
                                    else
                                        cmdB.Parameters.AddWithValue("@ed", DBNull.Value);
                                    // The batch quantity is in the smallest unit, matching
                                    // Stok_Total and the stock card.
                                    cmdB.Parameters.AddWithValue("@qty", totalQtyPCS);
                                    // Harga_Beli_Faktur receives the per-piece landed cost, the
                                    // same value written to the item's cost columns.
                                    cmdB.Parameters.AddWithValue("@hpp", hppPerPCS);
                                    cmdB.ExecuteNonQuery();
                                }

                                string priceUpdateString = "";
                                // Prices are rewritten only when the user chose Yes and this item
                                // appears in the change log. Otherwise priceUpdateString stays
                                // empty and the UPDATE leaves selling prices alone.
                                if (userChoice == DialogResult.Yes)
                                {
                                    // If the same item was logged more than once, only the first
                                    // matching row's new prices are used.
                                    DataRow[] matchRows = priceChangesLog.Select($"ItemID = {itemId}");
                                    if (matchRows.Length > 0)
                                    {
                                        double updEc = Convert.ToDouble(matchRows[0]["EcerBaru"]);
                                        double updBe = Convert.ToDouble(matchRows[0]["BesarBaru"]);
                                        double updRe = Convert.ToDouble(matchRows[0]["ResepBaru"]);

                                        // The invariant culture keeps a dot as the decimal
                                        // separator because these numbers go straight into SQL
                                        // text. The leading comma lets the fragment follow
                                        // Modal_LastPrice.
                                        priceUpdateString = ", Harga_Jual_Ecer = " + updEc.ToString(CultureInfo.InvariantCulture) +
                                                            ", Harga_Jual_Besar = " + updBe.ToString(CultureInfo.InvariantCulture) +
                                                            ", Harga_Jual_Resep = " + updRe.ToString(CultureInfo.InvariantCulture);
                                    }
                                }

                                // Stock is added as a relative increment, but both cost columns
                                // are overwritten with this row's per-piece landed cost, so the
                                // stored average reflects only the latest purchase of the item.
                                string sqlItems = string.Format(@"UPDATE Items SET 
                                    Stok_Total = Stok_Total + {0}, 
                                    Harga_Modal_Average = {1}, 
                                    Modal_LastPrice = {2}
                                    {3}
                                    WHERE ItemID = {4}",
                                    totalQtyPCS.ToString(CultureInfo.InvariantCulture),
                                    hppPerPCS.ToString(CultureInfo.InvariantCulture),
                                    hppPerPCS.ToString(CultureInfo.InvariantCulture),
                                    priceUpdateString,
                                    itemId);
                                // This runs once per grid row, so an item listed on two rows gets
                                // its stock raised twice and its cost set from the later row.
                                using (NpgsqlCommand cmdItm = new NpgsqlCommand(sqlItems, conn, trans))
                                {
                                    cmdItm.ExecuteNonQuery();
                                }

                                // The card note uses the trimmed invoice number as typed, not the
                                // upper-cased form stored on the header.
                                string ketKartu = "Pembelian PBF (Faktur: " + txtNoFaktur.Text.Trim() + ")";
                                // Only the incoming quantity is set, in pieces; Qty_Keluar and
                                // Qty_Jual are 0 for a purchase.
                                string sqlKartu = string.Format("INSERT INTO KartuStok (ItemID, Tipe_Mutasi, Qty_Masuk, Qty_Keluar, Qty_Jual, Keterangan, UserID) " +
                                                                "VALUES ({0}, 'PEMBELIAN', {1}, 0, 0, @ket, 1)", itemId, totalQtyPCS.ToString(CultureInfo.InvariantCulture));
                                using (NpgsqlCommand cmdK = new NpgsqlCommand(sqlKartu, conn, trans))
                                {
                                    // The note is bound as a parameter, while the ID and quantity
                                    // are formatted into the SQL text.
                                    cmdK.Parameters.AddWithValue("@ket", ketKartu);
                                    cmdK.ExecuteNonQuery();
                                }
                            }
                        }

                        // 5. POSTING OTOMATIS JURNAL AKUNTANSI
                        if (statusMode == "POSTED")
                        {
                            // Account codes start empty and are filled from Setting_Akun below;
                            // any type not found there stays empty.
                            string akunP_Obat = "";
                            string akunHutang = "";
                            string akunKas = "";
                            string akunPPN_M = "";
                            string akunOngkir = "";

                            try
                            {
                                // This query goes through the helper rather than conn and trans,
                                // and any failure is swallowed, leaving account codes empty so the
                                // check below rolls back.
                                DataTable settAkun = DatabaseHelper.ExecuteQuery("SELECT Jenis_Transaksi, Kode_Akun FROM Setting_Akun", null);
                                // Rows with an empty code are ignored, and when a transaction type
                                // appears more than once the later row wins.
                                foreach (DataRow r in settAkun.Rows)
                                {
                                    string jenis = r["Jenis_Transaksi"].ToString();
                                    string akun = r["Kode_Akun"].ToString();
                                    if (!string.IsNullOrEmpty(akun))
                                    {
                                        // Only these five transaction types are read; any other
                                        // Jenis_Transaksi is skipped.
                                        if (jenis == "PERSEDIAAN_OBAT") akunP_Obat = akun;
                                        else if (jenis == "HUTANG_DAGANG") akunHutang = akun;
                                        else if (jenis == "PPN_MASUKAN") akunPPN_M = akun;
                                        else if (jenis == "ONGKIR_PEMBELIAN") akunOngkir = akun;
                                        else if (jenis == "AKUN_KAS_TUNAI") akunKas = akun;
                                    }
                                }
                            }
                            catch { }

                            // Credit purchases book the total against the payable account, cash
                            // purchases against the cash account.
                            string akunTotalKreditOrDebit = isTempo ? akunHutang : akunKas;
                            // Only the inventory account and the cash or payable account are
                            // required; the PPN and freight accounts may stay empty.
                            if (string.IsNullOrEmpty(akunP_Obat) || string.IsNullOrEmpty(akunTotalKreditOrDebit))
                            {
                                // Rolling back here undoes the header, detail, batch, item and
                                // stock card writes already made in this transaction.
                                trans.Rollback();
                                this.Cursor = Cursors.Default;
                                MessageBox.Show("Akun Jurnal belum di-setting!\n\nSilakan atur di menu Setting Akun Linked Accounts.", "Sistem Akuntansi Terkunci", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            // The journal voucher number is the normalized invoice number, which
                            // is also part of the journal upsert key.
                            string noBuktiJurnal = txtNoFaktur.Text.Trim().ToUpper();
                            string ketP = "Pembelian Obat PBF: " + cmbSupplier.Text;
                            // The picker value is used as is, so the journal timestamp may carry a
                            // time part, unlike the header date.
                            DateTime tglJurnal = dtpTanggalFaktur.Value;

                            // Entries are upserted on voucher number plus account, so re-posting
                            // the same invoice number overwrites amounts for an account instead of
                            // adding a second line.
                            Action<string, double, double, string> insertCoa = (kodeAkunTarget, debit, kredit, keterangan) => {
                                // Captures conn, trans, the voucher number and the date, so every
                                // entry joins the same transaction. A second call for the same
                                // account replaces that account's line rather than adding to it.
                                string sqlB = "INSERT INTO BukuBesar (Tanggal, NoBukti, Kode_Akun, Debit, Kredit, Keterangan) " +
                                              "VALUES (@tgl, @nobukti, @akun, @debit, @kredit, @ket)\r\n" +
                                              "                                                     ON CONFLICT (NoBukti, Kode_Akun) DO UPDATE SET Debit = @debit, Kredit = @kredit";
                                using (NpgsqlCommand cmd = new NpgsqlCommand(sqlB, conn, trans))
                                {
                                    cmd.Parameters.AddWithValue("@tgl", NpgsqlTypes.NpgsqlDbType.Timestamp, tglJurnal);
                                    cmd.Parameters.AddWithValue("@nobukti", noBuktiJurnal);
                                    cmd.Parameters.AddWithValue("@akun", kodeAkunTarget);
                                    cmd.Parameters.AddWithValue("@debit", debit);
                                    cmd.Parameters.AddWithValue("@kredit", kredit);
                                    cmd.Parameters.AddWithValue("@ket", keterangan);
                                    cmd.ExecuteNonQuery();
                                }
                            };

                            // Inventory is debited net of the global discount, so debits total DPP
                            // - discount + PPN + freight and balance the single credit of
                            // totalGrandFaktur.
                            if (controlDPP > 0) insertCoa(akunP_Obat, controlDPP - gbl_discG, 0, ketP);
                            if (controlPPN > 0) insertCoa(akunPPN_M, controlPPN, 0, ketP + " (PPN Masukan)");
                            // Freight is booked to its own account here, even though it was also
                            // spread into each item's landed cost above.
                            if (gbl_ongkir > 0) insertCoa(akunOngkir, gbl_ongkir, 0, ketP + " (Biaya Ongkir)");

                            // The note records whether the total is still owed or was paid in
                            // cash.
                            string ketK = isTempo ? (ketP + " (Hutang Belum Lunas)") : (ketP + " (Lunas Cash)");
                            // The single credit line is written even for a zero total. With DPP
                            // 1,000,000, discount 50,000, PPN 110,000 and freight 20,000, it is
                            // 1,080,000 against debits of 950,000, 110,000 and 20,000.
                            insertCoa(akunTotalKreditOrDebit, 0, totalGrandFaktur, ketK);
                            
                            // Update Saldo COA di tabel master COA
                            string sqlUpdCoa = @"
                                UPDATE COA SET Saldo_Current = Saldo_Current + @nomDPP WHERE Kode_Akun = @akunDPP;
                                UPDATE COA SET Saldo_Current = Saldo_Current + @nomPPN WHERE Kode_Akun = @akunPPN;
                                UPDATE COA SET Saldo_Current = Saldo_Current + @nomOngkir WHERE Kode_Akun = @akunOngkir;
                                UPDATE COA SET Saldo_Current = Saldo_Current + @nomKredit WHERE Kode_Akun = @akunKredit;";
                                
                            // The four UPDATE statements run as one command that shares these
                            // parameters, inside the same transaction.
                            using (NpgsqlCommand cmdUpdCoa = new NpgsqlCommand(sqlUpdCoa, conn, trans))
                            {
                                // The inventory balance grows by the same net amount debited in
                                // the journal.
                                cmdUpdCoa.Parameters.AddWithValue("@nomDPP", controlDPP - gbl_discG);
                                cmdUpdCoa.Parameters.AddWithValue("@akunDPP", akunP_Obat);
                                
                                // When an amount is zero, the account code parameter is an empty
                                // string, so its UPDATE is meant to match no COA row.
                                if (controlPPN > 0) {
                                    cmdUpdCoa.Parameters.AddWithValue("@nomPPN", controlPPN);
                                    cmdUpdCoa.Parameters.AddWithValue("@akunPPN", akunPPN_M);
                                } else {
                                    cmdUpdCoa.Parameters.AddWithValue("@nomPPN", 0);
                                    cmdUpdCoa.Parameters.AddWithValue("@akunPPN", "");
                                }
                                
                                if (gbl_ongkir > 0) {
                                    cmdUpdCoa.Parameters.AddWithValue("@nomOngkir", gbl_ongkir);
                                    cmdUpdCoa.Parameters.AddWithValue("@akunOngkir", akunOngkir);
                                } else {
                                    cmdUpdCoa.Parameters.AddWithValue("@nomOngkir", 0);
                                    cmdUpdCoa.Parameters.AddWithValue("@akunOngkir", "");
                                }
                                
                                // Payables grow by the grand total on credit purchases, while cash
                                // is reduced by it on cash purchases.
                                double nomKreditOrDebit = isTempo ? totalGrandFaktur : -totalGrandFaktur;
                                cmdUpdCoa.Parameters.AddWithValue("@nomKredit", nomKreditOrDebit);
                                // This is the account chosen earlier: the payable account when
                                // isTempo, otherwise cash.
                                cmdUpdCoa.Parameters.AddWithValue("@akunKredit", akunTotalKreditOrDebit);
                                // Each statement changes only rows whose Kode_Akun matches, so an
                                // unmatched code leaves balances unchanged.
                                cmdUpdCoa.ExecuteNonQuery();
                            }
                        }

                        // Stock, batches, prices, stock card, journal and balances all commit
                        // together; any exception above rolls every part back.
                        trans.Commit();
                    }
                    catch (Exception ex)
                    {
                        // The rollback undoes every write of this save. The audit entry, success
                        // message and reset are skipped, so the form keeps the invoice and
                        // editFakturID for another attempt.
                        trans.Rollback();
                        this.Cursor = Cursors.Default;
                        MessageBox.Show("Transaksi Gagal! " + ex.Message, "Fatal SQL Error");
                        return;
                    }
                }
            }

            // Audit Trail
            try {
               // Logging runs after commit, and a logging failure is ignored so it cannot undo a
               // saved invoice.
               DatabaseHelper.CatatLog(statusMode == "POSTED" ? "POSTING" : "SIMPAN DRAFT", "PEMBELIAN", "Faktur PBF " + txtNoFaktur.Text.Trim().ToUpper() + " dari " + cmbSupplier.Text + " berhasil di-" + statusMode);
            } catch { }

            // Refresh UI Kembali ke Riwayat
            this.Cursor = Cursors.Default;
            // The message depends only on statusMode and is shown whether or not the audit entry
            // was written.
            MessageBox.Show(statusMode == "POSTED" ? "Faktur FINAL di-posting! Stok, FEFO, & Jurnal Akuntansi terekam." : "Tersimpan DRAFT.", "Sukses!");
            
            // Reset
            editFakturID = 0;
            // editFakturID was cleared just before, so the next invoice opened in this form is
            // inserted rather than updated. PerformClick raises the history button's Click
            // handler.
            btnKembaliRiwayat.PerformClick();
        }
    }
}
