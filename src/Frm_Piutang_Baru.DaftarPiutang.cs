/*
 * Shows a filterable list of receivables in a custom-painted grid and runs the popups that record
 * payments, change due dates, set the tax invoice number (NSFP), list past payments and print an
 * invoice. LoadGridData queries the Piutang table for the chosen date range and keyword and fills
 * dgvData, whose CellContentClick handler reads the clicked row and opens the matching popup. The
 * Buka* methods store the chosen row's keys in the active* fields, and the matching BtnSimpan*
 * handlers read those fields back when saving. Each successful save closes the popups and calls
 * LoadGridData again so the grid shows the new figures.
 */
#region Namespaces
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using GalsaNo.Helpers;
using MaterialSkin.Controls;
using Npgsql;
using System.Globalization;
#endregion

namespace GalsaNo
{
    public partial class Frm_Piutang_Baru : MaterialForm
    {
        #region Gaya Grid Modern & Simetris Sejajar
        /// <summary>
        /// Builds the dgvData columns and attaches the formatting, painting and click handlers, so
        /// it must run before LoadGridData adds any rows.
        /// </summary>
        private void SetupGridPiutang()
        {
            dgvData.Columns.Clear();
            dgvData.AutoGenerateColumns = false;
            dgvData.AllowUserToAddRows = false; dgvData.ReadOnly = true;
            dgvData.BackgroundColor = Color.White; dgvData.EnableHeadersVisualStyles = false;
            dgvData.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56);
            dgvData.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgvData.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 10.5f, FontStyle.Bold);
            dgvData.ColumnHeadersHeight = 45; dgvData.RowTemplate.Height = 40; dgvData.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvData.RowHeadersVisible = false; dgvData.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            dgvData.DefaultCellStyle.Font = new Font("Segoe UI", 10);
            dgvData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // The ten data columns are added in the same order as the values passed to Rows.Add in
            // LoadGridData, so inserting, removing or reordering one here shifts every later value
            // into the wrong column. The hidden ID, TID and NSFP columns carry keys and values
            // that the click handler reads back.
            dgvData.Columns.Add("PiutangID", "ID"); dgvData.Columns["PiutangID"].Visible = false;
            dgvData.Columns.Add("TransactionID", "TID"); dgvData.Columns["TransactionID"].Visible = false;
            dgvData.Columns.Add("InvoiceNo", "No. Invoice"); dgvData.Columns["InvoiceNo"].Width = 120;
            dgvData.Columns.Add("Pelanggan", "Nama Pelanggan / Instansi"); dgvData.Columns["Pelanggan"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvData.Columns.Add("Tanggal_Hutang", "Tgl Piutang"); dgvData.Columns["Tanggal_Hutang"].Width = 90;
            dgvData.Columns.Add("Jatuh_Tempo", "Jatuh Tempo"); dgvData.Columns["Jatuh_Tempo"].Width = 90;
            dgvData.Columns.Add("Total_Piutang", "Total"); dgvData.Columns["Total_Piutang"].Width = 110;
            dgvData.Columns.Add("Sisa_Piutang", "Sisa"); dgvData.Columns["Sisa_Piutang"].Width = 110;
            dgvData.Columns.Add("Status", "Status"); dgvData.Columns["Status"].Width = 100;
            dgvData.Columns["Status"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvData.Columns.Add("NSFP", "NSFP"); dgvData.Columns["NSFP"].Visible = false;

            // The five action columns come after the data columns, so CETAK is the last column,
            // and the header painter draws no divider line on its right edge.
            DataGridViewButtonColumn btnBayar = new DataGridViewButtonColumn { Name = "BAYAR", HeaderText = "Bayar", Width = 60 };
            dgvData.Columns.Add(btnBayar);
            DataGridViewButtonColumn btnHistori = new DataGridViewButtonColumn { Name = "HISTORI", HeaderText = "Riwayat", Width = 65 };
            dgvData.Columns.Add(btnHistori);
            DataGridViewButtonColumn btnNSFP = new DataGridViewButtonColumn { Name = "NSFP_BTN", HeaderText = "eFaktur", Width = 65 };
            dgvData.Columns.Add(btnNSFP);
            DataGridViewButtonColumn btnRevisi = new DataGridViewButtonColumn { Name = "REVISI", HeaderText = "Tempo", Width = 65 };
            dgvData.Columns.Add(btnRevisi);
            DataGridViewButtonColumn btnCetakInv = new DataGridViewButtonColumn { Name = "CETAK", HeaderText = "Invoice", Width = 65 };
            dgvData.Columns.Add(btnCetakInv);

            dgvData.CellFormatting += (s, e) =>
            {
                // Only the two date columns are reformatted, and only the displayed text changes,
                // so the cell keeps its original value, which the REVISI click later reads with
                // Convert.ToDateTime.
                if (e.RowIndex >= 0 && (dgvData.Columns[e.ColumnIndex].Name == "Tanggal_Hutang" || dgvData.Columns[e.ColumnIndex].Name == "Jatuh_Tempo"))
                {
                    if (e.Value != null && DateTime.TryParse(e.Value.ToString(), out DateTime tgl)) { e.Value = tgl.ToString("dd-MMM-yy"); e.FormattingApplied = true; }
                }
            };

            dgvData.CellPainting += (s, e) =>
            {
                // Row index -1 is the header row: the default header is painted first, then a
                // semi-transparent white vertical divider is drawn on the right edge of each
                // column except the last, inset 5 pixels at the top and bottom.
                if (e.RowIndex == -1 && e.ColumnIndex >= 0)
                {
                    e.PaintBackground(e.CellBounds, true);
                    e.PaintContent(e.CellBounds);
                    if (e.ColumnIndex < dgvData.Columns.Count - 1)
                    {
                        using (Pen p = new Pen(Color.FromArgb(60, 255, 255, 255), 1)) { e.Graphics.DrawLine(p, e.CellBounds.Right - 1, e.CellBounds.Top + 5, e.CellBounds.Right - 1, e.CellBounds.Bottom - 5); }
                    }
                    e.Handled = true; return;
                }
                if (e.RowIndex >= 0)
                {
                    // Money cells are drawn by hand: "Rp" sits at the left edge and the amount is
                    // right-aligned with N0 grouping in the current culture, so 1500000 appears as
                    // 1,500,000 or 1.500.000 depending on the machine. A null value is shown as 0.
                    if (dgvData.Columns[e.ColumnIndex].Name == "Total_Piutang" || dgvData.Columns[e.ColumnIndex].Name == "Sisa_Piutang")
                    {
                        e.PaintBackground(e.CellBounds, true);
                        string v = e.Value != null ? Convert.ToDouble(e.Value).ToString("N0") : "0";
                        TextRenderer.DrawText(e.Graphics, "Rp", e.CellStyle.Font, new Rectangle(e.CellBounds.X + 5, e.CellBounds.Y, 30, e.CellBounds.Height), e.CellStyle.ForeColor, TextFormatFlags.VerticalCenter);
                        TextRenderer.DrawText(e.Graphics, v, e.CellStyle.Font, new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 5, e.CellBounds.Height), e.CellStyle.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                        e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                        e.Handled = true;
                    }
                    else if (dgvData.Columns[e.ColumnIndex].Name == "Status")
                    {
                        e.PaintBackground(e.CellBounds, true);
                        string st = e.Value?.ToString() ?? "";
                        // Only the exact text LUNAS gets the green badge, and any other status,
                        // including empty, is drawn red. The badge is inset 5 pixels at the sides
                        // and 8 pixels at the top and bottom of the cell.
                        Color stCol = st == "LUNAS" ? Color.FromArgb(46, 204, 113) : Color.FromArgb(231, 76, 60);
                        Rectangle rLab = new Rectangle(e.CellBounds.X + 5, e.CellBounds.Y + 8, e.CellBounds.Width - 10, e.CellBounds.Height - 16);
                        using (SolidBrush br = new SolidBrush(stCol)) { e.Graphics.FillRectangle(br, rLab); }
                        TextRenderer.DrawText(e.Graphics, st, new Font("Segoe UI", 8, FontStyle.Bold), rLab, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                        e.Handled = true;
                    }
                    else if (e.ColumnIndex == dgvData.Columns["BAYAR"].Index || e.ColumnIndex == dgvData.Columns["HISTORI"].Index || e.ColumnIndex == dgvData.Columns["NSFP_BTN"].Index || e.ColumnIndex == dgvData.Columns["REVISI"].Index || e.ColumnIndex == dgvData.Columns["CETAK"].Index)
                    {
                        // The action cells are drawn as rounded, coloured buttons with an icon
                        // glyph instead of the default button look, but the columns stay
                        // DataGridViewButtonColumn, which is what the click handler checks by
                        // index.
                        e.PaintBackground(e.CellBounds, true);
                        Rectangle buttonRect = new Rectangle(e.CellBounds.X + 4, e.CellBounds.Y + 6, e.CellBounds.Width - 8, e.CellBounds.Height - 12);
                        Color btnColor = Color.Gray; string iconTxt = "";
                        if (e.ColumnIndex == dgvData.Columns["BAYAR"].Index) { btnColor = Color.FromArgb(243, 156, 18); iconTxt = "💸"; }
                        else if (e.ColumnIndex == dgvData.Columns["HISTORI"].Index) { btnColor = Color.FromArgb(155, 89, 182); iconTxt = "📖"; }
                        else if (e.ColumnIndex == dgvData.Columns["NSFP_BTN"].Index) { btnColor = Color.FromArgb(39, 174, 96); iconTxt = "🔖"; }
                        else if (e.ColumnIndex == dgvData.Columns["REVISI"].Index) { btnColor = Color.FromArgb(230, 126, 34); iconTxt = "📅"; }
                        else if (e.ColumnIndex == dgvData.Columns["CETAK"].Index) { btnColor = Color.FromArgb(52, 152, 219); iconTxt = "🖨\uFE0F"; }

                        using (GraphicsPath path = new GraphicsPath())
                        {
                            // Each AddArc uses a 6 by 6 bounding box, so each corner is a quarter
                            // circle with a radius of 3 pixels. The four arcs, going clockwise
                            // from the top-left, join into the closed outline that FillPath fills.
                            int rad = 6; path.AddArc(buttonRect.X, buttonRect.Y, rad, rad, 180, 90); path.AddArc(buttonRect.Right - rad, buttonRect.Y, rad, rad, 270, 90);
                            path.AddArc(buttonRect.Right - rad, buttonRect.Bottom - rad, rad, rad, 0, 90); path.AddArc(buttonRect.X, buttonRect.Bottom - rad, rad, rad, 90, 90);
                            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                            using (SolidBrush br = new SolidBrush(btnColor)) { e.Graphics.FillPath(br, path); }
                        }
                        TextRenderer.DrawText(e.Graphics, iconTxt, new Font("Segoe UI Emoji", 9.5f), buttonRect, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                        e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                        e.Handled = true;
                    }
                }
            };
            dgvData.CellContentClick += (s, e) =>
            {
                // Clicks on the header row are ignored. For any other cell, the row's key values
                // are read before the clicked column is checked, so InvoiceNo and Pelanggan must
                // not be null in a loaded row.
                if (e.RowIndex < 0) return;
                long pid = Convert.ToInt64(dgvData.Rows[e.RowIndex].Cells["PiutangID"].Value);
                long tid = Convert.ToInt64(dgvData.Rows[e.RowIndex].Cells["TransactionID"].Value);
                string inv = dgvData.Rows[e.RowIndex].Cells["InvoiceNo"].Value.ToString();
                string pel = dgvData.Rows[e.RowIndex].Cells["Pelanggan"].Value.ToString();
                double sisa = Convert.ToDouble(dgvData.Rows[e.RowIndex].Cells["Sisa_Piutang"].Value);

                if (e.ColumnIndex == dgvData.Columns["BAYAR"].Index)
                {
                    // A row with nothing left to pay, meaning Sisa is 0 or less, only shows a
                    // notice, and the payment popup never opens.
                    if (sisa <= 0) { MessageBox.Show("Piutang ini sudah LUNAS!", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information); return; }
                    BukaPopupBayar(pid, inv, pel, sisa);
                }
                else if (e.ColumnIndex == dgvData.Columns["HISTORI"].Index) { BukaPopupRiwayat(pid, inv, pel); }
                else if (e.ColumnIndex == dgvData.Columns["NSFP_BTN"].Index) { string nsfpVal = dgvData.Rows[e.RowIndex].Cells["NSFP"].Value?.ToString() ?? ""; BukaPopupNSFP(tid, nsfpVal); }
                else if (e.ColumnIndex == dgvData.Columns["REVISI"].Index) { DateTime tempoDate = Convert.ToDateTime(dgvData.Rows[e.RowIndex].Cells["Jatuh_Tempo"].Value); BukaPopupRevisi(pid, tempoDate); }
                else if (e.ColumnIndex == dgvData.Columns["CETAK"].Index) { CetakInvoiceTagihan(pid, inv); }
            };
        }
        #endregion

        #region Controller Filter
        /// <summary>
        /// Runs a parameterised SELECT on a new connection and returns all rows as a DataTable. The
        /// connection and command are disposed when the method returns, so the table is the only
        /// thing that outlives the call.
        /// </summary>
        private DataTable QueryWithParams(string sql, params NpgsqlParameter[] prms)
        {
            using (NpgsqlConnection conn = DatabaseHelper.CreateConnection())
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, conn))
            {
                cmd.Parameters.AddRange(prms);
                DataTable dt = new DataTable();
                using (NpgsqlDataAdapter da = new NpgsqlDataAdapter(cmd)) { da.Fill(dt); }
                return dt;
            }
        }

        /// <summary>
        /// Runs a parameterised statement that returns no rows on its own connection, with no
        /// transaction, so each call commits by itself.
        /// </summary>
        private void ExecuteWithParams(string sql, params NpgsqlParameter[] prms)
        {
            using (NpgsqlConnection conn = DatabaseHelper.CreateConnection())
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, conn))
            {
                cmd.Parameters.AddRange(prms);
                cmd.ExecuteNonQuery();
            }
        }

        private void LoadGridData()
        {
            // The picker dates are sent as yyyy-MM-dd text, and the SQL casts them back to DATE.
            string tglDari = dtpAwal.Value.ToString("yyyy-MM-dd");
            string tglKe = dtpAkhir.Value.ToString("yyyy-MM-dd");
            string keyword = txtCari.Text.Trim();
            // The search box's placeholder text counts as an empty search, so showing the hint
            // does not filter the list.
            if (keyword == "🔍 Cari Invoice / Pelanggan...") keyword = "";

            // LEFT JOINs keep receivables that have no customer, which are shown as UMUM, or no
            // transaction, whose NSFP comes back null. Casting Tanggal_Hutang to DATE makes
            // BETWEEN include rows from any time on the end date.
            string sql = @"SELECT p.PiutangID, p.TransactionID, p.InvoiceNo, COALESCE(c.Nama_Pelanggan, 'UMUM') as Pelanggan, 
                            p.Tanggal_Hutang, p.Jatuh_Tempo, p.Total_Piutang, p.Sisa_Piutang, p.Status, t.NSFP 
                            FROM Piutang p LEFT JOIN Customers c ON p.CustomerID = c.CustomerID LEFT JOIN Transactions t ON p.TransactionID = t.TransactionID
                            WHERE p.Tanggal_Hutang::DATE BETWEEN CAST(@dari AS DATE) AND CAST(@ke AS DATE)";

            // ILIKE matches without regard to case, and the keyword is wrapped in % in the
            // parameter, so "abc" matches any invoice number or customer name that contains it.
            // When there is no keyword, @kw is still passed but the SQL does not use it.
            if (!string.IsNullOrEmpty(keyword)) sql += " AND (p.InvoiceNo ILIKE @kw OR c.Nama_Pelanggan ILIKE @kw)";
            // Ordering by Status puts BELUM LUNAS rows before LUNAS ones, because B sorts before
            // L, and within each status the rows are ordered by the earliest due date.
            sql += " ORDER BY p.Status ASC, p.Jatuh_Tempo ASC";

            try
            {
                DataTable dt = QueryWithParams(sql, new NpgsqlParameter("@dari", tglDari), new NpgsqlParameter("@ke", tglKe), new NpgsqlParameter("@kw", "%" + keyword + "%"));
                // The rows are cleared only after the query succeeds, so if the query throws, the
                // empty catch leaves the previous rows on screen and shows no message.
                dgvData.Rows.Clear();
                foreach (DataRow r in dt.Rows)
                {
                    dgvData.Rows.Add(r["PiutangID"], r["TransactionID"], r["InvoiceNo"], r["Pelanggan"], r["Tanggal_Hutang"], r["Jatuh_Tempo"], r["Total_Piutang"], r["Sisa_Piutang"], r["Status"], r["NSFP"]);
                }
            }
            catch { }
        }

        /// <summary>
        /// Keeps only digits and dots and parses the result with the invariant culture, where a dot
        /// is the decimal point. For example, "Rp 1,250" becomes "1250", which parses as 1250.
        /// Blank input, or input with no digits or dots, returns 0.
        /// </summary>
        private double CleanToDouble(string teks) { if (string.IsNullOrWhiteSpace(teks)) return 0; string sanitized = new string(teks.Where(c => char.IsDigit(c) || c == '.').ToArray()); return !string.IsNullOrEmpty(sanitized) ? Convert.ToDouble(sanitized, CultureInfo.InvariantCulture) : 0; }
        #endregion

        #region Modul Gerbang Logika Popup Modern
        /// <summary>
        /// Stores the receivable ID for BtnSimpanRevisi, preloads the current due date, centres the
        /// panel on the form and disables pnlBukuBesar while the panel is open.
        /// </summary>
        private void BukaPopupRevisi(long pid, DateTime curTempo) { activePiutangID = pid; dtpRevisiTempo.Value = curTempo; pnlPopupRevisi.Left = (this.Width - pnlPopupRevisi.Width) / 2; pnlPopupRevisi.Top = (this.Height - pnlPopupRevisi.Height) / 2; pnlBukuBesar.Enabled = false; pnlPopupRevisi.Visible = true; pnlPopupRevisi.BringToFront(); }
        private void BtnSimpanRevisi_Click(object sender, EventArgs e)
        {
            // The new due date is saved as a date only, with no time part. The grid is reloaded
            // after the popups close so the row shows the new date and takes its new place in the
            // ordering.
            try { ExecuteWithParams("UPDATE Piutang SET Jatuh_Tempo = CAST(@tempo AS DATE) WHERE PiutangID = @pid", new NpgsqlParameter("@tempo", dtpRevisiTempo.Value.ToString("yyyy-MM-dd")), new NpgsqlParameter("@pid", activePiutangID)); new MaterialSnackBar("Jatuh Tempo Berhasil Direvisi!", "OK").Show(this); TutupSemuaPopup(); LoadGridData(); } catch (Exception ex) { MessageBox.Show("Gagal Revisi: " + ex.Message); }
        }

        /// <summary>
        /// Works on the transaction, not the receivable: activeTransactionID is what
        /// BtnSimpanNSFP_Click updates.
        /// </summary>
        private void BukaPopupNSFP(long tid, string curNSFP) { activeTransactionID = tid; txtNSFP.Text = curNSFP; pnlPopupNSFP.Left = (this.Width - pnlPopupNSFP.Width) / 2; pnlPopupNSFP.Top = (this.Height - pnlPopupNSFP.Height) / 2; pnlBukuBesar.Enabled = false; pnlPopupNSFP.Visible = true; pnlPopupNSFP.BringToFront(); }
        private void BtnSimpanNSFP_Click(object sender, EventArgs e)
        {
            // The trimmed text is saved as it is, so an empty box replaces any existing NSFP with
            // an empty string.
            try { ExecuteWithParams("UPDATE Transactions SET NSFP = @nsfp WHERE TransactionID = @tid", new NpgsqlParameter("@nsfp", txtNSFP.Text.Trim()), new NpgsqlParameter("@tid", activeTransactionID)); new MaterialSnackBar("Nomor Faktur Pajak Disimpan!", "OK").Show(this); TutupSemuaPopup(); LoadGridData(); } catch (Exception ex) { MessageBox.Show("Gagal Simpan NSFP: " + ex.Message); }
        }

        /// <summary>
        /// Captures the receivable's ID, invoice number and remaining balance in the active*
        /// fields, which BtnSimpanBayar_Click relies on for its checks and writes.
        /// </summary>
        private void BukaPopupBayar(long id, string inv, string pel, double sisa)
        {
            activePiutangID = id; activeInvoice = inv; activeSisaPiutang = sisa; lblValInvInfo.Text = inv + " | " + pel;
            // The amount box starts at the full balance, formatted with invariant N0. For example,
            // 1500000 is shown as "1,500,000", which the save handler turns back into 1500000
            // because CleanToDouble drops the commas.
            lblValSisaPiutang.Text = "Rp " + sisa.ToString("N0", CultureInfo.InvariantCulture); txtNominalBayar.Text = sisa.ToString("N0", CultureInfo.InvariantCulture);
            txtKeterangan.Text = "Pembayaran Piutang Inv " + inv; pnlPopupBayar.Left = (this.Width - pnlPopupBayar.Width) / 2; pnlPopupBayar.Top = (this.Height - pnlPopupBayar.Height) / 2; pnlBukuBesar.Enabled = false; pnlPopupBayar.Visible = true; pnlPopupBayar.BringToFront(); txtNominalBayar.Focus();
        }

        private void BtnSimpanBayar_Click(object sender, EventArgs e)
        {
            // Dots and commas are treated as thousand separators, so only digits are kept before
            // parsing.
            double nominalBayar = CleanToDouble(txtNominalBayar.Text.Replace(".", ""));
            // The checks run in this order and stop at the first failure: a positive amount, no
            // more than the balance captured when the popup opened, then a cash account chosen.
            if (nominalBayar <= 0) { MessageBox.Show("Nominal pembayaran harus lebih dari 0!", "Peringatan", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }
            if (nominalBayar > activeSisaPiutang) { MessageBox.Show("Nominal bayar tidak boleh melebihi sisa piutang!", "Peringatan", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }
            if (cmbAkunKas.SelectedIndex == -1) { MessageBox.Show("Silakan pilih akun kas tujuan!", "Peringatan", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }

            string selectedAccountStr = cmbAkunKas.SelectedItem.ToString();
            // The account code is the text between the leading "[" and the first "]", so an item
            // such as "[KAS01] Kas Besar" gives "KAS01". An item without "]" gives an empty code.
            string kodeKasTujuan = selectedAccountStr.Contains("]") ? selectedAccountStr.Substring(1, selectedAccountStr.IndexOf(']') - 1) : "";
            string kodeAkunPiutangDefault = "1103";
            // The receivable account code is taken from the PIUTANG_USAHA row in Setting_Akun. If
            // there is no row, the value is null, or the lookup throws, the hard-coded default is
            // kept.
            try { DataTable dtSet = DatabaseHelper.ExecuteQuery("SELECT Kode_Akun FROM Setting_Akun WHERE Jenis_Transaksi = 'PIUTANG_USAHA' LIMIT 1", null); if (dtSet.Rows.Count > 0 && dtSet.Rows[0][0] != DBNull.Value) { kodeAkunPiutangDefault = dtSet.Rows[0][0].ToString(); } } catch { }

            // The voucher number is the prefix followed by the time to the second. The same number
            // is written to the payment detail, the cash book and both ledger rows, which links
            // all of them to this payment.
            string noBukti = "BPP-" + DateTime.Now.ToString("yyMMddHHmmss");
            // Every write below uses this one transaction, so the payment record, the balance
            // change, the cash entry, the ledger lines and the account balances are all saved
            // together or not at all.
            using (NpgsqlConnection conn = DatabaseHelper.CreateConnection()) { using (NpgsqlTransaction tr = conn.BeginTransaction()) {
                try {
                    using (NpgsqlCommand cmdPay = new NpgsqlCommand("INSERT INTO PiutangPaymentDetails (PiutangID, No_Bukti, Nominal, Kode_Akun, Keterangan, UserID) VALUES (@pid, @no, @nom, @akun, @ket, 1)", conn, tr)) { cmdPay.Parameters.AddWithValue("@pid", activePiutangID); cmdPay.Parameters.AddWithValue("@no", noBukti); cmdPay.Parameters.AddWithValue("@nom", nominalBayar); cmdPay.Parameters.AddWithValue("@akun", kodeKasTujuan); cmdPay.Parameters.AddWithValue("@ket", txtKeterangan.Text.Trim()); cmdPay.ExecuteNonQuery(); }
                    // The status is worked out from the balance seen when the popup opened. For
                    // example, a balance of 500000 paid with 500000 leaves 0 and becomes LUNAS,
                    // while a payment of 200000 leaves 300000 and stays BELUM LUNAS.
                    string newStatus = (activeSisaPiutang - nominalBayar) <= 0 ? "LUNAS" : "BELUM LUNAS";
                    // Terbayar and Sisa_Piutang are changed by relative arithmetic in SQL, adding
                    // to and subtracting from the stored values, rather than being set to values
                    // worked out on the client.
                    using (NpgsqlCommand cmdUpdate = new NpgsqlCommand("UPDATE Piutang SET Terbayar = Terbayar + @b, Sisa_Piutang = Sisa_Piutang - @b, Status = @st WHERE PiutangID = @pid", conn, tr)) { cmdUpdate.Parameters.AddWithValue("@b", nominalBayar); cmdUpdate.Parameters.AddWithValue("@st", newStatus); cmdUpdate.Parameters.AddWithValue("@pid", activePiutangID); cmdUpdate.ExecuteNonQuery(); }
                    using (NpgsqlCommand cmdKas = new NpgsqlCommand("INSERT INTO CashBook (NomorBukti, Tanggal, Tipe, Nominal, Keterangan, Kategori, UserID, Kode_Akun_Kas, Kode_Akun_Lawan) VALUES (@no, CURRENT_TIMESTAMP, 'IN', @nom, @ket, 'PELUNASAN PIUTANG', 1, @kas, @lawan)", conn, tr)) { cmdKas.Parameters.AddWithValue("@no", noBukti); cmdKas.Parameters.AddWithValue("@nom", nominalBayar); cmdKas.Parameters.AddWithValue("@ket", txtKeterangan.Text.Trim()); cmdKas.Parameters.AddWithValue("@kas", kodeKasTujuan); cmdKas.Parameters.AddWithValue("@lawan", kodeAkunPiutangDefault); cmdKas.ExecuteNonQuery(); }
                    
                    DateTime now = DateTime.Now;
                    // The helper writes one ledger row inside the same transaction. It shares the
                    // voucher number and a single timestamp, so both rows for this payment carry
                    // the same time.
                    Action<string, double, double, string> pushBukuBesar = (kode, deb, kre, ket) => { using (NpgsqlCommand c = new NpgsqlCommand("INSERT INTO BukuBesar (Tanggal, NoBukti, Kode_Akun, Debit, Kredit, Keterangan) VALUES (@t, @n, @a, @d, @k, @ke)", conn, tr)) { c.Parameters.AddWithValue("@t", now); c.Parameters.AddWithValue("@n", noBukti); c.Parameters.AddWithValue("@a", kode); c.Parameters.AddWithValue("@d", deb); c.Parameters.AddWithValue("@k", kre); c.Parameters.AddWithValue("@ke", ket); c.ExecuteNonQuery(); } };
                    // This is a balanced double entry: the cash account is debited and the
                    // receivable account is credited with the same amount, so the ledger's debit
                    // total and credit total for this voucher match.
                    pushBukuBesar(kodeKasTujuan, nominalBayar, 0, txtKeterangan.Text.Trim());
                    pushBukuBesar(kodeAkunPiutangDefault, 0, nominalBayar, txtKeterangan.Text.Trim());

                    // Both balance updates run in one command: the cash account's current balance
                    // goes up by the payment and the receivable account's goes down by the same
                    // amount.
                    using (NpgsqlCommand cmdCoa = new NpgsqlCommand("UPDATE COA SET Saldo_Current = Saldo_Current + @v WHERE Kode_Akun = @kKas; UPDATE COA SET Saldo_Current = Saldo_Current - @v WHERE Kode_Akun = @kPiu;", conn, tr)) { cmdCoa.Parameters.AddWithValue("@v", nominalBayar); cmdCoa.Parameters.AddWithValue("@kKas", kodeKasTujuan); cmdCoa.Parameters.AddWithValue("@kPiu", kodeAkunPiutangDefault); cmdCoa.ExecuteNonQuery(); }

                    // If any step throws, the catch rolls back, shows the error and returns, so
                    // the log entry, the snackbar and the reload below run only after a successful
                    // commit.
                    tr.Commit();
                } catch (Exception ex) { tr.Rollback(); MessageBox.Show("Gagal Memproses Pembayaran: " + ex.Message); return; }
            } }

            // The activity log is written after the commit, and its errors are swallowed, so a
            // logging failure cannot undo or block a payment that is already saved.
            try { GalsaNo.Helpers.DatabaseHelper.CatatLog("BAYAR", "PIUTANG", "Menerima pembayaran Piutang " + activeInvoice + " sebesar Rp " + nominalBayar.ToString("N0")); } catch { }

            new MaterialSnackBar("Pembayaran Berhasil Diproses!", "OK").Show(this); TutupSemuaPopup(); LoadGridData();
        }

        /// <summary>
        /// Builds a modal history window in code each time it is called, and ShowDialog blocks
        /// until the user closes it. Nothing is written to the database.
        /// </summary>
        private void BukaPopupRiwayat(long id, string inv, string pel)
        {
            Form form = new Form { Text = "🔍 Riwayat Cicilan Piutang", Size = new Size(850, 500), StartPosition = FormStartPosition.CenterScreen, FormBorderStyle = FormBorderStyle.FixedDialog, BackColor = Color.White, MinimizeBox = false, MaximizeBox = false };
            Panel pnlTop = new Panel { Dock = DockStyle.Top, Height = 90, BackColor = Color.FromArgb(243, 244, 246) }; form.Controls.Add(pnlTop);
            Label lblH = new Label { Text = "RIWAYAT PEMBAYARAN PIUTANG", Location = new Point(20, 15), AutoSize = true, Font = new Font("Segoe UI", 14, FontStyle.Bold), ForeColor = Color.FromArgb(31, 41, 55) };
            Label lblInfo1 = new Label { Text = "No. Invoice   : " + inv, Location = new Point(20, 50), AutoSize = true, Font = new Font("Segoe UI", 10) };
            Label lblInfo2 = new Label { Text = "Pelanggan     : " + pel, Location = new Point(400, 50), AutoSize = true, Font = new Font("Segoe UI", 10) };
            pnlTop.Controls.Add(lblH); pnlTop.Controls.Add(lblInfo1); pnlTop.Controls.Add(lblInfo2);
            Panel pnlFill = new Panel { Dock = DockStyle.Fill, Padding = new Padding(20, 10, 20, 20), BackColor = Color.White }; form.Controls.Add(pnlFill);

            // The grid is read-only, has no new-row line and has no row headers, so it only lists
            // past payments.
            DataGridView dgv = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, ReadOnly = true, BackgroundColor = Color.White, RowHeadersVisible = false, EnableHeadersVisualStyles = false, BorderStyle = BorderStyle.None, CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal };
            dgv.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56); dgv.ColumnHeadersDefaultCellStyle.ForeColor = Color.White; dgv.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 10, FontStyle.Bold);
            dgv.ColumnHeadersHeight = 45; dgv.RowTemplate.Height = 35; dgv.DefaultCellStyle.SelectionBackColor = Color.FromArgb(240, 246, 250); dgv.DefaultCellStyle.SelectionForeColor = Color.Black;
            dgv.Columns.Add("Tanggal", "Tanggal Bayar"); dgv.Columns["Tanggal"].Width = 180;
            dgv.Columns.Add("NoBukti", "No. Bukti Kas"); dgv.Columns["NoBukti"].Width = 180;
            // The N0 format groups the stored amounts for display, and they are right-aligned like
            // the money columns in the main grid.
            dgv.Columns.Add("Nominal", "Nominal (Rp)"); dgv.Columns["Nominal"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; dgv.Columns["Nominal"].DefaultCellStyle.Format = "N0"; dgv.Columns["Nominal"].Width = 160;
            dgv.Columns.Add("Ket", "Keterangan"); dgv.Columns["Ket"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            // Payments are listed in PaymentID order, which is the order they were inserted, with
            // the date shown to the minute. If the query fails, the window opens with an empty
            // grid.
            try { DataTable dt = QueryWithParams("SELECT Tanggal_Bayar, No_Bukti, Nominal, Keterangan FROM PiutangPaymentDetails WHERE PiutangID = @pid ORDER BY PaymentID ASC", new NpgsqlParameter("@pid", id)); foreach (DataRow r in dt.Rows) { dgv.Rows.Add(Convert.ToDateTime(r["Tanggal_Bayar"]).ToString("dd MMM yyyy HH:mm"), r["No_Bukti"], r["Nominal"], r["Keterangan"]); } } catch { }
            // Bringing the fill panel to the front makes WinForms dock it after the top panel, so
            // the grid takes only the space below the header rather than running under it.
            pnlFill.Controls.Add(dgv); dgv.BringToFront(); pnlFill.BringToFront(); form.ShowDialog();
        }
        #endregion
    }
}
