/*
 * Builds an A4 sheet of barcode labels from active items in the database and prints it. The user
 * searches the master grid, double-clicks items into the print grid and edits each quantity there.
 * Every change to the print grid restarts a short timer. When the timer fires, the grid is
 * expanded into one PrintItem per physical label in daftarCetak, and the first page is redrawn as
 * a preview bitmap. Printing reuses the same drawing routine page by page. It carries the next
 * label index in itemTerprintGlobal, which must be reset before each job.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using MaterialSkin.Controls;
using GalsaNo.Helpers;
using ZXing;
using ZXing.Common;

namespace GalsaNo
{
    public partial class Frm_CetakBarcodeMassal : MaterialForm
    {
        /// <summary>
        /// One entry per physical label, so a row with quantity 3 appears three times; rebuilt only
        /// by RenderDaftarCetak and read by both the preview and printing.
        /// </summary>
        private List<PrintItem> daftarCetak = new List<PrintItem>();
        private PrintDocument pdoc = new PrintDocument();

        /// <summary>
        /// Debounce timer: edits that arrive within 200 ms of each other lead to a single rebuild
        /// and redraw.
        /// </summary>
        private Timer previewTimer = new Timer { Interval = 200 };
        /// <summary>
        /// Index into daftarCetak of the next label to print, carried from one PrintPage call to
        /// the next.
        /// </summary>
        private int itemTerprintGlobal = 0;

        public Frm_CetakBarcodeMassal()
        {
            InitializeComponent();

            // 🔥 Proteksi Super Keras Font Judul
            System.Drawing.Font fontJudulBesar = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold);
            // Whenever anything changes the title font away from 18 pt bold, it is put back;
            // reassigning a font that already matches does not re-enter this branch, so there is
            // no loop.
            lblTitle.FontChanged += (s, e) => {
                if (lblTitle.Font.Size != 18F || lblTitle.Font.Style != System.Drawing.FontStyle.Bold)
                {
                    lblTitle.Font = fontJudulBesar;
                }
            };
            lblTitle.Font = fontJudulBesar;

            this.FormStyle = MaterialForm.FormStyles.StatusAndActionBar_None;
            this.Padding = new Padding(0);

            // The fixed colors, title and icon are reapplied on show, activate, deactivate and
            // resize; each call reloads the icon file.
            this.VisibleChanged += (s, e) => { if (this.Visible) KunciWarnaHeader(); };
            this.Activated += (s, e) => KunciWarnaHeader();
            this.Deactivate += (s, e) => KunciWarnaHeader();
            this.SizeChanged += (s, e) => KunciWarnaHeader();

            // StandardPrintController prints without the progress dialog that the default
            // controller shows.
            pdoc.PrintController = new StandardPrintController();
            // PaperSize is in hundredths of an inch (8.27 x 11.69 in), the same numbers as the
            // preview bitmap, so preview pixels and page units line up one to one.
            pdoc.DefaultPageSettings.PaperSize = new PaperSize("A4", 827, 1169);
            pdoc.PrintPage += PrintDocument_PrintPage;

            this.Load += Frm_CetakBarcodeMassal_Load;
            // The placeholder is set before the TextChanged handler is attached, so it triggers no
            // query here.
            txtCari.Text = "🔍 Cari Kode / Nama Barang...";
            txtCari.ForeColor = Color.Gray;

            txtCari.GotFocus += (s, e) => { if (txtCari.Text == "🔍 Cari Kode / Nama Barang...") { txtCari.Text = ""; txtCari.ForeColor = Color.FromArgb(31, 41, 55); } };
            txtCari.LostFocus += (s, e) => { if (string.IsNullOrWhiteSpace(txtCari.Text)) { txtCari.Text = "🔍 Cari Kode / Nama Barang..."; txtCari.ForeColor = Color.Gray; } };
            // Typing queries on every keystroke. Clearing the placeholder on focus fires this with
            // "", which reloads the full list.
            txtCari.TextChanged += (s, e) => { if (txtCari.Text != "🔍 Cari Kode / Nama Barang...") LoadMasterData(txtCari.Text); };

            dgvMaster.CellDoubleClick += DgvMaster_CellDoubleClick;
            btnCetak.Click += BtnCetak_Click;
            // The preview is triggered explicitly so the sheet goes blank after emptying the list.
            btnKosongkan.Click += (s, e) => { dgvCetak.Rows.Clear(); TriggerLivePreview(); };

            dgvCetak.CellValueChanged += (s, e) => TriggerLivePreview();
            dgvCetak.RowsAdded += (s, e) => TriggerLivePreview();
            dgvCetak.RowsRemoved += (s, e) => TriggerLivePreview();

            // The timer stops first so it fires once per burst, and the label list is rebuilt
            // before drawing because the drawing reads daftarCetak.
            previewTimer.Tick += (s, e) =>
            {
                previewTimer.Stop();
                RenderDaftarCetak();
                GenerateKertasPreview();
            };
        }

        private void Frm_CetakBarcodeMassal_Load(object sender, EventArgs e)
        {
            // The grid columns are created here, so the QTY settings below and any row filling
            // must come after this call.
            SetupModernPanels();
            SetupGridAesthetic(dgvMaster);
            SetupGridAesthetic(dgvCetak);

            dgvCetak.Columns["QTY"].ReadOnly = false;
            dgvCetak.Columns["QTY"].DefaultCellStyle.BackColor = Color.FromArgb(255, 253, 230);

            LoadMasterData("");
            // daftarCetak is still empty at this point, so this draws a blank white page.
            GenerateKertasPreview();

            KunciWarnaHeader();
            dgvMaster.ClearSelection();
            dgvCetak.ClearSelection();
            this.ActiveControl = null;
        }

        public void KunciWarnaHeader()
        {
            this.BackColor = Color.FromArgb(243, 244, 246);
            pnlMainBackground.BackColor = Color.FromArgb(243, 244, 246);

            tableLayoutPanelHeader.BackColor = Color.FromArgb(243, 244, 246);
            pnlSearchWrapper.BackColor = Color.FromArgb(243, 244, 246);
            pnlHeaderSpacer.BackColor = Color.Transparent;

            pnlLeftCard.BackColor = Color.White;
            pnlRightCard.BackColor = Color.White;

            // 🔥 Agar Grid tidak menimbulkan garis antara panel abu dan card putih
            dgvMaster.BackgroundColor = Color.White;
            dgvCetak.BackgroundColor = Color.White;

            lblTitle.BackColor = Color.Transparent;
            // The leading spaces push the text right of the left-aligned 48x48 icon.
            lblTitle.Text = "         Cetak Barcode Massal";
            lblTitle.Font = new Font("Roboto", 18F, FontStyle.Bold);
            lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            lblTitle.ImageAlign = ContentAlignment.MiddleLeft;
            try
            {
                // The icon is copied into a new Bitmap inside the using block, which releases the
                // file. The previous image is disposed only after the new one is assigned. A
                // missing file or a load error leaves the old icon in place.
                string iconPath = Path.Combine(Path.Combine(Application.StartupPath, "Icons"), "icon_barcode.png");
                if (File.Exists(iconPath))
                    using (Image sumberIcon = Image.FromFile(iconPath))
                    {
                        Image iconLama = lblTitle.Image;
                        lblTitle.Image = new Bitmap(sumberIcon, new Size(48, 48));
                        if (iconLama != null) iconLama.Dispose();
                    }
            }
            catch { }

            // 🔥 Update Pembungkus Input Cari Header
            if (pnlWrapCariHeader != null) pnlWrapCariHeader.BackColor = Color.FromArgb(243, 244, 246);
            if (pnlBorderCariHeader != null) pnlBorderCariHeader.BackColor = Color.White;
            txtCari.BackColor = Color.White;

            // Jenis Tombol Aksi
            btnCetak.Type = MaterialButton.MaterialButtonType.Contained;
            btnKosongkan.Type = MaterialButton.MaterialButtonType.Outlined;
        }

        /// <summary>
        /// Only the search wrapper panel gets custom painting, and only if it contains a TextBox.
        /// </summary>
        private void SetupModernPanels()
        {
            Panel[] panels = new Panel[] { pnlBorderCariHeader };
            foreach (Panel pnl in panels)
            {
                System.Windows.Forms.TextBox txt = pnl.Controls.OfType<System.Windows.Forms.TextBox>().FirstOrDefault();
                if (txt != null)
                {
                    pnl.Paint += (s, e) => {
                        e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        e.Graphics.Clear(Color.White);
                        // Focused: a 2 px blue border; otherwise a 1 px gray border, with 8 px
                        // rounded corners.
                        Color clrBorder = txt.Focused ? Color.FromArgb(41, 128, 185) : Color.FromArgb(204, 204, 204);
                        int thickness = txt.Focused ? 2 : 1;
                        using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath()) {
                            int radius = 8;
                            // The rectangle is inset by 1 and shrunk by 4 so the thicker pen is
                            // not clipped at the panel edge.
                            Rectangle rect = new Rectangle(1, 1, pnl.Width - 4, pnl.Height - 4);
                            path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                            path.AddArc(rect.Right - radius, rect.Y, radius, radius, 270, 90);
                            path.AddArc(rect.Right - radius, rect.Bottom - radius, radius, radius, 0, 90);
                            path.AddArc(rect.X, rect.Bottom - radius, radius, radius, 90, 90);
                            path.CloseFigure();
                            using (Pen pen = new Pen(clrBorder, thickness)) { e.Graphics.DrawPath(pen, path); }
                        }
                    };
                    // Focus changes repaint the panel so the border color follows the focus state;
                    // clicking the panel focuses the TextBox.
                    txt.GotFocus += (s, e) => pnl.Invalidate();
                    txt.LostFocus += (s, e) => pnl.Invalidate();
                    pnl.Click += (s, e) => txt.Focus();
                }
            }
        }

        /// <summary>
        /// Rebuilds the shared column layout: KODE (hidden, holds the value that gets encoded),
        /// NAMA filling the spare width, and HARGA. The print grid also gets an editable QTY
        /// column.
        /// </summary>
        private void SetupGridAesthetic(DataGridView dgv)
        {
            // Existing columns are cleared, so this call defines the whole schema and callers must
            // not add columns before it.
            dgv.Columns.Clear();
            dgv.AutoGenerateColumns = false;
            dgv.AllowUserToAddRows = false;
            dgv.RowHeadersVisible = false;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            dgv.BorderStyle = BorderStyle.None;
            dgv.BackgroundColor = Color.White;

            dgv.EnableHeadersVisualStyles = false;
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;

            dgv.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56);
            dgv.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgv.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 10.5f, FontStyle.Bold);
            dgv.ColumnHeadersHeight = 40;
            dgv.ColumnHeadersDefaultCellStyle.Padding = new Padding(12, 0, 12, 0);

            dgv.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;

            dgv.DefaultCellStyle.SelectionBackColor = Color.FromArgb(227, 242, 253);
            dgv.DefaultCellStyle.SelectionForeColor = Color.Black;
            dgv.DefaultCellStyle.Font = new Font("Segoe UI", 9.5f);
            dgv.RowTemplate.Height = 35;
            dgv.AlternatingRowsDefaultCellStyle.BackColor = Color.FromArgb(248, 249, 250);
            dgv.RowsDefaultCellStyle.BackColor = Color.White;

            dgv.Columns.Add("KODE", "Kode");
            dgv.Columns.Add("NAMA", "Nama Barang");
            dgv.Columns.Add("HARGA", "Harga");
            dgv.Columns["KODE"].Visible = false;
            dgv.Columns["NAMA"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgv.Columns["NAMA"].MinimumWidth = 150;
            dgv.Columns["HARGA"].Width = 110;
            dgv.Columns["HARGA"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            if (dgv == dgvCetak)
            {
                DataGridViewTextBoxColumn colQty = new DataGridViewTextBoxColumn();
                colQty.Name = "QTY";
                colQty.HeaderText = "Jml";
                colQty.Width = 60;
                colQty.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgv.Columns.Add(colQty);
            }

            foreach (DataGridViewColumn col in dgv.Columns)
            {
                // Every column except QTY is read-only, so quantity is the only value the user can
                // edit.
                if (col.Name != "QTY") col.ReadOnly = true;
            }

            dgv.CellPainting += Dgv_CellPainting;
            // Unsubscribing first means repeated calls attach this handler only once.
            dgv.RowPrePaint -= Dgv_RowPrePaint;
            dgv.RowPrePaint += Dgv_RowPrePaint;
        }

        private void Dgv_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Removes the dotted focus rectangle from every row.
            e.PaintParts &= ~(DataGridViewPaintParts.Focus);
        }

        /// <summary>
        /// Custom painting for both grids. Headers get a faint separator line, HARGA cells are
        /// drawn as "Rp" on the left and the amount on the right, and all other cells use default
        /// painting without the focus part.
        /// </summary>
        private void Dgv_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            DataGridView dgv = sender as DataGridView;
            if (dgv == null) return;

            // --- RENDER HEADER KOLOM ---
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                e.PaintBackground(e.CellBounds, true);
                e.PaintContent(e.CellBounds);

                // Garis pemisah antar kolom header
                if (e.ColumnIndex < dgv.Columns.Count - 1)
                {
                    using (Pen pen = new Pen(Color.FromArgb(150, 255, 255, 255), 1))
                    {
                        int rx = e.CellBounds.Right - 1;
                        int ty = e.CellBounds.Top + 8;
                        int by = e.CellBounds.Bottom - 8;
                        e.Graphics.DrawLine(pen, rx, ty, rx, by);
                    }
                }
                e.Handled = true; return;
            }
            if (e.RowIndex < 0) return;

            // --- KUSTOM RENDER CELL HARGA (Contoh: RP 1.500) ---
            if (e.ColumnIndex == dgv.Columns["HARGA"].Index)
            {
                e.PaintBackground(e.CellBounds, true);
                // Both separators are stripped before parsing, e.g. "1.500" becomes "1500", giving
                // 1500. If parsing fails, Handled stays false and the grid paints the cell
                // normally.
                if (e.Value != null && double.TryParse(e.Value.ToString().Trim().Replace(",", "").Replace(".", ""), out double nominal))
                {
                    Color clrTeks = (e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected
                                    ? e.CellStyle.SelectionForeColor : Color.FromArgb(60, 60, 60);

                    // 8 px padding on each side keeps "Rp" and the amount off the cell edges.
                    Rectangle boundsPadded = new Rectangle(e.CellBounds.X + 8, e.CellBounds.Y, e.CellBounds.Width - 16, e.CellBounds.Height);
                    TextRenderer.DrawText(e.Graphics, "Rp", e.CellStyle.Font, boundsPadded, clrTeks, TextFormatFlags.VerticalCenter);
                    TextRenderer.DrawText(e.Graphics, nominal.ToString("N0"), e.CellStyle.Font, boundsPadded, clrTeks, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);

                    e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                    e.Handled = true; return;
                }
            }
            else
            {
                // Every part except Focus is painted, matching the focus removal in RowPrePaint.
                e.Paint(e.CellBounds, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.ErrorIcon | DataGridViewPaintParts.SelectionBackground);
                e.Handled = true;
            }
        }

        private void LoadMasterData(string keyword = "")
        {
            // The placeholder text counts as an empty search, so the full list is shown.
            if (keyword == "🔍 Cari Kode / Nama Barang...") keyword = "";
            dgvMaster.Rows.Clear();

            string query = "SELECT Kode_Barang, Barcode_SKU, Nama_Barang, Harga_Jual_Ecer FROM Items WHERE Is_Active=1";
            if (!string.IsNullOrEmpty(keyword))
            {
                // Single quotes are doubled so the keyword stays inside the SQL string literal.
                string keywordAman = keyword.Replace("'", "''");
                // ILIKE matches the code or the name without regard to case.
                query += " AND (Kode_Barang ILIKE '%" + keywordAman + "%' OR Nama_Barang ILIKE '%" + keywordAman + "%')";
            }

            // At most 100 rows, sorted by name.
            query += " ORDER BY Nama_Barang ASC LIMIT 100";

            DataTable dt = DatabaseHelper.ExecuteQuery(query, null);

            foreach (DataRow dr in dt.Rows)
            {
                // The barcode column falls back to Kode_Barang when Barcode_SKU is empty; this
                // value is what gets encoded and what deduplicates rows in the print grid.
                string barcode = string.IsNullOrEmpty(dr["Barcode_SKU"].ToString()) ? dr["Kode_Barang"].ToString() : dr["Barcode_SKU"].ToString();
                // The price is stored as formatted text, e.g. 1500 becomes "1,500" or "1.500"
                // depending on culture. It is parsed back later by stripping separators.
                dgvMaster.Rows.Add(barcode, dr["Nama_Barang"].ToString(), Convert.ToDouble(dr["Harga_Jual_Ecer"]).ToString("N0"));
            }
            dgvMaster.ClearSelection();
        }

        /// <summary>
        /// Adds the clicked item to the print grid, or raises its quantity by one if the same code
        /// is already listed.
        /// </summary>
        private void DgvMaster_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            string kode = dgvMaster.Rows[e.RowIndex].Cells["KODE"].Value.ToString();
            string nama = dgvMaster.Rows[e.RowIndex].Cells["NAMA"].Value.ToString();
            string harga = dgvMaster.Rows[e.RowIndex].Cells["HARGA"].Value.ToString();

            foreach (DataGridViewRow r in dgvCetak.Rows)
            {
                if (r.Cells["KODE"].Value != null && r.Cells["KODE"].Value.ToString() == kode)
                {
                    int qtyAwal = 1;
                    // If parsing fails, TryParse writes 0, so an unreadable quantity becomes 1
                    // rather than 2.
                    if (r.Cells["QTY"].Value != null) int.TryParse(r.Cells["QTY"].Value.ToString(), out qtyAwal);
                    // Setting the cell raises CellValueChanged, which schedules the preview.
                    r.Cells["QTY"].Value = qtyAwal + 1;
                    return;
                }
            }

            // A new row starts at quantity 1; RowsAdded schedules the preview.
            dgvCetak.Rows.Add(kode, nama, harga, 1);
            dgvCetak.ClearSelection();
        }

        private void TriggerLivePreview()
        {
            // Stopping before starting restarts the 200 ms countdown, e.g. three edits 100 ms
            // apart render once, 200 ms after the last edit.
            previewTimer.Stop();
            previewTimer.Start();
        }

        /// <summary>
        /// Expands each print-grid row into qty labels. A quantity that is missing, unparseable,
        /// zero or negative is treated as 1.
        /// </summary>
        private void RenderDaftarCetak()
        {
            daftarCetak.Clear();
            foreach (DataGridViewRow r in dgvCetak.Rows)
            {
                if (r.Cells["KODE"].Value != null)
                {
                    int qty = 1;
                    if (r.Cells["QTY"].Value != null) int.TryParse(r.Cells["QTY"].Value.ToString(), out qty);
                    if (qty < 1) qty = 1;

                    for (int i = 0; i < qty; i++)
                    {
                        string hargaStr = r.Cells["HARGA"].Value.ToString();
                        // The displayed price, such as "1,500", is stripped to 1500 and
                        // reformatted as "Rp 1,500"; unparseable text just gets the "Rp " prefix.
                        if (double.TryParse(hargaStr.Replace(",", "").Replace(".", ""), out double nominal))
                            hargaStr = "Rp " + nominal.ToString("N0");
                        else hargaStr = "Rp " + hargaStr;

                        daftarCetak.Add(new PrintItem
                        {
                            Kode = r.Cells["KODE"].Value.ToString(),
                            Nama = r.Cells["NAMA"].Value.ToString(),
                            Harga = hargaStr
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Draws only the first page (start index 0); the next index it returns is not used.
        /// </summary>
        private void GenerateKertasPreview()
        {
            Bitmap previewImage = new Bitmap(827, 1169);
            using (Graphics g = Graphics.FromImage(previewImage))
            {
                int dummy;
                DrawLabelsKeKanvas(g, 827, 1169, 0, out dummy);
            }

            // The previous preview bitmap is disposed before being replaced.
            if (picPreview.Image != null) picPreview.Image.Dispose();
            picPreview.Image = previewImage;
        }

        /// <summary>
        /// Draws up to 40 labels (4 columns x 10 rows) starting at startIndex. nextIndex returns
        /// the first label not drawn, which equals daftarCetak.Count once the list runs out.
        /// </summary>
        private void DrawLabelsKeKanvas(Graphics g, int lebarKertas, int tinggiKertas, int startIndex, out int nextIndex)
        {
            g.Clear(Color.White);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            int marginX = 15; int marginY = 25;
            int col = 4; int row = 10;
            // The division is integer before conversion to float. On A4: (827-30)/4 = 199 wide and
            // (1169-50)/10 = 111 high.
            float lblWidth = (lebarKertas - (marginX * 2)) / col;
            float lblHeight = (tinggiKertas - (marginY * 2)) / row;

            Font fNama = new Font("Arial", 8, FontStyle.Bold);
            Font fHarga = new Font("Arial", 8, FontStyle.Regular);
            Font fKode = new Font("Arial", 7, FontStyle.Regular);
            StringFormat sf = new StringFormat { Alignment = StringAlignment.Center };

            var writer = new BarcodeWriter();
            writer.Format = BarcodeFormat.CODE_128;
            // The barcode is 20 px narrower than the label (179 on A4) and 40 px tall, with no
            // quiet zone and no human-readable text.
            writer.Options = new EncodingOptions { Width = (int)(lblWidth - 20), Height = 40, Margin = 0, PureBarcode = true };

            nextIndex = startIndex;

            for (int r = 0; r < row; r++)
            {
                for (int c = 0; c < col; c++)
                {
                    if (nextIndex >= daftarCetak.Count) return;

                    PrintItem item = daftarCetak[nextIndex];

                    float posX = marginX + (c * lblWidth);
                    float posY = marginY + (r * lblHeight);

                    g.DrawRectangle(Pens.LightGray, posX, posY, lblWidth, lblHeight);
                    // Names are cut to 25 characters to fit one line.
                    string tNama = item.Nama.Length > 25 ? item.Nama.Substring(0, 25) : item.Nama;
                    // Vertical layout inside a 111 px label: name at +10, price at +25, barcode
                    // from +42 to +82, code text at +85.
                    g.DrawString(tNama, fNama, Brushes.Black, new RectangleF(posX, posY + 10, lblWidth, 15), sf);
                    g.DrawString(item.Harga, fHarga, Brushes.Black, new RectangleF(posX, posY + 25, lblWidth, 15), sf);

                    // If encoding fails, the barcode is skipped; the label still gets its name,
                    // price and code text.
                    try
                    {
                        var barcodeBitmap = writer.Write(item.Kode);
                        // Centers the barcode: on a 199 px label, a 179 px barcode starts 10 px
                        // in.
                        float imgPosX = posX + ((lblWidth - barcodeBitmap.Width) / 2);
                        g.DrawImage(barcodeBitmap, new PointF(imgPosX, posY + 42));
                    }
                    catch { }

                    g.DrawString(item.Kode, fKode, Brushes.Black, new RectangleF(posX, posY + 85, lblWidth, 12), sf);
                    nextIndex++;
                }
            }
        }

        private void BtnCetak_Click(object sender, EventArgs e)
        {
            // Nothing is printed when the last rendered list is empty.
            if (daftarCetak.Count == 0) return;
            PrintDialog pd = new PrintDialog { UseEXDialog = false, Document = pdoc };
            if (pd.ShowDialog() == DialogResult.OK)
            {
                // Reset before each job so printing starts from the first label and not where the
                // previous job stopped.
                itemTerprintGlobal = 0;
                pdoc.Print();
            }
        }

        /// <summary>
        /// Each page continues from itemTerprintGlobal. For example, 95 labels print 0–39, then
        /// 40–79, then 80–94, and then HasMorePages is false.
        /// </summary>
        private void PrintDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            DrawLabelsKeKanvas(e.Graphics, e.PageBounds.Width, e.PageBounds.Height, itemTerprintGlobal, out itemTerprintGlobal);
            e.HasMorePages = (itemTerprintGlobal < daftarCetak.Count);
        }

        /// <summary>
        /// One physical label; Harga already holds the "Rp" text that is drawn.
        /// </summary>
        public class PrintItem { public string Kode { get; set; } public string Nama { get; set; } public string Harga { get; set; } }
    }
}
