/*
 * Builds two modal pop-ups for the sales form: a searchable list of completed transactions and an
 * item breakdown for one transaction. The list pop-up builds all its controls in code. It loads up
 * to 100 rows through DatabaseHelper.ExecuteQuery when it opens, and again 300 ms after the user
 * stops typing in the search box. Each row gets two custom-painted button columns. The view button
 * passes the hidden TransactionID, invoice number and customer name to the detail pop-up, which
 * runs one query joining transaction details with items, while the print button passes only the
 * invoice number to CetakStrukDariHistori. Both pop-ups use ShowDialog, so each caller waits until
 * its pop-up closes.
 */
using System;
using MaterialSkin;
using MaterialSkin.Controls;
using System.Net.Http;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Globalization;
using GalsaNo.Helpers;

namespace GalsaNo
{
    public partial class Frm_Penjualan : MaterialForm
    {
        /// <summary>
        /// Each call builds a fresh form, and all its state (grid, search box, debounce timer)
        /// lives in locals captured by the lambdas below; the method returns only after the pop-up
        /// is closed.
        /// </summary>
        private void TampilkanPopupHistoriInvoice()
        {
            // The pop-up is 85% of the sales form's size, so a 1200x800 form gives 1020x680.
            // KeyPreview lets the form-level KeyDown handler below see Escape even while the
            // search box has focus.
            Form fHistori = new Form
            {
                Width = (int)(this.Width * 0.85),
                Height = (int)(this.Height * 0.85),
                Text = "HISTORI PENJUALAN KASIR (F5)",
                StartPosition = FormStartPosition.CenterScreen,
                BackColor = Color.White,
                FormBorderStyle = FormBorderStyle.Sizable,
                MinimizeBox = false,
                MaximizeBox = true,
                KeyPreview = true
            };

            // Multi-Component Filtering Header Panel
            TableLayoutPanel filterLayout = new TableLayoutPanel
            {
                Dock = DockStyle.Top,
                Height = 60,
                ColumnCount = 2,
                RowCount = 1,
                BackColor = Color.FromArgb(243, 244, 246),
                Padding = new Padding(20, 12, 20, 12)
            };
            // The first column is fixed at 240 px for the heading label, and the second takes all
            // remaining width for the search box.
            filterLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 240));
            filterLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

            Label lblSearchHeader = new Label
            {
                Text = "DAFTAR TRANSAKSI SELESAI",
                Font = new Font("Segoe UI", 10.5F, FontStyle.Bold),
                ForeColor = Color.FromArgb(31, 41, 55),
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleLeft
            };

            TextBox txtSearch = new TextBox
            {
                Font = new Font("Segoe UI", 11F),
                BorderStyle = BorderStyle.FixedSingle,
                Dock = DockStyle.Fill
            };

            filterLayout.Controls.Add(lblSearchHeader, 0, 0);
            filterLayout.Controls.Add(txtSearch, 1, 0);

            // Grid Container Panel
            Panel pnlGridContainer = new Panel
            {
                Dock = DockStyle.Fill,
                Padding = new Padding(20, 10, 20, 20)
            };

            // The grid is read-only with full-row selection. Bound columns stretch to fill the
            // width, but the button columns opt out with AutoSizeMode None and keep their 65 px.
            DataGridView dgvMaster = new DataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                ReadOnly = true,
                BackgroundColor = Color.White,
                EnableHeadersVisualStyles = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                BorderStyle = BorderStyle.None,
                CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal
            };

            dgvMaster.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56);
            dgvMaster.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgvMaster.ColumnHeadersHeight = 38;
            dgvMaster.RowTemplate.Height = 32;
            dgvMaster.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 9.5F, FontStyle.Bold);
            dgvMaster.DefaultCellStyle.Font = new Font("Segoe UI", 9.5F);
            dgvMaster.DefaultCellStyle.SelectionBackColor = Color.FromArgb(232, 240, 254);
            dgvMaster.DefaultCellStyle.SelectionForeColor = Color.Black;
            dgvMaster.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(240, 244, 250);

            // The fill panel is added before the top-docked filter bar. WinForms docks the
            // last-added control first, so the filter bar takes the top 60 px and the grid panel
            // fills what is left.
            pnlGridContainer.Controls.Add(dgvMaster);
            fHistori.Controls.Add(pnlGridContainer);
            fHistori.Controls.Add(filterLayout);

            // Action button columns
            DataGridViewButtonColumn colLihat = new DataGridViewButtonColumn
            {
                Name = "LIHAT",
                HeaderText = "LIHAT",
                Width = 65,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None
            };
            // Both button columns are added before any data is bound, so they come first in the
            // collection; loadMaster moves them to the right edge later through DisplayIndex.
            DataGridViewButtonColumn colStruk = new DataGridViewButtonColumn
            {
                Name = "STRUK",
                HeaderText = "CETAK",
                Width = 65,
                AutoSizeMode = DataGridViewAutoSizeColumnMode.None
            };
            dgvMaster.Columns.Add(colLihat);
            dgvMaster.Columns.Add(colStruk);

            // Cell Painting Aesthetic Styling
            dgvMaster.CellPainting += (s, e) =>
            {
                // The header row has index -1 and keeps its default painting.
                if (e.RowIndex >= 0)
                {
                    // Columns are looked up by name on every paint, so the check still finds the
                    // right column after the grid is rebound.
                    if (e.ColumnIndex == dgvMaster.Columns["STRUK"].Index || e.ColumnIndex == dgvMaster.Columns["LIHAT"].Index)
                    {
                        // Paints only the cell background, including the selection colour, and
                        // skips the default button face.
                        e.PaintBackground(e.CellBounds, true);
                        // Insets the button 4 px on every side, so a 65 px by 32 px cell gives a
                        // rounded rectangle of about 57 by 24 px.
                        Rectangle btnRect = new Rectangle(e.CellBounds.X + 4, e.CellBounds.Y + 4, e.CellBounds.Width - 8, e.CellBounds.Height - 8);
                        // Print is drawn green and view is drawn blue; the same colour choice
                        // decides the icon on the next line.
                        Color btnCol = e.ColumnIndex == dgvMaster.Columns["STRUK"].Index ? Color.FromArgb(46, 204, 113) : Color.FromArgb(52, 152, 219);
                        string iconTxt = e.ColumnIndex == dgvMaster.Columns["STRUK"].Index ? "🖨\uFE0F" : "👁\uFE0F";

                        using (GraphicsPath path = new GraphicsPath())
                        {
                            // Each corner arc sits in a 4 px box, so the visible corner radius is
                            // 2 px. The arcs at 180, 270, 0 and 90 degrees run clockwise, and
                            // GraphicsPath joins them with straight edges.
                            int r = 4;
                            path.AddArc(btnRect.X, btnRect.Y, r, r, 180, 90);
                            path.AddArc(btnRect.Right - r, btnRect.Y, r, r, 270, 90);
                            path.AddArc(btnRect.Right - r, btnRect.Bottom - r, r, r, 0, 90);
                            path.AddArc(btnRect.X, btnRect.Bottom - r, r, r, 90, 90);
                            // Anti-aliasing smooths the small arcs; without it the corners look
                            // jagged.
                            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                            using (SolidBrush b = new SolidBrush(btnCol))
                                e.Graphics.FillPath(b, path);
                        }
                        // Draws the icon in white, centred both ways. The trailing variation
                        // selector asks for the emoji form of the symbol.
                        TextRenderer.DrawText(e.Graphics, iconTxt, new Font("Segoe UI Emoji", 9.5F), btnRect, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                        // Setting Handled stops the grid from drawing its own button over the
                        // custom one.
                        e.Handled = true;
                    }
                }
            };

            // Rebuilds the query text and rebinds the grid. It runs on form load with an empty
            // keyword, which lists all completed transactions, and from the search timer with the
            // current text.
            Action<string> loadMaster = (keyword) =>
            {
                // The customer name comes from a correlated subquery and falls back to 'UMUM' when
                // no customer row matches. A null Tanggal is shown as the current timestamp.
                string q = "SELECT TransactionID, COALESCE(Tanggal, CURRENT_TIMESTAMP) AS Tanggal, InvoiceNo,\r\n                        COALESCE((SELECT Nama_Pelanggan FROM Customers WHERE CustomerID = Transactions.CustomerID), 'UMUM') as Pelanggan,\r\n                        Total_Belanja, Metode_Bayar, Status\r\n                        FROM Transactions WHERE Status = 'COMPLETED'";
                if (!string.IsNullOrEmpty(keyword))
                {
                    // Doubles single quotes so the keyword stays inside the SQL string literal;
                    // for example, O'Neil becomes O''Neil.
                    string safeKeyword = keyword.Replace("'", "''");
                    // ILIKE matches without regard to case. A row is kept if the keyword appears
                    // in the invoice number, the resolved customer name (including the 'UMUM'
                    // fallback), the payment method or the status. Because Status is already
                    // filtered to COMPLETED, a keyword such as "comp" matches every row.
                    q += " AND (InvoiceNo ILIKE '%" + safeKeyword + "%' \r\n                       OR COALESCE((SELECT Nama_Pelanggan FROM Customers WHERE CustomerID = Transactions.CustomerID), 'UMUM') ILIKE '%" + safeKeyword + "%' \r\n                       OR Metode_Bayar ILIKE '%" + safeKeyword + "%' \r\n                       OR Status ILIKE '%" + safeKeyword + "%')";
                }
                // Sorts newest first by ID and caps the result at 100 rows.
                q += " ORDER BY TransactionID DESC LIMIT 100";

                try
                {
                    // Binding new data regenerates the bound columns, so the headers, formats and
                    // widths below are reapplied on every load. The two manually added button
                    // columns stay in place.
                    dgvMaster.DataSource = DatabaseHelper.ExecuteQuery(q, null);
                    // Each Contains check skips formatting for a column the result does not have,
                    // instead of throwing.
                    if (dgvMaster.Columns.Contains("Tanggal"))
                    {
                        dgvMaster.Columns["Tanggal"].HeaderText = "TANGGAL TRANSAKSI";
                        // The format shows a two-digit day, abbreviated month name, four-digit
                        // year and 24-hour time. Month names follow the current culture.
                        dgvMaster.Columns["Tanggal"].DefaultCellStyle.Format = "dd MMM yyyy HH:mm";
                        dgvMaster.Columns["Tanggal"].Width = 160;
                    }
                    if (dgvMaster.Columns.Contains("InvoiceNo"))
                    {
                        dgvMaster.Columns["InvoiceNo"].HeaderText = "NO. INVOICE";
                        dgvMaster.Columns["InvoiceNo"].Width = 160;
                    }
                    if (dgvMaster.Columns.Contains("Pelanggan"))
                    {
                        dgvMaster.Columns["Pelanggan"].HeaderText = "NAMA PELANGGAN";
                    }
                    if (dgvMaster.Columns.Contains("Total_Belanja"))
                    {
                        dgvMaster.Columns["Total_Belanja"].HeaderText = "TOTAL BELANJA";
                        // N0 adds group separators and drops decimals, so 1500000 shows as
                        // 1,500,000 under an English culture.
                        dgvMaster.Columns["Total_Belanja"].DefaultCellStyle.Format = "N0";
                        dgvMaster.Columns["Total_Belanja"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                    if (dgvMaster.Columns.Contains("Metode_Bayar"))
                    {
                        dgvMaster.Columns["Metode_Bayar"].HeaderText = "PEMBAYARAN";
                        dgvMaster.Columns["Metode_Bayar"].Width = 130;
                    }
                    if (dgvMaster.Columns.Contains("Status"))
                    {
                        dgvMaster.Columns["Status"].HeaderText = "STATUS";
                        dgvMaster.Columns["Status"].Width = 120;
                    }
                    if (dgvMaster.Columns.Contains("TransactionID"))
                    {
                        // The ID column is hidden but still bound, so the click handler can still
                        // read it for each row.
                        dgvMaster.Columns["TransactionID"].Visible = false;
                    }

                    // Enforce Action Boundaries to the far right edge
                    if (dgvMaster.Columns.Contains("LIHAT")) dgvMaster.Columns["LIHAT"].DisplayIndex = dgvMaster.Columns.Count - 2;
                    // The result has seven bound columns plus two buttons, nine in total. LIHAT
                    // therefore gets display position 7 and STRUK position 8, pinning view then
                    // print to the right edge.
                    if (dgvMaster.Columns.Contains("STRUK")) dgvMaster.Columns["STRUK"].DisplayIndex = dgvMaster.Columns.Count - 1;
                }
                catch (Exception ex)
                {
                    // On failure the message is shown and the grid keeps whatever it showed
                    // before.
                    MessageBox.Show("Gagal memuat histori penjualan: " + ex.Message, "Error SQL");
                }
            };

            // Clicks on the header row (index -1) are ignored. For any data-row click, the three
            // values are read first and the column is checked afterwards.
            dgvMaster.CellContentClick += (s, e) =>
            {
                if (e.RowIndex >= 0)
                {
                    // Reads the ID from the hidden TransactionID column, which the detail pop-up
                    // needs to load its rows.
                    string transID = dgvMaster.Rows[e.RowIndex].Cells["TransactionID"].Value.ToString();
                    string invNo = dgvMaster.Rows[e.RowIndex].Cells["InvoiceNo"].Value.ToString();
                    string pelanggan = dgvMaster.Rows[e.RowIndex].Cells["Pelanggan"].Value.ToString();

                    // Print gets only the invoice number, while view also gets the ID and the
                    // customer name for its header.
                    if (e.ColumnIndex == dgvMaster.Columns["STRUK"].Index)
                    {
                        // Aksi cetak langsung gambar letak struk b16 kasir
                        CetakStrukDariHistori(invNo);
                    }
                    else if (e.ColumnIndex == dgvMaster.Columns["LIHAT"].Index)
                    {
                        // Aksi nampilin tabel item barang
                        TampilkanPopupDetailHistori(transID, invNo, pelanggan);
                    }
                }
            };

            // Debounces the search. Every keystroke restarts the 300 ms timer, and Tick stops it
            // before loading, so typing "INV01" quickly runs one query after the last key instead
            // of five.
            Timer tmrSearch = new Timer { Interval = 300 };
            tmrSearch.Tick += (s, e) => { tmrSearch.Stop(); loadMaster(txtSearch.Text); };
            txtSearch.TextChanged += (s, e) => { tmrSearch.Stop(); tmrSearch.Start(); };

            // The first load happens on Load, so the grid is filled when the pop-up appears, and
            // focus goes to the search box for immediate typing.
            fHistori.Load += (s, e) => { loadMaster(""); txtSearch.Focus(); };
            // Escape closes the pop-up; KeyPreview routes the key here from any child control.
            fHistori.KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) fHistori.Close(); };
            // Blocks until the pop-up closes; nothing after this call depends on its result.
            fHistori.ShowDialog();
        }

        /// <summary>
        /// Shows the item lines of one transaction in a fixed-size modal dialog. The rows are
        /// loaded from transID, while invNo and pelanggan are used only as header text.
        /// </summary>
        private void TampilkanPopupDetailHistori(string transID, string invNo, string pelanggan)
        {
            // The dialog is 85% of the sales form's size, like the history pop-up, but FixedDialog
            // with MaximizeBox off means it cannot be resized or maximized.
            Form fDetail = new Form
            {
                Width = (int)(this.Width * 0.85),
                Height = (int)(this.Height * 0.85),
                Text = "🔍 Detail Barang Terjual",
                StartPosition = FormStartPosition.CenterScreen,
                BackColor = Color.White,
                FormBorderStyle = FormBorderStyle.FixedDialog,
                MinimizeBox = false,
                MaximizeBox = false
            };

            // The header band is 70 px tall, and its two labels sit at fixed positions 15 px and
            // 40 px from the top.
            Panel pnlKonfirmasiHeader = new Panel
            {
                Dock = DockStyle.Top,
                Height = 70,
                BackColor = Color.FromArgb(243, 244, 246)
            };
            Label lblInvTitle = new Label
            {
                Text = "Invoice: " + invNo,
                Font = new Font("Segoe UI", 11F, FontStyle.Bold),
                ForeColor = Color.FromArgb(41, 128, 185),
                Location = new Point(20, 15),
                AutoSize = true
            };
            Label lblUserTitle = new Label
            {
                Text = "Pelanggan: " + pelanggan,
                Font = new Font("Segoe UI", 11F),
                ForeColor = Color.DimGray,
                Location = new Point(20, 40),
                AutoSize = true
            };
            pnlKonfirmasiHeader.Controls.AddRange(new Control[] { lblInvTitle, lblUserTitle });

            Panel pnlDetailContainer = new Panel
            {
                Dock = DockStyle.Fill,
                Padding = new Padding(20)
            };
            DataGridView dgvDetail = new DataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                ReadOnly = true,
                BackgroundColor = Color.White,
                EnableHeadersVisualStyles = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                BorderStyle = BorderStyle.None,
                CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal
            };

            dgvDetail.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56);
            dgvDetail.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgvDetail.ColumnHeadersHeight = 40;
            dgvDetail.RowTemplate.Height = 32;
            dgvDetail.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI", 9.5F, FontStyle.Bold);
            dgvDetail.DefaultCellStyle.Font = new Font("Segoe UI", 9.5F);
            dgvDetail.DefaultCellStyle.SelectionBackColor = Color.FromArgb(240, 246, 250);
            dgvDetail.DefaultCellStyle.SelectionForeColor = Color.Black;
            dgvDetail.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(240, 244, 250);

            pnlDetailContainer.Controls.Add(dgvDetail);
            // As in the history pop-up, the fill panel is added first so that the later top-docked
            // header is laid out first and keeps its 70 px.
            fDetail.Controls.Add(pnlDetailContainer);
            fDetail.Controls.Add(pnlKonfirmasiHeader);

            long idTransaksi;
            // If transID does not parse as an integer, idTransaksi stays 0 and the query below
            // runs for TransactionID 0.
            long.TryParse(transID, out idTransaksi);

            // Each _UI value, when not null, overrides the per-piece value for quantity, unit and
            // price. Diskon_Item is quantity times price minus the subtotal before PPN: for Qty 3,
            // Harga 10,000, Subtotal 33,000 and PPN_Nominal 6,000 it gives 30,000 − 27,000 =
            // 3,000. Status_PPN is YA only when Is_PPN is 1, and TIDAK otherwise, including null.
            // InvariantCulture keeps the ID's digits plain in the SQL text.
            string q = @"SELECT i.Kode_Barang, i.Nama_Barang, 
                        COALESCE(d.Qty_UI, d.Qty_Pcs) AS Qty, 
                        COALESCE(d.Satuan_UI, COALESCE(d.Satuan, i.Kemasan_Jual)) AS Satuan, 
                        COALESCE(d.Harga_UI, d.Harga_Satuan_Pcs) AS Harga, 
                        ((COALESCE(d.Qty_UI, d.Qty_Pcs) * COALESCE(d.Harga_UI, d.Harga_Satuan_Pcs)) - (d.Subtotal - COALESCE(d.PPN_Nominal, 0))) AS Diskon_Item, 
                        CASE WHEN COALESCE(d.Is_PPN, 0) = 1 THEN 'YA' ELSE 'TIDAK' END AS Status_PPN,
                        COALESCE(d.PPN_Nominal, 0) AS PPN_Nominal,
                        d.Subtotal
                        FROM TransactionDetails d JOIN Items i ON d.ItemID = i.ItemID
                        WHERE d.TransactionID = " + idTransaksi.ToString(CultureInfo.InvariantCulture);
            try
            {
                // After binding, each known column gets a header, width and alignment; money
                // columns use N0 and are right-aligned.
                dgvDetail.DataSource = DatabaseHelper.ExecuteQuery(q, null);
                if (dgvDetail.Columns.Contains("Kode_Barang"))
                {
                    dgvDetail.Columns["Kode_Barang"].HeaderText = "KODE BARANG";
                    dgvDetail.Columns["Kode_Barang"].Width = 110;
                }
                if (dgvDetail.Columns.Contains("Nama_Barang")) dgvDetail.Columns["Nama_Barang"].HeaderText = "NAMA BARANG";
                if (dgvDetail.Columns.Contains("Qty"))
                {
                    dgvDetail.Columns["Qty"].HeaderText = "QTY";
                    dgvDetail.Columns["Qty"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgvDetail.Columns["Qty"].Width = 60;
                }
                if (dgvDetail.Columns.Contains("Satuan"))
                {
                    dgvDetail.Columns["Satuan"].HeaderText = "SATUAN";
                    dgvDetail.Columns["Satuan"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgvDetail.Columns["Satuan"].Width = 90;
                }
                if (dgvDetail.Columns.Contains("Harga"))
                {
                    dgvDetail.Columns["Harga"].HeaderText = "HARGA /PCS";
                    dgvDetail.Columns["Harga"].DefaultCellStyle.Format = "N0";
                    dgvDetail.Columns["Harga"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgvDetail.Columns["Harga"].Width = 110;
                }
                if (dgvDetail.Columns.Contains("Diskon_Item"))
                {
                    dgvDetail.Columns["Diskon_Item"].HeaderText = "DISKON ITEM";
                    dgvDetail.Columns["Diskon_Item"].DefaultCellStyle.Format = "N0";
                    dgvDetail.Columns["Diskon_Item"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgvDetail.Columns["Diskon_Item"].Width = 110;
                }
                if (dgvDetail.Columns.Contains("Status_PPN"))
                {
                    dgvDetail.Columns["Status_PPN"].HeaderText = "KENA PPN?";
                    dgvDetail.Columns["Status_PPN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                    dgvDetail.Columns["Status_PPN"].Width = 90;
                }
                if (dgvDetail.Columns.Contains("PPN_Nominal"))
                {
                    dgvDetail.Columns["PPN_Nominal"].HeaderText = "NILAI PPN";
                    dgvDetail.Columns["PPN_Nominal"].DefaultCellStyle.Format = "N0";
                    dgvDetail.Columns["PPN_Nominal"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgvDetail.Columns["PPN_Nominal"].Width = 100;
                }
                if (dgvDetail.Columns.Contains("Subtotal"))
                {
                    dgvDetail.Columns["Subtotal"].HeaderText = "SUBTOTAL AKHIR";
                    dgvDetail.Columns["Subtotal"].DefaultCellStyle.Format = "N0";
                    dgvDetail.Columns["Subtotal"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dgvDetail.Columns["Subtotal"].Width = 130;
                }
            }
            catch { }
            // Opens on top of the history pop-up and returns to it when closed.
            fDetail.ShowDialog();
        }
    }
}
