/*
 * Implements holding and recalling a sale. HoldTransaksi writes the current cart, header totals
 * and prescription fields to Transactions and TransactionDetails with status 'HOLD'.
 * RecallTransaksi shows the held transactions in a popup grid and loads the chosen one back into
 * the cart. The two share activeHoldTransactionID, invoiceAktif, currentCustomerID and
 * currentCustomerName: a recall sets the held ID, and the next hold deletes that record before
 * inserting a new one, so re-holding a recalled cart replaces it. ProcessCmdKey maps function keys
 * to these and other cashier actions, queuing each through BeginInvoke.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using Npgsql;
using System.Globalization;
using MaterialSkin.Controls;
using System.Linq;
using GalsaNo.Helpers;

namespace GalsaNo
{
    public partial class Frm_Penjualan : MaterialForm
    {
        // -------------------------------------------------------------
        // PROSES HOLD / RECALL ULTRA LENGKAP
        // -------------------------------------------------------------

        private void HoldTransaksi()
        {
            // Commits any pending cell edit first, so the value being typed is in the cell before
            // rows are read for the insert.
            if (dgvCart.IsCurrentCellInEditMode) dgvCart.EndEdit();
            dgvCart.CurrentCell = null; // Pastikan tidak ada sisa baris abu-abu (NewRow) yang terikat

            // An empty cart writes nothing: no header row is created and no message is shown.
            if (dgvCart.Rows.Count == 0) return;

            // One transaction covers deleting the old hold, inserting the header and inserting
            // every detail row, so a failure in any step is undone by the rollback in the catch
            // block.
            using (NpgsqlConnection conn = DatabaseHelper.CreateConnection())
            using (NpgsqlTransaction trans = conn.BeginTransaction())
            {
                try
                {
                    // A nonzero ID means the cart came from a recall. The earlier held record is
                    // removed, detail rows before their header row, so the new insert replaces it
                    // instead of leaving two holds for one cart.
                    if (activeHoldTransactionID != 0)
                    {
                        string delDetails = string.Format("DELETE FROM TransactionDetails WHERE TransactionID = {0}", activeHoldTransactionID);
                        using (NpgsqlCommand cmdDel = new NpgsqlCommand(delDetails, conn, trans)) cmdDel.ExecuteNonQuery();

                        string delTrans = string.Format("DELETE FROM Transactions WHERE TransactionID = {0}", activeHoldTransactionID);
                        using (NpgsqlCommand cmdDel = new NpgsqlCommand(delTrans, conn, trans)) cmdDel.ExecuteNonQuery();
                    }

                    // Pastikan kolom Pembulatan ada di tabel PostgreSQL
                    trans.Save("sp_pembulatan");
                    // The savepoint lets a failed ALTER be rolled back to this point without
                    // aborting the whole transaction; PostgreSQL refuses further commands in a
                    // transaction after an error until it is rolled back.
                    try { new NpgsqlCommand("ALTER TABLE Transactions ADD COLUMN IF NOT EXISTS Pembulatan NUMERIC DEFAULT 0", conn, trans).ExecuteNonQuery(); } catch { trans.Rollback("sp_pembulatan"); }

                    // Nilai Pembulatan dari Var asli
                    double var_asli_pbulat = 0;
                    // Rounding is read from the label as shown on screen; if the label is null, 0
                    // is stored.
                    if (lblPembulatan != null) var_asli_pbulat = CleanToDouble(lblPembulatan.Text);

                    // The header gets status 'HOLD' and the database timestamp. RETURNING gives
                    // back the generated TransactionID that every detail row needs.
                    string insHeader = @"INSERT INTO Transactions (InvoiceNo, Tanggal, UserID, CustomerID, Total_Belanja, Status, Ref_EDC, Is_Resep, No_Resep, Nama_Dokter, Nama_Pasien, Tuslah, Embalase, Diskon_Global, PPN_Nominal, Pembulatan) 
                                            VALUES (@inv, CURRENT_TIMESTAMP, @uid, @cid, @tot, 'HOLD', @ref, @isr, @nor, @dok, @pas, @tus, @emb, @discg, @ppnn, @pbulat) RETURNING TransactionID";

                    long newTransID = 0;
                    using (NpgsqlCommand cmdHeader = new NpgsqlCommand(insHeader, conn, trans))
                    {
                        cmdHeader.Parameters.AddWithValue("@inv", invoiceAktif);
                        // A session UserID of 0 is stored as user 1.
                        cmdHeader.Parameters.AddWithValue("@uid", UserSession.UserID == 0 ? 1 : UserSession.UserID);
                        cmdHeader.Parameters.AddWithValue("@cid", currentCustomerID);
                        cmdHeader.Parameters.AddWithValue("@tot", CleanToDouble(lblTotalBig.Text));
                        // Ref_EDC holds the customer name here; RecallTransaksi reads it back
                        // under the alias Member to refill txtMember.
                        cmdHeader.Parameters.AddWithValue("@ref", currentCustomerName);

                        // Menyimpan Status Header Resep (0 atau 1)
                        int isResepDB = chkModeResep.Checked ? 1 : 0;
                        cmdHeader.Parameters.AddWithValue("@isr", isResepDB);
                        cmdHeader.Parameters.AddWithValue("@nor", txtNoResep.Text.Trim());
                        cmdHeader.Parameters.AddWithValue("@dok", txtNamaDokter.Text.Trim());
                        cmdHeader.Parameters.AddWithValue("@pas", txtNamaPasien.Text.Trim());

                        // Menyimpan nilai murni float/double tanpa koma format
                        cmdHeader.Parameters.AddWithValue("@tus", CleanToDouble(txtTuslah.Text));
                        cmdHeader.Parameters.AddWithValue("@emb", CleanToDouble(txtEmbalase.Text));

                        // Sums the net amount of every cart row, SUBTOTAL minus PPN_VAL, as the
                        // base for a percentage discount.
                        double calc_db = 0; foreach (DataGridViewRow r_db in dgvCart.Rows) calc_db += (CleanToDouble(r_db.Cells["SUBTOTAL"].Value.ToString()) - CleanToDouble(r_db.Cells["PPN_VAL"].Value?.ToString()));
                        // With '%' selected the discount is a share of that base, e.g. base 200000
                        // and input 5 give 10000; otherwise the text is taken as an amount. Either
                        // way a nominal amount is stored.
                        double diskon_global_asli = cmbJenisDiskon.Text == "%" ? calc_db * (CleanToDouble(txtDiskonGlobal.Text) / 100.0) : CleanToDouble(txtDiskonGlobal.Text);

                        // Jika toggle pembulatan aktif, bulatkan diskon global saat hold
                        if (chkAutoPembulatan != null && chkAutoPembulatan.Checked)
                        {
                            // Rounds half away from zero to a whole amount, e.g. 10250.5 becomes
                            // 10251 and 10250.4 becomes 10250.
                            diskon_global_asli = Math.Round(diskon_global_asli, 0, MidpointRounding.AwayFromZero);
                        }

                        cmdHeader.Parameters.AddWithValue("@discg", diskon_global_asli);

                        // Header tax is the sum of each row's PPN_VAL, taken from the grid rather
                        // than recomputed from prices.
                        double calc_ppn = 0; foreach (DataGridViewRow r_ppn in dgvCart.Rows) calc_ppn += CleanToDouble(r_ppn.Cells["PPN_VAL"].Value?.ToString());
                        cmdHeader.Parameters.AddWithValue("@ppnn", calc_ppn);
                        cmdHeader.Parameters.AddWithValue("@pbulat", var_asli_pbulat);

                        // ExecuteScalar returns the value from the RETURNING clause.
                        newTransID = Convert.ToInt64(cmdHeader.ExecuteScalar());
                    }

                    // One detail row is inserted per cart row, all tied to the new header ID.
                    foreach (DataGridViewRow row in dgvCart.Rows)
                    {
                        int itemID = Convert.ToInt32(row.Cells["ITEMID"].Value);
                        string pilihan_UI = row.Cells["SATUAN"].Value?.ToString() ?? "";
                        string kemasan_jual = row.Cells["KEM_BESAR"].Value?.ToString() ?? "";
                        int konversi = Convert.ToInt32(row.Cells["KONVERSI"].Value);
                        int qty_UI_asli = Convert.ToInt32(row.Cells["QTY"].Value);

                        double harga_UI_asli = CleanToDouble(row.Cells["HARGA_DASAR"].Value.ToString());

                        // When the row's chosen unit equals its KEM_BESAR unit and KONVERSI is
                        // above 1, the quantity counts in that larger pack. For example, KONVERSI
                        // 10 and QTY 3 give 30 pieces. Any other unit counts as single pieces.
                        int faktor_jual = (pilihan_UI == kemasan_jual && konversi > 1) ? konversi : 1;
                        int qty_pcs_final = qty_UI_asli * faktor_jual;

                        double total_baris = CleanToDouble(row.Cells["SUBTOTAL"].Value.ToString());
                        double nominal_ppn_item = CleanToDouble(row.Cells["PPN_VAL"].Value.ToString());
                        int is_ppn = Convert.ToBoolean(row.Cells["IS_PPN"].Value) ? 1 : 0;

                        // Hitung harga netto satuan per Pcs untuk kalkulasi keuangan backend yang konsisten
                        double netto_subtotal = total_baris - nominal_ppn_item;
                        // The per-piece net price spreads the row's net subtotal over the piece
                        // count. For example, SUBTOTAL 33000 with PPN_VAL 3000 over 30 pieces
                        // gives 1000 per piece.
                        double harga_pcs_final = netto_subtotal / qty_pcs_final;

                        // Besides the piece-based quantity and price, this stores the UI quantity,
                        // unit, base price and factor, so recall can rebuild the row as the
                        // cashier entered it.
                        string insDetail = @"INSERT INTO TransactionDetails (TransactionID, ItemID, Qty_Pcs, Harga_Satuan_Pcs, Subtotal, Satuan, Qty_UI, Satuan_UI, Harga_UI, Konversi_UI, Is_PPN, PPN_Nominal) 
                                                 VALUES (@tid, @iid, @qpcs, @hpcs, @sub, @sat, @qui, @sui, @hui, @kui, @ip, @pnv)";

                        using (NpgsqlCommand cmdDetail = new NpgsqlCommand(insDetail, conn, trans))
                        {
                            cmdDetail.Parameters.AddWithValue("@tid", newTransID);
                            cmdDetail.Parameters.AddWithValue("@iid", itemID);
                            cmdDetail.Parameters.AddWithValue("@qpcs", qty_pcs_final);
                            cmdDetail.Parameters.AddWithValue("@hpcs", harga_pcs_final);
                            cmdDetail.Parameters.AddWithValue("@sub", total_baris);
                            // The chosen unit goes into both Satuan and Satuan_UI; recall reads
                            // Satuan.
                            cmdDetail.Parameters.AddWithValue("@sat", pilihan_UI);
                            cmdDetail.Parameters.AddWithValue("@qui", qty_UI_asli);
                            cmdDetail.Parameters.AddWithValue("@sui", pilihan_UI);
                            cmdDetail.Parameters.AddWithValue("@hui", harga_UI_asli);
                            // Konversi_UI stores the factor actually applied (1 or KONVERSI), not
                            // the item's own conversion.
                            cmdDetail.Parameters.AddWithValue("@kui", faktor_jual);
                            cmdDetail.Parameters.AddWithValue("@ip", is_ppn);
                            cmdDetail.Parameters.AddWithValue("@pnv", nominal_ppn_item);
                            cmdDetail.ExecuteNonQuery();
                        }
                    }

                    trans.Commit();
                }
                catch (Exception ex)
                {
                    // Any error, including a failed detail insert, also undoes the delete of the
                    // previous hold, so a recalled record is left as it was. The return keeps the
                    // cart on screen.
                    trans.Rollback();
                    MessageBox.Show("Gagal Hold Transaksi: " + ex.Message, "Error");
                    return;
                }
            }

            new MaterialSnackBar("Transaksi Berhasil di-Hold!", "OK").Show(this);
            // Runs only after a successful commit; the cart is reset with the same flag used when
            // cancelling a recall.
            BatalTransaksi(false);
        }

        /// <summary>
        /// Each shortcut queues its action with BeginInvoke and returns true. The key is consumed,
        /// and the action, which may open a modal dialog, runs after this key handling has
        /// returned.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F1) { BeginInvoke(new Action(() => { PopUpCariBarang(""); })); return true; }
            if (keyData == Keys.F3) { BeginInvoke(new Action(() => { PopUpCariPelanggan(); })); return true; }
            if (keyData == Keys.F4) { BeginInvoke(new Action(() => { TampilkanPopupReturPenjualan(); })); return true; }
            if (keyData == Keys.F5) { BeginInvoke(new Action(() => { TampilkanPopupHistoriInvoice(); })); return true; }
            if (keyData == Keys.F12) { BeginInvoke(new Action(() => { ProsesBayar(); })); return true; }
            // F10 asks for confirmation and then calls BatalTransaksi with true, whereas hold and
            // cancel-recall pass false.
            if (keyData == Keys.F10) { BeginInvoke(new Action(() => { if (MessageBox.Show("Yakin ingin membatalkan transaksi ini?", "Batal", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) BatalTransaksi(true); })); return true; }
            if (keyData == Keys.F9) { BeginInvoke(new Action(() => { HoldTransaksi(); })); return true; }

            if (keyData == Keys.F8)
            {
                BeginInvoke(new Action(() => {
                    // F8 switches on the button text that RecallTransaksi sets. While a recall is
                    // active, it offers to drop the loaded cart; otherwise it opens the recall
                    // list. RecallTransaksi itself never deletes the held record.
                    if (btnRecall.Text.Contains("BATAL RECALL"))
                    {
                        if (MessageBox.Show("Kembalikan transaksi ke Hold?", "Batal", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            BatalTransaksi(false);
                    }
                    else { RecallTransaksi(); }
                }));
                return true;
            }

            // Enter while editing a cart cell commits the edit and returns focus to the barcode
            // box instead of moving to the next row.
            if (keyData == Keys.Return && dgvCart.IsCurrentCellInEditMode) { dgvCart.EndEdit(); txtBarcode.Focus(); return true; }

            // FITUR BARU: Hapus baris terpilih langsung dari keranjang dengan tombol Delete di keyboard
            if (keyData == Keys.Delete && dgvCart.Focused && dgvCart.SelectedRows.Count > 0)
            {
                // Only the first selected row is removed, then the totals are recomputed.
                dgvCart.Rows.RemoveAt(dgvCart.SelectedRows[0].Index);
                HitungTotal();
                return true;
            }

            // All other keys get the default form handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Lists all held transactions, newest first, in a modal popup. Once one is chosen, it
        /// replaces the current cart with that transaction's header fields and detail rows.
        /// </summary>
        private void RecallTransaksi()
        {
            string sql = @"SELECT TransactionID as ID, InvoiceNo as Invoice, Ref_EDC as Member, 
                              Total_Belanja as Total, CustomerID,
                              Is_Resep, No_Resep, Nama_Dokter, Nama_Pasien, Tuslah, Embalase, Diskon_Global, PPN_Nominal, Pembulatan
                           FROM Transactions 
                           WHERE Status = 'HOLD'
                           ORDER BY TransactionID DESC";

            DataTable dt = DatabaseHelper.ExecuteQuery(sql);

            // With nothing on hold, only a message is shown and no popup opens.
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("Tidak ada antrian (Hold)!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // The popup is sized to 85% of this form; for example, a 1200x800 form gives a
            // 1020x680 popup.
            Form fRecall = new Form
            {
                Width = (int)(this.Width * 0.85),
                Height = (int)(this.Height * 0.85),
                Text = "PANGGIL TRANSAKSI HOLD (Enter / Klik 2x)",
                StartPosition = FormStartPosition.CenterScreen,
                BackColor = Color.White,
                FormBorderStyle = FormBorderStyle.Sizable,
                MinimizeBox = false,
                MaximizeBox = true
            };

            // AREA JUDUL
            TableLayoutPanel headerPanel = new TableLayoutPanel
            {
                Dock = DockStyle.Top,
                Height = 60,
                ColumnCount = 2,
                RowCount = 1,
                BackColor = ColorTranslator.FromHtml("#F3F4F6"),
                Padding = new Padding(20, 12, 20, 12)
            };
            headerPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            headerPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));

            Label lblTitle = new Label
            {
                Text = "DAFTAR TRANSAKSI HOLD",
                Font = new Font("Segoe UI", 10.5F, FontStyle.Bold),
                ForeColor = ColorTranslator.FromHtml("#1F2937"),
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleLeft
            };

            Label lblHint = new Label
            {
                Text = "Pilih baris lalu tekan Enter atau Double-Click",
                Font = new Font("Segoe UI", 9.5F, FontStyle.Italic),
                ForeColor = Color.DimGray,
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleRight
            };

            headerPanel.Controls.Add(lblTitle, 0, 0);
            headerPanel.Controls.Add(lblHint, 1, 0);

            // AREA ISI TABEL
            Panel tableContainer = new Panel
            {
                Dock = DockStyle.Fill,
                Padding = new Padding(20, 10, 20, 20)
            };

            DataGridView dgvRecall = new DataGridView
            {
                Dock = DockStyle.Fill,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                BackgroundColor = Color.White,
                RowHeadersVisible = false,
                EnableHeadersVisualStyles = false,
                BorderStyle = BorderStyle.None,
                CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal
            };

            dgvRecall.ColumnHeadersDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#2c3338");
            dgvRecall.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgvRecall.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 9.5F, FontStyle.Bold);
            dgvRecall.ColumnHeadersHeight = 38;

            dgvRecall.RowTemplate.Height = 32;
            dgvRecall.DefaultCellStyle.Font = new Font("Segoe UI", 9.5F);
            dgvRecall.DefaultCellStyle.BackColor = Color.White;
            dgvRecall.DefaultCellStyle.SelectionBackColor = ColorTranslator.FromHtml("#dcebfc");
            dgvRecall.DefaultCellStyle.SelectionForeColor = Color.Black;
            dgvRecall.AlternatingRowsDefaultCellStyle.BackColor = ColorTranslator.FromHtml("#F0F4FA");
            dgvRecall.AlternatingRowsDefaultCellStyle.Font = new Font("Segoe UI", 9.5F);

            tableContainer.Controls.Add(dgvRecall);
            fRecall.Controls.Add(tableContainer);
            // The header is added after the fill container. Docking is laid out from the
            // last-added control, so the header takes the top first and the grid fills what
            // remains.
            fRecall.Controls.Add(headerPanel);

            // Binding creates one grid column per selected column, named by its SQL alias. Hidden
            // columns stay in the table for use after a row is chosen.
            dgvRecall.DataSource = dt;

            // Konfigurasi tampilan kolom aktif
            string[] hiddenCols = { "ID", "CustomerID", "Is_Resep", "No_Resep", "Nama_Dokter", "Nama_Pasien", "Tuslah", "Embalase", "Diskon_Global", "PPN_Nominal", "Pembulatan" };
            // Hides the ID and the fields used only for restoring; the null check skips any name
            // the grid did not create.
            foreach (string hc in hiddenCols)
            {
                if (dgvRecall.Columns[hc] != null) dgvRecall.Columns[hc].Visible = false;
            }

            if (dgvRecall.Columns["Invoice"] != null)
            {
                dgvRecall.Columns["Invoice"].HeaderText = "NO. INVOICE";
                dgvRecall.Columns["Invoice"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgvRecall.Columns["Invoice"].Width = 180;
            }
            if (dgvRecall.Columns["Member"] != null)
            {
                dgvRecall.Columns["Member"].HeaderText = "NAMA PELANGGAN";
                dgvRecall.Columns["Member"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }
            if (dgvRecall.Columns["Total"] != null)
            {
                dgvRecall.Columns["Total"].HeaderText = "TOTAL BELANJA";
                dgvRecall.Columns["Total"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgvRecall.Columns["Total"].Width = 160;
                dgvRecall.Columns["Total"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvRecall.Columns["Total"].DefaultCellStyle.Format = "N0";
            }

            // This handler overrides the N0 format set above. It prints invariant-culture
            // thousands separators with an 'Rp ' prefix, so 150000 shows as 'Rp 150,000'.
            dgvRecall.CellFormatting += (s, e) => {
                if (dgvRecall.Columns[e.ColumnIndex].Name == "Total" && e.Value != null)
                {
                    e.Value = "Rp " + Convert.ToDouble(e.Value).ToString("N0", CultureInfo.InvariantCulture);
                    e.FormattingApplied = true;
                }
            };

            // Filled only by the Enter or double-click handlers. If the popup is closed with
            // Escape or the close box, it stays empty and the check after ShowDialog skips
            // loading.
            string idHoldTerpilih = "";

            dgvRecall.KeyDown += (s, ev) => {
                if (ev.KeyCode == Keys.Return && dgvRecall.SelectedRows.Count > 0)
                {
                    // Marking the key handled stops the grid from moving to the next row before
                    // the selection is read.
                    ev.Handled = true;
                    idHoldTerpilih = dgvRecall.SelectedRows[0].Cells["ID"].Value.ToString();
                    // Setting DialogResult on a modal form closes it, and ShowDialog returns that
                    // value.
                    fRecall.DialogResult = DialogResult.OK;
                }
            };

            dgvRecall.DoubleClick += (s, ev) => {
                if (dgvRecall.SelectedRows.Count > 0)
                {
                    idHoldTerpilih = dgvRecall.SelectedRows[0].Cells["ID"].Value.ToString();
                    fRecall.DialogResult = DialogResult.OK;
                }
            };

            fRecall.KeyDown += (s, ev) => { if (ev.KeyCode == Keys.Escape) fRecall.Close(); };
            // KeyPreview lets the form see Escape before the focused grid does.
            fRecall.KeyPreview = true;

            if (fRecall.ShowDialog() == DialogResult.OK && !string.IsNullOrEmpty(idHoldTerpilih))
            {
                // Details are read before the cart is cleared. COALESCE covers rows without UI
                // columns: the unit falls back to the item's Kemasan_Jual, quantity and price fall
                // back to the piece values, and the tax flag and amount fall back to 0.
                DataTable dtD = DatabaseHelper.ExecuteQuery(
                   "SELECT d.ItemID, i.Kode_Barang, i.Nama_Barang, i.Harga_Jual_Ecer, i.Harga_Jual_Resep, i.Kemasan_Jual, i.Kemasan_Beli, i.Harga_Jual_Besar, i.Konversi, d.Subtotal, " +
                   "COALESCE(d.Satuan, i.Kemasan_Jual) AS Satuan_Terpilih, COALESCE(d.Qty_UI, d.Qty_Pcs) AS Qty_UI, COALESCE(d.Harga_UI, d.Harga_Satuan_Pcs) AS Harga_UI, " +
                   "COALESCE(d.Is_PPN, 0) AS Is_PPN, COALESCE(d.PPN_Nominal, 0) AS PPN_Nominal " +
                   "FROM TransactionDetails d JOIN Items i ON d.ItemID = i.ItemID " +
                   "WHERE d.TransactionID = " + Convert.ToInt64(idHoldTerpilih));

                // Resets the current cart before the recalled header and rows are applied.
                BatalTransaksi(false);

                // Header fields come from the list already loaded for the popup, matched by ID
                // compared as text.
                DataRow rowTerpilih = dt.AsEnumerable().FirstOrDefault(r => r["ID"].ToString() == idHoldTerpilih);
                if (rowTerpilih != null)
                {
                    // Remembering the ID makes the next hold delete this record before writing the
                    // new one.
                    activeHoldTransactionID = Convert.ToInt64(idHoldTerpilih);
                    invoiceAktif = rowTerpilih["Invoice"].ToString();
                    lblInvoice.Text = invoiceAktif;
                    currentCustomerID = Convert.ToInt32(rowTerpilih["CustomerID"]);
                    // A null Member leaves txtMember and currentCustomerName as the reset left
                    // them.
                    if (rowTerpilih["Member"] != DBNull.Value)
                    {
                        txtMember.Text = rowTerpilih["Member"].ToString();
                        currentCustomerName = txtMember.Text;
                    }

                    DataTable dtC = DatabaseHelper.ExecuteQuery($"SELECT Is_Member FROM Customers WHERE CustomerID = {currentCustomerID}");
                    // isMemberMode changes only when the customer row exists; an Is_Member of 1
                    // turns it on.
                    if (dtC.Rows.Count > 0) isMemberMode = Convert.ToInt32(dtC.Rows[0][0]) == 1;

                    bool is_resep_db = Convert.ToInt32(rowTerpilih["Is_Resep"]) == 1;
                    txtNoResep.Text = rowTerpilih["No_Resep"].ToString();
                    txtNamaDokter.Text = rowTerpilih["Nama_Dokter"].ToString();
                    txtNamaPasien.Text = rowTerpilih["Nama_Pasien"].ToString();
                    chkModeResep.Checked = is_resep_db;

                    // The prescription fields are made visible for a prescription hold; nothing
                    // here hides them otherwise.
                    if (is_resep_db)
                    {
                        txtNoResep.Visible = true; txtNamaDokter.Visible = true; txtNamaPasien.Visible = true;
                        lblSep1.Visible = true; lblSep2.Visible = true;
                    }

                    txtTuslah.Text = FormatUang(Convert.ToDouble(rowTerpilih["Tuslah"]));
                    txtEmbalase.Text = FormatUang(Convert.ToDouble(rowTerpilih["Embalase"]));
                    // The stored discount is a nominal amount, so the discount type is reset to
                    // its first entry before the amount is written back.
                    cmbJenisDiskon.SelectedIndex = 0;
                    txtDiskonGlobal.Text = FormatUang(Convert.ToDouble(rowTerpilih["Diskon_Global"]));
                }

                foreach (DataRow row in dtD.Rows)
                {
                    string gosok_besar = row["Kemasan_Jual"].ToString();
                    string gosok_kecil = row["Kemasan_Beli"].ToString();
                    string satuan_simpan = row["Satuan_Terpilih"].ToString();
                    int konversi = Convert.ToInt32(row["Konversi"]);
                    double total_baris = Convert.ToDouble(row["Subtotal"]);
                    double nominal_ppn_item = Convert.ToDouble(row["PPN_Nominal"]);
                    bool is_p = Convert.ToInt32(row["Is_PPN"]) == 1;
                    int qty_ui = Convert.ToInt32(row["Qty_UI"]);
                    double harga_ui = Convert.ToDouble(row["Harga_UI"]);

                    // The line discount is not stored, so it is derived as UI price times UI
                    // quantity minus the net subtotal. For example, 12000 × 3 = 36000, and
                    // subtotal 36630 with PPN 3300 gives net 33330, so the discount is 2670. A
                    // negative result is clamped to 0.
                    double subtotal_kotor_baris = harga_ui * qty_ui;
                    double netto_subtotal = total_baris - nominal_ppn_item;
                    double discount_nominal = subtotal_kotor_baris - netto_subtotal;
                    if (discount_nominal < 0) discount_nominal = 0;

                    // Cells are filled by position, so the order must match the cart grid's column
                    // order. The fourth value, the unit, is blank here and set by the combo setup
                    // below.
                    int index = dgvCart.Rows.Add(
                        row["ItemID"], row["Kode_Barang"], row["Nama_Barang"], "",
                        FormatUang(harga_ui), qty_ui, FormatUang(discount_nominal), is_p,
                        FormatUang(nominal_ppn_item), FormatUang(total_baris), "❌",
                        gosok_besar, gosok_kecil, konversi, row["Harga_Jual_Ecer"], row["Harga_Jual_Besar"], row["Harga_Jual_Resep"]
                    );

                    // The unit list offers the selling pack, plus the buying pack when it differs
                    // and is not empty.
                    DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)dgvCart.Rows[index].Cells["SATUAN"];
                    cell.Items.Clear();
                    cell.Items.Add(gosok_besar);
                    if (gosok_kecil != gosok_besar && !string.IsNullOrEmpty(gosok_kecil))
                        cell.Items.Add(gosok_kecil);

                    // The saved unit is restored when it is still in that list; otherwise the
                    // selling pack is used.
                    if (cell.Items.Contains(satuan_simpan)) cell.Value = satuan_simpan;
                    else cell.Value = gosok_besar;
                }

                // Totals are recomputed from the rebuilt rows rather than taken from the stored
                // Total_Belanja.
                HitungTotal();
                // The F8 handler checks for this text to switch into cancel-recall mode. The Hold
                // button stays disabled while a recalled cart is loaded.
                btnRecall.Text = "BATAL RECALL (F8)";
                btnHold.Enabled = false;
            }
            else
            {
                // Cancelling the popup only returns focus to the barcode box and leaves the cart
                // untouched.
                txtBarcode.Focus();
            }
        }

        /// <summary>
        /// Disposes the designer's component container when disposing, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
