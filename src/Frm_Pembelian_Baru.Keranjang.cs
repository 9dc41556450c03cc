/*
 * Runs the purchase cart grid of the purchase-invoice form. SetupGridKeranjang defines the columns
 * and wires the grid events. Items enter either through a barcode lookup or through a search
 * popup, and both paths end in MasukkanKeKeranjang. Each edit then goes through CellParsing and
 * CellValueChanged, which recompute the row's Netto before HitungUlangTotal sums every row into
 * the PPN and grand-total labels. Numbers are shown in id-ID style and read back by CleanToDouble,
 * which infers the separators from the text, so display and parsing must stay in step.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Npgsql;
using System.Linq;
using System.Drawing.Drawing2D;
using System.Globalization;
using MaterialSkin.Controls;
using GalsaNo.Helpers;

namespace GalsaNo
{
    public partial class Frm_Pembelian_Baru : MaterialForm
    {
        /// <summary>
        /// Column Names are the keys every other method in the form uses to reach cells, so
        /// renaming one here breaks those lookups; HargaAcuanBeli is hidden and holds the reference
        /// price per factory pack from which Harga is derived when the unit changes.
        /// </summary>
        private void SetupGridKeranjang()
        {
            dgvKeranjang.Columns.Clear();
            dgvKeranjang.AutoGenerateColumns = false;
            dgvKeranjang.AllowUserToAddRows = false;
            dgvKeranjang.EnableHeadersVisualStyles = false;
            dgvKeranjang.RowHeadersVisible = false;
            dgvKeranjang.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvKeranjang.ColumnHeadersHeight = 60;
            dgvKeranjang.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvKeranjang.RowTemplate.Height = 45;
            dgvKeranjang.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56);
            dgvKeranjang.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgvKeranjang.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Bold);
            dgvKeranjang.DefaultCellStyle.Font = new Font("Segoe UI", 10F);
            dgvKeranjang.DefaultCellStyle.SelectionBackColor = Color.FromArgb(230, 240, 250);
            dgvKeranjang.DefaultCellStyle.SelectionForeColor = Color.Black;
            dgvKeranjang.BackgroundColor = Color.FromArgb(235, 238, 241);
            // With EditOnEnter, editing begins as soon as a cell is entered, and together with the
            // immediate commit in CurrentCellDirtyStateChanged, checkbox and combo changes reach
            // CellValueChanged at once.
            dgvKeranjang.EditMode = DataGridViewEditMode.EditOnEnter;

            dgvKeranjang.Columns.Add(new DataGridViewTextBoxColumn { Name = "ItemID", Visible = false });
            dgvKeranjang.Columns.Add(new DataGridViewTextBoxColumn { Name = "Kode", HeaderText = "Kode", Width = 80, ReadOnly = true });
            dgvKeranjang.Columns.Add(new DataGridViewTextBoxColumn { Name = "Nama", HeaderText = "Nama Obat", ReadOnly = true, AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill, MinimumWidth = 150 });

            dgvKeranjang.Columns.Add(new DataGridViewTextBoxColumn { Name = "MasterBeli", HeaderText = "Kms Pabrik", Width = 90, ReadOnly = true, DefaultCellStyle = new DataGridViewCellStyle { ForeColor = Color.Gray } });
            dgvKeranjang.Columns.Add(new DataGridViewTextBoxColumn { Name = "Konversi", HeaderText = "Konv", Width = 50, ReadOnly = true, DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleCenter, ForeColor = Color.Gray } });
            dgvKeranjang.Columns.Add(new DataGridViewTextBoxColumn { Name = "MasterJual", HeaderText = "Jual Ke", Width = 80, ReadOnly = true, DefaultCellStyle = new DataGridViewCellStyle { ForeColor = Color.Gray } });

            dgvKeranjang.Columns.Add(new DataGridViewTextBoxColumn { Name = "Batch", HeaderText = "No. Batch", Width = 110 });
            dgvKeranjang.Columns.Add(new DataGridViewTextBoxColumn { Name = "ED", HeaderText = "Exp Date", Width = 100, ReadOnly = true, DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleCenter } });

            // No items are set at column level; each row's combo cell gets its own unit list in
            // MasukkanKeKeranjang.
            DataGridViewComboBoxColumn colSatuan = new DataGridViewComboBoxColumn { Name = "SatuanBeli", HeaderText = "Satuan Beli", Width = 100, FlatStyle = FlatStyle.Flat };
            dgvKeranjang.Columns.Add(colSatuan);

            dgvKeranjang.Columns.Add(new DataGridViewTextBoxColumn { Name = "Qty", HeaderText = "Qty", Width = 60, DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleCenter } });
            dgvKeranjang.Columns.Add(new DataGridViewTextBoxColumn { Name = "Harga", HeaderText = "Hrg/Satuan", Width = 110, DefaultCellStyle = new DataGridViewCellStyle { Format = "N0", Alignment = DataGridViewContentAlignment.MiddleRight } });
            dgvKeranjang.Columns.Add(new DataGridViewTextBoxColumn { Name = "Disc", HeaderText = "Disc%", Width = 60, DefaultCellStyle = new DataGridViewCellStyle { Alignment = DataGridViewContentAlignment.MiddleCenter } });
            dgvKeranjang.Columns.Add(new DataGridViewCheckBoxColumn { Name = "PPN", HeaderText = "+PPN", Width = 60 });
            dgvKeranjang.Columns.Add(new DataGridViewCheckBoxColumn { Name = "FOC", HeaderText = "FOC", Width = 50 });
            dgvKeranjang.Columns.Add(new DataGridViewTextBoxColumn { Name = "Netto", HeaderText = "Subtotal", Width = 120, ReadOnly = true, DefaultCellStyle = new DataGridViewCellStyle { Format = "N0", Alignment = DataGridViewContentAlignment.MiddleRight, BackColor = Color.FromArgb(240, 255, 240) } });
            dgvKeranjang.Columns.Add(new DataGridViewButtonColumn { Name = "HAPUS", HeaderText = "Del", Width = 50 });
            dgvKeranjang.Columns.Add(new DataGridViewTextBoxColumn { Name = "HargaAcuanBeli", Visible = false });

            dgvKeranjang.CellPainting += DgvKeranjang_CellPainting;
            dgvKeranjang.CellClick += DgvKeranjang_CellClick;
            dgvKeranjang.EditingControlShowing += DgvKeranjang_EditingControlShowing;
            dgvKeranjang.CellValueChanged += DgvKeranjang_CellValueChanged;
            dgvKeranjang.CurrentCellDirtyStateChanged += DgvKeranjang_CurrentCellDirtyStateChanged;
            dgvKeranjang.CellParsing += DgvKeranjang_CellParsing;
            dgvKeranjang.CellFormatting += DgvKeranjang_CellFormatting;
        }

        /// <summary>
        /// Disc, Qty and Konversi may hold a double (after parsing) or a string (Konversi comes
        /// straight from the database), so the value is normalised through CleanToDouble and shown
        /// with up to three decimals, e.g. 1234.5 becomes "1.234,5".
        /// </summary>
        private void DgvKeranjang_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex >= 0 && e.Value != null)
            {
                if (e.ColumnIndex == dgvKeranjang.Columns["Disc"].Index || e.ColumnIndex == dgvKeranjang.Columns["Qty"].Index || e.ColumnIndex == dgvKeranjang.Columns["Konversi"].Index)
                {
                    double val = CleanToDouble(e.Value.ToString());
                    e.Value = val.ToString("#,##0.###", new CultureInfo("id-ID"));
                    e.FormattingApplied = true;
                }
            }
        }

        private void DgvKeranjang_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Header cells get default painting plus a translucent white divider on the right
            // edge, inset 8 px top and bottom and skipped for the last column.
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                e.PaintBackground(e.CellBounds, true);
                e.PaintContent(e.CellBounds);
                if (e.ColumnIndex < dgvKeranjang.Columns.Count - 1)
                {
                    using (Pen p = new Pen(Color.FromArgb(150, 255, 255, 255), 1f))
                    {
                        e.Graphics.DrawLine(p, e.CellBounds.Right - 1, e.CellBounds.Top + 8, e.CellBounds.Right - 1, e.CellBounds.Bottom - 8);
                    }
                }
                e.Handled = true;
                return;
            }

            // Money cells draw "Rp" in a 30 px box on the left and the number right-aligned with a
            // 6 px margin; a null value falls through to default painting.
            if (e.RowIndex >= 0 && (e.ColumnIndex == dgvKeranjang.Columns["Harga"].Index || e.ColumnIndex == dgvKeranjang.Columns["Netto"].Index))
            {
                e.PaintBackground(e.CellBounds, true);
                if (e.Value != null)
                {
                    double val = CleanToDouble(e.Value.ToString());
                    Color textColor = (e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor;
                    Rectangle rcRp = new Rectangle(e.CellBounds.X + 4, e.CellBounds.Y, 30, e.CellBounds.Height);
                    Rectangle rcText = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 6, e.CellBounds.Height);
                    TextRenderer.DrawText(e.Graphics, "Rp", e.CellStyle.Font, rcRp, textColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
                    
                    string formattedVal = "";
                    // Netto is shown rounded to whole rupiah while Harga keeps up to three
                    // decimals, so 12500.5 displays as "12.501" in Netto but "12.500,5" in Harga.
                    if (e.ColumnIndex == dgvKeranjang.Columns["Netto"].Index)
                        formattedVal = Math.Round(val, 0, MidpointRounding.AwayFromZero).ToString("#,##0", new CultureInfo("id-ID"));
                    else
                        formattedVal = val.ToString("#,##0.###", new CultureInfo("id-ID"));

                    TextRenderer.DrawText(e.Graphics, formattedVal, e.CellStyle.Font, rcText, textColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                    e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                    e.Handled = true;
                    return;
                }
            }

            // These columns are drawn as white input boxes with a grey border inside the cell;
            // there is no return, but the delete-button check below never matches these columns.
            if (e.RowIndex >= 0 && (e.ColumnIndex == dgvKeranjang.Columns["Konversi"].Index || 
                                    e.ColumnIndex == dgvKeranjang.Columns["Batch"].Index || 
                                    e.ColumnIndex == dgvKeranjang.Columns["ED"].Index || 
                                    e.ColumnIndex == dgvKeranjang.Columns["Qty"].Index ||
                                    e.ColumnIndex == dgvKeranjang.Columns["Disc"].Index))
            {
                e.PaintBackground(e.CellBounds, true);
                Rectangle rcInput = new Rectangle(e.CellBounds.X + 3, e.CellBounds.Y + 4, e.CellBounds.Width - 7, e.CellBounds.Height - 9);
                using (Pen pen = new Pen(Color.FromArgb(200, 200, 200), 1f))
                {
                    e.Graphics.FillRectangle(Brushes.White, rcInput);
                    e.Graphics.DrawRectangle(pen, rcInput);
                }
                e.PaintContent(e.CellBounds);
                e.Handled = true;
            }

            // The delete cell is painted as a red rounded rectangle inset 6 px, with 4 px corner
            // arcs and a white cross glyph centred on it.
            if (e.RowIndex >= 0 && e.ColumnIndex == dgvKeranjang.Columns["HAPUS"].Index)
            {
                e.PaintBackground(e.CellBounds, true);
                Rectangle rcBtn = new Rectangle(e.CellBounds.X + 6, e.CellBounds.Y + 6, e.CellBounds.Width - 12, e.CellBounds.Height - 12);
                using (GraphicsPath path = new GraphicsPath())
                {
                    int r = 4;
                    path.AddArc(rcBtn.X, rcBtn.Y, r, r, 180, 90);
                    path.AddArc(rcBtn.Right - r, rcBtn.Y, r, r, 270, 90);
                    path.AddArc(rcBtn.Right - r, rcBtn.Bottom - r, r, r, 0, 90);
                    path.AddArc(rcBtn.X, rcBtn.Bottom - r, r, r, 90, 90);
                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    using (SolidBrush br = new SolidBrush(Color.FromArgb(220, 53, 69)))
                    {
                        e.Graphics.FillPath(br, path);
                    }
                }
                TextRenderer.DrawText(e.Graphics, "❌", new Font("Segoe UI Emoji", 8f, FontStyle.Regular), rcBtn, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                e.Handled = true;
            }
        }

        private void DgvKeranjang_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks and view mode leave the cart untouched, so neither deletion nor the
            // date picker is available then.
            if (e.RowIndex < 0) return;
            if (isViewMode) return;

            if (e.ColumnIndex == dgvKeranjang.Columns["HAPUS"].Index)
            {
                // Totals are recomputed right after removal because HitungUlangTotal sums only the
                // rows still present.
                dgvKeranjang.Rows.RemoveAt(e.RowIndex);
                HitungUlangTotal();
            }
            else if (e.ColumnIndex == dgvKeranjang.Columns["ED"].Index)
            {
                // The display rectangle is relative to the grid, so the grid's Left and Top are
                // added; the picker lands on the cell only when it shares the grid's parent.
                Rectangle rect = dgvKeranjang.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                dtpGridED.Size = new Size(rect.Width, rect.Height);
                dtpGridED.Location = new Point(rect.X + dgvKeranjang.Left, rect.Y + dgvKeranjang.Top);
                string currentEd = dgvKeranjang.Rows[e.RowIndex].Cells["ED"].Value?.ToString();
                // The stored text is the yyyy-MM-dd string written by SimpanTanggalED; an empty ED
                // starts the picker two years from today.
                if (!string.IsNullOrEmpty(currentEd)) dtpGridED.Value = DateTime.Parse(currentEd);
                else dtpGridED.Value = DateTime.Now.AddYears(2);

                dtpGridED.Visible = true;
                dtpGridED.BringToFront();
                dtpGridED.Focus();
            }
        }

        /// <summary>
        /// Writes the picker's date back only while the picker is visible and the current cell is
        /// still ED, storing it as yyyy-MM-dd and hiding the picker.
        /// </summary>
        private void SimpanTanggalED()
        {
            if (dtpGridED.Visible && dgvKeranjang.CurrentCell != null && dgvKeranjang.CurrentCell.ColumnIndex == dgvKeranjang.Columns["ED"].Index)
            {
                dgvKeranjang.CurrentCell.Value = dtpGridED.Value.ToString("yyyy-MM-dd");
                dtpGridED.Visible = false;
            }
        }

        private void DgvKeranjang_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Committing on every dirty change makes checkbox and combo edits raise
            // CellValueChanged immediately instead of only when the cell is left.
            if (dgvKeranjang.IsCurrentCellDirty) dgvKeranjang.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// Recomputes one row's Netto whenever any of its cells change, then refreshes the invoice
        /// totals. Writing Harga or Netto below raises this event again for that row; Mono raises
        /// it even for an unchanged value, so a Netto change returns at once to end the recursion.
        /// </summary>
        private void DgvKeranjang_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex == dgvKeranjang.Columns["Netto"].Index) return;
            DataGridViewRow row = dgvKeranjang.Rows[e.RowIndex];

            // Choosing a unit other than the factory pack divides the reference price by Konversi:
            // a reference of 120000 per box with Konversi 10 gives Harga 12000. A Konversi below
            // 1, including empty, counts as 1 so the division never uses zero.
            if (e.ColumnIndex == dgvKeranjang.Columns["SatuanBeli"].Index)
            {
                string satuanPilihan = row.Cells["SatuanBeli"].Value?.ToString() ?? "";
                string satuanPabrik = row.Cells["MasterBeli"].Value?.ToString() ?? "";
                double konversi = CleanToDouble(row.Cells["Konversi"].Value?.ToString());
                if (konversi < 1) konversi = 1;
                double hargaAcuan = CleanToDouble(row.Cells["HargaAcuanBeli"].Value?.ToString());

                if (satuanPilihan != satuanPabrik)
                    row.Cells["Harga"].Value = hargaAcuan / konversi;
                else
                    row.Cells["Harga"].Value = hargaAcuan;
            }

            // Harga, Disc and PPN are cleared only on the FOC change itself, but while FOC stays
            // checked the calculation below also treats price and discount as 0; unchecking FOC
            // does not bring the old price back.
            bool isFoc = Convert.ToBoolean(row.Cells["FOC"].Value);
            if (isFoc && e.ColumnIndex == dgvKeranjang.Columns["FOC"].Index)
            {
                row.Cells["Harga"].Value = 0;
                row.Cells["Disc"].Value = 0;
                row.Cells["PPN"].Value = false;
            }

            double qty = CleanToDouble(row.Cells["Qty"].Value?.ToString());
            double harga = isFoc ? 0 : CleanToDouble(row.Cells["Harga"].Value?.ToString());
            double diskon = isFoc ? 0 : CleanToDouble(row.Cells["Disc"].Value?.ToString());

            // Example with PPN rate 11: Qty 2, Harga 10000 and Disc 10 give subtotal 20000, 18000
            // after discount, PPN 1980 and Netto 19980.
            double subTotal = qty * harga;
            double afterDisc = subTotal - (subTotal * (diskon / 100));
            double nilaiPPN = Convert.ToBoolean(row.Cells["PPN"].Value) ? afterDisc * (currentPPNRate / 100) : 0;
            double netto = afterDisc + nilaiPPN;

            // Netto is stored already rounded half away from zero, and HitungUlangTotal adds these
            // rounded values.
            row.Cells["Netto"].Value = Math.Round(netto, 0, MidpointRounding.AwayFromZero);
            HitungUlangTotal();
        }

        private void DgvKeranjang_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses one editing control across cells, so the key filter is detached
            // first and re-attached only for numeric columns; otherwise a text box reused for
            // Batch would keep rejecting letters.
            e.Control.KeyPress -= new KeyPressEventHandler(NumericKolom_KeyPress);
            if (dgvKeranjang.CurrentCell.ColumnIndex == dgvKeranjang.Columns["Qty"].Index ||
                dgvKeranjang.CurrentCell.ColumnIndex == dgvKeranjang.Columns["Harga"].Index ||
                dgvKeranjang.CurrentCell.ColumnIndex == dgvKeranjang.Columns["Disc"].Index ||
                dgvKeranjang.CurrentCell.ColumnIndex == dgvKeranjang.Columns["Konversi"].Index)
            {
                if (e.Control is TextBox tb)
                {
                    tb.KeyPress += new KeyPressEventHandler(NumericKolom_KeyPress);
                    // The editor text is rewritten in the same id-ID format as the display, with
                    // zero shown as "0", so the typed value and the shown value agree.
                    double val = dgvKeranjang.CurrentCell.Value is double d ? d : CleanToDouble(tb.Text);
                    tb.Text = (val == 0) ? "0" : val.ToString("#,##0.###", new CultureInfo("id-ID"));
                }
            }
        }

        private void DgvKeranjang_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            if (e.ColumnIndex == dgvKeranjang.Columns["Qty"].Index ||
                e.ColumnIndex == dgvKeranjang.Columns["Harga"].Index ||
                e.ColumnIndex == dgvKeranjang.Columns["Disc"].Index ||
                e.ColumnIndex == dgvKeranjang.Columns["Konversi"].Index)
            {
                if (e.Value != null)
                {
                    // Typed text is stored back as a double; for example "1.500" becomes 1500 and
                    // "2,5" becomes 2.5, and later calculations rely on these stored doubles.
                    e.Value = CleanToDouble(e.Value.ToString());
                    e.ParsingApplied = true;
                }
            }
        }

        private void NumericKolom_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, dot, comma and control keys such as backspace pass; every other
            // character, including the minus sign, is swallowed.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != ',')
            {
                e.Handled = true;
            }
        }

        private void TampilkanPopupPencarianObat(string initialKeyword = "")
        {
            // Each call builds a new modal popup; the search grid is read-only with whole-row
            // selection, and the double-clicked row is what gets added.
            Form popup = new Form { Text = "Pencarian Master Barang (F1)", Size = new Size(700, 450), StartPosition = FormStartPosition.CenterScreen, FormBorderStyle = FormBorderStyle.FixedDialog };
            TextBox txtPencarian = new TextBox { Left = 10, Top = 10, Width = 660, Font = new Font("Segoe UI", 12F), Text = initialKeyword };
            DataGridView dgvSearch = new DataGridView { Left = 10, Top = 50, Width = 660, Height = 350, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, RowHeadersVisible = false };
            popup.Controls.Add(txtPencarian);
            popup.Controls.Add(dgvSearch);

            Action loadData = () =>
            {
                // Only active items that are not consignment stock are listed. A non-empty keyword
                // is matched case-insensitively as a substring of code, barcode or name, and is
                // passed as a parameter rather than written into the SQL text.
                string q = "SELECT ItemID, Kode_Barang, Nama_Barang, Kemasan_Beli, Kemasan_Jual, Konversi FROM Items WHERE Is_Active = 1 AND COALESCE(Is_Konsinyasi, 0) = 0";
                NpgsqlParameter[] prms = null;
                if (!string.IsNullOrEmpty(txtPencarian.Text))
                {
                    q += " AND (Kode_Barang ILIKE '%' || @kw || '%' OR Barcode_SKU ILIKE '%' || @kw || '%' OR Nama_Barang ILIKE '%' || @kw || '%')";
                    prms = new NpgsqlParameter[] { new NpgsqlParameter("@kw", txtPencarian.Text) };
                }
                dgvSearch.DataSource = DatabaseHelper.ExecuteQuery(q, prms);
                if (dgvSearch.Columns.Contains("ItemID")) dgvSearch.Columns["ItemID"].Visible = false;
                if (dgvSearch.Columns.Contains("Nama_Barang")) dgvSearch.Columns["Nama_Barang"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            };

            loadData();
            // The query reruns on every keystroke, so the list always reflects the current
            // keyword.
            txtPencarian.TextChanged += (s, e) => loadData();
            dgvSearch.CellDoubleClick += (s, e) => {
                if (e.RowIndex >= 0)
                {
                    // The row's DataBoundItem is a DataRowView because the grid is bound to the
                    // DataTable returned by ExecuteQuery.
                    DataRowView drv = (DataRowView)dgvSearch.Rows[e.RowIndex].DataBoundItem;
                    MasukkanKeKeranjang(drv.Row);
                    popup.DialogResult = DialogResult.OK;
                    popup.Close();
                }
            };
            // When the popup opens, focus and the caret go to the end of the seeded keyword so
            // typing continues from it.
            popup.Shown += (s, e) => { txtPencarian.Focus(); txtPencarian.SelectionStart = txtPencarian.Text.Length; };

            // Only a double-click selection returns OK and clears the main search box; closing the
            // popup any other way keeps the typed text.
            if (popup.ShowDialog() == DialogResult.OK)
            {
                txtCariObat.Clear();
                txtCariObat.Focus();
            }
        }

        private void CariObatByBarcode(string keyword)
        {
            if (string.IsNullOrEmpty(keyword)) return;
            // ILIKE without added wildcards does a case-insensitive whole-value match on code or
            // barcode; the first matching row is taken, and no match opens the popup seeded with
            // the keyword.
            DataTable dt = DatabaseHelper.ExecuteQuery("SELECT ItemID, Kode_Barang, Nama_Barang, Kemasan_Beli, Kemasan_Jual, Konversi FROM Items WHERE Is_Active = 1 AND COALESCE(Is_Konsinyasi, 0) = 0 AND (Kode_Barang ILIKE @kw OR Barcode_SKU ILIKE @kw)", new NpgsqlParameter[] { new NpgsqlParameter("@kw", keyword) });
            if (dt.Rows.Count > 0)
            {
                MasukkanKeKeranjang(dt.Rows[0]);
                txtCariObat.Clear();
                txtCariObat.Focus();
            }
            else
            {
                TampilkanPopupPencarianObat(keyword);
            }
        }

        /// <summary>
        /// Each call appends a new row, so adding an item already in the cart creates a separate
        /// line rather than raising its quantity.
        /// </summary>
        private void MasukkanKeKeranjang(DataRow masterRow)
        {
            int itemID = Convert.ToInt32(masterRow["ItemID"]);
            string kode = masterRow["Kode_Barang"].ToString();
            string nama = masterRow["Nama_Barang"].ToString();
            string satB = masterRow["Kemasan_Beli"].ToString();
            string satJ = masterRow["Kemasan_Jual"].ToString();
            string konv = masterRow["Konversi"].ToString();

            double hrg = 0;
            try
            {
                // The default price is Harga_Box from the purchase with the highest FakturID for
                // this item; no history or any query error leaves it at 0.
                DataTable dtLastPrice = DatabaseHelper.ExecuteQuery($"SELECT Harga_Box FROM PurchaseDetails JOIN Purchases ON PurchaseDetails.FakturID = Purchases.FakturID WHERE ItemID = {itemID} ORDER BY Purchases.FakturID DESC LIMIT 1", null);
                if (dtLastPrice.Rows.Count > 0) hrg = Convert.ToDouble(dtLastPrice.Rows[0]["Harga_Box"]);
            }
            catch { }

            // Each assignment below raises CellValueChanged, so Netto and the totals are
            // recomputed several times while the row is only partly filled.
            int r = dgvKeranjang.Rows.Add();
            DataGridViewRow row = dgvKeranjang.Rows[r];
            row.Cells["ItemID"].Value = itemID;
            row.Cells["Kode"].Value = kode;
            row.Cells["Nama"].Value = nama;
            row.Cells["MasterBeli"].Value = satB;
            row.Cells["Konversi"].Value = konv;
            // The arrow prefix is only for display and goes into a read-only column.
            row.Cells["MasterJual"].Value = "➔ " + satJ;
            row.Cells["Batch"].Value = "";
            row.Cells["ED"].Value = "";

            DataGridViewComboBoxCell cboSatuan = (DataGridViewComboBoxCell)row.Cells["SatuanBeli"];
            cboSatuan.Items.Clear();
            cboSatuan.Items.Add(satB);
            // The unit list holds the factory pack and, when it differs and is not empty, the
            // selling unit as well.
            if (satB != satJ && !string.IsNullOrEmpty(satJ)) cboSatuan.Items.Add(satJ);
            cboSatuan.Value = satB;

            // These values must be set after the combo, because setting SatuanBeli copies
            // HargaAcuanBeli, still empty at that point, into Harga; the Harga assignment that
            // follows restores the looked-up price.
            row.Cells["HargaAcuanBeli"].Value = hrg;
            row.Cells["Qty"].Value = 1;
            row.Cells["Harga"].Value = hrg;
            row.Cells["Disc"].Value = 0;
            row.Cells["PPN"].Value = false;
            row.Cells["FOC"].Value = false;
            // Netto equals the price because a new row has Qty 1, no discount and no PPN.
            row.Cells["Netto"].Value = hrg;

            HitungUlangTotal();
        }

        /// <summary>
        /// Removes "Rp", "%" and spaces, then decides which separator is decimal. When both appear,
        /// the last one is decimal, so "1.234,56" and "1,234.56" both give 1234.56. A single comma
        /// is decimal ("2,5" gives 2.5), while several commas are thousands ("1,234,567" gives
        /// 1234567).
        /// </summary>
        private double CleanToDouble(string teks)
        {
            if (string.IsNullOrWhiteSpace(teks)) return 0;
            string angka = teks.Replace("Rp", "").Replace("%", "").Replace(" ", "").Trim();
            int lastDotIndex = angka.LastIndexOf('.');
            int lastCommaIndex = angka.LastIndexOf(',');

            if (lastDotIndex >= 0 && lastCommaIndex >= 0)
            {
                if (lastCommaIndex > lastDotIndex) { angka = angka.Replace(".", ""); angka = angka.Replace(",", "."); }
                else { angka = angka.Replace(",", ""); }
            }
            else if (lastCommaIndex >= 0 && lastDotIndex == -1)
            {
                if (angka.IndexOf(',') == lastCommaIndex) angka = angka.Replace(",", ".");
                else angka = angka.Replace(",", "");
            }
            else if (lastDotIndex >= 0 && lastCommaIndex == -1)
            {
                // A single dot is kept as decimal unless exactly three characters follow it, so
                // "2.5" gives 2.5, while "1.500" and "1.234.567" lose their dots and give 1500 and
                // 1234567.
                int digitsAfterDot = angka.Length - 1 - lastDotIndex;
                if (!(angka.IndexOf('.') == lastDotIndex && digitsAfterDot != 3)) angka = angka.Replace(".", "");
            }
            // Everything except digits, minus and dot is dropped before an invariant parse; null,
            // blank or unparsable text yields 0.
            double.TryParse(new string(angka.Where(c => char.IsDigit(c) || c == '-' || c == '.').ToArray()), NumberStyles.Any, CultureInfo.InvariantCulture, out double hasil);
            return hasil;
        }

        /// <summary>
        /// The grand total adds the stored, already rounded Netto values, whereas the PPN label is
        /// recomputed from each row's cells without rounding.
        /// </summary>
        private void HitungUlangTotal()
        {
            double totalAktual = 0, totalPPN = 0;
            foreach (DataGridViewRow row in dgvKeranjang.Rows)
            {
                double qty = CleanToDouble(row.Cells["Qty"].Value?.ToString());
                double harga = Convert.ToBoolean(row.Cells["FOC"].Value) ? 0 : CleanToDouble(row.Cells["Harga"].Value?.ToString());
                double diskon = Convert.ToBoolean(row.Cells["FOC"].Value) ? 0 : CleanToDouble(row.Cells["Disc"].Value?.ToString());
                double subTotal = qty * harga;
                double afterDisc = subTotal - (subTotal * (diskon / 100));
                
                double rowPPN = Convert.ToBoolean(row.Cells["PPN"].Value) ? afterDisc * (currentPPNRate / 100) : 0;
                totalPPN += rowPPN;
                totalAktual += CleanToDouble(row.Cells["Netto"].Value?.ToString());
            }

            lblTotalPPN.Text = string.Format("Total PPN Item: Rp {0:N0}", totalPPN);
            // Commas are removed before parsing, so in these boxes a comma is never a decimal
            // separator: "1,500" gives 1500.
            double diskonGlobal = CleanToDouble(txtDiskonGlobal.Text.Replace(",", ""));
            double lainLain = CleanToDouble(txtLainLain.Text.Replace(",", ""));
            // The global discount and other charges are flat rupiah amounts; for example Netto
            // values of 19980 and 50000, with discount 1000 and other charges 500, give 69480.
            double grandTotal = totalAktual - diskonGlobal + lainLain;
            // N0 here uses the current thread culture, unlike the grid, which formats with id-ID.
            lblGrandTotalValue.Text = "Rp " + Math.Round(grandTotal).ToString("N0");
        }

        private void ResetFormFaktur()
        {
            // Zeroing editFakturID and clearing currentRefPO put the form back into new-invoice
            // mode with no purchase-order reference.
            this.editFakturID = 0;
            this.currentRefPO = "";
            lblTitleEntry.Text = "         Entry Pembelian PBF";
            // The PO reference label is found by name inside pnlEntrySpacer and cleared only if it
            // exists as a Label.
            if (pnlEntrySpacer.Controls["lblRefPO"] is Label lblRefPO) lblRefPO.Text = "";

            txtNoFaktur.Clear(); txtNoPajak.Clear();
            cmbSupplier.SelectedIndex = -1; cmbSupplier.Text = "";
            // Passing through -1 before selecting 0 forces a real index change, so
            // selection-changed handlers run even when the first item was already selected.
            cmbMetodeBayar.SelectedIndex = -1; if (cmbMetodeBayar.Items.Count > 0) cmbMetodeBayar.SelectedIndex = 0;
            cmbLamaTempo.SelectedIndex = -1; if (cmbLamaTempo.Items.Count > 0) cmbLamaTempo.SelectedIndex = 0;
            dtpTanggalFaktur.Value = DateTime.Now;
            txtDiskonGlobal.Text = "0"; txtLainLain.Text = "0";
            // Clearing the rows and recomputing makes both labels show zero, since the global
            // discount and other charges were just set to "0".
            dgvKeranjang.Rows.Clear();
            HitungUlangTotal();
        }
    }
}
