/*
 * Builds the cart of a purchase entry form from two sources: a finalized purchase order picked in
 * a searchable modal list, or a saved purchase invoice reopened for editing. Both paths fill the
 * same header controls and the dgvKeranjang grid cell by cell, then call HitungUlangTotal once at
 * the end. PopUpPilihPO only lists orders whose number is not yet used as Ref_PO on any purchase,
 * and it hands the chosen order to TarikPOKeKeranjang. Alongside these, helpers load the active
 * supplier list, add a new supplier through a small prompt, and apply the fixed colours, icons and
 * button styles of the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Data;
using MaterialSkin.Controls;
using GalsaNo.Helpers; 

namespace GalsaNo
{
    public partial class Frm_Pembelian_Baru : MaterialForm
    {
        // ==========================================
        // LOGIKA PENGHUBUNG PURCHASE ORDER (PO) - SAKTI REFRESH
        // ==========================================
        private bool PopUpPilihPO()
        {
            // KeyPreview lets the form's own KeyDown handler see Escape even while the search box
            // or the grid has focus.
            Form fList = new Form { 
                Width = 750, Height = 450, Text = "🔍 Pilih Surat Pesanan (PO) - Double Click / Enter", 
                StartPosition = FormStartPosition.CenterScreen, KeyPreview = true, BackColor = Color.White,
                FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, MinimizeBox = false
            };
            Panel pnlTop2 = new Panel { Dock = DockStyle.Top, Height = 65, Padding = new Padding(20, 15, 20, 15), BackColor = Color.FromArgb(243, 244, 246) };
            TextBox txtSearchPO = new TextBox { Dock = DockStyle.Fill, Font = new Font("Segoe UI", 12F), BorderStyle = BorderStyle.FixedSingle };
            pnlTop2.Controls.Add(txtSearchPO);
            
            Panel pnlCont2 = new Panel { Dock = DockStyle.Fill, Padding = new Padding(20, 10, 20, 20) };
            // The grid is read-only with full-row selection, so SelectedRows[0] always carries a
            // whole order row, including the hidden POID cell.
            DataGridView dgvPO = new DataGridView { 
                Dock = DockStyle.Fill, SelectionMode = DataGridViewSelectionMode.FullRowSelect, ReadOnly = true,
                AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                BackgroundColor = Color.White, RowHeadersVisible = false, BorderStyle = BorderStyle.None,
                CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal
            };
            dgvPO.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56);
            dgvPO.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgvPO.ColumnHeadersHeight = 40;
            dgvPO.EnableHeadersVisualStyles = false;
            dgvPO.RowTemplate.Height = 35;
            dgvPO.DefaultCellStyle.SelectionBackColor = Color.FromArgb(232, 240, 254);
            dgvPO.DefaultCellStyle.SelectionForeColor = Color.Black;
            pnlCont2.Controls.Add(dgvPO);

            // Docked controls are laid out from the last added to the first, so adding the fill
            // panel before the top panel lets the search bar take its 65 pixels first and the grid
            // take only what is left.
            fList.Controls.Add(pnlCont2);
            fList.Controls.Add(pnlTop2);

            // Queries the orders again for the given keyword and rebinds the grid. Any error is
            // swallowed, so a failed query leaves the previous rows on screen.
            Action<string> loadDataPO = (keyword) => {
                // Only FINAL orders are listed, and only those whose No_PO is not already used on
                // a purchase. The subquery drops NULL Ref_PO values because NOT IN against a list
                // holding a NULL would match no rows at all.
                string sql = @"
                    SELECT POID, No_PO, Tanggal_PO, Supplier_Nama, Total_Item 
                    FROM PurchaseOrders 
                    WHERE Status_PO = 'FINAL' 
                    AND No_PO NOT IN (SELECT COALESCE(Ref_PO, '') FROM Purchases WHERE Ref_PO IS NOT NULL) ";
                // Single quotes are doubled so the keyword stays inside the SQL string literal.
                // ILIKE is PostgreSQL's case-insensitive match, so "apo" finds both No_PO and
                // supplier names containing "APO".
                if (!string.IsNullOrEmpty(keyword))
                {
                    string cleanKeyword = keyword.Replace("'", "''");
                    sql += $" AND (No_PO ILIKE '%{cleanKeyword}%' OR Supplier_Nama ILIKE '%{cleanKeyword}%')";
                }
                // Newest orders come first (highest POID), and at most 50 are shown, with or
                // without a keyword.
                sql += " ORDER BY POID DESC LIMIT 50";
                try {
                    // Assigning a new DataTable regenerates the columns, so headers, widths and
                    // formats are set again after every load. The Contains checks skip any column
                    // the query did not return.
                    dgvPO.DataSource = DatabaseHelper.ExecuteQuery(sql);
                    if (dgvPO.Columns.Contains("POID")) dgvPO.Columns["POID"].Visible = false;
                    if (dgvPO.Columns.Contains("No_PO")) { dgvPO.Columns["No_PO"].HeaderText = "NO. PO"; dgvPO.Columns["No_PO"].Width = 150; }
                    if (dgvPO.Columns.Contains("Tanggal_PO")) { dgvPO.Columns["Tanggal_PO"].HeaderText = "TANGGAL PO"; dgvPO.Columns["Tanggal_PO"].DefaultCellStyle.Format = "dd MMM yyyy"; dgvPO.Columns["Tanggal_PO"].Width = 120; }
                    if (dgvPO.Columns.Contains("Supplier_Nama")) { dgvPO.Columns["Supplier_Nama"].HeaderText = "NAMA PBF"; }
                    if (dgvPO.Columns.Contains("Total_Item")) { dgvPO.Columns["Total_Item"].HeaderText = "ESTIMASI NILAI"; dgvPO.Columns["Total_Item"].DefaultCellStyle.Format = "N0"; dgvPO.Columns["Total_Item"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; }
                } catch { }
            };

            // Debounces the search: each keystroke restarts the 300 ms timer, and only its Tick
            // runs a query. Typing "abc" quickly therefore triggers one query for "abc", not
            // three.
            System.Windows.Forms.Timer timerSearch = new System.Windows.Forms.Timer { Interval = 300 };
            timerSearch.Tick += (senderTmr, evTmr) => { timerSearch.Stop(); loadDataPO(txtSearchPO.Text.Trim()); };
            txtSearchPO.TextChanged += (senderTxt, evTxt) => { 
                timerSearch.Stop(); 
                timerSearch.Start(); 
            };
            
            // Stays false unless pilihPO actually pulls an order in. It is the only result the
            // caller receives.
            bool poSelected = false;
            // Does nothing when no row is selected. Otherwise it reads POID, No_PO and
            // Supplier_Nama from the selected row, loads that order into the cart, and closes the
            // list.
            Action pilihPO = () => {
                if (dgvPO.SelectedRows.Count > 0) {
                    long poID = Convert.ToInt64(dgvPO.SelectedRows[0].Cells["POID"].Value);
                    string no_po = dgvPO.SelectedRows[0].Cells["No_PO"].Value.ToString();
                    string supp = dgvPO.SelectedRows[0].Cells["Supplier_Nama"].Value.ToString();
                    TarikPOKeKeranjang(poID, no_po, supp); 
                    poSelected = true;
                    fList.Close(); // Menutup jendela pilih PO otomatis setelah data obat ditarik masuk
                }
            };
            // Pressing Down in the search box moves focus into the grid, so the user can pick an
            // order with the arrow keys and Enter without using the mouse.
            txtSearchPO.KeyDown += (senderTxt, evTxt) => { if (evTxt.KeyCode == Keys.Down) dgvPO.Focus(); };
            dgvPO.DoubleClick += (senderDgv, evDgv) => { pilihPO(); };
            // Enter is marked handled before the order is pulled in, and both Enter and
            // double-click go through the same pilihPO path.
            dgvPO.KeyDown += (senderDgv, evDgv) => { if (evDgv.KeyCode == Keys.Return) { evDgv.Handled = true; pilihPO(); } };
            // Escape closes the list without a selection, so poSelected stays false.
            fList.KeyDown += (senderForm, evForm) => { if (evForm.KeyCode == Keys.Escape) fList.Close(); };

            // The unfiltered list is loaded when the dialog opens, and focus goes to the search
            // box so typing filters at once.
            fList.Load += (senderForm, evForm) => { 
                loadDataPO(""); 
                txtSearchPO.Focus(); 
            };
            
            // ShowDialog blocks until the list closes, so poSelected has its final value by the
            // time it is returned.
            fList.ShowDialog(); // Menggunakan ShowDialog murni (Modal) agar Parent Form menunggu hasil sampai form ini ditutup
            return poSelected;
        }

       /// <summary>
       /// Points the form at the chosen order: it sets currentRefPO, the title and the Ref PO
       /// badge, selects the supplier, then replaces every cart row with the order's lines. Prices
       /// are derived from each item's average cost; they are not read from the order.
       /// </summary>
       private void TarikPOKeKeranjang(long poID, string noPO, string supplier)
        {
            currentRefPO = noPO; // Menyimpan Nomor PO ke memori revisi aktif
            
            // Otomatis mengubah Judul menjadi Entry Pembelian saat diproses
            lblTitleEntry.Text = "         Entry Pembelian PBF"; 

            // Mengisi badge Ref PO pada label di dalam pnlEntrySpacer
            Label lblRefPO = pnlEntrySpacer.Controls["lblRefPO"] as Label;
            if (lblRefPO != null) lblRefPO.Text = $"  |   [Ref PO: {currentRefPO}]";

            // Tarik Nama PBF otomatis ke combo box
            int idxSupp = cmbSupplier.FindStringExact(supplier);
            // When no combo entry matches the supplier name exactly, the name is put into the
            // combo text, so an inactive or unknown supplier still appears.
            if (idxSupp >= 0) cmbSupplier.SelectedIndex = idxSupp; else cmbSupplier.Text = supplier;

            try {
                // The cart is emptied before the query, so a failing query leaves it empty rather
                // than mixed with old rows.
                dgvKeranjang.Rows.Clear();
                // Missing order quantities become 0, a missing conversion becomes 1 and a missing
                // average cost becomes 0, so the conversions below never meet DBNull in these
                // columns.
                DataTable dtDetail = DatabaseHelper.ExecuteQuery($@"
                    SELECT pd.ItemID, i.Kode_Barang, i.Nama_Barang, pd.Kemasan_Beli, i.Kemasan_Beli AS Kms_Pabrik, 
                           COALESCE(pd.Qty_Pesan, 0) AS Qty, 
                           COALESCE(i.Konversi, 1) AS Konversi, 
                           i.Kemasan_Jual, COALESCE(i.Harga_Modal_Average, 0) AS HPP 
                    FROM PurchaseOrderDetails pd 
                    JOIN Items i ON pd.ItemID = i.ItemID 
                    WHERE pd.POID = {poID}");

                foreach (DataRow row in dtDetail.Rows) {
                    // Rows are added empty and then filled through named cells, so the grid must
                    // already define columns with these names, including a combo column
                    // SatuanBeli.
                    int rowIdx = dgvKeranjang.Rows.Add();
                    DataGridViewRow r = dgvKeranjang.Rows[rowIdx];
                    
                    r.Cells["ItemID"].Value = Convert.ToInt32(row["ItemID"]);
                    r.Cells["Kode"].Value = row["Kode_Barang"].ToString();
                    r.Cells["Nama"].Value = row["Nama_Barang"].ToString();
                    
                    string kemBeli = row["Kemasan_Beli"].ToString();
                    string kemJual = row["Kemasan_Jual"].ToString();
                    
                    // MasterBeli shows the item master's purchase pack (Kms_Pabrik), while
                    // SatuanBeli below defaults to the pack written on the order line.
                    r.Cells["MasterBeli"].Value = row["Kms_Pabrik"].ToString();
                    r.Cells["Konversi"].Value = row["Konversi"].ToString();
                    r.Cells["MasterJual"].Value = "➔ " + kemJual;
                    
                    // 🔥 PERBAIKAN CERDAS: Isi dropdown dinamis agar opsi satuan lengkap
                    DataGridViewComboBoxCell cbCell = (DataGridViewComboBoxCell)r.Cells["SatuanBeli"];
                    // The unit dropdown is built per row: the master purchase pack, then the
                    // order's pack if different, then the selling pack if it is set and not
                    // already listed. The default value is in this list, so the combo cell accepts
                    // it.
                    cbCell.Items.Clear();
                    cbCell.Items.Add(row["Kms_Pabrik"].ToString());
                    if (!cbCell.Items.Contains(kemBeli)) cbCell.Items.Add(kemBeli);
                    if (kemBeli != kemJual && !string.IsNullOrEmpty(kemJual) && !cbCell.Items.Contains(kemJual)) 
                        cbCell.Items.Add(kemJual);
                    
                    cbCell.Value = kemBeli;
                    
                    // 🔥 Biarkan sistem membiarkan petugas lsg mengisi via keyboard, BUKAN otomatis angka lampau
                    r.Cells["Batch"].Value = "";
                    // Batch and expiry start blank, so both are typed in by the user for each
                    // receipt.
                    r.Cells["ED"].Value = ""; 

                    // Harga modal otomatis bertransformasi sempurna sesuai konversi satuan PO
                    double hppAcuan = Convert.ToDouble(row["HPP"]);
                    int conv = Convert.ToInt32(row["Konversi"]);
                    // The average cost is treated as a cost per selling unit. It is scaled up only
                    // when the order pack differs from the selling pack and conversion is above 1.
                    // Example: HPP 1,000, Konversi 10, order pack Box, selling pack Strip gives
                    // Harga 10,000; if the order pack is Strip, Harga stays 1,000.
                    double finalHarga = (kemBeli != kemJual && conv > 1) ? (hppAcuan * conv) : hppAcuan;
                    
                    // The reference price is always HPP times conversion, whatever pack is chosen.
                    // With Konversi 1 it equals HPP.
                    r.Cells["HargaAcuanBeli"].Value = hppAcuan * conv;   
                    r.Cells["Qty"].Value = Convert.ToDouble(row["Qty"]); 
                    r.Cells["Harga"].Value = finalHarga;                
                    r.Cells["Disc"].Value = 0;
                    r.Cells["PPN"].Value = false;
                    r.Cells["FOC"].Value = false;
                    // Netto starts as price times quantity, with no discount, tax or bonus
                    // applied. Example: 10,000 × 3 = 30,000.
                    r.Cells["Netto"].Value = finalHarga * Convert.ToDouble(row["Qty"]);
                }
                // Totals are recalculated once after all rows are in, not per row.
                HitungUlangTotal();
            } catch (Exception ex) {
                // Any failure is shown to the user; rows added before the failure stay in the
                // cart.
                MessageBox.Show("Gagal menarik detail PO: " + ex.Message);
            }
        }

        // ==========================================
        // LOGIKA TARIK DRAFT PENGUBAH (PENYELAMAT CURSOR & PO KOSONG)
        // ==========================================
        private void TarikDraftKeKeranjang(long fakturID)
        {
            // Reopens a saved purchase for editing. Header fields come from Purchases, and the
            // cart lines are restored from PurchaseDetails with their stored prices, batches and
            // flags; no price is recomputed. When no purchase has this FakturID, nothing on the
            // form changes, editFakturID included.
            try {
                DataTable dtFaktur = DatabaseHelper.ExecuteQuery($"SELECT * FROM Purchases WHERE FakturID = {fakturID}");
                // editFakturID is set only once the invoice row is found, so an unknown ID does
                // not switch the form into edit mode.
                if (dtFaktur.Rows.Count > 0)
                {
                    // 🔥 SIMPAN IDENTITAS ASLI PADA VARIABEL MEMORI PENANDA EDIT
                    editFakturID = fakturID;

                    DataRow rowF = dtFaktur.Rows[0];
                    txtNoFaktur.Text = rowF["No_Faktur"].ToString();
                    txtNoPajak.Text = rowF["No_Faktur_Pajak"].ToString();
                    // A NULL invoice date leaves the date picker on whatever value it already had.
                    if (rowF["Tanggal_Faktur"] != DBNull.Value) dtpTanggalFaktur.Value = Convert.ToDateTime(rowF["Tanggal_Faktur"]);

                    // 🔥 SINKRONISASI NOMOR RUJUKAN PENGADAAN KE LAYAR SAAT DRAFT DITARIK KEMBALI
                    if (dtFaktur.Columns.Contains("Ref_PO") && rowF["Ref_PO"] != DBNull.Value && !string.IsNullOrWhiteSpace(rowF["Ref_PO"].ToString())) {
                        // The reference is restored only when the column exists and holds a
                        // non-blank value. Otherwise the reference and the badge are cleared, so
                        // no order number is left over from an earlier entry.
                        currentRefPO = rowF["Ref_PO"].ToString();
                        lblTitleEntry.Text = "         Entry Pembelian PBF";
                        Label lblRefPOTarik = pnlEntrySpacer.Controls["lblRefPO"] as Label;
                        if (lblRefPOTarik != null) lblRefPOTarik.Text = $"  |   [Ref PO: {currentRefPO}]";
                    } else {
                        currentRefPO = "";
                        lblTitleEntry.Text = "         Entry Pembelian PBF";
                        Label lblRefPOTarik = pnlEntrySpacer.Controls["lblRefPO"] as Label;
                        if (lblRefPOTarik != null) lblRefPOTarik.Text = "";
                    }

                    // Sinkronisasi Kotak Supplier
                    int idxSupp = cmbSupplier.FindStringExact(rowF["Supplier_Nama"].ToString());
                    // Supplier, payment method and term each follow the same pattern: select an
                    // exact match, or else put the stored text into the combo.
                    if (idxSupp >= 0) cmbSupplier.SelectedIndex = idxSupp; else cmbSupplier.Text = rowF["Supplier_Nama"].ToString();

                    // Sinkronisasi Kotak Metode Bayar & Lama Tempo
                    int idxMetod = cmbMetodeBayar.FindStringExact(rowF["Metode_Bayar"].ToString());
                    if (idxMetod >= 0) cmbMetodeBayar.SelectedIndex = idxMetod; else cmbMetodeBayar.Text = rowF["Metode_Bayar"].ToString();

                    int idxTempo = cmbLamaTempo.FindStringExact(rowF["Lama_Tempo"].ToString());
                    if (idxTempo >= 0) cmbLamaTempo.SelectedIndex = idxTempo; else cmbLamaTempo.Text = rowF["Lama_Tempo"].ToString();

                    // A DBNull field converts to an empty string here. An empty or "-" due date
                    // leaves the picker and the panel as they are; a real date fills the picker
                    // and shows the panel.
                    string jatuhTempoStr = rowF["Jatuh_Tempo"]?.ToString() ?? "";
                    if (!string.IsNullOrWhiteSpace(jatuhTempoStr) && jatuhTempoStr != "-") {
                        dtpTanggalTempo.Value = Convert.ToDateTime(jatuhTempoStr);
                        pnlTglTempo.Visible = true; // Panel ini akan muncul otomatis di layar
                    }

                    // Both amounts are formatted with grouping and no decimals in the current
                    // culture, for example 15000 becomes "15,000" where commas group thousands. A
                    // NULL amount throws, and the outer catch reports it.
                    txtDiskonGlobal.Text = Convert.ToDouble(rowF["Diskon_Global"]).ToString("N0");
                    txtLainLain.Text = Convert.ToDouble(rowF["Biaya_Lain"]).ToString("N0");

                    // The cart is replaced with the stored lines. Kemasan_Beli and Konversi come
                    // from the purchase line itself, not from the item master.
                    dgvKeranjang.Rows.Clear();
                    DataTable dtDetail = DatabaseHelper.ExecuteQuery($"SELECT pd.*, i.Kode_Barang, i.Nama_Barang, i.Kemasan_Jual FROM PurchaseDetails pd JOIN Items i ON pd.ItemID = i.ItemID WHERE pd.FakturID = {fakturID}");
                    foreach (DataRow row in dtDetail.Rows)
                    {
                        int rowIdx = dgvKeranjang.Rows.Add();
                        DataGridViewRow r = dgvKeranjang.Rows[rowIdx];
                        r.Cells["ItemID"].Value = Convert.ToInt32(row["ItemID"]);
                        r.Cells["Kode"].Value = row["Kode_Barang"].ToString();
                        r.Cells["Nama"].Value = row["Nama_Barang"].ToString();
                        
                        string kemBeli = row["Kemasan_Beli"].ToString();
                        string kemJual = row["Kemasan_Jual"].ToString();
                        
                        r.Cells["MasterBeli"].Value = kemBeli;
                        r.Cells["Konversi"].Value = row["Konversi"].ToString();
                        r.Cells["MasterJual"].Value = "➔ " + kemJual;
                        
                        // 🔥 PERBAIKAN CERDAS: Isi dropdown dinamis agar saat editing satuan yang dipilih tidak pecah
                        DataGridViewComboBoxCell cbCell = (DataGridViewComboBoxCell)r.Cells["SatuanBeli"];
                        cbCell.Items.Clear();
                        // Unlike the order path, the dropdown holds only the stored purchase pack
                        // and, when it differs and is not empty, the selling pack. The master
                        // purchase pack is not offered.
                        if (!cbCell.Items.Contains(kemBeli)) cbCell.Items.Add(kemBeli);
                        if (kemBeli != kemJual && !string.IsNullOrEmpty(kemJual) && !cbCell.Items.Contains(kemJual)) 
                            cbCell.Items.Add(kemJual);
                        
                        // Biarkan user memilih manual jika ingin mengubah kembali satuan beli aslinya
                        cbCell.Value = kemBeli;

                        r.Cells["Batch"].Value = row["No_Batch"].ToString();
                        // Stored expiry dates are normalised to yyyy-MM-dd. A value that cannot be
                        // parsed, including NULL, leaves the cell blank.
                        if (DateTime.TryParse(row["Tanggal_Expired"].ToString(), out DateTime tgl)) {
                            r.Cells["ED"].Value = tgl.ToString("yyyy-MM-dd");
                        } else {
                            r.Cells["ED"].Value = ""; // Kosongkan jika tanggal tidak valid
                        }
                        
                        // The reference price and the unit price are both restored from Harga_Box.
                        // The quantity is read as an integer here, while the order path stores a
                        // double.
                        r.Cells["HargaAcuanBeli"].Value = Convert.ToDouble(row["Harga_Box"]);
                        r.Cells["Qty"].Value = Convert.ToInt32(row["Qty_Box"]);
                        r.Cells["Harga"].Value = Convert.ToDouble(row["Harga_Box"]);
                        r.Cells["Disc"].Value = Convert.ToDouble(row["Diskon_Item_Persen"]);
                        // The tax and bonus flags are stored as integers, and only the value 1
                        // counts as checked.
                        r.Cells["PPN"].Value = (Convert.ToInt32(row["Is_PPN"]) == 1);
                        r.Cells["FOC"].Value = (Convert.ToInt32(row["Is_Bonus"]) == 1);
                        r.Cells["Netto"].Value = Convert.ToDouble(row["Netto_Item"]);
                    }
                    HitungUlangTotal();
                    
                    // Layout is suspended while the history panel is hidden and the entry panel is
                    // shown, so the swap is laid out in one pass.
                    this.SuspendLayout();
                    pnlRiwayat.Visible = false;
                    pnlInputFaktur.Visible = true;
                    this.ResumeLayout(); 
                }
            } catch (Exception ex) {
                MessageBox.Show("Gagal menarik draft faktur: " + ex.Message, "Error");
            }
        }

        /// <summary>
        /// Refills the supplier combo with active supplier names in alphabetical order. The list is
        /// cleared before the query, so a failed query leaves it empty.
        /// </summary>
        private void LoadComboBoxes()
        {
            cmbSupplier.Items.Clear();
            try {
                DataTable dtS = DatabaseHelper.ExecuteQuery("SELECT Nama_Supplier FROM Suppliers WHERE Is_Active = 1 ORDER BY Nama_Supplier ASC");
                foreach (DataRow row in dtS.Rows) cmbSupplier.Items.Add(row[0].ToString());
            } catch { }
        }

        /// <summary>
        /// Prompts for a name in a small modal dialog. Only when tabel is "Suppliers" is the
        /// database touched; for any other value the typed text is just placed into cmbTarget.
        /// </summary>
        private void TambahKeComboBox(string tabel, string kolom, System.Windows.Forms.ComboBox cmbTarget)
        {
            Form f = new Form();
            f.Width = 300; f.Height = 150; f.FormBorderStyle = FormBorderStyle.FixedDialog; 
            f.Text = "Tambah " + tabel; f.StartPosition = FormStartPosition.CenterScreen;

            TextBox txt = new TextBox();
            txt.Left = 20; txt.Top = 20; txt.Width = 240;
            
            Button btn = new Button();
            btn.Text = "Simpan"; btn.Left = 160; btn.Top = 60; btn.Width = 100; btn.DialogResult = DialogResult.OK;

            f.Controls.Add(txt);
            f.Controls.Add(btn);
            f.AcceptButton = btn;

            // The dialog returns OK only through the Simpan button or Enter, via AcceptButton. A
            // blank or whitespace-only entry is ignored.
            if (f.ShowDialog() == DialogResult.OK && !string.IsNullOrWhiteSpace(txt.Text))
            {
                string barang = txt.Text.Trim();
                if (tabel == "Suppliers") 
                {
                    try {
                        string cleanSupp = barang.Replace("'", "''");
                        // ILIKE without wildcards compares the whole name without regard to case.
                        // If a match exists, the stored spelling replaces what was typed, so the
                        // combo lookup below can find it.
                        DataTable dtCek = DatabaseHelper.ExecuteQuery($"SELECT Nama_Supplier FROM Suppliers WHERE Nama_Supplier ILIKE '{cleanSupp}'");
                        if (dtCek.Rows.Count > 0) {
                            MessageBox.Show("Supplier dengan nama tersebut sudah ada di database!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            barang = dtCek.Rows[0]["Nama_Supplier"].ToString();
                        } else {
                            // A new code is the highest numeric suffix among SPL- codes plus one,
                            // padded to at least four digits. With SPL-0042 as the highest the new
                            // code is SPL-0043; with no SPL- codes it stays SPL-0001; 9999 becomes
                            // SPL-10000.
                            string kodeBaru = "SPL-0001";
                            DataTable dtMax = DatabaseHelper.ExecuteQuery("SELECT MAX(CAST(REPLACE(Kode_Supplier, 'SPL-', '') AS INTEGER)) FROM Suppliers WHERE Kode_Supplier LIKE 'SPL-%'");
                            if (dtMax.Rows.Count > 0 && dtMax.Rows[0][0] != DBNull.Value) {
                                int lastNum = Convert.ToInt32(dtMax.Rows[0][0]) + 1;
                                kodeBaru = "SPL-" + lastNum.ToString("D4");
                            }
                            // The new supplier is inserted as active, so the reload below includes
                            // it.
                            DatabaseHelper.ExecuteNonQuery($"INSERT INTO Suppliers (Kode_Supplier, Nama_Supplier, Is_Active) VALUES ('{kodeBaru}', '{cleanSupp}', 1)");
                        }
                    } catch (Exception ex) {
                        MessageBox.Show("Gagal memproses supplier: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                // The supplier list is always reloaded, even when cmbTarget is another combo or
                // the insert failed. An entry not in the list still ends up as the combo text.
                LoadComboBoxes();
                int index = cmbTarget.FindStringExact(barang);
                if (index >= 0) cmbTarget.SelectedIndex = index;
                else cmbTarget.Text = barang;
                cmbTarget.Refresh();
                // Refresh, Invalidate on the parent and DoEvents force the new selection to
                // repaint straight away, before this method returns.
                cmbTarget.Parent.Invalidate(true);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Applies the form's fixed palette of light grey backgrounds, white cards and white input
        /// borders. It then loads the two title icons from the Icons folder beside the executable
        /// and sets the Material button styles.
        /// </summary>
        public void KunciWarnaHeader()
        {
            Color bgColor = Color.FromArgb(243, 244, 246);
            this.BackColor = bgColor;
            pnlMainBackground.BackColor = bgColor;
            pnlRiwayat.BackColor = bgColor;
            pnlInputFaktur.BackColor = bgColor;
            cardHeaderFaktur.BackColor = Color.White; 
            cardGridRiwayat.BackColor = Color.White; 
            cardGridKeranjang.BackColor = Color.White; 
            dgvRiwayat.BackgroundColor = Color.White;        
            // The cart grid gets a slightly darker grey than the cards, so empty grid space stands
            // out from its white card.
            dgvKeranjang.BackgroundColor = Color.FromArgb(235, 238, 241);      
            pnlSummaryFooter.BackColor = Color.FromArgb(248, 249, 250);

            // 🔥 PEMASANGAN LOGO TITLE PEMBELIAN & ENTRY PEMBELIAN
            try {
                // Logo Judul Pembelian
                string pathLogoPembelian = Path.Combine(Application.StartupPath, "Icons", "icon_pembelian.png");
                // The icon is loaded only when its file exists; if a file is missing, the label
                // keeps its current image and text.
                if (File.Exists(pathLogoPembelian)) {
                    // A 48×48 copy is made, so the source image can be disposed at once, which
                    // releases the file lock taken by Image.FromFile. The old label image is
                    // disposed only after the new one is assigned.
                    using (Image sumberIcon = Image.FromFile(pathLogoPembelian)) {
                        Image iconLama = lblTitleRiwayat.Image;
                        lblTitleRiwayat.Image = new Bitmap(sumberIcon, new Size(48, 48));
                        if (iconLama != null) iconLama.Dispose();
                    }
                    // The leading spaces in the title push the text to the right of the icon,
                    // since both are aligned middle-left with no padding.
                    lblTitleRiwayat.Text = "        Pembelian"; 
                    lblTitleRiwayat.TextAlign = ContentAlignment.MiddleLeft;
                    lblTitleRiwayat.ImageAlign = ContentAlignment.MiddleLeft;
                    lblTitleRiwayat.Padding = new Padding(0);
                }

                // Logo Judul Entry Pembelian
                string pathLogoEntry = Path.Combine(Application.StartupPath, "Icons", "icon_masterbarang.png");
                if (File.Exists(pathLogoEntry)) {
                    using (Image sumberIcon = Image.FromFile(pathLogoEntry)) {
                        Image iconLama = lblTitleEntry.Image;
                        lblTitleEntry.Image = new Bitmap(sumberIcon, new Size(48, 48));
                        if (iconLama != null) iconLama.Dispose();
                    }
                    // This title is replaced by "Entry Pembelian PBF" whenever an order or a draft
                    // is pulled in.
                    lblTitleEntry.Text = "        Pembelian Obat - Obatan "; 
                    lblTitleEntry.TextAlign = ContentAlignment.MiddleLeft;
                    lblTitleEntry.ImageAlign = ContentAlignment.MiddleLeft;
                    lblTitleEntry.Padding = new Padding(0);
                }
            } catch { }

            if (pnlWrapCariRiwayat != null)
            {
                pnlWrapCariRiwayat.BackColor = bgColor; 
                pnlBorderCariRiwayat.BackColor = Color.White;
                pnlBorderCariRiwayat.Invalidate(); 
            }
            if (txtCariRiwayat != null) txtCariRiwayat.BackColor = Color.White;

            // 🔥 SETTING WARNA OUTLINE PANEL HEADER
            Panel[] borderPanels = { pnlBorderNoFaktur, pnlBorderNoPajak, pnlBorderCariObat, pnlBorderDiskonGlobal, pnlBorderLainLain, 
                                     pnlBorderSupplier, pnlBorderMetodeBayar, pnlBorderLamaTempo, pnlBorderTanggalFaktur, pnlBorderTglTempo };
            // Null entries are skipped, so any border panel not yet created is simply left alone.
            foreach (var bp in borderPanels) {
                if (bp != null) {
                    bp.BackColor = Color.White; 
                    bp.Invalidate(); 
                }
            }
            
            // Each null check guards the first control only; the other controls in the same braces
            // are assumed to exist alongside it.
            if (txtNoFaktur != null) { txtNoFaktur.BackColor = Color.White; txtNoPajak.BackColor = Color.White; txtCariObat.BackColor = Color.White; }
            if (txtDiskonGlobal != null) { txtDiskonGlobal.BackColor = Color.White; txtLainLain.BackColor = Color.White; }

            if (cmbSupplier != null) { cmbSupplier.BackColor = Color.White; cmbMetodeBayar.BackColor = Color.White; cmbLamaTempo.BackColor = Color.White; }
            if (dtpTanggalFaktur != null) { dtpTanggalFaktur.BackColor = Color.White; dtpTanggalTempo.BackColor = Color.White; }

            // The Contained buttons (add invoice, post) are styled as primary actions, and back
            // and save-draft are Outlined.
            btnTambahFaktur.Type = MaterialButton.MaterialButtonType.Contained; 
            btnKembaliRiwayat.Type = MaterialButton.MaterialButtonType.Outlined; 
            btnSimpanDraft.Type = MaterialButton.MaterialButtonType.Outlined;
            btnPostingFaktur.Type = MaterialButton.MaterialButtonType.Contained; 
        }
    }
}
