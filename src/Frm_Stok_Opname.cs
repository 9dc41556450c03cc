/*
 * Records stock counts. A history panel lists saved counts by date range and number. An entry
 * panel gathers items by code or barcode, from a picker dialog or from an Excel sheet, takes the
 * physical counts and shows each difference. Saving writes a header and its detail rows in one
 * Npgsql transaction; posting also sets item stock to the count, adds stock-card, ledger and
 * account-balance entries, then rebuilds monthly balance rows outside the transaction.
 * activeOpnameID decides insert or update, and the print index fields carry paging state between
 * PrintPage calls for the count slip and the blank counting worksheet.
 */
using MaterialSkin;
using MaterialSkin.Controls;
using Npgsql;
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading.Tasks;

namespace GalsaNo
{
    /// <summary>
    /// Form with two stacked full-size panels, history and entry, which the handlers show one at a
    /// time by toggling Visible. Queries go through DatabaseHelper, and the save runs its commands
    /// on one connection from DatabaseHelper.CreateConnection so they share a transaction.
    /// </summary>
    public class Frm_Stok_Opname : MaterialForm
    {
        // VARIABEL UNTUK CETAK DINAMIS DAN UKURAN SISTEM DESAIN KONSISTEN
        private string namaTokoDinamis = "MITARA APOTEK";
        /// <summary>
        /// Id of the opname loaded for editing; 0 means the entry panel holds a new one.
        /// ResetFormInput sets it to 0 and TarikDraft to the loaded id. SimpanOpname inserts a
        /// header when it is 0, and otherwise updates that header and replaces its detail rows.
        /// </summary>
        private long activeOpnameID = 0;
        /// <summary>
        /// Set by AturModeInput. While true, DgvOpname_CellPainting skips the input boxes and
        /// delete badges, and DgvOpname_CellClick ignores clicks, so rows cannot be removed.
        /// </summary>
        private bool isViewMode = false;
        /// <summary>
        /// Opname printed by PdOpname_PrintPage, which rereads the header and details by this id on
        /// every page; CetakBuktiOpname sets it before the preview opens.
        /// </summary>
        private long printOpnameID = 0;
        /// <summary>
        /// Next detail row for the count slip. It survives between PrintPage calls, so a page
        /// continues where the previous one stopped. BeginPrint resets it, so the preview and a
        /// later real print each start at row 0.
        /// </summary>
        private int printOpname_RowIndex = 0;
        /// <summary>
        /// Next worksheet row and page number for PdKertasKerja_PrintPage; CetakKertasKerja resets
        /// both, and BeginPrint resets them again for each print run.
        /// </summary>
        private int printKK_RowIndex = 0;
        private int printKK_PageNumber = 1;
        /// <summary>
        /// Items for the counting worksheet, queried once by CetakKertasKerja and read page by page
        /// by PdKertasKerja_PrintPage, so every page and a reprint from the preview use the same
        /// rows.
        /// </summary>
        private DataTable dtKertasKerja;
        /// <summary>
        /// Switches the entry panel between editable and read-only: the save and post buttons hide,
        /// the header fields and import controls disable, the grid turns read-only and the delete
        /// column hides. The flag it stores also changes how the grid paints and how it reacts to
        /// clicks.
        /// </summary>
        private void AturModeInput(bool readOnly) {
            this.isViewMode = readOnly;
            this.btnSimpanDraft.Visible = !readOnly;
            this.btnPosting.Visible = !readOnly;
            this.txtNoOpname.Enabled = !readOnly;
            this.dtpTanggal.Enabled = !readOnly;
            this.txtKeterangan.Enabled = !readOnly;
            this.txtCariObat.Enabled = !readOnly;
            this.btnCariObat.Enabled = !readOnly;
            this.btnImportExcel.Enabled = !readOnly;
            this.btnDownloadTemplate.Enabled = !readOnly;
            this.dgvOpname.ReadOnly = readOnly;
            
            // The HAPUS column only exists once SetupGridOpname has run, so this guard keeps the
            // call from failing before Frm_Load.
            if (this.dgvOpname.Columns.Contains("HAPUS"))
            {
                this.dgvOpname.Columns["HAPUS"].Visible = !readOnly;
            }
        }

        /// <summary>
        /// Builds the controls, then wires every handler; database work and grid column setup wait
        /// for Frm_Load.
        /// </summary>
        public Frm_Stok_Opname()
        {
            // Must run first, because every control referenced below is created in
            // InitializeComponent.
            InitializeComponent();

            this.FormStyle = FormStyles.StatusAndActionBar_None;
            this.Padding = new Padding(0);
            toolTipHint.SetToolTip(btnImportExcel, "Impor Data Stok Fisik dari Excel");
            toolTipHint.SetToolTip(btnDownloadTemplate, "Download Template Opname Excel");

            this.Load += Frm_Load;
            // Opens a new count: editing is re-enabled, ResetFormInput clears the previous
            // document and sets activeOpnameID to 0, then the panels swap.
            btnTambahOpname.Click += (s, e) => {
                AturModeInput(false);
                ResetFormInput();
                pnlRiwayat.Visible = false;
                pnlInput.Visible = true;
            };
            // Reloads the history before showing it, so a count just saved or posted appears in
            // the list; SimpanOpname ends by clicking this button.
            btnKembali.Click += (s, e) => {
                LoadRiwayat();
                pnlInput.Visible = false;
                pnlRiwayat.Visible = true;
            };
            btnFilter.Click += (s, e) => { LoadRiwayat(); };
            // Every keystroke reruns the history query. Setting the hint text below also fires
            // this handler, and LoadRiwayat treats the hint as an empty search.
            txtCariRiwayat.TextChanged += (s, e) => { LoadRiwayat(); };

            dgvOpname.CellValueChanged += DgvOpname_CellValueChanged;
            // Commits the edit as soon as the cell turns dirty, so CellValueChanged runs and
            // SELISIH follows the typed count instead of waiting for the user to leave the cell.
            dgvOpname.CurrentCellDirtyStateChanged += (s, e) => { if (dgvOpname.IsCurrentCellDirty) dgvOpname.CommitEdit(DataGridViewDataErrorContexts.Commit); };
            dgvOpname.EditingControlShowing += DgvOpname_EditingControlShowing;
            dgvOpname.CellClick += DgvOpname_CellClick;

            // Enter runs a lookup with the typed text: an exact code or barcode match adds the
            // item directly, and anything else opens the picker.
            txtCariObat.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) CariObat(txtCariObat.Text.Trim()); };
            btnCariObat.Click += (s, e) => { CariObat(txtCariObat.Text.Trim()); };
            // F1 opens the picker with an empty search, but only while the entry panel is showing.
            this.KeyDown += (s, e) => { if (e.KeyCode == Keys.F1 && pnlInput.Visible) { e.Handled = true; CariObat(""); } };

            // Both buttons call SimpanOpname; the status string decides whether stock and the
            // ledgers change.
            btnSimpanDraft.Click += (s, e) => { SimpanOpname("DRAFT"); };
            btnPosting.Click += (s, e) => { SimpanOpname("POSTED"); };
            
            btnDownloadTemplate.Click += BtnDownloadTemplate_Click;
            btnImportExcel.Click += BtnImportExcel_Click;
            btnCetakKK.Click += (s, e) => { TampilkanPopupKertasKerja(); };
			// The hints are set after the handlers above are attached. LoadRiwayat and CariObat
			// compare the box text with these exact strings, so a changed hint must also be
			// changed there.
			PasangWatermark(txtCariRiwayat, "🔍 Cari No Opname...");
            PasangWatermark(txtCariObat, "🔍 Scan Barcode / Ketik Nama Obat (ENTER)");
        }

        /// <summary>
        /// Shows a grey hint as the box's real Text. Focus clears it when the text still equals the
        /// hint, and losing focus with blank text puts it back. Code that reads the box must filter
        /// out the hint itself.
        /// </summary>
        private void PasangWatermark(TextBox txt, string hint) {
            txt.Text = hint; 
            txt.ForeColor = Color.Gray;
            txt.GotFocus += (s, e) => { 
                if (txt.Text == hint) { 
                    txt.Text = ""; 
                    txt.ForeColor = Color.FromArgb(31, 41, 55); 
                } 
            };
            txt.LostFocus += (s, e) => { 
                if (string.IsNullOrWhiteSpace(txt.Text)) { 
                    txt.Text = hint; 
                    txt.ForeColor = Color.Gray; 
                } 
            };
        }

		/// <summary>
		/// Writes an .xlsx listing every active item with code, barcode, name, unit and system
		/// stock, leaving the physical count and note columns empty. BtnImportExcel_Click reads
		/// columns 1, 6 and 7 of the first sheet, so the column order here must stay in step with
		/// it.
		/// </summary>
		private void BtnDownloadTemplate_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
            sfd.Filter = "Excel Workbook|*.xlsx";
            sfd.FileName = "Template_Stok_Opname.xlsx";

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    using (ClosedXML.Excel.XLWorkbook wb = new ClosedXML.Excel.XLWorkbook())
                    {
                        var ws = wb.Worksheets.Add("DataOpname");
                        // Seven columns: the import reads the code from column 1, the count from
                        // column 6 and the note from column 7, and ignores the rest.
                        string[] headers = { "Kode Obat (*)", "Barcode", "Nama Obat", "Satuan", "Stok Sistem", "Stok Fisik Baru (*)", "Catatan (Alasan Selisih)" };

                        for (int h = 0; h < headers.Length; h++)
                        {
                            ws.Cell(1, h + 1).Value = headers[h];
                            ws.Cell(1, h + 1).Style.Font.Bold = true;
                            ws.Cell(1, h + 1).Style.Fill.BackgroundColor = ClosedXML.Excel.XLColor.FromArgb(44, 51, 56);
                            ws.Cell(1, h + 1).Style.Font.FontColor = ClosedXML.Excel.XLColor.White;
                        }

                        // Sorted by name, so the sheet reads in alphabetical order.
                        DataTable dt = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery(@"SELECT Kode_Barang, Barcode_SKU, Nama_Barang, Kemasan_Jual, Stok_Total 
                                      FROM Items WHERE Is_Active = 1 ORDER BY Nama_Barang ASC");

                        // Data starts on row 2 because row 1 holds the headers; item i goes to
                        // sheet row i + 2.
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            DataRow row = dt.Rows[i];
                            ws.Cell(i + 2, 1).Value = row["Kode_Barang"].ToString();
                            ws.Cell(i + 2, 2).Value = row["Barcode_SKU"].ToString();
                            ws.Cell(i + 2, 3).Value = row["Nama_Barang"].ToString();
                            ws.Cell(i + 2, 4).Value = row["Kemasan_Jual"].ToString();
                            ws.Cell(i + 2, 5).Value = Convert.ToDouble(row["Stok_Total"]);
                            ws.Cell(i + 2, 6).Value = "";
                            ws.Cell(i + 2, 7).Value = "";

                            ws.Cell(i + 2, 6).Style.Fill.BackgroundColor = ClosedXML.Excel.XLColor.LightYellow;
                        }

                        ws.Columns().AdjustToContents();
                        wb.SaveAs(sfd.FileName);
                        MessageBox.Show("Template Opname berhasil diunduh!\nSilakan cetak atau isi kolom 'Stok Fisik Baru (*)' lalu Import kembali ke sistem.", "Sukses", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Gagal membuat template: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            }
        }

        /// <summary>
        /// Reads a filled template and merges it into the grid. Opening the workbook and loading
        /// the active items run on a worker thread. The row loop runs inside Invoke on the UI
        /// thread because it changes dgvOpname. Items already in the grid are updated in place;
        /// others are added as new rows.
        /// </summary>
        private async void BtnImportExcel_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog ofd = new OpenFileDialog { Filter = "Excel Workbook|*.xlsx", Title = "Pilih File Excel Hasil Stok Opname" })
			{
				if (ofd.ShowDialog() == DialogResult.OK)
				{
					// The button stays disabled until the import finishes, so a second click
					// cannot start an overlapping import.
					progressBarImport.Visible = true;
					btnImportExcel.Enabled = false; 
					// Captured by the lambda and changed only inside Invoke on the UI thread; it
					// is read after the await, once the work has finished.
					int addedCount = 0;
					
					await Task.Run(() => {
						try {
							using (ClosedXML.Excel.XLWorkbook wb = new ClosedXML.Excel.XLWorkbook(ofd.FileName))
							{
								var ws = wb.Worksheet(1); 
								// Skip(1) drops the first used row, which is the header line of
								// the template.
								var rows = ws.RangeUsed().RowsUsed().Skip(1); 
								
								// All active items are fetched once and matched in memory with
								// DataTable.Select, instead of running one query per sheet row.
								DataTable dtMaster = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery("SELECT ItemID, Kode_Barang, Nama_Barang, Kemasan_Jual, Stok_Total, Harga_Modal_Average FROM Items WHERE Is_Active = 1");

								this.Invoke((MethodInvoker)(() => {
									dgvOpname.SuspendLayout();
									// The cells are read here, inside Invoke, so this part of the
									// import runs on the UI thread.
									foreach (var row in rows)
									{
										string kode = row.Cell(1).GetString().Trim();
										string fisikStr = row.Cell(6).GetString().Trim();
										string catatan = row.Cell(7).GetString().Trim();

										// A row is skipped silently when the code or count is
										// blank or the count is not a whole number; a cell holding
										// 12.5 fails int.TryParse and leaves that item untouched.
										if (!string.IsNullOrEmpty(kode) && !string.IsNullOrEmpty(fisikStr) && int.TryParse(fisikStr, out int fisik))
										{
											// Single quotes in the code are doubled so the value
											// stays inside the filter's string literal. Codes not
											// found among the active items are skipped.
											DataRow[] obatRows = dtMaster.Select($"Kode_Barang = '{kode.Replace("'", "''")}'");
											if (obatRows.Length > 0)
											{
												DataRow obat = obatRows[0];
												string itemIDStr = obat["ItemID"].ToString();

												bool alreadyExists = false; 

												// Items already listed, matched by ITEMID text, get
												// the new count and note, and SELISIH is recomputed
												// from the STOK_SISTEM already in the grid.
												foreach (DataGridViewRow gridRow in dgvOpname.Rows)
												{
													if (gridRow.Cells["ITEMID"].Value.ToString() == itemIDStr)
													{
														gridRow.Cells["STOK_FISIK"].Value = fisik; 
														gridRow.Cells["CATATAN"].Value = catatan;
														
														int sistem = Convert.ToInt32(gridRow.Cells["STOK_SISTEM"].Value);
														// Example: a grid system stock of 40 and a count of
														// 37 give -3. Setting STOK_FISIK also fires
														// DgvOpname_CellValueChanged, which computes the
														// same value.
														gridRow.Cells["SELISIH"].Value = fisik - sistem;
														alreadyExists = true; 
														break;
													}
												}

												// New rows take their system stock and HPP from the
												// master table as they stand at import time.
												if (!alreadyExists)
												{
													int sistemAwal = Convert.ToInt32(obat["Stok_Total"]);
													// A missing HPP becomes 0; SimpanOpname later asks
													// for a price for every row whose HPP is not above
													// 0.
													double hpp = obat["Harga_Modal_Average"] != DBNull.Value ? Convert.ToDouble(obat["Harga_Modal_Average"]) : 0;
													int selisih = fisik - sistemAwal;

													// Values are positional and follow the column order
													// set in SetupGridOpname; the HAPUS button column
													// gets no value.
													dgvOpname.Rows.Add(
														itemIDStr, 
														obat["Kode_Barang"], 
														obat["Nama_Barang"], 
														obat["Kemasan_Jual"], 
														sistemAwal, 
														fisik, 
														selisih, 
														catatan, 
														hpp
													);
													// Only new rows are counted, so an import that only
													// updates existing rows ends without the success
													// message.
													addedCount++;
												}
											}
										}
									}
									dgvOpname.ResumeLayout(); 
								}));
							}
						} catch (Exception ex) {
							// The catch runs on the worker thread, so the message box is
							// marshalled to the UI thread.
							this.Invoke((MethodInvoker)(() => {
								MessageBox.Show("Gagal memproses Excel.\n\nDetail: " + ex.Message, "Error Import", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}));
						}
					});
					
					// After the await, execution is back on the UI thread, so the controls can be
					// reset directly.
					progressBarImport.Visible = false; 
					btnImportExcel.Enabled = true;
					
					if (addedCount > 0) MessageBox.Show($"Berhasil mengimpor {addedCount} item obat baru ke daftar Opname (beserta perubahannya).", "Impor Sukses", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
		}

        /// <summary>
        /// Order matters. The shop name loads before any printing. The grids are configured before
        /// LoadRiwayat adds its button columns and binds data. KunciWarnaHeader runs last to set
        /// the final colours and title icons.
        /// </summary>
        private void Frm_Load(object sender, EventArgs e)
        {
            AmbilNamaToko();
            SetupModernPanels();

            // DefaultTglStart diatur ke tanggal 1 bulan berjalan
            dtpAwal.Value = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            // Styles the history grid and hooks its click and paint handlers before its first
            // load.
            SetupGridRiwayat();
            SetupGridOpname();
            LoadRiwayat();
            KunciWarnaHeader();
        }

        /// <summary>
        /// Turns each border panel around a text box into a rounded input. The text box is centred
        /// vertically, and the panel paints a grey outline, or a thicker blue one while its text
        /// box has focus. Focus changes invalidate the panel so the outline switches.
        /// </summary>
        private void SetupModernPanels()
        {
            Panel[] borders = { pnlBorderCariRiwayat, pnlBorderNoOpname, pnlBorderCariObat, pnlBorderKeterangan };
            foreach (var pnl in borders)
            {
                if (pnl == null) continue;

                TextBox? txt = pnl.Controls.OfType<TextBox>().FirstOrDefault();
                if (txt != null)
                {
                    txt.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                    txt.Left = 8;
                    txt.Width = pnl.Width - 16;
                    // Vertical centring: a 34-pixel panel and a 21-pixel text box give Top = 6.
                    txt.Top = (pnl.Height - txt.Height) / 2; 
                }

                pnl.Paint += (s, e) => {
                    // A panel collapsed to zero size has nothing to draw, and the arc maths below
                    // would get negative sizes.
                    if (pnl.Width <= 0 || pnl.Height <= 0) return;
                    e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    e.Graphics.Clear(Color.White);

                    Color borderColor = Color.FromArgb(170, 170, 170);
                    int borderWidth = 1;
                    // Inset by one pixel and shrunk by three so a one-pixel pen stays inside the
                    // client area; the focused case insets by two for its two-pixel pen.
                    Rectangle rect = new Rectangle(1, 1, pnl.Width - 3, pnl.Height - 3);

                    if (txt != null && txt.Focused)
                    {
                        borderColor = Color.FromArgb(41, 128, 185);
                        borderWidth = 2;
                        rect = new Rectangle(2, 2, pnl.Width - 5, pnl.Height - 5);
                    }

                    using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
                    {
                        // radius is passed as the arc's bounding width and height, so each corner
                        // is a quarter of an 8-pixel circle.
                        int radius = 8;
                        if (rect.Width > 0 && rect.Height > 0)
                        {
                            // The corners go clockwise from the top left: arcs start at 180, 270,
                            // 0 and 90 degrees, each sweeping 90, and closing the figure joins
                            // them with straight edges.
                            path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                            path.AddArc(rect.Right - radius, rect.Y, radius, radius, 270, 90);
                            path.AddArc(rect.Right - radius, rect.Bottom - radius, radius, radius, 0, 90);
                            path.AddArc(rect.X, rect.Bottom - radius, radius, radius, 90, 90);
                            path.CloseFigure();
                            using (Pen pen = new Pen(borderColor, borderWidth))
                            {
                                e.Graphics.DrawPath(pen, path);
                            }
                        }
                    }
                };

                // Resizing recentres the text box and repaints, because the outline depends on the
                // panel size.
                pnl.Resize += (s, e) => {
                    if (txt != null)
                    {
                        txt.Top = (pnl.Height - txt.Height) / 2;
                        txt.Refresh();
                    }
                    pnl.Invalidate();
                };

                if (txt != null)
                {
                    txt.GotFocus += (s, e) => { pnl.Invalidate(); };
                    txt.LostFocus += (s, e) => { pnl.Invalidate(); };
                    // A click on the padding around the text box moves focus into it, so the whole
                    // rounded area acts as the input.
                    pnl.Click += (s, e) => { txt.Focus(); };
                }
            }
        }

        /// <summary>
        /// Reads the first SettingToko name in upper case; with no row, or on any error, the
        /// default stays. Both printouts put this name in their headings.
        /// </summary>
        private void AmbilNamaToko()
        {
            try
            {
                DataTable dt = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery("SELECT NamaToko FROM SettingToko LIMIT 1");
                if (dt.Rows.Count > 0) namaTokoDinamis = dt.Rows[0]["NamaToko"].ToString().ToUpper();
            }
            catch { }
        }

        // =========================================================================
        // SISTEM WARNA UTAMA (BACKGROUND ABU-ABU TERANG & KARTU PUTIH TEGAK LURUS)
        // =========================================================================
        public void KunciWarnaHeader() 
        {
            // Colours are set here in code after the grids are configured. The title icons load
            // only when the PNG files exist in the Icons folder under the startup path, and they
            // are scaled to 48 by 48.
            Color mainBg = Color.FromArgb(243, 244, 246); // Background abu-abu tipis
            this.BackColor = mainBg;
            pnlMain.BackColor = mainBg;
            pnlRiwayat.BackColor = mainBg;
            pnlInput.BackColor = mainBg;

            cardRiwayat.BackColor = Color.White;
            cardInput.BackColor = Color.White;

            dgvRiwayat.BackgroundColor = Color.White;
            dgvOpname.BackgroundColor = Color.White;
            pnlFooter.BackColor = Color.FromArgb(248, 249, 250);

            // MEMUAT IKON PNG TITLE
            try
            {
                string pathList = Path.Combine(Application.StartupPath, "Icons", "icon_riwayatso.png");
                if (File.Exists(pathList))
                {
                    lblTitleRiwayat.Image = new Bitmap(Image.FromFile(pathList), new Size(48, 48));
                    lblTitleRiwayat.TextAlign = ContentAlignment.MiddleLeft;
                    lblTitleRiwayat.ImageAlign = ContentAlignment.MiddleLeft;
                }
                // The leading spaces keep the text clear of the left-aligned icon; the text is set
                // even when no icon was found.
                lblTitleRiwayat.Text = "         Riwayat Stok Opname";
                lblTitleRiwayat.Padding = new Padding(10, 0, 0, 0);

                string pathInput = Path.Combine(Application.StartupPath, "Icons", "icon_so.png");
                if (File.Exists(pathInput))
                {
                    lblTitleInput.Image = new Bitmap(Image.FromFile(pathInput), new Size(48, 48));
                    lblTitleInput.TextAlign = ContentAlignment.MiddleLeft;
                    lblTitleInput.ImageAlign = ContentAlignment.MiddleLeft;
                }
                lblTitleInput.Text = "         Entry Data Stok Opname";
                lblTitleInput.Padding = new Padding(10, 0, 0, 0);
            }
            catch { }
        }

        /// <summary>
        /// Makes the history grid read-only and styled, and routes clicks on its three button
        /// columns, CETAK, EDIT and LIHAT, which LoadRiwayat adds after binding.
        /// </summary>
        private void SetupGridRiwayat() 
        {
            dgvRiwayat.EnableHeadersVisualStyles = false;
            dgvRiwayat.RowHeadersVisible = false;
            dgvRiwayat.AllowUserToAddRows = false;
            dgvRiwayat.ReadOnly = true; 
            dgvRiwayat.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56);
            dgvRiwayat.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgvRiwayat.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 11, FontStyle.Bold);
            dgvRiwayat.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvRiwayat.ColumnHeadersHeight = 60;
            dgvRiwayat.RowTemplate.Height = 45; 

            dgvRiwayat.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvRiwayat.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            dgvRiwayat.DefaultCellStyle.Font = new Font("Segoe UI", 11);
            dgvRiwayat.DefaultCellStyle.SelectionBackColor = Color.FromArgb(230, 240, 250);
            dgvRiwayat.DefaultCellStyle.SelectionForeColor = Color.Black;
            dgvRiwayat.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            // Button columns are found by Name, because their index changes with the bound
            // columns. Printing works for any status, editing only for documents that are not
            // POSTED, and viewing opens a read-only dialog.
            dgvRiwayat.CellContentClick += (s, e) => {
                if (e.RowIndex < 0) return;
                long opnameID = Convert.ToInt64(dgvRiwayat.Rows[e.RowIndex].Cells["OpnameID"].Value);
                string status = dgvRiwayat.Rows[e.RowIndex].Cells["Status"].Value.ToString()!;

                if (dgvRiwayat.Columns.Contains("CETAK") && e.ColumnIndex == dgvRiwayat.Columns["CETAK"].Index)
                {
                    CetakBuktiOpname(opnameID);
                    return;
                }

                if (dgvRiwayat.Columns.Contains("EDIT") && e.ColumnIndex == dgvRiwayat.Columns["EDIT"].Index)
                {
                    // A posted count has already changed stock and ledgers, so it cannot be
                    // reopened; the message points the user to the view button instead.
                    if (status == "POSTED")
                    {
                        MessageBox.Show("Data berstatus POSTED tidak bisa diedit karena stok sudah berubah!\n\n" +
                                      "💡 Silakan klik tombol 🔍 (LIHAT) di sebelahnya untuk melihat isi dokumen.",
                                      "Akses Ditolak", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    // Editing is re-enabled before TarikDraft loads the document, sets
                    // activeOpnameID and swaps the panels.
                    AturModeInput(false);
                    TarikDraft(opnameID);
                }
                else if (dgvRiwayat.Columns.Contains("LIHAT") && e.ColumnIndex == dgvRiwayat.Columns["LIHAT"].Index)
                {
                    TampilkanDetailOpnameReadOnly(opnameID);
                }
            };

            // Header cells get their background, text and a faint divider. The button cells become
            // rounded coloured badges with an emoji in place of the standard button.
            dgvRiwayat.CellPainting += (s, e) => {
                if (e.RowIndex == -1 && e.ColumnIndex >= 0)
                {
                    e.PaintBackground(e.CellBounds, true);
                    e.PaintContent(e.CellBounds);
                    if (e.ColumnIndex < dgvRiwayat.Columns.Count - 1)
                    {
                        using (Pen linePen = new Pen(Color.FromArgb(45, 255, 255, 255), 1))
                        {
                            e.Graphics.DrawLine(linePen, 
                                e.CellBounds.Right - 1, e.CellBounds.Top + 12, 
                                e.CellBounds.Right - 1, e.CellBounds.Bottom - 12);
                        }
                    }
                    e.Handled = true;
                    return;
                }

                if (e.RowIndex >= 0)
                {
                    if (dgvRiwayat.Columns.Contains("CETAK") && e.ColumnIndex == dgvRiwayat.Columns["CETAK"].Index)
                    {
                        e.PaintBackground(e.CellBounds, true);
                        // The badge is inset 6 pixels on each side of the cell.
                        Rectangle rect = new Rectangle(e.CellBounds.X + 6, e.CellBounds.Y + 6, e.CellBounds.Width - 12, e.CellBounds.Height - 12);
                        using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
                        {
                            int radius = 4;
                            path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                            path.AddArc(rect.Right - radius, rect.Y, radius, radius, 270, 90);
                            path.AddArc(rect.Right - radius, rect.Bottom - radius, radius, radius, 0, 90);
                            path.AddArc(rect.X, rect.Bottom - radius, radius, radius, 90, 90);
                            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                            using (SolidBrush brush = new SolidBrush(Color.FromArgb(46, 204, 113)))
                            {
                                e.Graphics.FillPath(brush, path);
                            }
                        }
                        TextRenderer.DrawText(e.Graphics, "🖨️", new Font("Segoe UI Emoji", 9), rect, Color.White, 
                            TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                        e.Handled = true;
                    }
                    else if (dgvRiwayat.Columns.Contains("EDIT") && e.ColumnIndex == dgvRiwayat.Columns["EDIT"].Index)
                    {
                        // For POSTED rows no badge is drawn, only the border, which matches the
                        // click handler's refusal to edit them.
                        if (dgvRiwayat.Rows[e.RowIndex].Cells["Status"].Value?.ToString() != "POSTED")
                        {
                            e.PaintBackground(e.CellBounds, true);
                            Rectangle rect = new Rectangle(e.CellBounds.X + 6, e.CellBounds.Y + 6, e.CellBounds.Width - 12, e.CellBounds.Height - 12);
                            using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
                            {
                                int radius = 4;
                                path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                                path.AddArc(rect.Right - radius, rect.Y, radius, radius, 270, 90);
                                path.AddArc(rect.Right - radius, rect.Bottom - radius, radius, radius, 0, 90);
                                path.AddArc(rect.X, rect.Bottom - radius, radius, radius, 90, 90);
                                e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                                using (SolidBrush brush = new SolidBrush(Color.FromArgb(243, 156, 18)))
                                {
                                    e.Graphics.FillPath(brush, path);
                                }
                            }
                            TextRenderer.DrawText(e.Graphics, "✏️", new Font("Segoe UI Emoji", 9), rect, Color.White, 
                                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                        }
                        e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                        e.Handled = true;
                    }
                    else if (dgvRiwayat.Columns.Contains("LIHAT") && e.ColumnIndex == dgvRiwayat.Columns["LIHAT"].Index)
                    {
                        e.PaintBackground(e.CellBounds, true);
                        Rectangle rect = new Rectangle(e.CellBounds.X + 6, e.CellBounds.Y + 6, e.CellBounds.Width - 12, e.CellBounds.Height - 12);
                        using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
                        {
                            int radius = 4;
                            path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                            path.AddArc(rect.Right - radius, rect.Y, radius, radius, 270, 90);
                            path.AddArc(rect.Right - radius, rect.Bottom - radius, radius, radius, 0, 90);
                            path.AddArc(rect.X, rect.Bottom - radius, radius, radius, 90, 90);
                            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                            using (SolidBrush brush = new SolidBrush(Color.FromArgb(52, 152, 219)))
                            {
                                e.Graphics.FillPath(brush, path);
                            }
                        }
                        TextRenderer.DrawText(e.Graphics, "🔍", new Font("Segoe UI Emoji", 9), rect, Color.White, 
                            TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                        e.Handled = true;
                    }
                }
            };
        }

        /// <summary>
        /// Reloads the history from the date pickers and the search box. BETWEEN on yyyy-MM-dd
        /// strings makes the range inclusive, ILIKE makes the search a case-insensitive partial
        /// match on the number, and the highest OpnameID comes first.
        /// </summary>
        private void LoadRiwayat() 
        {
            string startDate = dtpAwal.Value.ToString("yyyy-MM-dd");
            string endDate = dtpAkhir.Value.ToString("yyyy-MM-dd");
            string searchKeyword = txtCariRiwayat.Text.Trim();
            // The watermark hint is the box's real text, so it must not be used as a search term.
            if (searchKeyword == "🔍 Cari No Opname...") searchKeyword = "";

            string query = $"SELECT OpnameID, No_Opname, Tanggal, Status, Keterangan FROM StockOpname WHERE Tanggal BETWEEN '{startDate}' AND '{endDate}'";
            if (!string.IsNullOrEmpty(searchKeyword))
            {
                // Quotes in the keyword are doubled so it stays inside the SQL string literal.
                query += $" AND No_Opname ILIKE '%{searchKeyword.Replace("'", "''")}%'";
            }
            query += " ORDER BY OpnameID DESC";

            // Any query error is swallowed, and the grid keeps its previous rows.
            try 
            {
                // Binding a new table regenerates the data columns but keeps the unbound button
                // columns added below, so each one is added only when missing.
                dgvRiwayat.DataSource = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery(query);
                if (dgvRiwayat.Columns.Contains("OpnameID")) dgvRiwayat.Columns["OpnameID"].Visible = false;

                if (!dgvRiwayat.Columns.Contains("CETAK"))
                {
                    DataGridViewButtonColumn btnCetak = new() { Name = "CETAK", HeaderText = "Cetak", Width = 65 };
                    btnCetak.AutoSizeMode = DataGridViewAutoSizeColumnMode.None; 
                    dgvRiwayat.Columns.Add(btnCetak);
                }
                
                if (!dgvRiwayat.Columns.Contains("EDIT")) 
                {
                    DataGridViewButtonColumn btnEdit = new() { Name = "EDIT", HeaderText = "Edit", Width = 65 };
                    btnEdit.AutoSizeMode = DataGridViewAutoSizeColumnMode.None; 
                    dgvRiwayat.Columns.Add(btnEdit);
                }
                
                if (!dgvRiwayat.Columns.Contains("LIHAT")) 
                {
                    DataGridViewButtonColumn btnLihat = new() { Name = "LIHAT", HeaderText = "Lihat", Width = 65 };
                    btnLihat.AutoSizeMode = DataGridViewAutoSizeColumnMode.None; 
                    dgvRiwayat.Columns.Add(btnLihat);
                }

                // Moves the three buttons to the last three display positions; with five data
                // columns they land at positions 5, 6 and 7 of 8.
                if (dgvRiwayat.Columns.Contains("CETAK")) dgvRiwayat.Columns["CETAK"].DisplayIndex = dgvRiwayat.Columns.Count - 3;
                if (dgvRiwayat.Columns.Contains("EDIT")) dgvRiwayat.Columns["EDIT"].DisplayIndex = dgvRiwayat.Columns.Count - 2;
                if (dgvRiwayat.Columns.Contains("LIHAT")) dgvRiwayat.Columns["LIHAT"].DisplayIndex = dgvRiwayat.Columns.Count - 1;
            }
            catch { }
        }

        /// <summary>
        /// Defines the entry grid's fixed columns by name. MasukkanKeGrid, the import and
        /// TarikDraft add rows positionally, so their value order must follow this order: ITEMID,
        /// KODE, NAMA, KEMASAN, STOK_SISTEM, STOK_FISIK, SELISIH, CATATAN, HPP, then HAPUS.
        /// </summary>
        private void SetupGridOpname()
        {
            dgvOpname.Columns.Clear();
            dgvOpname.AutoGenerateColumns = false;
            dgvOpname.AllowUserToAddRows = false;
            dgvOpname.EnableHeadersVisualStyles = false;
            dgvOpname.RowHeadersVisible = false;
            dgvOpname.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56);
            dgvOpname.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgvOpname.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 10.5F, FontStyle.Bold);
            dgvOpname.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvOpname.ColumnHeadersHeight = 60;
            dgvOpname.RowTemplate.Height = 45; 

            // TIGA BARIS INI WAJIB TERISI UNTUK MERAPIKAN TAMPILAN DETAIL OBAT
            dgvOpname.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvOpname.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            dgvOpname.GridColor = Color.FromArgb(230, 230, 230);
            dgvOpname.DefaultCellStyle.Font = new Font("Segoe UI", 11);
            dgvOpname.DefaultCellStyle.ForeColor = Color.Black;
            dgvOpname.DefaultCellStyle.SelectionBackColor = Color.FromArgb(230, 240, 250);
            dgvOpname.DefaultCellStyle.SelectionForeColor = Color.Black;
            // Editing starts as soon as an editable cell is entered, so a count can be typed
            // straight after clicking.
            dgvOpname.EditMode = DataGridViewEditMode.EditOnEnter;

            // Hidden item key, used to spot duplicates and written to the detail rows on save.
            dgvOpname.Columns.Add("ITEMID", "ID");
            dgvOpname.Columns["ITEMID"].Visible = false;
            dgvOpname.Columns.Add("KODE", "Kode Obat"); dgvOpname.Columns["KODE"].ReadOnly = true; dgvOpname.Columns["KODE"].Width = 110;
            dgvOpname.Columns.Add("NAMA", "Nama Obat"); dgvOpname.Columns["NAMA"].ReadOnly = true; dgvOpname.Columns["NAMA"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvOpname.Columns.Add("KEMASAN", "Satuan"); dgvOpname.Columns["KEMASAN"].ReadOnly = true; dgvOpname.Columns["KEMASAN"].Width = 90;
            
            dgvOpname.Columns.Add("STOK_SISTEM", "Stok Sistem"); dgvOpname.Columns["STOK_SISTEM"].ReadOnly = true; dgvOpname.Columns["STOK_SISTEM"].Width = 120;
            dgvOpname.Columns["STOK_SISTEM"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            
            dgvOpname.Columns.Add("STOK_FISIK", "Stok Fisik"); dgvOpname.Columns["STOK_FISIK"].Width = 120;
            dgvOpname.Columns["STOK_FISIK"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvOpname.Columns["STOK_FISIK"].DefaultCellStyle.Font = new Font("Segoe UI", 12, FontStyle.Bold);
            
            dgvOpname.Columns.Add("SELISIH", "Selisih"); dgvOpname.Columns["SELISIH"].ReadOnly = true; dgvOpname.Columns["SELISIH"].Width = 100;
            dgvOpname.Columns["SELISIH"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dgvOpname.Columns["SELISIH"].DefaultCellStyle.Font = new Font("Segoe UI", 12, FontStyle.Bold);
            
            dgvOpname.Columns.Add("CATATAN", "Catatan (Bila ada selisih)"); dgvOpname.Columns["CATATAN"].Width = 220;
            // Hidden unit cost; SimpanOpname multiplies it by the difference and prompts for it
            // when it is not above 0.
            dgvOpname.Columns.Add("HPP", "HPP"); dgvOpname.Columns["HPP"].Visible = false; 
            dgvOpname.Columns.Add(new DataGridViewButtonColumn { Name = "HAPUS", HeaderText = "Del", Width = 55 });

            // Typed counts are stored as int through CleanToInt, so DgvOpname_CellValueChanged and
            // the save can convert them; entering 1.200 stores 1200.
            dgvOpname.CellParsing += (s, e) => {
                if (e.ColumnIndex == dgvOpname.Columns["STOK_FISIK"].Index && e.Value != null)
                {
                    e.Value = CleanToInt(e.Value.ToString());
                    e.ParsingApplied = true;
                }
            };

            dgvOpname.CellPainting += DgvOpname_CellPainting;
        }

        /// <summary>
        /// Paints the entry grid: a custom header, white inset boxes on the two editable columns
        /// outside view mode, red or green SELISIH text by sign, and a red delete badge in place of
        /// the button.
        /// </summary>
        private void DgvOpname_CellPainting(object? sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex == -1 && e.ColumnIndex >= 0)
            {
                e.PaintBackground(e.CellBounds, true);
                e.PaintContent(e.CellBounds);
                if (e.ColumnIndex < dgvOpname.Columns.Count - 1)
                {
                    using (Pen linePen = new Pen(Color.FromArgb(45, 255, 255, 255), 1))
                    {
                        e.Graphics.DrawLine(linePen, 
                            e.CellBounds.Right - 1, e.CellBounds.Top + 12, 
                            e.CellBounds.Right - 1, e.CellBounds.Bottom - 12);
                    }
                }
                e.Handled = true;
                return;
            }

            if (e.RowIndex >= 0)
            {
                // STOK_FISIK and CATATAN get a bordered white box inside the cell so they look
                // like inputs; in view mode only the plain background and the value are drawn.
                if (dgvOpname.Columns[e.ColumnIndex].Name == "STOK_FISIK" || dgvOpname.Columns[e.ColumnIndex].Name == "CATATAN")
                {
                    e.PaintBackground(e.CellBounds, true);
                    if (!isViewMode)
                    {
                        Rectangle r = new Rectangle(e.CellBounds.X + 3, e.CellBounds.Y + 6, e.CellBounds.Width - 6, e.CellBounds.Height - 12);
                        using (SolidBrush bChild = new SolidBrush(Color.White))
                        using (Pen pChild = new Pen(Color.FromArgb(200, 200, 200), 1))
                        {
                            e.Graphics.FillRectangle(bChild, r);
                            e.Graphics.DrawRectangle(pChild, r);
                        }
                    }
                    e.PaintContent(e.CellBounds);
                    e.Handled = true;
                }
            }

            // This branch only changes CellStyle and does not set Handled, so the standard
            // painting draws the value in that colour: -3 red, 2 green, 0 black.
            if (e.RowIndex >= 0 && e.ColumnIndex == dgvOpname.Columns["SELISIH"].Index && e.Value != null)
            {
                int nilaiSelisih = Convert.ToInt32(e.Value);
                if (nilaiSelisih < 0) e.CellStyle!.ForeColor = Color.Red;
                else if (nilaiSelisih > 0) e.CellStyle!.ForeColor = Color.Green;
                else e.CellStyle!.ForeColor = Color.Black;
            }

            // The delete badge is not drawn in view mode; the standard painting then runs for the
            // column, which AturModeInput has hidden anyway.
            if (e.RowIndex >= 0 && e.ColumnIndex == dgvOpname.Columns["HAPUS"].Index && !isViewMode)
            {
                e.PaintBackground(e.CellBounds, true);
                Rectangle rectDel = new Rectangle(e.CellBounds.X + 6, e.CellBounds.Y + 8, e.CellBounds.Width - 12, e.CellBounds.Height - 16);
                using (System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath())
                {
                    int r = 4;
                    path.AddArc(rectDel.X, rectDel.Y, r, r, 180, 90);
                    path.AddArc(rectDel.Right - r, rectDel.Y, r, r, 270, 90);
                    path.AddArc(rectDel.Right - r, rectDel.Bottom - r, r, r, 0, 90);
                    path.AddArc(rectDel.X, rectDel.Bottom - r, r, r, 90, 90);
                    e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    using (SolidBrush b = new SolidBrush(Color.FromArgb(220, 53, 69)))
                    {
                        e.Graphics.FillPath(b, path);
                    }
                }
                TextRenderer.DrawText(e.Graphics, "❌", new Font("Segoe UI Emoji", 8), rectDel, Color.White, 
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Recomputes SELISIH as the count minus the system stock whenever STOK_FISIK changes.
        /// Writing SELISIH raises this event again, but the column check stops it there.
        /// </summary>
        private void DgvOpname_CellValueChanged(object? sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && dgvOpname.Columns[e.ColumnIndex].Name == "STOK_FISIK")
            {
                // CleanToInt turns a null or blank cell into 0, so clearing the count gives a
                // difference of minus the system stock.
                int fisik = CleanToInt(dgvOpname.Rows[e.RowIndex].Cells["STOK_FISIK"].Value?.ToString());
                int sistem = Convert.ToInt32(dgvOpname.Rows[e.RowIndex].Cells["STOK_SISTEM"].Value);
                dgvOpname.Rows[e.RowIndex].Cells["SELISIH"].Value = fisik - sistem;
            }
        }

        /// <summary>
        /// The editing TextBox is reused across cells, so the digit filter is removed first and
        /// attached again only for STOK_FISIK; without that step the note column would also accept
        /// digits only.
        /// </summary>
        private void DgvOpname_EditingControlShowing(object? sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress -= Numeric_KeyPress;
            e.Control.ForeColor = Color.Black; 
            e.Control.BackColor = Color.White;

            if (dgvOpname.CurrentCell != null && dgvOpname.CurrentCell.ColumnIndex == dgvOpname.Columns["STOK_FISIK"].Index)
            {
                TextBox? tb = e.Control as TextBox;
                if (tb != null) tb.KeyPress += Numeric_KeyPress;
            }
        }

        /// <summary>
        /// Lets through control keys such as Backspace, digits and the minus sign; every other
        /// character is discarded.
        /// </summary>
        private void Numeric_KeyPress(object? sender, KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '-')
                e.Handled = true;
        }

        /// <summary>
        /// Clicking the delete column removes the row at once, with no confirmation; header clicks
        /// and clicks in view mode are ignored.
        /// </summary>
        private void DgvOpname_CellClick(object? sender, DataGridViewCellEventArgs e)
        {
            if (isViewMode) return; // Komponen klik dikunci penuh jika mode baca
            if (e.RowIndex < 0) return;
            if (e.ColumnIndex == dgvOpname.Columns["HAPUS"].Index) dgvOpname.Rows.RemoveAt(e.RowIndex);
        }

        /// <summary>
        /// Keeps only digits and minus signs and converts the result: "Rp 1.250" becomes 1250, "-7"
        /// becomes -7, and blank text or a lone minus gives 0.
        /// </summary>
        private int CleanToInt(string? teks)
        {
            if (string.IsNullOrWhiteSpace(teks)) return 0;
            string cleaned = new string(teks.Where(c => char.IsDigit(c) || c == '-').ToArray());
            if (string.IsNullOrEmpty(cleaned) || cleaned == "-") return 0;
            return Convert.ToInt32(cleaned);
        }

        /// <summary>
        /// Adds an item by exact code or barcode match among active items. When nothing matches, or
        /// the box is empty or shows the hint, the picker opens prefilled with the text for a
        /// partial search.
        /// </summary>
        private void CariObat(string keyword)
        {
            if (keyword == "🔍 Scan Barcode / Ketik Nama Obat (ENTER)") keyword = "";
            if (string.IsNullOrEmpty(keyword)) { PopUpPilihObat(""); return; }

            string keywordAman = keyword.Replace("'", "''");
            DataTable dt = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery(
                $@"SELECT ItemID, Kode_Barang, Nama_Barang, Kemasan_Jual, Stok_Total, Harga_Modal_Average 
                            FROM Items WHERE Is_Active = 1 AND (Kode_Barang = '{keywordAman}' OR Barcode_SKU = '{keywordAman}') LIMIT 1");
            if (dt.Rows.Count > 0)
            {
                MasukkanKeGrid(dt.Rows[0]);
                // The box is cleared after a hit, so the next barcode scan starts empty.
                txtCariObat.Clear();
            }
            else PopUpPilihObat(keyword);
        }

        /// <summary>
        /// Builds a modal picker in code. It lists up to 50 active items whose name or code
        /// contains the typed text and refreshes once typing pauses. Enter or double-click adds the
        /// selected item through MasukkanKeGrid. Afterwards the main search box is cleared and
        /// focused.
        /// </summary>
        private void PopUpPilihObat(string keyword)
        {
            Form fCari = new Form { Width = 800, Height = 450, Text = "Pilih Obat (Enter / Klik 2x)", StartPosition = FormStartPosition.CenterScreen };
            Panel pnlSearch = new Panel { Height = 50, Dock = DockStyle.Top, Padding = new Padding(10) };
            TextBox txtSearch = new TextBox { Font = new Font("Segoe UI", 14), Left = 10, Top = 10, Width = 660 };
            
            Button btnClose = new Button { Text = "TUTUP (ESC)", Left = 680, Top = 8, Width = 90, Height = 30, BackColor = Color.LightGray };
            pnlSearch.Controls.Add(txtSearch);
            pnlSearch.Controls.Add(btnClose);

            DataGridView dgv = new DataGridView { Dock = DockStyle.Fill, SelectionMode = DataGridViewSelectionMode.FullRowSelect, ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, BackgroundColor = Color.White };
            fCari.Controls.Add(dgv); 
            fCari.Controls.Add(pnlSearch);

            btnClose.Click += (s, e) => { fCari.Close(); };
            txtSearch.Text = keyword;

            // Quotes are doubled before the text goes into the ILIKE patterns. ItemID and HPP are
            // hidden, but they stay in the bound rows that MasukkanKeGrid reads.
            Action<string> loadData = (k) => {
                string kAman = k.Replace("'", "''");
                string q = $"SELECT ItemID, Kode_Barang, Nama_Barang, Kemasan_Jual, Stok_Total, Harga_Modal_Average \r\n                                FROM Items WHERE Is_Active = 1 AND (Nama_Barang ILIKE '%{kAman}%' OR Kode_Barang ILIKE '%{kAman}%') LIMIT 50";
                try 
                { 
                    dgv.DataSource = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery(q); 
                    if (dgv.Columns.Contains("ItemID")) dgv.Columns["ItemID"].Visible = false;
                    if (dgv.Columns.Contains("Harga_Modal_Average")) dgv.Columns["Harga_Modal_Average"].Visible = false;
                } catch { }
            };

            // Debounce: each change restarts the 300 ms timer, so the query runs once typing
            // pauses instead of on every key.
            System.Windows.Forms.Timer tmr = new System.Windows.Forms.Timer { Interval = 300 };
            tmr.Tick += (s, ev) => { tmr.Stop(); loadData(txtSearch.Text); };
            txtSearch.TextChanged += (s, ev) => { tmr.Stop(); tmr.Start(); };

            // The selected row's DataBoundItem is a DataRowView because the grid is bound to a
            // DataTable; the row stays readable after the form closes.
            dgv.KeyDown += (s, ev) => { if (ev.KeyCode == Keys.Return && dgv.SelectedRows.Count > 0) { ev.Handled = true; fCari.DialogResult = DialogResult.OK; fCari.Close(); MasukkanKeGrid(((DataRowView)dgv.SelectedRows[0].DataBoundItem).Row); } };
            dgv.DoubleClick += (s, ev) => { if (dgv.SelectedRows.Count > 0) { fCari.DialogResult = DialogResult.OK; fCari.Close(); MasukkanKeGrid(((DataRowView)dgv.SelectedRows[0].DataBoundItem).Row); } };
            txtSearch.KeyDown += (s, ev) => { if (ev.KeyCode == Keys.Down) dgv.Focus(); };

            // The text was set before the TextChanged handler was attached, so the first search
            // runs here rather than from the timer.
            fCari.Load += (s, ev) => { loadData(keyword); txtSearch.Focus(); txtSearch.SelectAll(); };
            fCari.KeyDown += (s, ev) => { if (ev.KeyCode == Keys.Escape) fCari.Close(); };
            // Lets the form see Escape even while the text box or the grid has focus.
            fCari.KeyPreview = true;
            fCari.ShowDialog();
            
            txtCariObat.Clear();
            txtCariObat.Focus();
        }

        /// <summary>
        /// Appends an item with its count defaulting to the system stock, so its difference starts
        /// at 0 until the user types a count. An item already listed, compared by ITEMID text, is
        /// ignored.
        /// </summary>
        private void MasukkanKeGrid(DataRow r)
        {
            string itemID = r["ItemID"].ToString()!;
            foreach (DataGridViewRow row in dgvOpname.Rows) if (row.Cells["ITEMID"].Value.ToString() == itemID) return;

            int sys = Convert.ToInt32(r["Stok_Total"]);
            // A null average cost becomes 0, which SimpanOpname later asks the user to fill in.
            double modal = r["Harga_Modal_Average"] != DBNull.Value ? Convert.ToDouble(r["Harga_Modal_Average"]) : 0;
            
            dgvOpname.Rows.Add(
                itemID, 
                r["Kode_Barang"], 
                r["Nama_Barang"], 
                r["Kemasan_Jual"], 
                sys, 
                sys, 
                0, 
                "", 
                modal
            );
        }

        /// <summary>
        /// Clears the entry panel for a new document: no active id, an empty note and no rows,
        /// today's date, and a number made of OPN- and the current time to the second in
        /// yyMMddHHmmss form. Two resets within one second therefore give the same number.
        /// </summary>
        private void ResetFormInput()
        {
            activeOpnameID = 0;
            txtNoOpname.Text = $"OPN-{DateTime.Now:yyMMddHHmmss}";
            txtKeterangan.Clear();
            dgvOpname.Rows.Clear();
            dtpTanggal.Value = DateTime.Now;
        }

        /// <summary>
        /// Saves the entry panel as DRAFT or POSTED. It commits any open cell edit, checks the
        /// number and rows, asks for missing unit costs, confirms a posting, then writes everything
        /// in one transaction. For POSTED it also sets stock, adds stock-card and journal rows, and
        /// after commit rebuilds monthly balances, logs, and returns to the history.
        /// </summary>
        private void SimpanOpname(string statusMode)
        {
            // Without this step, a value still being typed in a cell would not be in the grid when
            // the rows are read.
            if (dgvOpname.IsCurrentCellInEditMode) dgvOpname.EndEdit();

            if (string.IsNullOrWhiteSpace(txtNoOpname.Text) || dgvOpname.Rows.Count == 0)
            {
                MessageBox.Show("No Opname dan Item tidak boleh kosong!");
                return;
            }

            // Each row whose HPP is 0 or below triggers a price prompt; a null cell converts to 0.
            // The prompt writes the price to the item master at once, outside the later
            // transaction, so the price stays even if the save is then cancelled or fails.
            foreach (DataGridViewRow row in dgvOpname.Rows)
            {
                double modalCek = Convert.ToDouble(row.Cells["HPP"].Value);
                if (modalCek <= 0)
                {
                    int itemIDCek = Convert.ToInt32(row.Cells["ITEMID"].Value);
                    string namaBarangCek = row.Cells["NAMA"].Value?.ToString() ?? "Obat";

                    double hppInputBaru = TampilkanPopupInputHPP(itemIDCek, namaBarangCek);

                    // Closing the prompt without saving returns 0 and stops the whole save before
                    // anything else is written.
                    if (hppInputBaru <= 0)
                    {
                        MessageBox.Show("Proses penyimpanan dibatalkan karena Harga Modal (HPP) tidak dilengkapi.", 
                            "Batal", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    row.Cells["HPP"].Value = hppInputBaru;
                }
            }

            if (statusMode == "POSTED")
            {
                if (MessageBox.Show("Mem-posting Stok Opname akan merubah Stok Fisik dan HPP Anda secara permanen. Lanjutkan?",
                    "Konfirmasi", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes) return;
            }

            // Header, details, stock updates, stock-card rows and journal entries share this
            // connection and transaction, so a failure undoes all of them together.
            using (NpgsqlConnection conn = GalsaNo.Helpers.DatabaseHelper.CreateConnection())
            {
                using (NpgsqlTransaction tr = conn.BeginTransaction())
                {
                    try
                    {
                        // Money totals of gains and losses over all rows, kept apart so each gets
                        // its own balanced journal pair.
                        double totalSelisihLebihGlobal = 0;
                        double totalSelisihKurangGlobal = 0;

                        using (NpgsqlCommand cmd = new NpgsqlCommand())
                        {
                            cmd.Connection = conn;
                            cmd.Transaction = tr;

                            long opnameID = activeOpnameID;
                            if (activeOpnameID == 0)
                            {
                                // RETURNING hands back the new OpnameID, which the detail rows
                                // then reference; the user id is written as 1.
                                cmd.CommandText = "INSERT INTO StockOpname (No_Opname, Tanggal, Keterangan, Status, UserID) VALUES (@no, @tgl, @ket, @stat, 1) RETURNING OpnameID";
                                cmd.Parameters.AddWithValue("@no", txtNoOpname.Text.Trim());
                                cmd.Parameters.AddWithValue("@tgl", NpgsqlTypes.NpgsqlDbType.Date, dtpTanggal.Value.Date);
                                cmd.Parameters.AddWithValue("@ket", txtKeterangan.Text.Trim());
                                cmd.Parameters.AddWithValue("@stat", statusMode);
                                opnameID = Convert.ToInt64(cmd.ExecuteScalar());
                            }
                            else
                            {
                                // An existing draft is updated in place, including its status. Its
                                // details are deleted and rewritten from the grid, so they match
                                // the rows on screen exactly.
                                cmd.CommandText = "UPDATE StockOpname SET No_Opname=@no, Tanggal=@tgl, Keterangan=@ket, Status=@stat WHERE OpnameID=@id";
                                cmd.Parameters.AddWithValue("@no", txtNoOpname.Text.Trim());
                                cmd.Parameters.AddWithValue("@tgl", NpgsqlTypes.NpgsqlDbType.Date, dtpTanggal.Value.Date);
                                cmd.Parameters.AddWithValue("@ket", txtKeterangan.Text.Trim());
                                cmd.Parameters.AddWithValue("@stat", statusMode);
                                cmd.Parameters.AddWithValue("@id", activeOpnameID);
                                cmd.ExecuteNonQuery();

                                using (NpgsqlCommand delCmd = new NpgsqlCommand($"DELETE FROM StockOpnameDetails WHERE OpnameID = {activeOpnameID}", conn, tr))
                                {
                                    delCmd.ExecuteNonQuery();
                                }
                            }

                            foreach (DataGridViewRow row in dgvOpname.Rows)
                            {
                                int itemID = Convert.ToInt32(row.Cells["ITEMID"].Value);
                                int sys = Convert.ToInt32(row.Cells["STOK_SISTEM"].Value);
                                // When posting, system stock is reread from Items with FOR UPDATE,
                                // which locks that row until commit. The difference is therefore
                                // taken against current stock, not the value shown in the grid.
                                // Example: grid 40, current 38 after a sale, count 37 gives -1,
                                // not -3.
                                if (statusMode == "POSTED")
                                {
                                    cmd.CommandText = "SELECT Stok_Total FROM Items WHERE ItemID = @iid FOR UPDATE";
                                    // The command is reused for every statement, so the previous
                                    // parameters must be cleared first.
                                    cmd.Parameters.Clear();
                                    cmd.Parameters.AddWithValue("@iid", itemID);
                                    sys = Convert.ToInt32(cmd.ExecuteScalar());
                                }
                                int fisik = Convert.ToInt32(row.Cells["STOK_FISIK"].Value);
                                int sel = fisik - sys;
                                double hpp = Convert.ToDouble(row.Cells["HPP"].Value);
                                // Money value of the difference: -3 units at 1500 gives -4500.
                                double nomSel = sel * hpp;

                                cmd.CommandText = "INSERT INTO StockOpnameDetails (OpnameID, ItemID, Stok_Sistem, Stok_Fisik, Selisih, HPP_Satuan, Nominal_Selisih, Catatan) VALUES (@oid, @iid, @ss, @sf, @sel, @hpp, @nom, @cat)";
                                cmd.Parameters.Clear();
                                cmd.Parameters.AddWithValue("@oid", opnameID);
                                cmd.Parameters.AddWithValue("@iid", itemID);
                                cmd.Parameters.AddWithValue("@ss", sys);
                                cmd.Parameters.AddWithValue("@sf", fisik);
                                cmd.Parameters.AddWithValue("@sel", sel);
                                cmd.Parameters.AddWithValue("@hpp", hpp);
                                cmd.Parameters.AddWithValue("@nom", nomSel);
                                cmd.Parameters.AddWithValue("@cat", row.Cells["CATATAN"].Value?.ToString() ?? "");
                                cmd.ExecuteNonQuery();

                                // Only rows with a nonzero difference change stock and get a
                                // stock-card row; a zero difference leaves the item as it is.
                                if (statusMode == "POSTED" && sel != 0)
                                {
                                    // Losses are summed as positive amounts, so -4500 adds 4500 to
                                    // the loss total.
                                    if (sel > 0) totalSelisihLebihGlobal += nomSel;
                                    if (sel < 0) totalSelisihKurangGlobal += Math.Abs(nomSel);

                                    // A gain is booked as an incoming quantity and a loss as an
                                    // outgoing one, each with the absolute difference and the
                                    // other quantity at 0.
                                    string mutasi = sel > 0 ? "OPNAME IN" : "OPNAME OUT";
                                    int qtyIn = sel > 0 ? Math.Abs(sel) : 0;
                                    int qtyOut = sel < 0 ? Math.Abs(sel) : 0;
                                    string ket = "Opname " + txtNoOpname.Text + ": " + row.Cells["CATATAN"].Value?.ToString();

                                    // Stock is set to the counted figure itself, not adjusted by
                                    // the difference.
                                    cmd.CommandText = "UPDATE Items SET Stok_Total = @sfisik WHERE ItemID = @iid";
                                    cmd.Parameters.Clear();
                                    cmd.Parameters.AddWithValue("@sfisik", fisik);
                                    cmd.Parameters.AddWithValue("@iid", itemID);
                                    cmd.ExecuteNonQuery();

                                    cmd.CommandText = "INSERT INTO KartuStok (ItemID, Tipe_Mutasi, Qty_Masuk, Qty_Keluar, Qty_Jual, Keterangan, UserID) VALUES (@iid, @mutasi, @qin, @qout, 0, @ket, 1)";
                                    cmd.Parameters.Clear();
                                    cmd.Parameters.AddWithValue("@iid", itemID);
                                    cmd.Parameters.AddWithValue("@mutasi", mutasi);
                                    cmd.Parameters.AddWithValue("@qin", qtyIn);
                                    cmd.Parameters.AddWithValue("@qout", qtyOut);
                                    cmd.Parameters.AddWithValue("@ket", ket);
                                    cmd.ExecuteNonQuery();
                                }
                            }

                            cmd.Parameters.Clear();
                            if (statusMode == "POSTED")
                            {
                                // Journal entries are made only when some posted difference has a
                                // money value.
                                if (totalSelisihLebihGlobal > 0 || totalSelisihKurangGlobal > 0)
                                {
                                    string kodeAkunPersediaan = "";
                                    string kodeAkunBeban = "";
                                    string kodeAkunPendapatan = "";

                                    // Linked-account settings are read first; a blank account code
                                    // is ignored, which leaves that slot to the name search below.
                                    cmd.CommandText = "SELECT Jenis_Transaksi, Kode_Akun FROM Setting_Akun WHERE Jenis_Transaksi IN ('PERSEDIAAN_OBAT', 'BEBAN_SELISIH_STOK', 'PENDAPATAN_SELISIH_STOK')";
                                    using (NpgsqlDataReader reader = cmd.ExecuteReader())
                                    {
                                        while (reader.Read())
                                        {
                                            string jenis = reader["Jenis_Transaksi"].ToString()!;
                                            string akun = reader["Kode_Akun"].ToString()!;
                                            if (!string.IsNullOrEmpty(akun))
                                            {
                                                if (jenis == "PERSEDIAAN_OBAT") kodeAkunPersediaan = akun;
                                                if (jenis == "BEBAN_SELISIH_STOK") kodeAkunBeban = akun;
                                                if (jenis == "PENDAPATAN_SELISIH_STOK") kodeAkunPendapatan = akun;
                                            }
                                        }
                                    }

                                    // For each slot still empty, the chart of accounts is searched
                                    // by name pattern and the first match is taken.
                                    if (string.IsNullOrEmpty(kodeAkunPersediaan))
                                    {
                                        cmd.CommandText = "SELECT Kode_Akun FROM COA WHERE Nama_Akun ILIKE '%PERSEDIAAN%' LIMIT 1";
                                        object? hasilCariPersediaan = cmd.ExecuteScalar();
                                        if (hasilCariPersediaan != null) kodeAkunPersediaan = hasilCariPersediaan.ToString()!;
                                    }
                                    if (string.IsNullOrEmpty(kodeAkunBeban))
                                    {
                                        cmd.CommandText = "SELECT Kode_Akun FROM COA WHERE Nama_Akun ILIKE '%BEBAN%SELISIH%STOK%' OR Nama_Akun ILIKE '%BIAYA%SELISIH%STOK%' LIMIT 1";
                                        object? hasilCariBeban = cmd.ExecuteScalar();
                                        if (hasilCariBeban != null) kodeAkunBeban = hasilCariBeban.ToString()!;
                                    }
                                    if (string.IsNullOrEmpty(kodeAkunPendapatan))
                                    {
                                        cmd.CommandText = "SELECT Kode_Akun FROM COA WHERE Nama_Akun ILIKE '%PENDAPATAN%SELISIH%STOK%' LIMIT 1";
                                        object? hasilCariPendapatan = cmd.ExecuteScalar();
                                        if (hasilCariPendapatan != null) kodeAkunPendapatan = hasilCariPendapatan.ToString()!;
                                    }

                                    // All three accounts must be found, even when only gains or
                                    // only losses occurred. Otherwise the transaction is rolled
                                    // back, undoing the header, details, stock and stock-card
                                    // changes, and the method returns. Prices already saved by the
                                    // HPP prompt remain.
                                    if (string.IsNullOrEmpty(kodeAkunPersediaan) || string.IsNullOrEmpty(kodeAkunBeban) || string.IsNullOrEmpty(kodeAkunPendapatan))
                                    {
                                        tr.Rollback();
                                        this.Cursor = Cursors.Default;
                                        MessageBox.Show("Gagal Posting!\nAkun Jurnal untuk Persediaan atau Selisih Stok belum dikonfigurasi di Linked Accounts, " +
                                                        "dan sistem gagal menebak akun secara otomatis.\n\n" +
                                                        "Silakan atur kode akun tersebut di menu Setting Linked Accounts.",
                                                        "Sistem Akuntansi Terkunci", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                        return;
                                    }

                                    // The opname number also serves as the ledger voucher number.
                                    string noJurnal = txtNoOpname.Text.Trim();

                                    // Writes one ledger line and moves the account's running
                                    // balance. The insert merges with an existing row for the same
                                    // voucher and account by adding the amounts. For debit-normal
                                    // accounts the balance moves by debit minus credit, otherwise
                                    // by credit minus debit. Example: crediting 4500 to a
                                    // debit-normal inventory account changes its balance by -4500.
                                    Action<string, double, double, string> tulisJurnal = (kodeAkun, debit, kredit, ket) => {
                                        // ON CONFLICT needs a unique constraint on (NoBukti,
                                        // Kode_Akun). When both gains and losses occur, the
                                        // inventory account's credit and debit merge into one
                                        // ledger row.
                                        using (NpgsqlCommand cmdLog = new NpgsqlCommand("INSERT INTO BukuBesar (Tanggal, NoBukti, Kode_Akun, Debit, Kredit, Keterangan) VALUES (@tgl, @no, @ak, @deb, @kre, @ket) ON CONFLICT (NoBukti, Kode_Akun) DO UPDATE SET Debit = BukuBesar.Debit + @deb, Kredit = BukuBesar.Kredit + @kre", conn, tr))
                                        {
                                            cmdLog.Parameters.AddWithValue("@tgl", NpgsqlTypes.NpgsqlDbType.Timestamp, dtpTanggal.Value);
                                            cmdLog.Parameters.AddWithValue("@no", noJurnal);
                                            cmdLog.Parameters.AddWithValue("@ak", kodeAkun);
                                            cmdLog.Parameters.AddWithValue("@deb", debit);
                                            cmdLog.Parameters.AddWithValue("@kre", kredit);
                                            cmdLog.Parameters.AddWithValue("@ket", ket);
                                            cmdLog.ExecuteNonQuery();
                                        }

                                        string normalBalance = "DEBET";
                                        using (NpgsqlCommand cmdNormal = new NpgsqlCommand("SELECT Saldo_Normal FROM COA WHERE Kode_Akun = @ak", conn, tr))
                                        {
                                            cmdNormal.Parameters.AddWithValue("@ak", kodeAkun);
                                            object? res = cmdNormal.ExecuteScalar();
                                            // Without a COA row the account is treated as
                                            // debit-normal.
                                            if (res != null) normalBalance = res.ToString()!.ToUpper();
                                        }

                                        double nilaiPerubahan = (normalBalance == "DEBET" || normalBalance == "DB") ? (debit - kredit) : (kredit - debit);

                                        // InvariantCulture keeps a period as the decimal separator
                                        // in the SQL text.
                                        using (NpgsqlCommand cmdUp = new NpgsqlCommand("UPDATE COA SET Saldo_Current = Saldo_Current + " + nilaiPerubahan.ToString(System.Globalization.CultureInfo.InvariantCulture) + " WHERE Kode_Akun = @ak", conn, tr))
                                        {
                                            cmdUp.Parameters.AddWithValue("@ak", kodeAkun);
                                            cmdUp.ExecuteNonQuery();
                                        }
                                    };

                                    // Losses: debit the expense account and credit inventory by
                                    // the same total.
                                    if (totalSelisihKurangGlobal > 0)
                                    {
                                        tulisJurnal(kodeAkunBeban, totalSelisihKurangGlobal, 0, "Beban Selisih Kurang Opname " + noJurnal);
                                        tulisJurnal(kodeAkunPersediaan, 0, totalSelisihKurangGlobal, "Penyesuaian Fisik Kurang Opname " + noJurnal);
                                    }

                                    // Gains: debit inventory and credit the income account by the
                                    // same total.
                                    if (totalSelisihLebihGlobal > 0)
                                    {
                                        tulisJurnal(kodeAkunPersediaan, totalSelisihLebihGlobal, 0, "Penyesuaian Fisik Lebih Opname " + noJurnal);
                                        tulisJurnal(kodeAkunPendapatan, 0, totalSelisihLebihGlobal, "Pendapatan Selisih Lebih Opname " + noJurnal);
                                    }
                                }
                            }
                        }

                        tr.Commit();
                    }
                    catch (Exception ex)
                    {
                        // Any failure undoes the whole transaction and returns before the balance
                        // rebuild and the log.
                        tr.Rollback();
                        MessageBox.Show("Error Database: " + ex.Message);
                        return;
                    }
                }
            }

            // After commit, every row's monthly balances are rebuilt, including rows with no
            // difference; these calls run outside the transaction.
            if (statusMode == "POSTED")
            {
                foreach (DataGridViewRow row in dgvOpname.Rows)
                {
                    RekalkulasiStokSaldo(Convert.ToInt32(row.Cells["ITEMID"].Value), row.Cells["KODE"].Value.ToString()!);
                }
            }

            try
            {
                GalsaNo.Helpers.DatabaseHelper.CatatLog(
                    statusMode == "POSTED" ? "POSTING" : "SIMPAN DRAFT", 
                    "STOK OPNAME", 
                    "Opname " + txtNoOpname.Text.Trim() + " berhasil di-" + statusMode
                );
            } catch { }

            MessageBox.Show(statusMode == "POSTED" ? "Opname FINAL berhasil diposting. Stok dan Buku Besar telah disesuaikan." : "Draft Opname tersimpan.", "Sukses");
            // Returns to the history, which reloads and shows the saved document.
            btnKembali.PerformClick();
        }

        /// <summary>
        /// Modal prompt for an item's unit cost. Saving a value above 0 writes it to
        /// Items.Harga_Modal_Average straight away and returns it; closing the dialog any other way
        /// returns 0.
        /// </summary>
        private double TampilkanPopupInputHPP(int itemID, string namaObat)
        {
            double hasilHPP = 0;

            Form fInput = new Form { 
                Width = 500, Height = 300, 
                Text = "Update Harga Modal Master", 
                StartPosition = FormStartPosition.CenterScreen, 
                FormBorderStyle = FormBorderStyle.FixedDialog, 
                MaximizeBox = false, 
                MinimizeBox = false, 
                BackColor = Color.White 
            };

            Label lblKunci = new Label { Text = "HPP BARANG MASIH NOL!", Font = new Font("Segoe UI", 16, FontStyle.Bold), ForeColor = Color.White, BackColor = Color.FromArgb(220, 53, 69), Dock = DockStyle.Top, Height = 60, TextAlign = ContentAlignment.MiddleCenter };
            Label lblInfo = new Label { Text = "Sistem mendeteksi Harga Modal (HPP) untuk obat:\n'" + namaObat + "'\nmasih kosong. Silakan isi HPP (Per Satuan Terkecil) untuk melanjutkan:", Font = new Font("Segoe UI", 11), Left = 20, Top = 80, Width = 440, AutoSize = true, MaximumSize = new Size(440, 0) };

            TextBox txtHpp = new TextBox { Font = new Font("Consolas", 24, FontStyle.Bold), Left = 20, Top = 160, Width = 440, TextAlign = HorizontalAlignment.Center };
            Button btnSimpan = new Button { Text = "SIMPAN HPP & LANJUTKAN", Font = new Font("Segoe UI", 12, FontStyle.Bold), BackColor = Color.Green, ForeColor = Color.White, Left = 20, Top = 210, Width = 440, Height = 45, FlatStyle = FlatStyle.Flat };

            fInput.Controls.AddRange(new Control[] { lblKunci, lblInfo, txtHpp, btnSimpan });

            // On focus the text is reduced to plain digits and selected; on leaving it is shown
            // with thousand separators, so 15000 becomes 15,000. Saving strips the separators
            // again, so the stored value is 15000.
            txtHpp.GotFocus += (s, e) => { 
                string cleaned = new string(txtHpp.Text.Where(char.IsDigit).ToArray()); 
                txtHpp.Text = string.IsNullOrEmpty(cleaned) ? "0" : cleaned; 
                txtHpp.SelectAll(); 
            };
            txtHpp.LostFocus += (s, e) => { 
                string val = new string(txtHpp.Text.Where(char.IsDigit).ToArray());
                if (string.IsNullOrEmpty(val)) val = "0"; 
                txtHpp.Text = Convert.ToDouble(val).ToString("N0", System.Globalization.CultureInfo.InvariantCulture); 
            };
            // Only digits and control keys are accepted, so a fractional price cannot be entered.
            txtHpp.KeyPress += (s, e) => { if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar)) e.Handled = true; };

            btnSimpan.Click += (s, e) => {
                string v = new string(txtHpp.Text.Where(char.IsDigit).ToArray());
                double valHpp = string.IsNullOrEmpty(v) ? 0 : Convert.ToDouble(v);

                if (valHpp <= 0) { 
                    MessageBox.Show("Harga Modal harus lebih dari Rp 0!", "Validasi", MessageBoxButtons.OK, MessageBoxIcon.Warning); 
                    txtHpp.Focus(); 
                    return; 
                }

                try
                {
                    GalsaNo.Helpers.DatabaseHelper.ExecuteNonQuery($"UPDATE Items SET Harga_Modal_Average = {valHpp.ToString(System.Globalization.CultureInfo.InvariantCulture)} WHERE ItemID = {itemID}");
                    hasilHPP = valHpp;
                    // Setting DialogResult on the modal form closes it, and ShowDialog below then
                    // returns.
                    fInput.DialogResult = DialogResult.OK;
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Gagal menyimpan HPP ke Master Barang: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            };

            fInput.ShowDialog();
            return hasilHPP;
        }

        /// <summary>
        /// Loads a saved opname into the entry panel: the header fields, then one grid row per
        /// detail with its saved system stock, count, difference, note and unit cost. It sets
        /// activeOpnameID so the next save updates this document. If the id is not found, nothing
        /// changes and the history stays visible.
        /// </summary>
        private void TarikDraft(long id)
        {
            DataTable dt = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery($"SELECT * FROM StockOpname WHERE OpnameID = {id}");
            if (dt.Rows.Count > 0)
            {
                activeOpnameID = id;
                txtNoOpname.Text = dt.Rows[0]["No_Opname"].ToString();
                txtKeterangan.Text = dt.Rows[0]["Keterangan"].ToString();
                dtpTanggal.Value = Convert.ToDateTime(dt.Rows[0]["Tanggal"]);
                dgvOpname.Rows.Clear();

                DataTable detail = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery($@"SELECT d.*, i.Kode_Barang, i.Nama_Barang, i.Kemasan_Jual 
                                           FROM StockOpnameDetails d JOIN Items i ON d.ItemID = i.ItemID 
                                           WHERE d.OpnameID = {id}");
                foreach (DataRow r in detail.Rows)
                {
                    // Values follow the SetupGridOpname column order; the system stock is the one
                    // saved with the draft, which posting rereads later.
                    dgvOpname.Rows.Add(r["ItemID"], r["Kode_Barang"], r["Nama_Barang"], r["Kemasan_Jual"], r["Stok_Sistem"], r["Stok_Fisik"], r["Selisih"], r["Catatan"], r["HPP_Satuan"]);
                }
                pnlRiwayat.Visible = false;
                pnlInput.Visible = true;
            }
        }

        /// <summary>
        /// Rebuilds an item's monthly opening and closing stock in STOK_SALDO from its opening
        /// stock and stock-card history. All rows for the code are deleted, movements are walked in
        /// date order, and a row is written whenever the month changes. Months without movement get
        /// flat rows, and rows continue up to the current month. Example, starting in the month of
        /// the first movement: opening 10, +5, then -3 two months later gives 10→15, 15→15, 15→12,
        /// then 12→12 until now.
        /// </summary>
        private void RekalkulasiStokSaldo(int itemID, string kodeBarang)
        {
            double stokAwalItem = 0;
            try
            {
                // Opening stock comes from Items.Stok_Awal; a null value or a failed read leaves
                // 0.
                DataTable dtAwalItem = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery($"SELECT Stok_Awal FROM Items WHERE ItemID = {itemID}");
                if (dtAwalItem.Rows.Count > 0 && dtAwalItem.Rows[0]["Stok_Awal"] != DBNull.Value)
                {
                    stokAwalItem = Convert.ToDouble(dtAwalItem.Rows[0]["Stok_Awal"]);
                }
            }
            catch { }

            // STOK_SALDO rows are keyed by item code while KartuStok is read by ItemID, so the
            // method needs both.
            GalsaNo.Helpers.DatabaseHelper.ExecuteNonQuery($"DELETE FROM STOK_SALDO WHERE Kode_Barang = '{kodeBarang.Replace("'", "''")}'");
            // The AWAL entry is left out because the opening stock already comes from
            // Items.Stok_Awal; LogID breaks ties between movements with the same timestamp.
            DataTable history = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery($"SELECT Tanggal, Qty_Masuk, Qty_Keluar, Qty_Jual FROM KartuStok WHERE ItemID = {itemID} AND Tipe_Mutasi != 'AWAL' ORDER BY Tanggal ASC, LogID ASC");

            int currentBulan = DateTime.Now.Month;
            int currentTahun = DateTime.Now.Year;
            // The first month defaults to the current month. It moves to the month of the 'AWAL'
            // entry when one exists, or else to the month of the first movement, so the balance
            // series begins where the item's history begins.
            DataTable dtAwal = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery($"SELECT Tanggal FROM KartuStok WHERE ItemID = {itemID} AND Tipe_Mutasi = 'AWAL'");
            // Only the first row's date is used, which for the history is its earliest movement
            // because of the ORDER BY.
            DataTable dtMulai = dtAwal.Rows.Count > 0 ? dtAwal : history;
            if (dtMulai.Rows.Count > 0)
            {
                DateTime tgl = Convert.ToDateTime(dtMulai.Rows[0]["Tanggal"]);
                currentBulan = tgl.Month;
                currentTahun = tgl.Year;
            }

            double runningStok = stokAwalItem;
            double awalBulanIni = stokAwalItem;

            foreach (DataRow row in history.Rows)
            {
                DateTime tgl = Convert.ToDateTime(row["Tanggal"]);

                // A movement in a new month closes the current month before its own quantity is
                // added.
                if (tgl.Month != currentBulan || tgl.Year != currentTahun)
                {
                    SimpanStokSaldo(kodeBarang, currentBulan, currentTahun, awalBulanIni, runningStok);

                    // Fills the months strictly between the closed month and the movement's month
                    // with opening equal to closing. The break stops before the movement's own
                    // month, which opens below.
                    while (currentTahun < tgl.Year || (currentTahun == tgl.Year && currentBulan < tgl.Month))
                    {
                        currentBulan++;
                        if (currentBulan > 12) { currentBulan = 1; currentTahun++; }
                        if (currentTahun == tgl.Year && currentBulan == tgl.Month) break;
                        SimpanStokSaldo(kodeBarang, currentBulan, currentTahun, runningStok, runningStok);
                    }

                    currentBulan = tgl.Month;
                    currentTahun = tgl.Year;
                    // The new month opens at the running stock before this movement is applied.
                    awalBulanIni = runningStok;
                }

                // Net change of one movement is incoming minus outgoing and sold: in 5, out 1 and
                // sold 2 add 2.
                runningStok += (Convert.ToDouble(row["Qty_Masuk"]) - (Convert.ToDouble(row["Qty_Keluar"]) + Convert.ToDouble(row["Qty_Jual"])));
            }

            // Writes the month that holds the last movement, or the start month when there were no
            // movements.
            SimpanStokSaldo(kodeBarang, currentBulan, currentTahun, awalBulanIni, runningStok);

            int bulanIni = DateTime.Now.Month;
            int tahunIni = DateTime.Now.Year;

            // Carries the final stock forward month by month up to the current month, one flat row
            // each; nothing is written when the last month is already the current one or later.
            while (currentTahun < tahunIni || (currentTahun == tahunIni && currentBulan < bulanIni))
            {
                currentBulan++;
                if (currentBulan > 12) { currentBulan = 1; currentTahun++; }
                SimpanStokSaldo(kodeBarang, currentBulan, currentTahun, runningStok, runningStok);
            }
        }

        /// <summary>
        /// Inserts one balance row; the values go directly into the SQL text, with quotes in the
        /// code doubled.
        /// </summary>
        private void SimpanStokSaldo(string kodeBarang, int bulan, int tahun, double awal, double akhir)
        {
            GalsaNo.Helpers.DatabaseHelper.ExecuteNonQuery($"INSERT INTO STOK_SALDO (Kode_Barang, Bulan, Tahun, Saldo_Awal, Saldo_Akhir) VALUES ('{kodeBarang.Replace("'", "''")}', {bulan}, {tahun}, {awal}, {akhir})");
        }

        // =========================================================================
        // FITUR CETAK BUKTI STOK OPNAME (PRATINJAU + DIALOG PILIH PRINTER)
        // =========================================================================
        private void CetakBuktiOpname(long opnameID)
        {
            // Stores the id for the page handler, then opens a maximised preview. The preview
            // toolbar's own print button, found by the name printToolStripButton, is swapped for
            // one with the same icon that opens a PrintDialog first, so a printer can be chosen.
            // If that button is not found, the preview keeps its standard one.
            this.printOpnameID = opnameID;
            PrintDocument pd = new PrintDocument();
            pd.PrintPage += new PrintPageEventHandler(PdOpname_PrintPage);
            // Preview rendering and printing are separate runs over the same document, so the row
            // index must return to 0 at the start of each run.
            pd.BeginPrint += (s, ev) => { this.printOpname_RowIndex = 0; };
            
            PrintPreviewDialog ppd = new PrintPreviewDialog { Document = pd, WindowState = FormWindowState.Maximized };
            
            // Ganti tombol cetak bawaan pratinjau dengan PrintDialog
            ToolStrip? ts = (ToolStrip?)ppd.Controls.OfType<Control>().FirstOrDefault(c => c is ToolStrip);
            if (ts != null)
            {
                ToolStripItem? printItem = ts.Items["printToolStripButton"];
                if (printItem != null)
                {
                    Image iconPrinter = printItem.Image!;
                    ts.Items.Remove(printItem);

                    ToolStripButton btnNativePrint = new ToolStripButton("", iconPrinter);
                    btnNativePrint.ToolTipText = "Cetak Dokumen & Pilih Printer";
                    // The dialog passes the chosen printer settings to pd before pd.Print runs the
                    // page handler again from row 0.
                    btnNativePrint.Click += (s, ev) => {
                        PrintDialog pDialog = new PrintDialog { Document = pd };
                        if (pDialog.ShowDialog() == DialogResult.OK) pd.Print();
                    };
                    ts.Items.Insert(0, btnNativePrint);
                }
            }
            
            ppd.ShowDialog();
        }

        /// <summary>
        /// Draws the count slip, continuing on further pages when rows or the closing block do not
        /// fit. Each row has a fixed height of 25, plus 20 when a note exists.
        /// </summary>
        private void PdOpname_PrintPage(object? sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics!;
            // Side margins are 50 from the page edges of PageBounds, while the page breaks below
            // test against MarginBounds.Bottom.
            int startX = 50; int rightX = e.PageBounds.Width - 50; int currentY = 50;

            Font fontTitle = new Font("Segoe UI", 16, FontStyle.Bold); 
            Font fontH2 = new Font("Segoe UI", 14, FontStyle.Bold | FontStyle.Underline);
            
            Font fontHeader = new Font("Segoe UI", 11, FontStyle.Regular); 
            Font fontHeaderBold = new Font("Segoe UI", 11, FontStyle.Bold);
            
            Font fontSubHeader = new Font("Segoe UI", 10, FontStyle.Bold); 
            Font fontBody = new Font("Segoe UI", 10, FontStyle.Regular);
            
            Font fontFooter = new Font("Segoe UI", 11, FontStyle.Regular);

            // Formating string yang kuat & bersih (Eliminasi Elipsis Kepotong)
            StringFormat fmtLeft = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center }; 
            StringFormat fmtCenter = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center }; 
            StringFormat fmtRight = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
            // Item names use an ellipsis on one line instead of wrapping into the next row.
            StringFormat fmtLeftTrim = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter, FormatFlags = StringFormatFlags.NoWrap };

            string namaTokoGenerik = namaTokoDinamis;
            g.DrawString(namaTokoGenerik, fontTitle, Brushes.Black, startX, currentY); 
            currentY += 40;

            // KOP GARIS
            g.DrawLine(new Pen(Color.LightGray, 2), startX, currentY, rightX, currentY);
            currentY += 30;

            // Header data is queried on every page, because each page redraws the shop name,
            // title, header block and column headings. An unknown id stops after the shop name and
            // the rule.
            DataTable dtOpname = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery($"SELECT * FROM StockOpname WHERE OpnameID = {this.printOpnameID}");
            if (dtOpname.Rows.Count == 0) return;
            DataRow headerRow = dtOpname.Rows[0];

            g.DrawString("BUKTI STOK OPNAME", fontH2, Brushes.Black, e.PageBounds.Width / 2, currentY, fmtCenter);
            currentY += 40;

            // KOORDINAT HORIZONTAL BIHAI TARIKAN TEKS KONSTAN YANG BERSIH
            int xLeftLbl = startX;
            int xLeftSep = startX + 100;
            int xLeftVal = startX + 120;

            int xRightLbl = rightX - 280;
            int xRightSep = rightX - 160;
            int xRightVal = rightX - 140;

            // HEADER INFORMASI BARIS 1
            g.DrawString("No Opname", fontHeader, Brushes.Black, xLeftLbl, currentY);
            g.DrawString(":", fontHeader, Brushes.Black, xLeftSep, currentY);
            g.DrawString(headerRow["No_Opname"].ToString()!, fontHeaderBold, Brushes.Black, xLeftVal, currentY);

            g.DrawString("Status", fontHeader, Brushes.Black, xRightLbl, currentY);
            g.DrawString(":", fontHeader, Brushes.Black, xRightSep, currentY);
            g.DrawString(headerRow["Status"].ToString()!, fontHeaderBold, Brushes.Black, xRightVal, currentY);
            
            currentY += 25;

            // HEADER INFORMASI BARIS 2
            g.DrawString("Tanggal", fontHeader, Brushes.Black, xLeftLbl, currentY);
            g.DrawString(":", fontHeader, Brushes.Black, xLeftSep, currentY);
            g.DrawString(Convert.ToDateTime(headerRow["Tanggal"]).ToString("dd MMM yyyy"), fontHeader, Brushes.Black, xLeftVal, currentY);
            
            currentY += 40;

            // TABEL HEADER BACKGROUND GELAP
            g.FillRectangle(new SolidBrush(Color.FromArgb(44, 51, 56)), startX, currentY, rightX - startX, 35);
            
            RectangleF rKode = new RectangleF(startX + 10, currentY, 90, 35);
            // The name column takes whatever width the fixed numeric columns leave: a page 850
            // wide gives rightX 800 and a width of 800 - 400 - 150 = 250.
            RectangleF rNama = new RectangleF(startX + 100, currentY, rightX - 400 - (startX + 100), 35);
            RectangleF rSisSys = new RectangleF(rightX - 400, currentY, 70, 35);
            RectangleF rSisFis = new RectangleF(rightX - 330, currentY, 70, 35);
            RectangleF rSisSel = new RectangleF(rightX - 260, currentY, 70, 35);
            RectangleF rSisH = new RectangleF(rightX - 190, currentY, 80, 35);
            RectangleF rSisN = new RectangleF(rightX - 110, currentY, 100, 35);

            g.DrawString("KODE", fontSubHeader, Brushes.White, rKode, fmtLeft);
            g.DrawString("NAMA BARANG / OBAT", fontSubHeader, Brushes.White, rNama, fmtLeft);
            g.DrawString("S.SISTEM", fontSubHeader, Brushes.White, rSisSys, fmtCenter);
            g.DrawString("S.FISIK", fontSubHeader, Brushes.White, rSisFis, fmtCenter);
            g.DrawString("SELISIH", fontSubHeader, Brushes.White, rSisSel, fmtCenter);
            g.DrawString("HPP", fontSubHeader, Brushes.White, rSisH, fmtRight);
            g.DrawString("N. SELISIH", fontSubHeader, Brushes.White, rSisN, fmtRight);
            currentY += 45;

            // LOOPING ISI BARANG
            DataTable dtItems = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery($@"SELECT d.*, i.Kode_Barang, i.Nama_Barang 
                                  FROM StockOpnameDetails d JOIN Items i ON d.ItemID = i.ItemID 
                                  WHERE d.OpnameID = {this.printOpnameID}");

            // The running total must cover every row of the document, so on later pages the rows
            // of earlier pages are summed first. Example: a page starting at row 30 adds rows 0 to
            // 29 before drawing.
            double totalNominalSelisihGlobal = 0;
            int barisAwalHalaman = printOpname_RowIndex;
            for (int i = 0; i < barisAwalHalaman; i++) totalNominalSelisihGlobal += Convert.ToDouble(dtItems.Rows[i]["Nominal_Selisih"]);

            for (; printOpname_RowIndex < dtItems.Rows.Count; printOpname_RowIndex++)
            {
                // A new page starts when another row, reckoned as 45 high, would pass the bottom
                // margin. The first row of a page is drawn regardless, so every page advances.
                if (printOpname_RowIndex > barisAwalHalaman && currentY + 45 > e.MarginBounds.Bottom) { e.HasMorePages = true; return; }
                DataRow item = dtItems.Rows[printOpname_RowIndex];
                RectangleF rKodeB = new RectangleF(startX + 10, currentY, 90, 25);
                RectangleF rNamaB = new RectangleF(startX + 100, currentY, rightX - 400 - (startX + 100), 25);
                RectangleF rSisSysB = new RectangleF(rightX - 400, currentY, 70, 25);
                RectangleF rSisFisB = new RectangleF(rightX - 330, currentY, 70, 25);
                RectangleF rSisSelB = new RectangleF(rightX - 260, currentY, 70, 25);
                RectangleF rSisHB = new RectangleF(rightX - 190, currentY, 80, 25);
                RectangleF rSisNB = new RectangleF(rightX - 110, currentY, 100, 25);

                g.DrawString(item["Kode_Barang"].ToString()!, fontBody, Brushes.Black, rKodeB, fmtLeft);
                g.DrawString(item["Nama_Barang"].ToString()!, fontBody, Brushes.Black, rNamaB, fmtLeftTrim);
                g.DrawString(item["Stok_Sistem"].ToString()!, fontBody, Brushes.Black, rSisSysB, fmtCenter);
                g.DrawString(item["Stok_Fisik"].ToString()!, fontBody, Brushes.Black, rSisFisB, fmtCenter);
                
                // Red for a shortage, green for a surplus, black for none; the money column reuses
                // the same brush.
                int selisihNilai = Convert.ToInt32(item["Selisih"]);
                Brush selBrush = selisihNilai < 0 ? Brushes.Red : (selisihNilai > 0 ? Brushes.Green : Brushes.Black);
                g.DrawString(selisihNilai.ToString(), fontBody, selBrush, rSisSelB, fmtCenter);
                
                double hppVal = Convert.ToDouble(item["HPP_Satuan"]);
                double nomSel = Convert.ToDouble(item["Nominal_Selisih"]);
                totalNominalSelisihGlobal += nomSel;
                
                g.DrawString(hppVal.ToString("N0"), fontBody, Brushes.Black, rSisHB, fmtRight);
                g.DrawString(nomSel.ToString("N0"), fontBody, selBrush, rSisNB, fmtRight);
                currentY += 25;
                
                string cat = item["Catatan"].ToString()!;
                // A note adds a 20-high italic line under the row, so a row with a note takes 45
                // and a row without one takes 25.
                if (!string.IsNullOrEmpty(cat))
                {
                    g.DrawString("Ket: " + cat, new Font("Segoe UI", 9, FontStyle.Italic), Brushes.DimGray, new RectangleF(startX + 100, currentY, rightX - (startX + 100), 20), fmtLeft);
                    currentY += 20;
                }
            }

            // The closing block needs 185 units of height. If it does not fit after rows were
            // drawn on this page, it moves to a new page. There the loop draws no rows, and the
            // index check lets the block through.
            if (printOpname_RowIndex > barisAwalHalaman && currentY + 185 > e.MarginBounds.Bottom) { e.HasMorePages = true; return; }
            g.DrawLine(new Pen(Color.Black, 1), startX, currentY, rightX, currentY);
            currentY += 15;

            // KETERANGAN PINDAH KE KIRI BAWAH DENGAN KOORDINAT LANGSUNG BERSIH
            g.DrawString("Keterangan:", fontHeader, Brushes.Black, startX, currentY);
            g.DrawString(headerRow["Keterangan"].ToString()!, fontBody, Brushes.DimGray, startX, currentY + 20);

            // GRID TOTAL SELISIH BERSIH
            int xSumLbl = rightX - 320;
            int xSumVal = rightX - 140;

            g.FillRectangle(new SolidBrush(Color.FromArgb(230, 240, 250)), xSumLbl - 10, currentY, 330, 35);
            StringFormat fmtSimpleLeft = new StringFormat { Alignment = StringAlignment.Near, LineAlignment = StringAlignment.Center, FormatFlags = StringFormatFlags.NoWrap };

            g.DrawString("TOTAL SELISIH (Rp)", fontHeaderBold, Brushes.Black, new RectangleF(xSumLbl, currentY, 170, 35), fmtSimpleLeft);
            Brush totalBrush = totalNominalSelisihGlobal < 0 ? Brushes.Red : (totalNominalSelisihGlobal > 0 ? Brushes.Green : Brushes.Black);
            g.DrawString(totalNominalSelisihGlobal.ToString("N0"), fontHeaderBold, totalBrush, new RectangleF(xSumVal, currentY, 130, 35), fmtRight);
            currentY += 70;

            // AREA TANDA TANGAN KENCENG HITAM
            int bW = 200;
            // Three signature blocks, each 200 wide, sit at the left edge, the centre and the
            // right edge, with 80 units of space for signing above the blank lines.
            RectangleF rTtd1 = new RectangleF(startX, currentY, bW, 20); 
            RectangleF rTtd2 = new RectangleF(e.PageBounds.Width / 2 - (bW / 2), currentY, bW, 20); 
            RectangleF rTtd3 = new RectangleF(rightX - bW, currentY, bW, 20);
            
            g.DrawString("Dibuat Oleh,", fontFooter, Brushes.Black, rTtd1, fmtCenter); 
            g.DrawString("Diperiksa Oleh,", fontFooter, Brushes.Black, rTtd2, fmtCenter); 
            g.DrawString("Mengetahui,", fontFooter, Brushes.Black, rTtd3, fmtCenter);
            currentY += 80;
            
            rTtd1.Y = currentY; rTtd2.Y = currentY; rTtd3.Y = currentY;
            g.DrawString("(__________________)", fontFooter, Brushes.Black, rTtd1, fmtCenter);
            g.DrawString("(__________________)", fontFooter, Brushes.Black, rTtd2, fmtCenter);
            g.DrawString("(__________________)", fontFooter, Brushes.Black, rTtd3, fmtCenter);
        }

        /// <summary>
        /// Shows a saved opname in a fixed read-only dialog: header labels on top, a grid of
        /// details from the database, and the total money difference at the bottom. Differences and
        /// their values are coloured by sign, and any error shows a single message.
        /// </summary>
        private void TampilkanDetailOpnameReadOnly(long opnameID)
        {
            try
            {
                DataTable dtHeader = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery($"SELECT * FROM StockOpname WHERE OpnameID = {opnameID}");
                if (dtHeader.Rows.Count == 0) return;
                DataRow h = dtHeader.Rows[0];

                Form fLihat = new Form();
                fLihat.Text = "🔍 Rincian Stok Opname (Read-Only)";
                fLihat.Size = new Size(850, 550);
                fLihat.StartPosition = FormStartPosition.CenterScreen;
                fLihat.FormBorderStyle = FormBorderStyle.FixedDialog;
                fLihat.BackColor = Color.White;
                fLihat.MinimizeBox = false;
                fLihat.MaximizeBox = false;

                Panel pnlAtasLihat = new Panel { Dock = DockStyle.Top, Height = 110, BackColor = Color.FromArgb(243, 244, 246) };
                fLihat.Controls.Add(pnlAtasLihat);

                Label lblJudul = new Label { Text = "RINCIAN STOK OPNAME", Location = new Point(20, 15), AutoSize = true, Font = new Font("Segoe UI", 14, FontStyle.Bold), ForeColor = Color.FromArgb(31, 41, 55) };
                Label lblInfo = new Label { Text = "No. Opname : " + h["No_Opname"].ToString(), Location = new Point(20, 50), AutoSize = true, Font = new Font("Segoe UI", 10) };
                // POSTED shows in green and any other status in orange.
                Label lblStatus = new Label { Text = "Status         : " + h["Status"].ToString(), Location = new Point(20, 75), AutoSize = true, Font = new Font("Segoe UI", 10, FontStyle.Bold), ForeColor = h["Status"].ToString() == "POSTED" ? Color.FromArgb(46, 204, 113) : Color.FromArgb(243, 156, 18) };
                string tglStr = h["Tanggal"] != DBNull.Value ? Convert.ToDateTime(h["Tanggal"]).ToString("dd MMM yyyy") : "-";
                Label lblTgl = new Label { Text = "Tanggal Opname : " + tglStr, Location = new Point(450, 50), AutoSize = true, Font = new Font("Segoe UI", 10) };
                Label lblKet = new Label { Text = "Catatan Global   : " + h["Keterangan"].ToString(), Location = new Point(450, 75), AutoSize = true, Font = new Font("Segoe UI", 10) };

                pnlAtasLihat.Controls.Add(lblJudul);
                pnlAtasLihat.Controls.Add(lblInfo);
                pnlAtasLihat.Controls.Add(lblStatus);
                pnlAtasLihat.Controls.Add(lblTgl);
                pnlAtasLihat.Controls.Add(lblKet);

                Panel pnlTengahLihat = new Panel { Dock = DockStyle.Fill, Padding = new Padding(20, 10, 20, 20), BackColor = Color.White };
                fLihat.Controls.Add(pnlTengahLihat);

                DataGridView dgvLihat = new DataGridView();
                dgvLihat.Dock = DockStyle.Fill;
                dgvLihat.AllowUserToAddRows = false;
                dgvLihat.ReadOnly = true;
                dgvLihat.BackgroundColor = Color.White;
                dgvLihat.RowHeadersVisible = false;
                dgvLihat.EnableHeadersVisualStyles = false;
                dgvLihat.BorderStyle = BorderStyle.None;
                dgvLihat.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
                dgvLihat.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56);
                dgvLihat.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
                dgvLihat.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 10, FontStyle.Bold);
                dgvLihat.ColumnHeadersHeight = 45;
                dgvLihat.RowTemplate.Height = 35;
                dgvLihat.DefaultCellStyle.SelectionBackColor = Color.FromArgb(240, 246, 250);
                dgvLihat.DefaultCellStyle.SelectionForeColor = Color.Black;

                dgvLihat.Columns.Add("Nama", "Nama Obat");
                dgvLihat.Columns[0].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dgvLihat.Columns.Add("Sys", "Sistem"); dgvLihat.Columns[1].Width = 70; dgvLihat.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvLihat.Columns.Add("Fis", "Fisik"); dgvLihat.Columns[2].Width = 70; dgvLihat.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvLihat.Columns.Add("Sel", "Selisih"); dgvLihat.Columns[3].Width = 70; dgvLihat.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                dgvLihat.Columns[3].DefaultCellStyle.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                dgvLihat.Columns.Add("Hpp", "HPP"); dgvLihat.Columns[4].Width = 90; dgvLihat.Columns[4].DefaultCellStyle.Format = "N0"; dgvLihat.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                dgvLihat.Columns.Add("Nom", "Nilai (Rp)"); dgvLihat.Columns[5].Width = 110; dgvLihat.Columns[5].DefaultCellStyle.Format = "N0"; dgvLihat.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight; dgvLihat.Columns[5].DefaultCellStyle.Font = new Font("Segoe UI", 10, FontStyle.Bold);
                dgvLihat.Columns.Add("Cat", "Catatan"); dgvLihat.Columns[6].Width = 180;

                DataTable dtDetail = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery($@"SELECT i.Nama_Barang, d.Stok_Sistem, d.Stok_Fisik, d.Selisih, 
                                      d.HPP_Satuan, d.Nominal_Selisih, d.Catatan 
                                      FROM StockOpnameDetails d JOIN Items i ON d.ItemID = i.ItemID 
                                      WHERE d.OpnameID = {opnameID}");

                double totalNominalGlobal = 0;
                foreach (DataRow r in dtDetail.Rows)
                {
                    int selBaris = Convert.ToInt32(r["Selisih"]);
                    double nomBaris = Convert.ToDouble(r["Nominal_Selisih"]);
                    totalNominalGlobal += nomBaris;

                    int rowIdx = dgvLihat.Rows.Add(r["Nama_Barang"], r["Stok_Sistem"], r["Stok_Fisik"], selBaris, r["HPP_Satuan"], nomBaris, r["Catatan"]);

                    if (selBaris < 0)
                    {
                        dgvLihat.Rows[rowIdx].Cells[3].Style.ForeColor = Color.Red;
                        dgvLihat.Rows[rowIdx].Cells[5].Style.ForeColor = Color.Red;
                    }
                    else if (selBaris > 0)
                    {
                        dgvLihat.Rows[rowIdx].Cells[3].Style.ForeColor = Color.Green;
                        dgvLihat.Rows[rowIdx].Cells[5].Style.ForeColor = Color.Green;
                    }
                }

                pnlTengahLihat.Controls.Add(dgvLihat);
                dgvLihat.BringToFront();
                // Docking is laid out from the back of the z-order. Bringing the fill panel to the
                // front makes it take the space left after the top and bottom panels are docked.
                pnlTengahLihat.BringToFront();

                Panel pnlBawahLihat = new Panel { Dock = DockStyle.Bottom, Height = 70, BackColor = Color.FromArgb(243, 244, 246) };
                fLihat.Controls.Add(pnlBawahLihat);

                Label lblTotal = new Label { Text = "TOTAL SELISIH: Rp " + totalNominalGlobal.ToString("N0"), AutoSize = false, Width = 450, Height = 70, TextAlign = ContentAlignment.MiddleRight, Font = new Font("Segoe UI", 14, FontStyle.Bold) };
                lblTotal.ForeColor = totalNominalGlobal < 0 ? Color.Red : (totalNominalGlobal > 0 ? Color.Green : Color.FromArgb(31, 41, 55));
                // The total label is placed by its Left value, 485 in from the form's width, at
                // the right of the bottom panel; the dialog has a fixed border, so the user cannot
                // resize it.
                lblTotal.Left = fLihat.Width - 485; 
                pnlBawahLihat.Controls.Add(lblTotal);

                fLihat.ShowDialog();
            }
            catch (Exception ex) { MessageBox.Show("Gagal memuat rincian Opname: " + ex.Message, "Error"); }
        }
		/// <summary>
		/// While the window handle is destroyed, both cards are hidden first, with any exception
		/// ignored, before the base handling runs.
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

        // =========================================================================
        // FITUR BARU: CETAK KERTAS KERJA STOK OPNAME
        // =========================================================================
        private void TampilkanPopupKertasKerja()
        {
            // Dialog that chooses which items the counting worksheet lists: all active items, one
            // rack location, or one drug class. Picking a filter fills the second list with that
            // column's distinct non-empty values; printing requires a value unless all items are
            // chosen.
            Form fPopup = new Form { 
                Width = 500, Height = 360, 
                Text = "Cetak Kertas Kerja Opname", 
                StartPosition = FormStartPosition.CenterScreen,
                FormBorderStyle = FormBorderStyle.FixedDialog,
                MaximizeBox = false, MinimizeBox = false, BackColor = Color.White
            };

            Label lblHeader = new Label { Text = "FILTER KERTAS KERJA", Font = new Font("Segoe UI", 16, FontStyle.Bold), ForeColor = Color.White, BackColor = Color.FromArgb(44, 51, 56), Dock = DockStyle.Top, Height = 60, TextAlign = ContentAlignment.MiddleCenter };
            
            Label lblTipe = new Label { Text = "Filter Berdasarkan:", Left = 30, Top = 80, Width = 420, Font = new Font("Segoe UI", 10, FontStyle.Bold) };
            ComboBox cmbTipe = new ComboBox { Left = 30, Top = 105, Width = 420, Font = new Font("Segoe UI", 12), DropDownStyle = ComboBoxStyle.DropDownList };
            cmbTipe.Items.AddRange(new[] { "SEMUA DATA (TIDAK DISARANKAN)", "LOKASI RAK", "GOLONGAN OBAT" });
            
            Label lblValue = new Label { Text = "Pilih Nilai Filter:", Left = 30, Top = 150, Width = 420, Font = new Font("Segoe UI", 10, FontStyle.Bold), Visible = false };
            ComboBox cmbValue = new ComboBox { Left = 30, Top = 175, Width = 420, Font = new Font("Segoe UI", 12), DropDownStyle = ComboBoxStyle.DropDownList, Visible = false };

            Button btnCetak = new Button { Text = "🖨️ CETAK SEKARANG", Left = 30, Top = 235, Width = 420, Height = 45, Font = new Font("Segoe UI", 12, FontStyle.Bold), BackColor = Color.FromArgb(46, 204, 113), ForeColor = Color.White, FlatStyle = FlatStyle.Flat };

            cmbTipe.SelectedIndexChanged += (s, e) => {
                cmbValue.Items.Clear();
                if (cmbTipe.Text.Contains("SEMUA DATA")) { lblValue.Visible = false; cmbValue.Visible = false; return; }
                lblValue.Visible = true; cmbValue.Visible = true;
                // The column name is one of two literals chosen by the list selection before it
                // goes into the query.
                string col = cmbTipe.Text == "LOKASI RAK" ? "Lokasi_Rak" : "Golongan_Obat";
                try {
                    DataTable dtOptions = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery($"SELECT DISTINCT {col} FROM Items WHERE {col} IS NOT NULL AND {col} != '' ORDER BY {col} ASC");
                    foreach(DataRow r in dtOptions.Rows) cmbValue.Items.Add(r[0].ToString()!);
                    if(cmbValue.Items.Count > 0) cmbValue.SelectedIndex = 0;
                } catch {}
            };

            btnCetak.Click += (s, e) => {
                // A filtered choice without a value is refused before the dialog closes.
                if (!cmbTipe.Text.Contains("SEMUA DATA") && cmbValue.SelectedIndex == -1) { MessageBox.Show("Pilih nilai filter terlebih dahulu!", "Peringatan"); return; }
                fPopup.Close();
                CetakKertasKerja(cmbTipe.Text, cmbValue.Text);
            };

            fPopup.Controls.AddRange(new Control[] { lblHeader, lblTipe, cmbTipe, lblValue, cmbValue, btnCetak });
            // Set after the handler is attached, so the handler runs once and hides the value list
            // for the all-items choice.
            cmbTipe.SelectedIndex = 0; 
            fPopup.ShowDialog();
        }

        /// <summary>
        /// Loads the active items for the chosen filter, sorted by name, into dtKertasKerja, then
        /// opens a print preview whose print button first asks for a printer. With no matching
        /// items only a message is shown.
        /// </summary>
        private void CetakKertasKerja(string filterType, string filterValue)
        {
            string q = "SELECT Kode_Barang, Nama_Barang, Kemasan_Jual, Lokasi_Rak, Stok_Total FROM Items WHERE Is_Active = 1";
            // The value is quoted into the SQL with its single quotes doubled; the all-items
            // choice adds no condition.
            if (filterType == "LOKASI RAK") q += " AND Lokasi_Rak = '" + filterValue.Replace("'", "''") + "'";
            else if (filterType == "GOLONGAN OBAT") q += " AND Golongan_Obat = '" + filterValue.Replace("'", "''") + "'";
            q += " ORDER BY Nama_Barang ASC";

            try
            {
                this.dtKertasKerja = GalsaNo.Helpers.DatabaseHelper.ExecuteQuery(q);
                if (this.dtKertasKerja.Rows.Count == 0) { MessageBox.Show("Tidak ada data barang untuk filter tersebut.", "Info", MessageBoxButtons.OK, MessageBoxIcon.Information); return; }

                this.printKK_RowIndex = 0; this.printKK_PageNumber = 1;
                
                PrintDocument pd = new PrintDocument();
                // Portrait pages; the page handler lays out a table of fixed width.
                pd.DefaultPageSettings.Landscape = false; pd.PrintPage += PdKertasKerja_PrintPage;
                pd.BeginPrint += (s, ev) => { this.printKK_RowIndex = 0; this.printKK_PageNumber = 1; };
                
                PrintPreviewDialog ppd = new PrintPreviewDialog { Document = pd, WindowState = FormWindowState.Maximized };

                ToolStrip? ts = (ToolStrip?)ppd.Controls.OfType<Control>().FirstOrDefault(c => c is ToolStrip);
                if (ts != null)
                {
                    ToolStripItem? printItem = ts.Items["printToolStripButton"];
                    if (printItem != null)
                    {
                        Image iconPrinter = printItem.Image!; ts.Items.Remove(printItem);
                        ToolStripButton btnNativePrint = new ToolStripButton("", iconPrinter);
                        btnNativePrint.ToolTipText = "Cetak Dokumen & Pilih Printer";
                        btnNativePrint.Click += (s, ev) => { 
                            PrintDialog pDialog = new PrintDialog { Document = pd }; 
                            if (pDialog.ShowDialog() == DialogResult.OK) pd.Print(); 
                        };
                        ts.Items.Insert(0, btnNativePrint);
                    }
                }
                ppd.ShowDialog();
            }
            catch (Exception ex) { MessageBox.Show("Error Database: " + ex.Message); }
        }

        /// <summary>
        /// Draws the counting worksheet: the title block on the first page only, the column
        /// headings on every page, then 30-high rows with the count and note cells left blank to
        /// fill in by hand. Once the drawn rows pass 50 above the bottom margin and rows remain,
        /// the page number is printed and another page is requested.
        /// </summary>
        private void PdKertasKerja_PrintPage(object? sender, PrintPageEventArgs e)
        {
            Graphics g = e.Graphics!;
            int startX = 40; int rightX = e.PageBounds.Width - 40; int currentY = 40;

            Font fontTitle = new Font("Segoe UI", 16, FontStyle.Bold);
            Font fontHeader = new Font("Segoe UI", 10, FontStyle.Regular);
            Font fontTableHeader = new Font("Segoe UI", 9.5f, FontStyle.Bold);
            Font fontTableBody = new Font("Segoe UI", 9, FontStyle.Regular);

            // The row index is 0 only at the start of the first page, so the title, print time and
            // rule appear once.
            if (printKK_RowIndex == 0)
            {
                g.DrawString("KERTAS KERJA STOK OPNAME - " + namaTokoDinamis, fontTitle, Brushes.Black, startX, currentY); currentY += 30;
                g.DrawString("Tanggal Cetak: " + DateTime.Now.ToString("dd MMM yyyy HH:mm"), fontHeader, Brushes.Gray, startX, currentY); currentY += 30;
                g.DrawLine(new Pen(Color.Black, 2), startX, currentY, rightX, currentY); currentY += 20;
            }

            // The column widths sum to 740 and start at x 40, so the table ends at 780 whatever
            // the page width.
            int[] colW = { 90, 260, 80, 80, 80, 150 }; 
            string[] heads = { "KODE", "NAMA BARANG", "RAK", "S. SISTEM", "S. FISIK", "KETERANGAN" };

            g.FillRectangle(Brushes.LightGray, startX, currentY, rightX - startX, 35);
            int curX = startX;
            for (int i = 0; i < heads.Length; i++)
            {
                g.DrawRectangle(Pens.Black, curX, currentY, colW[i], 35);
                g.DrawString(heads[i], fontTableHeader, Brushes.Black, new RectangleF(curX, currentY, colW[i], 35), new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center });
                curX += colW[i];
            }
            currentY += 35;

            while (printKK_RowIndex < dtKertasKerja.Rows.Count)
            {
                DataRow r = dtKertasKerja.Rows[printKK_RowIndex];
                curX = startX;
                string nmb = r["Nama_Barang"].ToString()!;
                // Names longer than 35 characters are cut: a 40-character name prints its first 35
                // characters and three dots.
                if (nmb.Length > 35) nmb = nmb.Substring(0, 35) + "...";
                // The count and note cells are printed empty, leaving boxes to fill in on paper.
                string[] cols = { r["Kode_Barang"].ToString()!, nmb, r["Lokasi_Rak"].ToString()!, r["Stok_Total"].ToString()!, "", "" };
                
                for (int i = 0; i < cols.Length; i++)
                {
                    g.DrawRectangle(Pens.Black, curX, currentY, colW[i], 30);
                    var fmt = new StringFormat { LineAlignment = StringAlignment.Center }; 
                    if (i == 1) fmt.Alignment = StringAlignment.Near; 
                    else fmt.Alignment = StringAlignment.Center;
                    RectangleF rt = new RectangleF(curX + 3, currentY, colW[i] - 6, 30);
                    g.DrawString(cols[i], fontTableBody, Brushes.Black, rt, fmt);
                    curX += colW[i];
                }
                printKK_RowIndex++; currentY += 30;

                // The check comes after a row is drawn, so every page gets at least one row; the
                // page number goes 30 above the bottom edge of the page.
                if (currentY > e.MarginBounds.Bottom - 50 && printKK_RowIndex < dtKertasKerja.Rows.Count)
                {
                    g.DrawString($"Hal {printKK_PageNumber}", fontHeader, Brushes.Gray, startX, e.PageBounds.Height - 30);
                    printKK_PageNumber++; e.HasMorePages = true; return;
                }
            }
            // The last page also gets its page number, and HasMorePages false ends the run.
            g.DrawString($"Hal {printKK_PageNumber}", fontHeader, Brushes.Gray, startX, e.PageBounds.Height - 30);
            e.HasMorePages = false;
        }

        // =========================================================================
        // TATA LETAK FORM
        // =========================================================================
        private System.ComponentModel.IContainer components;
        private Panel pnlMain;
        private Panel pnlRiwayat;
        private Panel pnlInput;
        private Panel pnlInputTop;
        private Panel pnlInputHeader;
        private Panel pnlFooter;
        private TableLayoutPanel tableLayoutPanelRiwayatHeader;
        private Panel pnlRiwayatSubHeader;
        private Panel pnlWrapCariRiwayat;
        private Panel pnlButtonWrapRiwayat;
        private Panel pnlFilterDate;
        private MaterialCard cardRiwayat;
        private MaterialCard cardInput;
        private Label lblTitleRiwayat;
        private Label lblSd;
        private Label lblTitleInput;
        private Label lblTanggal;
        private Label lblInfoSelisih;
        private DateTimePicker dtpAwal;
        private DateTimePicker dtpAkhir;
        private DateTimePicker dtpTanggal;
        private MaterialButton btnFilter;
        private MaterialButton btnTambahOpname;
        private MaterialButton btnCetakKK;
        private MaterialButton btnKembali;
        private MaterialButton btnSimpanDraft;
        private MaterialButton btnPosting;
        private MaterialButton btnCariObat;
        private MaterialButton btnDownloadTemplate;
        private MaterialButton btnImportExcel;
        private DataGridView dgvRiwayat;
        private DataGridView dgvOpname;
        private ToolTip toolTipHint;
        private MaterialProgressBar progressBarImport;
        private Panel pnlBorderCariRiwayat;
        private TextBox txtCariRiwayat;
        private Label lblNoOpname;
        private Panel pnlBorderNoOpname;
        private TextBox txtNoOpname;
        private Label lblKeterangan;
        private Panel pnlBorderKeterangan;
        private TextBox txtKeterangan;
        private Label lblCariObat;
        private Panel pnlBorderCariObat;
        private TextBox txtCariObat;

        /// <summary>
        /// Disposes the designer container, which owns the tooltip, and then the form itself.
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
        /// Applies the shared look to each MaterialButton created in InitializeComponent: fixed
        /// size and position, high emphasis, no icon and no accent colour. The name, text, tab
        /// order and button style are passed in.
        /// </summary>
        private void AturTombolMaterial(MaterialButton btn, string nama, string teks, Point lokasi, Size ukuran, int tabIndex, MaterialButton.MaterialButtonType tipe)
        {
            btn.AutoSize = false;
            btn.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            btn.Density = MaterialButton.MaterialButtonDensity.Default;
            btn.Depth = 0;
            btn.HighEmphasis = true;
            btn.Icon = null;
            btn.Location = lokasi;
            btn.Margin = new Padding(3, 5, 3, 5);
            btn.MouseState = MaterialSkin.MouseState.HOVER;
            btn.Name = nama;
            btn.NoAccentTextColor = Color.Empty;
            btn.Size = ukuran;
            btn.TabIndex = tabIndex;
            btn.Text = teks;
            btn.Type = tipe;
            btn.UseAccentColor = false;
        }

        /// <summary>
        /// Builds the control tree: pnlMain holds the history and entry panels, both docked to
        /// fill, with the entry panel hidden at start so the handlers can swap them through
        /// Visible. The grid columns are not created here but in SetupGridOpname and LoadRiwayat.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTipHint = new ToolTip(this.components);
            this.pnlMain = new Panel();
            this.pnlInput = new Panel();
            this.cardInput = new MaterialCard();
            this.dgvOpname = new DataGridView();
            this.pnlInputHeader = new Panel();
            this.progressBarImport = new MaterialProgressBar();
            this.btnDownloadTemplate = new MaterialButton();
            this.btnImportExcel = new MaterialButton();
            this.btnCariObat = new MaterialButton();
            this.lblNoOpname = new Label();
            this.pnlBorderNoOpname = new Panel();
            this.txtNoOpname = new TextBox();
            this.lblTanggal = new Label();
            this.dtpTanggal = new DateTimePicker();
            this.lblKeterangan = new Label();
            this.pnlBorderKeterangan = new Panel();
            this.txtKeterangan = new TextBox();
            this.lblCariObat = new Label();
            this.pnlBorderCariObat = new Panel();
            this.txtCariObat = new TextBox();
            this.pnlFooter = new Panel();
            this.lblInfoSelisih = new Label();
            this.btnSimpanDraft = new MaterialButton();
            this.btnPosting = new MaterialButton();
            this.pnlInputTop = new Panel();
            this.lblTitleInput = new Label();
            this.btnKembali = new MaterialButton();
            this.pnlRiwayat = new Panel();
            this.cardRiwayat = new MaterialCard();
            this.dgvRiwayat = new DataGridView();
            this.pnlRiwayatSubHeader = new Panel();
            this.pnlWrapCariRiwayat = new Panel();
            this.pnlBorderCariRiwayat = new Panel();
            this.txtCariRiwayat = new TextBox();
            this.pnlButtonWrapRiwayat = new Panel();
            this.btnTambahOpname = new MaterialButton();
            this.btnCetakKK = new MaterialButton();
            this.tableLayoutPanelRiwayatHeader = new TableLayoutPanel();
            this.lblTitleRiwayat = new Label();
            this.pnlFilterDate = new Panel();
            this.dtpAwal = new DateTimePicker();
            this.lblSd = new Label();
            this.dtpAkhir = new DateTimePicker();
            this.btnFilter = new MaterialButton();
            this.pnlMain.SuspendLayout();
            this.pnlInput.SuspendLayout();
            this.cardInput.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dgvOpname).BeginInit();
            this.pnlInputHeader.SuspendLayout();
            this.pnlBorderNoOpname.SuspendLayout();
            this.pnlBorderKeterangan.SuspendLayout();
            this.pnlBorderCariObat.SuspendLayout();
            this.pnlFooter.SuspendLayout();
            this.pnlInputTop.SuspendLayout();
            this.pnlRiwayat.SuspendLayout();
            this.cardRiwayat.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dgvRiwayat).BeginInit();
            this.pnlRiwayatSubHeader.SuspendLayout();
            this.pnlWrapCariRiwayat.SuspendLayout();
            this.pnlBorderCariRiwayat.SuspendLayout();
            this.pnlButtonWrapRiwayat.SuspendLayout();
            this.tableLayoutPanelRiwayatHeader.SuspendLayout();
            this.pnlFilterDate.SuspendLayout();
            this.SuspendLayout();

            // pnlMain
            this.pnlMain.BackColor = Color.FromArgb(243, 244, 246);
            this.pnlMain.Controls.Add(this.pnlRiwayat);
            this.pnlMain.Controls.Add(this.pnlInput);
            this.pnlMain.Dock = DockStyle.Fill;
            this.pnlMain.Location = new Point(2, 52);
            this.pnlMain.Margin = new Padding(2);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new Size(929, 582);
            this.pnlMain.TabIndex = 0;

            // pnlInput
            this.pnlInput.Controls.Add(this.cardInput);
            this.pnlInput.Controls.Add(this.pnlInputTop);
            this.pnlInput.Dock = DockStyle.Fill;
            this.pnlInput.Location = new Point(0, 0);
            this.pnlInput.Margin = new Padding(2);
            this.pnlInput.Name = "pnlInput";
            this.pnlInput.Padding = new Padding(15, 16, 15, 16);
            this.pnlInput.Size = new Size(929, 582);
            this.pnlInput.TabIndex = 1;
            this.pnlInput.Visible = false;

            // cardInput
            this.cardInput.BackColor = Color.FromArgb(255, 255, 255);
            this.cardInput.Controls.Add(this.dgvOpname);
            this.cardInput.Controls.Add(this.pnlInputHeader);
            this.cardInput.Controls.Add(this.pnlFooter);
            this.cardInput.Depth = 0;
            this.cardInput.Dock = DockStyle.Fill;
            this.cardInput.ForeColor = Color.FromArgb(222, 0, 0, 0);
            this.cardInput.Location = new Point(15, 57);
            this.cardInput.Margin = new Padding(10, 11, 10, 11);
            this.cardInput.MouseState = MaterialSkin.MouseState.HOVER;
            this.cardInput.Name = "cardInput";
            this.cardInput.Padding = new Padding(11, 12, 11, 12);
            this.cardInput.Size = new Size(899, 509);
            this.cardInput.TabIndex = 1;

            // dgvOpname
            this.dgvOpname.BackgroundColor = Color.White;
            this.dgvOpname.BorderStyle = BorderStyle.None;
            this.dgvOpname.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOpname.Dock = DockStyle.Fill;
            this.dgvOpname.Location = new Point(11, 142);
            this.dgvOpname.Margin = new Padding(2);
            this.dgvOpname.Name = "dgvOpname";
            this.dgvOpname.RowHeadersWidth = 51;
            this.dgvOpname.Size = new Size(877, 290);
            this.dgvOpname.TabIndex = 2;

            // pnlInputHeader
            this.pnlInputHeader.Controls.Add(this.progressBarImport);
            this.pnlInputHeader.Controls.Add(this.btnDownloadTemplate);
            this.pnlInputHeader.Controls.Add(this.btnImportExcel);
            this.pnlInputHeader.Controls.Add(this.btnCariObat);
            this.pnlInputHeader.Controls.Add(this.lblNoOpname);
            this.pnlInputHeader.Controls.Add(this.pnlBorderNoOpname);
            this.pnlInputHeader.Controls.Add(this.lblTanggal);
            this.pnlInputHeader.Controls.Add(this.dtpTanggal);
            this.pnlInputHeader.Controls.Add(this.lblKeterangan);
            this.pnlInputHeader.Controls.Add(this.pnlBorderKeterangan);
            this.pnlInputHeader.Controls.Add(this.lblCariObat);
            this.pnlInputHeader.Controls.Add(this.pnlBorderCariObat);
            this.pnlInputHeader.Dock = DockStyle.Top;
            this.pnlInputHeader.Location = new Point(11, 12);
            this.pnlInputHeader.Margin = new Padding(2);
            this.pnlInputHeader.Name = "pnlInputHeader";
            this.pnlInputHeader.Size = new Size(877, 130);
            this.pnlInputHeader.TabIndex = 1;

            // progressBarImport
            this.progressBarImport.Depth = 0;
            this.progressBarImport.Dock = DockStyle.Top;
            this.progressBarImport.Location = new Point(0, 0);
            this.progressBarImport.Margin = new Padding(2);
            this.progressBarImport.MouseState = MaterialSkin.MouseState.HOVER;
            this.progressBarImport.Name = "progressBarImport";
            this.progressBarImport.Size = new Size(877, 5);
            this.progressBarImport.TabIndex = 8;
            this.progressBarImport.Visible = false;

            // btnDownloadTemplate
            this.btnDownloadTemplate.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            AturTombolMaterial(this.btnDownloadTemplate, "btnDownloadTemplate", "📥", new Point(695, 83), new Size(36, 39), 6, MaterialButton.MaterialButtonType.Outlined);

            // btnImportExcel
            this.btnImportExcel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            AturTombolMaterial(this.btnImportExcel, "btnImportExcel", "📤 IMPORT EXCEL", new Point(739, 83), new Size(130, 39), 7, MaterialButton.MaterialButtonType.Outlined);

            // btnCariObat
            this.btnCariObat.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            AturTombolMaterial(this.btnCariObat, "btnCariObat", "🔍 CARI (F1)", new Point(598, 83), new Size(90, 39), 5, MaterialButton.MaterialButtonType.Contained);

            // lblNoOpname
            this.lblNoOpname.AutoSize = true;
            this.lblNoOpname.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            this.lblNoOpname.ForeColor = Color.FromArgb(80, 80, 80);
            this.lblNoOpname.Location = new Point(5, 8);
            this.lblNoOpname.Margin = new Padding(2, 0, 2, 0);
            this.lblNoOpname.Name = "lblNoOpname";
            this.lblNoOpname.Size = new Size(88, 15);
            this.lblNoOpname.TabIndex = 9;
            this.lblNoOpname.Text = "No Opname (*)";

            // pnlBorderNoOpname
            this.pnlBorderNoOpname.BackColor = Color.White;
            this.pnlBorderNoOpname.Controls.Add(this.txtNoOpname);
            this.pnlBorderNoOpname.Location = new Point(5, 24);
            this.pnlBorderNoOpname.Margin = new Padding(2);
            this.pnlBorderNoOpname.Name = "pnlBorderNoOpname";
            this.pnlBorderNoOpname.Size = new Size(188, 34);
            this.pnlBorderNoOpname.TabIndex = 10;

            // txtNoOpname
            this.txtNoOpname.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtNoOpname.BorderStyle = BorderStyle.None;
            this.txtNoOpname.Font = new Font("Segoe UI", 11.5F);
            this.txtNoOpname.ForeColor = Color.FromArgb(31, 41, 55);
            this.txtNoOpname.Location = new Point(9, 8);
            this.txtNoOpname.Margin = new Padding(2);
            this.txtNoOpname.Name = "txtNoOpname";
            this.txtNoOpname.Size = new Size(170, 21);
            this.txtNoOpname.TabIndex = 0;

            // lblTanggal
            this.lblTanggal.AutoSize = true;
            this.lblTanggal.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            this.lblTanggal.ForeColor = Color.FromArgb(80, 80, 80);
            this.lblTanggal.Location = new Point(202, 8);
            this.lblTanggal.Margin = new Padding(2, 0, 2, 0);
            this.lblTanggal.Name = "lblTanggal";
            this.lblTanggal.Size = new Size(98, 15);
            this.lblTanggal.TabIndex = 1;
            this.lblTanggal.Text = "Tanggal Opname";

            // dtpTanggal
            this.dtpTanggal.Font = new Font("Segoe UI", 12.5F);
            this.dtpTanggal.Format = DateTimePickerFormat.Short;
            this.dtpTanggal.Location = new Point(202, 29);
            this.dtpTanggal.Margin = new Padding(2);
            this.dtpTanggal.Name = "dtpTanggal";
            this.dtpTanggal.Size = new Size(153, 30);
            this.dtpTanggal.TabIndex = 2;

            // lblKeterangan
            this.lblKeterangan.AutoSize = true;
            this.lblKeterangan.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            this.lblKeterangan.ForeColor = Color.FromArgb(80, 80, 80);
            this.lblKeterangan.Location = new Point(368, 8);
            this.lblKeterangan.Margin = new Padding(2, 0, 2, 0);
            this.lblKeterangan.Name = "lblKeterangan";
            this.lblKeterangan.Size = new Size(150, 15);
            this.lblKeterangan.TabIndex = 11;
            this.lblKeterangan.Text = "Keterangan / Alasan Global";

            // pnlBorderKeterangan
            this.pnlBorderKeterangan.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlBorderKeterangan.BackColor = Color.White;
            this.pnlBorderKeterangan.Controls.Add(this.txtKeterangan);
            this.pnlBorderKeterangan.Location = new Point(368, 24);
            this.pnlBorderKeterangan.Margin = new Padding(2);
            this.pnlBorderKeterangan.Name = "pnlBorderKeterangan";
            this.pnlBorderKeterangan.Size = new Size(510, 34);
            this.pnlBorderKeterangan.TabIndex = 12;

            // txtKeterangan
            this.txtKeterangan.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtKeterangan.BorderStyle = BorderStyle.None;
            this.txtKeterangan.Font = new Font("Segoe UI", 11.5F);
            this.txtKeterangan.ForeColor = Color.FromArgb(31, 41, 55);
            this.txtKeterangan.Location = new Point(9, 8);
            this.txtKeterangan.Margin = new Padding(2);
            this.txtKeterangan.Name = "txtKeterangan";
            this.txtKeterangan.Size = new Size(492, 21);
            this.txtKeterangan.TabIndex = 3;

            // lblCariObat
            this.lblCariObat.AutoSize = true;
            this.lblCariObat.Font = new Font("Segoe UI Semibold", 9F, FontStyle.Bold);
            this.lblCariObat.ForeColor = Color.FromArgb(80, 80, 80);
            this.lblCariObat.Location = new Point(5, 69);
            this.lblCariObat.Margin = new Padding(2, 0, 2, 0);
            this.lblCariObat.Name = "lblCariObat";
            this.lblCariObat.Size = new Size(226, 15);
            this.lblCariObat.TabIndex = 13;
            this.lblCariObat.Text = "Scan Barcode / Ketik Nama Obat (ENTER)";

            // pnlBorderCariObat
            this.pnlBorderCariObat.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlBorderCariObat.BackColor = Color.White;
            this.pnlBorderCariObat.Controls.Add(this.txtCariObat);
            this.pnlBorderCariObat.Location = new Point(5, 85);
            this.pnlBorderCariObat.Margin = new Padding(2);
            this.pnlBorderCariObat.Name = "pnlBorderCariObat";
            this.pnlBorderCariObat.Size = new Size(585, 34);
            this.pnlBorderCariObat.TabIndex = 14;

            // txtCariObat
            this.txtCariObat.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtCariObat.BorderStyle = BorderStyle.None;
            this.txtCariObat.Font = new Font("Segoe UI", 11.5F);
            this.txtCariObat.ForeColor = Color.FromArgb(31, 41, 55);
            this.txtCariObat.Location = new Point(9, 8);
            this.txtCariObat.Margin = new Padding(2);
            this.txtCariObat.Name = "txtCariObat";
            this.txtCariObat.Size = new Size(567, 21);
            this.txtCariObat.TabIndex = 4;

            // pnlFooter
            this.pnlFooter.Controls.Add(this.lblInfoSelisih);
            this.pnlFooter.Controls.Add(this.btnSimpanDraft);
            this.pnlFooter.Controls.Add(this.btnPosting);
            this.pnlFooter.Dock = DockStyle.Bottom;
            this.pnlFooter.Location = new Point(11, 432);
            this.pnlFooter.Margin = new Padding(2);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new Size(877, 65);
            this.pnlFooter.TabIndex = 0;

            // lblInfoSelisih
            this.lblInfoSelisih.AutoSize = true;
            this.lblInfoSelisih.Font = new Font("Segoe UI", 10F, FontStyle.Italic);
            this.lblInfoSelisih.ForeColor = Color.DimGray;
            this.lblInfoSelisih.Location = new Point(0, 16);
            this.lblInfoSelisih.Margin = new Padding(2, 0, 2, 0);
            this.lblInfoSelisih.Name = "lblInfoSelisih";
            this.lblInfoSelisih.Size = new Size(276, 38);
            this.lblInfoSelisih.TabIndex = 0;
            this.lblInfoSelisih.Text = "💡 Selisih Minus (-) = Barang Hilang/Rugi\r\n💡 Selisih Plus (+) = Barang Lebih/Surplus";

            // btnSimpanDraft
            this.btnSimpanDraft.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            AturTombolMaterial(this.btnSimpanDraft, "btnSimpanDraft", "📝 SIMPAN DRAFT", new Point(585, 16), new Size(135, 37), 1, MaterialButton.MaterialButtonType.Outlined);

            // btnPosting
            this.btnPosting.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            AturTombolMaterial(this.btnPosting, "btnPosting", "💾 POSTING FINAL", new Point(735, 16), new Size(142, 37), 2, MaterialButton.MaterialButtonType.Contained);

            // pnlInputTop
            this.pnlInputTop.Controls.Add(this.lblTitleInput);
            this.pnlInputTop.Controls.Add(this.btnKembali);
            this.pnlInputTop.Dock = DockStyle.Top;
            this.pnlInputTop.Location = new Point(15, 16);
            this.pnlInputTop.Margin = new Padding(2);
            this.pnlInputTop.Name = "pnlInputTop";
            this.pnlInputTop.Size = new Size(899, 41);
            this.pnlInputTop.TabIndex = 0;

            // lblTitleInput
            this.lblTitleInput.Dock = DockStyle.Left;
            this.lblTitleInput.Font = new Font("Roboto", 18F, FontStyle.Bold);
            this.lblTitleInput.ForeColor = Color.FromArgb(31, 41, 55);
            this.lblTitleInput.Location = new Point(0, 0);
            this.lblTitleInput.Margin = new Padding(2, 0, 2, 0);
            this.lblTitleInput.Name = "lblTitleInput";
            this.lblTitleInput.Padding = new Padding(8, 0, 0, 0);
            this.lblTitleInput.Size = new Size(899, 41);
            this.lblTitleInput.TabIndex = 0;
            this.lblTitleInput.Text = "         Entry Data Stok Opname";
            this.lblTitleInput.TextAlign = ContentAlignment.MiddleLeft;

            // btnKembali
            this.btnKembali.Anchor = AnchorStyles.Right;
            AturTombolMaterial(this.btnKembali, "btnKembali", "🔙 KEMBALI", new Point(802, 6), new Size(90, 29), 1, MaterialButton.MaterialButtonType.Outlined);

            // pnlRiwayat
            this.pnlRiwayat.Controls.Add(this.cardRiwayat);
            this.pnlRiwayat.Controls.Add(this.pnlRiwayatSubHeader);
            this.pnlRiwayat.Controls.Add(this.tableLayoutPanelRiwayatHeader);
            this.pnlRiwayat.Dock = DockStyle.Fill;
            this.pnlRiwayat.Location = new Point(0, 0);
            this.pnlRiwayat.Margin = new Padding(2);
            this.pnlRiwayat.Name = "pnlRiwayat";
            this.pnlRiwayat.Padding = new Padding(15, 16, 15, 16);
            this.pnlRiwayat.Size = new Size(929, 582);
            this.pnlRiwayat.TabIndex = 0;

            // cardRiwayat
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
            this.cardRiwayat.Size = new Size(899, 444);
            this.cardRiwayat.TabIndex = 1;

            // dgvRiwayat
            this.dgvRiwayat.BackgroundColor = Color.White;
            this.dgvRiwayat.BorderStyle = BorderStyle.None;
            this.dgvRiwayat.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvRiwayat.Dock = DockStyle.Fill;
            this.dgvRiwayat.Location = new Point(10, 11);
            this.dgvRiwayat.Margin = new Padding(2);
            this.dgvRiwayat.Name = "dgvRiwayat";
            this.dgvRiwayat.RowHeadersWidth = 51;
            this.dgvRiwayat.Size = new Size(879, 422);
            this.dgvRiwayat.TabIndex = 0;

            // pnlRiwayatSubHeader
            this.pnlRiwayatSubHeader.Controls.Add(this.pnlWrapCariRiwayat);
            this.pnlRiwayatSubHeader.Controls.Add(this.pnlButtonWrapRiwayat);
            this.pnlRiwayatSubHeader.Dock = DockStyle.Top;
            this.pnlRiwayatSubHeader.Location = new Point(15, 65);
            this.pnlRiwayatSubHeader.Margin = new Padding(2);
            this.pnlRiwayatSubHeader.Name = "pnlRiwayatSubHeader";
            this.pnlRiwayatSubHeader.Size = new Size(899, 57);
            this.pnlRiwayatSubHeader.TabIndex = 2;

            // pnlWrapCariRiwayat
            this.pnlWrapCariRiwayat.Controls.Add(this.pnlBorderCariRiwayat);
            this.pnlWrapCariRiwayat.Dock = DockStyle.Fill;
            this.pnlWrapCariRiwayat.Location = new Point(0, 0);
            this.pnlWrapCariRiwayat.Margin = new Padding(2);
            this.pnlWrapCariRiwayat.Name = "pnlWrapCariRiwayat";
            this.pnlWrapCariRiwayat.Padding = new Padding(0, 12, 8, 0);
            this.pnlWrapCariRiwayat.Size = new Size(509, 57);
            this.pnlWrapCariRiwayat.TabIndex = 1;

            // pnlBorderCariRiwayat
            this.pnlBorderCariRiwayat.BackColor = Color.White;
            this.pnlBorderCariRiwayat.Controls.Add(this.txtCariRiwayat);
            this.pnlBorderCariRiwayat.Dock = DockStyle.Top;
            this.pnlBorderCariRiwayat.Location = new Point(0, 12);
            this.pnlBorderCariRiwayat.Margin = new Padding(2);
            this.pnlBorderCariRiwayat.Name = "pnlBorderCariRiwayat";
            this.pnlBorderCariRiwayat.Size = new Size(501, 34);
            this.pnlBorderCariRiwayat.TabIndex = 0;

            // txtCariRiwayat
            this.txtCariRiwayat.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtCariRiwayat.BorderStyle = BorderStyle.None;
            this.txtCariRiwayat.Font = new Font("Segoe UI", 11.5F);
            this.txtCariRiwayat.ForeColor = Color.FromArgb(31, 41, 55);
            this.txtCariRiwayat.Location = new Point(9, 8);
            this.txtCariRiwayat.Margin = new Padding(2);
            this.txtCariRiwayat.Name = "txtCariRiwayat";
            this.txtCariRiwayat.Size = new Size(483, 21);
            this.txtCariRiwayat.TabIndex = 0;

            // pnlButtonWrapRiwayat
            this.pnlButtonWrapRiwayat.Controls.Add(this.btnCetakKK);
            this.pnlButtonWrapRiwayat.Controls.Add(this.btnTambahOpname);
            this.pnlButtonWrapRiwayat.Dock = DockStyle.Right;
            this.pnlButtonWrapRiwayat.Location = new Point(509, 0);
            this.pnlButtonWrapRiwayat.Margin = new Padding(2);
            this.pnlButtonWrapRiwayat.Name = "pnlButtonWrapRiwayat";
            this.pnlButtonWrapRiwayat.Size = new Size(390, 57);
            this.pnlButtonWrapRiwayat.TabIndex = 2;

            // btnCetakKK
            this.btnCetakKK.Anchor = AnchorStyles.Right;
            AturTombolMaterial(this.btnCetakKK, "btnCetakKK", "🖨️ KERTAS KERJA", new Point(10, 12), new Size(165, 32), 1, MaterialButton.MaterialButtonType.Outlined);

            // btnTambahOpname
            this.btnTambahOpname.Anchor = AnchorStyles.Right;
            AturTombolMaterial(this.btnTambahOpname, "btnTambahOpname", "➕ TAMBAH STOK OPNAME", new Point(185, 12), new Size(195, 32), 0, MaterialButton.MaterialButtonType.Contained);

            // tableLayoutPanelRiwayatHeader
            this.tableLayoutPanelRiwayatHeader.ColumnCount = 2;
            this.tableLayoutPanelRiwayatHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelRiwayatHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 338F));
            this.tableLayoutPanelRiwayatHeader.Controls.Add(this.lblTitleRiwayat, 0, 0);
            this.tableLayoutPanelRiwayatHeader.Controls.Add(this.pnlFilterDate, 1, 0);
            this.tableLayoutPanelRiwayatHeader.Dock = DockStyle.Top;
            this.tableLayoutPanelRiwayatHeader.Location = new Point(15, 16);
            this.tableLayoutPanelRiwayatHeader.Margin = new Padding(2);
            this.tableLayoutPanelRiwayatHeader.Name = "tableLayoutPanelRiwayatHeader";
            this.tableLayoutPanelRiwayatHeader.RowCount = 1;
            this.tableLayoutPanelRiwayatHeader.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelRiwayatHeader.Size = new Size(899, 49);
            this.tableLayoutPanelRiwayatHeader.TabIndex = 0;

            // lblTitleRiwayat
            this.lblTitleRiwayat.Dock = DockStyle.Fill;
            this.lblTitleRiwayat.Font = new Font("Roboto", 18F, FontStyle.Bold);
            this.lblTitleRiwayat.ForeColor = Color.FromArgb(31, 41, 55);
            this.lblTitleRiwayat.Location = new Point(2, 0);
            this.lblTitleRiwayat.Margin = new Padding(2, 0, 2, 0);
            this.lblTitleRiwayat.Name = "lblTitleRiwayat";
            this.lblTitleRiwayat.Padding = new Padding(8, 0, 0, 0);
            this.lblTitleRiwayat.Size = new Size(557, 49);
            this.lblTitleRiwayat.TabIndex = 0;
            this.lblTitleRiwayat.Text = "         Riwayat Stok Opname";
            this.lblTitleRiwayat.TextAlign = ContentAlignment.MiddleLeft;

            // pnlFilterDate
            this.pnlFilterDate.Controls.Add(this.dtpAwal);
            this.pnlFilterDate.Controls.Add(this.lblSd);
            this.pnlFilterDate.Controls.Add(this.dtpAkhir);
            this.pnlFilterDate.Controls.Add(this.btnFilter);
            this.pnlFilterDate.Dock = DockStyle.Fill;
            this.pnlFilterDate.Location = new Point(561, 0);
            this.pnlFilterDate.Margin = new Padding(0);
            this.pnlFilterDate.Name = "pnlFilterDate";
            this.pnlFilterDate.Size = new Size(338, 49);
            this.pnlFilterDate.TabIndex = 1;

            // dtpAwal
            this.dtpAwal.Font = new Font("Roboto", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtpAwal.Format = DateTimePickerFormat.Short;
            this.dtpAwal.Location = new Point(8, 12);
            this.dtpAwal.Margin = new Padding(2);
            this.dtpAwal.Name = "dtpAwal";
            this.dtpAwal.Size = new Size(106, 26);
            this.dtpAwal.TabIndex = 0;

            // lblSd
            this.lblSd.AutoSize = true;
            this.lblSd.Font = new Font("Roboto", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblSd.Location = new Point(118, 15);
            this.lblSd.Margin = new Padding(2, 0, 2, 0);
            this.lblSd.Name = "lblSd";
            this.lblSd.Size = new Size(30, 18);
            this.lblSd.TabIndex = 1;
            this.lblSd.Text = "s/d";

            // dtpAkhir
            this.dtpAkhir.Font = new Font("Roboto", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.dtpAkhir.Format = DateTimePickerFormat.Short;
            this.dtpAkhir.Location = new Point(152, 12);
            this.dtpAkhir.Margin = new Padding(2);
            this.dtpAkhir.Name = "dtpAkhir";
            this.dtpAkhir.Size = new Size(100, 26);
            this.dtpAkhir.TabIndex = 2;

            // btnFilter
            AturTombolMaterial(this.btnFilter, "btnFilter", "FILTER", new Point(259, 10), new Size(68, 29), 3, MaterialButton.MaterialButtonType.Contained);

            // Frm_Stok_Opname
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(933, 636);
            this.Controls.Add(this.pnlMain);
            this.Margin = new Padding(2);
            this.Name = "Frm_Stok_Opname";
            this.Padding = new Padding(2, 52, 2, 2);
            this.Text = "Stok Opname";
            this.pnlMain.ResumeLayout(false);
            this.pnlInput.ResumeLayout(false);
            this.cardInput.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.dgvOpname).EndInit();
            this.pnlInputHeader.ResumeLayout(false);
            this.pnlInputHeader.PerformLayout();
            this.pnlBorderNoOpname.ResumeLayout(false);
            this.pnlBorderNoOpname.PerformLayout();
            this.pnlBorderKeterangan.ResumeLayout(false);
            this.pnlBorderKeterangan.PerformLayout();
            this.pnlBorderCariObat.ResumeLayout(false);
            this.pnlBorderCariObat.PerformLayout();
            this.pnlFooter.ResumeLayout(false);
            this.pnlFooter.PerformLayout();
            this.pnlInputTop.ResumeLayout(false);
            this.pnlRiwayat.ResumeLayout(false);
            this.cardRiwayat.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.dgvRiwayat).EndInit();
            this.pnlRiwayatSubHeader.ResumeLayout(false);
            this.pnlWrapCariRiwayat.ResumeLayout(false);
            this.pnlBorderCariRiwayat.ResumeLayout(false);
            this.pnlBorderCariRiwayat.PerformLayout();
            this.pnlButtonWrapRiwayat.ResumeLayout(false);
            this.tableLayoutPanelRiwayatHeader.ResumeLayout(false);
            this.pnlFilterDate.ResumeLayout(false);
            this.pnlFilterDate.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
