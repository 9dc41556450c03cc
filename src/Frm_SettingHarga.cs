/*
 * Maintains the Setting_Harga table, which holds one retail and one prescription margin per drug
 * class, through a grid and a popup editor inside the same window. Load builds the custom input
 * panels and grid columns, fills the class combo from active Golongan rows and fills the grid. The
 * add button and the grid's Edit and Hapus buttons either open the popup or delete a row. The
 * editGolonganKey field carries state from opening the popup to saving: empty means insert, and
 * otherwise it names the row to update. KunciWarnaHeader re-applies the colour scheme after window
 * events, saves, deletes and cancels, and PosisiPopupTengah re-centres and rounds the popup on
 * each resize.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using MaterialSkin;
using MaterialSkin.Controls;
using Npgsql;
using System.Threading.Tasks;
using System.Runtime.InteropServices;
using System.IO;
using System.Globalization;
using GalsaNo.Helpers;

namespace GalsaNo
{
    /// <summary>
    /// The popup is a Panel inside this form rather than a separate dialog, so while it is open the
    /// grid card and header are disabled by hand and re-enabled on close.
    /// </summary>
    public class Frm_SettingHarga : MaterialSkin.Controls.MaterialForm
    {
        private IContainer components;

        // --- KONTROL UTAMA LAYOUT ---
        private Panel pnlMainBackground;
        private TableLayoutPanel tableLayoutPanelHeader;
        private Label lblTitle;
        private FlowLayoutPanel pnlButtonWrapper;
        private MaterialButton btnTambahRumus;
        private Panel pnlHeaderSpacer;

        // --- KONTROL GRID & KARTU ---
        private MaterialCard pnlGridContainer;
        /// <summary>
        /// Holds three text columns and two button columns, all created in SetupGridAesthetic. Its
        /// GOLONGAN cell values supply the key used by the edit and delete handlers.
        /// </summary>
        private DataGridView dgvData;

        // --- KONTROL FORM POPUP INPUT ---
        private Panel pnlPopupContainer;
        private Panel pnlPopupHeader;
        private Label lblPopupTitle;
        private Panel pnlPopupBody;
        private Panel pnlWrapGolongan;
        private Panel pnlGolongan;
        private ComboBox cmbGolongan;
        private Label lblGolongan;
        private Panel pnlWrapMarginEcer;
        private Panel pnlMarginEcer;
        private TextBox txtMarginEcer;
        private Label lblMarginEcer;
        private Panel pnlWrapMarginResep;
        private Panel pnlMarginResep;
        private TextBox txtMarginResep;
        private Label lblMarginResep;
        private Panel pnlPopupFooter;
        private MaterialButton btnBatal;
        private MaterialButton btnSimpan;

        /// <summary>
        /// Win32 GDI call used by PosisiPopupTengah to build a rounded-rectangle region for the
        /// popup; the returned handle is released with DeleteObject.
        /// </summary>
        [DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        private static extern IntPtr CreateRoundRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse);

        [DllImport("Gdi32.dll", EntryPoint = "DeleteObject")]
        private static extern bool DeleteObject(IntPtr hObject);

        /// <summary>
        /// An empty string puts BtnSimpan_Click into insert mode. Otherwise it holds the
        /// Golongan_Obat value of the row opened through Edit and becomes the WHERE key of the
        /// UPDATE.
        /// </summary>
        private string editGolonganKey = ""; // Penanda kunci unik data yang sedang dibuka di popup
        /// <summary>
        /// Set for the duration of a save and cleared in its finally block, so a failed or
        /// early-returning save does not leave the button locked.
        /// </summary>
        private bool sedangMenyimpan = false;

        public Frm_SettingHarga()
        {
            // The handlers below touch designer controls, so they are attached only after
            // InitializeComponent has created them; data loading waits for Load.
            InitializeComponent();

            // Sembunyikan Header Bawaan Window
            this.FormStyle = MaterialForm.FormStyles.StatusAndActionBar_None;
            // Zero padding lets pnlMainBackground, docked Fill, cover the whole client area once
            // the MaterialSkin bar is hidden.
            this.Padding = new Padding(0);

            // Kalkulasi Posisi Tengah Form (Anti Gepeng) & Kunci Warna Abu-abu
            this.VisibleChanged += (s, e) => { if (this.Visible) { KunciWarnaHeader(); } };
            this.Activated += (s, e) => { KunciWarnaHeader(); };
            this.Deactivate += (s, e) => { KunciWarnaHeader(); };
            this.SizeChanged += (s, e) => { PosisiPopupTengah(); KunciWarnaHeader(); };

            // Registrasi Kontrol Input Angka Otomatis
            TextBox[] txtInputs = { txtMarginEcer, txtMarginResep };
            // Both margin boxes share the same handlers: raw digits while focused, grouped digits
            // otherwise, and keyboard input limited to digits.
            foreach (var t in txtInputs)
            {
                // On entry the grouping commas are stripped so the user edits raw digits: "1,500"
                // becomes "1500", and a box with no digits shows "0".
                t.GotFocus += (s, e) => {
                    var tb = s as TextBox;
                    if (tb == null) return;
                    string digits = new string(tb.Text.Where(char.IsDigit).ToArray());
                    tb.Text = string.IsNullOrEmpty(digits) ? "0" : digits;
                };
                t.Click += (s, e) => { var tb = s as TextBox; if (tb != null) tb.SelectAll(); };
                // On leaving, the digits are reformatted with comma thousand separators in the
                // invariant culture, so "1500" shows as "1,500" whatever the machine's regional
                // settings are. CleanToDouble strips these commas again on save.
                t.LostFocus += (s, e) => {
                    var tb = s as TextBox;
                    if (tb == null) return;
                    string digits = new string(tb.Text.Where(char.IsDigit).ToArray());
                    if (string.IsNullOrEmpty(digits)) digits = "0";
                    double val = Convert.ToDouble(digits);
                    tb.Text = val.ToString("#,##0", System.Globalization.CultureInfo.InvariantCulture);
                };
                // Only digits and control characters such as Backspace are accepted from the
                // keyboard; setting Handled drops every other key, including a decimal point or a
                // minus sign.
                t.KeyPress += (s, e) => {
                    if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
                    {
                        e.Handled = true;
                    }
                };
                t.Text = "0";
            }

            // Pemuatan Event Handler
            this.btnTambahRumus.Click += new EventHandler(BtnTambahRumus_Click);
            this.btnSimpan.Click += new EventHandler(BtnSimpan_Click);
            this.btnBatal.Click += new EventHandler(BtnBatal_Click);
            this.dgvData.CellContentClick += new DataGridViewCellEventHandler(dgvData_CellContentClick);
            // Load triggers the first database reads, so the grid and combo are filled only when
            // the form is about to be shown.
            this.Load += new EventHandler(Frm_SettingHarga_Load);
        }

        /// <summary>
        /// Centres the popup on the form's outer size and clips it to a rounded rectangle with
        /// 15-pixel corner ellipses. For a 1000x700 form and the 460x420 popup, Left is 270 and Top
        /// is 140. The guard skips the work while the popup does not exist or the form has no size.
        /// </summary>
        private void PosisiPopupTengah()
        {
            if (pnlPopupContainer != null && this.Width > 0 && this.Height > 0)
            {
                pnlPopupContainer.Left = (this.Width - pnlPopupContainer.Width) / 2;
                pnlPopupContainer.Top = (this.Height - pnlPopupContainer.Height) / 2;
                // The +1 on the right and bottom edges keeps the last pixel column and row inside
                // the region, because a GDI rectangle region excludes its right and bottom edges.
                IntPtr ptr = CreateRoundRectRgn(0, 0, pnlPopupContainer.Width + 1, pnlPopupContainer.Height + 1, 15, 15);
                pnlPopupContainer.Region = System.Drawing.Region.FromHrgn(ptr);
                // The GDI handle is freed as soon as the Region has been built from it.
                DeleteObject(ptr);
            }
        }

        /// <summary>
        /// Turns each of the three input panels into a rounded, focus-aware field: the panel paints
        /// its own border and repaints when its inner TextBox or ComboBox gains or loses focus. It
        /// is called only from Load; a second call would attach each Paint and focus handler again.
        /// </summary>
        private void SetupModernPanels()
        {
            Panel[] panels = { pnlGolongan, pnlMarginEcer, pnlMarginResep };
            foreach (var pnl in panels)
            {
                // A TextBox takes priority if a panel holds both; in the designer layout each of
                // these panels holds exactly one of the two.
                var innerTextBox = pnl.Controls.OfType<TextBox>().FirstOrDefault();
                var innerCombo = pnl.Controls.OfType<ComboBox>().FirstOrDefault();
                Control inputCtrl = innerTextBox != null ? (Control)innerTextBox : (Control)innerCombo;

                if (inputCtrl != null)
                {
                    if (innerCombo != null)
                    {
                        // Reading Handle forces the combo's native window to be created before its
                        // style and bounds are changed.
                        if (!innerCombo.IsHandleCreated) { var tempHandle = innerCombo.Handle; }

                        innerCombo.FlatStyle = FlatStyle.Flat;
                        // The combo is placed 8 pixels in from the left and top, with an equal
                        // margin on the right, so in a 400-wide panel it is 384 wide.
                        innerCombo.Left = 8;
                        innerCombo.Top = 8;
                        innerCombo.Width = pnl.Width - 16;
                    }

                    // Clears the panel to white and draws the border around the input, whose own
                    // border is off (the TextBoxes use BorderStyle None in the designer).
                    pnl.Paint += (s, e) => {
                        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                        e.Graphics.Clear(Color.White);

                        // A focused input gets a 2-pixel outline in the first colour, and an
                        // unfocused one a 1-pixel outline in the second.
                        Color col = inputCtrl.Focused ? Color.FromArgb(41, 128, 185) : Color.FromArgb(204, 204, 204);
                        int thick = inputCtrl.Focused ? 2 : 1;

                        using (GraphicsPath path = new GraphicsPath())
                        {
                            int radius = 8;
                            // The rectangle is inset so a 2-pixel pen stays inside the panel: for
                            // 400x42 it spans x from 1 to 398 and y from 1 to 40. Each arc uses an
                            // 8-pixel box, which gives 4-pixel corner radii.
                            Rectangle rect = new Rectangle(1, 1, pnl.Width - 3, pnl.Height - 3);
                            path.AddArc(rect.X, rect.Y, radius, radius, 180, 90);
                            path.AddArc(rect.Right - radius, rect.Y, radius, radius, 270, 90);
                            path.AddArc(rect.Right - radius, rect.Bottom - radius, radius, radius, 0, 90);
                            path.AddArc(rect.X, rect.Bottom - radius, radius, radius, 90, 90);
                            path.CloseFigure();
                            using (Pen p = new Pen(col, thick))
                            {
                                e.Graphics.DrawPath(p, path);
                            }
                        }
                    };

                    // Focus changes invalidate the panel so that its Paint handler redraws the
                    // matching outline.
                    inputCtrl.GotFocus += (s, e) => { pnl.Invalidate(); };
                    inputCtrl.LostFocus += (s, e) => { pnl.Invalidate(); };
                    // Clicking the padding around the input moves focus into it, so the whole
                    // panel acts as the field.
                    pnl.Click += (s, e) => { inputCtrl.Focus(); };
                }
            }
        }

        /// <summary>
        /// Order matters: the panels and grid columns must exist before the combo and rows are
        /// filled, because TarikDataTabel adds rows by column position and the click handler finds
        /// columns by name. Styling and centring come last.
        /// </summary>
        private void Frm_SettingHarga_Load(object sender, EventArgs e)
        {
            SetupModernPanels();
            SetupGridAesthetic();
            LoadGolonganCombo();
            TarikDataTabel();
            KunciWarnaHeader();
            PosisiPopupTengah();
        }

        /// <summary>
        /// Refills the class list from active Golongan rows in name order. Any database error is
        /// swallowed and leaves the combo empty, which leaves the add popup with nothing to choose.
        /// </summary>
        private void LoadGolonganCombo()
        {
            cmbGolongan.Items.Clear();
            try
            {
                DataTable dt = DatabaseHelper.ExecuteQuery("SELECT Nama_Golongan FROM Golongan WHERE Is_Active = 1 ORDER BY Nama_Golongan ASC");
                foreach (DataRow r in dt.Rows)
                {
                    cmbGolongan.Items.Add(r[0].ToString());
                }
            }
            catch { }
        }

        /// <summary>
        /// Reloads all pricing rules into the grid and shows the margins as grouped whole numbers
        /// plus " %", so 25 becomes "25 %". The grid is cleared only after the query returns, so on
        /// a database error the exception is swallowed and the previous rows stay visible.
        /// </summary>
        private void TarikDataTabel()
        {
            try
            {
                DataTable dt = DatabaseHelper.ExecuteQuery("SELECT Golongan_Obat, Margin_Ecer, Margin_Resep FROM Setting_Harga ORDER BY Golongan_Obat ASC");
                dgvData.Rows.Clear();

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataRow r = dt.Rows[i];
                    // The three values fill the GOLONGAN, ECER and RESEP columns in order; the two
                    // button columns get no value and are drawn by the CellPainting handler.
                    int rowIndex = dgvData.Rows.Add(
                        r["Golongan_Obat"].ToString(),
                        FormatRibuan(r["Margin_Ecer"]) + " %",
                        FormatRibuan(r["Margin_Resep"]) + " %"
                    );

                    // Rows at even positions (0, 2, 4...) get the shaded background and odd rows
                    // get white, which gives a striped look.
                    if (i % 2 == 0)
                        dgvData.Rows[rowIndex].DefaultCellStyle.BackColor = Color.FromArgb(245, 245, 245);
                    else
                        dgvData.Rows[rowIndex].DefaultCellStyle.BackColor = Color.White;
                }
            }
            catch { }
        }

        /// <summary>
        /// Opens the popup in insert mode. The key is cleared, the class list is reloaded, and the
        /// fields are reset. The popup sits directly in pnlMainBackground, so disabling the grid
        /// card and header leaves the popup usable.
        /// </summary>
        private async void BtnTambahRumus_Click(object sender, EventArgs e)
        {
            editGolonganKey = "";
            LoadGolonganCombo();
            cmbGolongan.Enabled = true;
            cmbGolongan.SelectedIndex = -1;
            txtMarginEcer.Text = "0";
            txtMarginResep.Text = "0";
            lblPopupTitle.Text = "Tambah Aturan Jual Baru";

            PosisiPopupTengah();
            pnlPopupContainer.Visible = true;
            pnlMainBackground.Invalidate();
            pnlPopupContainer.BringToFront();

            // Yields to the message loop so the newly shown popup is processed before focus moves
            // to the combo.
            await Task.Delay(100);
            cmbGolongan.Focus();
            pnlGridContainer.Enabled = false;
            tableLayoutPanelHeader.Enabled = false;
        }

        /// <summary>
        /// Closes the popup and restores the grid and header. BtnSimpan_Click also calls this
        /// through PerformClick after a successful save, so any change here affects that path too.
        /// </summary>
        private void BtnBatal_Click(object sender, EventArgs e)
        {
            pnlPopupContainer.Visible = false;
            pnlMainBackground.Invalidate();
            pnlGridContainer.Enabled = true;
            tableLayoutPanelHeader.Enabled = true;
            KunciWarnaHeader();
        }

        /// <summary>
        /// Validates the class, reduces the margin text to digits, and either inserts a new rule or
        /// updates the one named by editGolonganKey. It then writes a log entry, closes the popup
        /// and reloads the grid. After the one short await, the database calls run synchronously on
        /// the UI thread.
        /// </summary>
        private async void BtnSimpan_Click(object sender, EventArgs e)
        {
            // A save already in progress ignores further clicks until it finishes.
            if (sedangMenyimpan) return;
            // The combo is a DropDownList, so its Text is empty only when no item is selected.
            if (string.IsNullOrEmpty(cmbGolongan.Text))
            {
                MessageBox.Show("Golongan Obat wajib dipilih!", "Peringatan", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The commas added by the LostFocus handler are removed here, so "1,500" is saved as
            // 1500.
            double valEcer = CleanToDouble(txtMarginEcer.Text);
            double valResep = CleanToDouble(txtMarginResep.Text);

            NpgsqlParameter[] param = {
                new NpgsqlParameter("@gol", cmbGolongan.Text),
                new NpgsqlParameter("@me", valEcer),
                new NpgsqlParameter("@mr", valResep)
            };

            sedangMenyimpan = true;
            await Task.Delay(50);

            try
            {
                if (string.IsNullOrEmpty(editGolonganKey))
                {
                    // Insert mode rejects a class that already has a rule. ILIKE makes the check
                    // case-insensitive, so "Bebas" and "BEBAS" count as the same. The early return
                    // leaves the popup open and still runs the finally block.
                    DataTable cekAda = DatabaseHelper.ExecuteQuery("SELECT Golongan_Obat FROM Setting_Harga WHERE Golongan_Obat ILIKE @key", new NpgsqlParameter[] { new NpgsqlParameter("@key", cmbGolongan.Text) });
                    if (cekAda.Rows.Count > 0)
                    {
                        MessageBox.Show("Aturan untuk Golongan ini sudah ada!", "Gagal", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    DatabaseHelper.ExecuteNonQuery("INSERT INTO Setting_Harga (Golongan_Obat, Margin_Ecer, Margin_Resep) VALUES (@gol, @me, @mr)", param);
                    // The log entry is written only after the insert succeeds, because an
                    // exception from the insert jumps straight to the catch.
                    DatabaseHelper.CatatLog("TAMBAH", "RUMUS HARGA", "Membuat rumus harga untuk: " + cmbGolongan.Text);
                }
                else
                {
                    NpgsqlParameter[] paramUpdate = {
                        new NpgsqlParameter("@gol", cmbGolongan.Text),
                        new NpgsqlParameter("@me", valEcer),
                        new NpgsqlParameter("@mr", valResep),
                        new NpgsqlParameter("@key", editGolonganKey)
                    };
                    // The combo is disabled in edit mode, so the class cannot be switched to
                    // another one; the row is matched case-insensitively through ILIKE on the
                    // stored key.
                    DatabaseHelper.ExecuteNonQuery("UPDATE Setting_Harga SET Golongan_Obat=@gol, Margin_Ecer=@me, Margin_Resep=@mr WHERE Golongan_Obat ILIKE @key", paramUpdate);
                    DatabaseHelper.CatatLog("EDIT", "RUMUS HARGA", "Merubah batasan rumus harga: " + cmbGolongan.Text);
                }
                // Closing through the cancel button re-enables the grid and header before the grid
                // is reloaded. On an exception neither step runs, so the popup stays open with the
                // user's values.
                btnBatal.PerformClick();
                TarikDataTabel();
            }
            catch (Exception ex) { MessageBox.Show("Gagal menyimpan rumus harga: " + ex.Message, "Error Database", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            finally
            {
                // Released in every case, including after the duplicate-rule return and after a
                // database error.
                sedangMenyimpan = false;
                KunciWarnaHeader();
                pnlMainBackground.Invalidate();
            }
        }

        /// <summary>
        /// Clicks on the header row (index -1) are ignored, and clicks on text columns match
        /// neither branch. The class name in the clicked row's GOLONGAN cell is the key for both
        /// edit and delete.
        /// </summary>
        private async void dgvData_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            string key = dgvData.Rows[e.RowIndex].Cells["GOLONGAN"].Value.ToString();

            if (e.ColumnIndex == dgvData.Columns["EDIT"].Index)
            {
                try
                {
                    // The rule is re-read from the database rather than from the grid text; if no
                    // row matches any more, nothing opens.
                    DataTable dt = DatabaseHelper.ExecuteQuery("SELECT * FROM Setting_Harga WHERE Golongan_Obat ILIKE @key", new NpgsqlParameter[] { new NpgsqlParameter("@key", key) });
                    if (dt.Rows.Count > 0)
                    {
                        DataRow r = dt.Rows[0];
                        editGolonganKey = key;

                        // FindStringExact matches without regard to case.
                        int idx = cmbGolongan.FindStringExact(key);
                        // If the class is no longer in the active list, it is added to the list
                        // and selected instead.
                        if (idx >= 0) { cmbGolongan.SelectedIndex = idx; }
                        else { cmbGolongan.SelectedIndex = cmbGolongan.Items.Add(key); }
                        // Disabled so the rule being edited keeps its class.
                        cmbGolongan.Enabled = false;

                        txtMarginEcer.Text = FormatRibuan(r["Margin_Ecer"]);
                        txtMarginResep.Text = FormatRibuan(r["Margin_Resep"]);

                        lblPopupTitle.Text = "Edit Parameter Rumus Jual";

                        PosisiPopupTengah();
                        pnlPopupContainer.Visible = true;
                        pnlMainBackground.Invalidate();
                        pnlPopupContainer.BringToFront();

                        await Task.Delay(100);
                        // Focus goes to the first margin because the class cannot be changed here.
                        txtMarginEcer.Focus();
                        pnlGridContainer.Enabled = false;
                        tableLayoutPanelHeader.Enabled = false;
                    }
                }
                catch (Exception ex) { MessageBox.Show("Gagal memuat detail data: " + ex.Message, "Error Database", MessageBoxButtons.OK, MessageBoxIcon.Error); }
            }
            else if (e.ColumnIndex == dgvData.Columns["HAPUS"].Index)
            {
                // After confirmation, every row whose class matches the key case-insensitively is
                // deleted.
                DialogResult konfirmasi = MessageBox.Show("Hapus batasan rumus harga untuk golongan " + key + "?", "Konfirmasi", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (konfirmasi == DialogResult.Yes)
                {
                    try
                    {
                        DatabaseHelper.ExecuteNonQuery("DELETE FROM Setting_Harga WHERE Golongan_Obat ILIKE @key", new NpgsqlParameter[] { new NpgsqlParameter("@key", key) });
                        DatabaseHelper.CatatLog("HAPUS", "RUMUS HARGA", "Menghapus batasan rumus harga: " + key);
                        TarikDataTabel();
                        KunciWarnaHeader();
                    }
                    catch (Exception ex) { MessageBox.Show("Gagal menghapus data: " + ex.Message, "Error Database", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                }
                else
                {
                    KunciWarnaHeader();
                }
            }
        }

        /// <summary>
        /// Rebuilds the grid columns from scratch and installs custom painting. TarikDataTabel
        /// relies on the order of the first three columns, and the click and paint handlers rely on
        /// the names EDIT and HAPUS. Each call attaches another CellPainting handler.
        /// </summary>
        private void SetupGridAesthetic()
        {
            dgvData.Columns.Clear();
            dgvData.AutoGenerateColumns = false;
            dgvData.AllowUserToAddRows = false;
            dgvData.ReadOnly = true;

            dgvData.Columns.Add("GOLONGAN", "Golongan Obat");
            dgvData.Columns.Add("ECER", "Margin Ecer");
            dgvData.Columns.Add("RESEP", "Margin Resep");

            DataGridViewButtonColumn btnEdit = new DataGridViewButtonColumn();
            btnEdit.Name = "EDIT";
            btnEdit.HeaderText = "Edit";
            btnEdit.Width = 65;
            dgvData.Columns.Add(btnEdit);

            DataGridViewButtonColumn btnHapus = new DataGridViewButtonColumn();
            btnHapus.Name = "HAPUS";
            btnHapus.HeaderText = "Hapus";
            btnHapus.Width = 65;
            dgvData.Columns.Add(btnHapus);

            // GOLONGAN takes whatever width is left after the fixed 140-pixel margin columns and
            // 65-pixel button columns.
            dgvData.Columns["GOLONGAN"].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgvData.Columns["ECER"].Width = 140;
            dgvData.Columns["RESEP"].Width = 140;

            dgvData.BorderStyle = BorderStyle.None;
            dgvData.BackgroundColor = Color.White;
            // Header visual styles are turned off so that the custom header colours and font take
            // effect.
            dgvData.EnableHeadersVisualStyles = false;

            dgvData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgvData.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            dgvData.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;

            dgvData.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56);
            dgvData.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            dgvData.ColumnHeadersDefaultCellStyle.Font = new Font("Roboto", 11f, FontStyle.Bold);
            dgvData.ColumnHeadersHeight = 45;

            dgvData.RowTemplate.Height = 42;
            dgvData.RowHeadersVisible = false;
            dgvData.CellBorderStyle = DataGridViewCellBorderStyle.SingleHorizontal;
            dgvData.GridColor = Color.FromArgb(220, 225, 230);

            // Only header cells and button cells are painted by hand; all other cells use default
            // painting.
            dgvData.CellPainting += (s, e) =>
            {
                // Header cells get the default background and text, then a short divider inset 10
                // pixels from the top and bottom on the right edge of each column except the last.
                // Handled stops the grid from painting over it.
                if (e.RowIndex == -1 && e.ColumnIndex >= 0)
                {
                    e.PaintBackground(e.CellBounds, true);
                    e.PaintContent(e.CellBounds);
                    if (e.ColumnIndex < dgvData.Columns.Count - 1)
                    {
                        using (Pen pLine = new Pen(Color.FromArgb(150, 255, 255, 255), 1))
                        {
                            e.Graphics.DrawLine(pLine, e.CellBounds.Right - 1, e.CellBounds.Top + 10, e.CellBounds.Right - 1, e.CellBounds.Bottom - 10);
                        }
                    }
                    e.Handled = true;
                    return;
                }

                if (e.RowIndex < 0) return;

                // Button cells are drawn as a filled rounded badge with a centred emoji instead of
                // the standard button face.
                if (e.ColumnIndex == dgvData.Columns["EDIT"].Index || e.ColumnIndex == dgvData.Columns["HAPUS"].Index)
                {
                    e.PaintBackground(e.CellBounds, true);
                    // The badge is inset 8 pixels left and right and 9 pixels top and bottom, so a
                    // 65x42 cell gives a 49x24 badge.
                    Rectangle badgeRect = new Rectangle(e.CellBounds.X + 8, e.CellBounds.Y + 9, e.CellBounds.Width - 16, e.CellBounds.Height - 18);
                    Color badgeColor = (e.ColumnIndex == dgvData.Columns["EDIT"].Index) ? Color.FromArgb(33, 150, 243) : Color.FromArgb(220, 53, 69);
                    string emojiIcon = (e.ColumnIndex == dgvData.Columns["EDIT"].Index) ? "✏️" : "🗑️";

                    using (GraphicsPath path = new GraphicsPath())
                    {
                        int radius = 4;
                        path.AddArc(badgeRect.X, badgeRect.Y, radius, radius, 180, 90);
                        path.AddArc(badgeRect.Right - radius, badgeRect.Y, radius, radius, 270, 90);
                        path.AddArc(badgeRect.Right - radius, badgeRect.Bottom - radius, radius, radius, 0, 90);
                        path.AddArc(badgeRect.X, badgeRect.Bottom - radius, radius, radius, 90, 90);
                        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

                        using (SolidBrush brush = new SolidBrush(badgeColor))
                        {
                            e.Graphics.FillPath(brush, path);
                        }
                    }
                    TextRenderer.DrawText(e.Graphics, emojiIcon, new Font("Segoe UI Emoji", 9.5f), badgeRect, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                    // Only the cell border is painted after the badge; Handled suppresses the
                    // default button drawing.
                    e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                    e.Handled = true;
                }
            };
        }

        /// <summary>
        /// Re-applies the backgrounds, title text and font, title icon, popup colours and button
        /// types. Some of these values replace what the designer set, such as the popup header
        /// colour, so changes made only in the designer are overwritten here.
        /// </summary>
        public void KunciWarnaHeader()
        {
            // Menerapkan palet abu-abu & transparan
            this.BackColor = Color.FromArgb(243, 244, 246);
            pnlMainBackground.BackColor = Color.FromArgb(243, 244, 246);
            tableLayoutPanelHeader.BackColor = Color.FromArgb(243, 244, 246);
            pnlButtonWrapper.BackColor = Color.FromArgb(243, 244, 246);
            pnlHeaderSpacer.BackColor = Color.Transparent;
            pnlGridContainer.BackColor = Color.White;
            dgvData.BackgroundColor = Color.White;

            lblTitle.BackColor = Color.Transparent;
            // The leading spaces push the title text to the right of the left-aligned icon.
            lblTitle.Text = "         Setting Rumus Harga Jual";
            lblTitle.Font = new Font("Roboto", 18f, FontStyle.Bold);
            lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            lblTitle.ImageAlign = ContentAlignment.MiddleLeft;

            try
            {
                // The icon is looked up in an Icons folder under the startup path. If the file is
                // missing or fails to load, the previous icon stays.
                string iconPath = Path.Combine(Application.StartupPath, "Icons", "icon_settingharga.png");
                if (File.Exists(iconPath))
                {
                    using (System.Drawing.Image sumberIcon = System.Drawing.Image.FromFile(iconPath))
                    {
                        System.Drawing.Image iconLama = lblTitle.Image;
                        // The image is copied into a new 48x48 Bitmap so the file-backed image can
                        // be disposed at the end of the using block. The previous icon is disposed
                        // only after the replacement has been assigned.
                        lblTitle.Image = new System.Drawing.Bitmap(sumberIcon, new System.Drawing.Size(48, 48));
                        if (iconLama != null) iconLama.Dispose();
                    }
                }
            }
            catch { }

            // Popup Input Styling
            pnlPopupContainer.BorderStyle = BorderStyle.None;
            // The container's background shows through the 1-pixel padding around its docked
            // header, body and footer, and so acts as a border.
            pnlPopupContainer.BackColor = Color.FromArgb(210, 215, 220);
            pnlPopupContainer.Padding = new Padding(1);

            pnlPopupHeader.BackColor = Color.FromArgb(34, 113, 177);
            lblPopupTitle.ForeColor = Color.White;
            lblPopupTitle.Font = new Font("Segoe UI", 16, FontStyle.Bold);

            pnlPopupBody.BackColor = Color.White;
            pnlPopupFooter.BackColor = Color.FromArgb(248, 249, 250);

            Panel[] panels = { pnlGolongan, pnlMarginEcer, pnlMarginResep };
            foreach (var pnl in panels)
            {
                pnl.BackColor = Color.White;
            }

            btnTambahRumus.Type = MaterialButton.MaterialButtonType.Contained;
            btnSimpan.Type = MaterialButton.MaterialButtonType.Contained;
            btnBatal.Type = MaterialButton.MaterialButtonType.Outlined;
        }

        /// <summary>
        /// Keeps only the digit characters and parses them, so separators and any sign are
        /// discarded: "1,500" gives 1500, and an empty string or text with no digits gives 0.
        /// </summary>
        private double CleanToDouble(string teks)
        {
            if (string.IsNullOrWhiteSpace(teks)) return 0;
            string digits = new string(teks.Where(char.IsDigit).ToArray());
            if (!string.IsNullOrEmpty(digits)) return Convert.ToDouble(digits);
            return 0;
        }

        private string FormatRibuan(object val)
        {
            if (val == null || string.IsNullOrWhiteSpace(val.ToString())) return "0";
            if (val is IConvertible && !(val is string)) return Convert.ToDouble(val).ToString("#,##0", System.Globalization.CultureInfo.InvariantCulture);
            double num = CleanToDouble(val.ToString());
            return num.ToString("#,##0", System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Disposes the designer container only when one has been set; base.Dispose then handles
        /// the form and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout: the main background fills the form with 20-pixel padding and holds the
        /// header table, a 15-pixel spacer, the grid card and the hidden popup. The popup body
        /// places three label-plus-field groups at fixed positions, and its footer holds the cancel
        /// and save buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMainBackground = new System.Windows.Forms.Panel();
            this.pnlPopupContainer = new System.Windows.Forms.Panel();
            this.pnlPopupBody = new System.Windows.Forms.Panel();
            this.pnlWrapGolongan = new System.Windows.Forms.Panel();
            this.lblGolongan = new System.Windows.Forms.Label();
            this.pnlGolongan = new System.Windows.Forms.Panel();
            this.cmbGolongan = new System.Windows.Forms.ComboBox();
            this.pnlWrapMarginEcer = new System.Windows.Forms.Panel();
            this.lblMarginEcer = new System.Windows.Forms.Label();
            this.pnlMarginEcer = new System.Windows.Forms.Panel();
            this.txtMarginEcer = new System.Windows.Forms.TextBox();
            this.pnlWrapMarginResep = new System.Windows.Forms.Panel();
            this.lblMarginResep = new System.Windows.Forms.Label();
            this.pnlMarginResep = new System.Windows.Forms.Panel();
            this.txtMarginResep = new System.Windows.Forms.TextBox();
            this.pnlPopupFooter = new System.Windows.Forms.Panel();
            this.btnBatal = new MaterialSkin.Controls.MaterialButton();
            this.btnSimpan = new MaterialSkin.Controls.MaterialButton();
            this.pnlPopupHeader = new System.Windows.Forms.Panel();
            this.lblPopupTitle = new System.Windows.Forms.Label();
            this.pnlGridContainer = new MaterialSkin.Controls.MaterialCard();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.pnlHeaderSpacer = new System.Windows.Forms.Panel();
            this.tableLayoutPanelHeader = new System.Windows.Forms.TableLayoutPanel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlButtonWrapper = new System.Windows.Forms.FlowLayoutPanel();
            this.btnTambahRumus = new MaterialSkin.Controls.MaterialButton();
            this.pnlMainBackground.SuspendLayout();
            this.pnlPopupContainer.SuspendLayout();
            this.pnlPopupBody.SuspendLayout();
            this.pnlWrapGolongan.SuspendLayout();
            this.pnlGolongan.SuspendLayout();
            this.pnlWrapMarginEcer.SuspendLayout();
            this.pnlMarginEcer.SuspendLayout();
            this.pnlWrapMarginResep.SuspendLayout();
            this.pnlMarginResep.SuspendLayout();
            this.pnlPopupFooter.SuspendLayout();
            this.pnlPopupHeader.SuspendLayout();
            this.pnlGridContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.tableLayoutPanelHeader.SuspendLayout();
            this.pnlButtonWrapper.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMainBackground
            // 
            this.pnlMainBackground.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            this.pnlMainBackground.Controls.Add(this.pnlPopupContainer);
            this.pnlMainBackground.Controls.Add(this.pnlGridContainer);
            this.pnlMainBackground.Controls.Add(this.pnlHeaderSpacer);
            this.pnlMainBackground.Controls.Add(this.tableLayoutPanelHeader);
            this.pnlMainBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainBackground.Location = new System.Drawing.Point(0, 0);
            this.pnlMainBackground.Name = "pnlMainBackground";
            this.pnlMainBackground.Padding = new System.Windows.Forms.Padding(20);
            this.pnlMainBackground.Size = new System.Drawing.Size(994, 633);
            this.pnlMainBackground.TabIndex = 0;
            // 
            // pnlPopupContainer
            // 
            this.pnlPopupContainer.BackColor = System.Drawing.Color.White;
            this.pnlPopupContainer.Controls.Add(this.pnlPopupBody);
            this.pnlPopupContainer.Controls.Add(this.pnlPopupFooter);
            this.pnlPopupContainer.Controls.Add(this.pnlPopupHeader);
            this.pnlPopupContainer.Location = new System.Drawing.Point(280, 100);
            this.pnlPopupContainer.Name = "pnlPopupContainer";
            this.pnlPopupContainer.Size = new System.Drawing.Size(460, 420);
            this.pnlPopupContainer.TabIndex = 2;
            this.pnlPopupContainer.Visible = false;
            // 
            // pnlPopupBody
            // 
            this.pnlPopupBody.Controls.Add(this.pnlWrapGolongan);
            this.pnlPopupBody.Controls.Add(this.pnlWrapMarginEcer);
            this.pnlPopupBody.Controls.Add(this.pnlWrapMarginResep);
            this.pnlPopupBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPopupBody.Location = new System.Drawing.Point(0, 60);
            this.pnlPopupBody.Name = "pnlPopupBody";
            this.pnlPopupBody.Padding = new System.Windows.Forms.Padding(25);
            this.pnlPopupBody.Size = new System.Drawing.Size(460, 290);
            this.pnlPopupBody.TabIndex = 1;
            // 
            // pnlWrapGolongan
            // 
            this.pnlWrapGolongan.Controls.Add(this.pnlGolongan);
            this.pnlWrapGolongan.Controls.Add(this.lblGolongan);
            this.pnlWrapGolongan.Location = new System.Drawing.Point(30, 25);
            this.pnlWrapGolongan.Name = "pnlWrapGolongan";
            this.pnlWrapGolongan.Size = new System.Drawing.Size(400, 70);
            this.pnlWrapGolongan.TabIndex = 0;
            // 
            // lblGolongan
            // 
            this.lblGolongan.AutoSize = true;
            this.lblGolongan.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblGolongan.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblGolongan.Location = new System.Drawing.Point(0, 0);
            this.lblGolongan.Name = "lblGolongan";
            this.lblGolongan.Size = new System.Drawing.Size(176, 21);
            this.lblGolongan.TabIndex = 0;
            this.lblGolongan.Text = "Pilih Golongan Obat (*)";
            // 
            // pnlGolongan
            // 
            this.pnlGolongan.BackColor = System.Drawing.Color.White;
            this.pnlGolongan.Controls.Add(this.cmbGolongan);
            this.pnlGolongan.Location = new System.Drawing.Point(0, 25);
            this.pnlGolongan.Name = "pnlGolongan";
            this.pnlGolongan.Size = new System.Drawing.Size(400, 42);
            this.pnlGolongan.TabIndex = 1;
            // 
            // cmbGolongan
            // 
            this.cmbGolongan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGolongan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbGolongan.Font = new System.Drawing.Font("Segoe UI", 11.5F);
            this.cmbGolongan.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.cmbGolongan.FormattingEnabled = true;
            this.cmbGolongan.Location = new System.Drawing.Point(8, 5);
            this.cmbGolongan.Name = "cmbGolongan";
            this.cmbGolongan.Size = new System.Drawing.Size(384, 33);
            this.cmbGolongan.TabIndex = 0;
            // 
            // pnlWrapMarginEcer
            // 
            this.pnlWrapMarginEcer.Controls.Add(this.pnlMarginEcer);
            this.pnlWrapMarginEcer.Controls.Add(this.lblMarginEcer);
            this.pnlWrapMarginEcer.Location = new System.Drawing.Point(30, 110);
            this.pnlWrapMarginEcer.Name = "pnlWrapMarginEcer";
            this.pnlWrapMarginEcer.Size = new System.Drawing.Size(400, 70);
            this.pnlWrapMarginEcer.TabIndex = 1;
            // 
            // lblMarginEcer
            // 
            this.lblMarginEcer.AutoSize = true;
            this.lblMarginEcer.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblMarginEcer.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblMarginEcer.Location = new System.Drawing.Point(0, 0);
            this.lblMarginEcer.Name = "lblMarginEcer";
            this.lblMarginEcer.Size = new System.Drawing.Size(155, 21);
            this.lblMarginEcer.TabIndex = 0;
            this.lblMarginEcer.Text = "Margin Jual Ecer (%)";
            // 
            // pnlMarginEcer
            // 
            this.pnlMarginEcer.BackColor = System.Drawing.Color.White;
            this.pnlMarginEcer.Controls.Add(this.txtMarginEcer);
            this.pnlMarginEcer.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.pnlMarginEcer.Location = new System.Drawing.Point(0, 25);
            this.pnlMarginEcer.Name = "pnlMarginEcer";
            this.pnlMarginEcer.Size = new System.Drawing.Size(400, 42);
            this.pnlMarginEcer.TabIndex = 1;
            // 
            // txtMarginEcer
            // 
            this.txtMarginEcer.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMarginEcer.Font = new System.Drawing.Font("Segoe UI", 11.5F, System.Drawing.FontStyle.Bold);
            this.txtMarginEcer.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtMarginEcer.Location = new System.Drawing.Point(12, 10);
            this.txtMarginEcer.Name = "txtMarginEcer";
            this.txtMarginEcer.Size = new System.Drawing.Size(376, 26);
            this.txtMarginEcer.TabIndex = 0;
            this.txtMarginEcer.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // pnlWrapMarginResep
            // 
            this.pnlWrapMarginResep.Controls.Add(this.pnlMarginResep);
            this.pnlWrapMarginResep.Controls.Add(this.lblMarginResep);
            this.pnlWrapMarginResep.Location = new System.Drawing.Point(30, 195);
            this.pnlWrapMarginResep.Name = "pnlWrapMarginResep";
            this.pnlWrapMarginResep.Size = new System.Drawing.Size(400, 70);
            this.pnlWrapMarginResep.TabIndex = 2;
            // 
            // lblMarginResep
            // 
            this.lblMarginResep.AutoSize = true;
            this.lblMarginResep.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblMarginResep.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblMarginResep.Location = new System.Drawing.Point(0, 0);
            this.lblMarginResep.Name = "lblMarginResep";
            this.lblMarginResep.Size = new System.Drawing.Size(169, 21);
            this.lblMarginResep.TabIndex = 0;
            this.lblMarginResep.Text = "Margin Jual Resep (%)";
            // 
            // pnlMarginResep
            // 
            this.pnlMarginResep.BackColor = System.Drawing.Color.White;
            this.pnlMarginResep.Controls.Add(this.txtMarginResep);
            this.pnlMarginResep.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.pnlMarginResep.Location = new System.Drawing.Point(0, 25);
            this.pnlMarginResep.Name = "pnlMarginResep";
            this.pnlMarginResep.Size = new System.Drawing.Size(400, 42);
            this.pnlMarginResep.TabIndex = 1;
            // 
            // txtMarginResep
            // 
            this.txtMarginResep.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMarginResep.Font = new System.Drawing.Font("Segoe UI", 11.5F, System.Drawing.FontStyle.Bold);
            this.txtMarginResep.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtMarginResep.Location = new System.Drawing.Point(12, 10);
            this.txtMarginResep.Name = "txtMarginResep";
            this.txtMarginResep.Size = new System.Drawing.Size(376, 26);
            this.txtMarginResep.TabIndex = 0;
            this.txtMarginResep.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // pnlPopupFooter
            // 
            this.pnlPopupFooter.BackColor = System.Drawing.Color.FromArgb(248, 249, 250);
            this.pnlPopupFooter.Controls.Add(this.btnBatal);
            this.pnlPopupFooter.Controls.Add(this.btnSimpan);
            this.pnlPopupFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlPopupFooter.Location = new System.Drawing.Point(0, 350);
            this.pnlPopupFooter.Name = "pnlPopupFooter";
            this.pnlPopupFooter.Size = new System.Drawing.Size(460, 70);
            this.pnlPopupFooter.TabIndex = 2;
            // 
            // btnBatal
            // 
            this.btnBatal.AutoSize = false;
            this.btnBatal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnBatal.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnBatal.Depth = 0;
            this.btnBatal.HighEmphasis = true;
            this.btnBatal.Icon = null;
            this.btnBatal.Location = new System.Drawing.Point(180, 15);
            this.btnBatal.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnBatal.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnBatal.Name = "btnBatal";
            this.btnBatal.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnBatal.Size = new System.Drawing.Size(100, 40);
            this.btnBatal.TabIndex = 0;
            this.btnBatal.Text = "BATAL";
            this.btnBatal.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            this.btnBatal.UseAccentColor = false;
            // 
            // btnSimpan
            // 
            this.btnSimpan.AutoSize = false;
            this.btnSimpan.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSimpan.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnSimpan.Depth = 0;
            this.btnSimpan.HighEmphasis = true;
            this.btnSimpan.Icon = null;
            this.btnSimpan.Location = new System.Drawing.Point(290, 15);
            this.btnSimpan.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnSimpan.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnSimpan.Name = "btnSimpan";
            this.btnSimpan.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnSimpan.Size = new System.Drawing.Size(140, 40);
            this.btnSimpan.TabIndex = 1;
            this.btnSimpan.Text = "💾 SIMPAN";
            this.btnSimpan.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnSimpan.UseAccentColor = false;
            // 
            // pnlPopupHeader
            // 
            this.pnlPopupHeader.BackColor = System.Drawing.Color.FromArgb(44, 51, 56);
            this.pnlPopupHeader.Controls.Add(this.lblPopupTitle);
            this.pnlPopupHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPopupHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlPopupHeader.Name = "pnlPopupHeader";
            this.pnlPopupHeader.Size = new System.Drawing.Size(460, 60);
            this.pnlPopupHeader.TabIndex = 0;
            // 
            // lblPopupTitle
            // 
            this.lblPopupTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblPopupTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPopupTitle.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Bold);
            this.lblPopupTitle.ForeColor = System.Drawing.Color.White;
            this.lblPopupTitle.Location = new System.Drawing.Point(0, 0);
            this.lblPopupTitle.Name = "lblPopupTitle";
            this.lblPopupTitle.Size = new System.Drawing.Size(460, 60);
            this.lblPopupTitle.TabIndex = 0;
            this.lblPopupTitle.Text = "Atur Rumus Jual";
            this.lblPopupTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlGridContainer
            // 
            this.pnlGridContainer.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.pnlGridContainer.Controls.Add(this.dgvData);
            this.pnlGridContainer.Depth = 0;
            this.pnlGridContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGridContainer.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.pnlGridContainer.Location = new System.Drawing.Point(20, 105);
            this.pnlGridContainer.Margin = new System.Windows.Forms.Padding(14);
            this.pnlGridContainer.MouseState = MaterialSkin.MouseState.HOVER;
            this.pnlGridContainer.Name = "pnlGridContainer";
            this.pnlGridContainer.Padding = new System.Windows.Forms.Padding(12);
            this.pnlGridContainer.Size = new System.Drawing.Size(954, 508);
            this.pnlGridContainer.TabIndex = 1;
            // 
            // dgvData
            // 
            this.dgvData.BackgroundColor = System.Drawing.Color.White;
            this.dgvData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.Location = new System.Drawing.Point(12, 12);
            this.dgvData.Name = "dgvData";
            this.dgvData.RowHeadersWidth = 51;
            this.dgvData.Size = new System.Drawing.Size(930, 484);
            this.dgvData.TabIndex = 0;
            // 
            // pnlHeaderSpacer
            // 
            this.pnlHeaderSpacer.BackColor = System.Drawing.Color.Transparent;
            this.pnlHeaderSpacer.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeaderSpacer.Location = new System.Drawing.Point(20, 90);
            this.pnlHeaderSpacer.Name = "pnlHeaderSpacer";
            this.pnlHeaderSpacer.Size = new System.Drawing.Size(954, 15);
            this.pnlHeaderSpacer.TabIndex = 3;
            // 
            // tableLayoutPanelHeader
            // 
            this.tableLayoutPanelHeader.ColumnCount = 2;
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanelHeader.Controls.Add(this.lblTitle, 0, 0);
            this.tableLayoutPanelHeader.Controls.Add(this.pnlButtonWrapper, 1, 0);
            this.tableLayoutPanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelHeader.Location = new System.Drawing.Point(20, 20);
            this.tableLayoutPanelHeader.Name = "tableLayoutPanelHeader";
            this.tableLayoutPanelHeader.RowCount = 1;
            this.tableLayoutPanelHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelHeader.Size = new System.Drawing.Size(954, 70);
            this.tableLayoutPanelHeader.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(48, 63, 159);
            this.lblTitle.Location = new System.Drawing.Point(3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(648, 70);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "         Setting Rumus Harga Jual";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlButtonWrapper
            // 
            this.pnlButtonWrapper.Controls.Add(this.btnTambahRumus);
            this.pnlButtonWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlButtonWrapper.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.pnlButtonWrapper.Location = new System.Drawing.Point(654, 0);
            this.pnlButtonWrapper.Margin = new System.Windows.Forms.Padding(0);
            this.pnlButtonWrapper.Name = "pnlButtonWrapper";
            this.pnlButtonWrapper.Padding = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.pnlButtonWrapper.Size = new System.Drawing.Size(300, 70);
            this.pnlButtonWrapper.TabIndex = 1;
            // 
            // btnTambahRumus
            // 
            this.btnTambahRumus.AutoSize = false;
            this.btnTambahRumus.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnTambahRumus.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnTambahRumus.Depth = 0;
            this.btnTambahRumus.HighEmphasis = true;
            this.btnTambahRumus.Icon = null;
            this.btnTambahRumus.Location = new System.Drawing.Point(20, 15);
            this.btnTambahRumus.Margin = new System.Windows.Forms.Padding(0);
            this.btnTambahRumus.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnTambahRumus.Name = "btnTambahRumus";
            this.btnTambahRumus.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnTambahRumus.Size = new System.Drawing.Size(280, 40);
            this.btnTambahRumus.TabIndex = 0;
            this.btnTambahRumus.Text = "➕ Tambah Batasan Rumus";
            this.btnTambahRumus.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnTambahRumus.UseAccentColor = false;
            // 
            // Frm_SettingHarga
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.pnlMainBackground);
            this.Name = "Frm_SettingHarga";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "Konfigurasi Rumus Harga Jual";
            this.pnlMainBackground.ResumeLayout(false);
            this.pnlPopupContainer.ResumeLayout(false);
            this.pnlPopupBody.ResumeLayout(false);
            this.pnlWrapGolongan.ResumeLayout(false);
            this.pnlWrapGolongan.PerformLayout();
            this.pnlGolongan.ResumeLayout(false);
            this.pnlWrapMarginEcer.ResumeLayout(false);
            this.pnlWrapMarginEcer.PerformLayout();
            this.pnlMarginEcer.ResumeLayout(false);
            this.pnlMarginEcer.PerformLayout();
            this.pnlWrapMarginResep.ResumeLayout(false);
            this.pnlWrapMarginResep.PerformLayout();
            this.pnlMarginResep.ResumeLayout(false);
            this.pnlMarginResep.PerformLayout();
            this.pnlPopupFooter.ResumeLayout(false);
            this.pnlPopupHeader.ResumeLayout(false);
            this.pnlGridContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.tableLayoutPanelHeader.ResumeLayout(false);
            this.pnlButtonWrapper.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
