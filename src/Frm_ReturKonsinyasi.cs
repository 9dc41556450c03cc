/*
 * Lists saved consignment returns for a date range, shows or prints any one of them, and records a
 * new return against a POSTED consignment receipt. Two full-size panels share pnlMain, and the
 * buttons switch between them: the list panel and the entry panel. On the entry side,
 * CariBuktiKonsinyasi fills dgvRetur with the items that can still be returned, counted in the
 * smaller unit. Cell edits then recompute each row's subtotal and the total label, which
 * ProsesSimpanRetur reads back. ProsesSimpanRetur writes the header, details, stock decrease,
 * stock-card lines and the reduced receipt total in one transaction, then rebuilds the monthly
 * STOK_SALDO rows for each returned item. activeKonsinyasiID, isViewMode and the two print fields
 * carry state between these steps.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Npgsql;
using GalsaNo.Helpers;
using System.Linq;
using System.Threading.Tasks;
using System.Globalization;
using System.IO;

// ==========================================
// IMPORT LIBRARY
// ==========================================
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using MaterialSkin.Controls;

namespace GalsaNo
{
    /// <summary>
    /// The grid columns are created in Frm_Load, not in the designer code. Handlers wired in the
    /// constructor that look up dgvRetur.Columns by name only find those columns when they fire
    /// after Load.
    /// </summary>
    public class Frm_ReturKonsinyasi : MaterialForm
    {
        private System.ComponentModel.IContainer components = null;

        // VARIABEL UI
        private Panel pnlMain;
        /// <summary>
        /// The code keeps only one of pnlRiwayat and pnlInput visible at a time. Both are docked to
        /// fill pnlMain, and the buttons flip their Visible flags together.
        /// </summary>
        private Panel pnlRiwayat;
        
        // Komponen Riwayat
        private Panel pnlRiwayatHeader, pnlRiwayatSubHeader;
        private Label lblTitleRiwayat;
        private MaterialButton btnTambahRetur;
        private Panel pnlWrapCariRiwayat, pnlButtonWrapRiwayat, pnlBorderCariRiwayat;
        private TextBox txtCariRiwayat;
        private Panel pnlFilterDate;
        private DateTimePicker dtpAwal, dtpAkhir;
        private Label lblSd;
        private MaterialButton btnFilter;
        private MaterialCard cardRiwayat;
        private DataGridView dgvRiwayat;

        // Komponen Entry/Detail
        private Panel pnlInput;
        private Panel pnlInputHeader;
        private MaterialCard cardInput;
        private TableLayoutPanel tableLayoutPanelInputHeader;
        private Label lblTitleInput;
        private Panel pnlEntrySpacer, pnlEntryButtonWrap, pnlWrapCariFaktur, pnlBorderCariFaktur;
        private MaterialButton btnKembali;
        private MaterialButton btnCariBukti;
        private TextBox txtCariBukti;
        private Label lblInfoSupplier;
        private DataGridView dgvRetur;
        private DateTimePicker dtpGridED;
        private Panel pnlFooter, pnlWrapAlasan, pnlBorderAlasan;
        private TextBox txtAlasan;
        private Label lblAlasanTitle, lblTotalTitle, lblTotalRetur;
        private MaterialButton btnSimpanRetur;
        /// <summary>
        /// Starts as the fallback text and is replaced by AmbilNamaToko with the upper-cased store
        /// name. It keeps the fallback when the query fails or returns no row.
        /// </summary>
        private string namaTokoDinamis = "APOTEK SEHAT";
        /// <summary>
        /// Holds the KonsinyasiID of the receipt picked in CariBuktiKonsinyasi. 0 means none is
        /// picked; BukaModeInput resets it to 0, and ProsesSimpanRetur returns without saving while
        /// it is 0.
        /// </summary>
        private long activeKonsinyasiID = 0;
        /// <summary>
        /// True when the entry panel was opened read-only. In that mode DgvRetur_CellValueChanged
        /// and DgvRetur_CellClick do nothing, and DgvRetur_CellPainting skips the input boxes and
        /// the delete button.
        /// </summary>
        private bool isViewMode = false; 
        /// <summary>
        /// The ReturID whose slip PdRetur_PrintPage draws. CetakBuktiRetur sets it before the
        /// preview opens.
        /// </summary>
        private long printReturID = 0;
        /// <summary>
        /// Index of the next detail row to print. It carries over between PrintPage calls so each
        /// page continues where the previous one stopped, and BeginPrint resets it to 0.
        /// </summary>
        private int printBarisRetur = 0;

        /// <summary>
        /// Only wires events here. Schema checks, grid columns and the first list load happen in
        /// Frm_Load.
        /// </summary>
        public Frm_ReturKonsinyasi()
        {
            // Memanggil desain
            InitializeComponent();

            // KUNCI MENTAH SKIN MATERIAL DESIGN AGAR HEADER TIDAK TUMPANG TINDIH DENGAN ATAS
            this.FormStyle = MaterialSkin.Controls.MaterialForm.FormStyles.StatusAndActionBar_None; 
            this.Padding = new Padding(0);

            // Frm_Load must run before any grid handler below can fire usefully, because it
            // creates the columns those handlers look up by name.
            this.Load += Frm_Load;

            // Opens an empty, editable entry panel and hides the first control named "pnlSidebar"
            // anywhere under the top-level form. SuspendLayout/ResumeLayout make the panel swap
            // and the sidebar change happen in a single layout pass.
            btnTambahRetur.Click += (s, e) => {
                this.SuspendLayout();
                BukaModeInput(false);
                if (this.TopLevelControl != null) {
                    Control[] sidebar = this.TopLevelControl.Controls.Find("pnlSidebar", true);
                    // Find searches all children and returns every match. Only the first match is
                    // toggled, and nothing happens when none is found.
                    if (sidebar.Length != 0) sidebar[0].Visible = false;
                }
                this.ResumeLayout(true);
            };
            // Undoes btnTambahRetur: shows the list again, reloads it so a newly saved return
            // appears, and shows the sidebar again. ProsesSimpanRetur reuses this path through
            // PerformClick.
            btnKembali.Click += (s, e) => {
                this.SuspendLayout();
                pnlInput.Visible = false; pnlRiwayat.Visible = true; LoadRiwayat();
                if (this.TopLevelControl != null) {
                    Control[] sidebar = this.TopLevelControl.Controls.Find("pnlSidebar", true);
                    if (sidebar.Length != 0) sidebar[0].Visible = true;
                }
                this.ResumeLayout(true);
            };
            // The filter button only re-reads the two date pickers; the search text is already
            // applied on every keystroke by the handler below.
            btnFilter.Click += (s, e) => LoadRiwayat();
            // Any text change reruns the query, including when the placeholder text is set or
            // cleared on focus. LoadRiwayat treats the placeholder as an empty search.
            txtCariRiwayat.TextChanged += (s, e) => LoadRiwayat();
            
            dgvRetur.CellValueChanged += DgvRetur_CellValueChanged;
            // Commits the edit as soon as a QTY_RETUR or SatuanRetur cell becomes dirty.
            // CellValueChanged therefore fires on every change, not only when the cell is left, so
            // a unit picked in the combo box reprices the row at once.
            dgvRetur.CurrentCellDirtyStateChanged += (s, e) => { 
                if (dgvRetur.IsCurrentCellDirty) {
                    if (dgvRetur.CurrentCell.ColumnIndex == dgvRetur.Columns["QTY_RETUR"].Index || 
                        dgvRetur.CurrentCell.ColumnIndex == dgvRetur.Columns["SatuanRetur"].Index)
                        dgvRetur.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            };
            // Attaches the digit filter only to the quantity editor; see
            // DgvRetur_EditingControlShowing.
            dgvRetur.EditingControlShowing += DgvRetur_EditingControlShowing;
            dgvRetur.CellClick += DgvRetur_CellClick;
            btnCariBukti.Click += (s, e) => CariBuktiKonsinyasi();
            // Enter opens the receipt picker just like the button. SuppressKeyPress keeps the key
            // from reaching the text box. The picker does not receive this box's text; it always
            // starts with an empty search.
            txtCariBukti.KeyDown += (s, e) => { if (e.KeyCode == Keys.Return) { e.Handled = true; e.SuppressKeyPress = true; CariBuktiKonsinyasi(); } };
            btnSimpanRetur.Click += (s, e) => ProsesSimpanRetur();

            // Placeholder
            txtCariRiwayat.Text = "🔍 Cari No Retur / Bukti..."; txtCariRiwayat.ForeColor = Color.Gray;
            // The placeholder is shown in gray. Focus clears the text only when it is exactly the
            // placeholder, so text the user typed is never erased.
            txtCariRiwayat.GotFocus += (s, e) => { if(txtCariRiwayat.Text == "🔍 Cari No Retur / Bukti...") { txtCariRiwayat.Text = ""; txtCariRiwayat.ForeColor = Color.FromArgb(31, 41, 55); } };
            txtCariRiwayat.LostFocus += (s, e) => { if(string.IsNullOrWhiteSpace(txtCariRiwayat.Text)) { txtCariRiwayat.Text = "🔍 Cari No Retur / Bukti..."; txtCariRiwayat.ForeColor = Color.Gray; } };

            // Same placeholder pattern as the list search box, for the receipt number box.
            txtCariBukti.Text = "Masukkan No Bukti Titip (ENTER)"; txtCariBukti.ForeColor = Color.Gray;
            txtCariBukti.GotFocus += (s, e) => { if(txtCariBukti.Text == "Masukkan No Bukti Titip (ENTER)") { txtCariBukti.Text = ""; txtCariBukti.ForeColor = Color.FromArgb(31, 41, 55); } };
            txtCariBukti.LostFocus += (s, e) => { if(string.IsNullOrWhiteSpace(txtCariBukti.Text)) { txtCariBukti.Text = "Masukkan No Bukti Titip (ENTER)"; txtCariBukti.ForeColor = Color.Gray; } };
        }

        /// <summary>
        /// Steps run in a fixed order: schema columns, store name, border panels, both grids'
        /// columns, default dates, first list load, then colours. The list load needs dgvRiwayat's
        /// columns, so it must come after SetupGridRiwayat.
        /// </summary>
        private void Frm_Load(object sender, EventArgs e)
        {
            try
            {
                // Adds the two detail columns this form reads and writes, if they are missing.
                // Konversi defaults to 1, so older detail rows count as unconverted quantities in
                // the returned-so-far sums, whose CASE tests Konversi > 1. Any failure is
                // swallowed and loading continues.
                DatabaseHelper.ExecuteNonQuery("ALTER TABLE KonsinyasiReturnDetails ADD COLUMN IF NOT EXISTS Satuan_Retur VARCHAR(50);", null);
                DatabaseHelper.ExecuteNonQuery("ALTER TABLE KonsinyasiReturnDetails ADD COLUMN IF NOT EXISTS Konversi NUMERIC DEFAULT 1;", null);
            }
            catch { }

            AmbilNamaToko();
            SetupModernPanels(); 
            SetupGridRiwayat(); 
            SetupGridRetur();

            // The default range runs from day 1 of the current month to now. LoadRiwayat compares
            // dates only, so the whole of today is included.
            dtpAwal.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            dtpAkhir.Value = DateTime.Now;
            dtpAwal.Format = DateTimePickerFormat.Custom;
            dtpAkhir.Format = DateTimePickerFormat.Custom;

            LoadRiwayat();
            // Runs last, after the grids are set up, so its background colours are the ones that
            // stay.
            KunciWarnaHeader();
        }

        /// <summary>
        /// Turns each of the three border panels into a rounded input frame. The panel's first
        /// TextBox is centred inside it, the border is painted by hand and turns blue and 2 px wide
        /// while the box has focus, and clicking the panel moves focus into the box.
        /// </summary>
        private void SetupModernPanels()
        {
            // Modifikasi tata letak dalam panel agar inputan terpusat elegan (Single Line Bar Styling)
            Panel[] targetPanels = { pnlBorderCariRiwayat, pnlBorderCariFaktur, pnlBorderAlasan };
            foreach (var pnl in targetPanels)
            {
                if (pnl != null)
                {
                    // Only the first TextBox child is used. A panel without one still gets the
                    // painted border but no focus colouring and no click-to-focus.
                    var txt = pnl.Controls.OfType<TextBox>().FirstOrDefault();
                    
                    if (txt != null)
                    {
                        txt.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                        txt.Left = 8;
                        // Leaves 8 px on each side. For example, the 262 px receipt panel gets a
                        // 246 px text box, and the Anchor set above keeps that margin when the
                        // panel widens.
                        txt.Width = pnl.Width - 16;
                        txt.Top = (pnl.Height - txt.Height) / 2;
                    }

                    pnl.Paint += (s, e) => {
                        // Returns early when a collapsed panel has no area to draw in.
                        if (pnl.Width <= 0 || pnl.Height <= 0) return;
                        e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        e.Graphics.Clear(Color.White);

                        Color borderCol = Color.FromArgb(170, 170, 170); 
                        int borderWidth = 1;
                        // The rectangle is inset so a 1 px pen stays inside the client area. The
                        // focused case insets by 2 and shrinks by 5 so the 2 px pen is not
                        // clipped.
                        Rectangle rect = new Rectangle(1, 1, pnl.Width - 3, pnl.Height - 3);

                        if (txt != null && txt.Focused)
                        {
                            borderCol = Color.FromArgb(41, 128, 185); 
                            borderWidth = 2;
                            rect = new Rectangle(2, 2, pnl.Width - 5, pnl.Height - 5);
                        }

                        using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
                        {
                            // r is the size of each arc's bounding square, so the corners have a 4
                            // px radius.
                            int r = 8; 
                            // Skips the path when the panel is too small to leave a positive
                            // rectangle.
                            if (rect.Width > 0 && rect.Height > 0)
                            {
                                path.AddArc(rect.X, rect.Y, r, r, 180, 90);
                                path.AddArc(rect.Right - r, rect.Y, r, r, 270, 90);
                                path.AddArc(rect.Right - r, rect.Bottom - r, r, r, 0, 90);
                                path.AddArc(rect.X, rect.Bottom - r, r, r, 90, 90);
                                path.CloseFigure();

                                using (Pen pen = new Pen(borderCol, borderWidth))
                                {
                                    e.Graphics.DrawPath(pen, path);
                                }
                            }
                        }
                    };
                    
                    // Re-centres only vertically; the horizontal size follows the Anchor. The
                    // border is then repainted for the new size.
                    pnl.Resize += (s, e) => { 
                        if (txt != null) {
                            txt.Top = (pnl.Height - txt.Height) / 2; 
                            txt.Refresh();
                        }
                        pnl.Invalidate(); 
                    };
                    
                    if (txt != null)
                    {
                        // Focus changes only invalidate the panel; the Paint handler picks the
                        // colour from txt.Focused.
                        txt.GotFocus += (s, e) => pnl.Invalidate();
                        txt.LostFocus += (s, e) => pnl.Invalidate();
                        pnl.Click += (s, e) => txt.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Sets the gray page background and white cards and grids, then puts 48×48 icons from the
        /// Icons folder next to the executable on both title labels. The leading spaces in the
        /// title texts leave room for the icon on the left.
        /// </summary>
        public void KunciWarnaHeader()
        {
            Color latarAbu = Color.FromArgb(243, 244, 246); 
            this.BackColor = latarAbu; 
            pnlMain.BackColor = latarAbu; 
            pnlRiwayat.BackColor = latarAbu; 
            pnlInput.BackColor = latarAbu; 

            cardRiwayat.BackColor = Color.White;
            cardInput.BackColor = Color.White;
            dgvRiwayat.BackgroundColor = Color.White;
            dgvRetur.BackgroundColor = Color.White;
            pnlFooter.BackColor = Color.FromArgb(248, 249, 250);

            try 
            {
                string iconPathRiwayat = Path.Combine(Application.StartupPath, "Icons", "icon_returkonsinyasi.png");
                if (File.Exists(iconPathRiwayat))
                {
                    // new Bitmap(image, size) draws a resized copy. A missing file leaves the
                    // label without an icon, and any load error is ignored.
                    lblTitleRiwayat.Image = new Bitmap(Image.FromFile(iconPathRiwayat), new Size(48, 48));
                    lblTitleRiwayat.TextAlign = ContentAlignment.MiddleLeft; 
                    lblTitleRiwayat.ImageAlign = ContentAlignment.MiddleLeft;
                }

                string iconPathInput = Path.Combine(Application.StartupPath, "Icons", "icon_entryreturkonsinyasi.png");
                if (File.Exists(iconPathInput))
                {
                    lblTitleInput.Image = new Bitmap(Image.FromFile(iconPathInput), new Size(48, 48));
                    lblTitleInput.TextAlign = ContentAlignment.MiddleLeft; 
                    lblTitleInput.ImageAlign = ContentAlignment.MiddleLeft;
                }
            }
            catch { }
        }

        private void AmbilNamaToko()
        {
            try 
            {
                // Only the first SettingToko row is read. A failed query leaves namaTokoDinamis
                // unchanged.
                DataTable dt = DatabaseHelper.ExecuteQuery("SELECT NamaToko FROM SettingToko LIMIT 1", null);
                if (dt.Rows.Count > 0) namaTokoDinamis = dt.Rows[0]["NamaToko"].ToString().ToUpper();
            } catch { }
        }

        // ==================================================================================
        // 1. HALAMAN RIWAYAT RETUR
        // ==================================================================================
        private void SetupGridRiwayat()
        {
            // Columns are rebuilt by hand with AutoGenerateColumns off, so binding the DataTable
            // in LoadRiwayat fills only these columns, matched by DataPropertyName.
            dgvRiwayat.Columns.Clear();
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

            // Each DataPropertyName must match the quoted alias in LoadRiwayat's SELECT exactly,
            // including case, or that column stays blank after binding.
            dgvRiwayat.Columns.Add("ReturID", "ID"); dgvRiwayat.Columns["ReturID"].Visible = false; dgvRiwayat.Columns["ReturID"].DataPropertyName = "ReturID";
            dgvRiwayat.Columns.Add("No_Retur", "No Retur"); dgvRiwayat.Columns["No_Retur"].Width = 150; dgvRiwayat.Columns["No_Retur"].DataPropertyName = "No_Retur";
            dgvRiwayat.Columns.Add("Tanggal_Retur", "Tgl Retur"); dgvRiwayat.Columns["Tanggal_Retur"].Width = 130; dgvRiwayat.Columns["Tanggal_Retur"].DataPropertyName = "Tanggal_Retur";
            dgvRiwayat.Columns.Add("No_Bukti", "Bukti Asli"); dgvRiwayat.Columns["No_Bukti"].Width = 150; dgvRiwayat.Columns["No_Bukti"].DataPropertyName = "No_Bukti";
            dgvRiwayat.Columns.Add("Supplier_Nama", "Penitip"); dgvRiwayat.Columns["Supplier_Nama"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill; dgvRiwayat.Columns["Supplier_Nama"].DataPropertyName = "Supplier_Nama";
            
            // The text of this column is drawn by the CellPainting handler below, with an "Rp"
            // prefix and the number right-aligned.
            dgvRiwayat.Columns.Add("Total_Nilai_Retur", "Total Retur"); 
            dgvRiwayat.Columns["Total_Nilai_Retur"].Width = 180; 
            dgvRiwayat.Columns["Total_Nilai_Retur"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; 
            dgvRiwayat.Columns["Total_Nilai_Retur"].DataPropertyName = "Total_Nilai_Retur";

            // BUTTONS ACTION 
            DataGridViewButtonColumn btnCetak = new DataGridViewButtonColumn(); btnCetak.Name = "CETAK"; btnCetak.HeaderText = "Cetak"; btnCetak.Width = 65; btnCetak.AutoSizeMode = DataGridViewAutoSizeColumnMode.None; dgvRiwayat.Columns.Add(btnCetak);
            // CETAK and LIHAT have no button text. The CellPainting handler draws them as coloured
            // rounded buttons with an emoji, and LIHAT is the last column.
            DataGridViewButtonColumn btnLihat = new DataGridViewButtonColumn(); btnLihat.Name = "LIHAT"; btnLihat.HeaderText = "Detail"; btnLihat.Width = 65; btnLihat.AutoSizeMode = DataGridViewAutoSizeColumnMode.None; dgvRiwayat.Columns.Add(btnLihat);

            // Shows dates as "dd MMM yyyy". The value goes through ToString and TryParse, so
            // DateTime values and date strings both work, and anything unparseable is shown
            // unchanged.
            dgvRiwayat.CellFormatting += (s, e) => {
                if (dgvRiwayat.Columns.Contains("Tanggal_Retur") && dgvRiwayat.Columns[e.ColumnIndex].Name == "Tanggal_Retur" && e.Value != null)
                { if (DateTime.TryParse(e.Value.ToString(), out DateTime d)) { e.Value = d.ToString("dd MMM yyyy"); e.FormattingApplied = true; } }
            };

            // FONT EMOJI PADA HEADER CUSTOM PAINTING 
            dgvRiwayat.CellPainting += (s, e) => {
                // Header cells get the default paint plus a faint white divider on their right
                // edge, inset 12 px top and bottom. The last column gets no divider.
                if (e.RowIndex == -1 && e.ColumnIndex >= 0) {
                    e.PaintBackground(e.CellBounds, true); e.PaintContent(e.CellBounds);
                    if (e.ColumnIndex < dgvRiwayat.Columns.Count - 1) {
                        using (Pen linePen = new Pen(Color.FromArgb(45, 255, 255, 255), 1.0f)) {
                            e.Graphics.DrawLine(linePen, e.CellBounds.Right - 1, e.CellBounds.Top + 12, e.CellBounds.Right - 1, e.CellBounds.Bottom - 12);
                        }
                    }
                    e.Handled = true; return;
                }

                if (e.RowIndex >= 0) {
                    // Draws "Rp" in a 30 px box at the left and the amount right-aligned 8 px from
                    // the right edge, with N0 grouping in the current culture. If the value does
                    // not parse, Handled stays false and the grid paints the cell normally over
                    // the background.
                    if (dgvRiwayat.Columns.Contains("Total_Nilai_Retur") && e.ColumnIndex == dgvRiwayat.Columns["Total_Nilai_Retur"].Index && e.Value != null) {
                        e.PaintBackground(e.CellBounds, true);
                        if (double.TryParse(e.Value.ToString(), out double val)) {
                            // Selected rows use the selection fore colour so the amount stays
                            // readable on the highlight.
                            Color txtCol = (e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected ? e.CellStyle.SelectionForeColor : Color.FromArgb(60, 60, 60);
                            Rectangle rpRect = new Rectangle(e.CellBounds.X + 5, e.CellBounds.Y, 30, e.CellBounds.Height);
                            Rectangle angkaRect = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 8, e.CellBounds.Height);
                            TextRenderer.DrawText(e.Graphics, "Rp", e.CellStyle.Font, rpRect, txtCol, TextFormatFlags.VerticalCenter);
                            TextRenderer.DrawText(e.Graphics, val.ToString("N0"), e.CellStyle.Font, angkaRect, txtCol, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
                            e.Paint(e.CellBounds, DataGridViewPaintParts.Border); 
                            e.Handled = true;
                        }
                    }
                    else if ((dgvRiwayat.Columns.Contains("LIHAT") && e.ColumnIndex == dgvRiwayat.Columns["LIHAT"].Index) ||
                             (dgvRiwayat.Columns.Contains("CETAK") && e.ColumnIndex == dgvRiwayat.Columns["CETAK"].Index)) {
                        e.PaintBackground(e.CellBounds, true);
                        // The button is inset 6 px left and right and 8 px top and bottom. With a
                        // 45 px row and a 65 px column that gives a 53×29 px button.
                        Rectangle btnRect = new Rectangle(e.CellBounds.X + 6, e.CellBounds.Y + 8, e.CellBounds.Width - 12, e.CellBounds.Height - 16);
                        Color c = (e.ColumnIndex == dgvRiwayat.Columns["CETAK"].Index) ? Color.FromArgb(46, 204, 113) : Color.FromArgb(52, 152, 219);
                        string icon = (e.ColumnIndex == dgvRiwayat.Columns["CETAK"].Index) ? "🖨️" : "🔍";
                        using (GraphicsPath p = new GraphicsPath()) {
                            int r = 4; p.AddArc(btnRect.X, btnRect.Y, r, r, 180, 90); p.AddArc(btnRect.Right - r, btnRect.Y, r, r, 270, 90);
                            p.AddArc(btnRect.Right - r, btnRect.Bottom - r, r, r, 0, 90); p.AddArc(btnRect.X, btnRect.Bottom - r, r, r, 90, 90);
                            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                            using (SolidBrush br = new SolidBrush(c)) e.Graphics.FillPath(br, p);
                        }
                        TextRenderer.DrawText(e.Graphics, icon, new Font("Segoe UI Emoji", 9f), btnRect, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                        e.Handled = true;
                    }
                }
            };

            // Reads the hidden ReturID of the clicked row. LIHAT opens the read-only dialog and
            // CETAK opens the print preview; clicks on header rows are ignored.
            dgvRiwayat.CellContentClick += (s, e) => {
                if (e.RowIndex < 0) return;
                long id = Convert.ToInt64(dgvRiwayat.Rows[e.RowIndex].Cells["ReturID"].Value);
                if (dgvRiwayat.Columns.Contains("LIHAT") && e.ColumnIndex == dgvRiwayat.Columns["LIHAT"].Index) TampilkanDetailReturKonsinyasiReadOnly(id);
                else if (dgvRiwayat.Columns.Contains("CETAK") && e.ColumnIndex == dgvRiwayat.Columns["CETAK"].Index) CetakBuktiRetur(id);
            };
        }

        /// <summary>
        /// Builds a modal dialog in code from the return's header and its detail rows. Any query or
        /// conversion error is reported in a message box instead of the dialog.
        /// </summary>
        private void TampilkanDetailReturKonsinyasiReadOnly(long returID)
        {
            try
            {
                string sqlMaster = "SELECT pr.No_Retur, pr.Tanggal_Retur, pr.Total_Nilai_Retur, pr.Alasan, p.No_Bukti, p.Supplier_Nama \r\n" +
                                      "FROM KonsinyasiReturns pr JOIN Konsinyasi p ON pr.KonsinyasiID = p.KonsinyasiID WHERE pr.ReturID = " + returID;
                DataTable dtM = DatabaseHelper.ExecuteQuery(sqlMaster, null);
                // An unknown ReturID returns without showing anything.
                if (dtM.Rows.Count == 0) return;

                DataRow rowM = dtM.Rows[0];
                Form frmDetail = new Form();
                frmDetail.Text = "🔍 Rincian Retur Konsinyasi (Read-Only)";
                frmDetail.Size = new Size(850, 550); frmDetail.StartPosition = FormStartPosition.CenterScreen;
                frmDetail.FormBorderStyle = FormBorderStyle.FixedDialog; frmDetail.BackColor = Color.White;
                frmDetail.MinimizeBox = false; frmDetail.MaximizeBox = false;

                Panel pnlTop = new Panel { Dock = DockStyle.Top, Height = 110, BackColor = Color.FromArgb(243, 244, 246) };
                frmDetail.Controls.Add(pnlTop);

                Label lblH = new Label { Text = "RINCIAN RETUR KONSINYASI", Location = new Point(20, 15), AutoSize = true, Font = new Font("Segoe UI", 14f, FontStyle.Bold), ForeColor = Color.FromArgb(31, 41, 55) };
                Label lblNo = new Label { Text = "No. Retur   : " + rowM["No_Retur"].ToString(), Location = new Point(20, 50), AutoSize = true, Font = new Font("Segoe UI", 10f) };
                Label lblSpl = new Label { Text = "Penitip        : " + rowM["Supplier_Nama"].ToString(), Location = new Point(20, 75), AutoSize = true, Font = new Font("Segoe UI", 10f) };
                
                // A null return date is shown as "-".
                string tgl = rowM["Tanggal_Retur"] != DBNull.Value ? Convert.ToDateTime(rowM["Tanggal_Retur"]).ToString("dd MMM yyyy") : "-";
                Label lblTgl = new Label { Text = "Tanggal        : " + tgl, Location = new Point(450, 50), AutoSize = true, Font = new Font("Segoe UI", 10f) };
                Label lblBuk = new Label { Text = "Bukti Titip    : " + rowM["No_Bukti"].ToString(), Location = new Point(450, 75), AutoSize = true, Font = new Font("Segoe UI", 10f) };

                pnlTop.Controls.Add(lblH); pnlTop.Controls.Add(lblNo); pnlTop.Controls.Add(lblSpl); pnlTop.Controls.Add(lblTgl); pnlTop.Controls.Add(lblBuk);

                Panel pnlMid = new Panel { Dock = DockStyle.Fill, Padding = new Padding(20, 10, 20, 20), BackColor = Color.White };
                frmDetail.Controls.Add(pnlMid);

                DataGridView dgvD = new DataGridView();
                dgvD.Dock = DockStyle.Fill; dgvD.AllowUserToAddRows = false; dgvD.ReadOnly = true; dgvD.BackgroundColor = Color.White;
                dgvD.RowHeadersVisible = false; dgvD.EnableHeadersVisualStyles = false; dgvD.BorderStyle = BorderStyle.None;
                dgvD.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
                dgvD.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56); 
                dgvD.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
                dgvD.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 10f, FontStyle.Bold);
                dgvD.ColumnHeadersHeight = 45; dgvD.RowTemplate.Height = 35;
                dgvD.DefaultCellStyle.SelectionBackColor = Color.FromArgb(240, 246, 250); 
                dgvD.DefaultCellStyle.SelectionForeColor = Color.Black;

                dgvD.Columns.Add("Nama", "Nama Barang"); dgvD.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgvD.Columns.Add("Kms", "Satuan"); dgvD.Columns[1].Width = 80;
                dgvD.Columns.Add("Qty", "Qty Retur"); dgvD.Columns[2].Width = 90; dgvD.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvD.Columns.Add("Hrg", "Harga Setor"); dgvD.Columns[3].Width = 120; dgvD.Columns[3].DefaultCellStyle.Format = "N0"; dgvD.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvD.Columns.Add("Sub", "Total"); dgvD.Columns[4].Width = 130; dgvD.Columns[4].DefaultCellStyle.Format = "N0"; dgvD.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

                // Falls back to the item's Kemasan_Beli where a detail row has no Satuan_Retur.
                string sqlDet = "SELECT i.Nama_Barang, COALESCE(d.Satuan_Retur, i.Kemasan_Beli) AS Satuan_Retur, \r\n" +
                                "d.Qty_Retur_Box, d.Harga_Setor_Box, d.Subtotal_Retur \r\n" +
                                "FROM KonsinyasiReturnDetails d JOIN Items i ON d.ItemID = i.ItemID \r\n" +
                                "WHERE d.ReturID = " + returID;
                foreach (DataRow r in DatabaseHelper.ExecuteQuery(sqlDet, null).Rows)
                {
                    dgvD.Rows.Add(r["Nama_Barang"], r["Satuan_Retur"], r["Qty_Retur_Box"], r["Harga_Setor_Box"], r["Subtotal_Retur"]);
                }
                pnlMid.Controls.Add(dgvD);
                // Bringing pnlMid to the front makes the Fill panel dock last, so it takes only
                // the space between the top and bottom panels. The bottom panel is added after
                // this, at the back of the z-order, so it is docked before pnlMid.
                dgvD.BringToFront(); pnlMid.BringToFront();

                Panel pnlBot = new Panel { Dock = DockStyle.Bottom, Height = 90, BackColor = Color.FromArgb(243, 244, 246) };
                frmDetail.Controls.Add(pnlBot);

                Label lblAlasanTitle = new Label { Text = "Catatan Retur:", Location = new Point(20, 10), AutoSize = true, Font = new Font("Segoe UI", 9f, FontStyle.Bold), ForeColor = Color.DimGray };
                Label lblAlasan = new Label { Text = rowM["Alasan"].ToString(), Location = new Point(20, 30), AutoSize = false, Width = 400, Height = 50, Font = new Font("Segoe UI", 10f), ForeColor = Color.Black };
                Label lblTotal = new Label { Text = "TOTAL RETUR: Rp " + Convert.ToDouble(rowM["Total_Nilai_Retur"]).ToString("N0"), AutoSize = false, Width = 400, Height = 90, TextAlign = ContentAlignment.MiddleRight, Font = new Font("Segoe UI", 14f, FontStyle.Bold), ForeColor = Color.FromArgb(231, 76, 60) };
                // Places the 400 px total label near the right edge: 850 − 435 = 415, so it ends
                // 35 px from the dialog's outer right edge.
                lblTotal.Left = frmDetail.Width - 435; 

                pnlBot.Controls.Add(lblAlasanTitle); pnlBot.Controls.Add(lblAlasan); pnlBot.Controls.Add(lblTotal);
                frmDetail.ShowDialog();
            }
            catch (Exception ex) { MessageBox.Show("Gagal memuat rincian retur: " + ex.Message, "Error"); }
        }

        private void LoadRiwayat()
        {
            string cari = txtCariRiwayat.Text.Trim();
            // The placeholder counts as no search text.
            if (cari == "🔍 Cari No Retur / Bukti...") cari = "";
            
            // ::DATE drops the time, so BETWEEN includes both end days in full. Example: from day
            // 1 to today at 15:30 includes every return made today.
            string sql = @"SELECT 
                                pr.ReturID AS ""ReturID"", 
                                pr.No_Retur AS ""No_Retur"", 
                                pr.Tanggal_Retur AS ""Tanggal_Retur"", 
                                p.No_Bukti AS ""No_Bukti"", 
                                p.Supplier_Nama AS ""Supplier_Nama"", 
                                pr.Total_Nilai_Retur AS ""Total_Nilai_Retur"" 
                            FROM KonsinyasiReturns pr 
                            JOIN Konsinyasi p ON pr.KonsinyasiID = p.KonsinyasiID 
                            WHERE pr.Tanggal_Retur::DATE BETWEEN @awal AND @akhir ";
                            
            // The key is wrapped in % below, so ILIKE matches it anywhere in the return number or
            // receipt number, ignoring case.
            if (!string.IsNullOrEmpty(cari))
            {
                sql += " AND (pr.No_Retur ILIKE @key OR p.No_Bukti ILIKE @key)";
            }
            // Newest returns come first by ID.
            sql += " ORDER BY pr.ReturID DESC";

            // The two arrays differ only in @key, which is added just when the query text contains
            // it.
            NpgsqlParameter[] p = string.IsNullOrEmpty(cari) ? new[] { new NpgsqlParameter("@awal", NpgsqlTypes.NpgsqlDbType.Date) { Value = dtpAwal.Value.Date }, new NpgsqlParameter("@akhir", NpgsqlTypes.NpgsqlDbType.Date) { Value = dtpAkhir.Value.Date } } : new[] { new NpgsqlParameter("@awal", NpgsqlTypes.NpgsqlDbType.Date) { Value = dtpAwal.Value.Date }, new NpgsqlParameter("@akhir", NpgsqlTypes.NpgsqlDbType.Date) { Value = dtpAkhir.Value.Date }, new NpgsqlParameter("@key", "%" + cari + "%") };
            
            // Binding a new DataTable replaces all rows. On failure a message is shown and the
            // previous rows stay.
            try { dgvRiwayat.DataSource = DatabaseHelper.ExecuteQuery(sql, p); } catch(Exception ex) { MessageBox.Show("Gagal memuat Riwayat Retur:\n" + ex.Message, "Error Load", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Stores the ReturID for the page handler and opens a maximized preview. The preview's own
        /// print button is swapped for one that opens a printer dialog first.
        /// </summary>
        private void CetakBuktiRetur(long returID)
        {
            printReturID = returID;
            PrintDocument pd = new PrintDocument(); pd.PrintPage += PdRetur_PrintPage;
            // BeginPrint fires both when the preview renders and when pd.Print runs, so each pass
            // restarts from the first detail row.
            pd.BeginPrint += (s, ev) => { printBarisRetur = 0; };
            
            PrintPreviewDialog pv = new PrintPreviewDialog { Document = pd, WindowState = FormWindowState.Maximized };
            // The button is found by its item name "printToolStripButton". If the tool strip or
            // the button is not found, the preview keeps its default button.
            var toolStrip = pv.Controls.OfType<Control>().FirstOrDefault(c => c is ToolStrip) as ToolStrip;
            
            if (toolStrip != null) {
                var btnPrint = toolStrip.Items["printToolStripButton"];
                if (btnPrint != null) {
                    var icon = btnPrint.Image;
                    toolStrip.Items.Remove(btnPrint);
                    // The new button reuses the old icon and takes its place at index 0.
                    ToolStripButton newBtn = new ToolStripButton("", icon);
                    newBtn.ToolTipText = "Cetak Dokumen & Pilih Printer";
                    newBtn.Click += (s, ev) => {
                        PrintDialog pd_dialog = new PrintDialog { Document = pd };
                        if (pd_dialog.ShowDialog() == DialogResult.OK) {
                            // Printing reruns PdRetur_PrintPage from page one on the chosen
                            // printer; cancelling the printer dialog prints nothing.
                            pd.Print();
                        }
                    };
                    toolStrip.Items.Insert(0, newBtn);
                }
            }
            pv.ShowDialog();
        }

        /// <summary>
        /// Draws the slip: header, item table, total and three signature blocks. Rows, and the
        /// closing block, that do not fit continue on further pages under a repeated header.
        /// </summary>
        private void PdRetur_PrintPage(object sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics;
            // Leaves 50-unit margins on every side. Printer graphics default to hundredths of an
            // inch, so on a Letter page of 850×1100 endX is 800 and batasBawah is 1050.
            int startX = 50; int endX = e.PageBounds.Width - 50; int y = 50; int batasBawah = e.PageBounds.Height - 50;
            Font fH = new Font("Segoe UI", 16, FontStyle.Bold); Font fT = new Font("Segoe UI", 14, FontStyle.Bold | FontStyle.Underline); 
            Font fN = new Font("Segoe UI", 11, FontStyle.Regular); Font fB = new Font("Segoe UI", 11, FontStyle.Bold); 
            Font fTab = new Font("Segoe UI", 10, FontStyle.Bold); Font fKecil = new Font("Segoe UI", 10, FontStyle.Regular);
            Font fBdg = new Font("Segoe UI", 11, FontStyle.Regular);
            
            string namaToko = "APOTEK SEHAT";
            // Re-read on every page and not upper-cased, unlike namaTokoDinamis.
            try { DataTable dtT = DatabaseHelper.ExecuteQuery("SELECT NamaToko FROM SettingToko LIMIT 1", null); if(dtT.Rows.Count>0) namaToko = dtT.Rows[0]["NamaToko"].ToString(); } catch { }
            
            // The store name and rule are drawn on every page, because this handler runs once per
            // page.
            g.DrawString(namaToko, fH, Brushes.Black, startX, y); y += 30; g.DrawLine(new Pen(Color.LightGray, 2.0f), startX, y, endX, y); y += 30;
            
            DataTable dtM = DatabaseHelper.ExecuteQuery("SELECT pr.No_Retur, pr.Tanggal_Retur, pr.Total_Nilai_Retur, pr.Alasan, p.No_Bukti, p.Supplier_Nama \r\n" +
                                  "FROM KonsinyasiReturns pr JOIN Konsinyasi p ON pr.KonsinyasiID = p.KonsinyasiID WHERE pr.ReturID = " + printReturID, null);
            // With no matching return the page holds only the store name, and printing ends
            // because HasMorePages stays false.
            if (dtM.Rows.Count == 0) return;
            DataRow rowM = dtM.Rows[0];

            StringFormat cF = new StringFormat(); cF.Alignment = StringAlignment.Center;
            // With Center alignment the x argument is the text's midpoint, here the middle of the
            // page.
            g.DrawString("BUKTI RETUR BARANG TITIPAN", fT, Brushes.Black, e.PageBounds.Width / 2, y, cF);
            y += 40;

            // Left block: label at the margin, colon at +120, value at +140. Right block with endX
            // 800: label at 420, colon at 520, value at 530.
            int c1X = startX, c2X_Lbl = startX + 120, c2X_Col = startX + 140;
            int c3X = endX - 380, c4X_Lbl = endX - 280, c4X_Col = endX - 270;

            // Names longer than 35 characters are cut to 35 plus "..." so they fit the right
            // block.
            string supName = rowM["Supplier_Nama"].ToString(); if (supName.Length > 35) supName = supName.Substring(0, 35) + "...";
            
            g.DrawString("No Retur", fN, Brushes.Black, c1X, y); g.DrawString(":", fN, Brushes.Black, c2X_Lbl, y); g.DrawString(rowM["No_Retur"].ToString(), fB, Brushes.Black, c2X_Col, y);
            g.DrawString("Supplier", fN, Brushes.Black, c3X, y); g.DrawString(":", fN, Brushes.Black, c4X_Lbl, y); g.DrawString(supName, fB, Brushes.Black, c4X_Col, y);
            y += 25;
            
            g.DrawString("Tanggal", fN, Brushes.Black, c1X, y); g.DrawString(":", fN, Brushes.Black, c2X_Lbl, y); g.DrawString(Convert.ToDateTime(rowM["Tanggal_Retur"]).ToString("dd MMM yyyy"), fN, Brushes.Black, c2X_Col, y);
            g.DrawString("Bukti Asli", fN, Brushes.Black, c3X, y); g.DrawString(":", fN, Brushes.Black, c4X_Lbl, y); g.DrawString(rowM["No_Bukti"].ToString(), fN, Brushes.Black, c4X_Col, y);
            y += 40;

            g.FillRectangle(new SolidBrush(Color.FromArgb(44, 51, 56)), startX, y, endX - startX, 35);
            g.DrawString("KODE", fTab, Brushes.White, startX + 10, y + 8); g.DrawString("NAMA BARANG TITIPAN", fTab, Brushes.White, startX + 100, y + 8);
            g.DrawString("KEMASAN", fTab, Brushes.White, startX + 380, y + 8);
            g.DrawString("QTY", fTab, Brushes.White, startX + 480, y + 8);
            StringFormat s1 = new StringFormat(); s1.Alignment = StringAlignment.Far; 
            // HARGA and TOTAL are right-aligned in the same rectangles as the row values below, so
            // headings and numbers line up.
            g.DrawString("HARGA", fTab, Brushes.White, new RectangleF(startX + 530, y + 8, 100, 20), s1);
            g.DrawString("TOTAL", fTab, Brushes.White, new RectangleF(endX - 120, y + 8, 110, 20), s1);
            y += 45;

            string sqlP = "SELECT i.Kode_Barang, i.Nama_Barang, d.Harga_Setor_Box, d.Qty_Retur_Box, d.Subtotal_Retur, \r\n" +
                           "COALESCE(d.Satuan_Retur, i.Kemasan_Beli) AS Satuan_Retur \r\n" +
                           "FROM KonsinyasiReturnDetails d JOIN Items i ON d.ItemID = i.ItemID \r\n" +
                           "WHERE d.ReturID = " + printReturID;
                           
            // Detail rows are queried again on each page, and printBarisRetur indexes into this
            // result.
            DataTable dtP = DatabaseHelper.ExecuteQuery(sqlP, null);
            // Remembers the first row of this page. The break test skips that row, so each page
            // prints at least one row and paging always moves forward.
            int barisAwalHalaman = printBarisRetur;
            for (; printBarisRetur < dtP.Rows.Count; printBarisRetur++)
            {
                // Each row is 25 tall. The table starts at y = 260, so with a limit of 1050 the
                // first page holds rows at 260 to 1010, 31 rows, and row 32 starts the next page.
                // Returning leaves printBarisRetur on the first unprinted row.
                if (printBarisRetur > barisAwalHalaman && y + 25 > batasBawah) { e.HasMorePages = true; return; }
                DataRow r = dtP.Rows[printBarisRetur];
                g.DrawString(r["Kode_Barang"].ToString(), fKecil, Brushes.Black, startX + 10, y);
                string namaB = r["Nama_Barang"].ToString(); if (namaB.Length > 35) namaB = namaB.Substring(0, 35) + "...";
                g.DrawString(namaB, fKecil, Brushes.Black, startX + 100, y);
                g.DrawString(r["Satuan_Retur"].ToString(), fKecil, Brushes.Black, startX + 380, y);
                double qty = Convert.ToDouble(r["Qty_Retur_Box"]);
                // Prints up to two decimals with a dot. Example: 2.5 prints as "2.5" and 3 prints
                // as "3".
                g.DrawString(qty.ToString("0.##", CultureInfo.InvariantCulture), fKecil, Brushes.Black, startX + 480, y);
                g.DrawString(Convert.ToDouble(r["Harga_Setor_Box"]).ToString("N0"), fKecil, Brushes.Black, new RectangleF(startX + 530, y, 100, 20), s1);
                g.DrawString(Convert.ToDouble(r["Subtotal_Retur"]).ToString("N0"), fKecil, Brushes.Black, new RectangleF(endX - 120, y, 110, 20), s1);
                y += 25;
            }
            // Keterangan, total dan tanda tangan dicetak utuh pada satu halaman (185 px).
            if (printBarisRetur > barisAwalHalaman && y + 185 > batasBawah) { e.HasMorePages = true; return; }
            g.DrawLine(new Pen(Color.Black, 1.0f), startX, y, endX, y);
            y += 15;

            // The slip shows the saved header total, not a sum of the printed rows.
            double totalRetur = Convert.ToDouble(rowM["Total_Nilai_Retur"]);
            g.DrawString("Keterangan:", fN, Brushes.Black, startX, y); 
            g.DrawString(rowM["Alasan"].ToString(), fKecil, Brushes.DimGray, startX, y + 20);
            
            // The shaded box starts 10 left of the label and is 260 wide. With endX 800 it spans
            // 540 to 800.
            int totalLblX = endX - 250, totalValX = endX - 150;
            g.FillRectangle(
                new SolidBrush(Color.FromArgb(230, 240, 250)), 
                totalLblX - 10,
                y,
                260,
                35
            );
            g.DrawString("TOTAL RETUR", fB, Brushes.Black, totalLblX, y + 8);
            g.DrawString("Rp " + totalRetur.ToString("N0"), fB, Brushes.Black, new RectangleF(totalValX, y + 8, 140, 20), new StringFormat { Alignment = StringAlignment.Far });
            
            y += 70;

            // Three 200-wide signature blocks sit at the left margin, centred on the page, and
            // ending at endX. Their captions are centred in the blocks by cF.
            int ttdWidth = 200; RectangleF rLeft = new RectangleF(startX, y, ttdWidth, 20), rMid = new RectangleF((e.PageBounds.Width / 2) - (ttdWidth / 2), y, ttdWidth, 20), rRight = new RectangleF(endX - ttdWidth, y, ttdWidth, 20);
            g.DrawString("Dibuat Oleh,", fBdg, Brushes.Black, rLeft, cF); 
            g.DrawString("Supplier / Penitip,", fBdg, Brushes.Black, rMid, cF); 
            g.DrawString("Apoteker / Pemilik,", fBdg, Brushes.Black, rRight, cF);
            // Leaves 80 units of signing space between each caption and its line.
            y += 80; 
            rLeft.Y = y; rMid.Y = y; rRight.Y = y;
            g.DrawString("(__________________)", fBdg, Brushes.Black, rLeft, cF); 
            g.DrawString("(__________________)", fBdg, Brushes.Black, rMid, cF); 
            g.DrawString("(__________________)", fBdg, Brushes.Black, rRight, cF);
        }

        // ==================================================================================
        // 2. HALAMAN ENTRY / DETAIL RETUR
        // ==================================================================================
        private void LihatDataRetur(long returID)
        {
            BukaModeInput(true); // Buka layar penuh dalam mode READ-ONLY

            // Fills the entry panel from a saved return instead of a receipt. BukaModeInput(true)
            // above left activeKonsinyasiID at 0, so ProsesSimpanRetur would not save from this
            // view.
            string sqlM = "SELECT pr.No_Retur, pr.Tanggal_Retur, pr.Total_Nilai_Retur, pr.Alasan, p.No_Bukti, p.Supplier_Nama \r\n" +
                                  "FROM KonsinyasiReturns pr JOIN Konsinyasi p ON pr.KonsinyasiID = p.KonsinyasiID WHERE pr.ReturID = " + returID;
            DataTable dtM = DatabaseHelper.ExecuteQuery(sqlM, null);
            if (dtM.Rows.Count > 0)
            {
                txtCariBukti.Text = dtM.Rows[0]["No_Bukti"].ToString();
                txtAlasan.Text = dtM.Rows[0]["Alasan"].ToString();
                lblTotalRetur.Text = "Rp " + FormatUang(Convert.ToDouble(dtM.Rows[0]["Total_Nilai_Retur"]));
                string tgl = Convert.ToDateTime(dtM.Rows[0]["Tanggal_Retur"]).ToString("dd MMM yyyy");
                lblInfoSupplier.Text = string.Format("Penitip: {0}  |  Tgl Retur: {1}", dtM.Rows[0]["Supplier_Nama"], tgl);

                string sqlD = "SELECT d.ItemID, i.Kode_Barang, i.Nama_Barang, i.Kemasan_Beli, i.Kemasan_Jual, \r\n" +
                                    "i.Konversi AS Konversi, d.Harga_Setor_Box, d.Qty_Retur_Box, \r\n" +
                                    "COALESCE(d.Satuan_Retur, i.Kemasan_Beli) AS Satuan_Retur, d.Subtotal_Retur, \r\n" +
                                    "d.Alasan \r\n" +
                                    "FROM KonsinyasiReturnDetails d JOIN Items i ON d.ItemID = i.ItemID \r\n" +
                                    "WHERE d.ReturID = " + returID;

                DataTable dtD = DatabaseHelper.ExecuteQuery(sqlD, null);
                dgvRetur.Rows.Clear();
                foreach (DataRow r in dtD.Rows)
                {
                    int idx = dgvRetur.Rows.Add();
                    DataGridViewRow row = dgvRetur.Rows[idx];
                    row.Cells["ITEMID"].Value = r["ItemID"]; 
                    row.Cells["KODE"].Value = r["Kode_Barang"].ToString(); 
                    row.Cells["NAMA"].Value = r["Nama_Barang"].ToString();

                    string master_beli = r["Kemasan_Beli"].ToString();
                    string master_jual = r["Kemasan_Jual"].ToString();
                    row.Cells["MasterBeli"].Value = master_beli;
                    row.Cells["MasterJual"].Value = "➔ " + master_jual;
                    row.Cells["KONVERSI"].Value = r["Konversi"].ToString();

                    string saved_satuan = r["Satuan_Retur"].ToString();
                    // The saved unit is added to the combo box's own items when it is not already
                    // there. A DataGridViewComboBoxCell value must be one of its items, or the
                    // grid raises DataError.
                    DataGridViewComboBoxCell cb = (DataGridViewComboBoxCell)row.Cells["SatuanRetur"];
                    cb.Items.Clear();
                    if (!cb.Items.Contains(master_beli)) cb.Items.Add(master_beli);
                    if (master_beli != master_jual && !string.IsNullOrEmpty(master_jual) && !cb.Items.Contains(master_jual)) cb.Items.Add(master_jual);
                    if (!cb.Items.Contains(saved_satuan)) cb.Items.Add(saved_satuan);
                    cb.Value = saved_satuan;
                    
                    // The cap is set to the returned quantity. Because isViewMode is already true,
                    // these assignments do not trigger the unit and subtotal recalculation, so the
                    // saved price and subtotal are shown as stored.
                    row.Cells["HRG_BELI"].Value = Convert.ToDouble(r["Harga_Setor_Box"]);
                    row.Cells["QTY_AWAL"].Value = Convert.ToDouble(r["Qty_Retur_Box"]);
                    row.Cells["QTY_RETUR"].Value = Convert.ToDouble(r["Qty_Retur_Box"]);
                    row.Cells["SUBTOTAL"].Value = Convert.ToDouble(r["Subtotal_Retur"]);
                    row.Cells["ALASAN"].Value = r["Alasan"].ToString();
                }
            }
        }

        /// <summary>
        /// Resets all entry state: grid rows, text boxes, total label, supplier label and
        /// activeKonsinyasiID. Then it locks or unlocks the inputs for the chosen mode.
        /// </summary>
        private void BukaModeInput(bool isReadOnly)
        {
            // Set first, because clearing rows repaints cells, and painting and the cell handlers
            // check isViewMode.
            isViewMode = isReadOnly;
            pnlRiwayat.Visible = false; 
            pnlInput.Visible = true;
            dgvRetur.Rows.Clear();
            txtCariBukti.Clear(); txtAlasan.Clear(); lblTotalRetur.Text = "Rp 0"; lblInfoSupplier.Text = "Data Titipan: -";
            activeKonsinyasiID = 0;

            if (isViewMode) {
                lblTitleInput.Text = "         Detail Riwayat Retur";
                btnSimpanRetur.Visible = false;
                txtCariBukti.Enabled = false; btnCariBukti.Enabled = false; txtAlasan.Enabled = false;
                dgvRetur.ReadOnly = true;
                // The Contains check lets this run safely whether or not SetupGridRetur has
                // created the column yet.
                if (dgvRetur.Columns.Contains("HAPUS")) dgvRetur.Columns["HAPUS"].Visible = false;
            } else {
                lblTitleInput.Text = "         Entry Retur Konsinyasi";
                btnSimpanRetur.Visible = true;
                txtCariBukti.Enabled = true; btnCariBukti.Enabled = true; txtAlasan.Enabled = true;
                dgvRetur.ReadOnly = false;
                if (dgvRetur.Columns.Contains("HAPUS")) dgvRetur.Columns["HAPUS"].Visible = true;
                txtCariBukti.Focus();
            }
        }

        private void SetupGridRetur()
        {
            // Builds the entry grid's columns. The hidden columns carry per-row data for unit
            // conversion: MasterBeli, MasterJual, KONVERSI, and the price and remaining quantity
            // in the smaller unit.
            dgvRetur.Columns.Clear();
            dgvRetur.AutoGenerateColumns = false; dgvRetur.AllowUserToAddRows = false;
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
            dgvRetur.DefaultCellStyle.SelectionBackColor = Color.FromArgb(230, 240, 250); 
            dgvRetur.DefaultCellStyle.SelectionForeColor = Color.Black;
            // EditOnEnter starts editing as soon as a cell is entered. Together with the
            // dirty-state commit in the constructor, a unit choice reprices the row without
            // leaving the cell.
            dgvRetur.EditMode = DataGridViewEditMode.EditOnEnter;

            dgvRetur.Columns.Add("ITEMID", "ID"); dgvRetur.Columns["ITEMID"].Visible = false;
            dgvRetur.Columns.Add("KODE", "Kode"); dgvRetur.Columns["KODE"].ReadOnly = true; dgvRetur.Columns["KODE"].Width = 100;
            dgvRetur.Columns.Add("NAMA", "Nama Barang"); dgvRetur.Columns["NAMA"].ReadOnly = true; dgvRetur.Columns["NAMA"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            
            dgvRetur.Columns.Add("MasterBeli", "Master Beli"); dgvRetur.Columns["MasterBeli"].Visible = false;
            dgvRetur.Columns.Add("MasterJual", "Master Jual"); dgvRetur.Columns["MasterJual"].Visible = false;
            // HargaBasePcs and QtyBasePcs are filled by CariBuktiKonsinyasi.
            // DgvRetur_CellValueChanged derives the visible HRG_BELI and QTY_AWAL from them
            // whenever the unit changes.
            dgvRetur.Columns.Add("HargaBasePcs", "Harga Pcs"); dgvRetur.Columns["HargaBasePcs"].Visible = false;
            dgvRetur.Columns.Add("QtyBasePcs", "Qty Pcs"); dgvRetur.Columns["QtyBasePcs"].Visible = false;
            dgvRetur.Columns.Add("KONVERSI", "Konv"); dgvRetur.Columns["KONVERSI"].Visible = false;

            // The column has no items of its own; each cell gets its own list, because every item
            // has its own units.
            DataGridViewComboBoxColumn colSatuan = new DataGridViewComboBoxColumn();
            colSatuan.Name = "SatuanRetur";
            colSatuan.HeaderText = "Satuan Retur";
            colSatuan.Width = 110;
            colSatuan.FlatStyle = FlatStyle.Flat;
            dgvRetur.Columns.Add(colSatuan);

            dgvRetur.Columns.Add("HRG_BELI", "Harga Setor"); dgvRetur.Columns["HRG_BELI"].ReadOnly = true; dgvRetur.Columns["HRG_BELI"].Width = 120; dgvRetur.Columns["HRG_BELI"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // QTY_AWAL is the cap that HitungSubtotalBarisRetur enforces on QTY_RETUR.
            dgvRetur.Columns.Add("QTY_AWAL", "Max Qty"); dgvRetur.Columns["QTY_AWAL"].ReadOnly = true; dgvRetur.Columns["QTY_AWAL"].Width = 90; dgvRetur.Columns["QTY_AWAL"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvRetur.Columns.Add("QTY_RETUR", "Qty Retur"); dgvRetur.Columns["QTY_RETUR"].Width = 100; dgvRetur.Columns["QTY_RETUR"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvRetur.Columns["QTY_RETUR"].DefaultCellStyle.Font = new Font("Segoe UI", 12f, FontStyle.Bold); dgvRetur.Columns["QTY_RETUR"].DefaultCellStyle.ForeColor = Color.Red;
            dgvRetur.Columns.Add("SUBTOTAL", "Total (Rp)"); dgvRetur.Columns["SUBTOTAL"].ReadOnly = true; dgvRetur.Columns["SUBTOTAL"].Width = 130; dgvRetur.Columns["SUBTOTAL"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvRetur.Columns["SUBTOTAL"].DefaultCellStyle.Font = new Font("Segoe UI", 11f, FontStyle.Bold);
            dgvRetur.Columns.Add("ALASAN", "Catatan Retur"); dgvRetur.Columns["ALASAN"].Width = 180; dgvRetur.Columns["ALASAN"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            
            // The delete column has no text; DgvRetur_CellPainting draws it as a red button with a
            // cross in edit mode.
            DataGridViewButtonColumn btnHapus = new DataGridViewButtonColumn(); btnHapus.Name = "HAPUS"; btnHapus.HeaderText = "Del"; btnHapus.Width = 55; dgvRetur.Columns.Add(btnHapus);

            dgvRetur.CellParsing += DgvRetur_CellParsing; dgvRetur.CellFormatting += DgvRetur_CellFormatting; dgvRetur.CellPainting += DgvRetur_CellPainting;
        }

        /// <summary>
        /// Header cells get the same divider styling as the list grid. QTY_RETUR and ALASAN cells
        /// get a bordered white box that marks them as editable, and HAPUS gets a red rounded
        /// button. The boxes and the button are drawn only outside view mode.
        /// </summary>
        private void DgvRetur_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == -1 && e.ColumnIndex >= 0) {
                e.PaintBackground(e.CellBounds, true); e.PaintContent(e.CellBounds);
                if (e.ColumnIndex < dgvRetur.Columns.Count - 1) {
                    using (Pen linePen = new Pen(Color.FromArgb(45, 255, 255, 255), 1.0f)) { e.Graphics.DrawLine(linePen, e.CellBounds.Right - 1, e.CellBounds.Top + 12, e.CellBounds.Right - 1, e.CellBounds.Bottom - 12); }
                }
                e.Handled = true; return;
            }
            if (e.RowIndex >= 0) {
                // In view mode these cells get only their background and content, with no input
                // box.
                if (dgvRetur.Columns[e.ColumnIndex].Name == "QTY_RETUR" || dgvRetur.Columns[e.ColumnIndex].Name == "ALASAN") {
                    e.PaintBackground(e.CellBounds, true);
                    if (!isViewMode) {
                        // The box is inset 3 px left and right and 6 px top and bottom, so a 45 px
                        // row gives a 33 px box.
                        Rectangle inputRect = new Rectangle(e.CellBounds.X + 3, e.CellBounds.Y + 6, e.CellBounds.Width - 6, e.CellBounds.Height - 12);
                        using (SolidBrush bgBrush = new SolidBrush(Color.White)) { using (Pen borderPen = new Pen(Color.FromArgb(200, 200, 200), 1)) { e.Graphics.FillRectangle(bgBrush, inputRect); e.Graphics.DrawRectangle(borderPen, inputRect); } }
                    }
                    e.PaintContent(e.CellBounds); e.Handled = true;
                }
            }
            // A separate if, not an else: HAPUS is its own column, so no cell is painted by both
            // branches. In view mode the grid paints the cell normally, and BukaModeInput has
            // hidden the column anyway.
            if (e.RowIndex >= 0 && e.ColumnIndex == dgvRetur.Columns["HAPUS"].Index && !isViewMode) {
                e.PaintBackground(e.CellBounds, true);
                Rectangle btnRect = new Rectangle(e.CellBounds.X + 6, e.CellBounds.Y + 8, e.CellBounds.Width - 12, e.CellBounds.Height - 16);
                using (GraphicsPath path = new GraphicsPath()) {
                    int r = 4; path.AddArc(btnRect.X, btnRect.Y, r, r, 180, 90); path.AddArc(btnRect.Right - r, btnRect.Y, r, r, 270, 90);
                    path.AddArc(btnRect.Right - r, btnRect.Bottom - r, r, r, 0, 90); path.AddArc(btnRect.X, btnRect.Bottom - r, r, r, 90, 90);
                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    using (SolidBrush brush = new SolidBrush(Color.FromArgb(220, 53, 69))) e.Graphics.FillPath(brush, path);
                }
                TextRenderer.DrawText(e.Graphics, "❌", new Font("Segoe UI Emoji", 8f), btnRect, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                e.Paint(e.CellBounds, DataGridViewPaintParts.Border); e.Handled = true;
            }
        }

        /// <summary>
        /// Typed text is stored as a double through CleanToDouble, so "2,5" and "2.5" both become
        /// 2.5. HRG_BELI is read-only, so in practice only QTY_RETUR passes through here.
        /// </summary>
        private void DgvRetur_CellParsing(object sender, DataGridViewCellParsingEventArgs e) {
            if (e.ColumnIndex == dgvRetur.Columns["QTY_RETUR"].Index || e.ColumnIndex == dgvRetur.Columns["HRG_BELI"].Index) {
                if (e.Value != null) { e.Value = CleanToDouble(e.Value.ToString()); e.ParsingApplied = true; }
            }
        }

        private void DgvRetur_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
            // Shows prices and subtotals with invariant grouping and no decimals. SUBTOTAL holds a
            // string such as "12,500" from FormatUang; CleanToDouble parses it back to 12500
            // before it is formatted again.
            if (e.RowIndex >= 0 && (e.ColumnIndex == dgvRetur.Columns["HRG_BELI"].Index || e.ColumnIndex == dgvRetur.Columns["SUBTOTAL"].Index)) {
                if (e.Value != null) { double val = CleanToDouble(e.Value.ToString()); e.Value = val.ToString("N0", CultureInfo.InvariantCulture); e.FormattingApplied = true; }
            }
        }

        private void DgvRetur_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Saved returns are shown as stored; header rows carry no value.
            if (isViewMode || e.RowIndex < 0) return;

            DataGridViewRow row = dgvRetur.Rows[e.RowIndex];
            // When the unit changes, the row is repriced: choosing the purchase unit with a factor
            // above 1 multiplies the price and divides the remaining cap. Example: factor 10,
            // price 1,500 per piece, 25 pieces left gives 15,000 per unit and a cap of 2.5. Any
            // other unit uses the piece values unchanged.
            if (e.ColumnIndex == dgvRetur.Columns["SatuanRetur"].Index)
            {
                string satuanRetur = row.Cells["SatuanRetur"].Value?.ToString() ?? "";
                string masterBeli = row.Cells["MasterBeli"].Value?.ToString() ?? "";
                double konv = CleanToDouble(row.Cells["KONVERSI"].Value?.ToString());
                // An empty, zero or unparseable factor counts as 1, which also rules out dividing
                // by zero below.
                if (konv < 1) konv = 1;

                double basePcs = CleanToDouble(row.Cells["HargaBasePcs"].Value?.ToString());
                double qtyPcs = CleanToDouble(row.Cells["QtyBasePcs"].Value?.ToString());

                if (satuanRetur == masterBeli && konv > 1)
                {
                    row.Cells["HRG_BELI"].Value = (double)(basePcs * konv);
                    row.Cells["QTY_AWAL"].Value = (double)(qtyPcs / konv);
                }
                else
                {
                    row.Cells["HRG_BELI"].Value = (double)basePcs;
                    row.Cells["QTY_AWAL"].Value = (double)qtyPcs;
                }
                HitungSubtotalBarisRetur(row);
            }
            if (e.ColumnIndex == dgvRetur.Columns["QTY_RETUR"].Index) {
                HitungSubtotalBarisRetur(row);
            }
        }

        /// <summary>
        /// Caps the quantity at QTY_AWAL, stores qty × price as a formatted string and refreshes
        /// the total. CleanToDouble drops minus signs, so qty is never negative.
        /// </summary>
        private void HitungSubtotalBarisRetur(DataGridViewRow row) {
            double qty = CleanToDouble(row.Cells["QTY_RETUR"].Value?.ToString());
            double max = CleanToDouble(row.Cells["QTY_AWAL"].Value?.ToString());
            double hrg = CleanToDouble(row.Cells["HRG_BELI"].Value?.ToString());
            
            // Writing the capped value back raises CellValueChanged for QTY_RETUR and enters this
            // method once more. qty then equals max, so the message does not repeat.
            if (qty > max) { MessageBox.Show(string.Format("Maksimal Qty yang bisa diretur adalah {0}", max), "Validasi"); qty = max; row.Cells["QTY_RETUR"].Value = (double)qty; }
            // Example: 2.5 × 15,000 = 37,500, stored as "37,500".
            double sub = qty * hrg;
            row.Cells["SUBTOTAL"].Value = FormatUang(sub); 
            HitungTotalRetur();
        }

        /// <summary>
        /// Sums every row's SUBTOTAL string parsed back to a number. ProsesSimpanRetur reads the
        /// saved total from this label, so the label must stay in sync with the rows.
        /// </summary>
        private void HitungTotalRetur() 
        { 
            double grand = 0; 
            foreach (DataGridViewRow row in dgvRetur.Rows) grand += CleanToDouble(row.Cells["SUBTOTAL"].Value?.ToString()); 
            lblTotalRetur.Text = "Rp " + FormatUang(grand); 
        }

        /// <summary>
        /// The grid reuses editing controls between cells. The key filter is removed first and
        /// added back only for the QTY_RETUR text box, so it is never attached twice and never
        /// filters ALASAN.
        /// </summary>
        private void DgvRetur_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress -= GridQty_KeyPress;
            e.Control.ForeColor = Color.Black; 
            e.Control.BackColor = Color.White;
            
            if (dgvRetur.CurrentCell != null && dgvRetur.CurrentCell.ColumnIndex == dgvRetur.Columns["QTY_RETUR"].Index)
            { 
                if (e.Control is TextBox tb) 
                {
                    tb.KeyPress += GridQty_KeyPress; 
                }
            }
        }

        /// <summary>
        /// Allows control keys, digits and a single decimal separator, either '.' or ','. A second
        /// separator is blocked whenever the text already holds one, even inside a selection about
        /// to be replaced.
        /// </summary>
        private void GridQty_KeyPress(object sender, KeyPressEventArgs e) { 
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != ',') e.Handled = true; 
            
            TextBox tb = sender as TextBox; 
            if (tb != null) {
                if ((e.KeyChar == '.' || e.KeyChar == ',') && (tb.Text.Contains(".") || tb.Text.Contains(","))) e.Handled = true;
            }
        }

        private void DgvRetur_CellClick(object sender, DataGridViewCellEventArgs e) { 
            if (isViewMode || e.RowIndex < 0) return;
            // Removes the row at once, without asking, and recomputes the total.
            if (e.ColumnIndex == dgvRetur.Columns["HAPUS"].Index) { 
                dgvRetur.Rows.RemoveAt(e.RowIndex); 
                HitungTotalRetur(); 
            }
        }

        /// <summary>
        /// Reads a number from display text, treating a comma as a decimal point when at most two
        /// digits follow it and as a group separator otherwise. Examples: "Rp 1,250,000" gives
        /// 1250000, "2,5" gives 2.5, "1,250" gives 1250. Null, blank or digit-free text gives 0.
        /// </summary>
        private double CleanToDouble(string teks) { 
            if (string.IsNullOrWhiteSpace(teks)) return 0; 
            string cleaned = teks.Replace("Rp", "").Replace(" ", ""); 
            // When both separators appear, commas are taken as grouping. Example: "1,000,000.50"
            // gives 1000000.5.
            if (cleaned.Contains(",") && cleaned.Contains(".")) cleaned = cleaned.Replace(",", ""); 
            else if (cleaned.Contains(",")) { 
                int idx = cleaned.LastIndexOf(","); 
                // The test is idx != 0, so a comma in the first position is dropped instead of
                // becoming a decimal point.
                if (cleaned.Length - idx <= 3 && idx != 0) cleaned = cleaned.Replace(",", "."); 
                else cleaned = cleaned.Replace(",", ""); 
            } 
            // Keeps only digits and dots, which drops minus signs, letters and symbols.
            string bersih = new string(cleaned.Where(c => char.IsDigit(c) || c == '.').ToArray()); 
            int firstDot = bersih.IndexOf('.'); 
            if (firstDot != -1) { 
                // Dots after the first one are removed. Example: "1.2.3" becomes "1.23".
                bersih = bersih.Substring(0, firstDot + 1) + bersih.Substring(firstDot + 1).Replace(".", ""); 
            } 
            if (!string.IsNullOrEmpty(bersih)) { 
                return Convert.ToDouble(bersih, CultureInfo.InvariantCulture); 
            } 
            return 0; 
        }

        /// <summary>
        /// Invariant grouping with no decimals, rounded. Example: 1234.6 gives "1,235".
        /// CleanToDouble reads this format back.
        /// </summary>
        private string FormatUang(double val) { return val.ToString("#,##0", CultureInfo.InvariantCulture); }

        /// <summary>
        /// Opens a modal picker of receipts that can still take returns. On OK it stores the
        /// receipt's ID and refills dgvRetur with its returnable items, priced and capped in the
        /// smaller unit.
        /// </summary>
        private void CariBuktiKonsinyasi()
        {
            Form fCari = new Form { Width = 850, Height = 450, Text = "Pilih Bukti Konsinyasi (POSTED)", StartPosition = FormStartPosition.CenterScreen };
            Panel pnlHeadCari = new Panel { Height = 50, Dock = DockStyle.Top, Padding = new Padding(10) };
            TextBox txtSearch = new TextBox { Font = new Font("Segoe UI", 14), Left = 10, Top = 10, Width = 600 };
            Button btnCloseCari = new Button { Text = "TUTUP (ESC)", Left = 10 + 600 + 10, Top = 8, Width = 100, Height = 30, BackColor = Color.LightGray };
            pnlHeadCari.Controls.Add(txtSearch); pnlHeadCari.Controls.Add(btnCloseCari);
            DataGridView dgvSearch = new DataGridView { Dock = DockStyle.Fill, SelectionMode = DataGridViewSelectionMode.FullRowSelect, ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, BackgroundColor = Color.White };
            dgvSearch.EnableHeadersVisualStyles = false;
            dgvSearch.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56);
            dgvSearch.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgvSearch.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 10f, FontStyle.Bold);
            dgvSearch.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(248, 249, 250);
            fCari.Controls.Add(dgvSearch); fCari.Controls.Add(pnlHeadCari);

            btnCloseCari.Click += (s, e) => fCari.Close();

            // FILTER POSTGRESQL:
            Action<string> loadData = (keyword) => {
                // Lists up to 50 POSTED receipts whose number or supplier name matches, and only
                // those where some line still has a positive remainder in pieces. Received boxes
                // count × Konversi when received in the purchase unit; earlier returns count ×
                // their saved Konversi. Example: 3 boxes × 10 = 30 received, less an earlier 10 +
                // 5 returned, leaves 15, so the receipt is listed.
                string sqlPembelian = @"SELECT 
                                    p.KonsinyasiID AS ""KonsinyasiID"", 
                                    p.No_Bukti AS ""No Bukti"", 
                                    p.Tanggal AS ""Tanggal Terima"", 
                                    p.Supplier_Nama AS ""Penitip"", 
                                    p.Grand_Total AS ""Grand Total""
                                FROM Konsinyasi p 
                                WHERE p.Status = 'POSTED' 
                                AND (p.No_Bukti ILIKE @key OR p.Supplier_Nama ILIKE @key) 
                                AND EXISTS (
                                    SELECT 1 FROM KonsinyasiDetails d JOIN Items i ON d.ItemID = i.ItemID
                                    WHERE d.KonsinyasiID = p.KonsinyasiID
                                    AND (
                                        (CASE WHEN d.Kemasan = i.Kemasan_Beli AND i.Konversi > 1 THEN (d.Qty_Box * i.Konversi) ELSE d.Qty_Box END) 
                                        - 
                                        COALESCE((SELECT SUM(CASE WHEN rd.Satuan_Retur = i.Kemasan_Beli AND rd.Konversi > 1 THEN (rd.Qty_Retur_Box * rd.Konversi) ELSE rd.Qty_Retur_Box END) 
                                                  FROM KonsinyasiReturnDetails rd JOIN KonsinyasiReturns pr ON rd.ReturID = pr.ReturID 
                                                  WHERE pr.KonsinyasiID = d.KonsinyasiID AND rd.ItemID = d.ItemID), 0)
                                    ) > 0
                                )
                                ORDER BY p.Tanggal DESC LIMIT 50";
                try {
                    dgvSearch.DataSource = DatabaseHelper.ExecuteQuery(sqlPembelian, new[] { new NpgsqlParameter("@key", "%" + keyword + "%") });
                    // Columns are generated from the query aliases, so they are looked up by
                    // alias. The ID column stays in the grid, hidden, because it is read after OK.
                    if (dgvSearch.Columns.Contains("KonsinyasiID")) dgvSearch.Columns["KonsinyasiID"].Visible = false;
                    if (dgvSearch.Columns.Contains("Grand Total")) dgvSearch.Columns["Grand Total"].DefaultCellStyle.Format = "N0";
                    if (dgvSearch.Columns.Contains("Tanggal Terima")) dgvSearch.Columns["Tanggal Terima"].DefaultCellStyle.Format = "dd MMM yyyy";
                } catch (Exception ex) { MessageBox.Show("Error saat menarik data: \n" + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            };

            // Timer here is the Windows Forms timer, so Tick runs on the UI thread. Each keystroke
            // restarts it, and the query runs once typing pauses for 300 ms.
            Timer t = new Timer { Interval = 300 };
            t.Tick += (s, e) => { t.Stop(); loadData(txtSearch.Text); };
            
            txtSearch.TextChanged += (s, e) => { t.Stop(); t.Start(); };
            // Enter or a double-click on a selected row closes the dialog with OK. Escape and the
            // close button leave it as Cancel, and nothing changes.
            dgvSearch.KeyDown += (s, e) => { if (e.KeyCode == Keys.Return && dgvSearch.SelectedRows.Count > 0) { e.Handled = true; fCari.DialogResult = DialogResult.OK; fCari.Close(); } };
            dgvSearch.DoubleClick += (s, e) => { if (dgvSearch.SelectedRows.Count > 0) { fCari.DialogResult = DialogResult.OK; fCari.Close(); } };
            txtSearch.KeyDown += (s, e) => { if (e.KeyCode == Keys.Down) dgvSearch.Focus(); };
            // The first load uses an empty key, which becomes "%%" and matches every non-null
            // number or name.
            fCari.Load += (s, e) => { loadData(""); txtSearch.Focus(); txtSearch.SelectAll(); };
            fCari.KeyPreview = true;
            // KeyPreview lets Escape close the dialog from any child control.
            fCari.KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) fCari.Close(); };

            if (fCari.ShowDialog() == DialogResult.OK) {
                // The picker's grid is read after the dialog closes; its selected row still holds
                // the chosen receipt.
                activeKonsinyasiID = Convert.ToInt64(dgvSearch.SelectedRows[0].Cells["KonsinyasiID"].Value);
                txtCariBukti.Text = dgvSearch.SelectedRows[0].Cells["No Bukti"].Value.ToString();
                string tglShow = "";
                // A null date leaves the date part of the label empty.
                if (dgvSearch.SelectedRows[0].Cells["Tanggal Terima"].Value != DBNull.Value)
                    tglShow = Convert.ToDateTime(dgvSearch.SelectedRows[0].Cells["Tanggal Terima"].Value).ToString("dd MMM yyyy");
                lblInfoSupplier.Text = string.Format("Penitip: {0}  |  Tgl: {1}", dgvSearch.SelectedRows[0].Cells["Penitip"].Value, tglShow);
                
                // For each receipt line, Total_Retur_Pcs is the amount already returned for that
                // item in pieces, using the same CASE as the picker's filter.
                string sqlD = "SELECT d.ItemID, i.Kode_Barang, i.Nama_Barang, i.Kemasan_Beli, i.Kemasan_Jual, \r\n" +
                                      "i.Konversi AS Konversi, d.Harga_Setor_Box, d.Kemasan, d.Qty_Box,\r\n" +
                                      "COALESCE((SELECT SUM(CASE WHEN rd.Satuan_Retur = i.Kemasan_Beli AND rd.Konversi > 1 THEN (rd.Qty_Retur_Box * rd.Konversi) ELSE rd.Qty_Retur_Box END) \r\n" +
                                                "FROM KonsinyasiReturnDetails rd JOIN KonsinyasiReturns pr ON rd.ReturID = pr.ReturID \r\n" +
                                                "WHERE pr.KonsinyasiID = d.KonsinyasiID AND rd.ItemID = d.ItemID), 0) AS Total_Retur_Pcs\r\n" +
                                      "FROM KonsinyasiDetails d JOIN Items i ON d.ItemID = i.ItemID \r\n" +
                                      "WHERE d.KonsinyasiID = " + activeKonsinyasiID;
                
                DataTable dtD = DatabaseHelper.ExecuteQuery(sqlD, null);
                dgvRetur.Rows.Clear();
                foreach (DataRow r in dtD.Rows)
                {
                    double boxBeli = Convert.ToDouble(r["Qty_Box"]);
                    string satuanOmzet = r["Kemasan"].ToString();
                    string master_beli = r["Kemasan_Beli"].ToString();
                    string master_jual = r["Kemasan_Jual"].ToString();
                    double masterKonversi = CleanToDouble(r["Konversi"].ToString());
                    // A factor below 1 counts as 1.
                    if (masterKonversi < 1) masterKonversi = 1;
                    
                    // Converts the received quantity to pieces only when the line was received in
                    // the purchase unit. Example: 3 boxes × 12 = 36.
                    double qtyTerimaBeliPcs = (satuanOmzet == master_beli && masterKonversi > 1) ? (boxBeli * masterKonversi) : boxBeli;
                    double retPcs = Convert.ToDouble(r["Total_Retur_Pcs"]);
                    double sisaMaxRetur = qtyTerimaBeliPcs - retPcs;

                    // Lines with nothing left to return get no row.
                    if (sisaMaxRetur > 0)
                    {
                        int gIdx = dgvRetur.Rows.Add(); 
                        DataGridViewRow row = dgvRetur.Rows[gIdx];
                        row.Cells["ITEMID"].Value = r["ItemID"]; 
                        row.Cells["KODE"].Value = r["Kode_Barang"].ToString(); 
                        row.Cells["NAMA"].Value = r["Nama_Barang"].ToString();
                        row.Cells["MasterBeli"].Value = master_beli; 
                        row.Cells["MasterJual"].Value = master_jual;
                        row.Cells["KONVERSI"].Value = masterKonversi.ToString();

                        double hargaTerimaBeli = Convert.ToDouble(r["Harga_Setor_Box"]);
                        // The price per piece is the line price divided by the factor when the
                        // line was received in the purchase unit. Example: 60,000 / 12 = 5,000.
                        double hargaBasePcs = (satuanOmzet == master_beli && masterKonversi > 1) ? (hargaTerimaBeli / masterKonversi) : hargaTerimaBeli;
                        // The hidden cells are filled before cb.Value is set, because setting it
                        // raises DgvRetur_CellValueChanged, which reads them.
                        row.Cells["HargaBasePcs"].Value = hargaBasePcs;
                        row.Cells["QtyBasePcs"].Value = sisaMaxRetur;

                        DataGridViewComboBoxCell cb = (DataGridViewComboBoxCell)row.Cells["SatuanRetur"];
                        cb.Items.Clear();
                        // Offers the purchase unit, the selling unit when it differs and is not
                        // empty, and the receipt line's own unit when it is not already listed.
                        if (!cb.Items.Contains(master_beli)) cb.Items.Add(master_beli);
                        if (master_beli != master_jual && !string.IsNullOrEmpty(master_jual)) cb.Items.Add(master_jual);
                        if (!cb.Items.Contains(satuanOmzet)) cb.Items.Add(satuanOmzet);
                        // Defaults to the selling unit when there is a distinct one, otherwise to
                        // the unit the line was received in.
                        string defSatuan = (master_beli != master_jual && !string.IsNullOrEmpty(master_jual)) ? master_jual : satuanOmzet;
                        cb.Value = defSatuan;

                        row.Cells["HRG_BELI"].Value = hargaBasePcs;
                        row.Cells["QTY_AWAL"].Value = sisaMaxRetur; 
                        // Every row starts with nothing to return, so nothing is saved unless the
                        // user enters a quantity.
                        row.Cells["QTY_RETUR"].Value = 0; 
                        row.Cells["SUBTOTAL"].Value = 0; 
                        row.Cells["ALASAN"].Value = "";
                    }
                }
                // With every quantity at 0 the label shows "Rp 0".
                HitungTotalRetur();
            }
        }

        /// <summary>
        /// Saves the return in one transaction, then rebuilds monthly stock balances, writes a log
        /// entry, shows the result and returns to the list. A failed transaction stops it before
        /// anything after the transaction runs.
        /// </summary>
        private async void ProsesSimpanRetur()
        {
            // Commits a quantity still being typed, so its subtotal reaches the total label before
            // the label is read.
            if (dgvRetur.IsCurrentCellInEditMode) dgvRetur.EndEdit();
            // Returns silently when no receipt is picked or the grid is empty.
            if (activeKonsinyasiID == 0 || dgvRetur.Rows.Count == 0) return;

            // Reads the total back from the label. Example: "Rp 37,500" gives 37500.
            double grandTotalRetur = CleanToDouble(lblTotalRetur.Text);
            if (grandTotalRetur <= 0) { MessageBox.Show("Qty Retur belum diisi atau total retur 0!", "Peringatan", MessageBoxButtons.OK, MessageBoxIcon.Warning); return; }
            if (MessageBox.Show("Proses retur akan memotong stok secara permanen dan merevisi Tagihan Konsinyasi. Lanjutkan?", "Konfirmasi", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

            // The number is the prefix plus the local time to the second, 12 digits in
            // yyMMddHHmmss order.
            string noRetur = "RETK-" + DateTime.Now.ToString("yyMMddHHmmss");

            // BeginTransaction is called right away, so CreateConnection must hand back an open
            // connection.
            using (NpgsqlConnection conn = DatabaseHelper.CreateConnection())
            {
                using (NpgsqlTransaction trans = conn.BeginTransaction())
                {
                    try
                    {
                        // RETURNING gives the new ReturID that every detail row below references.
                        // UserID is fixed at 1.
                        string q1 = "INSERT INTO KonsinyasiReturns (No_Retur, KonsinyasiID, Tanggal_Retur, Total_Nilai_Retur, Alasan, UserID) VALUES (@nr, @kid, CURRENT_TIMESTAMP, @tot, @als, 1) RETURNING ReturID"; 
                        long rID = 0;
                        using(NpgsqlCommand cmd1 = new NpgsqlCommand(q1, conn, trans)) { 
                            cmd1.Parameters.AddWithValue("@nr", noRetur); cmd1.Parameters.AddWithValue("@kid", activeKonsinyasiID); cmd1.Parameters.AddWithValue("@tot", grandTotalRetur); cmd1.Parameters.AddWithValue("@als", txtAlasan.Text.Trim());
                            rID = Convert.ToInt64(cmd1.ExecuteScalar()); 
                        }

                        foreach (DataGridViewRow row in dgvRetur.Rows) {
                            double qty = CleanToDouble(row.Cells["QTY_RETUR"].Value?.ToString());
                            // Rows left at 0 write nothing: no detail row, no stock change, no
                            // stock-card line.
                            if (qty > 0) {
                                int iID = Convert.ToInt32(row.Cells["ITEMID"].Value); 
                                double sub = CleanToDouble(row.Cells["SUBTOTAL"].Value?.ToString());
                                double currentKonv = CleanToDouble(row.Cells["KONVERSI"].Value?.ToString());
                                if (currentKonv < 1) currentKonv = 1;
                                string satuanRetur = row.Cells["SatuanRetur"].Value?.ToString() ?? "";
                                string masterBeli = row.Cells["MasterBeli"].Value?.ToString() ?? "";
                                double hrgBase = CleanToDouble(row.Cells["HRG_BELI"].Value?.ToString());
                                
                                // The multiplier is the factor only when returning in the purchase
                                // unit with a factor above 1, otherwise 1. It is saved as Konversi
                                // so later remainder sums can convert this row. Example: 2 boxes ×
                                // 10 = 20 pieces leave stock.
                                double localMultiplier = (satuanRetur == masterBeli && currentKonv > 1) ? currentKonv : 1;
                                double qtyDalamPcs = qty * localMultiplier;
                                
                                string q2 = "INSERT INTO KonsinyasiReturnDetails (ReturID, ItemID, Qty_Retur_Box, Harga_Setor_Box, Subtotal_Retur, Alasan, Satuan_Retur, Konversi) VALUES (@rid, @iid, @q, @h, @sub, @alasan, @sat, @konv)";
                                
                                using(NpgsqlCommand cmd2 = new NpgsqlCommand(q2, conn, trans)) { 
                                    cmd2.Parameters.AddWithValue("@rid", rID); 
                                    cmd2.Parameters.AddWithValue("@iid", iID); 
                                    cmd2.Parameters.AddWithValue("@q", qty); 
                                    // The price saved is the one shown in the row, that is, the
                                    // price per chosen unit.
                                    cmd2.Parameters.AddWithValue("@h", hrgBase); 
                                    cmd2.Parameters.AddWithValue("@sub", sub);
                                    cmd2.Parameters.AddWithValue("@alasan", row.Cells["ALASAN"].Value?.ToString() ?? ""); 
                                    cmd2.Parameters.AddWithValue("@sat", satuanRetur);
                                    cmd2.Parameters.AddWithValue("@konv", localMultiplier);
                                    cmd2.ExecuteNonQuery();
                                }
                                
                                // Invariant formatting puts a dot in the number written into the
                                // SQL text, so 2.5 is written as "2.5" whatever the current
                                // culture.
                                string q3 = string.Format("UPDATE Items SET Stok_Total = Stok_Total - {0} WHERE ItemID = {1}", qtyDalamPcs.ToString(CultureInfo.InvariantCulture), iID);
                                using(NpgsqlCommand cmd3 = new NpgsqlCommand(q3, conn, trans)) { cmd3.ExecuteNonQuery(); }
                                
                                // Records the outflow in pieces as Qty_Keluar, tagged 'RETUR
                                // KONSINYASI'. RekalkulasiStokSaldo later subtracts it.
                                string q4 = string.Format("INSERT INTO KartuStok (ItemID, Tipe_Mutasi, Qty_Masuk, Qty_Keluar, Qty_Jual, Keterangan, UserID) VALUES ({0}, 'RETUR KONSINYASI', 0, {1}, 0, @ket, 1)", 
                                                          iID, 
                                                          qtyDalamPcs.ToString(CultureInfo.InvariantCulture));
                                using(NpgsqlCommand cmd4 = new NpgsqlCommand(q4, conn, trans)) {
                                    cmd4.Parameters.AddWithValue("@ket", "Retur Titipan " + txtCariBukti.Text);
                                    cmd4.ExecuteNonQuery();
                                }
                            }
                        }
                        // The whole return total is subtracted once from the receipt's
                        // Grand_Total.
                        string q5 = string.Format("UPDATE Konsinyasi SET Grand_Total = Grand_Total - {0} WHERE KonsinyasiID = {1}", grandTotalRetur.ToString(CultureInfo.InvariantCulture), activeKonsinyasiID); 
                        using(NpgsqlCommand cmd5 = new NpgsqlCommand(q5, conn, trans)) { cmd5.ExecuteNonQuery(); }

                        // Nothing is kept unless every statement succeeded. Any exception rolls
                        // back the header, details, stock and receipt changes together.
                        trans.Commit();
                    } 
                    catch (Exception ex) 
                    {
                        trans.Rollback(); 
                        MessageBox.Show("Gagal Retur: " + ex.Message); 
                        return; 
                    }
                }
            }

            try
            {
                // Runs after the commit, one rebuild per returned item, inside Task.Run. A failure
                // here is only reported; the saved return stays.
                await Task.Run(() => {
                    foreach (DataGridViewRow row in dgvRetur.Rows) 
                    {
                        if (CleanToDouble(row.Cells["QTY_RETUR"].Value?.ToString()) > 0)
                        { 
                            int itemId = Convert.ToInt32(row.Cells["ITEMID"].Value);
                            string kodeBrg = row.Cells["KODE"].Value.ToString();
                            RekalkulasiStokSaldo(itemId, kodeBrg); 
                        }
                    }
                });
            }
            catch (Exception ex)
            {
                MessageBox.Show("Gagal menghitung ulang saldo stok: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            
            // A failed log write is ignored.
            try { DatabaseHelper.CatatLog("RETUR", "KONSINYASI", "Retur Titipan Bukti " + txtCariBukti.Text.Trim() + " diproses dengan No Retur: " + noRetur + " senilai Rp " + grandTotalRetur.ToString("N0")); } catch { }
            MessageBox.Show("Retur Konsinyasi Berhasil Diproses!\nNomor Retur: " + noRetur + "\nTotal Dikembalikan: Rp " + grandTotalRetur.ToString("N0") + "\n\nStok telah diperbarui (Tanpa Jurnal Akuntansi).", "Sukses", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // Goes back to the list through btnKembali's handler, which also reloads the list and
            // shows the sidebar.
            btnKembali.PerformClick();
        }

        // Rekalkulasi saldo stok bulanan berdasarkan Stok Awal dan Kartu Stok
        private void RekalkulasiStokSaldo(int itemID, string kodeBarang)
        {
            // Items.Stok_Awal is the opening stock. It stays 0 when the value is null or the query
            // fails.
            double stokAwal = 0;
            try
            {
                DataTable rStok = DatabaseHelper.ExecuteQuery($"SELECT Stok_Awal FROM Items WHERE ItemID = {itemID}", null);
                if (rStok.Rows.Count > 0 && rStok.Rows[0]["Stok_Awal"] != DBNull.Value)
                    stokAwal = Convert.ToDouble(rStok.Rows[0]["Stok_Awal"]);
            }
            catch { }
            
            // All of the item's saved balances are deleted and written again month by month, from
            // the first tracked month up to the current month.
            DatabaseHelper.ExecuteNonQuery("DELETE FROM STOK_SALDO WHERE Kode_Barang = @kode", new[] { new NpgsqlParameter("@kode", kodeBarang) });
            
            // Movements other than AWAL, in date order and then LogID order, so same-day entries
            // keep their insert order.
            DataTable dtH = DatabaseHelper.ExecuteQuery($"SELECT Tanggal, Qty_Masuk, Qty_Keluar, Qty_Jual FROM KartuStok WHERE ItemID = {itemID} AND Tipe_Mutasi != 'AWAL' ORDER BY Tanggal ASC, LogID ASC", null);
            
            // Without an AWAL row, tracking starts in the month of the first movement, or in the
            // current month when there is none.
            int bulanTracking = DateTime.Now.Month;
            int tahunTracking = DateTime.Now.Year;
            
            DataTable dtAwal = DatabaseHelper.ExecuteQuery($"SELECT Tanggal FROM KartuStok WHERE ItemID = {itemID} AND Tipe_Mutasi = 'AWAL'", null);
            // If an AWAL row exists, its date sets the first month; otherwise the first movement's
            // date does.
            DataTable dtMulai = dtAwal.Rows.Count > 0 ? dtAwal : dtH;
            if (dtMulai.Rows.Count > 0)
            {
                DateTime tglAwal = Convert.ToDateTime(dtMulai.Rows[0]["Tanggal"]);
                bulanTracking = tglAwal.Month;
                tahunTracking = tglAwal.Year;
            }

            // Despite the names, awalBulan is the running balance and akhirBulan is the balance at
            // the start of the tracked month. Every call passes akhirBulan then awalBulan, so
            // Saldo_Awal gets the month's opening and Saldo_Akhir its running close.
            double awalBulan = stokAwal;
            double akhirBulan = stokAwal; 

            foreach (DataRow r in dtH.Rows) 
            {
                DateTime tglR = Convert.ToDateTime(r["Tanggal"]);
                // A movement in a new month closes the tracked month, fills any skipped months
                // with opening equal to closing, and opens the new month at the running balance.
                // Example: opening 100, +20 in month 1, −5 in month 3 gives month 1 at 100→120,
                // month 2 at 120→120, and month 3 at 120→115.
                if (tglR.Month != bulanTracking || tglR.Year != tahunTracking) 
                {
                    SimpanStokSaldo(kodeBarang, bulanTracking, tahunTracking, akhirBulan, awalBulan);
                    while (tahunTracking < tglR.Year || (tahunTracking == tglR.Year && bulanTracking < tglR.Month))
                    {
                        bulanTracking++;
                        // Month 13 wraps to month 1 of the next year.
                        if (bulanTracking > 12) { bulanTracking = 1; tahunTracking++; }
                        // Stops before writing the movement's own month, which is written as a
                        // real month later.
                        if (tahunTracking == tglR.Year && bulanTracking == tglR.Month) break;
                        SimpanStokSaldo(kodeBarang, bulanTracking, tahunTracking, awalBulan, awalBulan); 
                    }
                    bulanTracking = tglR.Month; tahunTracking = tglR.Year; 
                    akhirBulan = awalBulan;     
                }
                // Adds Qty_Masuk and subtracts both Qty_Keluar and Qty_Jual.
                awalBulan += Convert.ToDouble(r["Qty_Masuk"]) - (Convert.ToDouble(r["Qty_Keluar"]) + Convert.ToDouble(r["Qty_Jual"]));
            }
            // The last tracked month is always written. With no movements at all it holds stokAwal
            // as both opening and closing.
            SimpanStokSaldo(kodeBarang, bulanTracking, tahunTracking, akhirBulan, awalBulan);
            
            int bulanNow = DateTime.Now.Month;
            int tahunNow = DateTime.Now.Year;
            // Fills every month after the last movement up to the current month with the final
            // balance as both opening and closing.
            while (tahunTracking < tahunNow || (tahunTracking == tahunNow && bulanTracking < bulanNow))
            {
                bulanTracking++;
                if (bulanTracking > 12) { bulanTracking = 1; tahunTracking++; }
                SimpanStokSaldo(kodeBarang, bulanTracking, tahunTracking, awalBulan, awalBulan);
            }
        }

        private void SimpanStokSaldo(string kodeBarang, int bulan, int tahun, double awal, double akhir)
        {
            // Inserts one balance row for an item code, month and year; rows are only added here,
            // and clearing them is left to RekalkulasiStokSaldo.
            DatabaseHelper.ExecuteNonQuery("INSERT INTO STOK_SALDO (Kode_Barang, Bulan, Tahun, Saldo_Awal, Saldo_Akhir) VALUES (@kode, @bulan, @tahun, @awal, @akhir)",
                new[] {
                    new NpgsqlParameter("@kode", kodeBarang),
                    new NpgsqlParameter("@bulan", bulan),
                    new NpgsqlParameter("@tahun", tahun),
                    new NpgsqlParameter("@awal", awal),
                    new NpgsqlParameter("@akhir", akhir)
                });
        }

        /// <summary>
        /// Hides both MaterialCard panels before the base handler destroys the handle. Any error
        /// while doing so is ignored.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e) {
            try {
                if (cardRiwayat != null) cardRiwayat.Visible = false;
                if (cardInput != null) cardInput.Visible = false;
            } catch { }
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// components is never created in InitializeComponent, so only the base disposal does work
        /// here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree. pnlRiwayat and pnlInput both fill pnlMain, and the entry panel
        /// starts hidden. The form's 52 px top padding keeps content below the MaterialForm title
        /// area. Frm_Load later rebuilds both grids' columns and switches the date pickers to a
        /// custom format.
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
            this.dtpGridED = new DateTimePicker();
            this.dgvRetur = new DataGridView();
            this.pnlInputHeader = new Panel();
            this.pnlWrapCariFaktur = new Panel();
            this.pnlBorderCariFaktur = new Panel();
            this.txtCariBukti = new TextBox();
            this.btnCariBukti = new MaterialButton();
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
            this.pnlMain.Margin = new Padding(2);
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
            this.pnlRiwayat.Margin = new Padding(2);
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
            this.cardRiwayat.MouseState = MaterialSkin.MouseState.HOVER;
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
            this.dgvRiwayat.Margin = new Padding(2);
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
            this.pnlRiwayatSubHeader.Margin = new Padding(2);
            this.pnlRiwayatSubHeader.Name = "pnlRiwayatSubHeader";
            this.pnlRiwayatSubHeader.Size = new Size(904, 57);
            this.pnlRiwayatSubHeader.TabIndex = 2;
            // 
            // pnlWrapCariRiwayat
            // 
            this.pnlWrapCariRiwayat.Controls.Add(this.pnlBorderCariRiwayat);
            this.pnlWrapCariRiwayat.Dock = DockStyle.Fill;
            this.pnlWrapCariRiwayat.Location = new Point(0, 0);
            this.pnlWrapCariRiwayat.Margin = new Padding(2);
            this.pnlWrapCariRiwayat.Name = "pnlWrapCariRiwayat";
            this.pnlWrapCariRiwayat.Padding = new Padding(0, 12, 8, 0);
            this.pnlWrapCariRiwayat.Size = new Size(672, 57);
            this.pnlWrapCariRiwayat.TabIndex = 1;
            // 
            // pnlBorderCariRiwayat
            // 
            this.pnlBorderCariRiwayat.BackColor = Color.White;
            this.pnlBorderCariRiwayat.Controls.Add(this.txtCariRiwayat);
            this.pnlBorderCariRiwayat.Dock = DockStyle.Top;
            this.pnlBorderCariRiwayat.Location = new Point(0, 12);
            this.pnlBorderCariRiwayat.Margin = new Padding(2);
            this.pnlBorderCariRiwayat.Name = "pnlBorderCariRiwayat";
            this.pnlBorderCariRiwayat.Size = new Size(664, 34);
            this.pnlBorderCariRiwayat.TabIndex = 0;
            // 
            // txtCariRiwayat
            // 
            this.txtCariRiwayat.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtCariRiwayat.BorderStyle = BorderStyle.None;
            this.txtCariRiwayat.Font = new Font("Segoe UI", 11.5f);
            this.txtCariRiwayat.ForeColor = Color.FromArgb(31, 41, 55);
            this.txtCariRiwayat.Location = new Point(9, 8);
            this.txtCariRiwayat.Margin = new Padding(2);
            this.txtCariRiwayat.Name = "txtCariRiwayat";
            this.txtCariRiwayat.Size = new Size(646, 21);
            this.txtCariRiwayat.TabIndex = 0;
            // 
            // pnlButtonWrapRiwayat
            // 
            this.pnlButtonWrapRiwayat.Controls.Add(this.btnTambahRetur);
            this.pnlButtonWrapRiwayat.Dock = DockStyle.Right;
            this.pnlButtonWrapRiwayat.Location = new Point(672, 0);
            this.pnlButtonWrapRiwayat.Margin = new Padding(0);
            this.pnlButtonWrapRiwayat.Name = "pnlButtonWrapRiwayat";
            this.pnlButtonWrapRiwayat.Size = new Size(232, 57);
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
            this.btnTambahRetur.Location = new Point(8, 12);
            this.btnTambahRetur.Margin = new Padding(3, 5, 3, 5);
            this.btnTambahRetur.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnTambahRetur.Name = "btnTambahRetur";
            this.btnTambahRetur.NoAccentTextColor = Color.Empty;
            this.btnTambahRetur.Size = new Size(218, 32);
            this.btnTambahRetur.TabIndex = 0;
            this.btnTambahRetur.Text = "➕ BUAT RETUR KONSINYASI";
            this.btnTambahRetur.Type = MaterialButton.MaterialButtonType.Contained;
            this.btnTambahRetur.UseAccentColor = false;
            // 
            // pnlRiwayatHeader
            // 
            this.pnlRiwayatHeader.Controls.Add(this.lblTitleRiwayat);
            this.pnlRiwayatHeader.Controls.Add(this.pnlFilterDate);
            this.pnlRiwayatHeader.Dock = DockStyle.Top;
            this.pnlRiwayatHeader.Location = new Point(15, 16);
            this.pnlRiwayatHeader.Margin = new Padding(2);
            this.pnlRiwayatHeader.Name = "pnlRiwayatHeader";
            this.pnlRiwayatHeader.Size = new Size(904, 49);
            this.pnlRiwayatHeader.TabIndex = 0;
            // 
            // lblTitleRiwayat
            // 
            this.lblTitleRiwayat.Dock = DockStyle.Fill;
            this.lblTitleRiwayat.Font = new Font("Roboto", 18f, FontStyle.Bold);
            this.lblTitleRiwayat.ForeColor = Color.FromArgb(31, 41, 55);
            this.lblTitleRiwayat.Location = new Point(0, 0);
            this.lblTitleRiwayat.Margin = new Padding(2, 0, 2, 0);
            this.lblTitleRiwayat.Name = "lblTitleRiwayat";
            this.lblTitleRiwayat.Size = new Size(543, 49);
            this.lblTitleRiwayat.TabIndex = 0;
            this.lblTitleRiwayat.Text = "         Data Riwayat Retur Konsinyasi";
            this.lblTitleRiwayat.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlFilterDate
            // 
            this.pnlFilterDate.Controls.Add(this.dtpAwal);
            this.pnlFilterDate.Controls.Add(this.lblSd);
            this.pnlFilterDate.Controls.Add(this.dtpAkhir);
            this.pnlFilterDate.Controls.Add(this.btnFilter);
            this.pnlFilterDate.Dock = DockStyle.Right;
            this.pnlFilterDate.Location = new Point(543, 0);
            this.pnlFilterDate.Margin = new Padding(2);
            this.pnlFilterDate.Name = "pnlFilterDate";
            this.pnlFilterDate.Size = new Size(361, 49);
            this.pnlFilterDate.TabIndex = 1;
            // 
            // dtpAwal
            // 
            this.dtpAwal.Font = new Font("Roboto", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dtpAwal.Format = DateTimePickerFormat.Short;
            this.dtpAwal.Location = new Point(8, 12);
            this.dtpAwal.Margin = new Padding(2);
            this.dtpAwal.Name = "dtpAwal";
            this.dtpAwal.Size = new Size(121, 27);
            this.dtpAwal.TabIndex = 0;
            // 
            // lblSd
            // 
            this.lblSd.AutoSize = true;
            this.lblSd.Font = new Font("Roboto", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.lblSd.Location = new Point(129, 15);
            this.lblSd.Margin = new Padding(2, 0, 2, 0);
            this.lblSd.Name = "lblSd";
            this.lblSd.Size = new Size(33, 19);
            this.lblSd.TabIndex = 1;
            this.lblSd.Text = "s/d";
            // 
            // dtpAkhir
            // 
            this.dtpAkhir.Font = new Font("Roboto", 12f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.dtpAkhir.Format = DateTimePickerFormat.Short;
            this.dtpAkhir.Location = new Point(163, 12);
            this.dtpAkhir.Margin = new Padding(2);
            this.dtpAkhir.Name = "dtpAkhir";
            this.dtpAkhir.Size = new Size(119, 27);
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
            this.btnFilter.Location = new Point(287, 12);
            this.btnFilter.Margin = new Padding(3, 5, 3, 5);
            this.btnFilter.MouseState = MaterialSkin.MouseState.HOVER;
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
            this.pnlInput.Margin = new Padding(2);
            this.pnlInput.Name = "pnlInput";
            this.pnlInput.Padding = new Padding(15, 16, 15, 16);
            this.pnlInput.Size = new Size(934, 586);
            this.pnlInput.TabIndex = 1;
            this.pnlInput.Visible = false;
            // 
            // cardInput
            // 
            this.cardInput.BackColor = Color.FromArgb(255, 255, 255);
            this.cardInput.Controls.Add(this.dtpGridED);
            this.cardInput.Controls.Add(this.dgvRetur);
            this.cardInput.Controls.Add(this.pnlInputHeader);
            this.cardInput.Controls.Add(this.pnlFooter);
            this.cardInput.Depth = 0;
            this.cardInput.Dock = DockStyle.Fill;
            this.cardInput.ForeColor = Color.FromArgb(222, 0, 0, 0);
            this.cardInput.Location = new Point(15, 57);
            this.cardInput.Margin = new Padding(10, 11, 10, 11);
            this.cardInput.MouseState = MaterialSkin.MouseState.HOVER;
            this.cardInput.Name = "cardInput";
            this.cardInput.Padding = new Padding(10, 11, 10, 11);
            this.cardInput.Size = new Size(904, 513);
            this.cardInput.TabIndex = 1;
            // 
            // dtpGridED
            // 
            this.dtpGridED.Font = new Font("Segoe UI", 10f);
            this.dtpGridED.Format = DateTimePickerFormat.Short;
            this.dtpGridED.Location = new Point(0, 0);
            this.dtpGridED.Margin = new Padding(2);
            this.dtpGridED.Name = "dtpGridED";
            this.dtpGridED.Size = new Size(151, 25);
            this.dtpGridED.TabIndex = 3;
            this.dtpGridED.Visible = false;
            // 
            // dgvRetur
            // 
            this.dgvRetur.BackgroundColor = Color.White;
            this.dgvRetur.BorderStyle = BorderStyle.None;
            this.dgvRetur.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRetur.Dock = DockStyle.Fill;
            this.dgvRetur.Location = new Point(10, 76);
            this.dgvRetur.Margin = new Padding(2);
            this.dgvRetur.Name = "dgvRetur";
            this.dgvRetur.RowHeadersWidth = 51;
            this.dgvRetur.Size = new Size(884, 328);
            this.dgvRetur.TabIndex = 2;
            // 
            // pnlInputHeader
            // 
            this.pnlInputHeader.Controls.Add(this.pnlWrapCariFaktur);
            this.pnlInputHeader.Controls.Add(this.btnCariBukti);
            this.pnlInputHeader.Controls.Add(this.lblInfoSupplier);
            this.pnlInputHeader.Dock = DockStyle.Top;
            this.pnlInputHeader.Location = new Point(10, 11);
            this.pnlInputHeader.Margin = new Padding(2);
            this.pnlInputHeader.Name = "pnlInputHeader";
            this.pnlInputHeader.Size = new Size(884, 65);
            this.pnlInputHeader.TabIndex = 1;
            // 
            // pnlWrapCariFaktur
            // 
            this.pnlWrapCariFaktur.Controls.Add(this.pnlBorderCariFaktur);
            this.pnlWrapCariFaktur.Location = new Point(11, 8);
            this.pnlWrapCariFaktur.Margin = new Padding(2);
            this.pnlWrapCariFaktur.Name = "pnlWrapCariFaktur";
            this.pnlWrapCariFaktur.Size = new Size(262, 49);
            this.pnlWrapCariFaktur.TabIndex = 7;
            // 
            // pnlBorderCariFaktur
            // 
            this.pnlBorderCariFaktur.BackColor = Color.White;
            this.pnlBorderCariFaktur.Controls.Add(this.txtCariBukti);
            this.pnlBorderCariFaktur.Location = new Point(0, 10);
            this.pnlBorderCariFaktur.Margin = new Padding(2);
            this.pnlBorderCariFaktur.Name = "pnlBorderCariFaktur";
            this.pnlBorderCariFaktur.Size = new Size(262, 29);
            this.pnlBorderCariFaktur.TabIndex = 0;
            // 
            // txtCariBukti
            // 
            this.txtCariBukti.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtCariBukti.BorderStyle = BorderStyle.None;
            this.txtCariBukti.Font = new Font("Segoe UI", 11.5f);
            this.txtCariBukti.ForeColor = Color.FromArgb(31, 41, 55);
            this.txtCariBukti.Location = new Point(9, 8);
            this.txtCariBukti.Margin = new Padding(2);
            this.txtCariBukti.Name = "txtCariBukti";
            this.txtCariBukti.Size = new Size(244, 21);
            this.txtCariBukti.TabIndex = 0;
            // 
            // btnCariBukti
            // 
            this.btnCariBukti.AutoSize = false;
            this.btnCariBukti.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnCariBukti.Density = MaterialButton.MaterialButtonDensity.Default;
            this.btnCariBukti.Depth = 0;
            this.btnCariBukti.HighEmphasis = true;
            this.btnCariBukti.Icon = null;
            this.btnCariBukti.Location = new Point(281, 15);
            this.btnCariBukti.Margin = new Padding(3, 5, 3, 5);
            this.btnCariBukti.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnCariBukti.Name = "btnCariBukti";
            this.btnCariBukti.NoAccentTextColor = Color.Empty;
            this.btnCariBukti.Size = new Size(75, 34);
            this.btnCariBukti.TabIndex = 5;
            this.btnCariBukti.Text = "CARI";
            this.btnCariBukti.Type = MaterialButton.MaterialButtonType.Contained;
            this.btnCariBukti.UseAccentColor = false;
            // 
            // lblInfoSupplier
            // 
            this.lblInfoSupplier.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.lblInfoSupplier.Font = new Font("Segoe UI", 11f);
            this.lblInfoSupplier.ForeColor = Color.DimGray;
            this.lblInfoSupplier.Location = new Point(368, 12);
            this.lblInfoSupplier.Margin = new Padding(2, 0, 2, 0);
            this.lblInfoSupplier.Name = "lblInfoSupplier";
            this.lblInfoSupplier.Size = new Size(504, 39);
            this.lblInfoSupplier.TabIndex = 6;
            this.lblInfoSupplier.Text = "Data Titipan: -";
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
            this.pnlFooter.Margin = new Padding(2);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new Size(884, 98);
            this.pnlFooter.TabIndex = 0;
            // 
            // pnlWrapAlasan
            // 
            this.pnlWrapAlasan.Controls.Add(this.pnlBorderAlasan);
            this.pnlWrapAlasan.Controls.Add(this.lblAlasanTitle);
            this.pnlWrapAlasan.Location = new Point(11, 24);
            this.pnlWrapAlasan.Margin = new Padding(2);
            this.pnlWrapAlasan.Name = "pnlWrapAlasan";
            this.pnlWrapAlasan.Size = new Size(300, 49);
            this.pnlWrapAlasan.TabIndex = 3;
            // 
            // pnlBorderAlasan
            // 
            this.pnlBorderAlasan.BackColor = Color.White;
            this.pnlBorderAlasan.Controls.Add(this.txtAlasan);
            this.pnlBorderAlasan.Location = new Point(0, 18);
            this.pnlBorderAlasan.Margin = new Padding(2);
            this.pnlBorderAlasan.Name = "pnlBorderAlasan";
            this.pnlBorderAlasan.Size = new Size(300, 29);
            this.pnlBorderAlasan.TabIndex = 1;
            // 
            // txtAlasan
            // 
            this.txtAlasan.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtAlasan.BorderStyle = BorderStyle.None;
            this.txtAlasan.Font = new Font("Segoe UI", 10.5f);
            this.txtAlasan.ForeColor = Color.FromArgb(31, 41, 55);
            this.txtAlasan.Location = new Point(8, 6);
            this.txtAlasan.Margin = new Padding(2);
            this.txtAlasan.Name = "txtAlasan";
            this.txtAlasan.Size = new Size(285, 19);
            this.txtAlasan.TabIndex = 0;
            // 
            // lblAlasanTitle
            // 
            this.lblAlasanTitle.AutoSize = true;
            this.lblAlasanTitle.Font = new Font("Segoe UI Semibold", 8.5f, FontStyle.Bold);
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
            this.lblTotalTitle.Font = new Font("Segoe UI", 12f, FontStyle.Bold);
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
            this.lblTotalRetur.Font = new Font("Segoe UI", 28f, FontStyle.Bold);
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
            this.btnSimpanRetur.MouseState = MaterialSkin.MouseState.HOVER;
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
            this.tableLayoutPanelInputHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 450f));
            this.tableLayoutPanelInputHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanelInputHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 112f));
            this.tableLayoutPanelInputHeader.Controls.Add(this.lblTitleInput, 0, 0);
            this.tableLayoutPanelInputHeader.Controls.Add(this.pnlEntrySpacer, 1, 0);
            this.tableLayoutPanelInputHeader.Controls.Add(this.pnlEntryButtonWrap, 2, 0);
            this.tableLayoutPanelInputHeader.Dock = DockStyle.Top;
            this.tableLayoutPanelInputHeader.Location = new Point(15, 16);
            this.tableLayoutPanelInputHeader.Margin = new Padding(2);
            this.tableLayoutPanelInputHeader.Name = "tableLayoutPanelInputHeader";
            this.tableLayoutPanelInputHeader.RowCount = 1;
            this.tableLayoutPanelInputHeader.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanelInputHeader.Size = new Size(904, 41);
            this.tableLayoutPanelInputHeader.TabIndex = 0;
            // 
            // lblTitleInput
            // 
            this.lblTitleInput.Dock = DockStyle.Fill;
            this.lblTitleInput.Font = new Font("Roboto", 18f, FontStyle.Bold);
            this.lblTitleInput.ForeColor = Color.FromArgb(31, 41, 55);
            this.lblTitleInput.Location = new Point(2, 0);
            this.lblTitleInput.Margin = new Padding(2, 0, 2, 0);
            this.lblTitleInput.Name = "lblTitleInput";
            this.lblTitleInput.Size = new Size(446, 41);
            this.lblTitleInput.TabIndex = 0;
            this.lblTitleInput.Text = "         Entry Retur Konsinyasi";
            this.lblTitleInput.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlEntrySpacer
            // 
            this.pnlEntrySpacer.Dock = DockStyle.Fill;
            this.pnlEntrySpacer.Location = new Point(302, 2);
            this.pnlEntrySpacer.Margin = new Padding(2);
            this.pnlEntrySpacer.Name = "pnlEntrySpacer";
            this.pnlEntrySpacer.Size = new Size(488, 37);
            this.pnlEntrySpacer.TabIndex = 1;
            // 
            // pnlEntryButtonWrap
            // 
            this.pnlEntryButtonWrap.Controls.Add(this.btnKembali);
            this.pnlEntryButtonWrap.Dock = DockStyle.Fill;
            this.pnlEntryButtonWrap.Location = new Point(794, 2);
            this.pnlEntryButtonWrap.Margin = new Padding(2);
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
            this.btnKembali.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnKembali.Name = "btnKembali";
            this.btnKembali.NoAccentTextColor = Color.Empty;
            this.btnKembali.Size = new Size(90, 32);
            this.btnKembali.TabIndex = 1;
            this.btnKembali.Text = "🔙 KEMBALI";
            this.btnKembali.Type = MaterialButton.MaterialButtonType.Outlined;
            this.btnKembali.UseAccentColor = false;
            // 
            // Frm_ReturKonsinyasi
            // 
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(938, 640);
            this.Controls.Add(this.pnlMain);
            this.Margin = new Padding(2);
            this.Name = "Frm_ReturKonsinyasi";
            this.Padding = new Padding(2, 52, 2, 2);
            this.Text = "Retur Barang Titipan (Konsinyasi)";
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
    }
}
