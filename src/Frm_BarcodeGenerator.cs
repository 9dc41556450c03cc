using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using ZXing;
using ZXing.Common;
using MaterialSkin;
using MaterialSkin.Controls;
using Npgsql;

namespace GalsaNo
{
    public partial class Frm_BarcodeGenerator : MaterialForm
    {
        private string namaBarang = "NAMA BARANG";
        private string hargaBarang = "Rp 0";

        public Frm_BarcodeGenerator(string kodeAwal, string namaAwal, string hargaAwal)
        {
            InitializeComponent();
            MaterialSkinManager.Instance.AddFormToManage(this);
            this.FormStyle = MaterialForm.FormStyles.StatusAndActionBar_None;
            this.Padding = new Padding(0);

            // Memaksa kunci warna Header saat form dibuka maupun modal muncul
            this.Load += (s, e) => { KunciWarnaHeader(); };
            // The header colours are applied again every time the form becomes visible, not only
            // on first load.
            this.VisibleChanged += (s, e) => { if (this.Visible) KunciWarnaHeader(); };

            // Event Handler
            btnGenerate.Click += BtnGenerate_Click;
            btnSimpan.Click += BtnSimpan_Click;
            btnCetak.Click += BtnCetak_Click;
            btnBatal.Click += (s, e) => { this.Close(); };

            // Dukungan tekan Enter pada kolom kotak pencarian
            txtKodeBarcode.KeyDown += (s, e) => {
                if (e.KeyCode == Keys.Enter)
                {
                    btnGenerate.PerformClick();
                }
            };

            // JIKA DIBUKA DARI LAPORAN LAIN, OTOMATIS ISI DAN GENERATE
            if (!string.IsNullOrEmpty(kodeAwal))
            {
                txtKodeBarcode.Text = kodeAwal;
                txtKodeBarcode.Enabled = false; // Kunci agar tidak diubah kasir
                // Empty or whitespace arguments fall back to the same placeholders as the field
                // defaults.
                namaBarang = string.IsNullOrWhiteSpace(namaAwal) ? "NAMA BARANG" : namaAwal;
                // A price already starting with "Rp" is kept as is, so "Rp 5.000" is not turned
                // into "Rp Rp 5.000".
                hargaBarang = string.IsNullOrWhiteSpace(hargaAwal) ? "Rp 0" : (hargaAwal.StartsWith("Rp") ? hargaAwal : "Rp " + hargaAwal);

                // Otomatis klik tombol generate setelah jendela selesai di-load
                this.Shown += (s, e) => { btnGenerate.PerformClick(); };
            }
        }

        private void TarikDataBarang(string kode)
        {
            namaBarang = "NAMA BARANG"; hargaBarang = "Rp 0";
            try
            {
                // Looks an item up by code or SKU and fills namaBarang and hargaBarang. Any
                // exception is swallowed, so on failure or no match both fields keep the
                // form's defaults set above. A null code is sent as an empty string.
                System.Data.DataTable dt = Helpers.DatabaseHelper.ExecuteQuery("SELECT Nama_Barang, Harga_Jual_Ecer FROM Items WHERE Kode_Barang = @kode OR Barcode_SKU = @kode LIMIT 1", new NpgsqlParameter[] { new NpgsqlParameter("@kode", kode ?? string.Empty) });
                if (dt.Rows.Count > 0)
                {
                    namaBarang = dt.Rows[0]["Nama_Barang"].ToString();
                    double hargaEcerMentah = Convert.ToDouble(dt.Rows[0]["Harga_Jual_Ecer"]);

                    // JEBAKAN: Jika harga ecer 0, tarik paksa dari Form Master Barang!
                    if (hargaEcerMentah <= 0)
                    {
                        // When the stored retail price is zero or negative, the price text is
                        // taken from txtEcer on an open Frm_MasterBarang form. That text is used
                        // as typed, with "Rp " added only if missing. If that form or box is
                        // absent, the code falls through to formatting the stored value.
                        Frm_MasterBarang frm = Application.OpenForms["Frm_MasterBarang"] as Frm_MasterBarang;
                        if (frm != null)
                        {
                            // Jebol kotak teks harga ecer langsung dari form di belakang
                            var kotakEcer = frm.Controls.Find("txtEcer", true).FirstOrDefault() as TextBox;
                            if (kotakEcer != null)
                            {
                                hargaBarang = kotakEcer.Text.StartsWith("Rp") ? kotakEcer.Text : "Rp " + kotakEcer.Text;
                                return;
                            }
                        }
                    }

                    // N0 formats with the current culture's group separator and no decimals, so
                    // 15000.5 becomes "Rp 15,001" or "Rp 15.001" depending on culture.
                    hargaBarang = "Rp " + hargaEcerMentah.ToString("N0");
                }
            }
            catch { } // Abaikan jika error koneksi
        }

        public void KunciWarnaHeader()
        {
            this.BackColor = Color.FromArgb(243, 244, 246);
            pnlMainBackground.BackColor = Color.FromArgb(243, 244, 246);
            mcMain.BackColor = Color.White;
            pnlAction.BackColor = Color.White;

            lblTitle.BackColor = Color.White;
            lblTitle.ForeColor = Color.FromArgb(48, 63, 159);
            lblTitle.Font = new Font("Roboto Condensed", 18, System.Drawing.FontStyle.Bold);

            btnGenerate.Type = MaterialButton.MaterialButtonType.Contained;
            btnSimpan.Type = MaterialButton.MaterialButtonType.Outlined;
            btnCetak.Type = MaterialButton.MaterialButtonType.Contained;
            btnBatal.Type = MaterialButton.MaterialButtonType.Text;
        }

        private void BtnGenerate_Click(object sender, EventArgs e)
        {
            string kode = txtKodeBarcode.Text.Trim();
            if (string.IsNullOrEmpty(kode)) return;
            if (txtKodeBarcode.Enabled) TarikDataBarang(kode); // kode diketik: nama & harga dari data barang

            try
            {
                BarcodeWriter writer = new BarcodeWriter();
                writer.Format = BarcodeFormat.CODE_128;
                writer.Options = new EncodingOptions
                {
                    Width = 300,
                    Height = 80,
                    Margin = 1, // Margin tipis agar barcode pas
                    PureBarcode = true
                };

                // Write throws for text that Code 128 cannot encode; the catch below reports it
                // and leaves the previous preview and button states unchanged.
                Bitmap barcodeBitmap = writer.Write(kode);

                // --- DESAIN LABEL (Teks Atas + Gambar Barcode + Teks Bawah) ---
                // Sesuaikan total ukuran kanvas (Lebar 350, Tinggi 160)
                Bitmap labelFinal = new Bitmap(350, 160);

                using (Graphics g = Graphics.FromImage(labelFinal))
                {
                    g.Clear(Color.White);
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

                    // Konfigurasi Font
                    Font fontHeader = new Font("Arial", 11, System.Drawing.FontStyle.Bold);
                    Font fontHarga = new Font("Arial", 10, System.Drawing.FontStyle.Regular);
                    Font fontBawah = new Font("Arial", 10, System.Drawing.FontStyle.Regular);

                    // Konfigurasi posisi tengah alignment
                    StringFormat sf = new StringFormat { Alignment = StringAlignment.Center };

                    // 1. Gambar Nama Barang di Baris Pertama (Y = 10)
                    // Potong teks jika terlalu panjang agar tidak keluar kotak
                    string namaBarangPotong = namaBarang.Length > 35 ? namaBarang.Substring(0, 35) + "..." : namaBarang;
                    g.DrawString(namaBarangPotong, fontHeader, Brushes.Black, new RectangleF(10, 10, 330, 20), sf);

                    // 2. Gambar Harga di Baris Kedua (Y = 30)
                    g.DrawString(hargaBarang, fontHarga, Brushes.Black, new RectangleF(10, 30, 330, 20), sf);

                    // 3. Tempelkan Gambar Barcode Asli di Tengah (X = 25, Y = 50)
                    g.DrawImage(barcodeBitmap, new Point(25, 50));
                    // Tambah teks SKU di bawah barcode
                    g.DrawString(kode, fontBawah, Brushes.Black, new RectangleF(10, 135, 330, 20), sf);

                }

                // Tampilkan hasil JADI ke PictureBox
                picBarcode.Image = labelFinal;

                // Aktifkan tombol aksi
                btnSimpan.Enabled = true;
                btnCetak.Enabled = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error: " + ex.Message);
            }
        }

        private void BtnCetak_Click(object sender, EventArgs e)
        {
            if (picBarcode.Image == null) return;

            PrintDialog printDialog = new PrintDialog { UseEXDialog = false };
            PrintDocument printDoc = new PrintDocument();

            printDoc.PrintPage += (s, ev) => {
                // Mencetak gambar dengan padding tipis
                ev.Graphics.DrawImage(picBarcode.Image, new Point(20, 20));
            };

            printDialog.Document = printDoc;
            if (printDialog.ShowDialog() == DialogResult.OK)
            {
                printDoc.Print();
            }
        }

        private void BtnSimpan_Click(object sender, EventArgs e)
        {
            if (picBarcode.Image == null) return;

            // The default file name reuses the current text box value.
            SaveFileDialog sfd = new SaveFileDialog { Filter = "PNG Image|*.png|JPEG Image|*.jpg", FileName = "Label_" + txtKodeBarcode.Text.Trim() };
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // The check is case-sensitive, so a name ending in ".PNG" is saved as JPEG.
                var format = sfd.FileName.EndsWith(".png") ? System.Drawing.Imaging.ImageFormat.Png : System.Drawing.Imaging.ImageFormat.Jpeg;
                picBarcode.Image.Save(sfd.FileName, format);
                new MaterialSnackBar("Label tersimpan!", "OK").Show(this);
            }
        }
    }
}
