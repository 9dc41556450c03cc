/*
 * Shows rows of the Kemasan table in a paged grid, filters them with a delayed ILIKE search, and
 * adds, edits or deletes rows through a popup panel drawn inside the form. TarikSemuaDataTabel
 * loads the whole matching result into dtLengkap. TampilkanHalaman then copies only the current
 * page's slice into the grid, so paging and resizing never go back to the database. pageSize comes
 * from the grid's height at 42 pixels per row and is recalculated on each size change.
 * KunciWarnaHeader reapplies fixed colours, the title and button styles after showing, activation,
 * resizing, dialogs and saves. Saves and deletes go through GalsaNo.Helpers.DatabaseHelper, write
 * an entry with CatatLog, and then reload the list.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using MaterialSkin;
using MaterialSkin.Controls;
using System.IO;
using GalsaNo; 

namespace GalsaNo
{
    /// <summary>
    /// The designer-style controls come from InitializeComponent, while both text inputs are built
    /// afterwards in the constructor by CreateSaaSInput and added into the designer panels.
    /// </summary>
    public class Frm_MasterKemasan_Baru : MaterialForm
    {
        /// <summary>
        /// Used only by PosisiPopupTengah to round the popup's corners; each region handle is
        /// passed to DeleteObject right after Region.FromHrgn builds a Region from it.
        /// </summary>
        [DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        private static extern IntPtr CreateRoundRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse);

        [DllImport("Gdi32.dll", EntryPoint = "DeleteObject")]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// One-based page number; TampilkanHalaman clamps the page it draws but does not write the
        /// clamped value back here.
        /// </summary>
        private int currentPage = 1;
        /// <summary>
        /// Starting value only; HitungUkuranPaginasi replaces it once the grid has a real height.
        /// </summary>
        private int pageSize = 15;
        /// <summary>
        /// Zero means the popup is adding a new row; any other value is the KemasanID taken from
        /// the clicked grid row. ResetForm sets it back to zero.
        /// </summary>
        private int editKemasanID = 0; 
        private System.Windows.Forms.Timer searchTimer;
        /// <summary>
        /// Row count of dtLengkap, set together with it in TarikSemuaDataTabel and used by every
        /// page-count calculation.
        /// </summary>
        private int totalRecords = 0;
        /// <summary>
        /// Full result of the last query; stays null until the first load, which the SizeChanged
        /// handler checks before redrawing.
        /// </summary>
        private DataTable dtLengkap;

        private System.ComponentModel.IContainer components = null;
        private Panel pnlMainBackground;
        private TableLayoutPanel tableLayoutPanelHeader;
        private Label lblTitle;
        private Panel pnlSearchWrapper;
        private MaterialButton btnTambahKemasan;
        private ToolTip toolTipHint;
        private Panel pnlHeaderSpacer;
        private MaterialCard pnlGridContainer;
        private DataGridView dgvData;
        private Panel pnlGridFooter;
        private Label lblPaginationInfo;
        private Panel pnlPagingControls;
        private Button btnNext;
        private Button btnPrev;
        private Label lblDari;
        private TextBox txtHalaman;
        private Label lblHalaman;
        private Panel pnlPopupContainer;
        private Panel pnlPopupHeader;
        private Label lblPopupTitle;
        private Panel pnlPopupBody;
        private Panel pnlPopupFooter;
        private MaterialButton btnBatal;
        private MaterialButton btnSimpan;
        private MaterialProgressBar progressBarSave;
        /// <summary>
        /// These eight fields are filled by CreateSaaSInput in the constructor, not by
        /// InitializeComponent, so they are null while InitializeComponent runs.
        /// </summary>
        private Panel pnlWrapCariHeader;
        private Panel pnlBorderCariHeader;
        private TextBox txtCari;
        private Label lblCariDummy;
        private Panel pnlWrapNamaKemasan;
        private Panel pnlBorderNamaKemasan;
        private TextBox txtNamaKemasan;
        private Label lblNamaKemasan;

        public Frm_MasterKemasan_Baru()
        {
            // Must run first, because the next calls add controls into pnlSearchWrapper and
            // pnlPopupBody, which it creates.
            InitializeComponent();

            // 🚀 INJEKSI KOMPONEN SAAS 2 BARIS
            CreateSaaSInput(out pnlWrapCariHeader, out pnlBorderCariHeader, out txtCari, out lblCariDummy, "", 0, isHeader: true);
            pnlSearchWrapper.Controls.Add(pnlWrapCariHeader);

            // The label sits at y 0 and the 40-pixel border at y 22, so a 65-pixel wrap holds
            // both.
            CreateSaaSInput(out pnlWrapNamaKemasan, out pnlBorderNamaKemasan, out txtNamaKemasan, out lblNamaKemasan, "Nama Kemasan (*)", 1, isHeader: false);
            pnlWrapNamaKemasan.Location = new Point(30, 20); pnlWrapNamaKemasan.Size = new Size(538, 65);
            pnlPopupBody.Controls.Add(pnlWrapNamaKemasan);

            Font fontJudulTetap = new Font("Roboto", 18F, FontStyle.Bold);
            lblTitle.Font = fontJudulTetap;
            // If the title font becomes anything other than 18-point bold, the shared font is put
            // back; the size and style check stops the reassignment from triggering itself again.
            lblTitle.FontChanged += (s, e) => { 
                if (lblTitle.Font.Size != 18F || lblTitle.Font.Style != FontStyle.Bold) { 
                    lblTitle.Font = fontJudulTetap; 
                } 
            };

            this.FormStyle = MaterialForm.FormStyles.StatusAndActionBar_None;
            this.Padding = new Padding(0);
            
            // Colours and the title are reapplied whenever the form is shown, gains focus or loses
            // focus.
            this.VisibleChanged += (s, e) => { if (this.Visible) KunciWarnaHeader(); };
            this.Activated += (s, e) => KunciWarnaHeader();
            this.Deactivate += (s, e) => KunciWarnaHeader();

            // pageSize is recomputed before the page is redrawn, so the grid fills the new height.
            // The popup is then re-centred against the new form size.
            this.SizeChanged += (s, e) => {
                HitungUkuranPaginasi();
                if (dtLengkap != null) TampilkanHalaman(currentPage);
                PosisiPopupTengah();
                KunciWarnaHeader();
            };

            btnTambahKemasan.Click += BtnTambahKemasan_Click;
            btnSimpan.Click += BtnSimpan_Click;
            btnBatal.Click += BtnBatal_Click;
            txtNamaKemasan.KeyDown += TxtNamaKemasan_KeyDown;

            // The last page is ceiling(totalRecords / pageSize). For example, 31 rows at 15 per
            // page gives 3, so Next stops at page 3. With no rows the last page is 0 and Next does
            // nothing.
            btnNext.Click += (s, e) => { int lp = (int)Math.Ceiling((double)totalRecords / pageSize); if (currentPage < lp) { currentPage++; TampilkanHalaman(currentPage); } };
            btnPrev.Click += (s, e) => { if (currentPage > 1) { currentPage--; TampilkanHalaman(currentPage); } };
            // Enter accepts only a whole number from 1 to the last page; an out-of-range number
            // puts the current page back in the box, and text that is not a number is left as
            // typed.
            txtHalaman.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter && int.TryParse(txtHalaman.Text, out int hal)) { int lp = (int)Math.Ceiling((double)totalRecords / pageSize); if (hal >= 1 && hal <= lp) { currentPage = hal; TampilkanHalaman(currentPage); } else txtHalaman.Text = currentPage.ToString(); } };

            this.Load += Frm_MasterKemasan_Baru_Load;
            // Each keystroke restarts this 300 ms timer, so a search runs only after typing
            // pauses.
            searchTimer = new System.Windows.Forms.Timer(); searchTimer.Interval = 300; searchTimer.Tick += SearchTimer_Tick;
            this.Disposed += delegate { searchTimer.Dispose(); }; // Mono: the search box rewritten as the form closes must not start a search on a disposed grid.
            
            // The gray text is a placeholder. Focus clears it and losing focus with a blank box
            // restores it. TextChanged ignores the placeholder itself, but clearing it on focus
            // does count as a change and schedules a reload with an empty keyword.
            txtCari.Text = "🔍 Cari Nama Kemasan...";
            txtCari.ForeColor = Color.Gray;
            txtCari.GotFocus += (s, e) => { if (txtCari.Text == "🔍 Cari Nama Kemasan...") { txtCari.Text = ""; txtCari.ForeColor = Color.FromArgb(31, 41, 55); } };
            txtCari.LostFocus += (s, e) => { if (string.IsNullOrWhiteSpace(txtCari.Text)) { txtCari.Text = "🔍 Cari Nama Kemasan..."; txtCari.ForeColor = Color.Gray; } };
            txtCari.TextChanged += (s, e) => { if (txtCari.Text != "🔍 Cari Nama Kemasan...") { searchTimer.Stop(); searchTimer.Start(); } };
            
            dgvData.CellContentClick += dgvData_CellContentClick;
        }

        /// <summary>
        /// Builds a wrap panel that holds a white border panel, which holds a borderless TextBox,
        /// and returns all four through out parameters. The label is always created but is added
        /// only in the non-header variant. The text box starts at x 8 and is kept 16 pixels
        /// narrower than its border, leaving 8 pixels each side; a 300-pixel border gives a
        /// 284-pixel box. The rounded outline is painted later by SetupModernPanels.
        /// </summary>
        private void CreateSaaSInput(out Panel outWrap, out Panel outBorder, out TextBox outTxt, out Label outLbl, string labelText, int tabIndex, bool isHeader)
        {
            Panel wrap = new Panel();
            Panel borderPanel = new Panel();
            TextBox txt = new TextBox();
            Label label = new Label();

            // Form variant: label on top and a fixed 40-pixel box 22 pixels below it, positioned
            // by the caller.
            if (!isHeader) {
                label.Text = labelText; label.AutoSize = true; label.Location = new Point(0, 0);
                label.Font = new Font("Segoe UI Semibold", 9.5f, FontStyle.Bold); label.ForeColor = Color.FromArgb(80, 80, 80);
                borderPanel.Location = new Point(0, 22); borderPanel.Height = 40;
                wrap.Controls.Add(label);
            } else {
                borderPanel.Dock = DockStyle.Top; borderPanel.Height = 40;
            }

            borderPanel.BackColor = Color.White; borderPanel.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top; borderPanel.Cursor = Cursors.IBeam;
            txt.BorderStyle = BorderStyle.None; txt.Font = new Font("Segoe UI", 11.5f); txt.ForeColor = Color.FromArgb(31, 41, 55);
            txt.Location = new Point(8, 8); txt.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top; txt.TabIndex = tabIndex;

            borderPanel.Controls.Add(txt); wrap.Controls.Add(borderPanel);

            // Both branches keep the text box width in step with the border panel; only the header
            // variant also makes the wrap fill its parent.
            if (!isHeader) {
                borderPanel.Resize += (s, e) => { txt.Width = borderPanel.Width - 16; };
            } else {
                wrap.Dock = DockStyle.Fill; borderPanel.Resize += (s, e) => { txt.Width = borderPanel.Width - 16; };
            }

            outWrap = wrap; outBorder = borderPanel; outTxt = txt; outLbl = label;
        }

        /// <summary>
        /// Enter in the name box submits the popup like a click on btnSimpan; SuppressKeyPress
        /// keeps the key from reaching the TextBox.
        /// </summary>
        private void TxtNamaKemasan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) {
                e.Handled = true; 
                e.SuppressKeyPress = true; 
                btnSimpan.PerformClick(); 
            }
        }

        private void Frm_MasterKemasan_Baru_Load(object sender, EventArgs e)
        {
            // SetupGridAesthetic must create the columns before TarikSemuaDataTabel adds rows.
            // SetupModernPanels needs the border panels created in the constructor. Clearing
            // ActiveControl leaves no control focused, so the search placeholder stays visible.
            SetupModernPanels(); SetupGridAesthetic(); HitungUkuranPaginasi(); TarikSemuaDataTabel(""); 
            KunciWarnaHeader(); PosisiPopupTengah(); ActiveControl = null;
        }

        /// <summary>
        /// Rows that fit = (grid height − header height) / 42, where 42 matches RowTemplate.Height.
        /// A 569-pixel grid with a 45-pixel header gives 524 / 42 = 12 rows. If 42 pixels or fewer
        /// are free, pageSize keeps its previous value.
        /// </summary>
        private void HitungUkuranPaginasi()
        {
            int tinggiKanvas = dgvData.Height - dgvData.ColumnHeadersHeight;
            if (tinggiKanvas > 42) { pageSize = tinggiKanvas / 42; if (pageSize < 1) pageSize = 1; }
        }

        /// <summary>
        /// The placeholder text counts as an empty keyword. A non-empty keyword is passed as a
        /// parameter wrapped in % so ILIKE matches it anywhere in the name without regard to case.
        /// WHERE 1=1 lets the AND clause be appended unchanged.
        /// </summary>
        private void TarikSemuaDataTabel(string keyword = "")
        {
            if (keyword == "🔍 Cari Nama Kemasan...") keyword = "";
            
            string query = "SELECT KemasanID, Nama_Kemasan FROM Kemasan WHERE 1=1";
            Npgsql.NpgsqlParameter[] parameters = null;
            
            if (!string.IsNullOrEmpty(keyword)) {
                query += " AND Nama_Kemasan ILIKE @keyword";
                parameters = new Npgsql.NpgsqlParameter[] { new Npgsql.NpgsqlParameter("@keyword", "%" + keyword + "%") };
            }
            
            query += " ORDER BY Nama_Kemasan ASC";
            
            // parameters stays null when there is no keyword. Each reload jumps back to page 1.
            dtLengkap = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery(query, parameters);
            totalRecords = dtLengkap.Rows.Count; 
            currentPage = 1; 
            
            HitungUkuranPaginasi(); 
            TampilkanHalaman(currentPage);
        }

        /// <summary>
        /// Rebuilds the grid from dtLengkap for one page, clamped to 1..last page. For 31 rows at
        /// pageSize 15, page 3 gives skip 30 and take 45, capped to 31. That draws one row and
        /// shows "Menampilkan 31-31 dari 31 kemasan".
        /// </summary>
        private void TampilkanHalaman(int page)
        {
            dgvData.Rows.Clear();
            
            // With no rows, the page box and "dari" label still show 1, even though the Next and
            // Enter checks treat the last page as 0.
            if (totalRecords == 0) { 
                lblDari.Text = "dari 1"; 
                txtHalaman.Text = "1"; 
                lblPaginationInfo.Text = "Menampilkan 0 data"; 
                return; 
            }
            
            int lp = (int)Math.Ceiling((double)totalRecords / pageSize); 
            if (page > lp) page = lp; 
            if (page < 1) page = 1;
            
            int skip = (page - 1) * pageSize; 
            int take = skip + pageSize; 
            if (take > totalRecords) take = totalRecords;

            for (int i = skip; i < take; i++) { 
                DataRow r = dtLengkap.Rows[i]; 
                // Values are added in column order NAMA then ID; the EDIT and HAPUS cells stay
                // empty and are drawn by DgvData_CellPainting.
                int idx = dgvData.Rows.Add(r["Nama_Kemasan"].ToString(), r["KemasanID"].ToString()); 
                
                // Row shading follows the row's index in dtLengkap, not its position on the page.
                // With pageSize 15, page 2 starts at index 15 and so begins with a white row.
                if (i % 2 == 0) {
                    dgvData.Rows[idx].DefaultCellStyle.BackColor = Color.FromArgb(245, 245, 245);
                } else {
                    dgvData.Rows[idx].DefaultCellStyle.BackColor = Color.White;
                }
            }
            
            txtHalaman.Text = page.ToString(); 
            lblDari.Text = $"dari {lp}"; 
            lblPaginationInfo.Text = $"Menampilkan {skip + 1}-{take} dari {totalRecords} kemasan";
            
            // Leaves no row highlighted or current after each redraw.
            dgvData.ClearSelection(); 
            dgvData.CurrentCell = null;
        }

        private void SearchTimer_Tick(object sender, EventArgs e)
        {
            // Stopped before searching so one pause in typing runs exactly one query.
            searchTimer.Stop(); 
            TarikSemuaDataTabel(txtCari.Text);
        }

        /// <summary>
        /// Public and safe to call repeatedly: it only reassigns colours, the title text and font,
        /// the icon and button types, whatever another component may have changed.
        /// </summary>
        public void KunciWarnaHeader()
        {
            this.BackColor = Color.FromArgb(243, 244, 246);
            pnlMainBackground.BackColor = Color.FromArgb(243, 244, 246);
            tableLayoutPanelHeader.BackColor = Color.FromArgb(243, 244, 246);
            pnlSearchWrapper.BackColor = Color.FromArgb(243, 244, 246);
            pnlHeaderSpacer.BackColor = Color.Transparent;
            pnlGridContainer.BackColor = Color.White;
            
            pnlGridFooter.BackColor = Color.White;
            pnlPagingControls.BackColor = Color.White;
            dgvData.BackgroundColor = Color.White;
            lblPaginationInfo.BackColor = Color.White;
            
            lblTitle.BackColor = Color.Transparent;
            // The leading spaces push the text right, so it doesn't overlap the icon, which is
            // also aligned middle-left.
            lblTitle.Text = "         Data Kemasan"; 
            lblTitle.Font = new Font("Roboto", 18F, FontStyle.Bold);
            lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            lblTitle.ImageAlign = ContentAlignment.MiddleLeft;
            
            try { 
                string pathIcon = Path.Combine(Path.Combine(Application.StartupPath, "Icons"), "icon_kemasan.png"); 
                if (File.Exists(pathIcon)) { 
                    // The file is read inside using so it is not held open; the label gets a
                    // separate 48×48 Bitmap, and the previous image is disposed only after it has
                    // been replaced. Any failure leaves the old icon in place.
                    using (System.Drawing.Image sumberIcon = System.Drawing.Image.FromFile(pathIcon)) {
                        System.Drawing.Image iconLama = lblTitle.Image;
                        lblTitle.Image = new Bitmap(sumberIcon, new Size(48, 48));
                        if (iconLama != null) iconLama.Dispose();
                    }
                } 
            } catch { }

            pnlPopupContainer.BorderStyle = BorderStyle.None; 
            pnlPopupContainer.BackColor = Color.White;
            pnlPopupHeader.BackColor = Color.FromArgb(34, 113, 177); 
            lblPopupTitle.ForeColor = Color.White; 
            lblPopupTitle.BackColor = Color.Transparent; 
            lblPopupTitle.Font = new Font("Segoe UI", 16F, FontStyle.Bold);
            
            pnlPopupBody.BackColor = Color.White; 
            pnlPopupFooter.BackColor = Color.FromArgb(248, 249, 250);
            
            // Null checks cover these inputs in case this runs before the constructor has created
            // them.
            if (pnlBorderNamaKemasan != null) pnlBorderNamaKemasan.BackColor = Color.White;
            if (pnlBorderCariHeader != null) pnlBorderCariHeader.BackColor = Color.White;
            if (pnlWrapCariHeader != null) pnlWrapCariHeader.BackColor = Color.FromArgb(243, 244, 246);
            
            txtNamaKemasan.BackColor = Color.White; 
            txtCari.BackColor = Color.White;

            btnTambahKemasan.Type = MaterialButton.MaterialButtonType.Contained;
            btnSimpan.Type = MaterialButton.MaterialButtonType.Contained;
            btnBatal.Type = MaterialButton.MaterialButtonType.Outlined;
        }

        private void SetupModernPanels()
        {
            // Gives both input border panels a painted rounded outline: blue and 2 pixels wide
            // while their text box has focus, otherwise gray and 1 pixel wide. Focus changes
            // repaint the panel, and a click on the panel's padding focuses the text box. This
            // runs once, from Load; a second call would attach every handler again.
            foreach (Panel pnl in new Panel[] { pnlBorderCariHeader, pnlBorderNamaKemasan })
            {
                var txt = (TextBox)pnl.Controls.OfType<TextBox>().FirstOrDefault();
                if (txt != null) {
                    pnl.Paint += (s, e) => {
                        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias; 
                        e.Graphics.Clear(Color.White);
                        Color bCol = txt.Focused ? Color.FromArgb(41, 128, 185) : Color.FromArgb(204, 204, 204); 
                        int bWidth = txt.Focused ? 2 : 1;
                        using (GraphicsPath p = new GraphicsPath()) { 
                            int r = 8; 
                            // Inset by 1 with width and height reduced by 4, so a 2-pixel pen
                            // stays inside the panel; each corner arc uses an 8-pixel bounding
                            // square.
                            Rectangle re = new Rectangle(1, 1, pnl.Width - 4, pnl.Height - 4); 
                            p.AddArc(re.X, re.Y, r, r, 180, 90); 
                            p.AddArc(re.Right - r, re.Y, r, r, 270, 90); 
                            p.AddArc(re.Right - r, re.Bottom - r, r, r, 0, 90); 
                            p.AddArc(re.X, re.Bottom - r, r, r, 90, 90); 
                            p.CloseFigure(); 
                            using (Pen pen = new Pen(bCol, bWidth)) { 
                                e.Graphics.DrawPath(pen, p); 
                            } 
                        }
                    };
                    txt.GotFocus += (s, e) => pnl.Invalidate(); 
                    txt.LostFocus += (s, e) => pnl.Invalidate(); 
                    pnl.Click += (s, e) => txt.Focus();
                }
            }
        }

        /// <summary>
        /// Fixes the popup at 600×230 and shrinks its height when the form is under 290 pixels
        /// tall. On a 1024×768 form it lands at Left (1024−600)/2 = 212 and Top (768−230)/2 = 269.
        /// The rounded region is rebuilt to the new size, one pixel larger so the right and bottom
        /// edges are kept, and the previous Region is disposed after the new one is set.
        /// </summary>
        private void PosisiPopupTengah()
        {
            if (pnlPopupContainer != null && this.Width > 0 && this.Height > 0) {
                pnlPopupContainer.Size = new Size(600, 230);
                if (pnlPopupContainer.Height > this.Height - 60) pnlPopupContainer.Height = this.Height - 60;
                pnlPopupContainer.Left = (this.Width - pnlPopupContainer.Width) / 2; 
                pnlPopupContainer.Top = (this.Height - pnlPopupContainer.Height) / 2;
                IntPtr hRgn = CreateRoundRectRgn(0, 0, pnlPopupContainer.Width + 1, pnlPopupContainer.Height + 1, 15, 15);
                Region oldRegion = pnlPopupContainer.Region;
                pnlPopupContainer.Region = Region.FromHrgn(hRgn);
                DeleteObject(hRgn);
                oldRegion?.Dispose();
            }
        }

        /// <summary>
        /// ResetForm clears the box, sets editKemasanID to 0 and restores the button text. DoEvents
        /// and the 100 ms delay let the popup paint before focus moves into the name box. The grid
        /// and header stay disabled until BtnBatal_Click enables them again.
        /// </summary>
        private async void BtnTambahKemasan_Click(object sender, EventArgs e)
        {
            ResetForm(); 
            lblPopupTitle.Text = "Tambah Kemasan Baru"; 
            lblPopupTitle.ForeColor = Color.White;
            
            PosisiPopupTengah(); 
            pnlPopupContainer.Visible = true; 
            pnlPopupContainer.BringToFront(); 
            Application.DoEvents();
            
            await System.Threading.Tasks.Task.Delay(100); 
            this.ActiveControl = txtNamaKemasan; 
            txtNamaKemasan.Focus(); 
            txtNamaKemasan.Select();
            
            pnlGridContainer.Enabled = false; 
            tableLayoutPanelHeader.Enabled = false;
        }

        /// <summary>
        /// Expects editKemasanID to be set by the caller already; if no row has that ID, nothing
        /// opens and the grid stays enabled.
        /// </summary>
        private async void BukaPopupEdit(int kemasanID)
        {
            DataTable dt = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery($"SELECT * FROM Kemasan WHERE KemasanID = {kemasanID}");
            if (dt.Rows.Count > 0) {
                DataRow row = dt.Rows[0];
                txtNamaKemasan.Text = row["Nama_Kemasan"].ToString(); 
                
                lblPopupTitle.Text = "Edit Detail Kemasan";
                lblPopupTitle.ForeColor = Color.White; 
                btnSimpan.Text = $"🔄 UPDATE";
                
                PosisiPopupTengah(); 
                pnlPopupContainer.Visible = true; 
                pnlPopupContainer.BringToFront(); 
                Application.DoEvents();
                
                await System.Threading.Tasks.Task.Delay(100); 
                this.ActiveControl = txtNamaKemasan; 
                txtNamaKemasan.Focus(); 
                txtNamaKemasan.Select();
                
                pnlGridContainer.Enabled = false; 
                tableLayoutPanelHeader.Enabled = false;
            }
        }

        /// <summary>
        /// Also reached through PerformClick after a successful save, so closing the popup always
        /// re-enables the grid and header the same way.
        /// </summary>
        private void BtnBatal_Click(object sender, EventArgs e)
        {
            pnlPopupContainer.Visible = false; 
            pnlGridContainer.Enabled = true; 
            tableLayoutPanelHeader.Enabled = true; 
            KunciWarnaHeader();
        }

        private void ResetForm()
        {
            editKemasanID = 0; 
            txtNamaKemasan.Clear(); 
            btnSimpan.Text = "💾 SIMPAN";
        }

        /// <summary>
        /// Header clicks (row −1) are ignored. The ID is read from the hidden ID column before
        /// checking which button column was clicked.
        /// </summary>
        private void dgvData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            
            editKemasanID = int.Parse(dgvData.Rows[e.RowIndex].Cells["ID"].Value.ToString());

            // 🛠️ LOGIKA EDIT
            if (e.ColumnIndex == dgvData.Columns["EDIT"].Index)
            {
                BukaPopupEdit(editKemasanID);
                return;
            }
            
            // 🛠️ LOGIKA HAPUS - HARD DELETE
            if (e.ColumnIndex == dgvData.Columns["HAPUS"].Index)
            {
                // The row is deleted only after the user answers Yes. The list then reloads using
                // the current search text, and the placeholder is treated as empty there.
                // KunciWarnaHeader runs after either answer because the message box changes focus.
                string namaKemasan = dgvData.Rows[e.RowIndex].Cells["NAMA"].Value.ToString();
                DialogResult confirm = MessageBox.Show(
                    $"Yakin mau MENGHAPUS PERMANEN kemasan '{namaKemasan}'?\n\n" +
                    $"⚠️ Peringatan: Data yang dihapus tidak bisa dikembalikan!", 
                    "Konfirmasi Hard Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (confirm == DialogResult.Yes)
                {
                    // Hard Delete - Hapus permanen dari database
                    string query = $"DELETE FROM Kemasan WHERE KemasanID = {editKemasanID}";
                    GalsaNo.Helpers.DatabaseHelper.ExecuteNonQuery(query);
                    
                    GalsaNo.Helpers.DatabaseHelper.CatatLog("HAPUS", "MASTER KEMASAN", $"Menghapus permanen kemasan: {namaKemasan}");
                    new MaterialSnackBar("Data Kemasan Berhasil Dihapus Permanen!", "OK").Show(this);
                    TarikSemuaDataTabel(txtCari.Text); 
                    KunciWarnaHeader();
                }
                else { KunciWarnaHeader(); }
            }
        }

        private async void BtnSimpan_Click(object sender, EventArgs e)
        {
            // A save already in progress ignores further clicks until it finishes.
            if (progressBarSave.Visible) return;
            if (string.IsNullOrWhiteSpace(txtNamaKemasan.Text)) { 
                new MaterialSnackBar("Nama Kemasan Wajib Diisi!", "OK").Show(this); 
                txtNamaKemasan.Focus(); 
                return; 
            }
            
            // The name is trimmed before the duplicate check and the write, so surrounding spaces
            // are neither stored nor compared.
            string namaKemasan = txtNamaKemasan.Text.Trim();

            // 🛡️ CEK DUPLIKAT NAMA KEMASAN
            string queryDuplikat = "SELECT KemasanID FROM Kemasan WHERE Nama_Kemasan ILIKE @nama AND KemasanID != @id";
            var parametersCek = new Npgsql.NpgsqlParameter[] {
                new Npgsql.NpgsqlParameter("@nama", namaKemasan),
                new Npgsql.NpgsqlParameter("@id", editKemasanID)
            };
            DataTable dtCek = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery(queryDuplikat, parametersCek);
            
            if (dtCek.Rows.Count > 0) {
                MessageBox.Show("Kemasan ini sudah ada di database!", "Duplikat Terdeteksi", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtNamaKemasan.Focus();
                txtNamaKemasan.SelectAll();
                KunciWarnaHeader(); 
                return;
            }

            // Showing the bar also sets the guard checked at the top. The 100 ms delay lets it
            // paint before the synchronous database calls hold the UI thread.
            progressBarSave.Visible = true; 
            await System.Threading.Tasks.Task.Delay(100);

            try 
            {
                // One parameter set serves both branches; the INSERT uses only @nama.
                var parameters = new Npgsql.NpgsqlParameter[] {
                    new Npgsql.NpgsqlParameter("@nama", namaKemasan),
                    new Npgsql.NpgsqlParameter("@id", editKemasanID)
                };

                string actionType = "";
                string details = "";

                if (editKemasanID == 0) {
                    string q = "INSERT INTO Kemasan (Nama_Kemasan) VALUES (@nama)"; 
                    GalsaNo.Helpers.DatabaseHelper.ExecuteNonQuery(q, parameters);
                    
                    actionType = "TAMBAH";
                    details = $"Menambah master kemasan baru: {namaKemasan}";
                } else {
                    // The old name is read before the UPDATE to build the change text. When the
                    // name is unchanged, diff stays empty and the log only says the row was
                    // edited.
                    var lama = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery($"SELECT * FROM Kemasan WHERE KemasanID = {editKemasanID}");
                    string diff = "";
                    if (lama.Rows.Count > 0) {
                        var r = lama.Rows[0];
                        if (r["Nama_Kemasan"].ToString() != namaKemasan) diff += $"Nama ({r["Nama_Kemasan"]} ➔ {namaKemasan})";
                    }
                    
                    string q = "UPDATE Kemasan SET Nama_Kemasan = @nama WHERE KemasanID = @id"; 
                    GalsaNo.Helpers.DatabaseHelper.ExecuteNonQuery(q, parameters);
                    
                    actionType = "EDIT";
                    details = $"Mengedit kemasan.";
                    if (!string.IsNullOrEmpty(diff)) details += $" Perubahan: {diff}";
                }

                GalsaNo.Helpers.DatabaseHelper.CatatLog(actionType, "MASTER KEMASAN", details);
                new MaterialSnackBar("Data Kemasan Berhasil Disimpan!", "OK").Show(this);
                // Closing through btnBatal also re-enables the grid and header before the list
                // reloads from page 1.
                btnBatal.PerformClick(); 
                TarikSemuaDataTabel(txtCari.Text);
            } 
            catch (Exception ex) { 
                // An exception raised before btnBatal.PerformClick leaves the popup open with the
                // typed name, so the save can be retried.
                MessageBox.Show("Gagal Simpan: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); 
            }
            finally { 
                // Hiding the bar releases the guard whether the save succeeded or failed.
                progressBarSave.Visible = false; 
                KunciWarnaHeader(); 
            }
        }

        /// <summary>
        /// Columns are added in the order NAMA, ID, EDIT, HAPUS, which matches the two values
        /// TampilkanHalaman passes to Rows.Add. The 45-pixel header and 42-pixel rows are the
        /// heights HitungUkuranPaginasi divides by. Each paint handler is removed before it is
        /// added, so calling this again does not subscribe twice.
        /// </summary>
        private void SetupGridAesthetic()
        {
            dgvData.Columns.Clear(); 
            dgvData.AutoGenerateColumns = false; 
            dgvData.AllowUserToAddRows = false; 
            dgvData.ReadOnly = true;
            
            dgvData.Columns.Add("NAMA", "Nama Kemasan"); 
            dgvData.Columns["NAMA"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill; 
            dgvData.Columns["NAMA"].MinimumWidth = 200;
            
            dgvData.Columns.Add("ID", "KemasanID"); 
            dgvData.Columns["ID"].Visible = false;
            
            DataGridViewButtonColumn t1 = new DataGridViewButtonColumn
            { 
                Name = "EDIT", 
                HeaderText = "Edit", 
                Width = 65 
            };
            dgvData.Columns.Add(t1);
            
            DataGridViewButtonColumn t2 = new DataGridViewButtonColumn 
            { 
                Name = "HAPUS", 
                HeaderText = "Hapus", 
                Width = 65 
            };
            dgvData.Columns.Add(t2);
            
            dgvData.SelectionMode = DataGridViewSelectionMode.FullRowSelect; 
            dgvData.BorderStyle = BorderStyle.None; 
            dgvData.BackgroundColor = Color.White;
            
            dgvData.EnableHeadersVisualStyles = false; 
            dgvData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing; 
            dgvData.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False; 
            dgvData.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None; 
            dgvData.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56); 
            dgvData.ColumnHeadersDefaultCellStyle.ForeColor = Color.White; 
            dgvData.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 11F, FontStyle.Bold); 
            dgvData.ColumnHeadersHeight = 45;
            
            dgvData.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            dgvData.DefaultCellStyle.SelectionBackColor = Color.FromArgb(230, 240, 250); 
            dgvData.DefaultCellStyle.SelectionForeColor = Color.Black; 
            dgvData.DefaultCellStyle.Font = new Font("Segoe UI", 10F); 
            dgvData.RowTemplate.Height = 42; 
            dgvData.RowHeadersVisible = false; 
            dgvData.GridColor = Color.FromArgb(220, 225, 230);
            
            dgvData.CellPainting -= DgvData_CellPainting; 
            dgvData.CellPainting += DgvData_CellPainting;
            
            dgvData.RowPrePaint -= DgvData_RowPrePaint; 
            dgvData.RowPrePaint += DgvData_RowPrePaint;
        }

        private void DgvData_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e) 
        { 
            // Removes the dotted focus rectangle from every row.
            e.PaintParts = e.PaintParts & ~DataGridViewPaintParts.Focus; 
        }

        private void DgvData_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Header cells are painted normally, then a translucent white divider is drawn at the
            // right edge, 10 pixels in from top and bottom. A 45-pixel header gives a line from
            // y+10 to y+35. The last column, HAPUS, gets no divider.
            if (e.RowIndex == -1 && e.ColumnIndex >= 0) 
            {
                e.PaintBackground(e.CellBounds, true); 
                e.PaintContent(e.CellBounds); 
                
                if (e.ColumnIndex < dgvData.Columns.Count - 1) 
                { 
                    using (Pen lPen = new Pen(Color.FromArgb(150, 255, 255, 255), 1)) 
                    { 
                        int x = e.CellBounds.Right - 1; 
                        int yT = e.CellBounds.Top + 10; 
                        int yB = e.CellBounds.Bottom - 10; 
                        e.Graphics.DrawLine(lPen, x, yT, x, yB); 
                    } 
                } 
                e.Handled = true; 
                return;
            }
            
            if (e.RowIndex < 0) return;
            
            // Name cells use the standard parts except Focus, matching the row-level suppression.
            if (e.ColumnIndex == dgvData.Columns["NAMA"].Index) 
            { 
                e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | 
                    DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ContentForeground | 
                    DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.SelectionBackground); 
                e.Handled = true; 
                return; 
            }
            
            // Button cells skip the stock button look. A rounded rectangle is inset 10 pixels left
            // and right and 9 pixels top and bottom, so a 65×42 cell gets a 45×24 button: blue for
            // edit, red for delete, with a centred emoji.
            if (e.ColumnIndex == dgvData.Columns["EDIT"].Index || e.ColumnIndex == dgvData.Columns["HAPUS"].Index) 
            { 
                e.PaintBackground(e.CellBounds, true); 
                Rectangle btnR = new Rectangle(e.CellBounds.X + 10, e.CellBounds.Y + 9, 
                    e.CellBounds.Width - 20, e.CellBounds.Height - 18); 
                Color bg = e.ColumnIndex == dgvData.Columns["EDIT"].Index ? 
                    Color.FromArgb(33, 150, 243) : Color.FromArgb(220, 53, 69);
                string icon = e.ColumnIndex == dgvData.Columns["EDIT"].Index ? "✏️" : "🗑️";
                
                using (GraphicsPath p = new GraphicsPath()) 
                { 
                    int r = 6; 
                    p.AddArc(btnR.X, btnR.Y, r, r, 180, 90); 
                    p.AddArc(btnR.Right - r, btnR.Y, r, r, 270, 90); 
                    p.AddArc(btnR.Right - r, btnR.Bottom - r, r, r, 0, 90); 
                    p.AddArc(btnR.X, btnR.Bottom - r, r, r, 90, 90); 
                    p.CloseFigure(); 
                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias; 
                    using (SolidBrush b = new SolidBrush(bg)) 
                    { 
                        e.Graphics.FillPath(b, p); 
                    } 
                } 
                TextRenderer.DrawText(e.Graphics, icon, new Font("Segoe UI Emoji", 9.5F), btnR, Color.White, 
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter); 
                // The border is painted last so the horizontal grid line stays above the filled
                // button.
                e.Paint(e.CellBounds, DataGridViewPaintParts.Border); 
                e.Handled = true;
            }
        }

        /// <summary>
        /// The components container owns the ToolTip; searchTimer is disposed by the Disposed
        /// handler set in the constructor.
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
        /// Docking follows the order of Controls.Add: the header, added after the spacer, docks
        /// above it, and the Fill grid card takes the remaining space. The popup's header, body and
        /// footer are undocked and fixed at y 0–60, 60–160 and 160–230, which fits the 230-pixel
        /// height PosisiPopupTengah sets.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTipHint = new ToolTip(this.components);
            this.pnlMainBackground = new Panel();
            this.pnlGridContainer = new MaterialCard();
            this.dgvData = new DataGridView();
            this.pnlGridFooter = new Panel();
            this.lblPaginationInfo = new Label();
            this.pnlPagingControls = new Panel();
            this.btnNext = new Button();
            this.btnPrev = new Button();
            this.lblDari = new Label();
            this.txtHalaman = new TextBox();
            this.lblHalaman = new Label();
            this.pnlHeaderSpacer = new Panel();
            this.tableLayoutPanelHeader = new TableLayoutPanel();
            this.lblTitle = new Label();
            this.pnlSearchWrapper = new Panel();
            this.btnTambahKemasan = new MaterialButton();
            this.pnlPopupContainer = new Panel();
            this.pnlPopupBody = new Panel();
            this.pnlPopupFooter = new Panel();
            this.btnBatal = new MaterialButton();
            this.btnSimpan = new MaterialButton();
            this.progressBarSave = new MaterialProgressBar();
            this.pnlPopupHeader = new Panel();
            this.lblPopupTitle = new Label();
            this.pnlMainBackground.SuspendLayout();
            this.pnlGridContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.pnlGridFooter.SuspendLayout();
            this.pnlPagingControls.SuspendLayout();
            this.tableLayoutPanelHeader.SuspendLayout();
            this.pnlPopupContainer.SuspendLayout();
            this.pnlPopupFooter.SuspendLayout();
            this.pnlPopupHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMainBackground
            // 
            this.pnlMainBackground.BackColor = Color.FromArgb(243, 244, 246);
            this.pnlMainBackground.Controls.Add(this.pnlGridContainer);
            this.pnlMainBackground.Controls.Add(this.pnlHeaderSpacer);
            this.pnlMainBackground.Controls.Add(this.tableLayoutPanelHeader);
            this.pnlMainBackground.Controls.Add(this.pnlPopupContainer);
            this.pnlMainBackground.Dock = DockStyle.Fill;
            this.pnlMainBackground.Location = new Point(0, 0);
            this.pnlMainBackground.Name = "pnlMainBackground";
            this.pnlMainBackground.Padding = new Padding(20);
            this.pnlMainBackground.Size = new Size(1024, 768);
            this.pnlMainBackground.TabIndex = 0;
            // 
            // pnlGridContainer
            // 
            this.pnlGridContainer.BackColor = Color.FromArgb(255, 255, 255);
            this.pnlGridContainer.Controls.Add(this.dgvData);
            this.pnlGridContainer.Controls.Add(this.pnlGridFooter);
            this.pnlGridContainer.Depth = 0;
            this.pnlGridContainer.Dock = DockStyle.Fill;
            this.pnlGridContainer.ForeColor = Color.FromArgb(222, 0, 0, 0);
            this.pnlGridContainer.Location = new Point(20, 105);
            this.pnlGridContainer.Margin = new Padding(14);
            this.pnlGridContainer.MouseState = MaterialSkin.MouseState.HOVER;
            this.pnlGridContainer.Name = "pnlGridContainer";
            this.pnlGridContainer.Padding = new Padding(12);
            this.pnlGridContainer.Size = new Size(984, 643);
            this.pnlGridContainer.TabIndex = 1;
            // 
            // dgvData
            // 
            this.dgvData.BackgroundColor = Color.White;
            this.dgvData.BorderStyle = BorderStyle.None;
            this.dgvData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Dock = DockStyle.Fill;
            this.dgvData.Location = new Point(12, 12);
            this.dgvData.Name = "dgvData";
            this.dgvData.RowHeadersWidth = 51;
            this.dgvData.Size = new Size(960, 569);
            this.dgvData.TabIndex = 0;
            // 
            // pnlGridFooter
            // 
            this.pnlGridFooter.Controls.Add(this.lblPaginationInfo);
            this.pnlGridFooter.Controls.Add(this.pnlPagingControls);
            this.pnlGridFooter.Dock = DockStyle.Bottom;
            this.pnlGridFooter.Location = new Point(12, 581);
            this.pnlGridFooter.Name = "pnlGridFooter";
            this.pnlGridFooter.Size = new Size(960, 50);
            this.pnlGridFooter.TabIndex = 1;
            // 
            // lblPaginationInfo
            // 
            this.lblPaginationInfo.Dock = DockStyle.Right;
            this.lblPaginationInfo.Font = new Font("Segoe UI", 10F);
            this.lblPaginationInfo.ForeColor = Color.Gray;
            this.lblPaginationInfo.Location = new Point(560, 0);
            this.lblPaginationInfo.Name = "lblPaginationInfo";
            this.lblPaginationInfo.Padding = new Padding(0, 0, 20, 0);
            this.lblPaginationInfo.Size = new Size(400, 50);
            this.lblPaginationInfo.TabIndex = 1;
            this.lblPaginationInfo.Text = "Menampilkan 1-25 dari 250 kemasan";
            this.lblPaginationInfo.TextAlign = ContentAlignment.MiddleRight;
            // 
            // pnlPagingControls
            // 
            this.pnlPagingControls.Controls.Add(this.btnNext);
            this.pnlPagingControls.Controls.Add(this.btnPrev);
            this.pnlPagingControls.Controls.Add(this.lblDari);
            this.pnlPagingControls.Controls.Add(this.txtHalaman);
            this.pnlPagingControls.Controls.Add(this.lblHalaman);
            this.pnlPagingControls.Dock = DockStyle.Left;
            this.pnlPagingControls.Location = new Point(0, 0);
            this.pnlPagingControls.Name = "pnlPagingControls";
            this.pnlPagingControls.Size = new Size(350, 50);
            this.pnlPagingControls.TabIndex = 0;
            // 
            // btnNext
            // 
            this.btnNext.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            this.btnNext.Location = new Point(236, 10);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(35, 30);
            this.btnNext.TabIndex = 4;
            this.btnNext.Text = ">";
            this.btnNext.UseVisualStyleBackColor = true;
            // 
            // btnPrev
            // 
            this.btnPrev.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            this.btnPrev.Location = new Point(195, 10);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new Size(35, 30);
            this.btnPrev.TabIndex = 3;
            this.btnPrev.Text = "<";
            this.btnPrev.UseVisualStyleBackColor = true;
            // 
            // lblDari
            // 
            this.lblDari.AutoSize = true;
            this.lblDari.Font = new Font("Segoe UI", 10F);
            this.lblDari.Location = new Point(125, 14);
            this.lblDari.Name = "lblDari";
            this.lblDari.Size = new Size(62, 23);
            this.lblDari.TabIndex = 2;
            this.lblDari.Text = "dari 10";
            // 
            // txtHalaman
            // 
            this.txtHalaman.Font = new Font("Segoe UI", 10F);
            this.txtHalaman.Location = new Point(82, 11);
            this.txtHalaman.Name = "txtHalaman";
            this.txtHalaman.Size = new Size(40, 30);
            this.txtHalaman.TabIndex = 1;
            this.txtHalaman.Text = "1";
            this.txtHalaman.TextAlign = HorizontalAlignment.Center;
            // 
            // lblHalaman
            // 
            this.lblHalaman.AutoSize = true;
            this.lblHalaman.Font = new Font("Segoe UI", 10F);
            this.lblHalaman.Location = new Point(3, 14);
            this.lblHalaman.Name = "lblHalaman";
            this.lblHalaman.Size = new Size(78, 23);
            this.lblHalaman.TabIndex = 0;
            this.lblHalaman.Text = "Halaman";
            // 
            // pnlHeaderSpacer
            // 
            this.pnlHeaderSpacer.BackColor = Color.Transparent;
            this.pnlHeaderSpacer.Dock = DockStyle.Top;
            this.pnlHeaderSpacer.Location = new Point(20, 90);
            this.pnlHeaderSpacer.Name = "pnlHeaderSpacer";
            this.pnlHeaderSpacer.Size = new Size(984, 15);
            this.pnlHeaderSpacer.TabIndex = 3;
            // 
            // tableLayoutPanelHeader
            // 
            this.tableLayoutPanelHeader.ColumnCount = 3;
            this.tableLayoutPanelHeader.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.tableLayoutPanelHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelHeader.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            this.tableLayoutPanelHeader.Controls.Add(this.lblTitle, 0, 0);
            this.tableLayoutPanelHeader.Controls.Add(this.pnlSearchWrapper, 1, 0);
            this.tableLayoutPanelHeader.Controls.Add(this.btnTambahKemasan, 2, 0);
            this.tableLayoutPanelHeader.Dock = DockStyle.Top;
            this.tableLayoutPanelHeader.Location = new Point(20, 20);
            this.tableLayoutPanelHeader.Name = "tableLayoutPanelHeader";
            this.tableLayoutPanelHeader.RowCount = 1;
            this.tableLayoutPanelHeader.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelHeader.Size = new Size(984, 70);
            this.tableLayoutPanelHeader.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Dock = DockStyle.Fill;
            this.lblTitle.Font = new Font("Roboto", 18F, FontStyle.Bold);
            this.lblTitle.ForeColor = Color.FromArgb(31, 41, 55);
            this.lblTitle.Location = new Point(3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new Padding(0, 0, 15, 0);
            this.lblTitle.Size = new Size(262, 70);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "         Data Kemasan";
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pnlSearchWrapper
            // 
            this.pnlSearchWrapper.Dock = DockStyle.Fill;
            this.pnlSearchWrapper.Location = new Point(271, 3);
            this.pnlSearchWrapper.Name = "pnlSearchWrapper";
            this.pnlSearchWrapper.Padding = new Padding(10, 15, 20, 10);
            this.pnlSearchWrapper.Size = new Size(496, 64);
            this.pnlSearchWrapper.TabIndex = 1;
            // 
            // btnTambahKemasan
            // 
            this.btnTambahKemasan.Anchor = AnchorStyles.Right;
            this.btnTambahKemasan.AutoSize = true;
            this.btnTambahKemasan.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnTambahKemasan.Density = MaterialButton.MaterialButtonDensity.Default;
            this.btnTambahKemasan.Depth = 0;
            this.btnTambahKemasan.HighEmphasis = true;
            this.btnTambahKemasan.Icon = null;
            this.btnTambahKemasan.Location = new Point(784, 17);
            this.btnTambahKemasan.Margin = new Padding(10, 0, 0, 0);
            this.btnTambahKemasan.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnTambahKemasan.Name = "btnTambahKemasan";
            this.btnTambahKemasan.NoAccentTextColor = Color.Empty;
            this.btnTambahKemasan.Size = new Size(200, 36);
            this.btnTambahKemasan.TabIndex = 2;
            this.btnTambahKemasan.Text = "➕ TAMBAH KEMASAN";
            this.btnTambahKemasan.Type = MaterialButton.MaterialButtonType.Contained;
            this.btnTambahKemasan.UseAccentColor = false;
            // 
            // pnlPopupContainer
            // 
            this.pnlPopupContainer.BackColor = Color.White;
            this.pnlPopupContainer.BorderStyle = BorderStyle.None;
            this.pnlPopupContainer.Controls.Add(this.pnlPopupHeader);
            this.pnlPopupContainer.Controls.Add(this.pnlPopupFooter);
            this.pnlPopupContainer.Controls.Add(this.pnlPopupBody);
            this.pnlPopupContainer.Location = new Point(212, 209);
            this.pnlPopupContainer.Name = "pnlPopupContainer";
            this.pnlPopupContainer.Size = new Size(600, 230);
            this.pnlPopupContainer.TabIndex = 2;
            this.pnlPopupContainer.Visible = false;
            // 
            // pnlPopupBody
            // 
            this.pnlPopupBody.AutoScroll = true;
            this.pnlPopupBody.Dock = DockStyle.None;
            this.pnlPopupBody.Location = new Point(0, 60);
            this.pnlPopupBody.Name = "pnlPopupBody";
            this.pnlPopupBody.Padding = new Padding(30, 20, 30, 20);
            this.pnlPopupBody.Size = new Size(600, 100);
            this.pnlPopupBody.TabIndex = 1;
            // 
            // pnlPopupFooter
            // 
            this.pnlPopupFooter.BackColor = Color.FromArgb(248, 249, 250);
            this.pnlPopupFooter.Controls.Add(this.btnBatal);
            this.pnlPopupFooter.Controls.Add(this.btnSimpan);
            this.pnlPopupFooter.Controls.Add(this.progressBarSave);
            this.pnlPopupFooter.Dock = DockStyle.None;
            this.pnlPopupFooter.Location = new Point(0, 160);
            this.pnlPopupFooter.Name = "pnlPopupFooter";
            this.pnlPopupFooter.Size = new Size(600, 70);
            this.pnlPopupFooter.TabIndex = 2;
            // 
            // btnBatal
            // 
            this.btnBatal.AutoSize = true;
            this.btnBatal.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnBatal.Density = MaterialButton.MaterialButtonDensity.Default;
            this.btnBatal.Depth = 0;
            this.btnBatal.HighEmphasis = true;
            this.btnBatal.Icon = null;
            this.btnBatal.Location = new Point(367, 15);
            this.btnBatal.Margin = new Padding(4, 6, 4, 6);
            this.btnBatal.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnBatal.Name = "btnBatal";
            this.btnBatal.NoAccentTextColor = Color.Empty;
            this.btnBatal.Size = new Size(73, 36);
            this.btnBatal.TabIndex = 1;
            this.btnBatal.Text = "BATAL";
            this.btnBatal.Type = MaterialButton.MaterialButtonType.Outlined;
            this.btnBatal.UseAccentColor = false;
            // 
            // btnSimpan
            // 
            this.btnSimpan.AutoSize = true;
            this.btnSimpan.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnSimpan.Density = MaterialButton.MaterialButtonDensity.Default;
            this.btnSimpan.Depth = 0;
            this.btnSimpan.HighEmphasis = true;
            this.btnSimpan.Icon = null;
            this.btnSimpan.Location = new Point(448, 15);
            this.btnSimpan.Margin = new Padding(4, 6, 4, 6);
            this.btnSimpan.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnSimpan.Name = "btnSimpan";
            this.btnSimpan.NoAccentTextColor = Color.Empty;
            this.btnSimpan.Size = new Size(120, 36);
            this.btnSimpan.TabIndex = 2;
            this.btnSimpan.Text = "💾 SIMPAN";
            this.btnSimpan.Type = MaterialButton.MaterialButtonType.Contained;
            this.btnSimpan.UseAccentColor = false;
            // 
            // progressBarSave
            // 
            this.progressBarSave.Depth = 0;
            this.progressBarSave.Dock = DockStyle.Top;
            this.progressBarSave.Location = new Point(0, 0);
            this.progressBarSave.MouseState = MaterialSkin.MouseState.HOVER;
            this.progressBarSave.Name = "progressBarSave";
            this.progressBarSave.Size = new Size(600, 5);
            this.progressBarSave.TabIndex = 3;
            this.progressBarSave.Visible = false;
            // 
            // pnlPopupHeader
            // 
            this.pnlPopupHeader.BackColor = Color.FromArgb(44, 51, 56);
            this.pnlPopupHeader.Controls.Add(this.lblPopupTitle);
            this.pnlPopupHeader.Dock = DockStyle.None;
            this.pnlPopupHeader.Location = new Point(0, 0);
            this.pnlPopupHeader.Name = "pnlPopupHeader";
            this.pnlPopupHeader.Size = new Size(600, 60);
            this.pnlPopupHeader.TabIndex = 0;
            // 
            // lblPopupTitle
            // 
            this.lblPopupTitle.BackColor = Color.Transparent;
            this.lblPopupTitle.Dock = DockStyle.Fill;
            this.lblPopupTitle.Font = new Font("Segoe UI", 16F, FontStyle.Bold);
            this.lblPopupTitle.ForeColor = Color.White;
            this.lblPopupTitle.Location = new Point(0, 0);
            this.lblPopupTitle.Name = "lblPopupTitle";
            this.lblPopupTitle.Size = new Size(600, 60);
            this.lblPopupTitle.TabIndex = 0;
            this.lblPopupTitle.Text = "Tambah Kemasan Baru";
            this.lblPopupTitle.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Frm_MasterKemasan_Baru
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.FromArgb(243, 244, 246);
            this.ClientSize = new Size(1024, 768);
            this.Controls.Add(this.pnlMainBackground);
            this.Name = "Frm_MasterKemasan_Baru";
            this.Padding = new Padding(0);
            this.Text = "Master Data Kemasan";
            this.pnlMainBackground.ResumeLayout(false);
            this.pnlGridContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.pnlGridFooter.ResumeLayout(false);
            this.pnlPagingControls.ResumeLayout(false);
            this.pnlPagingControls.PerformLayout();
            this.tableLayoutPanelHeader.ResumeLayout(false);
            this.tableLayoutPanelHeader.PerformLayout();
            this.pnlPopupContainer.ResumeLayout(false);
            this.pnlPopupFooter.ResumeLayout(false);
            this.pnlPopupFooter.PerformLayout();
            this.pnlPopupHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
