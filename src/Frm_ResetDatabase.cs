/*
 * Lists the public PostgreSQL tables, minus six left out by the query, in a checked list so the
 * user can empty the chosen ones in one statement. On Load the list is filled from pg_tables
 * through DatabaseHelper. The select-all box copies its state onto every item. The reset button
 * quotes each checked name into a single TRUNCATE with RESTART IDENTITY CASCADE, after a Yes/No
 * prompt that defaults to No. Background colors are reapplied each time the form becomes visible.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GalsaNo.Helpers;
using MaterialSkin;
using MaterialSkin.Controls;

namespace GalsaNo
{
    public class Frm_ResetDatabase : MaterialForm
    {
        public Frm_ResetDatabase()
        {
            InitializeComponent();
            this.FormStyle = FormStyles.ActionBar_None;
            this.Padding = new Padding(0);

            this.Load += Frm_ResetDatabase_Load;
            chkPilihSemua.CheckedChanged += ChkPilihSemua_CheckedChanged;
            btnReset.Click += BtnReset_Click;
            // Mengunci warna header saat form ditampilkan
            this.VisibleChanged += (s, e) =>
            {
                // Runs on every show, not only the first, so the colors are set again after each
                // hide and show.
                if (this.Visible) KunciWarnaHeader();
            };
        }
        // --- KUNCI WARNA HEADER ---
        public void KunciWarnaHeader()
        {
            Color bgLuar = Color.FromArgb(243, 244, 246);
            Color bgKartu = Color.White;

            this.BackColor = bgLuar;
            pnlMainBackground.BackColor = bgLuar;
            mcMain.BackColor = bgKartu;

            lblTitle.BackColor = Color.Transparent;
            lblWarning.BackColor = Color.Transparent;
        }

        private void Frm_ResetDatabase_Load(object sender, EventArgs e)
        {
            // Docking set here overrides the Top docking from InitializeComponent, putting the
            // warning and button at the bottom.
            lblWarning.Dock = DockStyle.Bottom;
            btnReset.Dock = DockStyle.Bottom;
            clbTabel.Dock = DockStyle.Fill;
            // WinForms docks controls in reverse z-order, so bringing the Fill list to the front
            // makes it dock last and take only the space left by the top and bottom controls.
            clbTabel.BringToFront();

            lblWarning.Text = "Catatan: Tabel users, app_license, app_devices, dan settingtoko otomatis disembunyikan dan diselamatkan oleh sistem agar aplikasi tidak rusak.";

            LoadDaftarTabelDinamis();
        }

        private void LoadDaftarTabelDinamis()
        {
            // Clears the list first, so a repeated call replaces the items rather than duplicating
            // them.
            clbTabel.Items.Clear();

            // Only tables in schema public are listed, minus the six named here, so those six can
            // never be checked or truncated from this form.
            string sql = @"
                SELECT tablename 
                FROM pg_tables 
                WHERE schemaname = 'public' 
                AND tablename NOT IN (
                    'settingtoko', 
                    'users', 
                    'app_license',
                    'app_devices',
                    'settingkartumember',
                    'item_referensi'
                ) ORDER BY tablename ASC";

            try
            {
                System.Data.DataTable dt = DatabaseHelper.ExecuteQuery(sql);
                foreach (System.Data.DataRow row in dt.Rows)
                {
                    clbTabel.Items.Add(row["tablename"].ToString());
                }
            }
            catch (Exception ex)
            {
                // On failure the list stays empty, and the reset button then stops at the "pick at
                // least one" warning.
                MessageBox.Show("Gagal mengambil daftar tabel: " + ex.Message, "Error Database", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void ChkPilihSemua_CheckedChanged(object sender, EventArgs e)
        {
            bool isChecked = chkPilihSemua.Checked;
            for (int i = 0; i < clbTabel.Items.Count; i++)
            {
                // SetItemChecked runs for each index, so unchecking the box also clears items that
                // were checked one by one.
                clbTabel.SetItemChecked(i, isChecked);
            }
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            if (clbTabel.CheckedItems.Count == 0)
            {
                MessageBox.Show("Pilih minimal satu tabel yang ingin di-reset!", "Peringatan", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            // Button2 makes No the default, so pressing Enter cancels.
            DialogResult konfirmasi = MessageBox.Show(
                "PERINGATAN KERAS!!!\n\nAnda akan menghapus PERMANEN semua data di tabel yang dipilih.\nID Transaksi/Master akan di-reset kembali dari angka 1.\n\nApakah Anda YAKIN 100% ingin melanjutkan?",
                "KONFIRMASI WIPE DATA", MessageBoxButtons.YesNo, MessageBoxIcon.Error, MessageBoxDefaultButton.Button2);

            if (konfirmasi == DialogResult.Yes)
            {
                List<string> listTabelPilihan = new List<string>();
                foreach (var item in clbTabel.CheckedItems)
                {
                    // Wraps each name in double quotes and doubles any quote inside it. For
                    // example, a"b becomes "a""b", so the name is read as a single identifier.
                    listTabelPilihan.Add($"\"{item.ToString().Replace("\"", "\"\"")}\"");
                }

                string tabelGabung = string.Join(", ", listTabelPilihan);

                // One statement empties all chosen tables together. RESTART IDENTITY resets their
                // owned sequences. CASCADE also truncates tables whose foreign keys point at them,
                // even unchecked ones.
                string sqlReset = $"TRUNCATE TABLE {tabelGabung} RESTART IDENTITY CASCADE;";

                try
                {
                    DatabaseHelper.ExecuteNonQuery(sqlReset);

                    MessageBox.Show("Sapu bersih berhasil! Semua tabel yang dipilih telah kosong dan ID kembali ke angka 1.", "SUKSES", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    chkPilihSemua.Checked = false;
                    // Setting the box to false fires its handler only if it was true, so the items
                    // are cleared explicitly as well.
                    for (int i = 0; i < clbTabel.Items.Count; i++) clbTabel.SetItemChecked(i, false);
                }
                catch (Exception ex)
                {
                    MessageBox.Show($"Gagal melakukan reset tabel:\n{ex.Message}", "Fatal Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        #region Designer Code
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Standard designer dispose: frees the components container, then lets MaterialForm
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlMainBackground = new System.Windows.Forms.Panel();
            this.mcMain = new MaterialSkin.Controls.MaterialCard();
            this.lblWarning = new System.Windows.Forms.Label();
            this.btnReset = new MaterialSkin.Controls.MaterialButton();
            this.clbTabel = new System.Windows.Forms.CheckedListBox();
            this.chkPilihSemua = new MaterialSkin.Controls.MaterialCheckbox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlMainBackground.SuspendLayout();
            this.mcMain.SuspendLayout();
            this.SuspendLayout();

            // 
            // pnlMainBackground
            // 
            this.pnlMainBackground.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            this.pnlMainBackground.Controls.Add(this.mcMain);
            this.pnlMainBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainBackground.Location = new System.Drawing.Point(3, 64);
            this.pnlMainBackground.Name = "pnlMainBackground";
            this.pnlMainBackground.Padding = new System.Windows.Forms.Padding(20);
            this.pnlMainBackground.Size = new System.Drawing.Size(594, 533);
            this.pnlMainBackground.TabIndex = 0;

            // 
            // mcMain
            // 
            this.mcMain.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.mcMain.Controls.Add(this.lblWarning);
            this.mcMain.Controls.Add(this.btnReset);
            this.mcMain.Controls.Add(this.clbTabel);
            this.mcMain.Controls.Add(this.chkPilihSemua);
            this.mcMain.Controls.Add(this.lblTitle);
            this.mcMain.Depth = 0;
            this.mcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcMain.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.mcMain.Location = new System.Drawing.Point(20, 20);
            this.mcMain.Margin = new System.Windows.Forms.Padding(14);
            this.mcMain.MouseState = MaterialSkin.MouseState.HOVER;
            this.mcMain.Name = "mcMain";
            this.mcMain.Padding = new System.Windows.Forms.Padding(20);
            this.mcMain.Size = new System.Drawing.Size(554, 493);
            this.mcMain.TabIndex = 0;

            // 
            // lblWarning
            // 
            this.lblWarning.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblWarning.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Italic);
            this.lblWarning.ForeColor = System.Drawing.Color.DimGray;
            this.lblWarning.Location = new System.Drawing.Point(20, 367);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblWarning.Size = new System.Drawing.Size(514, 52);
            this.lblWarning.TabIndex = 4;
            this.lblWarning.Text = "Catatan: Tabel User, dan Lisensi otomatis disembunyikan dan diselamatkan oleh sistem agar aplikasi tidak rusak.";
            this.lblWarning.TextAlign = System.Drawing.ContentAlignment.TopCenter;

            // 
            // btnReset
            // 
            this.btnReset.AutoSize = false;
            this.btnReset.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnReset.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnReset.Depth = 0;
            this.btnReset.HighEmphasis = true;
            this.btnReset.Icon = null;
            this.btnReset.Location = new System.Drawing.Point(20, 425);
            this.btnReset.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnReset.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnReset.Name = "btnReset";
            this.btnReset.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnReset.Size = new System.Drawing.Size(514, 48);
            this.btnReset.TabIndex = 3;
            this.btnReset.Text = "💀 HAPUS SEMUA DATA TERPILIH PERMANEN";
            this.btnReset.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnReset.UseAccentColor = true;
            this.btnReset.UseVisualStyleBackColor = true;

            // 
            // clbTabel
            // 
            this.clbTabel.CheckOnClick = true;
            this.clbTabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.clbTabel.Font = new System.Drawing.Font("Segoe UI", 12F);
            this.clbTabel.FormattingEnabled = true;
            this.clbTabel.Location = new System.Drawing.Point(20, 102);
            this.clbTabel.Name = "clbTabel";
            this.clbTabel.Size = new System.Drawing.Size(514, 265);
            this.clbTabel.TabIndex = 2;

            // 
            // chkPilihSemua
            // 
            this.chkPilihSemua.AutoSize = true;
            this.chkPilihSemua.Depth = 0;
            this.chkPilihSemua.Dock = System.Windows.Forms.DockStyle.Top;
            this.chkPilihSemua.Location = new System.Drawing.Point(20, 65);
            this.chkPilihSemua.Margin = new System.Windows.Forms.Padding(0);
            this.chkPilihSemua.MouseLocation = new System.Drawing.Point(-1, -1);
            this.chkPilihSemua.MouseState = MaterialSkin.MouseState.HOVER;
            this.chkPilihSemua.Name = "chkPilihSemua";
            this.chkPilihSemua.ReadOnly = false;
            this.chkPilihSemua.Ripple = true;
            this.chkPilihSemua.Size = new System.Drawing.Size(514, 37);
            this.chkPilihSemua.TabIndex = 1;
            this.chkPilihSemua.Text = "Pilih Semua Tabel Transaksi & Master";
            this.chkPilihSemua.UseVisualStyleBackColor = true;

            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(220, 53, 69); // Merah warning
            this.lblTitle.Location = new System.Drawing.Point(20, 20);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(514, 45);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "⚠️ WIPE DATABASE (TRIAL MODE)";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // 
            // Frm_ResetDatabase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 600);
            this.Controls.Add(this.pnlMainBackground);
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 600);
            this.Name = "Frm_ResetDatabase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reset Database";
            this.pnlMainBackground.ResumeLayout(false);
            this.mcMain.ResumeLayout(false);
            this.mcMain.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlMainBackground;
        private MaterialSkin.Controls.MaterialCard mcMain;
        private System.Windows.Forms.CheckedListBox clbTabel;
        private MaterialSkin.Controls.MaterialCheckbox chkPilihSemua;
        private System.Windows.Forms.Label lblTitle;
        private MaterialSkin.Controls.MaterialButton btnReset;
        private System.Windows.Forms.Label lblWarning;
        #endregion
    }
}
