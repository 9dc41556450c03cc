/*
 * Manages bank account records in a WinForms screen backed by PostgreSQL: a grid lists accounts
 * from BankAccounts, a search box filters it, and an in-form popup panel adds or edits one record.
 * On load, the grid columns are built first, then the COA account list is filled, then data is
 * loaded, then colors are re-applied. Opening the popup stores the record ID in editBankID, which
 * the save handler later reads to choose INSERT or UPDATE. While the popup is shown, the grid and
 * header are disabled so the popup behaves like a modal dialog, and closing it re-enables them.
 */
using GalsaNo.Helpers;
using MaterialSkin;
using MaterialSkin.Controls;
using Npgsql;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace GalsaNo
{
    public partial class Frm_MasterBank : MaterialForm
    {
        /// <summary>
        /// ID of the record being edited in the popup; 0 means a new record, and BtnSimpan_Click
        /// uses this value to choose INSERT (0) or UPDATE (anything else).
        /// </summary>
        private int editBankID = 0;
        /// <summary>
        /// Debounce timer for the search box: each keystroke restarts it, so the grid reloads only
        /// after typing pauses.
        /// </summary>
        private Timer searchTimer;

        /// <summary>
        /// GDI call that builds the rounded-rectangle region used to clip the popup's corners in
        /// BukaPopup.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        private static extern IntPtr CreateRoundRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse);

        /// <summary>
        /// Frees the GDI region handle once a managed Region has been made from it.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Gdi32.dll", EntryPoint = "DeleteObject")]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// Wires every event handler in the constructor; anything that needs the database or final
        /// layout is deferred to Frm_Load.
        /// </summary>
        public Frm_MasterBank()
        {
            InitializeComponent();

            // Set after InitializeComponent so the MaterialForm style replaces whatever the
            // designer applied, leaving the form with no status or action bar.
            this.FormStyle = MaterialForm.FormStyles.StatusAndActionBar_None;

            this.Padding = new Padding(0);
            this.Load += Frm_Load;

            // With a 300 ms interval, typing "bca" quickly triggers one query instead of three.
            searchTimer = new Timer { Interval = 300 };
            this.Disposed += delegate { searchTimer.Dispose(); }; // Mono: the search box rewritten as the form closes must not start a search on a disposed grid.
            // The timer is stopped before loading so it fires once per pause instead of repeating
            // every 300 ms.
            searchTimer.Tick += (s, e) => { searchTimer.Stop(); LoadGridData(); };

            // The placeholder is plain text in the box, so every handler below and LoadGridData
            // must compare against this exact string to tell it apart from real input.
            txtCari.Text = "🔍 Cari Bank / Rekening...";
            txtCari.ForeColor = Color.Gray;

            txtCari.GotFocus += (s, e) =>
            {
                // Clearing the placeholder raises TextChanged with "", which starts the timer and
                // reloads the unfiltered list.
                if (txtCari.Text == "🔍 Cari Bank / Rekening...") { txtCari.Text = ""; txtCari.ForeColor = Color.FromArgb(31, 41, 55); }
            };
            txtCari.LostFocus += (s, e) =>
            {
                if (string.IsNullOrWhiteSpace(txtCari.Text)) { txtCari.Text = "🔍 Cari Bank / Rekening..."; txtCari.ForeColor = Color.Gray; }
            };
            txtCari.TextChanged += (s, e) =>
            {
                // Setting the placeholder text is excluded, so losing focus on an empty box does
                // not start a search.
                if (txtCari.Text != "🔍 Cari Bank / Rekening...") { searchTimer.Stop(); searchTimer.Start(); }
            };

            // Passing 0 tells BukaPopup to open in add mode with cleared fields.
            btnTambah.Click += (s, e) => BukaPopup(0);
            btnBatal.Click += (s, e) => TutupPopup();
            btnSimpan.Click += BtnSimpan_Click;
        }

        /// <summary>
        /// The order matters: the grid columns must exist before LoadGridData binds data, and the
        /// COA list must be filled before any edit popup tries to match an account code.
        /// </summary>
        private void Frm_Load(object sender, EventArgs e)
        {
            SetupModernPanels();
            SetupGridAesthetic();
            LoadComboBoxCOA();
            LoadGridData();
            KunciWarnaHeader();
        }

        /// <summary>
        /// Each border panel holds one borderless TextBox or ComboBox and draws a rounded outline
        /// around it instead of a native border.
        /// </summary>
        private void SetupModernPanels()
        {
            Panel[] modernPanels = { pnlBorderCariHeader, pnlBorderNamaBank, pnlBorderNoRekening, pnlBorderAtasNama, pnlBorderCOA, pnlBorderPeruntukan };
            foreach (var pnl in modernPanels)
            {
                // A TextBox is looked for first and a ComboBox second; a panel with neither gets
                // no painting.
                var inputCtrl = (Control)pnl.Controls.OfType<TextBox>().FirstOrDefault() ?? (Control)pnl.Controls.OfType<ComboBox>().FirstOrDefault();

                if (inputCtrl != null)
                {
                    pnl.Paint += (s, e) =>
                    {
                        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                        e.Graphics.Clear(Color.White);

                        // When the inner control has focus the outline is blue and 2 px wide;
                        // otherwise it is light gray and 1 px wide.
                        var borderColor = inputCtrl.Focused ? Color.FromArgb(41, 128, 185) : Color.FromArgb(204, 204, 204);
                        int borderThickness = inputCtrl.Focused ? 2 : 1;

                        using (GraphicsPath path = new GraphicsPath())
                        {
                            int radius = 8;
                            // For a 490x40 panel this gives a 486x36 rectangle starting at (1,1),
                            // so the thicker focused pen is not cut off at the edges.
                            Rectangle rect = new Rectangle(1, 1, pnl.Width - 4, pnl.Height - 4);
                            // AddArc takes a width and height, so a value of 8 draws each corner
                            // as a quarter of an 8x8 ellipse, giving an effective corner radius of
                            // 4 px.
                            path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                            path.AddArc(rect.Right - radius, rect.Y, radius, radius, 270, 90);
                            path.AddArc(rect.Right - radius, rect.Bottom - radius, radius, radius, 0, 90);
                            path.AddArc(rect.X, rect.Bottom - radius, radius, radius, 90, 90);
                            path.CloseFigure();

                            using (Pen p = new Pen(borderColor, borderThickness)) { e.Graphics.DrawPath(p, path); }
                        }
                    };

                    // The panel repaints only when invalidated, so focus changes must request a
                    // repaint to switch the outline color.
                    inputCtrl.GotFocus += (s, e) => pnl.Invalidate();
                    inputCtrl.LostFocus += (s, e) => pnl.Invalidate();
                }
            }
        }

        /// <summary>
        /// Fills the COA dropdown with non-header, active accounts of type 'Kas &amp; Bank', each
        /// shown as "[code] name"; BukaPopup and BtnSimpan_Click both depend on this bracket format
        /// to find and extract the code.
        /// </summary>
        private void LoadComboBoxCOA()
        {
            cmbCOA.Items.Clear();
            try
            {
                var dt = DatabaseHelper.ExecuteQuery("SELECT Kode_Akun, Nama_Akun FROM COA WHERE Is_Header = 0 AND Is_Active = 1 AND Tipe_Akun = 'Kas & Bank' ORDER BY Kode_Akun ASC");
                // Index 0 is an empty entry; choosing it makes BtnSimpan_Click store an empty
                // account code, because the entry contains no ']'.
                cmbCOA.Items.Add(""); // Opsi kosong
                foreach (System.Data.DataRow row in dt.Rows)
                {
                    cmbCOA.Items.Add($"[{row["Kode_Akun"]}] {row["Nama_Akun"]}");
                }
            }
            catch { }
        }

        /// <summary>
        /// Rebuilds the grid's data source from the current search text; it is called on load,
        /// after a search pause, after deactivating a record and after saving.
        /// </summary>
        private void LoadGridData()
        {
            string keyword = txtCari.Text.Trim();
            // The placeholder is treated as an empty search, so the full list is shown.
            if (keyword == "🔍 Cari Bank / Rekening...") keyword = "";

            // In the grid only, COALESCE shows '-' for a missing account code and 'KEDUANYA' for a
            // missing purpose; BukaPopup reads the raw columns instead. WHERE 1=1 lets the
            // optional filter begin with AND.
            string sql = "SELECT BankID, Nama_Bank, No_Rekening, Atas_Nama, COALESCE(Kode_Akun, '-') AS Kode_Akun, COALESCE(Peruntukan, 'KEDUANYA') AS Peruntukan, Is_Active FROM BankAccounts WHERE 1=1";
            var prm = new List<NpgsqlParameter>();
            if (!string.IsNullOrEmpty(keyword))
            {
                // ILIKE matches without regard to case, and the same @kw parameter is checked
                // against name, account number and holder.
                sql += " AND (Nama_Bank ILIKE @kw OR No_Rekening ILIKE @kw OR Atas_Nama ILIKE @kw)";
                // The keyword is wrapped for substring matching: "bca" becomes "%bca%".
                prm.Add(new NpgsqlParameter("@kw", "%" + keyword + "%"));
            }
            // Active accounts (1) are listed before inactive ones (0), and within each group the
            // order follows BankID.
            sql += " ORDER BY Is_Active DESC, BankID ASC";

            // Null is passed when there is no filter, so the helper receives no parameter array.
            try { dgvData.DataSource = DatabaseHelper.ExecuteQuery(sql, prm.Count > 0 ? prm.ToArray() : null); } catch { }
        }

        /// <summary>
        /// Re-applies the page and popup colors after load; among other things it overrides the
        /// designer's dark popup header with blue.
        /// </summary>
        public void KunciWarnaHeader()
        {
            Color bgGray = Color.FromArgb(243, 244, 246);
            this.BackColor = bgGray;
            pnlMain.BackColor = bgGray;

            if (tableLayoutPanelHeader != null) tableLayoutPanelHeader.BackColor = bgGray;
            if (pnlHeaderSpacer != null) pnlHeaderSpacer.BackColor = Color.Transparent;
            if (pnlButtonWrapper != null) pnlButtonWrapper.BackColor = bgGray;

            if (pnlWrapCariHeader != null)
            {
                pnlWrapCariHeader.BackColor = bgGray;
                pnlBorderCariHeader.BackColor = Color.White;
            }

            cardGrid.BackColor = Color.White;
            dgvData.BackgroundColor = Color.White;

            try
            {
                lblTitle.BackColor = Color.Transparent;
                lblTitle.ForeColor = Color.FromArgb(31, 41, 55);
                // The leading spaces push the text to the right of the 36x36 icon, which is also
                // left-aligned in the label.
                lblTitle.Text = "         Master Rekening Bank";
                lblTitle.Font = new Font("Roboto", 18, FontStyle.Bold);
                lblTitle.TextAlign = ContentAlignment.MiddleLeft;
                lblTitle.ImageAlign = ContentAlignment.MiddleLeft;

                string path = Path.Combine(Application.StartupPath, "Icons", "icon_settingbank.png");
                // The icon is optional: it is loaded only if the file exists under Icons next to
                // the executable, and is scaled to 36x36.
                if (File.Exists(path)) lblTitle.Image = new Bitmap(Image.FromFile(path), new Size(36, 36));
            }
            catch { }

            pnlPopup.BorderStyle = BorderStyle.None;
            // The popup's background shows through its 1 px padding as a gray frame around the
            // header, body and footer.
            pnlPopup.BackColor = Color.FromArgb(210, 215, 220);
            pnlPopup.Padding = new Padding(1);

            pnlPopupHeader.BackColor = Color.FromArgb(34, 113, 177);
            lblPopupTitle.BackColor = Color.Transparent;
            lblPopupTitle.ForeColor = Color.White;
            lblPopupTitle.Font = new Font("Segoe UI", 16, FontStyle.Bold);

            pnlPopupBody.BackColor = Color.White;
            pnlPopupFooter.BackColor = Color.FromArgb(248, 249, 250);

            foreach (var pnl in new[] { pnlBorderNamaBank, pnlBorderNoRekening, pnlBorderAtasNama, pnlBorderCOA, pnlBorderPeruntukan })
            {
                if (pnl != null) pnl.BackColor = Color.White;
            }

            btnTambah.Type = MaterialButton.MaterialButtonType.Contained;
            btnSimpan.Type = MaterialButton.MaterialButtonType.Contained;
            btnBatal.Type = MaterialButton.MaterialButtonType.Outlined;
        }

        /// <summary>
        /// Builds the grid's columns by hand with AutoGenerateColumns off, so only these columns
        /// appear and each is bound to a query field through DataPropertyName.
        /// </summary>
        private void SetupGridAesthetic()
        {
            dgvData.Columns.Clear();
            dgvData.AutoGenerateColumns = false;
            dgvData.AllowUserToAddRows = false;
            dgvData.ReadOnly = true;
            dgvData.BackgroundColor = Color.White;

            dgvData.EnableHeadersVisualStyles = false;
            dgvData.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56);
            dgvData.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgvData.ColumnHeadersDefaultCellStyle.Font = new Font("Segoe UI Semibold", 11, FontStyle.Bold);
            dgvData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvData.ColumnHeadersHeight = 45;
            dgvData.RowTemplate.Height = 42;
            dgvData.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dgvData.RowHeadersVisible = false;
            dgvData.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            dgvData.DefaultCellStyle.Font = new Font("Segoe UI", 9.5f);
            dgvData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // BankID is hidden but kept, because the click handler reads it to find the row's
            // record.
            dgvData.Columns.Add("BankID", "ID"); dgvData.Columns["BankID"].DataPropertyName = "BankID"; dgvData.Columns["BankID"].Visible = false;
            dgvData.Columns.Add("Nama_Bank", "Nama Bank"); dgvData.Columns["Nama_Bank"].DataPropertyName = "Nama_Bank"; dgvData.Columns["Nama_Bank"].Width = 150;
            dgvData.Columns.Add("No_Rekening", "No Rekening"); dgvData.Columns["No_Rekening"].DataPropertyName = "No_Rekening"; dgvData.Columns["No_Rekening"].Width = 160;
            dgvData.Columns.Add("Atas_Nama", "A.N (Pemilik)"); dgvData.Columns["Atas_Nama"].DataPropertyName = "Atas_Nama"; dgvData.Columns["Atas_Nama"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvData.Columns.Add("Kode_Akun", "COA"); dgvData.Columns["Kode_Akun"].DataPropertyName = "Kode_Akun"; dgvData.Columns["Kode_Akun"].Width = 100;
            dgvData.Columns.Add("Peruntukan", "Peruntukan"); dgvData.Columns["Peruntukan"].DataPropertyName = "Peruntukan"; dgvData.Columns["Peruntukan"].Width = 180;
            // Is_Active arrives as a number; the CellFormatting handler below converts it to a
            // label and CellPainting draws that label as a badge.
            dgvData.Columns.Add("Is_Active", "Status"); dgvData.Columns["Is_Active"].DataPropertyName = "Is_Active"; dgvData.Columns["Is_Active"].Width = 100;
            dgvData.Columns["Is_Active"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // The EDIT and HAPUS columns have no data binding; their cells are drawn by
            // CellPainting and their clicks are handled by CellContentClick.
            var btnEdit = new DataGridViewButtonColumn { Name = "EDIT", HeaderText = "Edit", Width = 65 };
            dgvData.Columns.Add(btnEdit);

            var btnHapus = new DataGridViewButtonColumn { Name = "HAPUS", HeaderText = "Hapus", Width = 65 };
            dgvData.Columns.Add(btnHapus);

            dgvData.CellFormatting += (s, e) =>
            {
                if (e.RowIndex >= 0)
                {
                    if (dgvData.Columns[e.ColumnIndex].Name == "Is_Active" && e.Value != null)
                    {
                        // Only exactly 1 counts as active; any other value, including 0, is shown
                        // as NONAKTIF.
                        e.Value = Convert.ToInt32(e.Value) == 1 ? "AKTIF" : "NONAKTIF";
                        e.FormattingApplied = true;
                    }
                }
            };

            dgvData.CellPainting += (s, e) =>
            {
                // RowIndex -1 is the header row; headers are fully custom-painted with a faint
                // divider between columns.
                if (e.RowIndex == -1 && e.ColumnIndex >= 0)
                {
                    e.PaintBackground(e.CellBounds, true);
                    e.PaintContent(e.CellBounds);

                    // The last column (HAPUS) gets no divider on its right edge.
                    if (e.ColumnIndex < dgvData.Columns.Count - 1)
                    {
                        using (Pen p = new Pen(Color.FromArgb(45, 255, 255, 255), 1))
                        {
                            // The divider is inset 12 px at the top and bottom, so with a 45 px
                            // header it is 21 px tall.
                            e.Graphics.DrawLine(p, e.CellBounds.Right - 1, e.CellBounds.Top + 12, e.CellBounds.Right - 1, e.CellBounds.Bottom - 12);
                        }
                    }
                    e.Handled = true;
                }
                else if (e.RowIndex >= 0)
                {
                    if (dgvData.Columns[e.ColumnIndex].Name == "Is_Active")
                    {
                        e.PaintBackground(e.CellBounds, true);
                        // FormattedValue already holds the text set by CellFormatting, so the
                        // badge is green only for "AKTIF".
                        string val = e.FormattedValue?.ToString() ?? "";
                        Color badgeColor = val == "AKTIF" ? Color.FromArgb(46, 204, 113) : Color.Gray;
                        // Insets of 5 px on each side and 8 px at the top and bottom; with 42 px
                        // rows the badge is 26 px tall.
                        Rectangle rect = new Rectangle(e.CellBounds.X + 5, e.CellBounds.Y + 8, e.CellBounds.Width - 10, e.CellBounds.Height - 16);

                        using (SolidBrush sb = new SolidBrush(badgeColor))
                        {
                            e.Graphics.FillRectangle(sb, rect);
                        }

                        TextRenderer.DrawText(e.Graphics, val, new Font("Segoe UI", 8, FontStyle.Bold), rect, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                        e.Handled = true;
                    }
                    else if (e.ColumnIndex == dgvData.Columns["EDIT"].Index || e.ColumnIndex == dgvData.Columns["HAPUS"].Index)
                    {
                        e.PaintBackground(e.CellBounds, true);
                        // A 65 px wide, 42 px tall cell gives a 49x24 button.
                        Rectangle btnRect = new Rectangle(e.CellBounds.X + 8, e.CellBounds.Y + 9, e.CellBounds.Width - 16, e.CellBounds.Height - 18);
                        Color btnColor = e.ColumnIndex == dgvData.Columns["EDIT"].Index ? Color.FromArgb(52, 152, 219) : Color.FromArgb(231, 76, 60);
                        string btnText = e.ColumnIndex == dgvData.Columns["EDIT"].Index ? "✏️" : "🗑️";

                        using (GraphicsPath path = new GraphicsPath())
                        {
                            int radius = 4;
                            path.AddArc(btnRect.X, btnRect.Y, radius, radius, 180, 90);
                            path.AddArc(btnRect.Right - radius, btnRect.Y, radius, radius, 270, 90);
                            path.AddArc(btnRect.Right - radius, btnRect.Bottom - radius, radius, radius, 0, 90);
                            path.AddArc(btnRect.X, btnRect.Bottom - radius, radius, radius, 90, 90);
                            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                            using (SolidBrush sb = new SolidBrush(btnColor)) { e.Graphics.FillPath(sb, path); }
                        }
                        TextRenderer.DrawText(e.Graphics, btnText, new Font("Segoe UI Emoji", 9.5f), btnRect, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                        // The background paint step does not include the border, so the horizontal
                        // row border is drawn again on top of the custom button.
                        e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                        e.Handled = true;
                    }
                }
            };

            // The BankID is read for any clicked data row; it is used only when the EDIT or HAPUS
            // column is clicked.
            dgvData.CellContentClick += (s, e) =>
            {
                if (e.RowIndex < 0) return;
                int bId = Convert.ToInt32(dgvData.Rows[e.RowIndex].Cells["BankID"].Value);
                if (e.ColumnIndex == dgvData.Columns["EDIT"].Index) BukaPopup(bId);
                else if (e.ColumnIndex == dgvData.Columns["HAPUS"].Index)
                {
                    if (MessageBox.Show("Nonaktifkan rekening ini?", "Konfirmasi", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        // The delete button does not remove the row; after confirmation it sets
                        // Is_Active to 0, so the record stays in the list as NONAKTIF.
                        DatabaseHelper.ExecuteNonQuery($"UPDATE BankAccounts SET Is_Active = 0 WHERE BankID = {bId}");
                        LoadGridData();
                    }
                }
            };
        }

        /// <summary>
        /// Fills the popup for adding (id 0) or editing, then centers and shows it; the id stays in
        /// editBankID until the next call.
        /// </summary>
        private void BukaPopup(int id)
        {
            this.editBankID = id;
            if (id == 0)
            {
                lblPopupTitle.Text = "Tambah Rekening Baru";
                txtNamaBank.Clear(); txtNoRekening.Clear(); txtAtasNama.Clear();
                cmbCOA.SelectedIndex = -1;
                // In add mode the purpose defaults to the first item, "PENERIMAAN PIUTANG".
                if (cmbPeruntukan.Items.Count > 0) cmbPeruntukan.SelectedIndex = 0;
                chkAktif.Checked = true;
            }
            else
            {
                lblPopupTitle.Text = "Edit Data Rekening";
                var dt = DatabaseHelper.ExecuteQuery($"SELECT * FROM BankAccounts WHERE BankID = {id}");
                // If no row matches the id, the fields keep their previous contents, and a save
                // would still update the id that was passed in.
                if (dt.Rows.Count > 0)
                {
                    txtNamaBank.Text = dt.Rows[0]["Nama_Bank"].ToString();
                    txtNoRekening.Text = dt.Rows[0]["No_Rekening"].ToString();
                    txtAtasNama.Text = dt.Rows[0]["Atas_Nama"].ToString();
                    chkAktif.Checked = Convert.ToInt32(dt.Rows[0]["Is_Active"]) == 1;

                    string kodeAkun = dt.Rows[0]["Kode_Akun"].ToString() ?? "";
                    cmbCOA.SelectedIndex = -1;
                    for (int i = 0; i < cmbCOA.Items.Count; i++)
                    {
                        // Codes are matched with their brackets, so code 1102 does not match
                        // "[1102-010]"; if there is no match, the dropdown stays unselected.
                        if (cmbCOA.Items[i].ToString().Contains($"[{kodeAkun}]")) { cmbCOA.SelectedIndex = i; break; }
                    }

                    string peruntukan = dt.Rows[0]["Peruntukan"].ToString() ?? "";
                    cmbPeruntukan.SelectedIndex = cmbPeruntukan.Items.IndexOf(peruntukan);
                    // A stored purpose that is not one of the two items, such as null, falls back
                    // to the first item.
                    if (cmbPeruntukan.SelectedIndex == -1 && cmbPeruntukan.Items.Count > 0) cmbPeruntukan.SelectedIndex = 0;
                }
            }
            pnlPopup.Size = new Size(550, 530);
            // The popup is centered on the form size: for a 1024x768 form, Left = (1024-550)/2 =
            // 237 and Top = (768-530)/2 = 119.
            pnlPopup.Left = (this.Width - pnlPopup.Width) / 2;
            pnlPopup.Top = (this.Height - pnlPopup.Height) / 2;
            // The +1 on the right and bottom edges covers the last row and column of pixels; the
            // 15x15 ellipse rounds the corners.
            IntPtr hRgn = CreateRoundRectRgn(0, 0, pnlPopup.Width + 1, pnlPopup.Height + 1, 15, 15);
            pnlPopup.Region = Region.FromHrgn(hRgn);
            // The handle can be deleted right away because the Region made by FromHrgn keeps its
            // own copy.
            DeleteObject(hRgn);
            // Disabling the grid and header blocks clicks behind the popup until TutupPopup
            // re-enables them.
            cardGrid.Enabled = false;
            tableLayoutPanelHeader.Enabled = false;
            pnlPopup.Visible = true;
            pnlPopup.BringToFront();
            txtNamaBank.Focus();
        }

        /// <summary>
        /// Hides the popup without clearing its fields; BukaPopup resets them on the next opening.
        /// </summary>
        private void TutupPopup()
        {
            pnlPopup.Visible = false;
            cardGrid.Enabled = true;
            tableLayoutPanelHeader.Enabled = true;
        }

        private void BtnSimpan_Click(object sender, EventArgs e)
        {
            // Only the bank name and account number are required; the holder name, account code
            // and purpose may be left blank.
            if (string.IsNullOrWhiteSpace(txtNamaBank.Text) || string.IsNullOrWhiteSpace(txtNoRekening.Text))
            {
                MessageBox.Show("Nama Bank dan Nomor Rekening wajib diisi!"); return;
            }

            // Ekstrak Kode COA dari format [1102-010] Kas BCA
            string kodeAkunMap = "";
            if (cmbCOA.SelectedIndex != -1)
            {
                var selectedCOA = cmbCOA.SelectedItem.ToString() ?? "";
                // For "[1102-010] Kas BCA", IndexOf(']') is 9, so Substring(1, 8) gives
                // "1102-010".
                kodeAkunMap = selectedCOA.Contains(']') ? selectedCOA.Substring(1, selectedCOA.IndexOf(']') - 1) : "";
            }

            // If nothing is selected, the saved purpose is "PEMBAYARAN HUTANG", which differs from
            // the add-mode default of the first item.
            string peruntukanVal = cmbPeruntukan.SelectedIndex != -1 ? cmbPeruntukan.SelectedItem.ToString() : "PEMBAYARAN HUTANG";

            // The INSERT and UPDATE statements share this one parameter array; the bank name and
            // holder name are saved in uppercase, and the account number is only trimmed.
            var p = new NpgsqlParameter[]
            {
                new NpgsqlParameter("@nb", txtNamaBank.Text.Trim().ToUpper()),
                new NpgsqlParameter("@nr", txtNoRekening.Text.Trim()),
                new NpgsqlParameter("@an", txtAtasNama.Text.Trim().ToUpper()),
                new NpgsqlParameter("@coa", kodeAkunMap),
                new NpgsqlParameter("@prt", peruntukanVal),
                new NpgsqlParameter("@akt", chkAktif.Checked ? 1 : 0),
                new NpgsqlParameter("@id", editBankID)
            };

            try
            {
                if (editBankID == 0)
                {
                    DatabaseHelper.ExecuteNonQuery("INSERT INTO BankAccounts (Nama_Bank, No_Rekening, Atas_Nama, Kode_Akun, Peruntukan, Is_Active) VALUES (@nb, @nr, @an, @coa, @prt, @akt)", p);
                }
                else
                {
                    DatabaseHelper.ExecuteNonQuery("UPDATE BankAccounts SET Nama_Bank=@nb, No_Rekening=@nr, Atas_Nama=@an, Kode_Akun=@coa, Peruntukan=@prt, Is_Active=@akt WHERE BankID=@id", p);
                }

                // On success the popup closes and the grid reloads; on failure only the message is
                // shown and the popup stays open with its input.
                new MaterialSnackBar("Data Bank Berhasil Disimpan!", "OK").Show(this);
                TutupPopup();
                LoadGridData();
            }
            catch (Exception ex) { MessageBox.Show("Gagal simpan: " + ex.Message); }
        }
    }
}
