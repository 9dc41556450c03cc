/*
 * Builds and runs a modal sales-return dialog: the cashier picks a completed invoice, enters
 * per-item return quantities, and then either exchanges goods or refunds cash. Loading an invoice
 * fills a grid with each item's remaining returnable quantity, and every edit recalculates row
 * refunds and the total refund allowed. Processing runs inside one database transaction. It
 * records the return header and detail rows, puts stock back, and writes stock-card entries. In
 * cash-refund mode it also reverses consignment debt and posts ledger and account-balance entries.
 * Several lambdas share local state through closures, especially the grid and `currentMaxRefund`.
 */
using System; using System.Data; using System.Drawing; using System.Windows.Forms; using System.Collections.Generic; using System.IO; using System.Linq; using Npgsql; using GalsaNo.Helpers; using MaterialSkin; using MaterialSkin.Controls; using ZXing; using ZXing.Common; using System.Diagnostics; using System.Threading.Tasks;
using System.IO.Ports;

namespace GalsaNo
{
    public partial class Frm_Penjualan : MaterialForm
    {
        /// <summary>
        /// Creates every control in code, wires all the handlers as closures over these locals, and
        /// then blocks on `ShowDialog` until the dialog closes.
        /// </summary>
        private void TampilkanPopupReturPenjualan()
        {
            Form fRetur = new Form { Width = 900, Height = 650, Text = "RETUR PENJUALAN (F4)", StartPosition = FormStartPosition.CenterScreen };
            Panel pnlAtas = new Panel { Dock = DockStyle.Top, Height = 60, BackColor = Color.FromArgb(44, 51, 56) };
            TextBox txtInv = new TextBox { Left = 20, Top = 15, Width = 250, Font = new Font("Segoe UI", 12) };
            Button btnCari = new Button { Text = "CARI INVOICE", Left = 280, Top = 14, Width = 120, BackColor = Color.DodgerBlue, ForeColor = Color.White };
            pnlAtas.Controls.AddRange(new Control[] { txtInv, btnCari });

            // Grid columns are addressed by name throughout. The positional `Rows.Add` in
            // `loadInvoice` depends on the order of these `Columns.Add` calls: IID, NAMA, HRG,
            // IS_PPN, PPN_PCS, SISA, RETUR, SUB.
            DataGridView dgv = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, RowHeadersVisible = false, BackgroundColor = Color.White };
            dgv.Columns.Add("IID", "ItemID"); dgv.Columns["IID"].Visible = false;
            dgv.Columns.Add("NAMA", "Nama Barang"); dgv.Columns["NAMA"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgv.Columns.Add("HRG", "HrgNet/Pcs"); 
            dgv.Columns.Add("IS_PPN", "Kena PPN?"); 
            // PPN_PCS is hidden but holds the raw per-piece tax as a double. HRG and SUB hold
            // N0-formatted strings that are parsed back with `CleanToDouble`.
            dgv.Columns.Add("PPN_PCS", "Ppn/Pcs"); dgv.Columns["PPN_PCS"].Visible = false;
            dgv.Columns.Add("SISA", "Max Qty"); 
            dgv.Columns.Add("RETUR", "Qty Retur"); dgv.Columns["RETUR"].DefaultCellStyle.BackColor = Color.LightYellow;
            dgv.Columns.Add("SUB", "Total Refund");

            Panel pnlBawah = new Panel { Dock = DockStyle.Bottom, Height = 130, BackColor = Color.WhiteSmoke };
            RadioButton rbTukar = new RadioButton { Text = "Tukar Barang (Stok Kembali, Uang Tetap)", Left = 20, Top = 10, AutoSize = true, Checked = true };
            RadioButton rbUang = new RadioButton { Text = "Kembalikan Uang (Refund Cash)", Left = 20, Top = 40, AutoSize = true };
            // Starts disabled. It becomes editable only in cash-refund mode, where the cashier may
            // lower the refund below the maximum.
            TextBox txtCustomRefund = new TextBox { Left = 40, Top = 70, Width = 200, Font = new Font("Segoe UI", 12), Enabled = false, Text = "0" };
            Label lblMax = new Label { Text = "Maks Hak Refund: Rp 0", Left = 250, Top = 75, AutoSize = true, ForeColor = Color.Red };
            Button btnProses = new Button { Text = "PROSES RETUR", Left = 650, Top = 30, Width = 200, Height = 50, BackColor = Color.Red, ForeColor = Color.White };
            
            pnlBawah.Controls.AddRange(new Control[] { rbTukar, rbUang, txtCustomRefund, lblMax, btnProses });
            // The grid is added first so that its Fill docking takes whatever space remains after
            // the top and bottom panels dock.
            fRetur.Controls.AddRange(new Control[] { dgv, pnlBawah, pnlAtas });

            // Shared by `hitungMaxRefund`, which writes it, and the process button, which reads
            // it. It always holds the sum of the SUB column from the last recalculation.
            double currentMaxRefund = 0;
            // Sums SUB across all rows. For example, rows of 30,330 and 12,000 give a maximum of
            // 42,330. It then resets the refund box to that full amount in cash mode, or to "0" in
            // exchange mode.
            Action hitungMaxRefund = () => {
                double maxRefund = 0;
                foreach(DataGridViewRow r in dgv.Rows){
                    maxRefund += CleanToDouble(r.Cells["SUB"].Value?.ToString());
                }
                currentMaxRefund = maxRefund;
                lblMax.Text = $"Maks Hak Refund: Rp {maxRefund:N0}";
                if(rbUang.Checked) txtCustomRefund.Text = maxRefund.ToString("N0");
                else txtCustomRefund.Text = "0";
            };

            // Switching mode enables or disables the refund box and recalculates, so the box shows
            // either the full maximum or 0.
            rbUang.CheckedChanged += (s, e) => { 
                txtCustomRefund.Enabled = rbUang.Checked; 
                hitungMaxRefund();
            };

            // Declared as null first so that the lambda body can refer to itself. The invoice
            // picker calls `loadInvoice` again after it fills in the chosen number.
            Action loadInvoice = null;
            loadInvoice = () => {
                string inv = txtInv.Text.Trim();
                // An empty invoice box opens a searchable picker instead of querying items. The
                // picker sets `txtInv` and re-enters `loadInvoice`.
                if (string.IsNullOrEmpty(inv))
                {
                    Form fList = new Form { Width = 650, Height = 450, Text = "Pilih Invoice (Enter / Klik 2x)", StartPosition = FormStartPosition.CenterScreen, KeyPreview = true };
                    Panel pnlSearch = new Panel { Dock = DockStyle.Top, Height = 55, Padding = new Padding(10) };
                    TextBox txtSearchInv = new TextBox { 
                        Dock = DockStyle.Fill, 
                        Font = new Font("Segoe UI", 14)
                    };
                    pnlSearch.Controls.Add(txtSearchInv);

                    DataGridView dgvList = new DataGridView { Dock = DockStyle.Fill, SelectionMode = DataGridViewSelectionMode.FullRowSelect, ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, BackgroundColor = Color.White, RowHeadersVisible = false };
                    dgvList.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56); dgvList.ColumnHeadersDefaultCellStyle.ForeColor = Color.White; dgvList.ColumnHeadersHeight = 35; dgvList.EnableHeadersVisualStyles = false;
                    
                    // The grid is added before the search panel so that the Top panel docks first
                    // and the grid fills the rest.
                    fList.Controls.Add(dgvList);
                    fList.Controls.Add(pnlSearch);

                    // Lists only COMPLETED transactions. A keyword filter is added only when text
                    // is present, and at most the 50 newest results by TransactionID are returned.
                    Action<string> loadDataInvoice = (keyword) => {
                        string q = @"
                            SELECT t.InvoiceNo, t.Tanggal, COALESCE(c.Nama_Pelanggan, 'UMUM') as Pelanggan, t.Total_Belanja 
                            FROM Transactions t 
                            LEFT JOIN Customers c ON t.CustomerID = c.CustomerID
                            WHERE t.Status = 'COMPLETED'";
                        if (!string.IsNullOrEmpty(keyword)) {
                            // ILIKE makes the match case-insensitive. It checks both the invoice
                            // number and the customer name, with 'UMUM' standing in for rows that
                            // have no customer.
                            q += " AND (t.InvoiceNo ILIKE @kw OR COALESCE(c.Nama_Pelanggan, 'UMUM') ILIKE @kw)";
                        }
                        q += " ORDER BY t.TransactionID DESC LIMIT 50";
                        try {
                            DataTable dtList = new DataTable();
                            using (var connList = DatabaseHelper.CreateConnection())
                            using (var cmdList = new NpgsqlCommand(q, connList)) {
                                // The parameter is added only when the filter clause exists.
                                // Wrapping the keyword in % turns it into a contains match.
                                if (!string.IsNullOrEmpty(keyword)) cmdList.Parameters.AddWithValue("@kw", "%" + keyword + "%");
                                new NpgsqlDataAdapter(cmdList).Fill(dtList);
                            }
                            // Columns are generated from the DataTable on binding, so formatting
                            // can only be applied after `DataSource` is set.
                            dgvList.DataSource = dtList;
                            if (dgvList.Columns.Contains("Total_Belanja")) {
                                dgvList.Columns["Total_Belanja"].DefaultCellStyle.Format = "N0";
                                dgvList.Columns["Total_Belanja"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                            }
                            if (dgvList.Columns.Contains("Tanggal")) {
                                dgvList.Columns["Tanggal"].DefaultCellStyle.Format = "dd MMM yy HH:mm";
                            }
                        } catch { }
                    };

                    // Debounces typing. Each keystroke stops and restarts the 300 ms timer, so the
                    // query runs once, 300 ms after the last key.
                    Timer tmr = new Timer { Interval = 300 };
                    tmr.Tick += (senderTmr, evTmr) => { 
                        tmr.Stop(); 
                        loadDataInvoice(txtSearchInv.Text.Trim()); 
                    };
                    txtSearchInv.TextChanged += (senderTxt, evTxt) => { 
                        tmr.Stop(); 
                        tmr.Start(); 
                    };
                    txtSearchInv.KeyDown += (senderTxt, evTxt) => {
                        // The Down arrow moves focus from the search box into the result list so
                        // that rows can be picked by keyboard.
                        if (evTxt.KeyCode == Keys.Down) dgvList.Focus();
                    };

                    dgvList.DoubleClick += (senderDgv, evDgv) => { if (dgvList.SelectedRows.Count > 0) { txtInv.Text = dgvList.SelectedRows[0].Cells["InvoiceNo"].Value.ToString(); fList.Close(); loadInvoice(); } };
                    // Enter is marked handled so that the grid's own Enter handling does not run.
                    // The selection then drives the same path as a double-click.
                    dgvList.KeyDown += (senderDgv, evDgv) => { if (evDgv.KeyCode == Keys.Return && dgvList.SelectedRows.Count > 0) { evDgv.Handled = true; txtInv.Text = dgvList.SelectedRows[0].Cells["InvoiceNo"].Value.ToString(); fList.Close(); loadInvoice(); } };
                    fList.KeyDown += (senderForm, evForm) => { if (evForm.KeyCode == Keys.Escape) fList.Close(); };
                    // Fills the list with the newest invoices before any typing and puts the
                    // cursor in the search box.
                    fList.Load += (senderForm, evForm) => { 
                        loadDataInvoice(""); 
                        txtSearchInv.Focus(); 
                    };
                    
                    fList.ShowDialog();
                    // The picker has already triggered its own `loadInvoice` call, so this outer
                    // call ends here.
                    return;
                }

                // Qty_Sisa is the sold quantity minus all quantities already returned for this
                // transaction and item. For example, 10 sold with 4 returned earlier gives 6. HOLD
                // transactions are excluded.
                string qVal = @"
                    SELECT d.ItemID, i.Nama_Barang, d.Harga_Satuan_Pcs, COALESCE(d.Is_PPN, 0) AS Is_PPN, 
                           d.Qty_Pcs, d.PPN_Nominal,
                           (d.Qty_Pcs - COALESCE((SELECT SUM(Qty_Retur) FROM SalesReturnDetails rd JOIN SalesReturns sr ON rd.ReturID=sr.ReturID WHERE sr.TransactionID=t.TransactionID AND rd.ItemID=d.ItemID), 0)) AS Qty_Sisa 
                    FROM TransactionDetails d 
                    JOIN Transactions t ON d.TransactionID = t.TransactionID 
                    JOIN Items i ON d.ItemID = i.ItemID 
                    WHERE t.InvoiceNo = @inv AND t.Status != 'HOLD'"; 
                    
                try {
                    DataTable dt = new DataTable();
                    using (var connInv = DatabaseHelper.CreateConnection())
                    using (var cmdInv = new NpgsqlCommand(qVal, connInv)) {
                        // Loading uses an exact invoice number match, the same one used when the
                        // return is processed.
                        cmdInv.Parameters.AddWithValue("@inv", inv);
                        new NpgsqlDataAdapter(cmdInv).Fill(dt);
                    }
                    // The grid is cleared before the empty check, so a failed lookup never leaves
                    // the previous invoice's rows behind.
                    dgv.Rows.Clear();
                    // Fully returned items still come back from the query with Qty_Sisa 0, so this
                    // message fires only when no matching invoice rows exist at all.
                    if (dt.Rows.Count == 0) {
                        MessageBox.Show("Invoice tidak ditemukan atau barang sudah diretur semua!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    foreach (DataRow dr in dt.Rows) {
                        // Items with nothing left to return are skipped. An invoice whose items
                        // were all returned therefore loads an empty grid.
                        if (Convert.ToInt32(dr["Qty_Sisa"]) > 0) {
                            double netPcs = Convert.ToDouble(dr["Qty_Pcs"]);
                            double ppnNom = Convert.ToDouble(dr["PPN_Nominal"]);
                            // Spreads the line's tax evenly per piece. For example, PPN_Nominal
                            // 1,100 over Qty_Pcs 10 gives 110 per piece. A zero quantity yields 0
                            // and avoids dividing by zero.
                            double ppnPerPcs = netPcs > 0 ? (ppnNom / netPcs) : 0;
                            // New rows start with a return quantity and subtotal of 0, so the
                            // maximum refund stays 0 until the cashier types quantities.
                            dgv.Rows.Add(dr["ItemID"], dr["Nama_Barang"], Convert.ToDouble(dr["Harga_Satuan_Pcs"]).ToString("N0"), (dr["Is_PPN"].ToString() == "1" ? "YA" : "TIDAK"), ppnPerPcs, dr["Qty_Sisa"], 0, 0);
                        }
                    }
                    // Recalculates after loading so the label and refund box reset for the new
                    // invoice.
                    hitungMaxRefund();
                } catch (Exception ex) { MessageBox.Show("Gagal memuat faktur retur: " + ex.Message, "Error SQL"); }
            };

            btnCari.Click += (s, e) => { loadInvoice(); };
            // Enter in the invoice box runs the lookup. `SuppressKeyPress` keeps the keystroke
            // from reaching the textbox.
            txtInv.KeyDown += (s, e) => { 
                if (e.KeyCode == Keys.Return) { 
                    e.Handled = true; 
                    e.SuppressKeyPress = true; 
                    loadInvoice(); 
                } 
            };
            
            // Only edits to the RETUR column recalculate. Header cells, which have a negative
            // `RowIndex`, are ignored.
            dgv.CellValueChanged += (s, e) => {
                if (e.RowIndex >= 0 && dgv.Columns[e.ColumnIndex].Name == "RETUR") {
                    double rCount = CleanToDouble(dgv.Rows[e.RowIndex].Cells["RETUR"].Value?.ToString());
                    double sLimit = CleanToDouble(dgv.Rows[e.RowIndex].Cells["SISA"].Value?.ToString());
                    // Clamps the quantity to the remaining maximum. Typing 5 against SISA 3 stores
                    // 3. Writing the cell raises this event again, and on that second pass no
                    // clamp is needed.
                    if (rCount > sLimit) { rCount = sLimit; dgv.Rows[e.RowIndex].Cells["RETUR"].Value = rCount; }
                    double harga = CleanToDouble(dgv.Rows[e.RowIndex].Cells["HRG"].Value.ToString());
                    double ppnPCS = Convert.ToDouble(dgv.Rows[e.RowIndex].Cells["PPN_PCS"].Value);
                    // The refund per piece includes tax. For example, HRG 10,000 plus PPN 110
                    // gives 10,110, and 3 pieces give a SUB of 30,330.
                    double fullRefundPcs = harga + ppnPCS;
                    dgv.Rows[e.RowIndex].Cells["SUB"].Value = (rCount * fullRefundPcs).ToString("N0");
                    
                    hitungMaxRefund();
                }
            };

            btnProses.Click += (s, e) => {
                // Does nothing when no quantity has been entered, because the maximum is then 0.
                if (currentMaxRefund <= 0) return; 

                // Exchange mode always refunds 0, whatever the refund box shows.
                double customRefund = rbUang.Checked ? CleanToDouble(txtCustomRefund.Text) : 0;
                if (customRefund > currentMaxRefund) { MessageBox.Show("Nominal refund melebihi Maks Hak Refund!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); return; }
                // The part of the maximum that is not paid back. For example, a maximum of 30,330
                // with a 25,000 refund leaves 5,330. It is posted only in cash mode.
                double hangusFee = currentMaxRefund - customRefund;

                // Every insert and update below shares this transaction, so any failure rolls the
                // whole return back.
                using (var conn = DatabaseHelper.CreateConnection()) {
                    using (var trans = conn.BeginTransaction()) {
                        try {
                            // Finds the transaction by the text currently in the invoice box,
                            // using the same exact-match value the grid was loaded with.
                            long transID = Convert.ToInt64(new NpgsqlCommand("SELECT TransactionID FROM Transactions WHERE InvoiceNo = @inv", conn, trans) { Parameters = { new NpgsqlParameter("@inv", txtInv.Text.Trim()) } }.ExecuteScalar());
                            string jenisRetur = rbTukar.Checked ? "Tukar Barang" : "Kembali Uang";
                            // The return number is built from the server timestamp down to the
                            // second. `RETURNING` gives back the new header id for the detail
                            // rows.
                            string qRetur = @"INSERT INTO SalesReturns (No_Retur, TransactionID, Total_Refund, Alasan) VALUES ('RET-'||to_char(CURRENT_TIMESTAMP,'YYMMDDHH24MISS'), @tid, @ref, @alasan) RETURNING ReturID";
                            
                            long newReturID = Convert.ToInt64(new NpgsqlCommand(qRetur, conn, trans) { Parameters = { new NpgsqlParameter("@tid", transID), new NpgsqlParameter("@ref", customRefund), new NpgsqlParameter("@alasan", jenisRetur) } }.ExecuteScalar());

                            // The ledger accumulators are filled only in cash mode. Consignment
                            // lines feed `totalReturKons` and `totalReguler`, and regular lines
                            // feed the two `totalReturReguler` values.
                            double totalReguler = 0;
                            double totalReturReguler = 0;
                            double totalReturKons = 0;
                            double totalPpnKoreksi = 0;
                            double totalReturReguler_HPP = 0;

                            foreach (DataGridViewRow r in dgv.Rows) {
                                // The cast truncates toward zero, so 2.7 becomes 2. Rows whose
                                // quantity is 0 are skipped entirely.
                                int qRet = (int)CleanToDouble(r.Cells["RETUR"].Value?.ToString());
                                if (qRet > 0) {
                                    int itemID = Convert.ToInt32(r.Cells["IID"].Value);
                                    double hargaRet = CleanToDouble(r.Cells["HRG"].Value.ToString());
                                    // Despite its name, this holds the tax for the whole returned
                                    // quantity. For example, 110 per piece times 3 gives 330.
                                    double ppnPcs = Convert.ToDouble(r.Cells["PPN_PCS"].Value) * qRet; 
                                    double subTotalNet = hargaRet * qRet;
                                    double subTotalRefund = subTotalNet + ppnPcs;

                                    string qD = @"INSERT INTO SalesReturnDetails (ReturID, ItemID, Qty_Retur, Harga_Satuan, Subtotal_Refund, PPN_Refund) VALUES (@rid, @iid, @q, @h, @s, @ppnr)";
                                    new NpgsqlCommand(qD, conn, trans) { Parameters = { new NpgsqlParameter("@rid", newReturID), new NpgsqlParameter("@iid", itemID), new NpgsqlParameter("@q", qRet), new NpgsqlParameter("@h", hargaRet), new NpgsqlParameter("@s", subTotalRefund), new NpgsqlParameter("@ppnr", ppnPcs) } }.ExecuteNonQuery();

                                    // Stock comes back in both modes, for exchanges as well as
                                    // cash refunds.
                                    string qS = $"UPDATE Items SET Stok_Total = Stok_Total + {qRet} WHERE ItemID = {itemID}";
                                    new NpgsqlCommand(qS, conn, trans).ExecuteNonQuery();
                                    
                                    // A session UserID of 0 is recorded as user 1 on the stock
                                    // card.
                                    int uID = UserSession.UserID == 0 ? 1 : UserSession.UserID;
                                    new NpgsqlCommand($"INSERT INTO KartuStok (ItemID, Tipe_Mutasi, Qty_Masuk, Qty_Keluar, Qty_Jual, Keterangan, UserID) VALUES ({itemID}, 'RETUR PENJUALAN', {qRet}, 0, 0, @ket, {uID})", conn, trans) { Parameters = { new NpgsqlParameter("@ket", $"Retur {jenisRetur} Inv {txtInv.Text.Trim()}") } }.ExecuteNonQuery();

                                    // Exchange mode stops after stock and stock-card entries. Tax,
                                    // consignment and ledger effects apply only to cash refunds.
                                    if (rbUang.Checked)
                                    {
                                        totalPpnKoreksi += ppnPcs;

                                        int isCons = Convert.ToInt32(new NpgsqlCommand($"SELECT COALESCE(Is_Konsinyasi,0) FROM Items WHERE ItemID={itemID}", conn, trans).ExecuteScalar());
                                        // Reads the unit cost stored on the original sale line for
                                        // this item and transaction.
                                        double valHPP = Convert.ToDouble(new NpgsqlCommand($"SELECT Modal_HPP_Satuan FROM TransactionDetails WHERE TransactionID={transID} AND ItemID={itemID}", conn, trans).ExecuteScalar());

                                        if (isCons == 1)
                                        {
                                            // For a consignment item, the owed amount is cost
                                            // times quantity, and the rest of the net price is the
                                            // store's margin. For example, net 30,000 with cost
                                            // 8,000 times 3 gives 24,000 owed and 6,000 added to
                                            // `totalReguler`.
                                            double nominalKoreksi = valHPP * qRet;
                                            totalReturKons += nominalKoreksi;
                                            totalReguler += (subTotalNet - nominalKoreksi);
                                            
                                            string supName = "";
                                            // Uses the supplier from the most recent consignment
                                            // (highest KonsinyasiID) that contains this item.
                                            using (var cmdS = new NpgsqlCommand($"SELECT k.Supplier_Nama FROM KonsinyasiDetails kd JOIN Konsinyasi k ON kd.KonsinyasiID = k.KonsinyasiID WHERE kd.ItemID = {itemID} ORDER BY kd.KonsinyasiID DESC LIMIT 1", conn, trans)) {
                                                object resS = cmdS.ExecuteScalar();
                                                if (resS != null && resS != DBNull.Value) supName = resS.ToString();
                                            }
                                            
                                            // With no supplier found, the debt row is not touched,
                                            // but the consignment totals above still feed the
                                            // ledger.
                                            if (!string.IsNullOrEmpty(supName)) {
                                                using (var cmdH = new NpgsqlCommand(@"UPDATE Hutang_Konsinyasi SET Total_Hutang = Total_Hutang - @mod, Sisa_Hutang = Sisa_Hutang - @mod WHERE Supplier_Nama = @sup", conn, trans)) {
                                                    cmdH.Parameters.AddWithValue("@mod", nominalKoreksi);
                                                    cmdH.Parameters.AddWithValue("@sup", supName);
                                                    cmdH.ExecuteNonQuery();
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Regular items contribute their net sale amount to
                                            // the returns account, and their cost to the inventory
                                            // and cost-of-sales reversal.
                                            totalReturReguler += subTotalNet;
                                            totalReturReguler_HPP += (valHPP * qRet);
                                        }
                                    }
                                }
                            }

                            if (rbUang.Checked) {
                                // Built-in account codes are used unless Setting_Akun supplies a
                                // non-empty code for the matching transaction type. If reading the
                                // settings fails, these defaults stay in place.
                                string akunKas = "1101";
                                string akunReturJual = "4102";
                                string akunPersediaan = "1104";
                                string akunHPP = "5101";
                                string akunHutangKons = "2102"; 
                                string akunFee = "4103"; 
                                string akunPPN = "2103";

                                try {
                                    var dtSetting = DatabaseHelper.ExecuteQuery("SELECT Jenis_Transaksi, Kode_Akun FROM Setting_Akun");
                                    foreach(DataRow dr in dtSetting.Rows) {
                                        string jenis = dr["Jenis_Transaksi"].ToString();
                                        string akun = dr["Kode_Akun"].ToString();
                                        if (!string.IsNullOrEmpty(akun)) {
                                            if (jenis == "AKUN_KAS_TUNAI") akunKas = akun;
                                            else if (jenis == "RETUR_PENJUALAN") akunReturJual = akun;
                                            else if (jenis == "PERSEDIAAN_OBAT") akunPersediaan = akun;
                                            else if (jenis == "HPP_JUAL") akunHPP = akun;
                                            else if (jenis == "HUTANG_KONSINYASI") akunHutangKons = akun;
                                            else if (jenis == "PENJUALAN_LAINNYA") akunFee = akun;
                                            else if (jenis == "PPN_KELUARAN") akunPPN = akun;
                                        }
                                    }
                                } catch {}

                                // One timestamp is shared by every ledger line of this return.
                                DateTime tglJurnal = DateTime.Now;

                                // All lines use the voucher number "RET-" plus TransactionID. `ON
                                // CONFLICT` adds to an existing row for the same account, so two
                                // postings to the fee account merge into one row, as do later
                                // returns of the same invoice.
                                Action<string, double, double, string> postBukuBesar = (kodeAkunTarget, debit, kredit, keterangan) => {
                                    using (var cmdBB = new NpgsqlCommand(@"INSERT INTO BukuBesar (Tanggal, NoBukti, Kode_Akun, Debit, Kredit, Keterangan) 
                                                         VALUES (@tgl, @nobukti, @akun, @debit, @kredit, @ket)
                                                         ON CONFLICT (NoBukti, Kode_Akun) DO UPDATE SET Debit = BukuBesar.Debit + @debit, Kredit = BukuBesar.Kredit + @kredit", conn, trans)) {
                                        cmdBB.Parameters.AddWithValue("@tgl", NpgsqlTypes.NpgsqlDbType.Timestamp, tglJurnal);
                                        cmdBB.Parameters.AddWithValue("@nobukti", "RET-" + transID.ToString());
                                        cmdBB.Parameters.AddWithValue("@akun", kodeAkunTarget);
                                        cmdBB.Parameters.AddWithValue("@debit", debit);
                                        cmdBB.Parameters.AddWithValue("@kredit", kredit);
                                        cmdBB.Parameters.AddWithValue("@ket", keterangan);
                                        cmdBB.ExecuteNonQuery();
                                    }
                                };

                                // Each posting is skipped when its amount is 0, so no zero lines
                                // are written.
                                if (customRefund > 0) postBukuBesar(akunKas, 0, customRefund, "Refund Retur Kasir Inv " + txtInv.Text.Trim());
                                if (hangusFee > 0) postBukuBesar(akunFee, 0, hangusFee, "Fee Retur / Hangus Inv " + txtInv.Text.Trim());
                                if (totalReturReguler > 0) postBukuBesar(akunReturJual, totalReturReguler, 0, "Retur Penjualan Reguler Inv " + txtInv.Text.Trim());
                                if (totalPpnKoreksi > 0) postBukuBesar(akunPPN, totalPpnKoreksi, 0, "Pembatalan PPN Keluaran Atas Retur Inv " + txtInv.Text.Trim());
                                if (totalReturKons > 0) postBukuBesar(akunHutangKons, totalReturKons, 0, "Pembatalan Hutang Konsinyasi Atas Retur Inv " + txtInv.Text.Trim());
                                if (totalReguler > 0) postBukuBesar(akunFee, totalReguler, 0, "Pembatalan Komisi Konsinyasi Atas Retur Inv " + txtInv.Text.Trim());
                                
                                // Inventory and cost of sales move together by the same amount, so
                                // the entry stays balanced.
                                if (totalReturReguler_HPP > 0) {
                                    postBukuBesar(akunPersediaan, totalReturReguler_HPP, 0, "Barang Kembali Ke Gudang Reguler Inv " + txtInv.Text.Trim());
                                    postBukuBesar(akunHPP, 0, totalReturReguler_HPP, "Pembatalan HPP Reguler Atas Retur Inv " + txtInv.Text.Trim());
                                }

                                // Updates current balances in one batch of statements. A zero
                                // amount leaves that account unchanged. The fee account appears
                                // twice: once increased by the forfeit, and once decreased by the
                                // consignment margin.
                                string qCoa = @"
                                    UPDATE COA SET Saldo_Current = Saldo_Current + @valRetur WHERE Kode_Akun = @akunRetur;
                                    UPDATE COA SET Saldo_Current = Saldo_Current - @valKas WHERE Kode_Akun = @akunKas;
                                    UPDATE COA SET Saldo_Current = Saldo_Current + @valFee WHERE Kode_Akun = @akunFee;
                                    UPDATE COA SET Saldo_Current = Saldo_Current - @valPPN WHERE Kode_Akun = @akunPPN;
                                    UPDATE COA SET Saldo_Current = Saldo_Current - @valHutangKons WHERE Kode_Akun = @akunHutangKons;
                                    UPDATE COA SET Saldo_Current = Saldo_Current - @valKomisi WHERE Kode_Akun = @akunKomisi;
                                    UPDATE COA SET Saldo_Current = Saldo_Current + @valPersediaan WHERE Kode_Akun = @akunPersediaan;
                                    UPDATE COA SET Saldo_Current = Saldo_Current - @valHPP WHERE Kode_Akun = @akunHPP;";

                                using (var cmd = new NpgsqlCommand(qCoa, conn, trans)) {
                                    cmd.Parameters.AddWithValue("@valRetur", totalReturReguler);
                                    cmd.Parameters.AddWithValue("@akunRetur", akunReturJual);
                                    cmd.Parameters.AddWithValue("@valKas", customRefund);
                                    cmd.Parameters.AddWithValue("@akunKas", akunKas);
                                    cmd.Parameters.AddWithValue("@valFee", hangusFee);
                                    cmd.Parameters.AddWithValue("@akunFee", akunFee); 
                                    cmd.Parameters.AddWithValue("@valPPN", totalPpnKoreksi);
                                    cmd.Parameters.AddWithValue("@akunPPN", akunPPN);
                                    cmd.Parameters.AddWithValue("@valHutangKons", totalReturKons);
                                    cmd.Parameters.AddWithValue("@akunHutangKons", akunHutangKons);
                                    cmd.Parameters.AddWithValue("@valKomisi", totalReguler);
                                    cmd.Parameters.AddWithValue("@akunKomisi", akunFee);
                                    cmd.Parameters.AddWithValue("@valPersediaan", totalReturReguler_HPP);
                                    cmd.Parameters.AddWithValue("@akunPersediaan", akunPersediaan);
                                    cmd.Parameters.AddWithValue("@valHPP", totalReturReguler_HPP);
                                    cmd.Parameters.AddWithValue("@akunHPP", akunHPP);
                                    cmd.ExecuteNonQuery();
                                }
                            }

                            // Commits only after every row has been processed and, in cash mode,
                            // after all postings and balance updates.
                            trans.Commit();
                            // In exchange mode the replacement goods are not recorded here. The
                            // message asks for a separate Rp 0 sale.
                            MessageBox.Show(rbTukar.Checked ? "Proses Tukar Barang selesai! Stok lama berhasil dimasukkan ke sistem.\nSilakan input penjualan baru dengan Rp 0 untuk barang pengganti." : "Retur Uang Selesai! Berikan uang kembali sebesar Rp " + customRefund.ToString("N0") + " ke pelanggan.", "Sukses");
                            fRetur.Close();
                        } catch (Exception ex) { trans.Rollback(); MessageBox.Show("Gagal Memproses Retur: " + ex.Message); return; }
                    }
                }
            };

            // Escape closes the return dialog without saving.
            fRetur.KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) fRetur.Close(); };
            fRetur.ShowDialog();
        }
    }
}
