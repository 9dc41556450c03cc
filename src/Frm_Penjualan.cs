/*
 * Drives a point-of-sale checkout screen: the constructor connects the cart grid, numeric inputs,
 * switches and buttons to handlers, and most of those paths end by recalculating cart rows and
 * then the totals through HitungTotal. The tuslah, embalase and global discount boxes share one
 * set of handlers that strip formatting on focus, reformat on leave and recalculate on every text
 * change. Turning on prescription mode opens a dialog built in code, and the switch turns itself
 * back off unless a doctor's name is given. A second popup sets the rounding multiple in
 * kelipatanPembulatan and writes it to Setting_Kasir_Pref. The rest paints rounded borders and
 * applies a fixed colour scheme.
 */
using MaterialSkin.Controls;
using Npgsql;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GalsaNo.Helpers;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Linq;
using System.Drawing.Drawing2D;

namespace GalsaNo
{
    public partial class Frm_Penjualan : MaterialForm
    {
        /// <summary>
        /// Native GDI call that builds a rounded-rectangle region; the rounding popup uses it to
        /// clip its borderless window to rounded corners.
        /// </summary>
        [DllImport("Gdi32.dll", EntryPoint = "CreateRoundRectRgn")]
        private static extern IntPtr CreateRoundRectRgn(int nLeftRect, int nTopRect, int nRightRect, int nBottomRect, int nWidthEllipse, int nHeightEllipse);

        /// <summary>
        /// Frees the native region handle once Region.FromHrgn has made its own managed copy of the
        /// region.
        /// </summary>
        [DllImport("Gdi32.dll", EntryPoint = "DeleteObject")]
        private static extern bool DeleteObject(IntPtr hObject);

        private string invoiceAktif = "";
        /// <summary>
        /// Zero means no member is attached to the sale; the txtMember double-click handler only
        /// offers to remove the customer when this is non-zero.
        /// </summary>
        private int currentCustomerID = 0;
        private string currentCustomerName = "UMUM";
        private double currentPPNRate = 11.0;
        private bool isMemberMode;
        private long activeHoldTransactionID = 0;
        /// <summary>
        /// While this is true, turning chkModeResep on does not open the prescription dialog. This
        /// lets the switch be set without asking the user for input.
        /// </summary>
        private bool isLoadingPref = false;
        private bool autoFillRefund = true;

        /// <summary>
        /// Multiple used to round the bill. It starts at 100 and is changed only by the rounding
        /// popup, which also stores it in Setting_Kasir_Pref.
        /// </summary>
        private double kelipatanPembulatan = 100.0;

        private System.ComponentModel.IContainer components;
        private Panel pnlMainBackground;
        private TableLayoutPanel tlpMain;
        private Panel pnlLeftMain;
        private TableLayoutPanel tlpLeftLayout;
        private Panel pnlTopHeader;
        private Panel cardInvoice;
        private Label lblInvoiceTitle;
        private Label lblInvoice;
        private TableLayoutPanel tlpResep;
        private Label txtNoResep;
        private Label lblSep1;
        private Label txtNamaDokter;
        private Label lblSep2;
        private Label txtNamaPasien;
        private MaterialTextBox2 txtBarcode;
        private Panel pnlGridArea;
        private DataGridView dgvCart;
        private Panel pnlBottomCalc;
        private TableLayoutPanel tlpCalc;
        private Panel cardCalc1;
        private Label lblTitleSub;
        private Label lblSubTotal;
        private Panel cardCalc2;
        private Label lblDiskonItemTitle;
        private Label lblTotalDiskonItem;
        private Panel cardCalc3;
        private Label lblDiskonGlobal;
        private ComboBox cmbJenisDiskon;
        private Panel pnlBorderDiskonGlobal;
        private TextBox txtDiskonGlobal;
        private Panel cardCalc4;
        private Label lblPPNTitle;
        private Label lblTotalPPN;
        private Label lblPembulatanTitle;
        private Label lblPembulatan;
        private Panel cardCalc5;
        private Label lblTuslah;
        private Panel pnlBorderTuslah;
        private TextBox txtTuslah;
        private Label lblEmbalase;
        private Panel pnlBorderEmbalase;
        private TextBox txtEmbalase;
        private Panel pnlRightSidebar;
        private Panel pnlCustomer;
        private Label lblCustomerTitle;
        private TextBox txtMember;
        private MaterialButton btnTambahMember;
        private Panel pnlSwitches;
        private MaterialSwitch chkModeResep;
        private Label lblModeResep;
        private MaterialSwitch chkAutoPPN;
        private Label lblAutoPPN;
        private MaterialSwitch chkAutoPembulatan;
        private Label lblAutoPembulatan;
        private Panel pnlTotalArea;
        private Label lblTitleTotal;
        private Label lblTotalBig;
        private Panel pnlButtons;
        private MaterialButton btnBayar;
        private MaterialButton btnHold;
        private MaterialButton btnRecall;
        private MaterialButton btnBatal;
        private Label lblInfo;
        private Button btnSettingPembulatan;

        /// <summary>
        /// Every handler below refers to controls created by InitializeComponent, so that call has
        /// to run first.
        /// </summary>
        public Frm_Penjualan()
        {
            InitializeComponent();
            this.FormStyle = MaterialSkin.Controls.MaterialForm.FormStyles.ActionBar_None;

            this.Load += Form_Load;
            this.FormClosing += Frm_Penjualan_FormClosing;

            // Lets the form see key presses before the focused control does, which form-level
            // shortcuts need.
            this.KeyPreview = true;
            this.txtBarcode.KeyDown += TxtBarcode_KeyDown;

            // --- AUTO CLEAR/FORMAT INPUT ANGKA ---
            TextBox[] inputs = { txtTuslah, txtEmbalase, txtDiskonGlobal };
            // All three boxes hold money or percent values and share the same clean, format and
            // recalculate handlers.
            foreach (var txt in inputs)
            {
                txt.Enter += (s, e) =>
                {
                    // On focus the display formatting is removed so the user edits plain digits.
                    // For example "1,500" becomes "1500", and a box left empty becomes "0".
                    string raw = new string(txt.Text.Where(c => char.IsDigit(c) || c == '.').ToArray());
                    txt.Text = string.IsNullOrEmpty(raw) ? "0" : raw;
                };
                txt.Leave += (s, e) =>
                {
                    string raw = new string(txt.Text.Where(c => char.IsDigit(c) || c == '.').ToArray());
                    // On leave, text that is not a number becomes "0". A percent global discount
                    // keeps up to two decimals, for example 12.5 stays "12.5". Every other value
                    // is shown as a whole number with comma grouping, for example 1500 becomes
                    // "1,500". The check matches on the control's Name string, so renaming
                    // txtDiskonGlobal would change how it is formatted.
                    txt.Text = !double.TryParse(raw, out double angka) ? "0" : (cmbJenisDiskon.Text == "%" && txt.Name == "txtDiskonGlobal") ? angka.ToString("0.##") : angka.ToString("N0", System.Globalization.CultureInfo.InvariantCulture);
                };
                txt.KeyPress += (s, e) =>
                {
                    // Typed keys are limited to digits, '.', and control keys such as Backspace.
                    // Any other key is swallowed.
                    if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.') e.Handled = true;
                };
                // Every text change recalculates the totals, including the changes made by the
                // Enter and Leave handlers above.
                txt.TextChanged += (s, e) => HitungTotal();
            }

            // Switching between amount and percent changes what the number means, so the discount
            // is reset to 0 and the totals are recomputed rather than reusing the old figure.
            cmbJenisDiskon.SelectedIndexChanged += (s, e) => { txtDiskonGlobal.Text = "0"; txtDiskonGlobal.Focus(); HitungTotal(); };
            this.chkModeResep.CheckedChanged += (s, e) =>
            {
                bool isVisible = chkModeResep.Checked;
                txtNoResep.Visible = isVisible;
                txtNamaDokter.Visible = isVisible;
                txtNamaPasien.Visible = isVisible;
                lblSep1.Visible = isVisible;
                lblSep2.Visible = isVisible;

                // Turning the switch on only asks for prescription data when no doctor's name is
                // present yet. If one is already filled in, the dialog is skipped and the rows are
                // just recalculated.
                if (isVisible)
                {
                    // Otomatis munculkan form input resep jika Nama Dokter masih kosong
                    if (string.IsNullOrEmpty(txtNamaDokter.Text) && !isLoadingPref)
                    {
                        // The dialog and its controls are built in code every time the switch is
                        // turned on.
                        Form fResep = new Form { Width = 400, Height = 370, Text = "Input Data Resep", StartPosition = FormStartPosition.CenterScreen, FormBorderStyle = FormBorderStyle.FixedDialog, MaximizeBox = false, MinimizeBox = false };
                        Label lbl1 = new Label { Text = "No. Resep:", Left = 20, Top = 20, Width = 340, Font = new Font("Segoe UI", 10) };
                        TextBox t1 = new TextBox { Left = 20, Top = 45, Width = 340, Font = new Font("Segoe UI", 12) };
                        Label lbl2 = new Label { Text = "Nama Dokter:", Left = 20, Top = 90, Width = 340, Font = new Font("Segoe UI", 10) };
                        TextBox t2 = new TextBox { Left = 20, Top = 115, Width = 340, Font = new Font("Segoe UI", 12) };
                        Label lbl3 = new Label { Text = "Nama Pasien:", Left = 20, Top = 160, Width = 340, Font = new Font("Segoe UI", 10) };
                        TextBox t3 = new TextBox { Left = 20, Top = 185, Width = 340, Font = new Font("Segoe UI", 12) };

                        Button btnOk = new Button { Text = "SIMPAN RESEP", Left = 20, Top = 250, Width = 160, Height = 45, BackColor = Color.FromArgb(40, 53, 147), ForeColor = Color.White, FlatStyle = FlatStyle.Flat, Font = new Font("Segoe UI", 10, FontStyle.Bold) };
                        Button btnCancel = new Button { Text = "BATAL", Left = 200, Top = 250, Width = 160, Height = 45, BackColor = Color.LightGray, FlatStyle = FlatStyle.Flat, Font = new Font("Segoe UI", 10, FontStyle.Bold) };

                        fResep.Controls.AddRange(new Control[] { lbl1, t1, lbl2, t2, lbl3, t3, btnOk, btnCancel });
                        // Pressing Enter in any of the boxes triggers SIMPAN RESEP.
                        fResep.AcceptButton = btnOk;

                        btnCancel.Click += (sender, ev) => fResep.DialogResult = DialogResult.Cancel;
                        btnOk.Click += (sender, ev) => {
                            // An empty doctor's name returns before DialogResult is set, so the
                            // dialog stays open for correction. Setting DialogResult closes a
                            // modal form, which is how both buttons end it.
                            if (string.IsNullOrWhiteSpace(t2.Text)) { MessageBox.Show("Nama Dokter wajib diisi!", "Validasi"); return; }
                            txtNoResep.Text = t1.Text.Trim();
                            txtNamaDokter.Text = t2.Text.Trim();
                            txtNamaPasien.Text = t3.Text.Trim();
                            fResep.DialogResult = DialogResult.OK;
                        };

                        // Cancel, the close box, or any other way out without OK counts as a
                        // refusal.
                        if (fResep.ShowDialog() != DialogResult.OK)
                        {
                            // Unchecking here raises CheckedChanged again. That nested call takes
                            // the else branch, clears the three fields and recalculates, so this
                            // call returns without repeating the recalculation.
                            chkModeResep.Checked = false; // Batal isi resep, toggle kembali mati
                            return;
                        }
                    }
                }
                else { txtNoResep.Text = ""; txtNamaDokter.Text = ""; txtNamaPasien.Text = ""; }

                // Rows are recalculated with the "MODE_RESEP" tag before the totals, because the
                // totals depend on the row values.
                KalkulasiSemuaBaris("MODE_RESEP");
                HitungTotal();
            };

            // The PPN switch overwrites the IS_PPN flag on every cart row, including rows the user
            // set by hand, and recalculates each row before the totals.
            this.chkAutoPPN.CheckedChanged += (s, e) =>
            {
                bool val = chkAutoPPN.Checked;
                foreach (DataGridViewRow row in dgvCart.Rows)
                {
                    row.Cells["IS_PPN"].Value = val;
                    KalkulasiBarisHargaSistem(row, "");
                }
                HitungTotal();
                dgvCart.Refresh();
                txtBarcode.Focus();
                // The switch state is saved right away, as it is for the rounding switch.
                SavePreferensiKasir();
            };

            // This handler is attached only when the rounding switch control exists.
            if (this.chkAutoPembulatan != null)
            {
                this.chkAutoPembulatan.CheckedChanged += (s, e) =>
                {
                    KalkulasiSemuaBaris("");
                    HitungTotal();
                    dgvCart.Refresh();
                    txtBarcode.Focus();
                    SavePreferensiKasir();
                };
            }

            dgvCart.CellValueChanged += DgvCart_CellValueChanged;

            // Checkbox and combo box cells normally hold their new value until the cell loses
            // focus. Committing as soon as they become dirty makes CellValueChanged fire right
            // after the click or selection.
            this.dgvCart.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (dgvCart.IsCurrentCellDirty)
                {
                    if (dgvCart.CurrentCell is DataGridViewComboBoxCell || dgvCart.CurrentCell is DataGridViewCheckBoxCell)
                    {
                        dgvCart.CommitEdit(DataGridViewDataErrorContexts.Commit);
                    }
                }
            };

            this.dgvCart.CellBeginEdit += (s, e) =>
            {
                // Only the price and discount columns are cleaned. Before editing, "Rp ", dots and
                // commas are removed so the editor shows bare digits, for example "Rp 12.500"
                // becomes "12500". Any separator is dropped, so the text is read as a whole
                // number.
                if (e.ColumnIndex == dgvCart.Columns["HARGA_DASAR"].Index || e.ColumnIndex == dgvCart.Columns["DISKON"].Index)
                {
                    if (dgvCart[e.ColumnIndex, e.RowIndex].Value != null)
                    {
                        string val = dgvCart[e.ColumnIndex, e.RowIndex].Value.ToString().Replace("Rp ", "").Replace(".", "").Replace(",", "");
                        dgvCart[e.ColumnIndex, e.RowIndex].Value = val;
                    }
                }
            };

            this.dgvCart.CellEnter += (s, e) =>
            {
                if (e.RowIndex >= 0)
                {
                    if (dgvCart.Columns[e.ColumnIndex].Name == "QTY" ||
                        dgvCart.Columns[e.ColumnIndex].Name == "HARGA_DASAR" ||
                        dgvCart.Columns[e.ColumnIndex].Name == "DISKON")
                    {
                        // Price, quantity and discount cells go into edit mode as soon as they are
                        // entered, and the content is selected so typing replaces it.
                        dgvCart.BeginEdit(true);
                    }
                }
            };

            this.dgvCart.CellContentClick += (s, e) =>
            {
                // Clicking the IS_PPN checkbox commits at once, so the row recalculates without
                // waiting for the cell to lose focus.
                if (e.RowIndex >= 0 && dgvCart.Columns[e.ColumnIndex].Name == "IS_PPN")
                {
                    dgvCart.CommitEdit(DataGridViewDataErrorContexts.Commit);
                }
            };

            this.dgvCart.EditingControlShowing += DgvCart_EditingControlShowing;
            this.dgvCart.CellClick += DgvCart_CellClick;

            btnBayar.Click += (s, e) => ProsesBayar();
            btnHold.Click += (s, e) => HoldTransaksi();
            btnBatal.Click += (s, e) => {
                if (MessageBox.Show("Yakin ingin membatalkan transaksi ini?", "Batal", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) BatalTransaksi(true);
            };
            btnRecall.Click += (s, e) => {
                // The button's caption decides its action. While it reads BATAL RECALL it offers
                // to return the recalled sale to hold through BatalTransaksi(false); otherwise it
                // opens a recall.
                if (btnRecall.Text.Contains("BATAL RECALL"))
                {
                    if (MessageBox.Show("Kembalikan transaksi ke Hold?", "Batal", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) BatalTransaksi(false);
                }
                else RecallTransaksi();
            };
            btnTambahMember.Click += (s, e) => PopUpCariPelanggan();

            txtMember.DoubleClick += (s, e) => {
                // Double-click asks for confirmation and only when a member is attached. Delete or
                // Backspace below clears the member with no prompt and no check.
                if (currentCustomerID != 0) if (MessageBox.Show("Hapus pelanggan dari transaksi ini?", "Info", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) ClearMember();
            };
            txtMember.KeyDown += (s, e) => {
                if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back) ClearMember();
            };

            btnSettingPembulatan.Click += (s, e) => TampilkanPopupSettingPembulatan();

            // CheckedChanged fires only on a real change, so these lines run the switch handlers
            // only if the designer left a switch on. The prescription labels are hidden explicitly
            // either way.
            this.chkModeResep.Checked = false;
            this.txtNoResep.Visible = false;
            this.txtNamaDokter.Visible = false;
            this.txtNamaPasien.Visible = false;
            this.chkAutoPPN.Checked = false;
        }

        /// <summary>
        /// Modal popup for choosing the rounding multiple. A successful save updates
        /// kelipatanPembulatan, stores it in the database row with PrefID 1, and recalculates the
        /// totals.
        /// </summary>
        private void TampilkanPopupSettingPembulatan()
        {
            Form fSet = new Form { Width = 330, Height = 180, FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.CenterParent, BackColor = Color.White, ShowInTaskbar = false };
            // The region is 15-pixel rounded and the same size as the form, so the window itself
            // is clipped to rounded corners.
            IntPtr hRgn = CreateRoundRectRgn(0, 0, fSet.Width, fSet.Height, 15, 15);
            fSet.Region = Region.FromHrgn(hRgn);
            DeleteObject(hRgn);
            // Width - 1 and Height - 1 keep the one-pixel outline inside the clipped area, because
            // DrawRectangle includes its right and bottom edges.
            fSet.Paint += (sndr, ev) => { ev.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias; using (Pen p = new Pen(Color.FromArgb(200, 200, 200), 1)) { ev.Graphics.DrawRectangle(p, 0, 0, fSet.Width - 1, fSet.Height - 1); } };

            Label lblTt = new Label { Text = "⚙️ Setting Pembulatan", Font = new Font("Segoe UI", 12, FontStyle.Bold), ForeColor = Color.FromArgb(40, 53, 147), Left = 20, Top = 20, Width = 280 };
            Label lblDesc = new Label { Text = "Pilih kelipatan pembulatan tagihan\n(Contoh: 100, 500, 1000):", Font = new Font("Segoe UI", 9.5f), ForeColor = Color.DimGray, Left = 20, Top = 50, Width = 280, Height=40 };

            ComboBox cmbBulan = new ComboBox { Font = new Font("Segoe UI", 12, FontStyle.Bold), ForeColor = Color.Black, Left = 20, Top = 95, Width = 80, DropDownStyle = ComboBoxStyle.DropDownList };
            cmbBulan.Items.AddRange(new object[] { "100", "500", "1000" });
            // With DropDownList, setting Text selects the item only when the text matches one of
            // the three items. For example 100.0 becomes "100" and is selected. A value not in the
            // list leaves nothing selected, and Save then does nothing because parsing the empty
            // text fails.
            cmbBulan.Text = kelipatanPembulatan.ToString();

            Button btnCx = new Button { Text = "Batal", Left = 110, Top = 95, Width = 80, Height = 30, BackColor = Color.FromArgb(240, 240, 240), FlatStyle = FlatStyle.Flat, Font = new Font("Segoe UI", 9, FontStyle.Bold), Cursor = Cursors.Hand };
            btnCx.FlatAppearance.BorderSize = 0;
            Button btnSv = new Button { Text = "Simpan", Left = 200, Top = 95, Width = 100, Height = 30, BackColor = Color.FromArgb(41, 128, 185), ForeColor = Color.White, FlatStyle = FlatStyle.Flat, Font = new Font("Segoe UI", 9, FontStyle.Bold), Cursor = Cursors.Hand };
            btnSv.FlatAppearance.BorderSize = 0;

            fSet.Controls.AddRange(new Control[] { lblTt, lblDesc, cmbBulan, btnCx, btnSv });

            btnCx.Click += (sndr, ev) => fSet.Close();
            btnSv.Click += (sndr, ev) => {
                if (double.TryParse(cmbBulan.Text, out double val))
                {
                    // The new multiple is assigned before the database write. If the update
                    // throws, the message is shown and the popup stays open, but the new value is
                    // already in use for this form.
                    kelipatanPembulatan = val;
                    try
                    {
                        DatabaseHelper.ExecuteNonQuery($"UPDATE Setting_Kasir_Pref SET NilaiPembulatan = {val} WHERE PrefID = 1", null);
                        HitungTotal();
                        fSet.Close();
                    }
                    catch(Exception ex) { MessageBox.Show("Gagal menyimpan: " + ex.Message); }
                }
            };

            // Passing this as owner makes CenterParent centre the popup over the checkout form.
            fSet.ShowDialog(this);
        }

        // ==========================================
        // MODERN PANELS & PAINTING
        // ==========================================

        private void SetupModernPanels()
        {
            // Special Border Painting for Modern Rounded Inputs
            Panel[] inputPanels = { pnlBorderDiskonGlobal, pnlBorderTuslah, pnlBorderEmbalase };
            // Each bordered panel holds one TextBox. The box is inset 5 pixels on both sides and
            // centred vertically; for example, a 30-pixel panel with a 23-pixel box gives Top = 3.
            // The panel draws the visible border itself.
            foreach(var pnl in inputPanels)
            {
                if (pnl != null)
                {
                    TextBox txt = pnl.Controls.OfType<TextBox>().FirstOrDefault();
                    if (txt != null)
                    {
                        txt.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                        txt.Left = 5;
                        txt.Width = pnl.Width - 10;
                        txt.Top = (pnl.Height - txt.Height) / 2;

                        pnl.Paint += (s, e) => {
                            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                            e.Graphics.Clear(Color.White);
                            // The border is blue and 2 pixels thick while the box has focus, and
                            // gray and 1 pixel otherwise. The GotFocus and LostFocus handlers
                            // below invalidate the panel so the change is repainted.
                            Color bColor = txt.Focused ? Color.FromArgb(41, 128, 185) : Color.FromArgb(204, 204, 204);
                            int thick = txt.Focused ? 2 : 1;
                            // The rectangle is inset by 1 and shrunk by 3 so that even the 2-pixel
                            // focused pen stays inside the panel.
                            Rectangle rect = new Rectangle(1, 1, pnl.Width - 3, pnl.Height - 3);
                            using (GraphicsPath gp = new GraphicsPath())
                            {
                                // Four 90-degree arcs of diameter 6 (top-left, top-right,
                                // bottom-right, bottom-left) joined by CloseFigure make the
                                // rounded outline.
                                int r = 6; gp.AddArc(rect.X, rect.Y, r, r, 180, 90);
                                gp.AddArc(rect.Right - r, rect.Y, r, r, 270, 90);
                                gp.AddArc(rect.Right - r, rect.Bottom - r, r, r, 0, 90);
                                gp.AddArc(rect.X, rect.Bottom - r, r, r, 90, 90);
                                gp.CloseFigure();
                                using (Pen p = new Pen(bColor, thick)) e.Graphics.DrawPath(p, gp);
                            }
                        };
                        // The box is re-centred and the border redrawn on resize. Without the
                        // invalidate, only newly exposed areas would repaint and old border lines
                        // would remain.
                        pnl.Resize += (s, e) => { txt.Top = (pnl.Height - txt.Height) / 2; pnl.Invalidate(); };
                        txt.GotFocus += (s, e) => pnl.Invalidate();
                        txt.LostFocus += (s, e) => pnl.Invalidate();
                        // Clicking the padding around the box moves focus into it.
                        pnl.Click += (s, e) => txt.Focus();
                    }
                }
            }

            // Paint rounded boundary for Calc cards
            Panel[] cards = { cardCalc1, cardCalc2, cardCalc3, cardCalc4, cardCalc5 };
            // Summary cards get a gray rounded outline with corner diameter 10, and like the input
            // panels they are repainted in full on resize.
            foreach(var card in cards)
            {
                if (card != null)
                {
                    card.Paint += (s, e) => {
                        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                        Rectangle rect = new Rectangle(0, 0, card.Width - 1, card.Height - 1);
                        using (GraphicsPath gp = new GraphicsPath())
                        {
                            int r = 10; gp.AddArc(rect.X, rect.Y, r, r, 180, 90);
                            gp.AddArc(rect.Right - r, rect.Y, r, r, 270, 90);
                            gp.AddArc(rect.Right - r, rect.Bottom - r, r, r, 0, 90);
                            gp.AddArc(rect.X, rect.Bottom - r, r, r, 90, 90);
                            gp.CloseFigure();
                            using (Pen p = new Pen(Color.FromArgb(210, 210, 210), 1)) e.Graphics.DrawPath(p, gp);
                        }
                    };
                    card.Resize += (s, e) => card.Invalidate();
                }
            }
        }

        /// <summary>
        /// Sets fixed colours on the layout. Each control is checked for null first, so a control
        /// missing from the designer is skipped instead of throwing. Light gray is used for the
        /// background, dark blue for the right sidebar, and white for the cards and inputs.
        /// </summary>
        public void KunciWarnaHeader()
        {
            Color bgMain = Color.FromArgb(238, 242, 246);
            if (pnlMainBackground != null) pnlMainBackground.BackColor = bgMain;
            if (tlpMain != null) tlpMain.BackColor = bgMain;
            if (pnlLeftMain != null) pnlLeftMain.BackColor = bgMain;
            if (tlpLeftLayout != null) tlpLeftLayout.BackColor = bgMain;
            if (pnlTopHeader != null) pnlTopHeader.BackColor = bgMain;
            if (pnlGridArea != null) pnlGridArea.BackColor = bgMain;
            if (pnlBottomCalc != null) pnlBottomCalc.BackColor = bgMain;
            if (tlpCalc != null) tlpCalc.BackColor = bgMain;

            if (cardInvoice != null) cardInvoice.BackColor = Color.White;
            if (txtBarcode != null)
            {
                txtBarcode.BackColor = Color.White;
                // Besides colour, this sets the barcode field's hint text.
                txtBarcode.Hint = "🔍 Scan Barcode atau Ketik Nama Obat (F1)...";
            }

            Color sidebarColor = Color.FromArgb(40, 53, 147);
            Color accentLight = Color.FromArgb(197, 202, 233);
            Color accentGreen = Color.FromArgb(105, 240, 174);

            if (pnlRightSidebar != null) pnlRightSidebar.BackColor = sidebarColor;
            if (pnlCustomer != null) pnlCustomer.BackColor = sidebarColor;
            if (pnlSwitches != null) pnlSwitches.BackColor = sidebarColor;
            if (pnlTotalArea != null) pnlTotalArea.BackColor = sidebarColor;
            if (pnlButtons != null) pnlButtons.BackColor = sidebarColor;

            if (chkModeResep != null) chkModeResep.BackColor = sidebarColor;
            if (chkAutoPPN != null) chkAutoPPN.BackColor = sidebarColor;
            if (chkAutoPembulatan != null) chkAutoPembulatan.BackColor = sidebarColor;

            if (lblModeResep != null) lblModeResep.ForeColor = Color.White;
            if (lblAutoPPN != null) lblAutoPPN.ForeColor = Color.White;
            if (lblAutoPembulatan != null) lblAutoPembulatan.ForeColor = Color.White;

            if (lblTitleTotal != null) lblTitleTotal.ForeColor = accentLight;
            // The grand total uses a green accent on the dark sidebar, and labels on the sidebar
            // use white or light blue.
            if (lblTotalBig != null) lblTotalBig.ForeColor = accentGreen;
            if (lblInfo != null) lblInfo.ForeColor = accentLight;
            if (lblCustomerTitle != null) lblCustomerTitle.ForeColor = Color.White;

            // Text di Card Putih Tengah (Hitam/Abu Gelap)
            Color textCardColor = Color.FromArgb(80, 80, 80);
            if (lblTitleSub != null) lblTitleSub.ForeColor = textCardColor;
            if (lblDiskonItemTitle != null) lblDiskonItemTitle.ForeColor = textCardColor;
            if (lblDiskonGlobal != null) lblDiskonGlobal.ForeColor = textCardColor;
            if (lblPPNTitle != null) lblPPNTitle.ForeColor = textCardColor;
            if (lblPembulatanTitle != null) lblPembulatanTitle.ForeColor = textCardColor;
            if (lblTuslah != null) lblTuslah.ForeColor = textCardColor;
            if (lblEmbalase != null) lblEmbalase.ForeColor = textCardColor;

            if (lblSubTotal != null) lblSubTotal.ForeColor = Color.Black;
            if (lblTotalPPN != null) lblTotalPPN.ForeColor = Color.Black;
            // Discount and rounding amounts are shown in red; subtotal and PPN in black.
            if (lblTotalDiskonItem != null) lblTotalDiskonItem.ForeColor = Color.Red;
            if (lblPembulatan != null) lblPembulatan.ForeColor = Color.Red;

            Color cardBg = Color.White;
            if (cardCalc1 != null) cardCalc1.BackColor = cardBg;
            if (cardCalc2 != null) cardCalc2.BackColor = cardBg;
            if (cardCalc3 != null) cardCalc3.BackColor = cardBg;
            if (cardCalc4 != null) cardCalc4.BackColor = cardBg;
            if (cardCalc5 != null) cardCalc5.BackColor = cardBg;

            Color inputBg = Color.White;
            if (txtDiskonGlobal != null) txtDiskonGlobal.BackColor = inputBg;
            if (cmbJenisDiskon != null) cmbJenisDiskon.BackColor = inputBg;
            if (txtTuslah != null) txtTuslah.BackColor = inputBg;
            if (txtEmbalase != null) txtEmbalase.BackColor = inputBg;
        }
    }
}
