/*
 * Tests three settings forms through their own handlers and then check the database and a second
 * form that reads the stored value. The price formula for a drug category sets retail,
 * prescription and box prices in the item master. The tax rate is saved only when it is valid, and
 * the cashier form picks it up. The member-card layout is saved, reloaded and drawn the same way
 * on the customer master card, including a custom background image.
 */
using System;
using System.Windows.Forms;
using Xunit;
using static GalsaNo.Tests.AlatBantu;

namespace GalsaNo.Tests
{
    /// <summary>Rumus harga, PPN, kartu member.</summary>
    public class PengaturanTests : Basis
    {
        [Fact]
        public void SettingHarga_RumusGolongan_DipakaiHargaJualBarang()
        {
            Q("INSERT INTO Golongan (Nama_Golongan) VALUES ('Obat Bebas')");
            var frm = Buka(() => new Frm_SettingHarga());
            var dgv = Field<DataGridView>(frm, "dgvData");
            Func<string, TextBox> t = n => Field<TextBox>(frm, n);
            // Each step runs the form's click handler by name instead of clicking a real button,
            // so the handlers must exist under exactly these names.
            Klik(frm, "BtnTambahRumus_Click");
            Field<ComboBox>(frm, "cmbGolongan").SelectedItem = "Obat Bebas";
            t("txtMarginEcer").Text = "20";
            t("txtMarginResep").Text = "25";
            Klik(frm, "BtnSimpan_Click");
            // Polls until the grid shows the saved formula, so the cell is not read while the grid
            // may still be empty.
            Tunggu(() => dgv.Rows.Count == 1);
            // Column 1 shows the retail margin as the number with a " %" suffix, so 20 becomes "20
            // %".
            Assert.Equal("20 %", dgv.Rows[0].Cells[1].Value);

            Klik(frm, "BtnTambahRumus_Click");                      // golongan kembar ditolak
            Field<ComboBox>(frm, "cmbGolongan").SelectedItem = "Obat Bebas";
            Klik(frm, "BtnSimpan_Click");
            // Saving a second formula for the same category must produce a message containing
            // "sudah ada".
            Tunggu(() => Layar.SemuaPesan.Contains("sudah ada"));
            // The rejected duplicate must not add a row, so the table still has exactly the first
            // formula.
            Assert.Equal(1L, Nilai<long>("SELECT COUNT(*) FROM Setting_Harga"));

            // Harga jual barang dihitung dari rumus: modal 20.000 per box isi 10.
            var mb = Buka(() => new Frm_MasterBarang());
            Klik(mb, "BtnTambahBarang_Click");
            Field<TextBox>(mb, "txtKonversi").Text = "10";
            Field<TextBox>(mb, "txtHargaModal").Text = "20000";
            Field<ComboBox>(mb, "cmbGolongan").SelectedItem = "Obat Bebas";
            // The unit cost is 20000 / 10 = 2000, retail is 2000 + 20% = 2400, prescription is
            // 2000 + 25% = 2500, and the box price is 2400 × 10 = 24000, all shown with comma
            // thousands separators.
            Assert.Equal("2,400", Field<TextBox>(mb, "txtEcer").Text);
            Assert.Equal("2,500", Field<TextBox>(mb, "txtHargaResep").Text);
            Assert.Equal("24,000", Field<TextBox>(mb, "txtHargaBesar").Text);
        }

        [Fact]
        public void SettingPajak_TarifDisimpan_DipakaiKasir_TarifSalahDitolak()
        {
            var frm = Buka(() => new Frm_SettingPajak());
            var persen = Field<TextBox>(frm, "txtPersentase");
            // On first open the form shows a default tax named "PPN Standar" at 11 percent.
            Assert.Equal("PPN Standar", Field<TextBox>(frm, "txtNamaPajak").Text);
            Assert.Equal("11", persen.Text);

            // A comma is entered as the decimal separator and must be stored as 12.5.
            persen.Text = "12,5";
            Klik(frm, "BtnSimpan_Click");
            Assert.Equal(12.5m, Nilai<decimal>("SELECT Persentase FROM SettingPajak WHERE Is_Active = 1"));
            // One successful save writes exactly one log row under the "SETTING PPN" module.
            Assert.Equal(1L, Nilai<long>("SELECT COUNT(*) FROM SystemLogs WHERE Modul = 'SETTING PPN'"));
            // Above 100, negative and non-numeric inputs are each submitted, and none may replace
            // the stored rate.
            foreach (string salah in new[] { "150", "-1", "abc" })
            {
                persen.Text = salah;
                Klik(frm, "BtnSimpan_Click");
            }
            Assert.Equal(12.5m, Nilai<decimal>("SELECT Persentase FROM SettingPajak WHERE Is_Active = 1"));

            var pos = Buka(() => new Frm_Penjualan());
            // The sales form reads the active rate into a double field when it opens.
            Assert.Equal(12.5, Field<double>(pos, "currentPPNRate"));
        }

        [Fact]
        public void SettingKartuMember_TataLetakDisimpan_DimuatLagi()
        {
            var frm = Buka(() => new Frm_SettingKartuMember());
            // Opening the form the first time seeds 11 layout rows, one per setting key.
            Assert.Equal(11L, Nilai<long>("SELECT COUNT(*) FROM Card_Settings"));   // bawaan pertama kali
            frm.txtTokoX.Text = "77";
            frm.chkNama.Checked = false;
            frm.txtContentA.Text = "Berlaku 1 tahun";
            Klik(frm, "BtnSimpan_Click");
            Assert.Equal(77, Nilai<int>("SELECT ValX FROM Card_Settings WHERE SettingKey = 'TOKO'"));
            Assert.Equal(0, Nilai<int>("SELECT IsActive FROM Card_Settings WHERE SettingKey = 'NAMA'"));
            // Saving updates the existing rows in place; the count stays 11.
            Assert.Equal(11L, Nilai<long>("SELECT COUNT(*) FROM Card_Settings"));
            frm.Dispose();

            // A fresh instance must load the saved position, visibility and text from the
            // database, not from the disposed form.
            var lagi = Buka(() => new Frm_SettingKartuMember());
            Assert.Equal("77", lagi.txtTokoX.Text);
            Assert.False(lagi.chkNama.Checked);
            Assert.Equal("Berlaku 1 tahun", lagi.txtContentA.Text);

            // Kartu dari Pelanggan › Kartu digambar seperti pratinjau tema VIP.
            Q("INSERT INTO Customers (Kode_Pelanggan, Nama_Pelanggan, Is_Member) VALUES ('PLG-0001', 'Budi', 1)");
            // Index 1 is the theme the comment above calls VIP; saving it lets the customer card
            // use the same theme.
            Field<ComboBox>(lagi, "cmbTema").SelectedIndex = 1;
            Klik(lagi, "BtnSimpan_Click");
            var pratinjau = (System.Drawing.Bitmap)Field<PictureBox>(lagi, "picLivePreview").Image;
            var plg = Buka(() => new Frm_MasterPelanggan_Baru());
            var dgv = Field<DataGridView>(plg, "dgvData");
            Func<System.Drawing.Color> kartu = () =>
            {
                // Raises the KARTU cell click on the first customer row, which renders that
                // customer's card into picPreviewKartu, then samples the same pixel that is read
                // from the live preview.
                Panggil(plg, "dgvData_CellContentClick", dgv, new DataGridViewCellEventArgs(dgv.Columns["KARTU"].Index, 0));
                return ((System.Drawing.Bitmap)Field<PictureBox>(plg, "picPreviewKartu").Image).GetPixel(1000, 600);
            };
            Assert.Equal(pratinjau.GetPixel(1000, 600), kartu());

            // Gambar latar sendiri sampai ke kartu.
            string png = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "latar_" + Guid.NewGuid().ToString("N") + ".png");
            Action<System.Drawing.Color> latarPng = warna =>
            {
                // The image is 1011 × 638, so the sampled point (1000, 600) lies inside it.
                using (var bg = new System.Drawing.Bitmap(1011, 638))
                {
                    using (var g = System.Drawing.Graphics.FromImage(bg)) g.Clear(warna);
                    bg.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                }
            };
            latarPng(System.Drawing.Color.Red);
            // Supplies the PNG as the file picked in the dialog that the browse handler opens.
            JawabDialogFile(png);
            Klik(lagi, "BtnBrowseBg_Click");
            Klik(lagi, "BtnSimpan_Click");
            // After saving, the customer card must show the red background at the sampled point.
            Assert.Equal(System.Drawing.Color.Red.ToArgb(), kartu().ToArgb());

            // Gambar baru saat tema sendiri sudah terpilih: pratinjau langsung ikut berganti.
            latarPng(System.Drawing.Color.Blue);
            // No save follows this browse, so the live preview has to switch to blue by itself
            // while the custom theme is selected.
            JawabDialogFile(png);
            Klik(lagi, "BtnBrowseBg_Click");
            Func<int> latar = () => ((System.Drawing.Bitmap)Field<PictureBox>(lagi, "picLivePreview").Image).GetPixel(1000, 600).ToArgb();
            Assert.Equal(System.Drawing.Color.Blue.ToArgb(), latar());
            // Berkas latar yang sedang dipakai dipilih lagi: tetap ada. Folder yang tak bisa dibuat: pesan galat.
            string tujuan = Field<string>(lagi, "customBgPath");
            // Picks the file already stored at customBgPath, so source and target are the same
            // file; it must not be deleted and the preview stays blue.
            JawabDialogFile(tujuan);
            Klik(lagi, "BtnBrowseBg_Click");
            Assert.True(System.IO.File.Exists(tujuan));
            Assert.Equal(System.Drawing.Color.Blue.ToArgb(), latar());
            // Points customBgPath under the PNG file itself, where no folder can be created, so
            // the copy fails with an error message.
            SetField(lagi, "customBgPath", System.IO.Path.Combine(png, "latar.png"));
            JawabDialogFile(png);
            Klik(lagi, "BtnBrowseBg_Click");
            Assert.Contains("Error: Gagal menyimpan gambar", Layar.SemuaPesan);
            // Restores the real target so the cleanup below deletes the copied background and not
            // the invalid path.
            SetField(lagi, "customBgPath", tujuan);
            // Deletes the temporary PNG, the copied background and the card image the customer
            // form rendered.
            foreach (string f in new[] { png, Field<string>(lagi, "customBgPath"), Field<string>(plg, "currPreviewCardPath") }) System.IO.File.Delete(f);
        }
    }
}
