/*
 * Records and reviews returns of goods against posted purchase invoices in PostgreSQL. The history
 * view lists returns filtered by date and keyword, and opens either a read-only detail dialog or a
 * paged print preview for a row. The entry view lets the user pick an invoice in CariFaktur, set
 * the quantity and unit for each line, and save. Grid cells carry prices and quantities, often as
 * formatted text, which CleanToDouble parses back on every recalculation. ProsesSimpanRetur writes
 * the return to the database in one transaction and then rebuilds the monthly stock balances of
 * each returned item.
 */
using MaterialSkin;
using MaterialSkin.Controls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Globalization;
using System.Windows.Forms;
using Npgsql;
using NpgsqlTypes;
using GalsaNo.Helpers;

namespace GalsaNo
{
    public class Frm_Retur_Pembelian : MaterialForm
    {
        // Variabel State
        private long activeFakturID = 0;
        /// <summary>
        /// True while the entry view shows a saved return. The edit handlers return early, the
        /// painter skips the input boxes and the delete buttons, and BukaModeInput locks the search
        /// and reason controls.
        /// </summary>
        private bool isViewMode = false;
        /// <summary>
        /// ID of the return being printed. CetakBuktiRetur sets it before the preview, because
        /// PdRetur_PrintPage receives only the print event arguments and reads the ID from here.
        /// </summary>
        private long printReturID = 0;
        /// <summary>
        /// Index of the next detail row to print. It carries over from one PrintPage call to the
        /// next, so each page continues where the previous one stopped, and BeginPrint sets it back
        /// to 0.
        /// </summary>
        private int printBarisRetur = 0;

        /// <summary>
        /// Loads the tax percentage from the first active SettingPajak row into currentPPNRate. If
        /// the query returns nothing or throws, the rate keeps its current value.
        /// </summary>
        private void InisialisasiDatabasePenunjang()
        {
            try
            {
                // LIMIT 1 without ORDER BY takes whichever active row the server returns first, so
                // only one active row is expected.
                DataTable dtTax = DatabaseHelper.ExecuteQuery("SELECT Persentase FROM SettingPajak WHERE Is_Active = 1 LIMIT 1");
                if (dtTax.Rows.Count > 0)
                {
                    // The stored value is a percentage, for example 11, not a fraction;
                    // HitungSubtotalBarisRetur divides it by 100.
                    currentPPNRate = Convert.ToDouble(dtTax.Rows[0][0]);
                }
            }
            catch { }
        }

        /// <summary>
        /// Runs once when the form loads. The order matters: the schema columns must exist before
        /// any query that reads them, and the grids must be built before LoadRiwayat binds data to
        /// them.
        /// </summary>
        private void Frm_Load(object sender, EventArgs e)
        {
            // 1. Kunci filter tanggal riwayat default ke dari awal bulan sampai hari ini
            dtpAwal.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);

            // 2. Load ikon gambar
            try
            {
                // Icons are looked up next to the executable. A missing file skips the images, and
                // any load error is swallowed so the form still opens.
                string folderIcons = Path.Combine(Application.StartupPath, "Icons");
                string icRetur = Path.Combine(folderIcons, "icon_returpembelian.png");
                if (File.Exists(icRetur))
                {
                    // Each image is scaled into a new 48 by 48 bitmap. KunciWarnaHeader runs later
                    // in Frm_Load and replaces the image on lblTitleInput.
                    lblTitleRiwayat.Image = new Bitmap(Image.FromFile(icRetur), new Size(48, 48));
                    lblTitleInput.Image = new Bitmap(Image.FromFile(icRetur), new Size(48, 48));
                }
            }
            catch { }

            // 3. Siapkan struktur database Retur & PPN
            try
            {
                // Adds the three detail columns that saving, viewing and printing read and write.
                // IF NOT EXISTS makes these statements harmless on every later load.
                DatabaseHelper.ExecuteNonQuery("ALTER TABLE PurchaseReturnDetails ADD COLUMN IF NOT EXISTS PPN_Refund NUMERIC DEFAULT 0;");
                DatabaseHelper.ExecuteNonQuery("ALTER TABLE PurchaseReturnDetails ADD COLUMN IF NOT EXISTS Satuan_Retur VARCHAR(50);");
                // Konversi defaults to 1. Older detail rows therefore count one stored unit as one
                // unit when the stock-card query and LihatDataRetur fall back on it.
                DatabaseHelper.ExecuteNonQuery("ALTER TABLE PurchaseReturnDetails ADD COLUMN IF NOT EXISTS Konversi NUMERIC DEFAULT 1;");

                // Same tax lookup as InisialisasiDatabasePenunjang. Because of the shared catch, a
                // failure in any ALTER above also skips this read, leaving the rate at its field
                // default of 11.
                DataTable dtTax = DatabaseHelper.ExecuteQuery("SELECT Persentase FROM SettingPajak WHERE Is_Active = 1 LIMIT 1");
                if (dtTax.Rows.Count > 0)
                {
                    currentPPNRate = Convert.ToDouble(dtTax.Rows[0][0]);
                }
            }
            catch { }

            // 4. Inisialisasi UI & Warna
            SetupModernPanels();
            // Both grids get fixed columns here. SetupGridRiwayat must come before LoadRiwayat
            // because the history grid maps columns by DataPropertyName and does not generate
            // them.
            SetupGridRiwayat();
            SetupGridRetur();

            // 5. Load awal
            LoadRiwayat();
            // Runs last, so its colours and icons override whatever the designer and the earlier
            // icon step set.
            KunciWarnaHeader();
        }

        /// <summary>
        /// Forces the form's base colours onto the panels, cards and grids, and reloads the title
        /// icons with left alignment. The titles start with spaces, which leave room for the
        /// 48-pixel image.
        /// </summary>
        public void KunciWarnaHeader()
        {
            Color bgBase = Color.FromArgb(243, 244, 246);
            this.BackColor = bgBase;
            pnlMain.BackColor = bgBase;
            pnlRiwayat.BackColor = bgBase;
            pnlInput.BackColor = bgBase;
            cardRiwayat.BackColor = Color.White;
            cardInput.BackColor = Color.White;
            dgvRiwayat.BackgroundColor = Color.White;
            dgvRetur.BackgroundColor = Color.White;
            pnlFooter.BackColor = Color.FromArgb(248, 249, 250);

            try
            {
                string folderIcons = Path.Combine(Application.StartupPath, "Icons");
                string icRetur = Path.Combine(folderIcons, "icon_returpembelian.png");
                if (File.Exists(icRetur))
                {
                    lblTitleRiwayat.Image = new Bitmap(Image.FromFile(icRetur), new Size(48, 48));
                    lblTitleRiwayat.TextAlign = ContentAlignment.MiddleLeft;
                    lblTitleRiwayat.ImageAlign = ContentAlignment.MiddleLeft;
                }
                // The entry title uses a different icon from the one set in Frm_Load. Since this
                // method runs after that step, this image is the one that stays.
                string icBarang = Path.Combine(folderIcons, "icon_masterbarang.png");
                if (File.Exists(icBarang))
                {
                    lblTitleInput.Image = new Bitmap(Image.FromFile(icBarang), new Size(48, 48));
                    lblTitleInput.TextAlign = ContentAlignment.MiddleLeft;
                    lblTitleInput.ImageAlign = ContentAlignment.MiddleLeft;
                }
            }
            catch { }
        }

        /// <summary>
        /// Turns each listed panel into a rounded, bordered input box around its first TextBox. The
        /// border is repainted on focus changes and resize, and a click on the panel moves focus
        /// into the box.
        /// </summary>
        private void SetupModernPanels()
        {
            Panel[] allModernPanels = { pnlBorderCariRiwayat, pnlBorderCariFaktur, pnlBorderAlasan };
            foreach (Panel pnl in allModernPanels)
            {
                // A null entry in the array is skipped instead of throwing.
                if (pnl == null) continue;
                // Only the first TextBox child is styled. A panel without one still gets the
                // border, but no focus behaviour.
                TextBox txt = pnl.Controls.OfType<TextBox>().FirstOrDefault();
                if (txt != null)
                {
                    txt.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                    txt.Left = 8;
                    // The box is inset 8 pixels on each side and centred vertically. For example,
                    // a 34-pixel panel holding a 21-pixel box puts its top at (34 - 21) / 2 = 6.
                    txt.Width = pnl.Width - 16;
                    txt.Top = (pnl.Height - txt.Height) / 2;
                }

                // Every paint clears the panel to white and draws a rounded rectangle with 8-pixel
                // corner arcs. The arcs go clockwise from the top-left, and CloseFigure joins them
                // with straight edges.
                pnl.Paint += (s, e) =>
                {
                    // A zero-sized panel, for example while docked panels are hidden, has nothing
                    // to paint.
                    if (pnl.Width <= 0 || pnl.Height <= 0) return;
                    e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    e.Graphics.Clear(Color.White);

                    Color borderColor = Color.FromArgb(170, 170, 170);
                    int borderWidth = 1;
                    // Subtracting 3 keeps the 1-pixel pen inside the client area. For a 262 by 29
                    // panel this draws from (1,1) at size 259 by 26.
                    Rectangle drawRect = new Rectangle(1, 1, pnl.Width - 3, pnl.Height - 3);

                    // When focused, the border becomes blue and 2 pixels wide, and it is inset one
                    // more pixel so the thicker stroke is not clipped.
                    if (txt != null && txt.Focused)
                    {
                        borderColor = Color.FromArgb(41, 128, 185);
                        borderWidth = 2;
                        drawRect = new Rectangle(2, 2, pnl.Width - 5, pnl.Height - 5);
                    }

                    using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
                    {
                        int radius = 8;
                        // Very small panels could produce a rectangle with negative width, and
                        // adding arcs to it is skipped.
                        if (drawRect.Width > 0 && drawRect.Height > 0)
                        {
                            path.AddArc(drawRect.X, drawRect.Y, radius, radius, 180, 90);
                            path.AddArc(drawRect.Right - radius, drawRect.Y, radius, radius, 270, 90);
                            path.AddArc(drawRect.Right - radius, drawRect.Bottom - radius, radius, radius, 0, 90);
                            path.AddArc(drawRect.X, drawRect.Bottom - radius, radius, radius, 90, 90);
                            path.CloseFigure();
                            using (Pen borderPen = new Pen(borderColor, borderWidth))
                            {
                                e.Graphics.DrawPath(borderPen, path);
                            }
                        }
                    }
                };

                // Keeps the box vertically centred when the panel height changes. Invalidate
                // forces the border to be redrawn at the new size.
                pnl.Resize += (s, e) =>
                {
                    if (txt != null)
                    {
                        txt.Top = (pnl.Height - txt.Height) / 2;
                        txt.Refresh();
                    }
                    pnl.Invalidate();
                };

                if (txt != null)
                {
                    // Focus changes only repaint the panel; the Paint handler reads txt.Focused to
                    // pick the border style.
                    txt.GotFocus += (s, e) => pnl.Invalidate();
                    txt.LostFocus += (s, e) => pnl.Invalidate();
                    // Clicking the padding around the box also starts typing in it.
                    pnl.Click += (s, e) => { txt.Focus(); };
                }
            }
        }

        // Variabel Global Form
        private string activeMetodeBayar = "";
        /// <summary>
        /// Tax percentage applied to lines whose purchase detail has tax. It stays 11 unless a
        /// SettingPajak read succeeds. activeMetodeBayar, declared just above, holds the selected
        /// invoice's payment method, and the value CASH switches the save to the cash account.
        /// </summary>
        private double currentPPNRate = 11;

        /// <summary>
        /// Wires all handlers once, before the form loads. The grid columns these handlers
        /// reference by name are created only later in Frm_Load by SetupGridRiwayat and
        /// SetupGridRetur.
        /// </summary>
        public Frm_Retur_Pembelian()
        {
            InitializeComponent();

            this.FormStyle = MaterialForm.FormStyles.StatusAndActionBar_None;
            this.Padding = new Padding(0);
            this.Load += Frm_Load;

            // EVENT Wiring Logic & UI
            btnTambahRetur.Click += (s, e) =>
            {
                // Layout is suspended while panels swap, so the form is laid out once when
                // ResumeLayout runs.
                this.SuspendLayout();
                BukaModeInput(false);
                if (this.TopLevelControl != null)
                {
                    // Searches the whole host window recursively for a control named pnlSidebar
                    // and hides it while the entry view is open. If the host has no such control,
                    // nothing happens.
                    Control[] foundSidebar = this.TopLevelControl.Controls.Find("pnlSidebar", true);
                    if (foundSidebar.Length > 0) foundSidebar[0].Visible = false;
                }
                this.ResumeLayout(true);
            };

            btnKembali.Click += (s, e) =>
            {
                this.SuspendLayout();
                pnlInput.Visible = false;
                pnlRiwayat.Visible = true;
                // Coming back reloads the history, so a return saved in the entry view appears in
                // the list.
                LoadRiwayat();
                if (this.TopLevelControl != null)
                {
                    Control[] foundSidebar = this.TopLevelControl.Controls.Find("pnlSidebar", true);
                    if (foundSidebar.Length > 0) foundSidebar[0].Visible = true;
                }
                this.ResumeLayout(true);
            };

            btnFilter.Click += (s, e) => LoadRiwayat();
            // Every text change, including the hint being set or cleared on focus, queries the
            // database again.
            txtCariRiwayat.TextChanged += (s, e) => LoadRiwayat();
            dgvRetur.CellValueChanged += DgvRetur_CellValueChanged;
            // Commits the pending edit straight away for the quantity and unit cells.
            // CellValueChanged then fires while the user is still in the cell, so the subtotal and
            // the combo-driven price update at once instead of when the cell is left.
            dgvRetur.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (dgvRetur.IsCurrentCellDirty)
                {
                    if (dgvRetur.CurrentCell.ColumnIndex == dgvRetur.Columns["QTY_RETUR"].Index ||
                        dgvRetur.CurrentCell.ColumnIndex == dgvRetur.Columns["SatuanRetur"].Index)
                    {
                        dgvRetur.CommitEdit(DataGridViewDataErrorContexts.Commit);
                    }
                }
            };
            dgvRetur.EditingControlShowing += DgvRetur_EditingControlShowing;
            dgvRetur.CellClick += DgvRetur_CellClick;

            btnCariFaktur.Click += (s, e) => CariFaktur();
            // Enter is swallowed to stop the beep and any default button, and the invoice picker
            // opens. The picker starts from its own empty search box, not from this text.
            txtCariFaktur.KeyDown += (s, e) => { if (e.KeyCode == Keys.Return) { e.Handled = true; e.SuppressKeyPress = true; CariFaktur(); } };

            btnSimpanRetur.Click += (s, e) => ProsesSimpanRetur();

            // Placeholder abu-abu pada kotak pencarian
            txtCariRiwayat.Text = "🔍 Cari No Retur / Faktur...";
            // Setting the hint raises TextChanged, which is already wired, so LoadRiwayat runs
            // once here. That is why LoadRiwayat maps this exact hint text to an empty keyword.
            txtCariRiwayat.ForeColor = Color.Gray;

            txtCariRiwayat.GotFocus += (s, e) =>
            {
                // The hint is removed only if it is still the exact hint text; text the user typed
                // stays.
                if (txtCariRiwayat.Text == "🔍 Cari No Retur / Faktur...")
                {
                    txtCariRiwayat.Text = "";
                    txtCariRiwayat.ForeColor = Color.FromArgb(31, 41, 55);
                }
            };
            txtCariRiwayat.LostFocus += (s, e) =>
            {
                // A blank box gets the grey hint back on leave. The resulting text change reloads
                // the history with no keyword.
                if (string.IsNullOrWhiteSpace(txtCariRiwayat.Text))
                {
                    txtCariRiwayat.Text = "🔍 Cari No Retur / Faktur...";
                    txtCariRiwayat.ForeColor = Color.Gray;
                }
            };

            txtCariFaktur.Text = "Masukkan No Faktur Pembelian (ENTER)";
            txtCariFaktur.ForeColor = Color.Gray;
            // Same hint handling as the history search box. ProsesSimpanRetur and the stock-card
            // note use txtCariFaktur.Text, which by then holds the chosen invoice number.
            txtCariFaktur.GotFocus += (s, e) => { if (txtCariFaktur.Text == "Masukkan No Faktur Pembelian (ENTER)") { txtCariFaktur.Text = ""; txtCariFaktur.ForeColor = Color.FromArgb(31, 41, 55); } };
            txtCariFaktur.LostFocus += (s, e) => { if (string.IsNullOrWhiteSpace(txtCariFaktur.Text)) { txtCariFaktur.Text = "Masukkan No Faktur Pembelian (ENTER)"; txtCariFaktur.ForeColor = Color.Gray; } };
        }

        /// <summary>
        /// Builds the history grid's fixed columns and its custom drawing. Clicking a Detail or
        /// Print cell opens the read-only dialog or the print preview for that row's ReturID.
        /// </summary>
        private void SetupGridRiwayat()
        {
            dgvRiwayat.Columns.Clear();
            // With generation off, only these columns show, and each one takes its value from the
            // DataTable column named in its DataPropertyName, which LoadRiwayat supplies through
            // quoted aliases.
            dgvRiwayat.AutoGenerateColumns = false;
            dgvRiwayat.AllowUserToAddRows = false;
            dgvRiwayat.BackgroundColor = Color.White;
            dgvRiwayat.EnableHeadersVisualStyles = false;
            dgvRiwayat.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56);
            dgvRiwayat.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgvRiwayat.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 10.5f, FontStyle.Bold);
            dgvRiwayat.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvRiwayat.ColumnHeadersHeight = 60;
            dgvRiwayat.RowTemplate.Height = 45;
            dgvRiwayat.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvRiwayat.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvRiwayat.RowHeadersVisible = false;
            dgvRiwayat.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            dgvRiwayat.DefaultCellStyle.Font = new Font("Segoe UI", 11f);
            dgvRiwayat.DefaultCellStyle.SelectionBackColor = Color.FromArgb(230, 240, 250);
            dgvRiwayat.DefaultCellStyle.SelectionForeColor = Color.Black;

            // The hidden ID column is what CellContentClick reads to know which return to show or
            // print.
            dgvRiwayat.Columns.Add("ReturID", "ID"); dgvRiwayat.Columns["ReturID"].Visible = false; dgvRiwayat.Columns["ReturID"].DataPropertyName = "ReturID";
            dgvRiwayat.Columns.Add("No_Retur", "No Retur"); dgvRiwayat.Columns["No_Retur"].Width = 150; dgvRiwayat.Columns["No_Retur"].DataPropertyName = "No_Retur";
            dgvRiwayat.Columns.Add("Tanggal_Retur", "Tgl Retur"); dgvRiwayat.Columns["Tanggal_Retur"].Width = 150; dgvRiwayat.Columns["Tanggal_Retur"].DataPropertyName = "Tanggal_Retur";
            dgvRiwayat.Columns.Add("No_Faktur", "Faktur Asli"); dgvRiwayat.Columns["No_Faktur"].Width = 150; dgvRiwayat.Columns["No_Faktur"].DataPropertyName = "No_Faktur";
            dgvRiwayat.Columns.Add("Supplier_Nama", "Supplier"); dgvRiwayat.Columns["Supplier_Nama"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill; dgvRiwayat.Columns["Supplier_Nama"].DataPropertyName = "Supplier_Nama";
            dgvRiwayat.Columns.Add("Total_Nilai_Retur", "Total Retur"); dgvRiwayat.Columns["Total_Nilai_Retur"].Width = 180; dgvRiwayat.Columns["Total_Nilai_Retur"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; dgvRiwayat.Columns["Total_Nilai_Retur"].DataPropertyName = "Total_Nilai_Retur";

            // Both button columns have no data property, so they stay empty and exist only to be
            // painted and clicked.
            DataGridViewButtonColumn btnCetak = new DataGridViewButtonColumn(); btnCetak.Name = "CETAK"; btnCetak.HeaderText = "Cetak"; btnCetak.Width = 65; btnCetak.AutoSizeMode = DataGridViewAutoSizeColumnMode.None; dgvRiwayat.Columns.Add(btnCetak);
            DataGridViewButtonColumn btnLihat = new DataGridViewButtonColumn(); btnLihat.Name = "LIHAT"; btnLihat.HeaderText = "Detail"; btnLihat.Width = 65; btnLihat.AutoSizeMode = DataGridViewAutoSizeColumnMode.None; dgvRiwayat.Columns.Add(btnLihat);

            dgvRiwayat.CellFormatting += (s, e) =>
            {
                // Only values that parse as dates are reformatted, with full month names in the
                // current culture; other values show unchanged.
                if (dgvRiwayat.Columns[e.ColumnIndex].Name == "Tanggal_Retur" && e.Value != null)
                {
                    if (DateTime.TryParse(e.Value.ToString(), out DateTime dt))
                    {
                        e.Value = dt.ToString("dd MMMM yyyy");
                        e.FormattingApplied = true;
                    }
                }
            };

            dgvRiwayat.CellPainting += (s, e) =>
            {
                // Header cells get the default background and text plus a faint white divider line
                // inset 12 pixels from top and bottom. The last column gets no divider.
                if (e.RowIndex == -1 && e.ColumnIndex >= 0)
                {
                    e.PaintBackground(e.CellBounds, true);
                    e.PaintContent(e.CellBounds);
                    if (e.ColumnIndex < dgvRiwayat.Columns.Count - 1)
                    {
                        using (Pen p = new Pen(Color.FromArgb(45, 255, 255, 255), 1f))
                        {
                            e.Graphics.DrawLine(p, e.CellBounds.Right - 1, e.CellBounds.Top + 12, e.CellBounds.Right - 1, e.CellBounds.Bottom - 12);
                        }
                    }
                    e.Handled = true;
                }
                else if (e.RowIndex >= 0)
                {
                    // Totals are drawn by hand: "Rp" near the left edge and the number
                    // right-aligned with thousand separators. For example, 1500000 shows as Rp on
                    // the left and 1,500,000 on the right in an en-US culture. Values that do not
                    // parse fall back to default painting.
                    if (dgvRiwayat.Columns.Contains("Total_Nilai_Retur") && e.ColumnIndex == dgvRiwayat.Columns["Total_Nilai_Retur"].Index && e.Value != null)
                    {
                        e.PaintBackground(e.CellBounds, true);
                        if (double.TryParse(e.Value.ToString(), out double valNum))
                        {
                            // Selected rows use the selection text colour so the text stays
                            // readable on the highlight.
                            Color textColor = (e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected ? e.CellStyle.SelectionForeColor : Color.FromArgb(60, 60, 60);
                            Rectangle rectRp = new Rectangle(e.CellBounds.X + 5, e.CellBounds.Y, 30, e.CellBounds.Height);
                            Rectangle rectVal = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 8, e.CellBounds.Height);
                            TextRenderer.DrawText(e.Graphics, "Rp", e.CellStyle.Font, rectRp, textColor, TextFormatFlags.VerticalCenter);
                            TextRenderer.DrawText(e.Graphics, valNum.ToString("N0"), e.CellStyle.Font, rectVal, textColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                            e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                            e.Handled = true;
                        }
                    }
                    else if ((dgvRiwayat.Columns.Contains("LIHAT") && e.ColumnIndex == dgvRiwayat.Columns["LIHAT"].Index) ||
                             (dgvRiwayat.Columns.Contains("CETAK") && e.ColumnIndex == dgvRiwayat.Columns["CETAK"].Index))
                    {
                        // Paints the cell as a filled rounded button inset 6 by 8 pixels: green
                        // with a printer emoji for CETAK and blue with a magnifier for LIHAT.
                        e.PaintBackground(e.CellBounds, true);
                        Rectangle mod = new Rectangle(e.CellBounds.X + 6, e.CellBounds.Y + 8, e.CellBounds.Width - 12, e.CellBounds.Height - 16);
                        Color btnClr = e.ColumnIndex == dgvRiwayat.Columns["CETAK"].Index ? Color.FromArgb(46, 204, 113) : Color.FromArgb(52, 152, 219);
                        string ico = e.ColumnIndex == dgvRiwayat.Columns["CETAK"].Index ? "🖨️" : "🔍";

                        using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
                        {
                            int r = 4;
                            path.AddArc(mod.X, mod.Y, r, r, 180, 90);
                            path.AddArc(mod.Right - r, mod.Y, r, r, 270, 90);
                            path.AddArc(mod.Right - r, mod.Bottom - r, r, r, 0, 90);
                            path.AddArc(mod.X, mod.Bottom - r, r, r, 90, 90);
                            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                            using (SolidBrush br = new SolidBrush(btnClr))
                            {
                                e.Graphics.FillPath(br, path);
                            }
                        }
                        TextRenderer.DrawText(e.Graphics, ico, new Font("Segoe UI Emoji", 9f), mod, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                        e.Handled = true;
                    }
                }
            };

            // CellContentClick on a button column fires when the drawn button area is clicked.
            // Header clicks, with a negative row index, are ignored.
            dgvRiwayat.CellContentClick += (s, e) =>
            {
                if (e.RowIndex < 0) return;
                // The ID is read before the column check, so a click on any content cell converts
                // the hidden ReturID, even if no action follows.
                long rID = Convert.ToInt64(dgvRiwayat.Rows[e.RowIndex].Cells["ReturID"].Value);
                if (e.ColumnIndex == dgvRiwayat.Columns["LIHAT"].Index) TampilkanDetailReturReadOnly(rID);
                else if (e.ColumnIndex == dgvRiwayat.Columns["CETAK"].Index) CetakBuktiRetur(rID);
            };
        }

        /// <summary>
        /// Builds a fixed-size modal dialog in code showing the return header, one grid row per
        /// detail line and the total. It reads everything from the database by ReturID and shows a
        /// message box on any failure.
        /// </summary>
        private void TampilkanDetailReturReadOnly(long returID)
        {
            try
            {
                string sqlHeader = $@"SELECT pr.No_Retur, pr.Tanggal_Retur, pr.Total_Nilai_Retur, pr.Alasan, p.No_Faktur, p.Supplier_Nama, p.Metode_Bayar 
                                      FROM PurchaseReturns pr JOIN Purchases p ON pr.FakturID = p.FakturID WHERE pr.ReturID = {returID}";
                DataTable dtH = DatabaseHelper.ExecuteQuery(sqlHeader);
                // An ID with no matching return ends quietly without opening a dialog.
                if (dtH.Rows.Count == 0) return;

                DataRow row = dtH.Rows[0];
                Form frmDetail = new Form();
                frmDetail.Text = "🔍 Rincian Retur Pembelian (Read-Only)";
                frmDetail.Size = new Size(850, 550);
                frmDetail.StartPosition = FormStartPosition.CenterScreen;
                frmDetail.FormBorderStyle = FormBorderStyle.FixedDialog;
                frmDetail.BackColor = Color.White;
                frmDetail.MinimizeBox = false;
                frmDetail.MaximizeBox = false;

                Panel pnlHeader = new Panel() { Dock = DockStyle.Top, Height = 110, BackColor = Color.FromArgb(243, 244, 246) };
                frmDetail.Controls.Add(pnlHeader);

                Label lblTitle = new Label() { Text = "RINCIAN RETUR PBF", Location = new Point(20, 15), AutoSize = true, Font = new Font("Segoe UI", 14F, FontStyle.Bold), ForeColor = Color.FromArgb(31, 41, 55) };
                Label lblNo = new Label() { Text = "No. Retur   : " + row["No_Retur"].ToString(), Location = new Point(20, 50), AutoSize = true, Font = new Font("Segoe UI", 10F) };
                Label lblSupplier = new Label() { Text = "Supplier     : " + row["Supplier_Nama"].ToString(), Location = new Point(20, 75), AutoSize = true, Font = new Font("Segoe UI", 10F) };

                // A null date shows as a dash instead of failing in Convert.ToDateTime.
                string strTgl = row["Tanggal_Retur"] != DBNull.Value ? Convert.ToDateTime(row["Tanggal_Retur"]).ToString("dd MMM yyyy") : "-";
                Label lblTglFaktur = new Label() { Text = "Tanggal      : " + strTgl, Location = new Point(450, 50), AutoSize = true, Font = new Font("Segoe UI", 10F) };
                Label lblFakturAsli = new Label() { Text = "Faktur Asli : " + row["No_Faktur"].ToString(), Location = new Point(450, 75), AutoSize = true, Font = new Font("Segoe UI", 10F) };

                pnlHeader.Controls.Add(lblTitle); pnlHeader.Controls.Add(lblNo); pnlHeader.Controls.Add(lblSupplier);
                pnlHeader.Controls.Add(lblTglFaktur); pnlHeader.Controls.Add(lblFakturAsli);

                Panel pnlContainer = new Panel() { Dock = DockStyle.Fill, Padding = new Padding(20, 10, 20, 10), BackColor = Color.White };
                frmDetail.Controls.Add(pnlContainer);

                DataGridView dgvR = new DataGridView();
                dgvR.Dock = DockStyle.Fill;
                dgvR.AllowUserToAddRows = false;
                dgvR.ReadOnly = true;
                dgvR.BackgroundColor = Color.White;
                dgvR.RowHeadersVisible = false;
                dgvR.EnableHeadersVisualStyles = false;
                dgvR.BorderStyle = BorderStyle.None;
                dgvR.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;

                dgvR.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56);
                dgvR.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
                dgvR.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Bold);
                dgvR.ColumnHeadersHeight = 45;
                dgvR.RowTemplate.Height = 35;
                dgvR.DefaultCellStyle.SelectionBackColor = Color.FromArgb(240, 246, 250);
                dgvR.DefaultCellStyle.SelectionForeColor = Color.Black;

                dgvR.Columns.Add("Nama", "Nama Obat"); dgvR.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgvR.Columns.Add("Kms", "Satuan"); dgvR.Columns[1].Width = 80;
                dgvR.Columns.Add("Qty", "Qty Retur"); dgvR.Columns[2].Width = 80; dgvR.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvR.Columns.Add("Hrg", "Harga"); dgvR.Columns[3].Width = 110; dgvR.Columns[3].DefaultCellStyle.Format = "N0"; dgvR.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvR.Columns.Add("PPN", "PPN"); dgvR.Columns[4].Width = 90; dgvR.Columns[4].DefaultCellStyle.Format = "N0"; dgvR.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvR.Columns.Add("Sub", "Total"); dgvR.Columns[5].Width = 120; dgvR.Columns[5].DefaultCellStyle.Format = "N0"; dgvR.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                // Details saved before the unit column existed have no Satuan_Retur, so the item's
                // Kemasan_Beli is shown; a missing PPN_Refund shows as 0.
                string sqlD = $@"SELECT i.Nama_Barang, COALESCE(d.Satuan_Retur, i.Kemasan_Beli) AS Satuan_Retur, 
                                      d.Qty_Retur_Box, d.Harga_Box, COALESCE(d.PPN_Refund, 0) AS PPN_Refund, d.Subtotal_Retur 
                                      FROM PurchaseReturnDetails d JOIN Items i ON d.ItemID = i.ItemID 
                                      WHERE d.ReturID = {returID}";
                DataTable dtD = DatabaseHelper.ExecuteQuery(sqlD);
                foreach (DataRow rD in dtD.Rows)
                {
                    dgvR.Rows.Add(rD["Nama_Barang"], rD["Satuan_Retur"], rD["Qty_Retur_Box"], rD["Harga_Box"], rD["PPN_Refund"], rD["Subtotal_Retur"]);
                }
                // BringToFront makes the Fill panel the last to be docked, so it takes only the
                // space left between the Top header and the Bottom footer added next.
                pnlContainer.Controls.Add(dgvR); dgvR.BringToFront(); pnlContainer.BringToFront();

                Panel pnlFooter = new Panel() { Dock = DockStyle.Bottom, Height = 90, BackColor = Color.FromArgb(243, 244, 246) };
                frmDetail.Controls.Add(pnlFooter);

                Label lblAlasanTitle = new Label() { Text = "Catatan Retur:", Location = new Point(20, 10), AutoSize = true, Font = new Font("Segoe UI", 9F, FontStyle.Bold), ForeColor = Color.DimGray };
                Label lblAlasan = new Label() { Text = row["Alasan"].ToString(), Location = new Point(20, 30), AutoSize = false, Width = 400, Height = 50, Font = new Font("Segoe UI", 10F), ForeColor = Color.Black };

                Label lblTotal = new Label()
                {
                    Text = "TOTAL RETUR: Rp " + Convert.ToDouble(row["Total_Nilai_Retur"]).ToString("N0"),
                    AutoSize = false,
                    Width = 400,
                    Height = 90,
                    TextAlign = ContentAlignment.MiddleRight,
                    Font = new Font("Segoe UI", 14F, FontStyle.Bold),
                    ForeColor = Color.FromArgb(231, 76, 60)
                };
                // Right-aligns the total in the footer. With the 850-pixel dialog, Left is 415 and
                // the 400-pixel label ends at 815.
                lblTotal.Left = frmDetail.Width - 435;

                pnlFooter.Controls.Add(lblAlasanTitle); pnlFooter.Controls.Add(lblAlasan); pnlFooter.Controls.Add(lblTotal);

                frmDetail.ShowDialog();
            }
            catch (Exception ex) { MessageBox.Show("Gagal memuat rincian retur: " + ex.Message, "Error"); }
        }

        /// <summary>
        /// Reloads the history grid for the selected date range and optional keyword. A query error
        /// leaves the current rows in place and shows a message.
        /// </summary>
        private void LoadRiwayat()
        {
            string keyword = txtCariRiwayat.Text.Trim();
            // The grey hint is not a search term, so it is treated as no keyword.
            if (keyword == "🔍 Cari No Retur / Faktur...") keyword = "";

            string sqlR = @"SELECT 
                                pr.ReturID AS ""ReturID"", 
                                pr.No_Retur AS ""No_Retur"", 
                                pr.Tanggal_Retur AS ""Tanggal_Retur"", 
                                p.No_Faktur AS ""No_Faktur"", 
                                p.Supplier_Nama AS ""Supplier_Nama"", 
                                pr.Total_Nilai_Retur AS ""Total_Nilai_Retur"" 
                            FROM PurchaseReturns pr 
                            JOIN Purchases p ON pr.FakturID = p.FakturID 
                            WHERE pr.Tanggal_Retur::DATE BETWEEN @awal AND @akhir ";

            // The keyword clause and the @key parameter are added only together, so the parameter
            // array always matches the placeholders in the SQL.
            if (!string.IsNullOrEmpty(keyword))
            {
                // ✅ Menggunakan ILIKE agar pencarian tidak peka huruf besar kecil di PostgreSQL
                sqlR += " AND (pr.No_Retur ILIKE @key OR p.No_Faktur ILIKE @key)";
            }
            // Newest returns first, by ID rather than by date.
            sqlR += " ORDER BY pr.ReturID DESC";

            // Both bounds are whole dates and the SQL casts the timestamp to DATE, so both end
            // days are included. A keyword such as RET-01 becomes %RET-01%, and any % or _ the
            // user types also acts as an ILIKE wildcard.
            NpgsqlParameter[] pr = string.IsNullOrEmpty(keyword)
                ? new NpgsqlParameter[] { new NpgsqlParameter("@awal", NpgsqlDbType.Date) { Value = dtpAwal.Value.Date }, new NpgsqlParameter("@akhir", NpgsqlDbType.Date) { Value = dtpAkhir.Value.Date } }
                : new NpgsqlParameter[] { new NpgsqlParameter("@awal", NpgsqlDbType.Date) { Value = dtpAwal.Value.Date }, new NpgsqlParameter("@akhir", NpgsqlDbType.Date) { Value = dtpAkhir.Value.Date }, new NpgsqlParameter("@key", $"%{keyword}%") };

            try
            {
                DataTable dtR = DatabaseHelper.ExecuteQuery(sqlR, pr);
                // Binding replaces the grid's rows; the columns built in SetupGridRiwayat pick up
                // the aliased fields.
                dgvRiwayat.DataSource = dtR;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Gagal memuat Riwayat Retur:\n" + ex.Message, "Error Load", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens a maximized print preview of one return, with the default print button replaced by
        /// one that asks for a printer first.
        /// </summary>
        private void CetakBuktiRetur(long returID)
        {
            printReturID = returID;
            PrintDocument pd = new PrintDocument();
            pd.PrintPage += PdRetur_PrintPage;
            // Preview and real printing each run the document from the start, so the row cursor
            // must go back to 0 on every BeginPrint, or the second run would start after the last
            // row.
            pd.BeginPrint += (s, ev) => { printBarisRetur = 0; };

            PrintPreviewDialog pv = new PrintPreviewDialog() { Document = pd, WindowState = FormWindowState.Maximized };

            // Finds the preview's ToolStrip and its print button by the name printToolStripButton.
            // If either is not found, the preview keeps its standard toolbar.
            ToolStrip ts = pv.Controls.OfType<Control>().FirstOrDefault(c => c is ToolStrip) as ToolStrip;
            if (ts != null)
            {
                ToolStripItem btnPrint = ts.Items["printToolStripButton"];
                if (btnPrint != null)
                {
                    Image icon = btnPrint.Image;
                    ts.Items.Remove(btnPrint);
                    // The new button reuses the original icon and sits in the same first position;
                    // it prints only after the user confirms a printer in PrintDialog.
                    ToolStripButton btnPrintCustom = new ToolStripButton("", icon) { ToolTipText = "Cetak Dokumen & Pilih Printer" };
                    btnPrintCustom.Click += (s, ev) =>
                    {
                        PrintDialog pdl = new PrintDialog() { Document = pd };
                        if (pdl.ShowDialog() == DialogResult.OK) pd.Print();
                    };
                    ts.Items.Insert(0, btnPrintCustom);
                }
            }
            pv.ShowDialog();
        }

        /// <summary>
        /// Draws the return slip: store name, header, item lines, tax, total and three signature
        /// boxes, continuing on further pages when lines or the closing block do not fit. Text
        /// longer than 35 characters is cut off with "...".
        /// </summary>
        private void PdRetur_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            // Fixed 50-pixel margins on all sides. batasBawah is the lowest y at which item rows
            // and the closing block may still be drawn.
            int marginLeft = 50; int marginRight = e.PageBounds.Width - 50; int y = 50; int batasBawah = e.PageBounds.Height - 50;
            Font fH = new Font("Segoe UI", 16, FontStyle.Bold); Font fT = new Font("Segoe UI", 14, FontStyle.Bold | FontStyle.Underline);
            Font fN = new Font("Segoe UI", 11, FontStyle.Regular); Font fB = new Font("Segoe UI", 11, FontStyle.Bold);
            Font fTB = new Font("Segoe UI", 10, FontStyle.Bold); Font fTN = new Font("Segoe UI", 10, FontStyle.Regular);

            // The store name comes from SettingToko when available, otherwise the built-in default
            // name is printed.
            string tokoNama = "TOKO OBAT SEJAHTERA";
            try
            {
                DataTable dtToko = DatabaseHelper.ExecuteQuery("SELECT NamaToko FROM SettingToko LIMIT 1");
                if (dtToko.Rows.Count > 0) tokoNama = dtToko.Rows[0]["NamaToko"].ToString();
            }
            catch { }

            g.DrawString(tokoNama, fH, Brushes.Black, marginLeft, y); y += 30;
            g.DrawLine(new Pen(Color.LightGray, 2), marginLeft, y, marginRight, y); y += 30;

            string sqlH = $@"SELECT pr.No_Retur, pr.Tanggal_Retur, pr.Total_Nilai_Retur, pr.Alasan, p.No_Faktur, p.Supplier_Nama, p.Metode_Bayar 
                                  FROM PurchaseReturns pr JOIN Purchases p ON pr.FakturID = p.FakturID WHERE pr.ReturID = {printReturID}";
            // Header and details are queried again on every page, and the header block is redrawn
            // on each page.
            DataTable dtH = DatabaseHelper.ExecuteQuery(sqlH);

            // A missing return ends printing after the store name, because HasMorePages stays
            // false.
            if (dtH.Rows.Count == 0) return;
            DataRow rH = dtH.Rows[0];

            StringFormat sfC = new StringFormat() { Alignment = StringAlignment.Center };
            // The header block always adds 210 pixels: 30, 30, 40, 25, 40 and 45. Item rows on
            // every page therefore start at y = 260.
            g.DrawString("BUKTI RETUR PEMBELIAN PBF", fT, Brushes.Black, e.PageBounds.Width / 2, y, sfC); y += 40;

            // Label, colon and value positions for two columns: the left one is fixed from the
            // left margin and the right one is measured back from the right margin.
            int cNoRetLabel = marginLeft; int cNoRetSep = marginLeft + 90; int cNoRetVal = marginLeft + 100;
            int cSuppLabel = marginRight - 380; int cSuppSep = marginRight - 280; int cSuppVal = marginRight - 270;

            string cetakSupp = rH["Supplier_Nama"].ToString();
            if (cetakSupp.Length > 35) cetakSupp = cetakSupp.Substring(0, 35) + "...";

            g.DrawString("No Retur", fN, Brushes.Black, cNoRetLabel, y);
            g.DrawString(":", fN, Brushes.Black, cNoRetSep, y);
            g.DrawString(rH["No_Retur"].ToString(), fB, Brushes.Black, cNoRetVal, y);

            g.DrawString("Supplier", fN, Brushes.Black, cSuppLabel, y);
            g.DrawString(":", fN, Brushes.Black, cSuppSep, y);
            g.DrawString(cetakSupp, fB, Brushes.Black, cSuppVal, y);
            y += 25;

            g.DrawString("Tanggal", fN, Brushes.Black, cNoRetLabel, y);
            g.DrawString(":", fN, Brushes.Black, cNoRetSep, y);
            g.DrawString(Convert.ToDateTime(rH["Tanggal_Retur"]).ToString("dd MMM yyyy"), fN, Brushes.Black, cNoRetVal, y);

            g.DrawString("Faktur Asli", fN, Brushes.Black, cSuppLabel, y);
            g.DrawString(":", fN, Brushes.Black, cSuppSep, y);
            g.DrawString(rH["No_Faktur"].ToString(), fN, Brushes.Black, cSuppVal, y);
            y += 40;

            // Dark band behind the column titles; the titles are drawn in white on it.
            g.FillRectangle(new SolidBrush(Color.FromArgb(44, 51, 56)), marginLeft, y, marginRight - marginLeft, 35);
            g.DrawString("KODE", fTB, Brushes.White, marginLeft + 10, y + 8);
            g.DrawString("NAMA BARANG / OBAT", fTB, Brushes.White, marginLeft + 100, y + 8);
            g.DrawString("KEMASAN", fTB, Brushes.White, marginLeft + 380, y + 8);
            g.DrawString("QTY", fTB, Brushes.White, marginLeft + 480, y + 8);
            StringFormat sfR = new StringFormat() { Alignment = StringAlignment.Far };
            g.DrawString("HARGA", fTB, Brushes.White, new RectangleF(marginLeft + 530, y + 8, 100, 20), sfR);
            g.DrawString("TOTAL", fTB, Brushes.White, new RectangleF(marginRight - 120, y + 8, 110, 20), sfR); y += 45;

            string sqlD = $@"SELECT i.Kode_Barang, i.Nama_Barang, d.Harga_Box, d.Qty_Retur_Box, d.Subtotal_Retur, 
                                  COALESCE(d.Satuan_Retur, i.Kemasan_Beli) AS Satuan_Retur, COALESCE(d.PPN_Refund, 0) AS PPN_Refund 
                                  FROM PurchaseReturnDetails d JOIN Items i ON d.ItemID = i.ItemID 
                                  WHERE d.ReturID = {printReturID}";
            // All detail rows are loaded on each page; the cursor printBarisRetur decides which of
            // them this page draws.
            DataTable dtD = DatabaseHelper.ExecuteQuery(sqlD);

            double totalPPN = 0;
            int barisAwalHalaman = printBarisRetur;
            // Adds up the PPN of rows printed on earlier pages, so the Total PPN on the final page
            // covers every row, not only the rows on that page.
            for (int i = 0; i < barisAwalHalaman; i++) totalPPN += Convert.ToDouble(dtD.Rows[i]["PPN_Refund"]);
            for (; printBarisRetur < dtD.Rows.Count; printBarisRetur++)
            {
                // A page always draws at least one row, which prevents endless empty pages. After
                // that, a row that would end below batasBawah moves to the next page. For example,
                // with batasBawah at 1050, rows are drawn at y = 260 to 1010, which is 31 rows.
                if (printBarisRetur > barisAwalHalaman && y + 25 > batasBawah) { e.HasMorePages = true; return; }
                DataRow rD = dtD.Rows[printBarisRetur];
                g.DrawString(rD["Kode_Barang"].ToString(), fTN, Brushes.Black, marginLeft + 10, y);
                string cetakNama = rD["Nama_Barang"].ToString();
                if (cetakNama.Length > 35) cetakNama = cetakNama.Substring(0, 35) + "...";
                g.DrawString(cetakNama, fTN, Brushes.Black, marginLeft + 100, y);
                totalPPN += Convert.ToDouble(rD["PPN_Refund"]);
                g.DrawString(rD["Satuan_Retur"].ToString(), fTN, Brushes.Black, marginLeft + 380, y);
                g.DrawString(Convert.ToDouble(rD["Qty_Retur_Box"]).ToString("N0"), fTN, Brushes.Black, marginLeft + 480, y);
                g.DrawString(Convert.ToDouble(rD["Harga_Box"]).ToString("N0"), fTN, Brushes.Black, new RectangleF(marginLeft + 530, y, 100, 20), sfR);
                g.DrawString(Convert.ToDouble(rD["Subtotal_Retur"]).ToString("N0"), fTN, Brushes.Black, new RectangleF(marginRight - 120, y, 110, 20), sfR);
                y += 25;
            }
            // Keterangan, PPN, total dan tanda tangan dicetak utuh pada satu halaman (210 px).
            if (printBarisRetur > barisAwalHalaman && y + 210 > batasBawah) { e.HasMorePages = true; return; }
            // A closing block that does not fit was moved to a new page by the check above. There
            // no item row is drawn, so it prints directly below the repeated header.
            g.DrawLine(new Pen(Color.Black, 1), marginLeft, y, marginRight, y); y += 15;

            // The printed total is the stored header total, not the sum of the printed line
            // subtotals.
            double gt = Convert.ToDouble(rH["Total_Nilai_Retur"]);
            g.DrawString("Keterangan:", fN, Brushes.Black, marginLeft, y);
            g.DrawString(rH["Alasan"].ToString(), fTN, Brushes.DimGray, marginLeft, y + 20);

            int labelX = marginRight - 250;
            int nominalX = marginRight - 150;

            // The PPN line is printed only when some line carried tax. Otherwise the total box
            // moves up into its place.
            if (totalPPN > 0)
            {
                g.DrawString("Total PPN", fN, Brushes.Black, labelX, y);
                g.DrawString(totalPPN.ToString("N0"), fN, Brushes.Black, new RectangleF(nominalX, y, 140, 20), new StringFormat() { Alignment = StringAlignment.Far });
                y += 25;
            }

            g.FillRectangle(new SolidBrush(Color.FromArgb(230, 240, 250)), labelX - 10, y, 260, 35);
            g.DrawString("TOTAL RETUR", fB, Brushes.Black, labelX, y + 8);
            g.DrawString("Rp " + gt.ToString("N0"), fB, Brushes.Black, new RectangleF(nominalX, y + 8, 140, 20), new StringFormat() { Alignment = StringAlignment.Far });
            // Leaves space under the total box before the three signature captions, and 80 more
            // pixels for signing before the blank lines.
            y += 70;

            int signW = 200;
            RectangleF rectLeft = new RectangleF(marginLeft, y, signW, 20);
            RectangleF rectCenter = new RectangleF(e.PageBounds.Width / 2 - signW / 2, y, signW, 20);
            RectangleF rectRight = new RectangleF(marginRight - signW, y, signW, 20);

            g.DrawString("Dibuat Oleh,", fN, Brushes.Black, rectLeft, sfC);
            g.DrawString("Supplier / PBF,", fN, Brushes.Black, rectCenter, sfC);
            g.DrawString("Apoteker / Pemilik,", fN, Brushes.Black, rectRight, sfC);

            y += 80;
            rectLeft.Y = y; rectCenter.Y = y; rectRight.Y = y;

            g.DrawString("(__________________)", fN, Brushes.Black, rectLeft, sfC);
            g.DrawString("(__________________)", fN, Brushes.Black, rectCenter, sfC);
            g.DrawString("(__________________)", fN, Brushes.Black, rectRight, sfC);
        }

        /// <summary>
        /// Shows a saved return in the entry grid in view mode. BukaModeInput(true) runs first, so
        /// isViewMode is set before any cell is filled and CellValueChanged leaves the stored
        /// values unrecalculated.
        /// </summary>
        private void LihatDataRetur(long returID)
        {
            // Also clears the grid, the text boxes and activeFakturID, so no earlier entry
            // remains.
            BukaModeInput(true);
            string sqlH = $@"SELECT pr.No_Retur, pr.Tanggal_Retur, pr.Total_Nilai_Retur, pr.Alasan, p.No_Faktur, p.Supplier_Nama, p.Metode_Bayar 
                                  FROM PurchaseReturns pr JOIN Purchases p ON pr.FakturID = p.FakturID WHERE pr.ReturID = {returID}";

            DataTable dtH = DatabaseHelper.ExecuteQuery(sqlH);
            if (dtH.Rows.Count > 0)
            {
                txtCariFaktur.Text = dtH.Rows[0]["No_Faktur"].ToString();
                txtAlasan.Text = dtH.Rows[0]["Alasan"].ToString();
                lblTotalRetur.Text = "Rp " + FormatUang(Convert.ToDouble(dtH.Rows[0]["Total_Nilai_Retur"]));

                string tglRetur = Convert.ToDateTime(dtH.Rows[0]["Tanggal_Retur"]).ToString("dd MMM yyyy");
                lblInfoSupplier.Text = $"Supplier: {dtH.Rows[0]["Supplier_Nama"]}  |  Tgl Retur: {tglRetur}  |  Bayar: {dtH.Rows[0]["Metode_Bayar"]}";

                // Falls back to the item's current Konversi and Kemasan_Beli for details saved
                // before those columns were filled.
                string sqlD = $@"SELECT d.ItemID, i.Kode_Barang, i.Nama_Barang, i.Kemasan_Beli, i.Kemasan_Jual, 
                                  COALESCE(d.Konversi, i.Konversi) AS Konversi, d.Harga_Box, d.Qty_Retur_Box, 
                                  COALESCE(d.Satuan_Retur, i.Kemasan_Beli) AS Satuan_Retur, d.Subtotal_Retur, 
                                  d.Alasan, COALESCE(d.PPN_Refund, 0) AS PPN_Refund 
                                  FROM PurchaseReturnDetails d JOIN Items i ON d.ItemID = i.ItemID 
                                  WHERE d.ReturID = {returID}";
                DataTable dtD = DatabaseHelper.ExecuteQuery(sqlD);

                dgvRetur.Rows.Clear();

                foreach (DataRow rD in dtD.Rows)
                {
                    int rIdx = dgvRetur.Rows.Add();
                    DataGridViewRow rw = dgvRetur.Rows[rIdx];

                    rw.Cells["ITEMID"].Value = rD["ItemID"];
                    rw.Cells["KODE"].Value = rD["Kode_Barang"].ToString();
                    rw.Cells["NAMA"].Value = rD["Nama_Barang"].ToString();

                    string satuanBeli = rD["Kemasan_Beli"].ToString();
                    string satuanJual = rD["Kemasan_Jual"].ToString();
                    rw.Cells["MasterBeli"].Value = satuanBeli;
                    rw.Cells["MasterJual"].Value = "➔ " + satuanJual;
                    rw.Cells["KONVERSI"].Value = rD["Konversi"].ToString();

                    string paraSatuan = rD["Satuan_Retur"].ToString();
                    // A combo cell's value must be one of its items, otherwise the grid raises a
                    // data error. That is why the saved unit is added when it is neither
                    // MasterBeli nor MasterJual.
                    DataGridViewComboBoxCell cboSatuan = (DataGridViewComboBoxCell)rw.Cells["SatuanRetur"];
                    cboSatuan.Items.Clear();
                    if (!cboSatuan.Items.Contains(satuanBeli))
                    {
                        cboSatuan.Items.Add(satuanBeli);
                    }
                    if (satuanBeli != satuanJual && !string.IsNullOrEmpty(satuanJual) && !cboSatuan.Items.Contains(satuanJual))
                    {
                        cboSatuan.Items.Add(satuanJual);
                    }
                    if (!cboSatuan.Items.Contains(paraSatuan))
                    {
                        cboSatuan.Items.Add(paraSatuan);
                    }
                    cboSatuan.Value = paraSatuan;

                    rw.Cells["HRG_BELI"].Value = Convert.ToDouble(rD["Harga_Box"]);
                    rw.Cells["QTY_AWAL"].Value = Convert.ToDouble(rD["Qty_Retur_Box"]);
                    rw.Cells["QTY_RETUR"].Value = Convert.ToDouble(rD["Qty_Retur_Box"]);

                    double ppnVal = Convert.ToDouble(rD["PPN_Refund"]);
                    rw.Cells["PPN_NOMINAL"].Value = ppnVal;
                    // The tax flag is not stored with the detail, so it is rebuilt from the refund
                    // amount: any positive PPN marks the line as taxed.
                    rw.Cells["IS_PPN"].Value = ppnVal > 0 ? "1" : "0";
                    rw.Cells["SUBTOTAL"].Value = Convert.ToDouble(rD["Subtotal_Retur"]);
                    rw.Cells["ALASAN"].Value = rD["Alasan"].ToString();
                }
            }
        }

        /// <summary>
        /// Switches from history to the entry view and resets it. The flag decides whether the view
        /// is an editable new return or a locked display of a saved one.
        /// </summary>
        private void BukaModeInput(bool isReadOnly)
        {
            // Set before anything else, because clearing and filling the grid triggers the
            // painting and value handlers that read it.
            this.isViewMode = isReadOnly;

            pnlRiwayat.Visible = false;
            pnlInput.Visible = true;

            dgvRetur.Rows.Clear();
            txtCariFaktur.Clear();
            txtAlasan.Clear();
            lblTotalRetur.Text = "Rp 0";
            lblInfoSupplier.Text = "Data Faktur: -";
            // Zero means no invoice is chosen; ProsesSimpanRetur refuses to save while it is 0.
            activeFakturID = 0;

            if (isViewMode)
            {
                lblTitleInput.Text = "         Detail Riwayat Retur";
                btnSimpanRetur.Visible = false;

                txtCariFaktur.Enabled = false;
                btnCariFaktur.Enabled = false;
                txtAlasan.Enabled = false;
                dgvRetur.ReadOnly = true;
                // The delete column is hidden only after SetupGridRetur has created it; the
                // Contains check covers calls made before that.
                if (dgvRetur.Columns.Contains("HAPUS")) dgvRetur.Columns["HAPUS"].Visible = false;
            }
            else
            {
                lblTitleInput.Text = "         Entry Data Retur Pembelian";
                btnSimpanRetur.Visible = true;

                txtCariFaktur.Enabled = true;
                btnCariFaktur.Enabled = true;
                txtAlasan.Enabled = true;
                dgvRetur.ReadOnly = false;
                if (dgvRetur.Columns.Contains("HAPUS")) dgvRetur.Columns["HAPUS"].Visible = true;
                txtCariFaktur.Focus();
            }
        }

        /// <summary>
        /// Builds the return-entry grid: visible editable quantity, unit and note columns,
        /// read-only price and total columns, and hidden columns that hold each line's base price,
        /// remaining quantity, conversion and tax flag.
        /// </summary>
        private void SetupGridRetur()
        {
            dgvRetur.Columns.Clear();
            dgvRetur.AutoGenerateColumns = false;
            dgvRetur.AllowUserToAddRows = false;
            dgvRetur.BackgroundColor = Color.White;
            dgvRetur.EnableHeadersVisualStyles = false;
            dgvRetur.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56);
            dgvRetur.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgvRetur.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 10.5f, FontStyle.Bold);
            dgvRetur.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvRetur.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvRetur.ColumnHeadersHeight = 60;
            dgvRetur.RowTemplate.Height = 45;
            dgvRetur.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvRetur.RowHeadersVisible = false;
            dgvRetur.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            dgvRetur.GridColor = Color.FromArgb(230, 230, 230);
            dgvRetur.DefaultCellStyle.Font = new Font("Segoe UI", 11f);
            dgvRetur.DefaultCellStyle.ForeColor = Color.Black;
            dgvRetur.DefaultCellStyle.SelectionBackColor = Color.FromArgb(230, 240, 250);
            dgvRetur.DefaultCellStyle.SelectionForeColor = Color.Black;

            // Editing starts as soon as a cell gets focus, so one click on the quantity or unit
            // cell opens its editor.
            dgvRetur.EditMode = DataGridViewEditMode.EditOnEnter;

            dgvRetur.Columns.Add("ITEMID", "ID"); dgvRetur.Columns["ITEMID"].Visible = false;
            dgvRetur.Columns.Add("KODE", "Kode"); dgvRetur.Columns["KODE"].ReadOnly = true; dgvRetur.Columns["KODE"].Width = 100;
            dgvRetur.Columns.Add("NAMA", "Nama Obat"); dgvRetur.Columns["NAMA"].ReadOnly = true; dgvRetur.Columns["NAMA"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            DataGridViewComboBoxColumn cbSatuan = new DataGridViewComboBoxColumn();
            cbSatuan.Name = "SatuanRetur"; cbSatuan.HeaderText = "Satuan Retur"; cbSatuan.Width = 110; cbSatuan.FlatStyle = FlatStyle.Flat;
            dgvRetur.Columns.Add(cbSatuan);

            // MasterBeli keeps the invoice line's larger unit name. CellValueChanged compares the
            // chosen unit with it to decide whether to multiply by KONVERSI.
            dgvRetur.Columns.Add("MasterBeli", "Master Beli"); dgvRetur.Columns["MasterBeli"].Visible = false;
            dgvRetur.Columns.Add("MasterJual", "Master Jual"); dgvRetur.Columns["MasterJual"].Visible = false;
            // Price and remaining quantity of each line in MasterJual units. CellValueChanged
            // always derives HRG_BELI and QTY_AWAL from these, never from the visible values, so
            // switching units back and forth does not compound.
            dgvRetur.Columns.Add("HargaBeliMaster", "Harga Box Murni"); dgvRetur.Columns["HargaBeliMaster"].Visible = false;
            dgvRetur.Columns.Add("QtyAwalMasterBox", "Qty Box Murni"); dgvRetur.Columns["QtyAwalMasterBox"].Visible = false;
            dgvRetur.Columns.Add("KONVERSI", "Konv"); dgvRetur.Columns["KONVERSI"].Visible = false;

            dgvRetur.Columns.Add("HRG_BELI", "Harga Satuan"); dgvRetur.Columns["HRG_BELI"].ReadOnly = true; dgvRetur.Columns["HRG_BELI"].Width = 120; dgvRetur.Columns["HRG_BELI"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvRetur.Columns.Add("QTY_AWAL", "Max Qty"); dgvRetur.Columns["QTY_AWAL"].ReadOnly = true; dgvRetur.Columns["QTY_AWAL"].Width = 90; dgvRetur.Columns["QTY_AWAL"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dgvRetur.Columns.Add("QTY_RETUR", "Qty Retur"); dgvRetur.Columns["QTY_RETUR"].Width = 90; dgvRetur.Columns["QTY_RETUR"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvRetur.Columns["QTY_RETUR"].DefaultCellStyle.Font = new Font("Segoe UI", 12f, FontStyle.Bold);
            dgvRetur.Columns["QTY_RETUR"].DefaultCellStyle.ForeColor = Color.Red;

            dgvRetur.Columns.Add("PPN_NOMINAL", "PPN (Rp)"); dgvRetur.Columns["PPN_NOMINAL"].ReadOnly = true; dgvRetur.Columns["PPN_NOMINAL"].Width = 100; dgvRetur.Columns["PPN_NOMINAL"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvRetur.Columns.Add("IS_PPN", "IsPPN"); dgvRetur.Columns["IS_PPN"].Visible = false;
            dgvRetur.Columns.Add("SUBTOTAL", "Total (Rp)"); dgvRetur.Columns["SUBTOTAL"].ReadOnly = true; dgvRetur.Columns["SUBTOTAL"].Width = 130; dgvRetur.Columns["SUBTOTAL"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvRetur.Columns["SUBTOTAL"].DefaultCellStyle.Font = new Font("Segoe UI", 11f, FontStyle.Bold);
            dgvRetur.Columns.Add("ALASAN", "Catatan Retur"); dgvRetur.Columns["ALASAN"].Width = 180; dgvRetur.Columns["ALASAN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;

            // Delete button column; CellClick removes the row, and the painter draws it only in
            // entry mode.
            DataGridViewButtonColumn btnHapus = new DataGridViewButtonColumn(); btnHapus.Name = "HAPUS"; btnHapus.HeaderText = "Del"; btnHapus.Width = 55;
            dgvRetur.Columns.Add(btnHapus);

            dgvRetur.CellParsing += DgvRetur_CellParsing;
            dgvRetur.CellFormatting += DgvRetur_CellFormatting;
            dgvRetur.CellPainting += DgvRetur_CellPainting;
        }

        /// <summary>
        /// Custom painting for the return grid: header dividers as in the history grid, white input
        /// boxes behind the quantity and note cells while editing is allowed, and a red rounded
        /// delete button.
        /// </summary>
        private void DgvRetur_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                e.PaintBackground(e.CellBounds, true);
                e.PaintContent(e.CellBounds);

                // The divider is drawn after every header cell except the last column.
                if (e.ColumnIndex < dgvRetur.Columns.Count - 1)
                {
                    using (Pen p = new Pen(Color.FromArgb(45, 255, 255, 255), 1f))
                    {
                        e.Graphics.DrawLine(p, e.CellBounds.Right - 1, e.CellBounds.Top + 12, e.CellBounds.Right - 1, e.CellBounds.Bottom - 12);
                    }
                }
                e.Handled = true;
                return;
            }

            if (e.RowIndex >= 0)
            {
                // The white box with a grey outline marks the only cells the user types into. In
                // view mode only the background and value are drawn.
                if (dgvRetur.Columns[e.ColumnIndex].Name == "QTY_RETUR" || dgvRetur.Columns[e.ColumnIndex].Name == "ALASAN")
                {
                    e.PaintBackground(e.CellBounds, true);
                    if (!isViewMode)
                    {
                        Rectangle m = new Rectangle(e.CellBounds.X + 3, e.CellBounds.Y + 6, e.CellBounds.Width - 6, e.CellBounds.Height - 12);
                        using (SolidBrush br = new SolidBrush(Color.White))
                        using (Pen p = new Pen(Color.FromArgb(200, 200, 200), 1f))
                        {
                            e.Graphics.FillRectangle(br, m);
                            e.Graphics.DrawRectangle(p, m);
                        }
                    }
                    e.PaintContent(e.CellBounds);
                    e.Handled = true;
                }
            }

            // In view mode the delete cell falls through to default painting, and BukaModeInput
            // hides that column anyway.
            if (e.RowIndex >= 0 && e.ColumnIndex == dgvRetur.Columns["HAPUS"].Index && !isViewMode)
            {
                e.PaintBackground(e.CellBounds, true);
                Rectangle mod = new Rectangle(e.CellBounds.X + 6, e.CellBounds.Y + 8, e.CellBounds.Width - 12, e.CellBounds.Height - 16);
                using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
                {
                    int r = 4;
                    path.AddArc(mod.X, mod.Y, r, r, 180, 90);
                    path.AddArc(mod.Right - r, mod.Y, r, r, 270, 90);
                    path.AddArc(mod.Right - r, mod.Bottom - r, r, r, 0, 90);
                    path.AddArc(mod.X, mod.Bottom - r, r, r, 90, 90);
                    e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    using (SolidBrush br = new SolidBrush(Color.FromArgb(220, 53, 69)))
                    {
                        e.Graphics.FillPath(br, path);
                    }
                }
                TextRenderer.DrawText(e.Graphics, "❌", new Font("Segoe UI Emoji", 8f), mod, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Turns typed text into a double before it is stored. For example, 2,5 is stored as 2.5
        /// and 1,000 as 1000, following the rules in CleanToDouble.
        /// </summary>
        private void DgvRetur_CellParsing(object sender, DataGridViewCellParsingEventArgs e)
        {
            if (e.ColumnIndex == dgvRetur.Columns["QTY_RETUR"].Index || e.ColumnIndex == dgvRetur.Columns["HRG_BELI"].Index)
            {
                if (e.Value != null)
                {
                    e.Value = CleanToDouble(e.Value.ToString());
                    e.ParsingApplied = true;
                }
            }
        }

        /// <summary>
        /// Shows price, PPN and total cells as whole numbers with comma thousands. Cells may hold
        /// doubles or formatted strings, and both are parsed first; for example, 33300 displays as
        /// 33,300.
        /// </summary>
        private void DgvRetur_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == dgvRetur.Columns["HRG_BELI"].Index ||
                    e.ColumnIndex == dgvRetur.Columns["SUBTOTAL"].Index ||
                    e.ColumnIndex == dgvRetur.Columns["PPN_NOMINAL"].Index)
                {
                    if (e.Value != null)
                    {
                        double val = CleanToDouble(e.Value.ToString());
                        e.Value = val.ToString("N0", CultureInfo.InvariantCulture);
                        e.FormattingApplied = true;
                    }
                }
            }
        }

        /// <summary>
        /// Recalculates a line after its unit or quantity changes. The early return keeps saved
        /// values intact while LihatDataRetur fills the grid.
        /// </summary>
        private void DgvRetur_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (isViewMode || e.RowIndex < 0) return;
            DataGridViewRow row = dgvRetur.Rows[e.RowIndex];

            if (e.ColumnIndex == dgvRetur.Columns["SatuanRetur"].Index)
            {
                // Null cells become empty strings, so a line without a unit takes the else branch
                // below.
                string pilibanBaru = row.Cells["SatuanRetur"].Value?.ToString() ?? "";
                string satBeli = row.Cells["MasterBeli"].Value?.ToString() ?? "";

                double comp = CleanToDouble(row.Cells["KONVERSI"].Value?.ToString());
                // A conversion below 1, including an empty or unparsable one, is treated as 1 so
                // the multiply and divide below never shrink or divide by zero.
                if (comp < 1) comp = 1;

                double hargaMaster = CleanToDouble(row.Cells["HargaBeliMaster"].Value?.ToString());
                double qtyMaster = CleanToDouble(row.Cells["QtyAwalMasterBox"].Value?.ToString());

                // Choosing the larger unit scales the MasterJual-unit values. For example, with
                // KONVERSI 10, a base price of 5000 and 30 remaining, the price becomes 50000 and
                // the maximum 3; choosing any other unit restores 5000 and 30.
                if (pilibanBaru == satBeli && comp > 1)
                {
                    row.Cells["HRG_BELI"].Value = hargaMaster * comp;
                    row.Cells["QTY_AWAL"].Value = qtyMaster / comp;
                }
                else
                {
                    row.Cells["HRG_BELI"].Value = hargaMaster;
                    row.Cells["QTY_AWAL"].Value = qtyMaster;
                }
                HitungSubtotalBarisRetur(row);
            }

            // A quantity edit keeps the price and maximum and only redoes the subtotal and grand
            // total.
            if (e.ColumnIndex == dgvRetur.Columns["QTY_RETUR"].Index)
            {
                HitungSubtotalBarisRetur(row);
            }
        }

        /// <summary>
        /// Computes one line's PPN and subtotal from quantity, price and tax flag, limits the
        /// quantity to the line maximum, and then refreshes the grand total.
        /// </summary>
        private void HitungSubtotalBarisRetur(DataGridViewRow row)
        {
            double qty = CleanToDouble(row.Cells["QTY_RETUR"].Value?.ToString());
            double max = CleanToDouble(row.Cells["QTY_AWAL"].Value?.ToString());
            double harga = CleanToDouble(row.Cells["HRG_BELI"].Value?.ToString());

            string isPpnValue = row.Cells["IS_PPN"].Value?.ToString() ?? "0";
            // The flag may hold 1 from LihatDataRetur, or the text of the Is_PPN value from the
            // database, such as True, so both forms count as taxed.
            bool isPpn = (isPpnValue == "1" || isPpnValue.ToUpper() == "TRUE");

            // Quantities above the remaining maximum are cut back to the maximum after a message.
            // Writing the capped value back raises CellValueChanged again, which then finds the
            // quantity within range.
            if (qty > max)
            {
                MessageBox.Show($"Maksimal Qty yang bisa diretur adalah {max}", "Validasi");
                qty = max; row.Cells["QTY_RETUR"].Value = qty;
            }

            double baseSubtotal = qty * harga;
            // For example, quantity 2 at 15000 with tax at 11 gives 30000 base and 3300 PPN.
            double ppnNominal = isPpn ? (baseSubtotal * (currentPPNRate / 100)) : 0;
            // Stored as formatted text such as 3,300 and 33,300. The grand total and the save read
            // these strings back through CleanToDouble, so every line counts with its rounded
            // value.
            row.Cells["PPN_NOMINAL"].Value = FormatUang(ppnNominal);
            row.Cells["SUBTOTAL"].Value = FormatUang(baseSubtotal + ppnNominal);
            HitungTotalRetur();
        }

        /// <summary>
        /// Sums the SUBTOTAL text of all rows into the total label. ProsesSimpanRetur later reads
        /// this label as the amount to save and post.
        /// </summary>
        private void HitungTotalRetur()
        {
            double total = 0;
            foreach (DataGridViewRow row in dgvRetur.Rows)
            {
                total += CleanToDouble(row.Cells["SUBTOTAL"].Value?.ToString());
            }
            lblTotalRetur.Text = "Rp " + FormatUang(total);
        }

        /// <summary>
        /// Attaches the numeric key filter only when the quantity cell's editor is a TextBox.
        /// </summary>
        private void DgvRetur_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses one editing TextBox for all text cells. Removing the handler first
            // stops it from stacking up and from filtering the note column.
            e.Control.KeyPress -= new KeyPressEventHandler(GridQty_KeyPress);
            e.Control.ForeColor = Color.Black;
            e.Control.BackColor = Color.White;

            if (dgvRetur.CurrentCell != null && dgvRetur.CurrentCell.ColumnIndex == dgvRetur.Columns["QTY_RETUR"].Index)
            {
                if (e.Control is TextBox tb) tb.KeyPress += new KeyPressEventHandler(GridQty_KeyPress);
            }
        }

        /// <summary>
        /// Lets through control keys, digits and a single decimal separator. For example, typing
        /// 12. and then a comma is blocked, because the text already holds one separator.
        /// </summary>
        private void GridQty_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != ',')
                e.Handled = true;
            TextBox tb = sender as TextBox;
            // Runs after the first check, so an extra separator is blocked even though separators
            // are allowed keys.
            if (tb != null && (e.KeyChar == '.' || e.KeyChar == ',') && (tb.Text.Contains(".") || tb.Text.Contains(","))) e.Handled = true;
        }

        /// <summary>
        /// Removes the clicked row in entry mode and recomputes the total. Only the delete column
        /// acts; other clicks start editing through EditOnEnter.
        /// </summary>
        private void DgvRetur_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (isViewMode || e.RowIndex < 0) return;
            if (e.ColumnIndex == dgvRetur.Columns["HAPUS"].Index)
            {
                dgvRetur.Rows.RemoveAt(e.RowIndex);
                HitungTotalRetur();
            }
        }

        /// <summary>
        /// Parses a number from free text that may carry Rp, spaces and either separator style,
        /// giving 0 for blank or digitless input. Any minus sign is stripped, so the result is
        /// never negative.
        /// </summary>
        private double CleanToDouble(string teks)
        {
            if (string.IsNullOrWhiteSpace(teks)) return 0;
            // Strips the currency prefix and spaces first. For example, Rp 1,234.50 becomes
            // 1,234.50.
            string cleanStr = teks.Replace("Rp", "").Replace(" ", "");

            // With both separators present, commas are taken as thousands: 1,234.50 becomes
            // 1234.50.
            if (cleanStr.Contains(",") && cleanStr.Contains(".")) cleanStr = cleanStr.Replace(",", "");
            else if (cleanStr.Contains(","))
            {
                int lastCommaIdx = cleanStr.LastIndexOf(",");
                // A lone comma followed by at most two characters is a decimal separator: 12,5
                // gives 12.5 and 1234,5 gives 1234.5. With more characters after it, all commas
                // are thousands: 1,234 and 1,234,567 give 1234 and 1234567. A leading comma is
                // dropped.
                if ((cleanStr.Length - lastCommaIdx) <= 3 && lastCommaIdx != 0) cleanStr = cleanStr.Replace(",", ".");
                else cleanStr = cleanStr.Replace(",", "");
            }

            string numStr = new string(cleanStr.Where(c => char.IsDigit(c) || c == '.').ToArray());
            int firstDot = numStr.IndexOf('.');
            // Every dot after the first is removed, so 1.2.3 parses as 1.23 instead of throwing.
            if (firstDot != -1) numStr = numStr.Substring(0, firstDot + 1) + numStr.Substring(firstDot + 1).Replace(".", "");

            return !string.IsNullOrEmpty(numStr) ? Convert.ToDouble(numStr, CultureInfo.InvariantCulture) : 0;
        }

        /// <summary>
        /// Whole numbers with comma thousands, whatever the machine culture; for example, 1234.6
        /// gives 1,235. CleanToDouble reads this format back correctly.
        /// </summary>
        private string FormatUang(double val) => val.ToString("#,##0", CultureInfo.InvariantCulture);

        /// <summary>
        /// Opens a modal picker of posted invoices that still have items to return. On confirmation
        /// it stores the invoice ID and payment method and fills the return grid with one row per
        /// item that still has quantity left.
        /// </summary>
        private void CariFaktur()
        {
            Form fCari = new Form() { Width = 850, Height = 450, Text = "Pilih Faktur Pembelian (POSTED)", StartPosition = FormStartPosition.CenterScreen };

            Panel pnlSearch = new Panel { Height = 50, Dock = DockStyle.Top, Padding = new Padding(10) };
            TextBox txtSearch = new TextBox { Font = new Font("Segoe UI", 14F), Left = 10, Top = 10, Width = 600 };
            Button btnClose = new Button { Text = "TUTUP (ESC)", Left = 620, Top = 8, Width = 100, Height = 30, BackColor = Color.LightGray };

            pnlSearch.Controls.Add(txtSearch); pnlSearch.Controls.Add(btnClose);

            DataGridView dgv = new DataGridView()
            {
                Dock = DockStyle.Fill,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                ReadOnly = true,
                AllowUserToAddRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                BackgroundColor = Color.White
            };
            dgv.EnableHeadersVisualStyles = false;
            dgv.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56);
            dgv.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgv.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 10F, FontStyle.Bold);
            dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(248, 249, 250);

            fCari.Controls.Add(dgv);
            fCari.Controls.Add(pnlSearch);

            btnClose.Click += (s, e) => fCari.Close();

            Action<string> loadData = (keyword) =>
            {
                // Lists at most 50 posted invoices, newest first, matching the keyword in invoice
                // number or supplier. EXISTS keeps only invoices where some detail's Qty_Box is
                // larger than the summed Qty_Retur_Box already returned for that item.
                string sqlList = @"SELECT 
                                    p.FakturID AS ""FakturID"", 
                                    p.No_Faktur AS ""No Faktur"", 
                                    p.Tanggal_Faktur AS ""Tanggal Faktur"", 
                                    p.Supplier_Nama AS ""Supplier"", 
                                    p.Grand_Total AS ""Grand Total"", 
                                    p.Metode_Bayar AS ""Metode Bayar""
                                FROM Purchases p 
                                WHERE p.Status_Faktur = 'POSTED' 
                                AND (p.No_Faktur ILIKE @key OR p.Supplier_Nama ILIKE @key) 
                                AND EXISTS (
                                    SELECT 1 FROM PurchaseDetails d
                                    WHERE d.FakturID = p.FakturID
                                    AND (d.Qty_Box - COALESCE((SELECT SUM(rd.Qty_Retur_Box) FROM PurchaseReturnDetails rd JOIN PurchaseReturns pr ON rd.ReturID = pr.ReturID WHERE pr.FakturID = p.FakturID AND rd.ItemID = d.ItemID), 0)) > 0
                                )
                                ORDER BY p.Tanggal_Faktur DESC LIMIT 50";
                try
                {
                    // An empty keyword gives %%, which matches every non-null invoice number or
                    // supplier.
                    DataTable dtF = DatabaseHelper.ExecuteQuery(sqlList, new NpgsqlParameter[] { new NpgsqlParameter("@key", "%" + keyword + "%") });
                    dgv.DataSource = dtF;

                    if (dgv.Columns.Contains("FakturID")) dgv.Columns["FakturID"].Visible = false;
                    // Format and visibility are set after each binding, because a new DataSource
                    // regenerates the grid's columns.
                    if (dgv.Columns.Contains("Grand Total")) dgv.Columns["Grand Total"].DefaultCellStyle.Format = "N0";
                    if (dgv.Columns.Contains("Tanggal Faktur")) dgv.Columns["Tanggal Faktur"].DefaultCellStyle.Format = "dd MMM yyyy";
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Error saat menarik data Faktur: \n" + ex.Message, "Error Database", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            };

            // Debounces the search: every keystroke restarts a 300 ms timer, and the query runs
            // once typing pauses. For example, typing five characters quickly runs one query.
            System.Windows.Forms.Timer tmr = new System.Windows.Forms.Timer() { Interval = 300 };
            tmr.Tick += (s, ev) => { tmr.Stop(); loadData(txtSearch.Text); };
            txtSearch.TextChanged += (s, ev) => { tmr.Stop(); tmr.Start(); };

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

            txtSearch.KeyDown += (s, ev) =>
            {
                if (ev.KeyCode == Keys.Down) dgv.Focus();
            };

            // The first load with an empty keyword fills the list as soon as the dialog opens, and
            // focus goes to the search box.
            fCari.Load += (s, ev) => { loadData(""); txtSearch.Focus(); txtSearch.SelectAll(); };
            fCari.KeyDown += (s, ev) => { if (ev.KeyCode == Keys.Escape) fCari.Close(); };
            // KeyPreview lets the form see Escape even while the grid or text box has focus.
            fCari.KeyPreview = true;

            // Only Enter or a double-click on a selected row sets OK; Escape and the close button
            // leave the current invoice and grid untouched.
            if (fCari.ShowDialog() == DialogResult.OK)
            {
                activeFakturID = Convert.ToInt64(dgv.SelectedRows[0].Cells["FakturID"].Value);
                activeMetodeBayar = dgv.SelectedRows[0].Cells["Metode Bayar"].Value.ToString();
                txtCariFaktur.Text = dgv.SelectedRows[0].Cells["No Faktur"].Value.ToString();

                string tglFaktur = "";
                if (dgv.SelectedRows[0].Cells["Tanggal Faktur"].Value != DBNull.Value)
                    tglFaktur = Convert.ToDateTime(dgv.SelectedRows[0].Cells["Tanggal Faktur"].Value).ToString("dd MMM yyyy");

                lblInfoSupplier.Text = $"Supplier: {dgv.SelectedRows[0].Cells["Supplier"].Value}  |  Tgl: {tglFaktur}  |  Bayar: {activeMetodeBayar}";

                // Total_Retur_Pcs adds up earlier returns of the same item on this invoice in
                // MasterJual units: returns saved in Kemasan_Beli with Konversi above 1 are
                // multiplied by it. For example, 1 box at 10 plus 3 single units gives 13.
                string sqlD = $@"SELECT d.ItemID, i.Kode_Barang, i.Nama_Barang, i.Kemasan_Beli, i.Kemasan_Jual, 
                                      i.Konversi AS Konversi, d.Harga_Box, d.Kemasan_Beli AS Kemasan, d.Qty_Box, d.Is_PPN,
                                      COALESCE((SELECT SUM(CASE WHEN rd.Satuan_Retur = i.Kemasan_Beli AND rd.Konversi > 1 THEN (rd.Qty_Retur_Box * rd.Konversi) ELSE rd.Qty_Retur_Box END) 
                                                FROM PurchaseReturnDetails rd JOIN PurchaseReturns pr ON rd.ReturID = pr.ReturID 
                                                WHERE pr.FakturID = d.FakturID AND rd.ItemID = d.ItemID), 0) AS Total_Retur_Pcs
                                      FROM PurchaseDetails d JOIN Items i ON d.ItemID = i.ItemID 
                                      WHERE d.FakturID = {activeFakturID}";

                DataTable dtD = DatabaseHelper.ExecuteQuery(sqlD);
                dgvRetur.Rows.Clear();

                foreach (DataRow rD in dtD.Rows)
                {
                    double qtyPurchase = Convert.ToDouble(rD["Qty_Box"]);
                    string paraKemasan = rD["Kemasan"].ToString();
                    string kemasanBesar = rD["Kemasan_Beli"].ToString();
                    string kemasanKecil = rD["Kemasan_Jual"].ToString();
                    double comp = CleanToDouble(rD["Konversi"].ToString());
                    if (comp < 1) comp = 1;

                    // The purchased quantity is brought to the same unit; for example, 5 of
                    // Kemasan_Beli at 10 per unit is 50.
                    double qtyPurchasePcs = (paraKemasan == kemasanBesar && comp > 1) ? (qtyPurchase * comp) : qtyPurchase;
                    double totalRetur = Convert.ToDouble(rD["Total_Retur_Pcs"]);
                    // Continuing the example, 50 - 13 = 37 remain. Items with nothing left are
                    // left out of the grid.
                    double sisaMasterBox = qtyPurchasePcs - totalRetur;

                    if (sisaMasterBox > 0)
                    {
                        int rIdx = dgvRetur.Rows.Add();
                        DataGridViewRow rw = dgvRetur.Rows[rIdx];

                        rw.Cells["ITEMID"].Value = rD["ItemID"];
                        rw.Cells["KODE"].Value = rD["Kode_Barang"].ToString();
                        rw.Cells["NAMA"].Value = rD["Nama_Barang"].ToString();
                        rw.Cells["MasterBeli"].Value = kemasanBesar;
                        rw.Cells["MasterJual"].Value = kemasanKecil;
                        rw.Cells["KONVERSI"].Value = comp.ToString();

                        double hargaSatuanDasar = Convert.ToDouble(rD["Harga_Box"]);
                        // The base price is per MasterJual unit when the line was bought in the
                        // larger unit; for example, 50000 / 10 = 5000.
                        double hargaMaster = (paraKemasan == kemasanBesar && comp > 1) ? (hargaSatuanDasar / comp) : hargaSatuanDasar;
                        rw.Cells["HargaBeliMaster"].Value = hargaMaster;
                        rw.Cells["QtyAwalMasterBox"].Value = sisaMasterBox;

                        DataGridViewComboBoxCell cboSatuan = (DataGridViewComboBoxCell)rw.Cells["SatuanRetur"];
                        cboSatuan.Items.Clear();
                        if (!cboSatuan.Items.Contains(kemasanBesar)) cboSatuan.Items.Add(kemasanBesar);
                        if (kemasanBesar != kemasanKecil && !string.IsNullOrEmpty(kemasanKecil)) cboSatuan.Items.Add(kemasanKecil);
                        if (!cboSatuan.Items.Contains(paraKemasan)) cboSatuan.Items.Add(paraKemasan);

                        // The smaller unit is preselected when the item has a distinct one;
                        // otherwise the unit of the purchase line.
                        string defaultPilihanRetur = (kemasanBesar != kemasanKecil && !string.IsNullOrEmpty(kemasanKecil)) ? kemasanKecil : paraKemasan;
                        cboSatuan.Value = defaultPilihanRetur;

                        rw.Cells["HRG_BELI"].Value = hargaMaster;
                        rw.Cells["QTY_AWAL"].Value = sisaMasterBox;
                        // Lines start at zero quantity, so nothing is returned until the user
                        // enters an amount.
                        rw.Cells["QTY_RETUR"].Value = 0;
                        rw.Cells["PPN_NOMINAL"].Value = 0;
                        rw.Cells["IS_PPN"].Value = rD["Is_PPN"].ToString();
                        rw.Cells["SUBTOTAL"].Value = 0;
                        rw.Cells["ALASAN"].Value = "";
                    }
                }
                HitungTotalRetur();
            }
        }

        /// <summary>
        /// Saves the return. One transaction inserts the header and details, lowers item stock,
        /// adds stock-card rows, lowers the invoice total, posts ledger lines and adjusts account
        /// balances. After the commit, the monthly stock balances are rebuilt, the action is
        /// logged, and the view goes back to the history.
        /// </summary>
        private async void ProsesSimpanRetur()
        {
            // Commits a quantity still being edited, so its value counts in the totals read below.
            if (dgvRetur.IsCurrentCellInEditMode) dgvRetur.EndEdit();
            if (activeFakturID == 0 || dgvRetur.Rows.Count == 0) return;

            // The amount saved and posted is the label text built by HitungTotalRetur, that is,
            // the sum of the rounded line subtotals.
            double grandTotalRetur = CleanToDouble(lblTotalRetur.Text);
            if (grandTotalRetur <= 0) { MessageBox.Show("Qty Retur belum diisi atau total retur 0!", "Peringatan", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }
            if (MessageBox.Show("Proses retur akan memotong stok secara permanen dan merevisi jurnal akuntansi. Lanjutkan?", "Konfirmasi", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

            // The return number is the prefix RET- followed by the current time down to the
            // second; it also serves as NoBukti for the ledger lines.
            string noRetur = "RET-" + DateTime.Now.ToString("yyMMddHHmmss");
            double grandTotalDPP = 0; double grandTotalPPN = 0;
            // Splits the total into goods value (quantity times price) and tax for the separate
            // ledger lines. Lines with zero quantity are skipped.
            foreach (DataGridViewRow rw in dgvRetur.Rows)
            {
                double qty = CleanToDouble(rw.Cells["QTY_RETUR"].Value?.ToString());
                if (qty > 0)
                {
                    double harga = CleanToDouble(rw.Cells["HRG_BELI"].Value?.ToString());
                    double nomPPN = CleanToDouble(rw.Cells["PPN_NOMINAL"].Value?.ToString());
                    grandTotalDPP += (qty * harga); grandTotalPPN += nomPPN;
                }
            }

            // Every statement below runs on this connection and transaction, so an exception rolls
            // back all of them together.
            using (NpgsqlConnection conn = DatabaseHelper.CreateConnection())
            using (NpgsqlTransaction tr = conn.BeginTransaction())
            {
                try
                {
                    // RETURNING gives the new ReturID that links the detail rows. UserID is
                    // written as 1.
                    string sqlHeader = "INSERT INTO PurchaseReturns (No_Retur, FakturID, Tanggal_Retur, Total_Nilai_Retur, Alasan, UserID) VALUES (@nr, @fid, CURRENT_TIMESTAMP, @tot, @als, 1) RETURNING ReturID";
                    long newReturID;
                    using (var cmdH = new NpgsqlCommand(sqlHeader, conn, tr))
                    {
                        cmdH.Parameters.AddWithValue("@nr", noRetur); cmdH.Parameters.AddWithValue("@fid", activeFakturID);
                        cmdH.Parameters.AddWithValue("@tot", grandTotalRetur); cmdH.Parameters.AddWithValue("@als", txtAlasan.Text.Trim());
                        newReturID = Convert.ToInt64(cmdH.ExecuteScalar());
                    }

                    foreach (DataGridViewRow rw in dgvRetur.Rows)
                    {
                        double iQtyRetur = CleanToDouble(rw.Cells["QTY_RETUR"].Value?.ToString());
                        if (iQtyRetur > 0)
                        {
                            int iID = Convert.ToInt32(rw.Cells["ITEMID"].Value);
                            double iSub = CleanToDouble(rw.Cells["SUBTOTAL"].Value?.ToString());
                            double conv = CleanToDouble(rw.Cells["KONVERSI"].Value?.ToString());
                            if (conv < 1) conv = 1;

                            string iSatuanPilihan = rw.Cells["SatuanRetur"].Value?.ToString() ?? "";
                            string satBesar = rw.Cells["MasterBeli"].Value?.ToString() ?? "";
                            // Stock is kept in MasterJual units. Returning 2 of MasterBeli with
                            // conversion 10 deducts 20 and saves Konversi 10; any other unit
                            // deducts the quantity as entered and saves Konversi 1.
                            double compToSave = (iSatuanPilihan == satBesar && conv > 1) ? conv : 1.0;
                            double qtyFaktorPotongPcs = iQtyRetur * compToSave;

                            double iPPNNominal = CleanToDouble(rw.Cells["PPN_NOMINAL"].Value?.ToString());

                            string sqlD = "INSERT INTO PurchaseReturnDetails (ReturID, ItemID, Qty_Retur_Box, Harga_Box, Subtotal_Retur, Alasan, PPN_Refund, Satuan_Retur, Konversi) VALUES (@rid, @iid, @q, @h, @sub, @alasan, @ppnr, @sat, @konv)";
                            using (var cmdD = new NpgsqlCommand(sqlD, conn, tr))
                            {
                                cmdD.Parameters.AddWithValue("@rid", newReturID); cmdD.Parameters.AddWithValue("@iid", iID);
                                cmdD.Parameters.AddWithValue("@q", iQtyRetur); cmdD.Parameters.AddWithValue("@h", CleanToDouble(rw.Cells["HRG_BELI"].Value?.ToString()));
                                cmdD.Parameters.AddWithValue("@sub", iSub); cmdD.Parameters.AddWithValue("@alasan", rw.Cells["ALASAN"].Value?.ToString() ?? "");
                                cmdD.Parameters.AddWithValue("@ppnr", iPPNNominal);
                                cmdD.Parameters.AddWithValue("@sat", iSatuanPilihan);
                                cmdD.Parameters.AddWithValue("@konv", compToSave);
                                cmdD.ExecuteNonQuery();
                            }

                            // The deduction uses invariant culture, so the decimal point stays a
                            // dot inside the SQL text.
                            string sqlS = $"UPDATE Items SET Stok_Total = Stok_Total - {qtyFaktorPotongPcs.ToString(CultureInfo.InvariantCulture)} WHERE ItemID = {iID}";
                            using (var cmdS = new NpgsqlCommand(sqlS, conn, tr)) { cmdS.ExecuteNonQuery(); }

                            // One outgoing stock-card movement per line. RekalkulasiStokSaldo
                            // later reads these rows to rebuild the monthly balances.
                            string sqlK = $"INSERT INTO KartuStok (ItemID, Tipe_Mutasi, Qty_Masuk, Qty_Keluar, Qty_Jual, Keterangan, UserID) VALUES ({iID}, 'RETUR PEMBELIAN', 0, {qtyFaktorPotongPcs.ToString(CultureInfo.InvariantCulture)}, 0, @ket, 1)";
                            using (var cmdK = new NpgsqlCommand(sqlK, conn, tr)) { cmdK.Parameters.AddWithValue("@ket", "Retur Faktur " + txtCariFaktur.Text); cmdK.ExecuteNonQuery(); }
                        }
                    }

                    // The whole return amount, tax included, comes off the invoice's Grand_Total.
                    string sqlUpdPurchase = $"UPDATE Purchases SET Grand_Total = Grand_Total - {grandTotalRetur.ToString(CultureInfo.InvariantCulture)} WHERE FakturID = {activeFakturID}";
                    using (var cmdUP = new NpgsqlCommand(sqlUpdPurchase, conn, tr)) { cmdUP.ExecuteNonQuery(); }

                    string akunPersediaan = ""; string akunHutang = ""; string akunPPN = ""; string akunKasTunai = "";
                    try
                    {
                        // Account codes are read through DatabaseHelper, not through this
                        // transaction's command. If a type appears more than once, the last
                        // non-empty code wins. A read error leaves the codes empty, which the
                        // checks below then reject.
                        DataTable dtSet = DatabaseHelper.ExecuteQuery("SELECT Jenis_Transaksi, Kode_Akun FROM Setting_Akun");
                        foreach (DataRow r in dtSet.Rows)
                        {
                            string jenis = r["Jenis_Transaksi"].ToString();
                            string kode = r["Kode_Akun"].ToString();
                            if (!string.IsNullOrEmpty(kode))
                            {
                                if (jenis == "PERSEDIAAN_OBAT") akunPersediaan = kode;
                                if (jenis == "HUTANG_DAGANG") akunHutang = kode;
                                if (jenis == "PPN_MASUKAN") akunPPN = kode;
                                if (jenis == "AKUN_KAS_TUNAI") akunKasTunai = kode;
                            }
                        }
                    }
                    catch { }

                    // A CASH invoice debits the cash account; every other method debits the
                    // payable account.
                    string akunDebitLawan = activeMetodeBayar == "CASH" ? akunKasTunai : akunHutang;
                    // Missing inventory or counter accounts roll back everything written so far
                    // and stop, so no return is saved without its journal.
                    if (string.IsNullOrEmpty(akunPersediaan) || string.IsNullOrEmpty(akunDebitLawan))
                    {
                        tr.Rollback();
                        MessageBox.Show("Akun Akuntansi untuk Retur (Persediaan / Hutang / Kas) belum di-setting!\n\nSilakan atur di Linked Accounts terlebih dahulu.", "Sistem Akuntansi Terkunci", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if (grandTotalPPN > 0 && string.IsNullOrEmpty(akunPPN))
                    {
                        tr.Rollback();
                        MessageBox.Show("Terdapat retur PPN, tapi Akun PPN Masukan belum di-setting di Linked Accounts!", "Sistem Akuntansi Terkunci", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    string desc = "Retur Pembelian Obat PBF Faktur: " + txtCariFaktur.Text;
                    DateTime tglJurnal = DateTime.Now;

                    // Each call writes one ledger line under the return number. ON CONFLICT needs
                    // a unique constraint on NoBukti and Kode_Akun, and a second line for the same
                    // account replaces the first one's amounts instead of adding to them.
                    Action<string, double, double, string> insertJournal = (kodeAkunTarget, debit, kredit, keterangan) =>
                    {
                        string sqlBB = @"INSERT INTO BukuBesar (Tanggal, NoBukti, Kode_Akun, Debit, Kredit, Keterangan) 
                                                 VALUES (@tgl, @nobukti, @akun, @debit, @kredit, @ket)
                                                 ON CONFLICT (NoBukti, Kode_Akun) DO UPDATE SET Debit = @debit, Kredit = @kredit";
                        using (var cmdBB = new NpgsqlCommand(sqlBB, conn, tr))
                        {
                            cmdBB.Parameters.AddWithValue("@tgl", NpgsqlDbType.Timestamp, tglJurnal);
                            cmdBB.Parameters.AddWithValue("@nobukti", noRetur);
                            cmdBB.Parameters.AddWithValue("@akun", kodeAkunTarget);
                            cmdBB.Parameters.AddWithValue("@debit", debit);
                            cmdBB.Parameters.AddWithValue("@kredit", kredit);
                            cmdBB.Parameters.AddWithValue("@ket", keterangan);
                            cmdBB.ExecuteNonQuery();
                        }
                    };

                    // Credits inventory with the goods value and the tax account with the tax, and
                    // debits the counter account with the total. For example, 30000 + 3300 is
                    // credited and 33300 debited.
                    if (grandTotalDPP > 0) insertJournal(akunPersediaan, 0, grandTotalDPP, desc);
                    if (grandTotalPPN > 0) insertJournal(akunPPN, 0, grandTotalPPN, desc + " (Revisi PPN)");
                    insertJournal(akunDebitLawan, grandTotalRetur, 0, desc);

                    // Three balance updates in one command. Inventory drops by the goods value and
                    // the tax account by the tax; the counter account drops by the total.
                    string sqlUpdCOA = @"
                            UPDATE COA SET Saldo_Current = Saldo_Current - @nomDPP WHERE Kode_Akun = @akunDPP;
                            UPDATE COA SET Saldo_Current = Saldo_Current - @nomPPN WHERE Kode_Akun = @akunPPN;
                            UPDATE COA SET Saldo_Current = Saldo_Current - @nomDebit WHERE Kode_Akun = @akunDebit;";

                    using (var cmdUpdCOA = new NpgsqlCommand(sqlUpdCOA, conn, tr))
                    {
                        cmdUpdCOA.Parameters.AddWithValue("@nomDPP", grandTotalDPP); cmdUpdCOA.Parameters.AddWithValue("@akunDPP", akunPersediaan);
                        // Without tax, the second update subtracts 0 from accounts with an empty
                        // code, which leaves every balance as it was.
                        if (grandTotalPPN > 0) { cmdUpdCOA.Parameters.AddWithValue("@nomPPN", grandTotalPPN); cmdUpdCOA.Parameters.AddWithValue("@akunPPN", akunPPN); }
                        else { cmdUpdCOA.Parameters.AddWithValue("@nomPPN", 0); cmdUpdCOA.Parameters.AddWithValue("@akunPPN", ""); }

                        // For CASH the amount is negated, so subtracting it raises the cash
                        // balance: 33300 becomes -33300 and Saldo_Current grows by 33300. For
                        // payables it falls by 33300.
                        double nomDebit = activeMetodeBayar == "CASH" ? (grandTotalRetur * -1) : grandTotalRetur;
                        cmdUpdCOA.Parameters.AddWithValue("@nomDebit", nomDebit);
                        cmdUpdCOA.Parameters.AddWithValue("@akunDebit", akunDebitLawan);
                        cmdUpdCOA.ExecuteNonQuery();
                    }

                    // Only after the commit does the code reach the balance rebuild below; any
                    // earlier exception rolls back and returns from the method.
                    tr.Commit();
                }
                catch (Exception ex) { tr.Rollback(); MessageBox.Show("Gagal Retur: " + ex.Message); return; }
            }

            try
            {
                // Runs after the commit and off the UI thread. A failure here only shows a
                // message, and the saved return stays.
                await Task.Run(() => 
                {
                    foreach (DataGridViewRow rw in dgvRetur.Rows)
                    {
                        if (CleanToDouble(rw.Cells["QTY_RETUR"].Value?.ToString()) > 0)
                        {
                            int itemID = Convert.ToInt32(rw.Cells["ITEMID"].Value);
                            string kodeB = rw.Cells["KODE"].Value.ToString();
                            RekalkulasiStokSaldo(itemID, kodeB);
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                MessageBox.Show("Gagal menghitung ulang saldo stok: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            try { DatabaseHelper.CatatLog("RETUR", "PEMBELIAN", "Retur Faktur " + txtCariFaktur.Text.Trim() + " diproses dengan No Retur: " + noRetur + " senilai Rp " + grandTotalRetur.ToString("N0")); } catch { }
            MessageBox.Show("Retur Berhasil Diproses!\nNomor Retur: " + noRetur + "\nTotal Dikembalikan: Rp " + grandTotalRetur.ToString("N0") + "\n\nJurnal Akuntansi dan Stok telah diperbarui.", "Sukses", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Goes back to the history, which shows the sidebar again and reloads the list with
            // the new return.
            btnKembali.PerformClick();
        }

        /// <summary>
        /// Rebuilds all STOK_SALDO rows of one item from its stock card: one row per month from the
        /// starting month up to the current month, with the opening and closing balance of each.
        /// The balance runs from Items.Stok_Awal through every movement.
        /// </summary>
        private void RekalkulasiStokSaldo(int itemID, string kodeBarang)
        {
            double stokAwalMasuk = 0;
            try
            {
                // A missing item, a null value or a read error leaves the opening stock at 0.
                DataTable dtItem = DatabaseHelper.ExecuteQuery($"SELECT Stok_Awal FROM Items WHERE ItemID = {itemID}");
                if (dtItem.Rows.Count > 0 && dtItem.Rows[0]["Stok_Awal"] != DBNull.Value) stokAwalMasuk = Convert.ToDouble(dtItem.Rows[0]["Stok_Awal"]);
            }
            catch { }

            // Existing balance rows of the item are deleted first, so each month is written once
            // by the walk below.
            DatabaseHelper.ExecuteNonQuery("DELETE FROM STOK_SALDO WHERE Kode_Barang = @kode", new NpgsqlParameter[] { new NpgsqlParameter("@kode", kodeBarang) });
            // Opening rows are left out because Stok_Awal already gives the starting balance.
            // Sorting by LogID after Tanggal fixes the order of movements with the same time.
            string sql = $@"SELECT Tanggal, Qty_Masuk, Qty_Keluar, Qty_Jual FROM KartuStok WHERE ItemID = {itemID} AND Tipe_Mutasi != 'AWAL' ORDER BY Tanggal ASC, LogID ASC";
            DataTable dt = DatabaseHelper.ExecuteQuery(sql);

            int bulanRutin = DateTime.Now.Month; int lastBulan = bulanRutin; int tahunRutin = DateTime.Now.Year; int lastTahun = tahunRutin;

            // The month of the opening row is where the walk starts. Without one it starts in the
            // month of the first movement, or in the current month when there is none.
            DataTable dtStatic = DatabaseHelper.ExecuteQuery($"SELECT Tanggal FROM KartuStok WHERE ItemID = {itemID} AND Tipe_Mutasi = 'AWAL'");
            DataTable dtMulai = dtStatic.Rows.Count > 0 ? dtStatic : dt;
            if (dtMulai.Rows.Count > 0)
            {
                DateTime dti = Convert.ToDateTime(dtMulai.Rows[0]["Tanggal"]);
                bulanRutin = dti.Month; lastBulan = bulanRutin; tahunRutin = dti.Year; lastTahun = tahunRutin;
            }

            // lastSaldoAwal is the opening balance of the month being accumulated; saldoBerjalan
            // is the running closing balance.
            double saldoBerjalan = stokAwalMasuk; double lastSaldoAwal = stokAwalMasuk;

            foreach (DataRow row in dt.Rows)
            {
                DateTime tgl = Convert.ToDateTime(row["Tanggal"]);
                // When a movement falls in a later month, the finished month is saved, then every
                // empty month between is saved with equal opening and closing balances. For
                // example, with Stok_Awal 100, +20 in month 1 and -30 in month 3: month 1 is saved
                // as 100 to 120, and month 2 as 120 to 120.
                if (tgl.Month != bulanRutin || tgl.Year != tahunRutin)
                {
                    SimpanStokSaldo(kodeBarang, bulanRutin, tahunRutin, lastSaldoAwal, saldoBerjalan);
                    while (tahunRutin < tgl.Year || (tahunRutin == tgl.Year && bulanRutin < tgl.Month))
                    {
                        bulanRutin++; if (bulanRutin > 12) { bulanRutin = 1; tahunRutin++; }
                        // Stops before saving the movement's own month, which is accumulated and
                        // saved later.
                        if (tahunRutin == tgl.Year && bulanRutin == tgl.Month) break;
                        SimpanStokSaldo(kodeBarang, bulanRutin, tahunRutin, saldoBerjalan, saldoBerjalan);
                    }
                    // The new month opens with the previous closing balance; in the example, month
                    // 3 opens at 120.
                    bulanRutin = tgl.Month; tahunRutin = tgl.Year; lastSaldoAwal = saldoBerjalan;
                }
                // Sales count as outgoing like other outflows; in the example, -30 takes month 3
                // to 90.
                saldoBerjalan += Convert.ToDouble(row["Qty_Masuk"]) - (Convert.ToDouble(row["Qty_Keluar"]) + Convert.ToDouble(row["Qty_Jual"]));
            }
            // Saves the last month with movements, here month 3 from 120 to 90. The loop then
            // fills each later month up to the current one with a flat balance. A start month
            // later than the current month adds nothing.
            SimpanStokSaldo(kodeBarang, bulanRutin, tahunRutin, lastSaldoAwal, saldoBerjalan);
            int curM = DateTime.Now.Month; int curY = DateTime.Now.Year;
            while (tahunRutin < curY || (tahunRutin == curY && bulanRutin < curM))
            {
                bulanRutin++; if (bulanRutin > 12) { bulanRutin = 1; tahunRutin++; }
                SimpanStokSaldo(kodeBarang, bulanRutin, tahunRutin, saldoBerjalan, saldoBerjalan);
            }
        }

        /// <summary>
        /// Inserts one monthly balance row. It does not check for an existing row;
        /// RekalkulasiStokSaldo deletes the item's rows beforehand.
        /// </summary>
        private void SimpanStokSaldo(string kodeBarang, int bulan, int tahun, double awal, double akhir)
        {
            DatabaseHelper.ExecuteNonQuery("INSERT INTO STOK_SALDO (Kode_Barang, Bulan, Tahun, Saldo_Awal, Saldo_Akhir) VALUES (@kode, @bulan, @tahun, @awal, @akhir)",
                new NpgsqlParameter[]
                {
                    new NpgsqlParameter("@kode", kodeBarang),
                    new NpgsqlParameter("@bulan", bulan),
                    new NpgsqlParameter("@tahun", tahun),
                    new NpgsqlParameter("@awal", awal),
                    new NpgsqlParameter("@akhir", akhir)
                });
        }

        /// <summary>
        /// Hides both cards before the window handle goes away. Any exception from that is ignored,
        /// so base cleanup always runs.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            try
            {
                if (cardRiwayat != null) cardRiwayat.Visible = false;
                if (cardInput != null) cardInput.Visible = false;
            }
            catch { }
            base.OnHandleDestroyed(e);
        }

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private Panel pnlMain;
        private Panel pnlRiwayat;
        private Panel pnlInput;
        private MaterialCard cardRiwayat;
        private DataGridView dgvRiwayat;
        private Panel pnlRiwayatHeader;
        private Label lblTitleRiwayat;
        private Panel pnlFilterDate;
        private DateTimePicker dtpAwal;
        private Label lblSd;
        private DateTimePicker dtpAkhir;
        private MaterialButton btnFilter;
        private Panel pnlRiwayatSubHeader;
        private Panel pnlWrapCariRiwayat;
        private Panel pnlBorderCariRiwayat;
        private TextBox txtCariRiwayat;
        private Panel pnlButtonWrapRiwayat;
        private MaterialButton btnTambahRetur;
        private MaterialCard cardInput;
        private DataGridView dgvRetur;
        private Panel pnlInputHeader;
        private Panel pnlWrapCariFaktur;
        private Panel pnlBorderCariFaktur;
        private TextBox txtCariFaktur;
        private MaterialButton btnCariFaktur;
        private Label lblInfoSupplier;
        private Panel pnlFooter;
        private Panel pnlWrapAlasan;
        private Panel pnlBorderAlasan;
        private TextBox txtAlasan;
        private Label lblAlasanTitle;
        private Label lblTotalTitle;
        private Label lblTotalRetur;
        private MaterialButton btnSimpanRetur;
        private TableLayoutPanel tableLayoutPanelInputHeader;
        private Label lblTitleInput;
        private Panel pnlEntrySpacer;
        private Panel pnlEntryButtonWrap;
        private MaterialButton btnKembali;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the two full-size pages inside pnlMain: the history page, visible at start, and
        /// the entry page, hidden at start. Other code switches between them only through their
        /// Visible flags. The form's top padding of 52 leaves room above pnlMain.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMain = new Panel();
            this.pnlRiwayat = new Panel();
            this.cardRiwayat = new MaterialCard();
            this.dgvRiwayat = new DataGridView();
            this.pnlRiwayatSubHeader = new Panel();
            this.pnlWrapCariRiwayat = new Panel();
            this.pnlBorderCariRiwayat = new Panel();
            this.txtCariRiwayat = new TextBox();
            this.pnlButtonWrapRiwayat = new Panel();
            this.btnTambahRetur = new MaterialButton();
            this.pnlRiwayatHeader = new Panel();
            this.lblTitleRiwayat = new Label();
            this.pnlFilterDate = new Panel();
            this.dtpAwal = new DateTimePicker();
            this.lblSd = new Label();
            this.dtpAkhir = new DateTimePicker();
            this.btnFilter = new MaterialButton();
            this.pnlInput = new Panel();
            this.cardInput = new MaterialCard();
            this.dgvRetur = new DataGridView();
            this.pnlInputHeader = new Panel();
            this.pnlWrapCariFaktur = new Panel();
            this.pnlBorderCariFaktur = new Panel();
            this.txtCariFaktur = new TextBox();
            this.btnCariFaktur = new MaterialButton();
            this.lblInfoSupplier = new Label();
            this.pnlFooter = new Panel();
            this.pnlWrapAlasan = new Panel();
            this.pnlBorderAlasan = new Panel();
            this.txtAlasan = new TextBox();
            this.lblAlasanTitle = new Label();
            this.lblTotalTitle = new Label();
            this.lblTotalRetur = new Label();
            this.btnSimpanRetur = new MaterialButton();
            this.tableLayoutPanelInputHeader = new TableLayoutPanel();
            this.lblTitleInput = new Label();
            this.pnlEntrySpacer = new Panel();
            this.pnlEntryButtonWrap = new Panel();
            this.btnKembali = new MaterialButton();
            this.pnlMain.SuspendLayout();
            this.pnlRiwayat.SuspendLayout();
            this.cardRiwayat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRiwayat)).BeginInit();
            this.pnlRiwayatSubHeader.SuspendLayout();
            this.pnlWrapCariRiwayat.SuspendLayout();
            this.pnlBorderCariRiwayat.SuspendLayout();
            this.pnlButtonWrapRiwayat.SuspendLayout();
            this.pnlRiwayatHeader.SuspendLayout();
            this.pnlFilterDate.SuspendLayout();
            this.pnlInput.SuspendLayout();
            this.cardInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRetur)).BeginInit();
            this.pnlInputHeader.SuspendLayout();
            this.pnlWrapCariFaktur.SuspendLayout();
            this.pnlBorderCariFaktur.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.pnlWrapAlasan.SuspendLayout();
            this.pnlBorderAlasan.SuspendLayout();
            this.tableLayoutPanelInputHeader.SuspendLayout();
            this.pnlEntryButtonWrap.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = Color.FromArgb(243, 244, 246);
            this.pnlMain.Controls.Add(this.pnlRiwayat);
            this.pnlMain.Controls.Add(this.pnlInput);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new Point(2, 52);
            this.pnlMain.Margin = new Padding(2, 2, 2, 2);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(934, 586);
            this.pnlMain.TabIndex = 0;
            // 
            // pnlRiwayat
            // 
            this.pnlRiwayat.Controls.Add(this.cardRiwayat);
            this.pnlRiwayat.Controls.Add(this.pnlRiwayatSubHeader);
            this.pnlRiwayat.Controls.Add(this.pnlRiwayatHeader);
            this.pnlRiwayat.Dock = DockStyle.Fill;
            this.pnlRiwayat.Location = new Point(0, 0);
            this.pnlRiwayat.Margin = new Padding(2, 2, 2, 2);
            this.pnlRiwayat.Name = "pnlRiwayat";
            this.pnlRiwayat.Padding = new Padding(15, 16, 15, 16);
            this.pnlRiwayat.Size = new Size(934, 586);
            this.pnlRiwayat.TabIndex = 0;
            // 
            // cardRiwayat
            // 
            this.cardRiwayat.BackColor = Color.FromArgb(255, 255, 255);
            this.cardRiwayat.Controls.Add(this.dgvRiwayat);
            this.cardRiwayat.Depth = 0;
            this.cardRiwayat.Dock = DockStyle.Fill;
            this.cardRiwayat.ForeColor = Color.FromArgb(222, 0, 0, 0);
            this.cardRiwayat.Location = new Point(15, 122);
            this.cardRiwayat.Margin = new Padding(10, 11, 10, 11);
            this.cardRiwayat.MouseState = MouseState.HOVER;
            this.cardRiwayat.Name = "cardRiwayat";
            this.cardRiwayat.Padding = new Padding(10, 11, 10, 11);
            this.cardRiwayat.Size = new Size(904, 448);
            this.cardRiwayat.TabIndex = 1;
            // 
            // dgvRiwayat
            // 
            this.dgvRiwayat.BackgroundColor = Color.White;
            this.dgvRiwayat.BorderStyle = BorderStyle.None;
            this.dgvRiwayat.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRiwayat.Dock = DockStyle.Fill;
            this.dgvRiwayat.Location = new Point(10, 11);
            this.dgvRiwayat.Margin = new Padding(2, 2, 2, 2);
            this.dgvRiwayat.Name = "dgvRiwayat";
            this.dgvRiwayat.RowHeadersWidth = 51;
            this.dgvRiwayat.Size = new Size(884, 426);
            this.dgvRiwayat.TabIndex = 0;
            // 
            // pnlRiwayatSubHeader
            // 
            this.pnlRiwayatSubHeader.Controls.Add(this.pnlWrapCariRiwayat);
            this.pnlRiwayatSubHeader.Controls.Add(this.pnlButtonWrapRiwayat);
            this.pnlRiwayatSubHeader.Dock = DockStyle.Top;
            this.pnlRiwayatSubHeader.Location = new Point(15, 65);
            this.pnlRiwayatSubHeader.Margin = new Padding(2, 2, 2, 2);
            this.pnlRiwayatSubHeader.Name = "pnlRiwayatSubHeader";
            this.pnlRiwayatSubHeader.Size = new Size(904, 57);
            this.pnlRiwayatSubHeader.TabIndex = 2;
            // 
            // pnlWrapCariRiwayat
            // 
            this.pnlWrapCariRiwayat.Controls.Add(this.pnlBorderCariRiwayat);
            this.pnlWrapCariRiwayat.Dock = DockStyle.Fill;
            this.pnlWrapCariRiwayat.Location = new Point(0, 0);
            this.pnlWrapCariRiwayat.Margin = new Padding(2, 2, 2, 2);
            this.pnlWrapCariRiwayat.Name = "pnlWrapCariRiwayat";
            this.pnlWrapCariRiwayat.Padding = new Padding(0, 12, 8, 0);
            this.pnlWrapCariRiwayat.Size = new Size(661, 57);
            this.pnlWrapCariRiwayat.TabIndex = 1;
            // 
            // pnlBorderCariRiwayat
            // 
            this.pnlBorderCariRiwayat.BackColor = Color.White;
            this.pnlBorderCariRiwayat.Controls.Add(this.txtCariRiwayat);
            this.pnlBorderCariRiwayat.Dock = DockStyle.Top;
            this.pnlBorderCariRiwayat.Location = new Point(0, 12);
            this.pnlBorderCariRiwayat.Margin = new Padding(2, 2, 2, 2);
            this.pnlBorderCariRiwayat.Name = "pnlBorderCariRiwayat";
            this.pnlBorderCariRiwayat.Size = new Size(653, 34);
            this.pnlBorderCariRiwayat.TabIndex = 0;
            // 
            // txtCariRiwayat
            // 
            this.txtCariRiwayat.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtCariRiwayat.BorderStyle = BorderStyle.None;
            this.txtCariRiwayat.Font = new Font("Segoe UI", 11.5F);
            this.txtCariRiwayat.ForeColor = Color.FromArgb(31, 41, 55);
            this.txtCariRiwayat.Location = new Point(9, 8);
            this.txtCariRiwayat.Margin = new Padding(2, 2, 2, 2);
            this.txtCariRiwayat.Name = "txtCariRiwayat";
            this.txtCariRiwayat.Size = new Size(635, 21);
            this.txtCariRiwayat.TabIndex = 0;
            // 
            // pnlButtonWrapRiwayat
            // 
            this.pnlButtonWrapRiwayat.Controls.Add(this.btnTambahRetur);
            this.pnlButtonWrapRiwayat.Dock = DockStyle.Right;
            this.pnlButtonWrapRiwayat.Location = new Point(661, 0);
            this.pnlButtonWrapRiwayat.Margin = new Padding(0);
            this.pnlButtonWrapRiwayat.Name = "pnlButtonWrapRiwayat";
            this.pnlButtonWrapRiwayat.Size = new Size(243, 57);
            this.pnlButtonWrapRiwayat.TabIndex = 2;
            // 
            // btnTambahRetur
            // 
            this.btnTambahRetur.Anchor = AnchorStyles.Right;
            this.btnTambahRetur.AutoSize = false;
            this.btnTambahRetur.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnTambahRetur.Density = MaterialButton.MaterialButtonDensity.Default;
            this.btnTambahRetur.Depth = 0;
            this.btnTambahRetur.HighEmphasis = true;
            this.btnTambahRetur.Icon = null;
            this.btnTambahRetur.Location = new Point(5, 12);
            this.btnTambahRetur.Margin = new Padding(3, 5, 3, 5);
            this.btnTambahRetur.MouseState = MouseState.HOVER;
            this.btnTambahRetur.Name = "btnTambahRetur";
            this.btnTambahRetur.NoAccentTextColor = Color.Empty;
            this.btnTambahRetur.Size = new Size(230, 32);
            this.btnTambahRetur.TabIndex = 0;
            this.btnTambahRetur.Text = "➕ TAMBAH RETUR PEMBELIAN";
            this.btnTambahRetur.Type = MaterialButton.MaterialButtonType.Contained;
            this.btnTambahRetur.UseAccentColor = false;
            // 
            // pnlRiwayatHeader
            // 
            this.pnlRiwayatHeader.Controls.Add(this.lblTitleRiwayat);
            this.pnlRiwayatHeader.Controls.Add(this.pnlFilterDate);
            this.pnlRiwayatHeader.Dock = DockStyle.Top;
            this.pnlRiwayatHeader.Location = new Point(15, 16);
            this.pnlRiwayatHeader.Margin = new Padding(2, 2, 2, 2);
            this.pnlRiwayatHeader.Name = "pnlRiwayatHeader";
            this.pnlRiwayatHeader.Size = new Size(904, 49);
            this.pnlRiwayatHeader.TabIndex = 0;
            // 
            // lblTitleRiwayat
            // 
            this.lblTitleRiwayat.Dock = DockStyle.Fill;
            this.lblTitleRiwayat.Font = new Font("Roboto", 18F, FontStyle.Bold);
            this.lblTitleRiwayat.ForeColor = Color.FromArgb(31, 41, 55);
            this.lblTitleRiwayat.Location = new Point(0, 0);
            this.lblTitleRiwayat.Margin = new Padding(2, 0, 2, 0);
            this.lblTitleRiwayat.Name = "lblTitleRiwayat";
            this.lblTitleRiwayat.Size = new Size(550, 49);
            this.lblTitleRiwayat.TabIndex = 0;
            this.lblTitleRiwayat.Text = "         Data Riwayat Retur Pembelian";
            this.lblTitleRiwayat.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlFilterDate
            // 
            this.pnlFilterDate.Controls.Add(this.dtpAwal);
            this.pnlFilterDate.Controls.Add(this.lblSd);
            this.pnlFilterDate.Controls.Add(this.dtpAkhir);
            this.pnlFilterDate.Controls.Add(this.btnFilter);
            this.pnlFilterDate.Dock = DockStyle.Right;
            this.pnlFilterDate.Location = new Point(550, 0);
            this.pnlFilterDate.Margin = new Padding(2, 2, 2, 2);
            this.pnlFilterDate.Name = "pnlFilterDate";
            this.pnlFilterDate.Size = new Size(354, 49);
            this.pnlFilterDate.TabIndex = 1;
            // 
            // dtpAwal
            // 
            this.dtpAwal.Font = new Font("Roboto", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dtpAwal.Format = DateTimePickerFormat.Short;
            this.dtpAwal.Location = new Point(8, 12);
            this.dtpAwal.Margin = new Padding(2, 2, 2, 2);
            this.dtpAwal.Name = "dtpAwal";
            this.dtpAwal.Size = new Size(116, 27);
            this.dtpAwal.TabIndex = 0;
            // 
            // lblSd
            // 
            this.lblSd.AutoSize = true;
            this.lblSd.Font = new Font("Roboto", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblSd.Location = new Point(128, 15);
            this.lblSd.Margin = new Padding(2, 0, 2, 0);
            this.lblSd.Name = "lblSd";
            this.lblSd.Size = new Size(33, 19);
            this.lblSd.TabIndex = 1;
            this.lblSd.Text = "s/d";
            // 
            // dtpAkhir
            // 
            this.dtpAkhir.Font = new Font("Roboto", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dtpAkhir.Format = DateTimePickerFormat.Short;
            this.dtpAkhir.Location = new Point(166, 12);
            this.dtpAkhir.Margin = new Padding(2, 2, 2, 2);
            this.dtpAkhir.Name = "dtpAkhir";
            this.dtpAkhir.Size = new Size(110, 27);
            this.dtpAkhir.TabIndex = 2;
            // 
            // btnFilter
            // 
            this.btnFilter.AutoSize = false;
            this.btnFilter.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnFilter.Density = MaterialButton.MaterialButtonDensity.Default;
            this.btnFilter.Depth = 0;
            this.btnFilter.HighEmphasis = true;
            this.btnFilter.Icon = null;
            this.btnFilter.Location = new Point(281, 10);
            this.btnFilter.Margin = new Padding(3, 5, 3, 5);
            this.btnFilter.MouseState = MouseState.HOVER;
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.NoAccentTextColor = Color.Empty;
            this.btnFilter.Size = new Size(68, 29);
            this.btnFilter.TabIndex = 3;
            this.btnFilter.Text = "FILTER";
            this.btnFilter.Type = MaterialButton.MaterialButtonType.Contained;
            this.btnFilter.UseAccentColor = false;
            // 
            // pnlInput
            // 
            this.pnlInput.Controls.Add(this.cardInput);
            this.pnlInput.Controls.Add(this.tableLayoutPanelInputHeader);
            this.pnlInput.Dock = DockStyle.Fill;
            this.pnlInput.Location = new Point(0, 0);
            this.pnlInput.Margin = new Padding(2, 2, 2, 2);
            this.pnlInput.Name = "pnlInput";
            this.pnlInput.Padding = new Padding(15, 16, 15, 16);
            this.pnlInput.Size = new Size(934, 586);
            this.pnlInput.TabIndex = 1;
            this.pnlInput.Visible = false;
            // 
            // cardInput
            // 
            this.cardInput.BackColor = Color.FromArgb(255, 255, 255);
            this.cardInput.Controls.Add(this.dgvRetur);
            this.cardInput.Controls.Add(this.pnlInputHeader);
            this.cardInput.Controls.Add(this.pnlFooter);
            this.cardInput.Depth = 0;
            this.cardInput.Dock = DockStyle.Fill;
            this.cardInput.ForeColor = Color.FromArgb(222, 0, 0, 0);
            this.cardInput.Location = new Point(15, 57);
            this.cardInput.Margin = new Padding(10, 11, 10, 11);
            this.cardInput.MouseState = MouseState.HOVER;
            this.cardInput.Name = "cardInput";
            this.cardInput.Padding = new Padding(10, 11, 10, 11);
            this.cardInput.Size = new Size(904, 513);
            this.cardInput.TabIndex = 1;
            // 
            // dgvRetur
            // 
            this.dgvRetur.BackgroundColor = Color.White;
            this.dgvRetur.BorderStyle = BorderStyle.None;
            this.dgvRetur.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRetur.Dock = DockStyle.Fill;
            this.dgvRetur.Location = new Point(10, 76);
            this.dgvRetur.Margin = new Padding(2, 2, 2, 2);
            this.dgvRetur.Name = "dgvRetur";
            this.dgvRetur.RowHeadersWidth = 51;
            this.dgvRetur.Size = new Size(884, 328);
            this.dgvRetur.TabIndex = 2;
            // 
            // pnlInputHeader
            // 
            this.pnlInputHeader.Controls.Add(this.pnlWrapCariFaktur);
            this.pnlInputHeader.Controls.Add(this.btnCariFaktur);
            this.pnlInputHeader.Controls.Add(this.lblInfoSupplier);
            this.pnlInputHeader.Dock = DockStyle.Top;
            this.pnlInputHeader.Location = new Point(10, 11);
            this.pnlInputHeader.Margin = new Padding(2, 2, 2, 2);
            this.pnlInputHeader.Name = "pnlInputHeader";
            this.pnlInputHeader.Size = new Size(884, 65);
            this.pnlInputHeader.TabIndex = 1;
            // 
            // pnlWrapCariFaktur
            // 
            this.pnlWrapCariFaktur.Controls.Add(this.pnlBorderCariFaktur);
            this.pnlWrapCariFaktur.Location = new Point(11, 8);
            this.pnlWrapCariFaktur.Margin = new Padding(2, 2, 2, 2);
            this.pnlWrapCariFaktur.Name = "pnlWrapCariFaktur";
            this.pnlWrapCariFaktur.Size = new Size(262, 49);
            this.pnlWrapCariFaktur.TabIndex = 7;
            // 
            // pnlBorderCariFaktur
            // 
            this.pnlBorderCariFaktur.BackColor = Color.White;
            this.pnlBorderCariFaktur.Controls.Add(this.txtCariFaktur);
            this.pnlBorderCariFaktur.Location = new Point(0, 10);
            this.pnlBorderCariFaktur.Margin = new Padding(2, 2, 2, 2);
            this.pnlBorderCariFaktur.Name = "pnlBorderCariFaktur";
            this.pnlBorderCariFaktur.Size = new Size(262, 29);
            this.pnlBorderCariFaktur.TabIndex = 0;
            // 
            // txtCariFaktur
            // 
            this.txtCariFaktur.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtCariFaktur.BorderStyle = BorderStyle.None;
            this.txtCariFaktur.Font = new Font("Segoe UI", 11.5F);
            this.txtCariFaktur.ForeColor = Color.FromArgb(31, 41, 55);
            this.txtCariFaktur.Location = new Point(9, 8);
            this.txtCariFaktur.Margin = new Padding(2, 2, 2, 2);
            this.txtCariFaktur.Name = "txtCariFaktur";
            this.txtCariFaktur.Size = new Size(244, 21);
            this.txtCariFaktur.TabIndex = 0;
            // 
            // btnCariFaktur
            // 
            this.btnCariFaktur.AutoSize = false;
            this.btnCariFaktur.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnCariFaktur.Density = MaterialButton.MaterialButtonDensity.Default;
            this.btnCariFaktur.Depth = 0;
            this.btnCariFaktur.HighEmphasis = true;
            this.btnCariFaktur.Icon = null;
            this.btnCariFaktur.Location = new Point(281, 15);
            this.btnCariFaktur.Margin = new Padding(3, 5, 3, 5);
            this.btnCariFaktur.MouseState = MouseState.HOVER;
            this.btnCariFaktur.Name = "btnCariFaktur";
            this.btnCariFaktur.NoAccentTextColor = Color.Empty;
            this.btnCariFaktur.Size = new Size(75, 34);
            this.btnCariFaktur.TabIndex = 5;
            this.btnCariFaktur.Text = "CARI";
            this.btnCariFaktur.Type = MaterialButton.MaterialButtonType.Contained;
            this.btnCariFaktur.UseAccentColor = false;
            // 
            // lblInfoSupplier
            // 
            this.lblInfoSupplier.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblInfoSupplier.Font = new Font("Segoe UI", 11F);
            this.lblInfoSupplier.ForeColor = Color.DimGray;
            this.lblInfoSupplier.Location = new Point(368, 12);
            this.lblInfoSupplier.Margin = new Padding(2, 0, 2, 0);
            this.lblInfoSupplier.Name = "lblInfoSupplier";
            this.lblInfoSupplier.Size = new Size(504, 39);
            this.lblInfoSupplier.TabIndex = 6;
            this.lblInfoSupplier.Text = "Data Faktur: -";
            this.lblInfoSupplier.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlFooter
            // 
            this.pnlFooter.BackColor = Color.FromArgb(248, 249, 250);
            this.pnlFooter.Controls.Add(this.pnlWrapAlasan);
            this.pnlFooter.Controls.Add(this.lblTotalTitle);
            this.pnlFooter.Controls.Add(this.lblTotalRetur);
            this.pnlFooter.Controls.Add(this.btnSimpanRetur);
            this.pnlFooter.Dock = DockStyle.Bottom;
            this.pnlFooter.Location = new Point(10, 404);
            this.pnlFooter.Margin = new Padding(2, 2, 2, 2);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new Size(884, 98);
            this.pnlFooter.TabIndex = 0;
            // 
            // pnlWrapAlasan
            // 
            this.pnlWrapAlasan.Controls.Add(this.pnlBorderAlasan);
            this.pnlWrapAlasan.Controls.Add(this.lblAlasanTitle);
            this.pnlWrapAlasan.Location = new Point(11, 24);
            this.pnlWrapAlasan.Margin = new Padding(2, 2, 2, 2);
            this.pnlWrapAlasan.Name = "pnlWrapAlasan";
            this.pnlWrapAlasan.Size = new Size(300, 49);
            this.pnlWrapAlasan.TabIndex = 3;
            // 
            // pnlBorderAlasan
            // 
            this.pnlBorderAlasan.BackColor = Color.White;
            this.pnlBorderAlasan.Controls.Add(this.txtAlasan);
            this.pnlBorderAlasan.Location = new Point(0, 18);
            this.pnlBorderAlasan.Margin = new Padding(2, 2, 2, 2);
            this.pnlBorderAlasan.Name = "pnlBorderAlasan";
            this.pnlBorderAlasan.Size = new Size(300, 29);
            this.pnlBorderAlasan.TabIndex = 1;
            // 
            // txtAlasan
            // 
            this.txtAlasan.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtAlasan.BorderStyle = BorderStyle.None;
            this.txtAlasan.Font = new Font("Segoe UI", 10.5F);
            this.txtAlasan.ForeColor = Color.FromArgb(31, 41, 55);
            this.txtAlasan.Location = new Point(8, 6);
            this.txtAlasan.Margin = new Padding(2, 2, 2, 2);
            this.txtAlasan.Name = "txtAlasan";
            this.txtAlasan.Size = new Size(285, 19);
            this.txtAlasan.TabIndex = 0;
            // 
            // lblAlasanTitle
            // 
            this.lblAlasanTitle.AutoSize = true;
            this.lblAlasanTitle.Font = new Font("Segoe UI Semibold", 8.5F, FontStyle.Bold);
            this.lblAlasanTitle.ForeColor = Color.FromArgb(80, 80, 80);
            this.lblAlasanTitle.Location = new Point(0, 0);
            this.lblAlasanTitle.Margin = new Padding(2, 0, 2, 0);
            this.lblAlasanTitle.Name = "lblAlasanTitle";
            this.lblAlasanTitle.Size = new Size(173, 15);
            this.lblAlasanTitle.TabIndex = 0;
            this.lblAlasanTitle.Text = "Catatan Global Retur (Opsional)";
            // 
            // lblTotalTitle
            // 
            this.lblTotalTitle.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lblTotalTitle.Font = new Font("Segoe UI", 12F, FontStyle.Bold);
            this.lblTotalTitle.Location = new Point(467, 20);
            this.lblTotalTitle.Margin = new Padding(2, 0, 2, 0);
            this.lblTotalTitle.Name = "lblTotalTitle";
            this.lblTotalTitle.Size = new Size(255, 20);
            this.lblTotalTitle.TabIndex = 0;
            this.lblTotalTitle.Text = "TOTAL NILAI RETUR";
            this.lblTotalTitle.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblTotalRetur
            // 
            this.lblTotalRetur.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.lblTotalRetur.Font = new Font("Segoe UI", 28F, FontStyle.Bold);
            this.lblTotalRetur.ForeColor = Color.FromArgb(231, 76, 60);
            this.lblTotalRetur.Location = new Point(467, 41);
            this.lblTotalRetur.Margin = new Padding(2, 0, 2, 0);
            this.lblTotalRetur.Name = "lblTotalRetur";
            this.lblTotalRetur.Size = new Size(255, 50);
            this.lblTotalRetur.TabIndex = 1;
            this.lblTotalRetur.Text = "Rp 0";
            this.lblTotalRetur.TextAlign = ContentAlignment.MiddleRight;
            // 
            // btnSimpanRetur
            // 
            this.btnSimpanRetur.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSimpanRetur.AutoSize = false;
            this.btnSimpanRetur.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnSimpanRetur.Density = MaterialButton.MaterialButtonDensity.Default;
            this.btnSimpanRetur.Depth = 0;
            this.btnSimpanRetur.HighEmphasis = true;
            this.btnSimpanRetur.Icon = null;
            this.btnSimpanRetur.Location = new Point(730, 45);
            this.btnSimpanRetur.Margin = new Padding(3, 5, 3, 5);
            this.btnSimpanRetur.MouseState = MouseState.HOVER;
            this.btnSimpanRetur.Name = "btnSimpanRetur";
            this.btnSimpanRetur.NoAccentTextColor = Color.Empty;
            this.btnSimpanRetur.Size = new Size(142, 39);
            this.btnSimpanRetur.TabIndex = 2;
            this.btnSimpanRetur.Text = "💾 PROSES RETUR";
            this.btnSimpanRetur.Type = MaterialButton.MaterialButtonType.Contained;
            this.btnSimpanRetur.UseAccentColor = false;
            // 
            // tableLayoutPanelInputHeader
            // 
            this.tableLayoutPanelInputHeader.ColumnCount = 3;
            this.tableLayoutPanelInputHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 450F));
            this.tableLayoutPanelInputHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelInputHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 112F));
            this.tableLayoutPanelInputHeader.Controls.Add(this.lblTitleInput, 0, 0);
            this.tableLayoutPanelInputHeader.Controls.Add(this.pnlEntrySpacer, 1, 0);
            this.tableLayoutPanelInputHeader.Controls.Add(this.pnlEntryButtonWrap, 2, 0);
            this.tableLayoutPanelInputHeader.Dock = DockStyle.Top;
            this.tableLayoutPanelInputHeader.Location = new Point(15, 16);
            this.tableLayoutPanelInputHeader.Margin = new Padding(2, 2, 2, 2);
            this.tableLayoutPanelInputHeader.Name = "tableLayoutPanelInputHeader";
            this.tableLayoutPanelInputHeader.RowCount = 1;
            this.tableLayoutPanelInputHeader.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelInputHeader.Size = new Size(904, 41);
            this.tableLayoutPanelInputHeader.TabIndex = 0;
            // 
            // lblTitleInput
            // 
            this.lblTitleInput.Dock = DockStyle.Fill;
            this.lblTitleInput.Font = new Font("Roboto", 18F, FontStyle.Bold);
            this.lblTitleInput.ForeColor = Color.FromArgb(31, 41, 55);
            this.lblTitleInput.Location = new Point(2, 0);
            this.lblTitleInput.Margin = new Padding(2, 0, 2, 0);
            this.lblTitleInput.Name = "lblTitleInput";
            this.lblTitleInput.Size = new Size(446, 41);
            this.lblTitleInput.TabIndex = 0;
            this.lblTitleInput.Text = "         Entry Data Retur Pembelian";
            this.lblTitleInput.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlEntrySpacer
            // 
            this.pnlEntrySpacer.Dock = DockStyle.Fill;
            this.pnlEntrySpacer.Location = new Point(302, 2);
            this.pnlEntrySpacer.Margin = new Padding(2, 2, 2, 2);
            this.pnlEntrySpacer.Name = "pnlEntrySpacer";
            this.pnlEntrySpacer.Size = new Size(488, 37);
            this.pnlEntrySpacer.TabIndex = 1;
            // 
            // pnlEntryButtonWrap
            // 
            this.pnlEntryButtonWrap.Controls.Add(this.btnKembali);
            this.pnlEntryButtonWrap.Dock = DockStyle.Fill;
            this.pnlEntryButtonWrap.Location = new Point(794, 2);
            this.pnlEntryButtonWrap.Margin = new Padding(2, 2, 2, 2);
            this.pnlEntryButtonWrap.Name = "pnlEntryButtonWrap";
            this.pnlEntryButtonWrap.Size = new Size(108, 37);
            this.pnlEntryButtonWrap.TabIndex = 2;
            // 
            // btnKembali
            // 
            this.btnKembali.Anchor = AnchorStyles.Right;
            this.btnKembali.AutoSize = false;
            this.btnKembali.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnKembali.Density = MaterialButton.MaterialButtonDensity.Default;
            this.btnKembali.Depth = 0;
            this.btnKembali.HighEmphasis = true;
            this.btnKembali.Icon = null;
            this.btnKembali.Location = new Point(10, 2);
            this.btnKembali.Margin = new Padding(3, 5, 3, 5);
            this.btnKembali.MouseState = MouseState.HOVER;
            this.btnKembali.Name = "btnKembali";
            this.btnKembali.NoAccentTextColor = Color.Empty;
            this.btnKembali.Size = new Size(90, 32);
            this.btnKembali.TabIndex = 1;
            this.btnKembali.Text = "🔙 KEMBALI";
            this.btnKembali.Type = MaterialButton.MaterialButtonType.Outlined;
            this.btnKembali.UseAccentColor = false;
            // 
            // Frm_Retur_Pembelian
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(938, 640);
            this.Controls.Add(this.pnlMain);
            this.Margin = new Padding(2, 2, 2, 2);
            this.Name = "Frm_Retur_Pembelian";
            this.Padding = new Padding(2, 52, 2, 2);
            this.Text = "Retur Pembelian";
            this.pnlMain.ResumeLayout(false);
            this.pnlRiwayat.ResumeLayout(false);
            this.cardRiwayat.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRiwayat)).EndInit();
            this.pnlRiwayatSubHeader.ResumeLayout(false);
            this.pnlWrapCariRiwayat.ResumeLayout(false);
            this.pnlBorderCariRiwayat.ResumeLayout(false);
            this.pnlBorderCariRiwayat.PerformLayout();
            this.pnlButtonWrapRiwayat.ResumeLayout(false);
            this.pnlRiwayatHeader.ResumeLayout(false);
            this.pnlFilterDate.ResumeLayout(false);
            this.pnlFilterDate.PerformLayout();
            this.pnlInput.ResumeLayout(false);
            this.cardInput.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvRetur)).EndInit();
            this.pnlInputHeader.ResumeLayout(false);
            this.pnlWrapCariFaktur.ResumeLayout(false);
            this.pnlBorderCariFaktur.ResumeLayout(false);
            this.pnlBorderCariFaktur.PerformLayout();
            this.pnlFooter.ResumeLayout(false);
            this.pnlWrapAlasan.ResumeLayout(false);
            this.pnlWrapAlasan.PerformLayout();
            this.pnlBorderAlasan.ResumeLayout(false);
            this.pnlBorderAlasan.PerformLayout();
            this.tableLayoutPanelInputHeader.ResumeLayout(false);
            this.pnlEntryButtonWrap.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
