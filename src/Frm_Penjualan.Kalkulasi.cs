/*
 * Runs the pricing side of the sales form: picking a customer, adding scanned items to the cart
 * grid, recomputing each row and the order totals, and reloading a saved invoice into the cart to
 * show its receipt. Items enter through CariDanMasukkanBarang, which may first ask for prices when
 * the stored retail price is zero, then adds or bumps a row and calls KalkulasiBarisHargaSistem
 * and HitungTotal. Row figures are held in the grid as formatted text, so every reader parses them
 * back through CleanToDouble. DgvCart_CellValueChanged recomputes a row when a price-related cell
 * changes, with sedangKalkulasiBaris blocking re-entry from the row's own write-backs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using System.Globalization;
using Npgsql;
using System.Data;
using MaterialSkin.Controls;
using GalsaNo.Helpers;
using DataTable = System.Data.DataTable;

namespace GalsaNo
{
    public partial class Frm_Penjualan : MaterialForm
    {
        /// <summary>
        /// Shows a modal customer picker and, on confirmation, copies the chosen row's ID, name and
        /// member flag into form state and labels txtMember with the result. Cancelling leaves the
        /// current customer unchanged; either way focus returns to the barcode box.
        /// </summary>
        private void PopUpCariPelanggan()
        {
            Form fCari = new Form()
            {
                Width = (int)(this.Width * 0.85),
                Height = (int)(this.Height * 0.85),
                Text = "🔍 Pilihlah Pelanggan / Member",
                StartPosition = FormStartPosition.CenterScreen,
                BackColor = Color.White,
                FormBorderStyle = FormBorderStyle.Sizable,
                MinimizeBox = false,
                MaximizeBox = true
            };

            TableLayoutPanel tlpTop = new TableLayoutPanel()
            {
                Dock = DockStyle.Top,
                Height = 60,
                ColumnCount = 2,
                RowCount = 1,
                BackColor = Color.FromArgb(243, 244, 246),
                Padding = new Padding(20, 12, 20, 12)
            };
            // The label column is fixed at 160 pixels and the search box takes the remaining
            // width.
            tlpTop.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            tlpTop.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));

            Label lblSearch = new Label()
            {
                Text = "CARI PELANGGAN",
                Font = new Font("Segoe UI", 9.5F, FontStyle.Bold),
                ForeColor = Color.FromArgb(31, 41, 55),
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleLeft
            };

            TextBox txtSearch = new TextBox()
            {
                Font = new Font("Segoe UI", 11F),
                BorderStyle = BorderStyle.FixedSingle,
                Dock = DockStyle.Fill
            };

            tlpTop.Controls.Add(lblSearch, 0, 0);
            tlpTop.Controls.Add(txtSearch, 1, 0);

            Panel pnlDgv = new Panel()
            {
                Dock = DockStyle.Fill,
                Padding = new Padding(20, 10, 20, 20)
            };

            DataGridView dgv = new DataGridView()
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

            dgv.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56);
            dgv.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgv.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 9.5F, FontStyle.Bold);
            dgv.ColumnHeadersHeight = 38;
            dgv.RowTemplate.Height = 32;
            dgv.DefaultCellStyle.Font = new Font("Segoe UI", 9.5F);
            dgv.DefaultCellStyle.BackColor = Color.White;
            dgv.DefaultCellStyle.SelectionBackColor = Color.FromArgb(220, 235, 252);
            dgv.DefaultCellStyle.SelectionForeColor = Color.Black;
            dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(240, 244, 250);
            dgv.AlternatingRowsDefaultCellStyle.Font = new Font("Segoe UI", 9.5F);

            pnlDgv.Controls.Add(dgv);
            // The grid panel is added before the top strip because WinForms docks the last-added
            // control first, so the strip claims the top edge and the Fill panel takes what is
            // left.
            fCari.Controls.Add(pnlDgv);
            fCari.Controls.Add(tlpTop);

            // Set before TextChanged is wired, so it does not start the debounce timer; the first
            // load comes from the Load handler instead.
            txtSearch.Text = "";

            // Fills the grid with at most 50 active customers whose fields contain the keyword
            // anywhere, case-insensitively, through ILIKE with % on both sides. An empty keyword
            // becomes "%%", which matches any row with a non-null value in one of the searched
            // columns. Any error leaves the grid as it was.
            Action<string> loadData = (k) =>
            {
                try
                {
                    // Credit limit and birth date are searched as text; the date is matched in
                    // day-month-year form with dashes, which differs from the "dd MMM yyyy" form
                    // the grid displays.
                    string query = @"SELECT CustomerID, Kode_Pelanggan, Nama_Pelanggan, No_Telepon, Alamat, 
                                   COALESCE(Credit_Limit, 0) AS Credit_Limit, No_KTP, Tanggal_Lahir, Is_Member 
                            FROM Customers 
                            WHERE (Kode_Pelanggan ILIKE @k 
                               OR Nama_Pelanggan ILIKE @k 
                               OR No_Telepon ILIKE @k 
                               OR Alamat ILIKE @k 
                               OR No_KTP ILIKE @k 
                               OR CAST(Credit_Limit AS TEXT) ILIKE @k 
                               OR TO_CHAR(Tanggal_Lahir, 'DD-MM-YYYY') ILIKE @k) 
                            AND Is_Active = 1 LIMIT 50";

                    // Headers and widths are set after every load because binding a new table can
                    // regenerate the columns; CustomerID and Is_Member stay hidden but are still
                    // read when the dialog closes.
                    dgv.DataSource = DatabaseHelper.ExecuteQuery(query, new NpgsqlParameter("@k", "%" + k + "%"));
                    if (dgv.Columns.Contains("CustomerID")) dgv.Columns["CustomerID"].Visible = false;
                    if (dgv.Columns.Contains("Is_Member")) dgv.Columns["Is_Member"].Visible = false;

                    if (dgv.Columns.Contains("Kode_Pelanggan"))
                    {
                        dgv.Columns["Kode_Pelanggan"].HeaderText = "KODE PELANGGAN";
                        dgv.Columns["Kode_Pelanggan"].Width = 120;
                    }
                    if (dgv.Columns.Contains("Nama_Pelanggan"))
                    {
                        dgv.Columns["Nama_Pelanggan"].HeaderText = "NAMA";
                        dgv.Columns["Nama_Pelanggan"].FillWeight = 130;
                    }
                    if (dgv.Columns.Contains("No_Telepon"))
                    {
                        dgv.Columns["No_Telepon"].HeaderText = "NOMOR HP";
                        dgv.Columns["No_Telepon"].Width = 110;
                    }
                    if (dgv.Columns.Contains("Alamat"))
                    {
                        dgv.Columns["Alamat"].HeaderText = "ALAMAT";
                        dgv.Columns["Alamat"].FillWeight = 150;
                    }
                    if (dgv.Columns.Contains("Credit_Limit"))
                    {
                        dgv.Columns["Credit_Limit"].HeaderText = "BATAS KREDIT";
                        dgv.Columns["Credit_Limit"].Width = 110;
                        // "N0" shows the limit as a whole number with group separators.
                        dgv.Columns["Credit_Limit"].DefaultCellStyle.Format = "N0";
                        dgv.Columns["Credit_Limit"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                    if (dgv.Columns.Contains("No_KTP"))
                    {
                        dgv.Columns["No_KTP"].HeaderText = "NIK";
                        dgv.Columns["No_KTP"].Width = 130;
                    }
                    if (dgv.Columns.Contains("Tanggal_Lahir"))
                    {
                        dgv.Columns["Tanggal_Lahir"].HeaderText = "TANGGAL LAHIR";
                        dgv.Columns["Tanggal_Lahir"].Width = 110;
                        dgv.Columns["Tanggal_Lahir"].DefaultCellStyle.Format = "dd MMM yyyy";
                        dgv.Columns["Tanggal_Lahir"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    }
                }
                catch { }
            };

            // Each keystroke restarts the 300 ms timer and the tick stops it before querying, so a
            // burst of typing triggers a single query about 300 ms after the last key.
            Timer tmr = new Timer() { Interval = 300 };
            tmr.Tick += (s, ev) =>
            {
                tmr.Stop();
                loadData(txtSearch.Text);
            };
            txtSearch.TextChanged += (s, ev) =>
            {
                tmr.Stop();
                tmr.Start();
            };

            // Enter confirms only when a row is selected; marking it handled keeps the grid from
            // also moving the selection down a row before the dialog closes.
            dgv.KeyDown += (s, ev) =>
            {
                if (ev.KeyCode == Keys.Return && dgv.SelectedRows.Count > 0)
                {
                    ev.Handled = true;
                    fCari.DialogResult = DialogResult.OK;
                    fCari.Close();
                }
            };

            dgv.DoubleClick += (s, ev) =>
            {
                if (dgv.SelectedRows.Count > 0)
                {
                    fCari.DialogResult = DialogResult.OK;
                    fCari.Close();
                }
            };

            // The Down arrow hands focus from the search box to the grid so a customer can be
            // picked with the keyboard alone.
            txtSearch.KeyDown += (s, ev) =>
            {
                if (ev.KeyCode == Keys.Down)
                {
                    dgv.Focus();
                }
            };

            // The unfiltered first load runs on Load, so the grid is already filled before
            // anything is typed.
            fCari.Load += (s, ev) =>
            {
                loadData("");
                txtSearch.Focus();
            };

            // OK is only set by Enter or double-click with a selected row, so SelectedRows[0]
            // exists here.
            if (fCari.ShowDialog() == DialogResult.OK)
            {
                currentCustomerID = Convert.ToInt32(dgv.SelectedRows[0].Cells["CustomerID"].Value);
                currentCustomerName = dgv.SelectedRows[0].Cells["Nama_Pelanggan"].Value.ToString();
                isMemberMode = Convert.ToInt32(dgv.SelectedRows[0].Cells["Is_Member"].Value) == 1;
                txtMember.Text = currentCustomerName + (isMemberMode ? " [MEMBER]" : " [BIASA]");
                // An empty trigger recomputes discount, tax and subtotal for every row from its
                // current HARGA_DASAR without re-picking unit prices.
                KalkulasiSemuaBaris("");
            }
            txtBarcode.Focus();
        }

        /// <summary>
        /// Looks up one active item whose barcode or item code equals the keyword exactly, then
        /// adds it to the cart or increments its quantity if it is already there. When nothing
        /// matches, a snackbar appears only if isExactMatch is true; otherwise the call does
        /// nothing.
        /// </summary>
        private void CariDanMasukkanBarang(string keyword, bool isExactMatch)
        {
            DataTable dt = DatabaseHelper.ExecuteQuery("SELECT ItemID, Kode_Barang, Nama_Barang, Kemasan_Beli, Kemasan_Jual, Konversi, Harga_Jual_Ecer, Harga_Jual_Besar, Harga_Jual_Resep FROM Items WHERE (Barcode_SKU = @k OR Kode_Barang = @k) AND Is_Active = 1 LIMIT 1", new NpgsqlParameter("@k", keyword));
            if (dt.Rows.Count > 0)
            {
                DataRow row = dt.Rows[0];
                string id = row["ItemID"].ToString();
                double ecerDb = Convert.ToDouble(row["Harga_Jual_Ecer"]);
                // A NULL bulk or prescription price becomes 0, which the row calculation later
                // reads as no such price.
                double besarDb = row["Harga_Jual_Besar"] != null && row["Harga_Jual_Besar"] != DBNull.Value ? Convert.ToDouble(row["Harga_Jual_Besar"]) : 0;
                double resepDb = row["Harga_Jual_Resep"] != null && row["Harga_Jual_Resep"] != DBNull.Value ? Convert.ToDouble(row["Harga_Jual_Resep"]) : 0;
                string bgBeli = row["Kemasan_Beli"].ToString(), bgJual = row["Kemasan_Jual"].ToString();

                // A zero or negative retail price opens a prompt before the item is added. The
                // button handlers assign ecerDb, besarDb and resepDb through the closure, so
                // whatever they set is what the new cart row uses below.
                if (ecerDb <= 0)
                {
                    Form fCek = new Form() { Width = 450, Height = 350, Text = "⚠\uFE0F Harga Obat Belum Diatur (Rp 0)", StartPosition = FormStartPosition.CenterScreen, FormBorderStyle = FormBorderStyle.FixedDialog, KeyPreview = true };
                    Label lblInfo = new Label() { Text = string.Format("Harga untuk {0} masih Rp 0.\nSilakan masukkan harga jual manual:", row["Nama_Barang"]), Dock = DockStyle.Top, Height = 50, TextAlign = ContentAlignment.MiddleCenter };
                    Label l1 = new Label() { Text = "Harga Ecer (" + bgJual + "):", Left = 30, Top = 70, Width = 150, Font = new Font("Segoe UI", 11F) };
                    TextBox txtEcer = new TextBox() { Left = 190, Top = 70, Width = 200, Font = new Font("Segoe UI", 14F) };
                    Label l2 = new Label() { Text = "Harga Besar (" + bgBeli + "):", Left = 30, Top = 120, Width = 150, Font = new Font("Segoe UI", 11F) };
                    TextBox txtBesar = new TextBox() { Left = 190, Top = 120, Width = 200, Font = new Font("Segoe UI", 14F) };
                    Label l3 = new Label() { Text = "Harga Resep:", Left = 30, Top = 170, Width = 150, Font = new Font("Segoe UI", 11F) };
                    TextBox txtResep = new TextBox() { Left = 190, Top = 170, Width = 200, Font = new Font("Segoe UI", 14F) };

                    // The bulk-price field is hidden when the item has no purchase unit or that
                    // unit equals the sale unit, the same case in which the unit combo later
                    // offers only one choice.
                    if (string.IsNullOrEmpty(bgBeli) || bgBeli == bgJual) { l2.Visible = false; txtBesar.Visible = false; }
                    Button btnFoc = new Button() { Text = "BARANG BONUS (FOC)", Left = 30, Top = 230, Width = 180, Height = 45, BackColor = Color.Orange, ForeColor = Color.White, FlatStyle = FlatStyle.Flat };
                    Button btnSimpan = new Button() { Text = "SIMPAN KE MASTER", Left = 220, Top = 230, Width = 170, Height = 45, BackColor = Color.Green, ForeColor = Color.White, FlatStyle = FlatStyle.Flat };
                    fCek.Controls.AddRange(new Control[] { lblInfo, l1, txtEcer, l2, txtBesar, l3, txtResep, btnFoc, btnSimpan });

                    TextBox[] arrTxt = new TextBox[] { txtEcer, txtBesar, txtResep };
                    // Each box shows a plain number while focused and a grouped one after leaving,
                    // so 12500 turns into "12,500" and back; CleanToDouble reads both because a
                    // separator followed by three digits counts as grouping. Only digits and
                    // control keys are accepted.
                    foreach (var t in arrTxt)
                    {
                        t.GotFocus += (s, ev) => { t.Text = CleanToDouble(t.Text).ToString(); t.SelectAll(); };
                        t.LostFocus += (s, ev) => { t.Text = CleanToDouble(t.Text).ToString("N0", CultureInfo.InvariantCulture); };
                        t.KeyPress += (s, ev) => { if (!char.IsControl(ev.KeyChar) && !char.IsDigit(ev.KeyChar)) ev.Handled = true; };
                        t.Text = "0";
                    }
                    // The retail box stays at "0" while the bulk and prescription boxes start with
                    // the stored prices.
                    txtBesar.Text = FormatUang(besarDb);
                    txtResep.Text = FormatUang(resepDb);

                    // Free of charge: all three prices become 0 and the item is still added to the
                    // cart.
                    btnFoc.Click += (s, ev) => { ecerDb = 0; besarDb = 0; resepDb = 0; fCek.DialogResult = DialogResult.OK; fCek.Close(); };
                    // Saves the entered prices to the item master. If the update throws, the
                    // message is shown but the dialog still closes with OK, so the item is added
                    // at the entered prices for this sale only.
                    btnSimpan.Click += (s, ev) =>
                    {
                        ecerDb = CleanToDouble(txtEcer.Text); besarDb = CleanToDouble(txtBesar.Text); resepDb = CleanToDouble(txtResep.Text);
                        try
                        {
                            DatabaseHelper.ExecuteNonQuery("UPDATE Items SET Harga_Jual_Ecer = " + ecerDb.ToString(CultureInfo.InvariantCulture) + ", Harga_Jual_Besar = " + besarDb.ToString(CultureInfo.InvariantCulture) + ", Harga_Jual_Resep = " + resepDb.ToString(CultureInfo.InvariantCulture) + " WHERE ItemID = " + id);
                        }
                        catch (Exception ex) { MessageBox.Show("Gagal menyimpan harga permanen ke Master Barang: " + ex.Message, "Error Database"); }
                        fCek.DialogResult = DialogResult.OK;
                        fCek.Close();
                    };
                    // Escape closes without OK, and the return below then leaves the cart
                    // untouched.
                    fCek.KeyDown += (s, ev) => { if (ev.KeyCode == Keys.Escape) fCek.Close(); };
                    if (fCek.ShowDialog() != DialogResult.OK) return;
                }

                bool ada = false;
                int targetRowIndex = -1;
                
                // A repeat scan of an item already in the cart adds 1 to its quantity; the row
                // keeps its unit and base price.
                foreach (DataGridViewRow r in dgvCart.Rows)
                {
                    if (r.Cells["ITEMID"].Value.ToString() == id)
                    {
                        r.Cells["QTY"].Value = Convert.ToInt32(r.Cells["QTY"].Value) + 1;
                        ada = true;
                        targetRowIndex = r.Index;
                        break;
                    }
                }
                
                if (!ada)
                {
                    // Values are positional and must follow the grid's column order. The price and
                    // subtotal slots start at the retail price for quantity 1, and the trailing
                    // values carry the sale and purchase units, the conversion and the three
                    // stored prices that later unit changes read back.
                    int idx = dgvCart.Rows.Add(new object[] { id, row["Kode_Barang"], row["Nama_Barang"], "", ecerDb, 1, 0, chkAutoPPN.Checked, 0, ecerDb, "❌", bgJual, bgBeli, row["Konversi"], ecerDb, besarDb, resepDb });
                    // The unit combo offers the sale unit and, when it is different and non-empty,
                    // the purchase unit; it starts on the sale unit.
                    DataGridViewComboBoxCell sCell = (DataGridViewComboBoxCell)dgvCart.Rows[idx].Cells["SATUAN"];
                    sCell.Items.Clear();
                    sCell.Items.Add(bgJual);
                    if (bgBeli != bgJual && !string.IsNullOrEmpty(bgBeli)) sCell.Items.Add(bgBeli);
                    sCell.Value = bgJual;
                    
                    // "BARU" makes the row pick its base price from the selected unit and
                    // prescription mode, which may replace the retail price placed above.
                    KalkulasiBarisHargaSistem(dgvCart.Rows[idx], "BARU");
                    targetRowIndex = idx;
                }
                
                HitungTotal();
                txtBarcode.Clear();
                
                // Queued through BeginInvoke so it runs after the current event handling finishes;
                // it then opens the QTY cell of the added or bumped row for editing.
                this.BeginInvoke(new Action(() => {
                    dgvCart.Focus();
                    dgvCart.CurrentCell = dgvCart.Rows[targetRowIndex].Cells["QTY"];
                    dgvCart.BeginEdit(true);
                }));
            }
            else if (isExactMatch) { new MaterialSnackBar("Barcode tidak ditemukan!", "OK").Show(this); txtBarcode.SelectAll(); }
        }

        /// <summary>
        /// The trigger is passed to every row: "MODE_RESEP" re-picks each row's base price, while
        /// an empty trigger keeps the prices already in the grid.
        /// </summary>
        private void KalkulasiSemuaBaris(string colTrigger = "")
        {
            foreach (DataGridViewRow row in dgvCart.Rows) KalkulasiBarisHargaSistem(row, colTrigger);
            HitungTotal();
        }

        /// <summary>
        /// Only edits that change price inputs recalculate the row; other columns are ignored. Row
        /// index -1 is the header.
        /// </summary>
        // Mono raises CellValueChanged even when a cell gets the value it already holds, so the
        // write-backs of KalkulasiBarisHargaSistem would call it without end.
        private bool sedangKalkulasiBaris;

        private void DgvCart_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && !sedangKalkulasiBaris)
            {
                string cName = dgvCart.Columns[e.ColumnIndex].Name;
                if (cName == "QTY" || cName == "DISKON" || cName == "HARGA_DASAR" || cName == "IS_PPN" || cName == "SATUAN")
                {
                    // The flag is cleared in finally so an exception during the calculation cannot
                    // leave later edits ignored; HitungTotal runs after the guard is lifted.
                    sedangKalkulasiBaris = true;
                    try { KalkulasiBarisHargaSistem(dgvCart.Rows[e.RowIndex], cName); }
                    finally { sedangKalkulasiBaris = false; }
                    HitungTotal();
                }
            }
        }

        /// <summary>
        /// Recomputes one row from its quantity, unit, base price, discount and tax flag, and
        /// writes the formatted base price, tax and subtotal back to the grid. colTrigger decides
        /// whether the base price is re-picked from the stored prices or kept as it stands, so a
        /// hand-typed price survives later quantity or discount edits.
        /// </summary>
        private void KalkulasiBarisHargaSistem(DataGridViewRow r, string colTrigger = "")
        {
            int q = 0; int.TryParse(r.Cells["QTY"].Value?.ToString(), out q);
            // Unparsable, zero or negative quantities become 1 and are written back to the cell.
            if (q <= 0) { q = 1; r.Cells["QTY"].Value = 1; }

            string satName = r.Cells["SATUAN"].Value?.ToString() ?? "";
            string kemBesar = r.Cells["KEM_BESAR"].Value?.ToString() ?? "";

            double hJual = Convert.ToDouble(r.Cells["HRG_ECER"].Value), hBesar = Convert.ToDouble(r.Cells["HRG_BESAR"].Value), hResep = Convert.ToDouble(r.Cells["HRG_RESEP"].Value);
            double currentBasePrice = CleanToDouble(r.Cells["HARGA_DASAR"].Value?.ToString());

            if (colTrigger == "SATUAN" || colTrigger == "MODE_RESEP" || colTrigger == "BARU")
            {
                // The bulk unit counts as selected only when it is named, matches the chosen unit
                // and differs from the small unit; an item whose two units share a name always
                // gets the small-unit prices.
                bool isBesarSelected = (satName == kemBesar && !string.IsNullOrEmpty(kemBesar) && satName != r.Cells["KEM_KECIL"].Value?.ToString());
                if (chkModeResep.Checked)
                {
                    // Resep Mode: gunakan harga resep jika tersedia, fallback ke harga ecer
                    if (isBesarSelected)
                        currentBasePrice = hBesar;
                    else
                        currentBasePrice = (hResep > 0 ? hResep : hJual);
                }
                else
                {
                    if (isBesarSelected) currentBasePrice = hBesar;
                    else currentBasePrice = hJual;
                }
                // A bulk unit with no bulk price yields 0 instead of falling back to the retail
                // price.
                if (isBesarSelected && hBesar <= 0) currentBasePrice = 0;
            }

            double baseSub = currentBasePrice * q;
            double dscInput = CleanToDouble(r.Cells["DISKON"].Value?.ToString());
            // The discount is a money amount per row, capped at price times quantity and written
            // back. Example: 5,000 × 2 = 10,000 with a discount of 12,000 becomes 10,000, leaving
            // a taxable base of 0.
            if (dscInput > baseSub) { dscInput = baseSub; r.Cells["DISKON"].Value = dscInput; }
            double dpp = baseSub - dscInput;

            // Tax is rounded to a whole amount on the after-discount base. Example with
            // currentPPNRate at 11: a base of 14,000 gives 1,540 and a subtotal of 15,540.
            double currentPPN = Convert.ToBoolean(r.Cells["IS_PPN"].Value) ? Math.Round(dpp * (currentPPNRate / 100.0), 0) : 0;

            // These write-backs are formatted strings, so every later read of these cells has to
            // go through CleanToDouble.
            r.Cells["HARGA_DASAR"].Value = FormatUang(currentBasePrice);
            r.Cells["PPN_VAL"].Value = FormatUang(currentPPN);
            double finalSubtotal = dpp + currentPPN;
            r.Cells["SUBTOTAL"].Value = FormatUang(finalSubtotal);
        }

        /// <summary>
        /// Whole-number format with comma grouping whatever the machine culture, so 12500.6 gives
        /// "12,501".
        /// </summary>
        private string FormatUang(double val) => val.ToString("#,##0", CultureInfo.InvariantCulture);

        /// <summary>
        /// Sums the cart rows and fills the total labels. The global discount applies only to the
        /// pre-tax sum; each row's tax is added back unchanged, then tuslah and embalase, then the
        /// optional rounding up.
        /// </summary>
        private void HitungTotal()
        {
            double totalNormalBrutoDariGrid = 0;
            double totalDiskonItemDariGrid = 0;
            double totalDppMurniDariGrid = 0;
            double totalPpnDariGrid = 0;

            foreach (DataGridViewRow r in dgvCart.Rows)
            {
                // Every row needs non-null HARGA_DASAR and SUBTOTAL values here, as written by
                // KalkulasiBarisHargaSistem or by the history loader.
                int q = Convert.ToInt32(r.Cells["QTY"].Value);
                double hBase = CleanToDouble(r.Cells["HARGA_DASAR"].Value.ToString());
                double dsc = CleanToDouble(r.Cells["DISKON"].Value?.ToString());
                double ppn = CleanToDouble(r.Cells["PPN_VAL"].Value?.ToString());
                double sub = CleanToDouble(r.Cells["SUBTOTAL"].Value.ToString());

                totalNormalBrutoDariGrid += (hBase * q);
                totalDiskonItemDariGrid += dsc;
                // A row's pre-tax amount is its subtotal minus its tax, which equals price times
                // quantity minus its discount.
                totalDppMurniDariGrid += (sub - ppn);
                totalPpnDariGrid += ppn;
            }

            lblSubTotal.Text = "Rp " + FormatUang(totalDppMurniDariGrid);
            lblTotalDiskonItem.Text = "- Rp " + FormatUang(totalDiskonItemDariGrid);

            if (lblTotalPPN != null) lblTotalPPN.Text = "Rp " + FormatUang(totalPpnDariGrid);

            double diskonGlobalRp = 0;
            double inputGlobal = CleanToDouble(txtDiskonGlobal.Text);
            
            // A percentage is capped at 100 and a fixed amount at the pre-tax sum, so the total
            // cannot fall below tax plus fees. Example: a pre-tax sum of 100,000 with 10 % gives
            // 10,000 off, while a tax of 11,000 stays as it is.
            if (cmbJenisDiskon.Text == "%")
            {
                if (inputGlobal > 100) inputGlobal = 100;
                diskonGlobalRp = totalDppMurniDariGrid * (inputGlobal / 100.0);
            }
            else
            {
                if (inputGlobal > totalDppMurniDariGrid) inputGlobal = totalDppMurniDariGrid;
                diskonGlobalRp = inputGlobal;
            }

            double totalSetelahDiskonGlobal = totalDppMurniDariGrid - diskonGlobalRp;
            double tuslah = CleanToDouble(txtTuslah.Text);
            double embalase = CleanToDouble(txtEmbalase.Text);

            double totalMurniSebelumBulat = totalSetelahDiskonGlobal + totalPpnDariGrid + tuslah + embalase;

            double totalAkhirBayar = totalMurniSebelumBulat;
            double nominalPembulatan = 0;

            // Rounds up to the next multiple of kelipatanPembulatan and shows the difference.
            // Example: 123,456 with a multiple of 500 becomes 123,500, a rounding of 44; an exact
            // multiple stays unchanged.
            if (chkAutoPembulatan != null && chkAutoPembulatan.Checked && totalMurniSebelumBulat > 0)
            {
                double kelipatan = kelipatanPembulatan;
                totalAkhirBayar = Math.Ceiling(totalMurniSebelumBulat / kelipatan) * kelipatan;
                nominalPembulatan = totalAkhirBayar - totalMurniSebelumBulat;
            }

            if (lblPembulatan != null) lblPembulatan.Text = FormatUang(nominalPembulatan);
            lblTotalBig.Text = "Rp " + FormatUang(totalAkhirBayar);
        }

        /// <summary>
        /// Reloads a saved invoice into the cart and labels and shows its receipt. Totals come from
        /// the stored header rather than from HitungTotal, so the receipt shows the amount that was
        /// charged. Nothing happens if the invoice number is not found.
        /// </summary>
        private void CetakStrukDariHistori(string invNo)
        {
            DataTable dt = DatabaseHelper.ExecuteQuery("SELECT * FROM Transactions WHERE InvoiceNo = @inv", new NpgsqlParameter("@inv", invNo ?? ""));
            if (dt.Rows.Count == 0) return;

            DataRow row = dt.Rows[0];
            // The customer is reported only as "UMUM" for ID 0 or "MEMBER" for any other ID; the
            // customer's name is not reloaded.
            string cust = row["CustomerID"].ToString() == "0" ? "UMUM" : "MEMBER";
            string tgl = Convert.ToDateTime(row["Tanggal"]).ToString("dd-MMM-yyyy HH:mm");
            string model = row["Metode_Bayar"].ToString();
            double grand = Convert.ToDouble(row["Total_Belanja"]);

            invoiceAktif = invNo;
            currentCustomerName = cust;

            bool isResepActive = Convert.ToInt32(row["Is_Resep"]) == 1;
            txtNoResep.Text = row["No_Resep"].ToString();
            txtNamaDokter.Text = row["Nama_Dokter"].ToString();
            txtNamaPasien.Text = row["Nama_Pasien"].ToString();

            chkModeResep.Checked = isResepActive;
            if (isResepActive) { txtNoResep.Visible = true; txtNamaDokter.Visible = true; txtNamaPasien.Visible = true; lblSep1.Visible = true; lblSep2.Visible = true; }

            // For unit, quantity and price, the values entered on screen at sale time are
            // preferred, falling back to the stored per-piece values when the UI column is NULL, 0
            // or "-".
            DataTable dtD = DatabaseHelper.ExecuteQuery(string.Format(@"SELECT d.ItemID, i.Kode_Barang, i.Nama_Barang, 
                    CASE WHEN COALESCE(d.Satuan_UI, '-') = '-' THEN COALESCE(d.Satuan, i.Kemasan_Jual) ELSE d.Satuan_UI END AS Kemasan_Jual, 
                    CASE WHEN COALESCE(d.Qty_UI, 0) = 0 THEN d.Qty_Pcs ELSE d.Qty_UI END AS Qty_Pcs, 
                    CASE WHEN COALESCE(d.Harga_UI, 0) = 0 THEN d.Harga_Satuan_Pcs ELSE d.Harga_UI END AS Harga_Satuan_Pcs, 
                    d.Subtotal, COALESCE(d.Is_PPN, 0) AS Is_PPN, COALESCE(d.PPN_Nominal, 0) AS PPN_Nominal 
                    FROM TransactionDetails d JOIN Items i ON d.ItemID = i.ItemID 
                    WHERE d.TransactionID = {0}", row["TransactionID"]));

            dgvCart.Rows.Clear();
            double totalPpnAgregat = 0, totalSubDescAgregat = 0;

            foreach (DataRow d in dtD.Rows)
            {
                double basePriceUI = Convert.ToDouble(d["Harga_Satuan_Pcs"]), subLineUI = Convert.ToDouble(d["Subtotal"]);
                int q = Convert.ToInt32(d["Qty_Pcs"]);
                double ppnItem = Convert.ToDouble(d["PPN_Nominal"]);
                
                bool isPpnItem = Convert.ToInt32(d["Is_PPN"]) == 1;

                // Hitung balik diskon item agar kalkulasi syncing
                double diskonItemCalc = (basePriceUI * q) + ppnItem - subLineUI;
                // Example: a price of 5,000 × 3 = 15,000 with a tax of 1,540 and a stored subtotal
                // of 15,540 gives back a discount of 1,000. A negative result is clamped to 0.
                if (diskonItemCalc < 0) diskonItemCalc = 0;

                string satUseDb = d["Kemasan_Jual"].ToString();
                // Small and bulk units are both set to the saved unit, the conversion to 1 and all
                // three stored prices to the saved price, so changing the unit or prescription
                // mode on a reloaded row re-picks that same price.
                int idx = dgvCart.Rows.Add(new object[] { d["ItemID"], d["Kode_Barang"], d["Nama_Barang"], "", FormatUang(basePriceUI), q, FormatUang(diskonItemCalc), isPpnItem, FormatUang(ppnItem), FormatUang(subLineUI), "❌", satUseDb, satUseDb, 1, basePriceUI, basePriceUI, basePriceUI });
                
                // The unit combo on a reloaded row holds only the saved unit.
                DataGridViewComboBoxCell sCell = (DataGridViewComboBoxCell)dgvCart.Rows[idx].Cells["SATUAN"];
                sCell.Items.Clear(); sCell.Items.Add(satUseDb); sCell.Value = satUseDb;
                totalPpnAgregat += ppnItem;
                totalSubDescAgregat += (subLineUI - ppnItem);
            }

            lblSubTotal.Text = "Rp " + FormatUang(totalSubDescAgregat);
            txtDiskonGlobal.Text = row["Diskon_Global"].ToString();
            txtTuslah.Text = row["Tuslah"].ToString();
            txtEmbalase.Text = row["Embalase"].ToString();
            lblTotalBig.Text = "Rp " + FormatUang(grand);

            if (lblTotalPPN != null) lblTotalPPN.Text = "Rp " + FormatUang(totalPpnAgregat);
            
            double storedPembulatan = 0;
            // The rounding amount is read only if the column exists and holds a value; otherwise 0
            // is shown.
            if (dt.Columns.Contains("Pembulatan") && row["Pembulatan"] != DBNull.Value) {
                storedPembulatan = Convert.ToDouble(row["Pembulatan"]);
            }
            if (lblPembulatan != null) lblPembulatan.Text = FormatUang(storedPembulatan);

            // The cart and labels are filled before TampilkanStrukVirtual is called, and
            // BatalTransaksi(false) runs only after it returns.
            TampilkanStrukVirtual(grand, 0, model);
            BatalTransaksi(false);
        }

        /// <summary>
        /// The grid reuses its editing control across cells, so the digit filter is removed first
        /// and re-added only for QTY, DISKON and HARGA_DASAR; otherwise handlers would pile up or
        /// carry over into other columns. Editing starts from the plain number, so "12,500" becomes
        /// "12500".
        /// </summary>
        private void DgvCart_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress -= new KeyPressEventHandler(GridQty_KeyPress);
            if (dgvCart.CurrentCell != null && (dgvCart.CurrentCell.ColumnIndex == dgvCart.Columns["QTY"].Index || dgvCart.CurrentCell.ColumnIndex == dgvCart.Columns["DISKON"].Index || dgvCart.CurrentCell.ColumnIndex == dgvCart.Columns["HARGA_DASAR"].Index))
            {
                if (e.Control is TextBox tb) { tb.KeyPress += new KeyPressEventHandler(GridQty_KeyPress); tb.Text = CleanToDouble(tb.Text).ToString(); }
            }
        }

        /// <summary>
        /// Allows only digits and control keys such as Backspace, so no minus sign or decimal
        /// separator can be typed.
        /// </summary>
        private void GridQty_KeyPress(object sender, KeyPressEventArgs e) { if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) e.Handled = true; }

        /// <summary>
        /// Turns formatted money text into a number without using the culture. "Rp" and spaces are
        /// removed; if the last dot or comma is followed by 1, 2 or 4 characters it is read as a
        /// decimal part and dropped, truncated rather than rounded, while 3 digits after it mean
        /// grouping. Examples: "Rp 12.500" gives 12500, "12.500,75" gives 12500 and "1.5" gives 1.
        /// </summary>
        private double CleanToDouble(string teks)
        {
            if (string.IsNullOrWhiteSpace(teks)) return 0;
            string clean = teks.Replace("Rp", "").Replace(" ", "").Trim();
            int lastDot = clean.LastIndexOf('.'), lastComma = clean.LastIndexOf(',');
            int maxIdx = Math.Max(lastDot, lastComma);
            // A separator at index 0 is never read as decimal, so ".5" gives 5.
            if (maxIdx > 0)
            {
                int digitsAfter = clean.Length - 1 - maxIdx;
                if (digitsAfter == 1 || digitsAfter == 2 || digitsAfter == 4) clean = clean.Substring(0, maxIdx);
            }
            clean = clean.Replace(".", "").Replace(",", "");
            // Only digits and '-' are kept; text that still fails to parse yields 0.
            double result; double.TryParse(new string(clean.Where(c => char.IsDigit(c) || c == '-').ToArray()), out result);
            return result;
        }
    }
}
