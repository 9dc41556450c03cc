/*
 * Shows the logged-in cashier's newest open shift and closes it on request. On Load,
 * TampilkanShift reads the latest OPEN ShiftKasir row for CurrentUid and enables the button only
 * when such a row exists. The button runs ProsesTutupKasir, which reads the open shift again and
 * lets Frm_Penjualan.CekDanProsesTutupKasir do the recap first. Only when that returns true does
 * it mark the user's OPEN shifts CLOSED, write a log entry and redraw the card.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MaterialSkin.Controls;
using GalsaNo.Helpers;
using Npgsql;

namespace GalsaNo
{
    public class Frm_TutupKasir : MaterialForm
    {
        private TableLayoutPanel tlpCenter;
        private Panel pnlCard;
        private Label lblJudul;
        private Label lblInfoShift;
        private Label lblStatus;
        private MaterialButton btnTutupShift;

        public Frm_TutupKasir()
        {
            InitializeComponent();
            this.FormStyle = MaterialForm.FormStyles.StatusAndActionBar_None;
            this.Load += (s, e) => TampilkanShift();
            btnTutupShift.Click += (s, e) => ProsesTutupKasir();
        }

        // Sama dengan Frm_Menu_Kasir: sesi dengan UserID 0 dianggap user 1.
        private int CurrentUid => (UserSession.UserID == 0) ? 1 : UserSession.UserID;

        /// <summary>
        /// Returns at most one row, the open shift with the highest ShiftID, or none at all.
        /// Database errors are not caught here, so each caller wraps the call itself.
        /// </summary>
        private DataTable AmbilShiftTerbuka()
        {
            return DatabaseHelper.ExecuteQuery("SELECT ShiftID, WaktuBuka, ModalAwal FROM ShiftKasir WHERE UserID = @uid AND Status = 'OPEN' ORDER BY ShiftID DESC LIMIT 1",
                new NpgsqlParameter("@uid", CurrentUid));
        }

        private void TampilkanShift()
        {
            string nama = string.IsNullOrEmpty(UserSession.NamaUtama) ? "Kasir" : UserSession.NamaUtama;
            DataTable dt;
            // A failed read leaves the button disabled, so a close cannot be started from a shift
            // that was never shown.
            try { dt = AmbilShiftTerbuka(); }
            catch (Exception ex) { lblInfoShift.Text = "Gagal membaca data shift:\n" + ex.Message; btnTutupShift.Enabled = false; return; }

            if (dt.Rows.Count == 0)
            {
                lblInfoShift.Text = "Kasir : " + nama + "\n\nTidak ada shift kasir yang sedang terbuka.";
                btnTutupShift.Enabled = false;
                return;
            }

            DataRow r = dt.Rows[0];
            // ModalAwal is formatted with N0, so decimals are dropped and group separators follow
            // the current culture; for example, 500000 becomes 500,000 under an English culture.
            lblInfoShift.Text = "Kasir        : " + nama +
                                "\nNo. Shift   : " + r["ShiftID"] +
                                "\nDibuka       : " + Convert.ToDateTime(r["WaktuBuka"]).ToString("dd MMM yyyy - HH:mm") +
                                "\nModal Awal : Rp " + Convert.ToDouble(r["ModalAwal"]).ToString("N0");
            btnTutupShift.Enabled = true;
        }

        /// <summary>
        /// Menutup shift OPEN milik kasir yang login: rekap & setoran laci lewat
        /// Frm_Penjualan.CekDanProsesTutupKasir(), lalu shift diberi status CLOSED dan WaktuTutup.
        /// Mengembalikan false bila tidak ada shift terbuka, rekap dibatalkan, atau transaksi yang
        /// belum diposting gagal dibaca.
        /// </summary>
        public bool ProsesTutupKasir()
        {
            DataTable dt;
            // The shift is read again rather than taken from Load, since it may have been closed
            // after the card was drawn.
            try { dt = AmbilShiftTerbuka(); }
            catch (Exception ex) { MessageBox.Show("Gagal membaca data shift: " + ex.Message, "Error Database", MessageBoxButtons.OK, MessageBoxIcon.Error); return false; }
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("Tidak ada shift kasir yang sedang terbuka.", "Tutup Kasir", MessageBoxButtons.OK, MessageBoxIcon.Information);
                TampilkanShift();
                return false;
            }

            // The recap and drawer deposit run before the shift row is touched. If they are
            // cancelled or fail, the shift stays OPEN.
            if (!Frm_Penjualan.CekDanProsesTutupKasir()) return false;

            try
            {
                // The filter has no ShiftID, so every OPEN shift of this user is closed, not only
                // the one displayed.
                DatabaseHelper.ExecuteNonQuery("UPDATE ShiftKasir SET Status = 'CLOSED', WaktuTutup = CURRENT_TIMESTAMP WHERE UserID = @uid AND Status = 'OPEN'",
                    new NpgsqlParameter("@uid", CurrentUid));
                DatabaseHelper.CatatLog("EDIT", "SHIFT KASIR", "Tutup shift kasir");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Gagal menutup shift: " + ex.Message, "Error Database", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // With no OPEN shift left, this redraw shows the no-shift text and disables the button
            // before the success note is set.
            TampilkanShift();
            lblStatus.Text = "✅ Shift ditutup pukul " + DateTime.Now.ToString("HH:mm") + ". Silakan LOGOUT.";
            return true;
        }

        /// <summary>
        /// The middle cell of the 3x3 table is fixed at 480x360 between 50% rows and columns, which
        /// keeps the card centred. Inside the card, lblInfoShift is added first, so it is docked
        /// last and fills the space the title, status label and button leave.
        /// </summary>
        private void InitializeComponent()
        {
            tlpCenter = new TableLayoutPanel();
            pnlCard = new Panel();
            lblJudul = new Label();
            lblInfoShift = new Label();
            lblStatus = new Label();
            btnTutupShift = new MaterialButton();
            tlpCenter.SuspendLayout();
            pnlCard.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlpCenter (kartu di tengah, seperti grid Frm_Menu_Kasir)
            // 
            tlpCenter.BackColor = Color.FromArgb(243, 244, 246);
            tlpCenter.ColumnCount = 3;
            tlpCenter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpCenter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 480F));
            tlpCenter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tlpCenter.RowCount = 3;
            tlpCenter.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tlpCenter.RowStyles.Add(new RowStyle(SizeType.Absolute, 360F));
            tlpCenter.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tlpCenter.Controls.Add(pnlCard, 1, 1);
            tlpCenter.Dock = DockStyle.Fill;
            tlpCenter.Name = "tlpCenter";
            // 
            // pnlCard
            // 
            pnlCard.BackColor = Color.White;
            pnlCard.Controls.Add(lblInfoShift);
            pnlCard.Controls.Add(lblStatus);
            pnlCard.Controls.Add(btnTutupShift);
            pnlCard.Controls.Add(lblJudul);
            pnlCard.Dock = DockStyle.Fill;
            pnlCard.Name = "pnlCard";
            pnlCard.Padding = new Padding(20);
            pnlCard.Paint += (s, e) => ControlPaint.DrawBorder(e.Graphics, pnlCard.ClientRectangle, Color.LightGray, ButtonBorderStyle.Solid);
            // 
            // lblJudul
            // 
            lblJudul.Dock = DockStyle.Top;
            lblJudul.Font = new Font("Segoe UI", 16F, FontStyle.Bold);
            lblJudul.ForeColor = Color.FromArgb(192, 57, 43);
            lblJudul.Height = 50;
            lblJudul.Name = "lblJudul";
            lblJudul.Text = "🔒 TUTUP SHIFT KASIR";
            lblJudul.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // lblInfoShift
            // 
            lblInfoShift.Dock = DockStyle.Fill;
            lblInfoShift.Font = new Font("Segoe UI", 12F, FontStyle.Regular);
            lblInfoShift.ForeColor = Color.FromArgb(55, 71, 79);
            lblInfoShift.Name = "lblInfoShift";
            lblInfoShift.Padding = new Padding(20, 10, 0, 0);
            lblInfoShift.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnTutupShift
            // 
            btnTutupShift.AutoSize = false;
            btnTutupShift.Density = MaterialButton.MaterialButtonDensity.Default;
            btnTutupShift.Depth = 0;
            btnTutupShift.Dock = DockStyle.Bottom;
            btnTutupShift.HighEmphasis = true;
            btnTutupShift.Icon = null;
            btnTutupShift.MouseState = MaterialSkin.MouseState.HOVER;
            btnTutupShift.Name = "btnTutupShift";
            btnTutupShift.NoAccentTextColor = Color.Empty;
            btnTutupShift.Size = new Size(440, 50);
            btnTutupShift.Text = "🔒 TUTUP SHIFT SEKARANG";
            btnTutupShift.Type = MaterialButton.MaterialButtonType.Contained;
            btnTutupShift.UseAccentColor = false;
            // 
            // lblStatus
            // 
            lblStatus.Dock = DockStyle.Bottom;
            lblStatus.Font = new Font("Segoe UI", 10F, FontStyle.Bold);
            lblStatus.ForeColor = Color.FromArgb(39, 174, 96);
            lblStatus.Height = 36;
            lblStatus.Name = "lblStatus";
            lblStatus.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // Frm_TutupKasir
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1024, 698);
            this.Controls.Add(tlpCenter);
            this.Name = "Frm_TutupKasir";
            this.Padding = new Padding(0);
            this.Text = "Tutup Kasir";
            tlpCenter.ResumeLayout(false);
            pnlCard.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
