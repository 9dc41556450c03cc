/*
 * Sets up and runs the sales cart grid, the reset of a sale, and the item lookup that fills the
 * cart. SetupGridAesthetic builds the cart columns and hooks parsing, formatting and custom
 * painting, so amounts typed into the grid are stored as numbers and shown with thousands
 * grouping. Items reach the cart from the barcode box. An Enter on a code-like entry goes straight
 * to CariDanMasukkanBarang, and anything else opens a modal, paged search dialog that passes the
 * chosen row's code to the same method. Removing a row recomputes totals through HitungTotal.
 * BatalTransaksi clears the cart, member, prescription and charge fields, issues a new invoice
 * number and can delete the held transaction from the database.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MaterialSkin.Controls;
using Npgsql;
using GalsaNo.Helpers;
using GalsaNo.Properties;

namespace GalsaNo
{
    public partial class Frm_Penjualan : MaterialForm
    {
        // --- HELPER: STANDARISASI GRID BUTTON ---
        private void SetupGridAesthetic()
        {
            // Clearing first lets the method start from an empty column set. With
            // AutoGenerateColumns off, binding a source cannot add columns beside the hand-built
            // ones, and with AllowUserToAddRows off there is no blank new-row line at the bottom.
            dgvCart.Columns.Clear();
            dgvCart.AutoGenerateColumns = false;
            dgvCart.AllowUserToAddRows = false;

            // 1. STYLE GRID (MODERN / ELEGAN)
            dgvCart.BackgroundColor = Color.White;
            // The header colours set below only take effect with header visual styles turned off;
            // otherwise the system theme draws the headers.
            dgvCart.EnableHeadersVisualStyles = false;

            // Header: Hitam Pekat, Tulisan Putih Tebal, Tengah
            dgvCart.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(33, 33, 33);
            dgvCart.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgvCart.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 10.5f, FontStyle.Bold); dgvCart.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // The separator lines in DgvCart_CellPainting are measured against this 80 px header
            // height. They run from 15 px below the top to 15 px above the bottom, so each is 50
            // px long.
            dgvCart.ColumnHeadersHeight = 80;
            dgvCart.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;

            // Selection behavior
            dgvCart.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvCart.RowHeadersVisible = false;

            // Cell Style: Garis tipis horizontal (SingleHorizontal) - Lebih rapi terlihat modern
            dgvCart.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            dgvCart.GridColor = Color.FromArgb(238, 238, 238);

            // Alternating rows: Putih vs Biru Sangat Lembut
            dgvCart.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(250, 252, 255);

            // Default Font Body: Ukuran 10.5f
            dgvCart.DefaultCellStyle.Font = new Font("Segoe UI", 10.5f);
            dgvCart.DefaultCellStyle.ForeColor = Color.Black;
            dgvCart.DefaultCellStyle.SelectionBackColor = Color.FromArgb(227, 242, 253);
            dgvCart.DefaultCellStyle.SelectionForeColor = Color.Black;

            // The painter pads cells inside this 45 px row height. A 90 px input cell becomes an
            // 82 x 29 box, and the 60 px delete cell becomes a 40 x 25 button.
            dgvCart.RowTemplate.Height = 45;
            // EditOnEnter puts a cell into edit mode as soon as it becomes current, so the
            // editable columns accept typing at once.
            dgvCart.EditMode = DataGridViewEditMode.EditOnEnter;

            // 2. ADD COLUMNS
            dgvCart.Columns.Add("ITEMID", "ID"); dgvCart.Columns["ITEMID"].Visible = false;

            // Among the text columns, only KODE, NAMA, PPN_VAL and SUBTOTAL are read-only. SATUAN,
            // HARGA_DASAR, QTY, DISKON and the PPN check box can be edited in place.
            dgvCart.Columns.Add("KODE", "Kode"); dgvCart.Columns["KODE"].ReadOnly = true; dgvCart.Columns["KODE"].Width = 90;
            dgvCart.Columns.Add("NAMA", "Nama Obat"); dgvCart.Columns["NAMA"].ReadOnly = true; dgvCart.Columns["NAMA"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            // 🔥 KOLOM COMBOBOX SATUAN (Flat Style)
            var colSatuan = new DataGridViewComboBoxColumn { Name = "SATUAN", HeaderText = "Satuan", Width = 90, FlatStyle = FlatStyle.Flat };
            dgvCart.Columns.Add(colSatuan);

            dgvCart.Columns.Add("HARGA_DASAR", "Harga"); dgvCart.Columns["HARGA_DASAR"].Width = 100; dgvCart.Columns["HARGA_DASAR"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // QTY is parsed to a number on edit but is not in the formatting list, so its value is
            // shown without N0 grouping.
            dgvCart.Columns.Add("QTY", "Qty"); dgvCart.Columns["QTY"].Width = 60; dgvCart.Columns["QTY"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter; dgvCart.Columns["QTY"].DefaultCellStyle.Font = new Font("Segoe UI", 12f, FontStyle.Bold);

            dgvCart.Columns.Add("DISKON", "Disc(Rp)"); dgvCart.Columns["DISKON"].Width = 90; dgvCart.Columns["DISKON"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            // The PPN check box is editable while the PPN amount beside it is read-only, so that
            // amount can only be set by code.
            var colPpn = new DataGridViewCheckBoxColumn { Name = "IS_PPN", HeaderText = "PPN", Width = 50 };
            dgvCart.Columns.Add(colPpn);

            dgvCart.Columns.Add("PPN_VAL", "Nilai PPN"); dgvCart.Columns["PPN_VAL"].Width = 80; dgvCart.Columns["PPN_VAL"].ReadOnly = true; dgvCart.Columns["PPN_VAL"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            dgvCart.Columns.Add("SUBTOTAL", "Subtotal"); dgvCart.Columns["SUBTOTAL"].ReadOnly = true; dgvCart.Columns["SUBTOTAL"].Width = 120; dgvCart.Columns["SUBTOTAL"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; dgvCart.Columns["SUBTOTAL"].DefaultCellStyle.Font = new Font("Segoe UI", 11f, FontStyle.Bold);

            var colHapus = new DataGridViewButtonColumn { Name = "HAPUS", HeaderText = "Hapus", Width = 60 };
            dgvCart.Columns.Add(colHapus);

            // The hidden columns from here on carry per-row packaging and price fields that the
            // user never sees; code reads them by name.
            dgvCart.Columns.Add("KEM_KECIL", ""); dgvCart.Columns["KEM_KECIL"].Visible = false;
            dgvCart.Columns.Add("KEM_BESAR", ""); dgvCart.Columns["KEM_BESAR"].Visible = false;
            dgvCart.Columns.Add("KONVERSI", ""); dgvCart.Columns["KONVERSI"].Visible = false;
            dgvCart.Columns.Add("HRG_ECER", ""); dgvCart.Columns["HRG_ECER"].Visible = false;
            dgvCart.Columns.Add("HRG_BESAR", ""); dgvCart.Columns["HRG_BESAR"].Visible = false;
            dgvCart.Columns.Add("HRG_RESEP", ""); dgvCart.Columns["HRG_RESEP"].Visible = false;

            // 3. EVENTS
            dgvCart.CellParsing += DgvCart_CellParsing;
            dgvCart.CellFormatting += DgvCart_CellFormatting;
            dgvCart.CellPainting += DgvCart_CellPainting;
        }

        // 🔥 MENGGAMBAR HEADER MODERN & TOMBOL HAPUS/PADDING 🔥
        private void DgvCart_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Header cells have RowIndex -1. ColumnIndex -1 on that row is the top-left corner,
            // which is left to default painting.
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                // The grid's own routines draw the background and header text first, and the
                // divider is drawn on top of them.
                e.PaintBackground(e.CellBounds, true);
                e.PaintContent(e.CellBounds);
                // The divider is skipped for the column with the highest index. White at alpha 60
                // shows as a faint grey line on the dark header.
                if (e.ColumnIndex < dgvCart.Columns.Count - 1)
                {
                    using (Pen p = new Pen(Color.FromArgb(60, 255, 255, 255), 1f))
                    {
                        e.Graphics.DrawLine(p, e.CellBounds.Right - 1, e.CellBounds.Top + 15, e.CellBounds.Right - 1, e.CellBounds.Bottom - 15);
                    }
                }
                // Handled = true stops the grid from painting the header again over this drawing.
                e.Handled = true;
                return;
            }
            if (e.RowIndex >= 0)
            {
                // --- Cell Input Qty, Harga, Diskon (Rata Tengah Vertikal & Horizontal) ---
                if (dgvCart.Columns[e.ColumnIndex].Name == "QTY" ||
                    dgvCart.Columns[e.ColumnIndex].Name == "HARGA_DASAR" ||
                    dgvCart.Columns[e.ColumnIndex].Name == "DISKON")
                {
                    // Gambar background default bawaan grid dulu
                    e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.SelectionBackground | DataGridViewPaintParts.Focus | DataGridViewPaintParts.ErrorIcon);

                    // Hitung area kotak input manual agar ada padding (Gap Atas 8, Bawah 8, Kiri 4, Kanan 4)
                    Rectangle inputRect = new Rectangle(e.CellBounds.X + 4, e.CellBounds.Y + 8, e.CellBounds.Width - 8, e.CellBounds.Height - 16);
                    // The white box sits on top of the already painted background and selection
                    // colour, with 4 px side gaps and 8 px top and bottom gaps. For a 90 x 45 cell
                    // it is 82 x 29, placed at X+4, Y+8.
                    using (SolidBrush b = new SolidBrush(Color.White))
                    using (Pen p = new Pen(Color.FromArgb(200, 200, 200)))
                    {
                        e.Graphics.FillRectangle(b, inputRect);
                        e.Graphics.DrawRectangle(p, inputRect);
                    }
                    // The value text is painted last, after the box, so it shows on top. Reversing
                    // the steps would let the fill cover the text.
                    e.Paint(e.CellBounds, DataGridViewPaintParts.ContentForeground);
                    // Without Handled the grid would run its default painting and draw over the
                    // box.
                    e.Handled = true;
                }

                // --- Cell Tombol Hapus (Ikon Sampah Merah Modern) ---
                if (e.ColumnIndex == dgvCart.Columns["HAPUS"].Index)
                {
                    // Passing true paints the selection background, so the cell follows the row
                    // highlight and only the button inside it is custom-drawn.
                    e.PaintBackground(e.CellBounds, true); // Background menyesuaikan seleksi

                    // Beri Gap (Padding) di sekeliling kotak agar mini dan cantik
                    Rectangle btnRect = new Rectangle(e.CellBounds.X + 10, e.CellBounds.Y + 10, e.CellBounds.Width - 20, e.CellBounds.Height - 20);
                    // A selected row gets the deeper pink fill, otherwise the lighter one, so the
                    // button stays visible against the selection colour.
                    Color btnColor = (e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected ? Color.FromArgb(255, 205, 210) : Color.FromArgb(255, 235, 238);
                    Color iconColor = Color.FromArgb(211, 47, 47); // Merah bata yang elegan

                    using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
                    {
                        int r = 6; // Radius sudut melengkung
                        // AddArc takes a bounding box, so r is the width and height of each
                        // corner's ellipse. The arcs go clockwise: top-left from 180°, top-right
                        // from 270°, bottom-right from 0° and bottom-left from 90°. FillPath joins
                        // them with straight edges into a rounded rectangle.
                        path.AddArc(btnRect.X, btnRect.Y, r, r, 180, 90);
                        path.AddArc(btnRect.Right - r, btnRect.Y, r, r, 270, 90);
                        path.AddArc(btnRect.Right - r, btnRect.Bottom - r, r, r, 0, 90);
                        path.AddArc(btnRect.X, btnRect.Bottom - r, r, r, 90, 90);
                        // Antialiasing is switched on just before the fill so the curved corners
                        // are smoothed.
                        e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                        using (SolidBrush b = new SolidBrush(btnColor))
                            e.Graphics.FillPath(b, path);
                    }

                    // Menggambar Ikon Sampah
                    TextRenderer.DrawText(e.Graphics, "🗑️", new Font("Segoe UI Emoji", 11f), btnRect, iconColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                    // After the icon, only the border is painted by the grid, so the grid's own
                    // button look never appears.
                    e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                    e.Handled = true;
                }
            }
        }

        private void DgvCart_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the header row have RowIndex -1 and are ignored, which also keeps RemoveAt
            // from getting -1.
            if (e.RowIndex < 0) return;
            if (e.ColumnIndex == dgvCart.Columns["HAPUS"].Index)
            {
                // HitungTotal runs straight after the removal so the totals no longer include that
                // line.
                dgvCart.Rows.RemoveAt(e.RowIndex);
                HitungTotal();
            }
        }

        private void DgvCart_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            if (e.ColumnIndex == dgvCart.Columns["DISKON"].Index ||
                e.ColumnIndex == dgvCart.Columns["QTY"].Index ||
                e.ColumnIndex == dgvCart.Columns["HARGA_DASAR"].Index)
            {
                // A null value is left to the grid's default parsing.
                if (e.Value != null)
                {
                    // CleanToDouble turns the typed text into a double, which becomes the stored
                    // cell value. ParsingApplied = true tells the grid not to run its own
                    // conversion afterwards.
                    e.Value = CleanToDouble(e.Value.ToString());
                    e.ParsingApplied = true;
                }
            }
        }

        /// <summary>
        /// This handler only changes the displayed text; the stored value stays as it is.
        /// </summary>
        private void DgvCart_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == dgvCart.Columns["DISKON"].Index ||
                    e.ColumnIndex == dgvCart.Columns["HARGA_DASAR"].Index ||
                    e.ColumnIndex == dgvCart.Columns["PPN_VAL"].Index ||
                    e.ColumnIndex == dgvCart.Columns["SUBTOTAL"].Index)
                {
                    if (e.Value != null)
                    {
                        // The value passes through CleanToDouble again and is shown with N0,
                        // meaning no decimals and the current culture's group separator. Under an
                        // en-US culture, 12500.6 shows as 12,501.
                        e.Value = CleanToDouble(e.Value.ToString()).ToString("N0");
                        e.FormattingApplied = true;
                    }
                }
            }
        }

        // ---- BATALKAN TRANSAKSI ----
        private void BatalTransaksi(bool hapusHoldDariDB = true)
        {
            // Ending any edit and dropping the current cell before Rows.Clear commits the pending
            // edit first. The empty catch lets the rest of the reset run even if clearing the grid
            // throws.
            try
            {
                if (dgvCart.IsCurrentCellInEditMode) dgvCart.EndEdit();
                dgvCart.ClearSelection();
                dgvCart.CurrentCell = null;
                dgvCart.Rows.Clear();
            }
            catch { }

            // ClearMember also recalculates rows, but by this point the cart is already empty.
            ClearMember();

            // The invoice number is "INV-" plus twelve time digits (two each for year, month, day,
            // hour, minute and second) and a random number from 10 to 98, because Next's upper
            // bound is exclusive.
            invoiceAktif = "INV-" + DateTime.Now.ToString("yyMMddHHmmss") + new Random().Next(10, 99).ToString();
            lblInvoice.Text = invoiceAktif;

            // Prescription mode is switched off, and its three text boxes and both separators are
            // emptied and hidden.
            chkModeResep.Checked = false;
            txtNoResep.Text = ""; txtNamaDokter.Text = ""; txtNamaPasien.Text = "";
            txtNoResep.Visible = false; txtNamaDokter.Visible = false; txtNamaPasien.Visible = false;
            lblSep1.Visible = false; lblSep2.Visible = false;

            // Tuslah, embalase and the global discount go back to the text "0", and the discount
            // type goes back to its first entry.
            txtTuslah.Text = "0"; txtEmbalase.Text = "0";
            txtDiskonGlobal.Text = "0"; cmbJenisDiskon.SelectedIndex = 0;

            // With the default true, the held transaction is deleted from the database. Passing
            // false keeps the stored hold, but the form still detaches from it below.
            if (hapusHoldDariDB && activeHoldTransactionID != 0)
            {
                // The detail rows are deleted before the Transactions row they belong to, both
                // using the ID while it is still set.
                DatabaseHelper.ExecuteNonQuery($"DELETE FROM TransactionDetails WHERE TransactionID = {activeHoldTransactionID}", null);
                DatabaseHelper.ExecuteNonQuery($"DELETE FROM Transactions WHERE TransactionID = {activeHoldTransactionID}", null);
            }
            // Zero means no held transaction is loaded, and the Recall caption and Hold button
            // return to their idle state.
            activeHoldTransactionID = 0;
            btnRecall.Text = "RECALL (F8)";
            btnHold.Enabled = true;

            txtBarcode.Clear();
            txtBarcode.Focus();
        }

        /// <summary>
        /// Resets the sale to the walk-in customer "UMUM" and leaves member mode.
        /// </summary>
        private void ClearMember()
        {
            currentCustomerID = 0;
            currentCustomerName = "UMUM";
            isMemberMode = false;
            txtMember.Text = currentCustomerName;
            // Member mode is turned off before this call, so any rows still in the cart are
            // recalculated for a non-member. The empty string is passed as it stands.
            KalkulasiSemuaBaris("");
            txtBarcode.Focus();
        }

        private void TxtBarcode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // SuppressKeyPress keeps the Enter key from also reaching the text box itself.
                e.Handled = true; e.SuppressKeyPress = true;
                string input = txtBarcode.Text.Trim();
                // Blank or whitespace-only input does nothing.
                if (string.IsNullOrEmpty(input)) return;

                // Entries made only of digits, or starting with uppercase "B0", are treated as
                // item codes. For example, "8991234" and "B0123" go straight to
                // CariDanMasukkanBarang, while "para" or "b0123" open the search dialog.
                if (input.All(char.IsDigit) || input.StartsWith("B0"))
                {
                    CariDanMasukkanBarang(input, true);
                }
                else
                {
                    PopUpCariBarang(input);
                }
            }
        }

        private void PopUpCariBarang(string keyword)
        {
            // These locals are captured by the lambdas below, so Prev, Next, the timer and
            // loadData share one page counter for the life of the dialog.
            int currentPagePopup = 1;
            int pageSizePopup = 50;

            // The dialog is built in code at 85% of this form's size and is shown modally further
            // down.
            Form fCari = new Form
            {
                Width = (int)(this.Width * 0.85), Height = (int)(this.Height * 0.85),
                Text = "🔍 CARI OBAT (Enter / Klik 2x)", StartPosition = FormStartPosition.CenterScreen,
                BackColor = Color.White, FormBorderStyle = FormBorderStyle.Sizable, MinimizeBox = false, MaximizeBox = true
            };

            TableLayoutPanel tblSearch = new TableLayoutPanel { Dock = DockStyle.Top, Height = 60, ColumnCount = 2, RowCount = 1, BackColor = Color.FromArgb(243, 244, 246), Padding = new Padding(20, 12, 20, 12) };
            tblSearch.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 220f));
            tblSearch.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            Label lblIcon = new Label { Text = "PENCARIAN OBAT / ALKES", Font = new Font("Segoe UI", 9.5f, FontStyle.Bold), ForeColor = Color.FromArgb(31, 41, 55), Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };
            TextBox txtSearch = new TextBox { Font = new Font("Segoe UI", 9.5f), BorderStyle = BorderStyle.FixedSingle, Dock = DockStyle.Fill };

            tblSearch.Controls.Add(lblIcon, 0, 0); tblSearch.Controls.Add(txtSearch, 1, 0);

            Panel pnlPagination = new Panel { Dock = DockStyle.Bottom, Height = 60, BackColor = Color.WhiteSmoke };
            Button btnPrev = new Button { Text = "⬅️ SEBELUMNYA", Width = 150, Height = 40, Left = 20, Top = 10, BackColor = Color.FromArgb(108, 117, 125), ForeColor = Color.White, FlatStyle = FlatStyle.Flat, Cursor = Cursors.Hand };
            Button btnNext = new Button { Text = "SELANJUTNYA ➡️", Width = 150, Height = 40, Left = 180, Top = 10, BackColor = Color.FromArgb(41, 128, 185), ForeColor = Color.White, FlatStyle = FlatStyle.Flat, Cursor = Cursors.Hand };
            Label lblPage = new Label { Text = "Halaman 1", Left = 350, Top = 20, AutoSize = true, Font = new Font("Segoe UI", 10, FontStyle.Bold), ForeColor = Color.DimGray };
            pnlPagination.Controls.AddRange(new Control[] { btnPrev, btnNext, lblPage });

            Panel pnlGridContainer = new Panel { Dock = DockStyle.Fill, Padding = new Padding(20, 10, 20, 10) };
            DataGridView dgv = new DataGridView
            {
                Dock = DockStyle.Fill, SelectionMode = DataGridViewSelectionMode.FullRowSelect, ReadOnly = true, AllowUserToAddRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, BackgroundColor = Color.White, RowHeadersVisible = false,
                EnableHeadersVisualStyles = false, BorderStyle = BorderStyle.None, CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal
            };

            dgv.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56);
            dgv.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgv.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 9.5f, FontStyle.Bold); dgv.ColumnHeadersHeight = 38;

            dgv.RowTemplate.Height = 32;
            dgv.DefaultCellStyle.Font = new Font("Segoe UI", 9.5f);
            dgv.DefaultCellStyle.BackColor = Color.White;
            dgv.DefaultCellStyle.SelectionBackColor = Color.FromArgb(220, 235, 252);
            dgv.DefaultCellStyle.SelectionForeColor = Color.Black;

            dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(240, 244, 250);
            dgv.AlternatingRowsDefaultCellStyle.Font = new Font("Segoe UI", 9.5f);

            pnlGridContainer.Controls.Add(dgv);
            // The Fill panel is added before the Bottom and Top docked controls so docking lays it
            // out last and it takes only the space they leave.
            fCari.Controls.Add(pnlGridContainer); fCari.Controls.Add(pnlPagination); fCari.Controls.Add(tblSearch);
            // The text is set before TextChanged gets its handler, so it does not start the timer.
            // The first load runs in fCari.Load instead.
            txtSearch.Text = keyword;

            // Loads one page of results for keyword k, updates the page label and buttons, and
            // renames the result columns. Any exception leaves the grid and label as they were.
            Action<string> loadData = (k) =>
            {
                try
                {
                    // The keyword is wrapped in % to match a substring of the name or the code
                    // using PostgreSQL's case-insensitive ILIKE. An empty keyword becomes "%%",
                    // which lists every active item.
                    string pola = "%" + k + "%";
                    string sqlCount = "SELECT COUNT(*) FROM Items WHERE (Nama_Barang ILIKE @pola OR Kode_Barang ILIKE @pola) AND Is_Active = 1";
                    int totalRows = Convert.ToInt32(DatabaseHelper.ExecuteQuery(sqlCount, new NpgsqlParameter[] { new NpgsqlParameter("@pola", pola) }).Rows[0][0]);
                    // For example, 120 rows at 50 per page gives 2.4, rounded up to 3 pages, and
                    // page 3 starts at offset 100 with 20 rows. No rows gives 0 pages, which is
                    // raised to 1, so the label reads page 1 of 1 and both buttons are disabled.
                    int totalPages = (int)Math.Ceiling((double)totalRows / pageSizePopup);
                    if (totalPages == 0) totalPages = 1;
                    // Clamping pulls the page back into range when a new search returns fewer
                    // pages than the current page number.
                    if (currentPagePopup > totalPages) currentPagePopup = totalPages;
                    lblPage.Text = $"Halaman {currentPagePopup} dari {totalPages} (Total: {totalRows} Obat)";
                    btnPrev.Enabled = currentPagePopup > 1; btnNext.Enabled = currentPagePopup < totalPages;

                    int offset = (currentPagePopup - 1) * pageSizePopup;
                    // Only the page size and the computed offset go into the SQL text; the search
                    // pattern is passed as the @pola parameter in both queries.
                    string sql = $@"SELECT Kode_Barang, Nama_Barang, Lokasi_Rak, Stok_Total, Kemasan_Jual, Harga_Jual_Ecer 
                                    FROM Items WHERE (Nama_Barang ILIKE @pola OR Kode_Barang ILIKE @pola) 
                                    AND Is_Active = 1 ORDER BY Nama_Barang ASC LIMIT {pageSizePopup} OFFSET {offset}";
                    // The bound table replaces the previous rows. The header changes below run
                    // after every load and only for the columns present.
                    dgv.DataSource = DatabaseHelper.ExecuteQuery(sql, new NpgsqlParameter[] { new NpgsqlParameter("@pola", pola) });
                    if (dgv.Columns.Contains("Kode_Barang"))
                    {
                        dgv.Columns["Kode_Barang"].HeaderText = "KODE BARANG";
                        dgv.Columns["Kode_Barang"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None; dgv.Columns["Kode_Barang"].Width = 110;
                    }

                    if (dgv.Columns.Contains("Nama_Barang"))
                    {
                        dgv.Columns["Nama_Barang"].HeaderText = "NAMA BARANG";
                        dgv.Columns["Nama_Barang"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill; dgv.Columns["Nama_Barang"].FillWeight = 150;
                    }

                    if (dgv.Columns.Contains("Lokasi_Rak"))
                    {
                        dgv.Columns["Lokasi_Rak"].HeaderText = "LOKASI RAK";
                        dgv.Columns["Lokasi_Rak"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill; dgv.Columns["Lokasi_Rak"].FillWeight = 100;
                    }

                    if (dgv.Columns.Contains("Stok_Total"))
                    {
                        dgv.Columns["Stok_Total"].HeaderText = "STOK";
                        dgv.Columns["Stok_Total"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None; dgv.Columns["Stok_Total"].Width = 80;
                        dgv.Columns["Stok_Total"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    }

                    if (dgv.Columns.Contains("Kemasan_Jual"))
                    {
                        dgv.Columns["Kemasan_Jual"].HeaderText = "KEMASAN";
                        dgv.Columns["Kemasan_Jual"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None; dgv.Columns["Kemasan_Jual"].Width = 100;
                    }

                    if (dgv.Columns.Contains("Harga_Jual_Ecer"))
                    {
                        dgv.Columns["Harga_Jual_Ecer"].HeaderText = "HARGA ECER";
                        dgv.Columns["Harga_Jual_Ecer"].AutoSizeMode = DataGridViewAutoSizeColumnMode.None; dgv.Columns["Harga_Jual_Ecer"].Width = 120;
                        // The retail price is formatted with N0 at column level, without going
                        // through DgvCart_CellFormatting.
                        dgv.Columns["Harga_Jual_Ecer"].DefaultCellStyle.Format = "N0";
                        dgv.Columns["Harga_Jual_Ecer"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                }
                catch { }
            };

            // Each button moves the shared page counter and reloads with the current search text.
            // Their Enabled state from the last load keeps the page between 1 and totalPages.
            btnPrev.Click += (s, ev) => { currentPagePopup--; loadData(txtSearch.Text); };
            btnNext.Click += (s, ev) => { currentPagePopup++; loadData(txtSearch.Text); };

            // This is the Windows Forms timer, so Tick runs on the UI thread. Each text change
            // restarts it, so the search runs 300 ms after the last keystroke and goes back to
            // page 1.
            Timer tmr = new Timer { Interval = 300 };
            tmr.Tick += (s, ev) => { tmr.Stop(); currentPagePopup = 1; loadData(txtSearch.Text); };
            txtSearch.TextChanged += (s, ev) => { tmr.Stop(); tmr.Start(); };

            // Enter on a selected row and a double-click do the same thing. Close on a modal
            // dialog only ends ShowDialog once the handler returns, so the item is added before
            // the barcode box is cleared below.
            dgv.KeyDown += (s, ev) =>
            {
                if (ev.KeyCode == Keys.Enter && dgv.SelectedRows.Count > 0)
                {
                    ev.Handled = true; fCari.DialogResult = DialogResult.OK; fCari.Close();
                    CariDanMasukkanBarang(dgv.SelectedRows[0].Cells["Kode_Barang"].Value.ToString(), true);
                }
            };
            dgv.DoubleClick += (s, ev) =>
            {
                if (dgv.SelectedRows.Count > 0)
                {
                    fCari.DialogResult = DialogResult.OK; fCari.Close();
                    CariDanMasukkanBarang(dgv.SelectedRows[0].Cells["Kode_Barang"].Value.ToString(), true);
                }
            };
            // The Down arrow moves focus from the search box into the results grid.
            txtSearch.KeyDown += (s, ev) => { if (ev.KeyCode == Keys.Down) dgv.Focus(); };
            // The first load uses the keyword passed in. The search text is then selected so that
            // typing replaces it.
            fCari.Load += (s, ev) => { loadData(keyword); txtSearch.Focus(); txtSearch.SelectAll(); };
            fCari.KeyDown += (s, ev) => { if (ev.KeyCode == Keys.Escape) fCari.Close(); };
            // KeyPreview lets the form see Escape first even when the grid or the text box has
            // focus.
            fCari.KeyPreview = true;

            // ShowDialog blocks until the dialog closes, whether by a selection, Escape or the
            // window's close button.
            fCari.ShowDialog();

            // The barcode box is cleared and refocused however the dialog was closed.
            txtBarcode.Clear();
            txtBarcode.Focus();
        }
    }
}
