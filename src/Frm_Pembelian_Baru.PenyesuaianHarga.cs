/*
 * Shows a modal dialog that asks the user to confirm, edit or skip new selling prices suggested
 * from a change in purchase cost. Edited prices are written back into the table the caller passed
 * in. The dialog returns Yes for save-and-post, No for ignore, or Cancel for abort, and the caller
 * branches on that. The form also hides three cards when its window handle is destroyed and
 * releases its components on disposal.
 */
using System.Diagnostics.Eventing.Reader;
using ClosedXML.Excel;
using Npgsql;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using MaterialSkin;
using MaterialSkin.Controls;

namespace GalsaNo
{
    public partial class Frm_Pembelian_Baru : MaterialForm
    {
        /// <summary>
        /// Fills a grid from dtSaran, one row per suggestion. On Yes, the edited EcerBaru,
        /// BesarBaru and ResepBaru values are stored back into the same DataTable, so the caller
        /// reads the user's final prices from dtSaran after the call.
        /// </summary>
        private DialogResult TampilkanPopupPenyesuaianHarga(DataTable dtSaran)
        {
            // ControlBox false removes the title-bar buttons, so the choice is made through the
            // three buttons below.
            Form fPopup = new Form { Width = 950, Height = 550, Text = "⚠\uFE0F KONFIRMASI PENYESUAIAN HARGA JUAL", StartPosition = FormStartPosition.CenterScreen, FormBorderStyle = FormBorderStyle.FixedDialog, ControlBox = false };
            Label lblInfoModal = new Label { Text = "Sistem mendeteksi perubahan Harga Modal (HPP). Berikut adalah saran harga jual baru berdasarkan Margin Anda.\nSilakan edit kolom berwarna kuning jika ingin membulatkan manual, atau klik ABAIKAN jika tidak ingin merubah harga.", Dock = DockStyle.Top, Height = 80, TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(10, 0, 0, 0), Font = new Font("Segoe UI", 10), ForeColor = Color.DarkRed };
            DataGridView dgv = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, RowHeadersVisible = false, BackgroundColor = Color.White, EnableHeadersVisualStyles = false, SelectionMode = DataGridViewSelectionMode.CellSelect };
            dgv.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(44, 51, 56); dgv.ColumnHeadersDefaultCellStyle.ForeColor = Color.White; dgv.ColumnHeadersHeight = 50; dgv.RowTemplate.Height = 35;
            // The hidden ID column holds ItemID so the save handler can find each row's source
            // DataRow. Only the three Baru columns are editable and shaded yellow. All price
            // columns use N0 format, which shows digit grouping and no decimals.
            dgv.Columns.Add(new DataGridViewTextBoxColumn { Name = "ID", Visible = false }); dgv.Columns.Add(new DataGridViewTextBoxColumn { Name = "Nama", HeaderText = "Nama Obat", ReadOnly = true, Width = 220 }); dgv.Columns.Add(new DataGridViewTextBoxColumn { Name = "EcerLama", HeaderText = "Ecer Lama", ReadOnly = true, Width = 95, DefaultCellStyle = new DataGridViewCellStyle { Format = "N0" } }); dgv.Columns.Add(new DataGridViewTextBoxColumn { Name = "EcerBaru", HeaderText = "Ecer Baru", Width = 95, DefaultCellStyle = new DataGridViewCellStyle { Format = "N0", BackColor = Color.LightYellow, Font = new Font("Segoe UI", 9F, FontStyle.Bold) } }); dgv.Columns.Add(new DataGridViewTextBoxColumn { Name = "BesarLama", HeaderText = "Besar Lama", ReadOnly = true, Width = 95, DefaultCellStyle = new DataGridViewCellStyle { Format = "N0" } }); dgv.Columns.Add(new DataGridViewTextBoxColumn { Name = "BesarBaru", HeaderText = "Besar Baru", Width = 95, DefaultCellStyle = new DataGridViewCellStyle { Format = "N0", BackColor = Color.LightYellow, Font = new Font("Segoe UI", 9F, FontStyle.Bold) } }); dgv.Columns.Add(new DataGridViewTextBoxColumn { Name = "ResepLama", HeaderText = "Resep Lama", ReadOnly = true, Width = 95, DefaultCellStyle = new DataGridViewCellStyle { Format = "N0" } }); dgv.Columns.Add(new DataGridViewTextBoxColumn { Name = "ResepBaru", HeaderText = "Resep Baru", Width = 95, DefaultCellStyle = new DataGridViewCellStyle { Format = "N0", BackColor = Color.LightYellow, Font = new Font("Segoe UI", 9F, FontStyle.Bold) } });
            // Rows.Add fills cells by position, so this array must follow the column order added
            // above. dtSaran must contain all eight named columns.
            foreach (DataRow r in dtSaran.Rows) { dgv.Rows.Add(new object[] { r["ItemID"], r["Nama"], r["EcerLama"], r["EcerBaru"], r["BesarLama"], r["BesarBaru"], r["ResepLama"], r["ResepBaru"] }); }
            Panel pnlBotBtn = new Panel { Dock = DockStyle.Bottom, Height = 70, BackColor = Color.WhiteSmoke };
            Button btnSimpan = new Button { Text = "💾 SIMPAN HARGA & POSTING", Width = 220, Height = 45, Left = 690, Top = 12, BackColor = Color.Green, ForeColor = Color.White, Font = new Font("Segoe UI", 10F, FontStyle.Bold), FlatStyle = FlatStyle.Flat };
            Button btnAbaikan = new Button { Text = "⏭\uFE0F ABAIKAN HARGA", Width = 220, Height = 45, Left = 450, Top = 12, BackColor = Color.Gray, ForeColor = Color.White, Font = new Font("Segoe UI", 10F, FontStyle.Bold), FlatStyle = FlatStyle.Flat };
            Button btnBatal = new Button { Text = "❌ BATAL POSTING", Width = 200, Height = 45, Left = 230, Top = 12, BackColor = Color.DarkRed, ForeColor = Color.White, Font = new Font("Segoe UI", 10F, FontStyle.Bold), FlatStyle = FlatStyle.Flat };
            pnlBotBtn.Controls.Add(btnSimpan); pnlBotBtn.Controls.Add(btnAbaikan); pnlBotBtn.Controls.Add(btnBatal); fPopup.Controls.Add(dgv); fPopup.Controls.Add(lblInfoModal); fPopup.Controls.Add(pnlBotBtn);
            // WinForms docks controls from the back of the z-order to the front. The top label and
            // bottom panel are sent back so they claim their edges first, and the Fill grid is
            // brought forward so it takes the space left between them. finalResult starts as No,
            // so a dialog closed without any button behaves like ABAIKAN.
            lblInfoModal.SendToBack(); pnlBotBtn.SendToBack(); dgv.BringToFront(); DialogResult finalResult = DialogResult.No;
            btnBatal.Click += (s, e) => { finalResult = DialogResult.Cancel; fPopup.Close(); }; btnAbaikan.Click += (s, e) => { finalResult = DialogResult.No; fPopup.Close(); };
            // EndEdit commits a cell still in edit mode so its typed value is read. Each grid row
            // is matched to dtSaran with a Select filter on its ItemID. The three cell texts pass
            // through CleanToDouble before being stored. Grid rows with no matching DataRow are
            // skipped.
            btnSimpan.Click += (s, e) => { dgv.EndEdit(); foreach (DataGridViewRow row in dgv.Rows) { int itemId = Convert.ToInt32(row.Cells["ID"].Value); DataRow[] found = dtSaran.Select("ItemID = " + itemId); if (found.Length > 0) { found[0]["EcerBaru"] = CleanToDouble(row.Cells["EcerBaru"].Value.ToString()); found[0]["BesarBaru"] = CleanToDouble(row.Cells["BesarBaru"].Value.ToString()); found[0]["ResepBaru"] = CleanToDouble(row.Cells["ResepBaru"].Value.ToString()); } } finalResult = DialogResult.Yes; fPopup.Close(); };
            // ShowDialog blocks until a button handler closes the form, then returns the result
            // that handler captured.
            fPopup.ShowDialog(); return finalResult;
        }
        protected override void OnHandleDestroyed(EventArgs e)
        {
            // The three cards are hidden before the base handler runs. Any exception raised while
            // hiding them is swallowed, so base.OnHandleDestroyed is still reached.
            try
            {
                if (this.cardGridRiwayat != null) this.cardGridRiwayat.Visible = false;
                if (this.cardGridKeranjang != null) this.cardGridKeranjang.Visible = false;
                if (this.cardHeaderFaktur != null) this.cardHeaderFaktur.Visible = false;
            }
            catch { }
            base.OnHandleDestroyed(e);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only when disposing is true, which is the explicit Dispose
            // path rather than finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
