/*
 * Runs license activation: Generate packs an identifier, this machine's hardware ID and the typed
 * store profile into a pipe-delimited record. It AES-encrypts the record with the static key and
 * IV and shows it as dash-grouped hex. The pasted serial key is decrypted with the same key and IV
 * and split into hardware ID, device limit, two expiry dates and license type. It is accepted only
 * if the ID matches either derivation scheme. Acceptance replaces the App_License row, registers
 * the device, syncs SettingToko from the text boxes, then opens the login form. Load clears the
 * code box, and activation refuses while it is empty.
 */
using Npgsql;
using System;
using System.Data;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using MaterialSkin;
using MaterialSkin.Controls;
using GalsaNo.Helpers;
using Microsoft.Win32;
using System.Drawing;

namespace GalsaNo
{
    public class Frm_Aktivasi : MaterialForm
    {
        // ==========================================
        // KUNCI RAHASIA AES
        // ==========================================
        private static readonly byte[] AES_Key = Encoding.UTF8.GetBytes("PLACEHOLDER_KEY1");
        /// <summary>
        /// Both EncryptAES and DecryptAES use these arrays, so a serial key decrypts only when it
        /// was encrypted with these exact key and IV bytes.
        /// </summary>
        private static readonly byte[] AES_IV = Encoding.UTF8.GetBytes("PLACEHOLDER_IV01");
        // ==========================================

        private System.ComponentModel.IContainer components;
        
        private Panel pnlMainBackground;
        private TableLayoutPanel tlpMainCenter;
        private MaterialCard mcMain;
        private TableLayoutPanel tlpContent;
        private PictureBox picLogo;
        private Label lblAppName;
        private Label lblSubTitle;
        
        /// <summary>
        /// The four profile boxes are read twice. Generate embeds their trimmed text in the request
        /// code, and SimpanLisensiKeDatabase reads them again at save time, so edits made between
        /// the two steps reach the database but not the code already sent out.
        /// </summary>
        private MaterialTextBox2 txtNamaToko;
        private MaterialTextBox2 txtNamaOwner;
        private TableLayoutPanel tlpHpPass;
        private MaterialTextBox2 txtNoHP;
        private MaterialTextBox2 txtPasswordWeb;

        private MaterialButton btnGenerateKode;
        /// <summary>
        /// Read-only; holds the dash-grouped request code, and BtnAktivasi_Click checks whether it
        /// is empty to decide whether Generate has run.
        /// </summary>
        private MaterialMultiLineTextBox2 txtHardwareID;
        private Label lblInfoCopy;
        
        private MaterialMultiLineTextBox2 txtSerialKey;
        private MaterialButton btnAktivasi;
        private MaterialButton btnKeluar;

        public Frm_Aktivasi()
        {
            // Must run before the skin setup and event wiring below, since every control field is
            // null until it creates them.
            InitializeComponent();

            // MaterialSkinManager.Instance is a process-wide singleton, so the theme and color
            // scheme set here apply to every form it manages, not only this one.
            MaterialSkinManager materialSkinManager = MaterialSkinManager.Instance;
            materialSkinManager.AddFormToManage(this);
            materialSkinManager.Theme = MaterialSkinManager.Themes.LIGHT;
            materialSkinManager.ColorScheme = new ColorScheme(
                Primary.Indigo700, Primary.Indigo900,
                Primary.Indigo700, Accent.LightBlue200,
                TextShade.WHITE
            );

            this.FormStyle = MaterialForm.FormStyles.StatusAndActionBar_None;
            this.Padding = new Padding(0);
            this.Sizable = true;

            this.Load += Frm_Aktivasi_Load;
            
            // ANTI-WARNA HITAM: Pasang kunci di 4 event sekaligus
            this.VisibleChanged += (s, e) => { if (this.Visible) KunciWarnaHeader(); };
            // Each of these events calls KunciWarnaHeader, which reapplies fixed fonts and colors,
            // so styling of those labels or backgrounds set elsewhere is overwritten on the next
            // show, focus change or resize.
            this.Activated += (s, e) => KunciWarnaHeader();
            this.Deactivate += (s, e) => KunciWarnaHeader();
            this.SizeChanged += (s, e) => KunciWarnaHeader();

            txtHardwareID.DoubleClick += (s, e) => 
            {
                // Clipboard.SetText throws on an empty string, so copying is skipped until
                // Generate has filled the box.
                if (string.IsNullOrEmpty(txtHardwareID.Text)) return;
                Clipboard.SetText(txtHardwareID.Text);
                new MaterialSkin.Controls.MaterialSnackBar("Kode Perangkat Pintar disalin!", "OK").Show(this);
            };
            
            btnGenerateKode.Click += BtnGenerateKode_Click;
            // Application.Exit ends the whole application, not just this form.
            btnKeluar.Click += (s, e) => Application.Exit();
            btnAktivasi.Click += BtnAktivasi_Click;
        }

        // ==========================================
        // LOGIKA KUNCI HEADER VERSI 4
        // ==========================================
        public void KunciWarnaHeader()
        {
            // These values override the designer values for the same properties, because this runs
            // after InitializeComponent, on Load and on each wired window event.
            lblAppName.ForeColor = Color.FromArgb(48, 63, 159);
            lblAppName.Font = new Font("Roboto", 25, FontStyle.Bold);
            lblSubTitle.ForeColor = Color.DimGray;
            lblSubTitle.Font = new Font("Segoe UI", 10F, FontStyle.Regular);
            lblInfoCopy.Font = new Font("Segoe UI", 9F, FontStyle.Italic);

            this.BackColor = Color.FromArgb(243, 244, 246);
            pnlMainBackground.BackColor = Color.FromArgb(243, 244, 246);
            mcMain.BackColor = Color.White;
        }

        private void Frm_Aktivasi_Load(object sender, EventArgs e)
        {
            MuatLogoAplikasi();
            KunciWarnaHeader();
            // Starting empty keeps the activate button blocked until Generate runs in this
            // session, even if a code was produced in an earlier one.
            txtHardwareID.Text = ""; // Kosongkan kotak agar bersih
            
            // Auto-fill jika data toko sudah pernah tersimpan sebelumnya
            AutoFillDataTokoLama();
        }

        private void AutoFillDataTokoLama()
        {
            try
            {
                // Only the first license row is read; any failure, such as a missing table, is
                // swallowed and leaves the boxes blank for manual entry.
                var dtLic = DatabaseHelper.ExecuteQuery("SELECT Nama_Toko, Nama_Owner, No_HP, Web_Password FROM App_License LIMIT 1");
                if (dtLic.Rows.Count > 0)
                {
                    var r = dtLic.Rows[0];
                    txtNamaToko.Text = r["Nama_Toko"].ToString();
                    txtNamaOwner.Text = r["Nama_Owner"].ToString();
                    txtNoHP.Text = r["No_HP"].ToString();
                    
                    if (dtLic.Columns.Contains("Web_Password"))
                    {
                        txtPasswordWeb.Text = r["Web_Password"].ToString();
                    }
                }
            }
            catch { }
        }

        private void MuatLogoAplikasi()
        {
            try
            {
                // The logo is optional: with no logo.png beside the executable, or on any read
                // error, the picture box stays empty.
                string logoPath = Path.Combine(Application.StartupPath, "logo.png");
                if (File.Exists(logoPath))
                {
                    using (FileStream stream = new FileStream(logoPath, FileMode.Open, FileAccess.Read))
                    {
                        picLogo.Image = Image.FromStream(stream);
                    }
                }
            }
            catch { }
        }

        // ==========================================
        // GENERATOR & PEMBACA HWID
        // ==========================================
        private string GetPureHardwareID_VersiLama()
        {
            try
            {
                // Registry.GetValue returns the third argument when the value is absent; if the
                // call throws or yields null, ToString fails into the catch and a fixed error ID
                // is returned instead of a hash.
                string rawID = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Cryptography", "MachineGuid", "GALSANO-SECRET-ID").ToString();
                using (MD5 md5 = MD5.Create())
                {
                    byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(rawID + "GalsaNo_Salt"));
                    StringBuilder sb = new StringBuilder();
                    // Only the first 8 of MD5's 16 bytes are used, each as two uppercase hex
                    // digits, so a hashed ID is "DGF-" plus 16 characters, 20 in total.
                    for (int i = 0; i < 8; i++) sb.Append(hash[i].ToString("X2"));
                    return "DGF-" + sb.ToString();
                }
            }
            catch { return "DGF-SYSTEM-ERROR-99"; }
        }

        /// <summary>
        /// This scheme does not fall back to an error string: a missing or unreadable MachineGuid
        /// is replaced by a constant, and the machine name and processor count are still appended
        /// before hashing.
        /// </summary>
        private string GetPureHardwareID_VersiBaru()
        {
            string rawID = "GALSANO";
            try
            {
                object guid = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Cryptography", "MachineGuid", null);
                if (guid != null) { rawID = guid.ToString(); }
            }
            catch { } 

            // Renaming the PC or changing its processor count changes the resulting ID. For
            // example, GUID G, name PC1 and 4 processors hash the text "G-PC1-4" followed by the
            // salt suffix.
            rawID += "-" + Environment.MachineName + "-" + Environment.ProcessorCount.ToString();

            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(rawID + "GalsaNo_Salt_V2"));
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < 8; i++) sb.Append(hash[i].ToString("X2"));
                return "DGF-" + sb.ToString();
            }
        }

        // ==========================================
        // ALGORITMA AES ENKRIPSI & DEKRIPSI
        // ==========================================
        private string EncryptAES(string plainText)
        {
            using (Aes aesAlg = Aes.Create())
            {
                aesAlg.Key = AES_Key;
                aesAlg.IV = AES_IV;

                ICryptoTransform encryptor = aesAlg.CreateEncryptor(aesAlg.Key, aesAlg.IV);
                using (MemoryStream msEncrypt = new MemoryStream())
                {
                    using (CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptor, CryptoStreamMode.Write))
                    using (StreamWriter swEncrypt = new StreamWriter(csEncrypt))
                    {
                        // Leaving this using block disposes the writer and crypto stream, which
                        // flushes the final padded block into msEncrypt; reading the array inside
                        // the block would miss it.
                        swEncrypt.Write(plainText);
                    }
                    // Aes.Create defaults to CBC with PKCS7 padding, so output is whole 16-byte
                    // blocks. A 70-byte UTF-8 record pads to 80 bytes and becomes 160 uppercase
                    // hex characters once BitConverter's dashes are removed.
                    return BitConverter.ToString(msEncrypt.ToArray()).Replace("-", "");
                }
            }
        }

        private string DecryptAES(string cipherHex)
        {
            // Dropping every non-hex character lets dashes, spaces and line breaks from pasting
            // decode as plain hex; e.g. "ABCD1234-EF01" becomes "ABCD1234EF01".
            string cleanHex = Regex.Replace(cipherHex, @"[^0-9A-Fa-f]", "");
            
            // Each byte needs two hex digits, so an odd count means a character was lost;
            // BtnAktivasi_Click reports this through its format handler.
            if (cleanHex.Length % 2 != 0)
                throw new FormatException("Karakter Serial Key terputus atau ganjil saat di-copy paste.");

            byte[] cipherBytes = new byte[cleanHex.Length / 2];
            for (int i = 0; i < cipherBytes.Length; i++)
            {
                cipherBytes[i] = Convert.ToByte(cleanHex.Substring(i * 2, 2), 16);
            }

            using (Aes aesAlg = Aes.Create())
            {
                aesAlg.Key = AES_Key;
                aesAlg.IV = AES_IV;

                ICryptoTransform decryptor = aesAlg.CreateDecryptor(aesAlg.Key, aesAlg.IV);
                using (MemoryStream msDecrypt = new MemoryStream(cipherBytes))
                using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor, CryptoStreamMode.Read))
                using (StreamReader srDecrypt = new StreamReader(csDecrypt))
                {
                    // A wrong key, IV or truncated ciphertext usually fails padding removal here
                    // with a CryptographicException, which the caller maps to its corrupt-key
                    // message.
                    return srDecrypt.ReadToEnd(); 
                }
            }
        }

        // ==========================================
        // TOMBOL GENERATE KODE (KIRIM WA)
        // ==========================================
        private void BtnGenerateKode_Click(object sender, EventArgs e)
        {
            // All four profile fields are required because each is embedded in the request code;
            // whitespace-only input counts as empty.
            if (string.IsNullOrWhiteSpace(txtNamaToko.Text) || string.IsNullOrWhiteSpace(txtNamaOwner.Text) || 
                string.IsNullOrWhiteSpace(txtNoHP.Text) || string.IsNullOrWhiteSpace(txtPasswordWeb.Text))
            {
                MessageBox.Show("HARAP ISI SEMUA KOLOM PROFIL!\n\nKami membutuhkan data ini untuk menghasilkan Kode Perangkat Anda.", "Validasi", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Jangan pakai ID Lama untuk pengajuan hwid ke user!
            string activeHwId = GetPureHardwareID_VersiBaru();
            string identifier = "GalsaNo"; // App Identifier

            // Format Blok Rahasia: GalsaNo|HWID|Toko|Owner|HP|PasswordWeb
            string rawLicense = $"{identifier}|{activeHwId}|{txtNamaToko.Text.Trim()}|{txtNamaOwner.Text.Trim()}|{txtNoHP.Text.Trim()}|{txtPasswordWeb.Text.Trim()}";
            // The record starts with the identifier and the new-scheme hardware ID, followed by
            // the trimmed profile fields joined with '|'.
            string encryptedString = EncryptAES(rawLicense);

            // Format tampilan HWID agar mudah dibaca User
            StringBuilder formattedHwId = new StringBuilder();
            // A dash goes before every eighth character after the first, so 32 hex characters
            // become four groups of eight with three dashes; DecryptAES strips them again.
            for (int i = 0; i < encryptedString.Length; i++)
            {
                if (i > 0 && i % 8 == 0) formattedHwId.Append("-");
                formattedHwId.Append(encryptedString[i]);
            }

            txtHardwareID.Text = formattedHwId.ToString();

            MessageBox.Show("Kode Perangkat berhasil dibuat!\n\nSilakan copy kode tersebut dan kirimkan ke Vendor (WhatsApp) untuk mendapatkan Serial Key Aktivasi.", "Kode Siap", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        // ==========================================
        // PROSES AKTIVASI & SIMPAN LISENSI KE POSTGRES
        // ==========================================
        private void BtnAktivasi_Click(object sender, EventArgs e)
        {
            // Activation is gated on the request code box, which only Generate fills.
            if (string.IsNullOrEmpty(txtHardwareID.Text))
            {
                MessageBox.Show("Anda belum melakukan Generate Kode Perangkat!", "Validasi", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            string serialKey = txtSerialKey.Text.Trim();
            if (string.IsNullOrEmpty(serialKey))
            {
                new MaterialSkin.Controls.MaterialSnackBar("Masukkan Kode Aktivasi (Serial Key) terlebih dahulu!", "OK").Show(this);
                txtSerialKey.Focus();
                return;
            }

            try
            {
                // 1. DEKRIPSI AES
                string decryptedText = DecryptAES(serialKey);

                // 2. TANGKAP DETEKSI KODE TERTUKAR (User scroll & paste kodenya sendiri)
                if (decryptedText.StartsWith("GalsaNo|", StringComparison.OrdinalIgnoreCase) || 
                    decryptedText.StartsWith("FentetorBengkel|", StringComparison.OrdinalIgnoreCase))
                {
                    // Reached when the decrypted text starts with an identifier prefix. A request
                    // code, encrypted with the same key, looks like that after decryption, so
                    // returning here keeps it from being parsed as a serial key.
                    MessageBox.Show("KODE TERTUKAR / SALAH PASTE!\n\nKode yang Anda masukkan di kolom Aktivasi adalah 'Kode Perangkat Pintar' Anda sendiri.\n\nHarap hubungi Vendor kembali dan pastikan Anda meng-copy 'Serial Key' hasil racikan dari Keygen Vendor.", 
                        "Salah Masukkan Kode", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    return;
                }

                // 3. PECAH PARAMETER (Struktur 5 Parameter wajib sama dengan Keygen Desktop)
                string[] parts = decryptedText.Split('|');
                // The serial key layout is
                // hardwareID|maxDevices|appExpiry|maintenanceExpiry|licenseType; fields beyond the
                // fifth are ignored.
                if (parts.Length < 5)
                    throw new FormatException("Struktur Serial Key dari Keygen tidak lengkap (kurang dari 5 parameter).");

                // Uppercased because both local ID schemes emit uppercase hex and an uppercase
                // prefix, so the issued ID matches regardless of its case.
                string hwidClient = parts[0].Trim().ToUpper();
                
                int maxPc;
                // A non-numeric device limit raises FormatException carrying the raw decrypted
                // value, shown by the format handler below.
                if (!int.TryParse(parts[1].Trim(), out maxPc))
                    throw new FormatException($"Gagal membaca kuota PC. Nilai terdekrip: '{parts[1]}'. Pastikan Keygen & App sinkron.");

                // The expiry strings are not validated here. PostgreSQL casts them to timestamp on
                // insert, so an unparsable date surfaces as a database error in the general
                // handler.
                string appExpired = parts[2].Trim();
                string maintExpired = parts[3].Trim();
                string jenisLisensi = parts[4].Trim(); // Jenis lisensi diekstrak dan disimpan

                // 4. VERIFIKASI HWID BACKWARD -> Mengecek ID Lama ATAU ID Baru
                string expectedIdLama = GetPureHardwareID_VersiLama();
                string expectedIdBaru = GetPureHardwareID_VersiBaru();

                // IDs from either scheme are accepted, so keys issued for the older registry-only
                // ID still activate; the rejection returns before anything is written.
                if (hwidClient != expectedIdLama && hwidClient != expectedIdBaru)
                {
                    MessageBox.Show("AKTIVASI DITOLAK!\n\nKode Aktivasi ini dibuat khusus untuk perangkat lain.\nHubungi Vendor.", "Gagal", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // 5. SIMPAN KE POSTGRESQL
                // Teruskan ke fungsi DB Insert
                SimpanLisensiKeDatabase(serialKey, maxPc, appExpired, maintExpired, jenisLisensi, hwidClient);

                MessageBox.Show($"Aktivasi Sukses!\nJenis Lisensi: {jenisLisensi}\n\nAplikasi berhasil dibuka.", "Sukses", MessageBoxButtons.OK, MessageBoxIcon.Information);
                
                // This form is hidden rather than closed, so it stays alive behind the login form.
                Frm_New_Login loginForm = new Frm_New_Login();
                loginForm.Show();
                this.Hide();
            }
            catch (System.Security.Cryptography.CryptographicException)
            {
                // DecryptAES throws this when decryption fails, usually from a wrong or damaged
                // key.
                MessageBox.Show("KODE AKTIVASI SALAH ATAU KORUP!\n\nPastikan Anda meng-copy seluruh kode dari Vendor tanpa ada huruf yang tertinggal.", "Aktivasi Gagal", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (FormatException ex)
            {
                MessageBox.Show($"FORMAT KODE TIDAK VALID!\n\nDetail Sistem:\n{ex.Message}", "Aktivasi Gagal", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // Catches everything else, including database errors raised by
                // SimpanLisensiKeDatabase.
                MessageBox.Show("Terjadi masalah sistem / Database:\n" + ex.Message, "Error Sistem", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs its writes in order as separate statements: delete and reinsert the license,
        /// register the device, then sync the store profile. Only the last step swallows its
        /// errors, so failures in the earlier steps propagate to the caller's general handler.
        /// </summary>
        private void SimpanLisensiKeDatabase(string serial, int maxPc, string appExpired, string maintExpired, string jenisLisensi, string hwIdDisahkan)
        {
            // 1. Hapus lisensi lama di database
            DatabaseHelper.ExecuteNonQuery("DELETE FROM App_License");

            // 2. Simpan Serial Key beserta data profil Toko
            string upsertQuery = @"INSERT INTO App_License 
                (Serial_Key, Max_Devices, App_Expired, Maintenance_Until, Jenis_Lisensi, Web_Password, Nama_Toko, Nama_Owner, No_HP, Last_Opened) 
                VALUES (@key, @max, @appexp::timestamp, @maintexp::timestamp, @jenis, @pass, @toko, @owner, @hp, CURRENT_TIMESTAMP)";
            
            // The expiry strings are cast with ::timestamp inside the SQL, and Last_Opened comes
            // from the server clock rather than a parameter.
            NpgsqlParameter[] p = new NpgsqlParameter[] {
                new NpgsqlParameter("@key", serial),
                new NpgsqlParameter("@max", maxPc),
                new NpgsqlParameter("@appexp", appExpired),
                new NpgsqlParameter("@maintexp", maintExpired),
                new NpgsqlParameter("@jenis", jenisLisensi), // Parameter jenis disahkan
                new NpgsqlParameter("@pass", txtPasswordWeb.Text.Trim()),
                new NpgsqlParameter("@toko", txtNamaToko.Text.Trim()),
                new NpgsqlParameter("@owner", txtNamaOwner.Text.Trim()),
                new NpgsqlParameter("@hp", txtNoHP.Text.Trim())
            };
            DatabaseHelper.ExecuteNonQuery(upsertQuery, p);

            // 3. Daftarkan PC ini secara permanen (HWID Disahkan)
            string deviceQuery = @"INSERT INTO App_Devices (Hardware_ID, Computer_Name) 
                                 VALUES (@hwid, @comp) 
                                 ON CONFLICT (Hardware_ID) DO NOTHING";
            NpgsqlParameter[] p2 = new NpgsqlParameter[] {
                new NpgsqlParameter("@hwid", hwIdDisahkan),
                new NpgsqlParameter("@comp", Environment.MachineName)
            };
            // ON CONFLICT DO NOTHING makes reactivating the same machine a no-op instead of a
            // duplicate-key error; the stored ID is whichever scheme matched.
            DatabaseHelper.ExecuteNonQuery(deviceQuery, p2);

            // 4. Sinkronkan / Buat Profil Toko di SettingToko
            try
            {
                // Any failure in this profile sync is swallowed, so activation still reports
                // success when SettingToko is missing or rejects the write.
                int profilCount = Convert.ToInt32(DatabaseHelper.ExecuteQuery("SELECT COUNT(*) FROM SettingToko").Rows[0][0]);
                if (profilCount > 0)
                {
                    // There is no WHERE clause, so every SettingToko row receives the new name and
                    // phone.
                    string upSet = "UPDATE SettingToko SET NamaToko = @nama, Telepon = @telp";
                    NpgsqlParameter[] s = new NpgsqlParameter[] {
                        new NpgsqlParameter("@nama", txtNamaToko.Text.Trim()),
                        new NpgsqlParameter("@telp", txtNoHP.Text.Trim())
                    };
                    DatabaseHelper.ExecuteNonQuery(upSet, s);
                }
                else
                {
                    // With no profile row yet, one is created with fixed default text for the
                    // fields this form does not collect.
                    string inSet = @"INSERT INTO SettingToko 
                        (NamaToko, Alamat, Telepon, FooterStruk, Email, Website, Instagram, Facebook, Tiktok, LogoPath) 
                        VALUES (@nama, 'Alamat Belum Diatur', @telp, 'Terima Kasih Atas Kunjungan Anda', '', '', '', '', '', 'DEFAULT')";
                    NpgsqlParameter[] s = new NpgsqlParameter[] {
                        new NpgsqlParameter("@nama", txtNamaToko.Text.Trim()),
                        new NpgsqlParameter("@telp", txtNoHP.Text.Trim())
                    };
                    DatabaseHelper.ExecuteNonQuery(inSet, s);
                }
            }
            catch { }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose, not from the
            // finalizer, before the base form releases its controls.
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// The card is centered by a 525-pixel middle column between two 50% columns and an
        /// auto-sized middle row between two 50% rows. Its 12 fixed content rows total 662 pixels
        /// inside a 687-pixel table.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Aktivasi));
            this.pnlMainBackground = new Panel();
            this.tlpMainCenter = new TableLayoutPanel();
            this.mcMain = new MaterialCard();
            this.tlpContent = new TableLayoutPanel();
            this.picLogo = new PictureBox();
            this.lblAppName = new Label();
            this.lblSubTitle = new Label();
            this.txtNamaToko = new MaterialTextBox2();
            this.txtNamaOwner = new MaterialTextBox2();
            this.tlpHpPass = new TableLayoutPanel();
            this.txtNoHP = new MaterialTextBox2();
            this.txtPasswordWeb = new MaterialTextBox2();
            this.btnGenerateKode = new MaterialButton();
            this.txtHardwareID = new MaterialMultiLineTextBox2();
            this.lblInfoCopy = new Label();
            this.txtSerialKey = new MaterialMultiLineTextBox2();
            this.btnAktivasi = new MaterialButton();
            this.btnKeluar = new MaterialButton();

            this.pnlMainBackground.SuspendLayout();
            this.tlpMainCenter.SuspendLayout();
            this.mcMain.SuspendLayout();
            this.tlpContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.tlpHpPass.SuspendLayout();
            this.SuspendLayout();

            this.pnlMainBackground.BackColor = Color.FromArgb(243, 244, 246);
            this.pnlMainBackground.Controls.Add(this.tlpMainCenter);
            this.pnlMainBackground.Dock = DockStyle.Fill;
            this.pnlMainBackground.Location = new Point(2, 52);
            this.pnlMainBackground.Margin = new Padding(2);
            this.pnlMainBackground.Name = "pnlMainBackground";
            this.pnlMainBackground.Size = new Size(956, 586);
            this.pnlMainBackground.TabIndex = 0;

            this.tlpMainCenter.ColumnCount = 3;
            this.tlpMainCenter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpMainCenter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 525F));
            this.tlpMainCenter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpMainCenter.Controls.Add(this.mcMain, 1, 1);
            this.tlpMainCenter.Dock = DockStyle.Fill;
            this.tlpMainCenter.Location = new Point(0, 0);
            this.tlpMainCenter.Margin = new Padding(2);
            this.tlpMainCenter.Name = "tlpMainCenter";
            this.tlpMainCenter.RowCount = 3;
            this.tlpMainCenter.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tlpMainCenter.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            this.tlpMainCenter.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tlpMainCenter.Size = new Size(956, 586);
            this.tlpMainCenter.TabIndex = 0;

            this.mcMain.BackColor = Color.White;
            this.mcMain.Controls.Add(this.tlpContent);
            this.mcMain.Depth = 0;
            this.mcMain.Dock = DockStyle.Fill;
            this.mcMain.ForeColor = Color.FromArgb(222, 0, 0, 0);
            this.mcMain.Location = new Point(225, -66);
            this.mcMain.Margin = new Padding(10, 11, 10, 11);
            this.mcMain.MouseState = MouseState.HOVER;
            this.mcMain.Name = "mcMain";
            this.mcMain.Padding = new Padding(15, 16, 15, 16);
            this.mcMain.Size = new Size(505, 719);
            this.mcMain.TabIndex = 0;

            this.tlpContent.ColumnCount = 1;
            this.tlpContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            
            // KUNCI LEBAR & JARAK GAP SERAGAM FIX 445px
            this.tlpContent.Controls.Add(this.picLogo, 0, 0);
            this.tlpContent.Controls.Add(this.lblAppName, 0, 1);
            this.tlpContent.Controls.Add(this.lblSubTitle, 0, 2);
            this.tlpContent.Controls.Add(this.txtNamaToko, 0, 3);
            this.tlpContent.Controls.Add(this.txtNamaOwner, 0, 4);
            this.tlpContent.Controls.Add(this.tlpHpPass, 0, 5);
            this.tlpContent.Controls.Add(this.btnGenerateKode, 0, 6);
            this.tlpContent.Controls.Add(this.txtHardwareID, 0, 7);
            this.tlpContent.Controls.Add(this.lblInfoCopy, 0, 8);
            this.tlpContent.Controls.Add(this.txtSerialKey, 0, 9);
            this.tlpContent.Controls.Add(this.btnAktivasi, 0, 10);
            this.tlpContent.Controls.Add(this.btnKeluar, 0, 11);
            this.tlpContent.Dock = DockStyle.Fill;
            this.tlpContent.Location = new Point(15, 16);
            this.tlpContent.Margin = new Padding(2);
            this.tlpContent.Name = "tlpContent";
            this.tlpContent.RowCount = 12;
            this.tlpContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 81F)); // Logo
            this.tlpContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 41F)); // AppName
            this.tlpContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F)); // SubTitle
            this.tlpContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 57F)); // Kotak Toko
            this.tlpContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 57F)); // Kotak Owner
            this.tlpContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 57F)); // Kotak HP/Pass
            this.tlpContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 49F)); // Tombol Generate
            this.tlpContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 81F)); // Kotak Hardware ID
            this.tlpContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F)); // Info Copy
            this.tlpContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 85F)); // Kotak Serial Key
            this.tlpContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 53F)); // Tombol Aktivasi
            this.tlpContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 41F)); // Tombol Keluar
            this.tlpContent.Size = new Size(475, 687);
            this.tlpContent.TabIndex = 0;

            this.picLogo.Anchor = AnchorStyles.None;
            this.picLogo.Location = new Point(203, 4);
            this.picLogo.Margin = new Padding(2);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new Size(68, 73);
            this.picLogo.SizeMode = PictureBoxSizeMode.Zoom;
            this.picLogo.TabIndex = 0;
            this.picLogo.TabStop = false;

            this.lblAppName.Dock = DockStyle.Fill;
            this.lblAppName.Location = new Point(2, 81);
            this.lblAppName.Margin = new Padding(2, 0, 2, 0);
            this.lblAppName.Name = "lblAppName";
            this.lblAppName.Size = new Size(471, 41);
            this.lblAppName.TabIndex = 1;
            this.lblAppName.TextAlign = ContentAlignment.MiddleCenter;
            this.lblAppName.Text = "GALSANO";

            this.lblSubTitle.Dock = DockStyle.Fill;
            this.lblSubTitle.Location = new Point(2, 122);
            this.lblSubTitle.Margin = new Padding(2, 0, 2, 0);
            this.lblSubTitle.Name = "lblSubTitle";
            this.lblSubTitle.Size = new Size(471, 32);
            this.lblSubTitle.TabIndex = 2;
            this.lblSubTitle.TextAlign = ContentAlignment.TopCenter;
            this.lblSubTitle.Text = "Lengkapi profil Anda, lalu klik Generate Kode untuk dikirim ke Vendor.";

            // UI INPUT: Semua diset Dock Fill dan Margin Samping 15px untuk kesejajaran absolut
            this.txtNamaToko.AnimateReadOnly = false;
            this.txtNamaToko.BackgroundImageLayout = ImageLayout.None;
            this.txtNamaToko.CharacterCasing = CharacterCasing.Normal;
            this.txtNamaToko.Depth = 0;
            this.txtNamaToko.Dock = DockStyle.Fill;
            this.txtNamaToko.Font = new Font("Roboto", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtNamaToko.HideSelection = true;
            this.txtNamaToko.Hint = "Nama Apotek / Toko Anda";
            this.txtNamaToko.LeadingIcon = null;
            this.txtNamaToko.Location = new Point(15, 158);
            this.txtNamaToko.Margin = new Padding(15, 4, 15, 4);
            this.txtNamaToko.MaxLength = 32767;
            this.txtNamaToko.MouseState = MouseState.OUT;
            this.txtNamaToko.Name = "txtNamaToko";
            this.txtNamaToko.PasswordChar = '\0';
            this.txtNamaToko.PrefixSuffixText = null;
            this.txtNamaToko.ReadOnly = false;
            this.txtNamaToko.RightToLeft = RightToLeft.No;
            this.txtNamaToko.SelectedText = "";
            this.txtNamaToko.SelectionLength = 0;
            this.txtNamaToko.SelectionStart = 0;
            this.txtNamaToko.ShortcutsEnabled = true;
            this.txtNamaToko.Size = new Size(445, 48);
            this.txtNamaToko.TabIndex = 3;
            this.txtNamaToko.TabStop = false;
            this.txtNamaToko.TextAlign = HorizontalAlignment.Left;
            this.txtNamaToko.TrailingIcon = null;
            this.txtNamaToko.UseSystemPasswordChar = false;

            this.txtNamaOwner.AnimateReadOnly = false;
            this.txtNamaOwner.BackgroundImageLayout = ImageLayout.None;
            this.txtNamaOwner.CharacterCasing = CharacterCasing.Normal;
            this.txtNamaOwner.Depth = 0;
            this.txtNamaOwner.Dock = DockStyle.Fill;
            this.txtNamaOwner.Font = new Font("Roboto", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtNamaOwner.HideSelection = true;
            this.txtNamaOwner.Hint = "Nama Lengkap Pemilik (Owner)";
            this.txtNamaOwner.LeadingIcon = null;
            this.txtNamaOwner.Location = new Point(15, 215);
            this.txtNamaOwner.Margin = new Padding(15, 4, 15, 4);
            this.txtNamaOwner.MaxLength = 32767;
            this.txtNamaOwner.MouseState = MouseState.OUT;
            this.txtNamaOwner.Name = "txtNamaOwner";
            this.txtNamaOwner.PasswordChar = '\0';
            this.txtNamaOwner.PrefixSuffixText = null;
            this.txtNamaOwner.ReadOnly = false;
            this.txtNamaOwner.RightToLeft = RightToLeft.No;
            this.txtNamaOwner.SelectedText = "";
            this.txtNamaOwner.SelectionLength = 0;
            this.txtNamaOwner.SelectionStart = 0;
            this.txtNamaOwner.ShortcutsEnabled = true;
            this.txtNamaOwner.Size = new Size(445, 48);
            this.txtNamaOwner.TabIndex = 4;
            this.txtNamaOwner.TabStop = false;
            this.txtNamaOwner.TextAlign = HorizontalAlignment.Left;
            this.txtNamaOwner.TrailingIcon = null;
            this.txtNamaOwner.UseSystemPasswordChar = false;

            this.tlpHpPass.ColumnCount = 2;
            this.tlpHpPass.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpHpPass.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpHpPass.Controls.Add(this.txtNoHP, 0, 0);
            this.tlpHpPass.Controls.Add(this.txtPasswordWeb, 1, 0);
            this.tlpHpPass.Dock = DockStyle.Fill;
            this.tlpHpPass.Location = new Point(15, 268);
            this.tlpHpPass.Margin = new Padding(15, 0, 15, 0);
            this.tlpHpPass.Name = "tlpHpPass";
            this.tlpHpPass.RowCount = 1;
            this.tlpHpPass.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tlpHpPass.Size = new Size(445, 57);
            this.tlpHpPass.TabIndex = 5;

            this.txtNoHP.AnimateReadOnly = false;
            this.txtNoHP.BackgroundImageLayout = ImageLayout.None;
            this.txtNoHP.CharacterCasing = CharacterCasing.Normal;
            this.txtNoHP.Depth = 0;
            this.txtNoHP.Dock = DockStyle.Fill;
            this.txtNoHP.Font = new Font("Roboto", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtNoHP.HideSelection = true;
            this.txtNoHP.Hint = "No HP (Username Web)";
            this.txtNoHP.LeadingIcon = null;
            this.txtNoHP.Location = new Point(0, 4);
            this.txtNoHP.Margin = new Padding(0, 4, 8, 4);
            this.txtNoHP.MaxLength = 32767;
            this.txtNoHP.MouseState = MouseState.OUT;
            this.txtNoHP.Name = "txtNoHP";
            this.txtNoHP.PasswordChar = '\0';
            this.txtNoHP.PrefixSuffixText = null;
            this.txtNoHP.ReadOnly = false;
            this.txtNoHP.RightToLeft = RightToLeft.No;
            this.txtNoHP.SelectedText = "";
            this.txtNoHP.SelectionLength = 0;
            this.txtNoHP.SelectionStart = 0;
            this.txtNoHP.ShortcutsEnabled = true;
            this.txtNoHP.Size = new Size(214, 48);
            this.txtNoHP.TabIndex = 5;
            this.txtNoHP.TabStop = false;
            this.txtNoHP.TextAlign = HorizontalAlignment.Left;
            this.txtNoHP.TrailingIcon = null;
            this.txtNoHP.UseSystemPasswordChar = false;

            this.txtPasswordWeb.AnimateReadOnly = false;
            this.txtPasswordWeb.BackgroundImageLayout = ImageLayout.None;
            this.txtPasswordWeb.CharacterCasing = CharacterCasing.Normal;
            this.txtPasswordWeb.Depth = 0;
            this.txtPasswordWeb.Dock = DockStyle.Fill;
            this.txtPasswordWeb.Font = new Font("Roboto", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtPasswordWeb.HideSelection = true;
            this.txtPasswordWeb.Hint = "Password Login Web";
            this.txtPasswordWeb.LeadingIcon = null;
            this.txtPasswordWeb.Location = new Point(230, 4);
            this.txtPasswordWeb.Margin = new Padding(8, 4, 0, 4);
            this.txtPasswordWeb.MaxLength = 32767;
            this.txtPasswordWeb.MouseState = MouseState.OUT;
            this.txtPasswordWeb.Name = "txtPasswordWeb";
            this.txtPasswordWeb.PasswordChar = '●';
            this.txtPasswordWeb.PrefixSuffixText = null;
            this.txtPasswordWeb.ReadOnly = false;
            this.txtPasswordWeb.RightToLeft = RightToLeft.No;
            this.txtPasswordWeb.SelectedText = "";
            this.txtPasswordWeb.SelectionLength = 0;
            this.txtPasswordWeb.SelectionStart = 0;
            this.txtPasswordWeb.ShortcutsEnabled = true;
            this.txtPasswordWeb.Size = new Size(215, 48);
            this.txtPasswordWeb.TabIndex = 6;
            this.txtPasswordWeb.TabStop = false;
            this.txtPasswordWeb.TextAlign = HorizontalAlignment.Left;
            this.txtPasswordWeb.TrailingIcon = null;
            this.txtPasswordWeb.UseSystemPasswordChar = true;

            this.btnGenerateKode.Anchor = AnchorStyles.Bottom;
            this.btnGenerateKode.AutoSize = false;
            this.btnGenerateKode.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnGenerateKode.Density = MaterialButton.MaterialButtonDensity.Default;
            this.btnGenerateKode.Depth = 0;
            this.btnGenerateKode.HighEmphasis = true;
            this.btnGenerateKode.Icon = null;
            this.btnGenerateKode.Location = new Point(15, 329);
            this.btnGenerateKode.Margin = new Padding(15, 4, 15, 4);
            this.btnGenerateKode.MouseState = MouseState.HOVER;
            this.btnGenerateKode.Name = "btnGenerateKode";
            this.btnGenerateKode.NoAccentTextColor = Color.Empty;
            this.btnGenerateKode.Size = new Size(444, 41);
            this.btnGenerateKode.TabIndex = 7;
            this.btnGenerateKode.Text = "⚙️ GENERATE KODE PERANGKAT SAYA";
            this.btnGenerateKode.Type = MaterialButton.MaterialButtonType.Outlined;
            this.btnGenerateKode.UseAccentColor = false;
            this.btnGenerateKode.UseVisualStyleBackColor = true;

            this.txtHardwareID.AnimateReadOnly = false;
            this.txtHardwareID.BackgroundImageLayout = ImageLayout.None;
            this.txtHardwareID.CharacterCasing = CharacterCasing.Normal;
            this.txtHardwareID.Cursor = Cursors.IBeam;
            this.txtHardwareID.Depth = 0;
            this.txtHardwareID.Dock = DockStyle.Fill;
            this.txtHardwareID.HideSelection = true;
            this.txtHardwareID.Hint = "Kode Perangkat Anda (Copy dan Kirim ke Vendor via WA)";
            this.txtHardwareID.Location = new Point(15, 378);
            this.txtHardwareID.Margin = new Padding(15, 4, 15, 4);
            this.txtHardwareID.MaxLength = 32767;
            this.txtHardwareID.MouseState = MouseState.OUT;
            this.txtHardwareID.Name = "txtHardwareID";
            this.txtHardwareID.PasswordChar = '\0';
            this.txtHardwareID.ReadOnly = true;
            this.txtHardwareID.ScrollBars = ScrollBars.None;
            this.txtHardwareID.SelectedText = "";
            this.txtHardwareID.SelectionLength = 0;
            this.txtHardwareID.SelectionStart = 0;
            this.txtHardwareID.ShortcutsEnabled = true;
            this.txtHardwareID.Size = new Size(445, 73);
            this.txtHardwareID.TabIndex = 8;
            this.txtHardwareID.TabStop = false;
            this.txtHardwareID.TextAlign = HorizontalAlignment.Left;
            this.txtHardwareID.UseSystemPasswordChar = false;

            this.lblInfoCopy.Dock = DockStyle.Fill;
            this.lblInfoCopy.ForeColor = Color.DarkRed;
            this.lblInfoCopy.Location = new Point(2, 455);
            this.lblInfoCopy.Margin = new Padding(2, 0, 2, 0);
            this.lblInfoCopy.Name = "lblInfoCopy";
            this.lblInfoCopy.Size = new Size(471, 28);
            this.lblInfoCopy.TabIndex = 9;
            this.lblInfoCopy.TextAlign = ContentAlignment.MiddleLeft;
            this.lblInfoCopy.Text = "💡 Double-click kolom di atas untuk menyalin kode perangkat";

            this.txtSerialKey.AnimateReadOnly = false;
            this.txtSerialKey.BackgroundImageLayout = ImageLayout.None;
            this.txtSerialKey.CharacterCasing = CharacterCasing.Normal;
            this.txtSerialKey.Cursor = Cursors.IBeam;
            this.txtSerialKey.Depth = 0;
            this.txtSerialKey.Dock = DockStyle.Fill;
            this.txtSerialKey.HideSelection = true;
            this.txtSerialKey.Hint = "Masukkan Kode Aktivasi (Serial Key) dari Vendor";
            this.txtSerialKey.Location = new Point(15, 487);
            this.txtSerialKey.Margin = new Padding(15, 4, 15, 4);
            this.txtSerialKey.MaxLength = 32767;
            this.txtSerialKey.MouseState = MouseState.OUT;
            this.txtSerialKey.Name = "txtSerialKey";
            this.txtSerialKey.PasswordChar = '\0';
            this.txtSerialKey.ReadOnly = false;
            this.txtSerialKey.ScrollBars = ScrollBars.None;
            this.txtSerialKey.SelectedText = "";
            this.txtSerialKey.SelectionLength = 0;
            this.txtSerialKey.SelectionStart = 0;
            this.txtSerialKey.ShortcutsEnabled = true;
            this.txtSerialKey.Size = new Size(445, 77);
            this.txtSerialKey.TabIndex = 10;
            this.txtSerialKey.TabStop = false;
            this.txtSerialKey.TextAlign = HorizontalAlignment.Left;
            this.txtSerialKey.UseSystemPasswordChar = false;

            this.btnAktivasi.Anchor = AnchorStyles.Bottom;
            this.btnAktivasi.AutoSize = false;
            this.btnAktivasi.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnAktivasi.Density = MaterialButton.MaterialButtonDensity.Default;
            this.btnAktivasi.Depth = 0;
            this.btnAktivasi.HighEmphasis = true;
            this.btnAktivasi.Icon = null;
            this.btnAktivasi.Location = new Point(15, 578);
            this.btnAktivasi.Margin = new Padding(15, 4, 15, 2);
            this.btnAktivasi.MouseState = MouseState.HOVER;
            this.btnAktivasi.Name = "btnAktivasi";
            this.btnAktivasi.NoAccentTextColor = Color.Empty;
            this.btnAktivasi.Size = new Size(444, 41);
            this.btnAktivasi.TabIndex = 11;
            this.btnAktivasi.Text = "🚀 PROSES AKTIVASI SEKARANG";
            this.btnAktivasi.Type = MaterialButton.MaterialButtonType.Contained;
            this.btnAktivasi.UseAccentColor = false;
            this.btnAktivasi.UseVisualStyleBackColor = true;

            this.btnKeluar.Anchor = AnchorStyles.Top;
            this.btnKeluar.AutoSize = false;
            this.btnKeluar.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.btnKeluar.Density = MaterialButton.MaterialButtonDensity.Default;
            this.btnKeluar.Depth = 0;
            this.btnKeluar.HighEmphasis = true;
            this.btnKeluar.Icon = null;
            this.btnKeluar.Location = new Point(15, 623);
            this.btnKeluar.Margin = new Padding(15, 2, 15, 4);
            this.btnKeluar.MouseState = MouseState.HOVER;
            this.btnKeluar.Name = "btnKeluar";
            this.btnKeluar.NoAccentTextColor = Color.Empty;
            this.btnKeluar.Size = new Size(444, 41);
            this.btnKeluar.TabIndex = 12;
            this.btnKeluar.Text = "KELUAR";
            this.btnKeluar.Type = MaterialButton.MaterialButtonType.Outlined;
            this.btnKeluar.UseAccentColor = true;
            this.btnKeluar.UseVisualStyleBackColor = true;

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(960, 640);
            this.Controls.Add(this.pnlMainBackground);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(2);
            this.Name = "Frm_Aktivasi";
            this.Padding = new Padding(2, 52, 2, 2);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Aktivasi Sistem GalsaNo";
            this.WindowState = FormWindowState.Maximized;

            this.pnlMainBackground.ResumeLayout(false);
            this.tlpMainCenter.ResumeLayout(false);
            this.mcMain.ResumeLayout(false);
            this.tlpContent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.tlpHpPass.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
