/*
 * A settings form that edits one active PPN tax entry kept in the SettingPajak table through
 * DatabaseHelper. On load it hooks rounded-border painting onto the two input panels, creates the
 * table and adds a default row when the table is empty, fills the text boxes from the first active
 * row, and applies the fixed colors and title icon. Saving checks for a name and a percentage from
 * 0 to 100, updates the active rows, writes a log entry and reloads the fields.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Npgsql;
using MaterialSkin;
using MaterialSkin.Controls;
using GalsaNo.Helpers;

namespace GalsaNo
{
    public class Frm_SettingPajak : MaterialForm
    {
        private System.ComponentModel.IContainer components;
        private Panel pnlMainBackground;
        private MaterialCard mcMain;
        private TableLayoutPanel tlpForm;
        private Label lblTitle;
        private Panel pnlWrapNamaPajak;
        private Panel pnlNamaPajak;
        private TextBox txtNamaPajak;
        private Label lblNamaPajak;
        private Panel pnlWrapPersentase;
        private Panel pnlPersentase;
        private TextBox txtPersentase;
        private Label lblPersentase;
        private Label lblSatuan;
        private Panel pnlAction;
        private FlowLayoutPanel flowLayoutPanelActions;
        private MaterialButton btnSimpan;

        public Frm_SettingPajak()
        {
            InitializeComponent();

            // The colors and icon are set again whenever the form becomes visible or is activated,
            // not only at load.
            this.VisibleChanged += (s, e) => { if (this.Visible) KunciWarnaHeader(); };
            this.Activated += (s, e) => KunciWarnaHeader();

            this.FormStyle = FormStyles.StatusAndActionBar_None;
            this.Padding = new Padding(0);

            this.Load += Form_Load;
            this.btnSimpan.Click += BtnSimpan_Click;

            // Only control keys, digits and a single decimal separator get through. '.' and ','
            // count as the same separator, so after "11." a typed ',' is rejected.
            this.txtPersentase.KeyPress += (s, e) => {
                if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != ',')
                    e.Handled = true;
                if (e.KeyChar == '.' || e.KeyChar == ',')
                    if (this.txtPersentase.Text.Contains(".") || this.txtPersentase.Text.Contains(","))
                        e.Handled = true;
            };
        }

        /// <summary>
        /// Each call adds another set of handlers, so this runs once, from Form_Load.
        /// </summary>
        private void SetupModernPanels()
        {
            var pnls = new[] { this.pnlNamaPajak, this.pnlPersentase };
            foreach (var pnl in pnls)
            {
                var txt = pnl.Controls.OfType<TextBox>().FirstOrDefault();
                if (txt != null)
                {
                    pnl.Paint += (s, e) =>
                    {
                        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                        e.Graphics.Clear(Color.White);
                        // The border is blue and 2 px while the text box has focus, otherwise grey
                        // and 1 px. The GotFocus and LostFocus handlers below invalidate the panel
                        // so the border changes.
                        var borderColor = txt.Focused ? Color.FromArgb(41, 128, 185) : Color.FromArgb(204, 204, 204);
                        var borderThickness = txt.Focused ? 2 : 1;
                        using (GraphicsPath path = new GraphicsPath())
                        {
                            int r = 8;
                            // The rectangle is inset by 1 px and made 3 px smaller so the 2 px pen
                            // stays inside the panel. For the 514x42 panel it is (1,1,511,39), and
                            // the top-right arc starts at x = 512 - 8 = 504.
                            Rectangle borderRect = new Rectangle(1, 1, pnl.Width - 3, pnl.Height - 3);
                            path.AddArc(borderRect.X, borderRect.Y, r, r, 180, 90);
                            path.AddArc(borderRect.Right - r, borderRect.Y, r, r, 270, 90);
                            path.AddArc(borderRect.Right - r, borderRect.Bottom - r, r, r, 0, 90);
                            path.AddArc(borderRect.X, borderRect.Bottom - r, r, r, 90, 90);
                            path.CloseFigure();
                            using (Pen p = new Pen(borderColor, borderThickness))
                            {
                                e.Graphics.DrawPath(p, path);
                            }
                        }
                    };
                    txt.GotFocus += (s, e) => pnl.Invalidate();
                    txt.LostFocus += (s, e) => pnl.Invalidate();
                    // A click on the panel's margin around the text box moves focus into the box.
                    pnl.Click += (s, e) => txt.Focus();
                }
            }
        }

        public void KunciWarnaHeader()
        {
            this.BackColor = Color.FromArgb(243, 244, 246);
            this.pnlMainBackground.BackColor = Color.FromArgb(243, 244, 246);
            this.mcMain.BackColor = Color.White;
            this.pnlAction.BackColor = Color.White;

            this.lblTitle.BackColor = Color.White;
            this.lblTitle.ForeColor = Color.FromArgb(48, 63, 159);
            this.lblTitle.Font = new Font("Roboto", 18, FontStyle.Bold);
            try 
            {
                // Any failure here is swallowed and the title keeps its text without an icon. A
                // 38x38 Bitmap copy is made so that the loaded source image can be disposed at the
                // end of the using block.
                string iconPath = Path.Combine(Application.StartupPath, "Icons", "icon_pajak.png");
                if (File.Exists(iconPath))
                {
                    using (Image sumberIcon = Image.FromFile(iconPath))
                    {
                        // The new image is assigned before the old one is disposed, so the label
                        // never holds a disposed image.
                        Image iconLama = this.lblTitle.Image;
                        this.lblTitle.Image = new Bitmap(sumberIcon, new Size(38, 38));
                        if (iconLama != null) iconLama.Dispose();
                    }
                    this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
                    this.lblTitle.ImageAlign = ContentAlignment.MiddleLeft;
                }
            }
            catch { }

            this.pnlNamaPajak.BackColor = Color.White;
            this.pnlPersentase.BackColor = Color.White;
            this.lblSatuan.BackColor = Color.White;
            this.btnSimpan.Type = MaterialButton.MaterialButtonType.Contained;
        }

        /// <summary>
        /// Panels are wired before data loads, and the table is ensured before LoadDataPengaturan
        /// queries it. The final color pass overrides the designer defaults.
        /// </summary>
        private void Form_Load(object sender, EventArgs e)
        {
            SetupModernPanels();
            BuatTabelJikaBelumAda();
            LoadDataPengaturan();
            KunciWarnaHeader();
        }

        /// <summary>
        /// CREATE TABLE IF NOT EXISTS can run on every load. The 'PPN Standar' 11% row is inserted
        /// only when the table has no rows, so existing rows are left untouched. Errors are shown
        /// in a message box and loading continues.
        /// </summary>
        private void BuatTabelJikaBelumAda()
        {
            string sql = @"CREATE TABLE IF NOT EXISTS SettingPajak (
                            PajakID SERIAL PRIMARY KEY, 
                            NamaPajak VARCHAR(100), 
                            Persentase NUMERIC, 
                            Is_Active INTEGER DEFAULT 1
                          )";
            try
            {
                DatabaseHelper.ExecuteNonQuery(sql, null);
                
                int c = Convert.ToInt32(DatabaseHelper.ExecuteQuery("SELECT COUNT(*) FROM SettingPajak", null).Rows[0][0]);
                if (c == 0)
                {
                    DatabaseHelper.ExecuteNonQuery("INSERT INTO SettingPajak (NamaPajak, Persentase, Is_Active) VALUES ('PPN Standar', 11, 1)", null);
                }
            }
            catch (Exception ex) { MessageBox.Show("Gagal inisialisasi tabel PPN: " + ex.Message); }
        }

        private void LoadDataPengaturan()
        {
            try
            {
                // Only the active row with the lowest PajakID is shown. A decimal comma is shown
                // as a dot, so "11,5" appears as "11.5".
                DataTable dt = DatabaseHelper.ExecuteQuery("SELECT * FROM SettingPajak WHERE Is_Active = 1 ORDER BY PajakID ASC LIMIT 1", null);
                if (dt.Rows.Count > 0)
                {
                    DataRow dr = dt.Rows[0];
                    this.txtNamaPajak.Text = dr["NamaPajak"].ToString();
                    this.txtPersentase.Text = dr["Persentase"].ToString().Replace(",", ".");
                }
            }
            catch { }
        }

        private void BtnSimpan_Click(object sender, EventArgs e)
        {
            // Empty or whitespace-only fields stop the save before any parsing.
            if (string.IsNullOrWhiteSpace(this.txtNamaPajak.Text) || string.IsNullOrWhiteSpace(this.txtPersentase.Text))
            {
                new MaterialSnackBar("Nama and Persentase PPN wajib diisi!", "OK").Show(this);
                return;
            }

            // Both separators become '.' before invariant parsing, so "11,5" becomes 11.5. Both
            // bounds are inclusive, so 0 and 100 are accepted and 100.5 is rejected.
            string txtFix = this.txtPersentase.Text.Replace(",", ".");
            double persen = 0;
            if (!double.TryParse(txtFix, NumberStyles.Any, CultureInfo.InvariantCulture, out persen) || persen < 0 || persen > 100)
            {
                new MaterialSnackBar("Persentase PPN tidak valid (harus 0-100%!)", "OK").Show(this);
                return;
            }

            try
            {
                // Every row with Is_Active = 1 gets the same name and percentage, not just the row
                // being shown.
                string sql = "UPDATE SettingPajak SET NamaPajak = @nama, Persentase = @persen WHERE Is_Active = 1";
                NpgsqlParameter[] p = {
                    new NpgsqlParameter("@nama", this.txtNamaPajak.Text.Trim()),
                    new NpgsqlParameter("@persen", persen)
                };
                DatabaseHelper.ExecuteNonQuery(sql, p);
                // The log entry is written only after the update succeeds. An exception skips both
                // the log and the success message.
                DatabaseHelper.CatatLog("EDIT", "SETTING PPN", $"Mengubah PPN Aktif menjadi {this.txtNamaPajak.Text.Trim()} ({persen}%)");
                
                new MaterialSnackBar("Pengaturan PPN Berhasil Disimpan!", "OK", true).Show(this);
                // Reloading shows the stored value as the database returns it.
                LoadDataPengaturan();
            }
            catch (Exception ex) { MessageBox.Show("Gagal menyimpan pengaturan PPN: " + ex.Message); }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The form is a single-column table with five rows: a 60 px title, two 85 px input rows,
        /// an empty row that takes the remaining height, and a 60 px action row. The right-to-left
        /// flow panel keeps the save button at the right edge.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMainBackground = new Panel();
            this.mcMain = new MaterialCard();
            this.tlpForm = new TableLayoutPanel();
            this.lblTitle = new Label();
            this.pnlWrapNamaPajak = new Panel();
            this.lblNamaPajak = new Label();
            this.pnlNamaPajak = new Panel();
            this.txtNamaPajak = new TextBox();
            this.pnlWrapPersentase = new Panel();
            this.lblPersentase = new Label();
            this.pnlPersentase = new Panel();
            this.txtPersentase = new TextBox();
            this.lblSatuan = new Label();
            this.pnlAction = new Panel();
            this.flowLayoutPanelActions = new FlowLayoutPanel();
            this.btnSimpan = new MaterialButton();
            this.pnlMainBackground.SuspendLayout();
            this.mcMain.SuspendLayout();
            this.tlpForm.SuspendLayout();
            this.pnlWrapNamaPajak.SuspendLayout();
            this.pnlNamaPajak.SuspendLayout();
            this.pnlWrapPersentase.SuspendLayout();
            this.pnlPersentase.SuspendLayout();
            this.pnlAction.SuspendLayout();
            this.flowLayoutPanelActions.SuspendLayout();
            this.SuspendLayout();

            // pnlMainBackground
            this.pnlMainBackground.BackColor = Color.FromArgb(243, 244, 246);
            this.pnlMainBackground.Controls.Add(this.mcMain);
            this.pnlMainBackground.Dock = DockStyle.Fill;
            this.pnlMainBackground.Location = new Point(0, 0);
            this.pnlMainBackground.Name = "pnlMainBackground";
            this.pnlMainBackground.Padding = new Padding(20);
            this.pnlMainBackground.Size = new Size(600, 400);
            this.pnlMainBackground.TabIndex = 0;

            // mcMain
            this.mcMain.BackColor = Color.FromArgb(255, 255, 255);
            this.mcMain.Controls.Add(this.tlpForm);
            this.mcMain.Depth = 0;
            this.mcMain.Dock = DockStyle.Fill;
            this.mcMain.ForeColor = Color.FromArgb(222, 0, 0, 0);
            this.mcMain.Location = new Point(20, 20);
            this.mcMain.Margin = new Padding(14);
            this.mcMain.MouseState = MouseState.HOVER;
            this.mcMain.Name = "mcMain";
            this.mcMain.Padding = new Padding(20);
            this.mcMain.Size = new Size(560, 360);
            this.mcMain.TabIndex = 0;

            // tlpForm
            this.tlpForm.ColumnCount = 1;
            this.tlpForm.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpForm.Controls.Add(this.lblTitle, 0, 0);
            this.tlpForm.Controls.Add(this.pnlWrapNamaPajak, 0, 1);
            this.tlpForm.Controls.Add(this.pnlWrapPersentase, 0, 2);
            this.tlpForm.Controls.Add(this.pnlAction, 0, 4);
            this.tlpForm.Dock = DockStyle.Fill;
            this.tlpForm.Location = new Point(20, 20);
            this.tlpForm.Name = "tlpForm";
            this.tlpForm.RowCount = 5;
            this.tlpForm.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tlpForm.RowStyles.Add(new RowStyle(SizeType.Absolute, 85F));
            this.tlpForm.RowStyles.Add(new RowStyle(SizeType.Absolute, 85F));
            this.tlpForm.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpForm.RowStyles.Add(new RowStyle(SizeType.Absolute, 60F));
            this.tlpForm.Size = new Size(520, 320);
            this.tlpForm.TabIndex = 0;

            // lblTitle
            this.lblTitle.Dock = DockStyle.Fill;
            this.lblTitle.Font = new Font("Segoe UI", 18F, FontStyle.Bold);
            this.lblTitle.ForeColor = Color.FromArgb(48, 63, 159);
            this.lblTitle.Location = new Point(3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(514, 60);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "      Pengaturan PPN Aktif";
            this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;

            // pnlWrapNamaPajak
            this.pnlWrapNamaPajak.Controls.Add(this.pnlNamaPajak);
            this.pnlWrapNamaPajak.Controls.Add(this.lblNamaPajak);
            this.pnlWrapNamaPajak.Dock = DockStyle.Fill;
            this.pnlWrapNamaPajak.Location = new Point(3, 63);
            this.pnlWrapNamaPajak.Name = "pnlWrapNamaPajak";
            this.pnlWrapNamaPajak.Padding = new Padding(0, 10, 0, 0);
            this.pnlWrapNamaPajak.Size = new Size(514, 79);
            this.pnlWrapNamaPajak.TabIndex = 1;

            // lblNamaPajak
            this.lblNamaPajak.AutoSize = true;
            this.lblNamaPajak.Font = new Font("Segoe UI Semibold", 9.5F, FontStyle.Bold);
            this.lblNamaPajak.ForeColor = Color.FromArgb(80, 80, 80);
            this.lblNamaPajak.Location = new Point(0, 0);
            this.lblNamaPajak.Name = "lblNamaPajak";
            this.lblNamaPajak.Size = new Size(268, 21);
            this.lblNamaPajak.TabIndex = 0;
            this.lblNamaPajak.Text = "Nama Pengaturan (Contoh: PPN Standar)";

            // pnlNamaPajak
            this.pnlNamaPajak.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlNamaPajak.BackColor = Color.White;
            this.pnlNamaPajak.Controls.Add(this.txtNamaPajak);
            this.pnlNamaPajak.Cursor = Cursors.IBeam;
            this.pnlNamaPajak.Location = new Point(0, 25);
            this.pnlNamaPajak.Name = "pnlNamaPajak";
            this.pnlNamaPajak.Size = new Size(514, 42);
            this.pnlNamaPajak.TabIndex = 1;

            // txtNamaPajak
            this.txtNamaPajak.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtNamaPajak.BorderStyle = BorderStyle.None;
            this.txtNamaPajak.Font = new Font("Segoe UI", 11.5F);
            this.txtNamaPajak.ForeColor = Color.FromArgb(31, 41, 55);
            this.txtNamaPajak.Location = new Point(12, 10);
            this.txtNamaPajak.Name = "txtNamaPajak";
            this.txtNamaPajak.Size = new Size(490, 26);
            this.txtNamaPajak.TabIndex = 0;

            // pnlWrapPersentase
            this.pnlWrapPersentase.Controls.Add(this.pnlPersentase);
            this.pnlWrapPersentase.Controls.Add(this.lblPersentase);
            this.pnlWrapPersentase.Dock = DockStyle.Fill;
            this.pnlWrapPersentase.Location = new Point(3, 148);
            this.pnlWrapPersentase.Name = "pnlWrapPersentase";
            this.pnlWrapPersentase.Padding = new Padding(0, 10, 0, 0);
            this.pnlWrapPersentase.Size = new Size(514, 79);
            this.pnlWrapPersentase.TabIndex = 2;

            // lblPersentase
            this.lblPersentase.AutoSize = true;
            this.lblPersentase.Font = new Font("Segoe UI Semibold", 9.5F, FontStyle.Bold);
            this.lblPersentase.ForeColor = Color.FromArgb(80, 80, 80);
            this.lblPersentase.Location = new Point(0, 0);
            this.lblPersentase.Name = "lblPersentase";
            this.lblPersentase.Size = new Size(175, 21);
            this.lblPersentase.TabIndex = 0;
            this.lblPersentase.Text = "Persentase (Contoh: 11)";

            // pnlPersentase
            this.pnlPersentase.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.pnlPersentase.BackColor = Color.White;
            this.pnlPersentase.Controls.Add(this.txtPersentase);
            this.pnlPersentase.Controls.Add(this.lblSatuan);
            this.pnlPersentase.Cursor = Cursors.IBeam;
            this.pnlPersentase.Location = new Point(0, 25);
            this.pnlPersentase.Name = "pnlPersentase";
            this.pnlPersentase.Size = new Size(514, 42);
            this.pnlPersentase.TabIndex = 1;

            // txtPersentase
            this.txtPersentase.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtPersentase.BorderStyle = BorderStyle.None;
            this.txtPersentase.Font = new Font("Segoe UI", 11.5F);
            this.txtPersentase.ForeColor = Color.FromArgb(31, 41, 55);
            this.txtPersentase.Location = new Point(12, 10);
            this.txtPersentase.Name = "txtPersentase";
            this.txtPersentase.Size = new Size(465, 26);
            this.txtPersentase.TabIndex = 0;

            // lblSatuan
            this.lblSatuan.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblSatuan.AutoSize = true;
            this.lblSatuan.Font = new Font("Segoe UI Semibold", 11.5F, FontStyle.Bold);
            this.lblSatuan.ForeColor = Color.FromArgb(80, 80, 80);
            this.lblSatuan.Location = new Point(480, 8);
            this.lblSatuan.Name = "lblSatuan";
            this.lblSatuan.Size = new Size(28, 25);
            this.lblSatuan.TabIndex = 1;
            this.lblSatuan.Text = "%";

            // pnlAction
            this.pnlAction.BackColor = Color.Transparent;
            this.pnlAction.Controls.Add(this.flowLayoutPanelActions);
            this.pnlAction.Dock = DockStyle.Fill;
            this.pnlAction.Location = new Point(0, 260);
            this.pnlAction.Margin = new Padding(0);
            this.pnlAction.Name = "pnlAction";
            this.pnlAction.Size = new Size(520, 60);
            this.pnlAction.TabIndex = 4;

            // flowLayoutPanelActions
            this.flowLayoutPanelActions.Controls.Add(this.btnSimpan);
            this.flowLayoutPanelActions.Dock = DockStyle.Fill;
            this.flowLayoutPanelActions.FlowDirection = FlowDirection.RightToLeft;
            this.flowLayoutPanelActions.Location = new Point(0, 0);
            this.flowLayoutPanelActions.Name = "flowLayoutPanelActions";
            this.flowLayoutPanelActions.Padding = new Padding(0, 5, 5, 0);
            this.flowLayoutPanelActions.Size = new Size(520, 60);
            this.flowLayoutPanelActions.TabIndex = 0;

            // btnSimpan
            this.btnSimpan.AutoSize = true;
            this.btnSimpan.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnSimpan.Density = MaterialButton.MaterialButtonDensity.Default;
            this.btnSimpan.Depth = 0;
            this.btnSimpan.HighEmphasis = true;
            this.btnSimpan.Icon = null;
            this.btnSimpan.Location = new Point(308, 11);
            this.btnSimpan.Margin = new Padding(4, 6, 4, 6);
            this.btnSimpan.MouseState = MouseState.HOVER;
            this.btnSimpan.Name = "btnSimpan";
            this.btnSimpan.NoAccentTextColor = Color.Empty;
            this.btnSimpan.Size = new Size(203, 36);
            this.btnSimpan.TabIndex = 0;
            this.btnSimpan.Text = "💾 SIMPAN PENGATURAN";
            this.btnSimpan.Type = MaterialButton.MaterialButtonType.Contained;
            this.btnSimpan.UseAccentColor = false;
            this.btnSimpan.UseVisualStyleBackColor = true;

            // Frm_SettingPajak
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(600, 400);
            this.Controls.Add(this.pnlMainBackground);
            this.FormStyle = FormStyles.StatusAndActionBar_None;
            this.MaximizeBox = false;
            this.MinimumSize = new Size(600, 400);
            this.Name = "Frm_SettingPajak";
            this.Padding = new Padding(0);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Pengaturan Pajak";
            this.pnlMainBackground.ResumeLayout(false);
            this.mcMain.ResumeLayout(false);
            this.tlpForm.ResumeLayout(false);
            this.pnlWrapNamaPajak.ResumeLayout(false);
            this.pnlWrapNamaPajak.PerformLayout();
            this.pnlNamaPajak.ResumeLayout(false);
            this.pnlNamaPajak.PerformLayout();
            this.pnlWrapPersentase.ResumeLayout(false);
            this.pnlWrapPersentase.PerformLayout();
            this.pnlPersentase.ResumeLayout(false);
            this.pnlPersentase.PerformLayout();
            this.pnlAction.ResumeLayout(false);
            this.flowLayoutPanelActions.ResumeLayout(false);
            this.flowLayoutPanelActions.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
