/*
 * Starts the Windows Forms app and decides which first form to open. It sets per-monitor DPI
 * awareness on Windows 10 and later, prepares the database (exiting if that fails), and registers
 * the bundled TrueType fonts. It then reads the license row and runs three checks in order: device
 * match, clock rollback, expiry. Only a start that passes all three refreshes Last_Opened and
 * opens the login form. A rollback exits the app, and every other outcome opens the activation
 * form.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Security.Cryptography; // Tambahkan ini untuk MD5
using GalsaNo.Helpers;
using System.Data;
using Microsoft.Win32;
using System.Runtime.InteropServices;

namespace GalsaNo
{
    static class Program
    {
        /// <summary>
        /// Its return value is ignored. The call is guarded by the OS major-version check and an
        /// empty catch, so a failure leaves the process in its default DPI mode.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool SetProcessDpiAwarenessContext(int dpiFlag);

        private const int DPI_AWARENESS_CONTEXT_PER_MONITOR_AWARE_V2 = -4;

        /// <summary>
        /// Makes the copied font file usable in the current session without a reboot; the returned
        /// font count is ignored.
        /// </summary>
        [DllImport("gdi32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        public static extern int AddFontResource([In] [MarshalAs(UnmanagedType.LPWStr)] string lpFileName);

        [DllImport("user32.dll")]
        public static extern int SendMessage(int hWnd, uint Msg, int wParam, int lParam);

        /// <summary>
        /// Used with SendMessage so all top-level windows receive the font-change notice.
        /// </summary>
        private const int HWND_BROADCAST = 0xffff;
        private const uint WM_FONTCHANGE = 0x001D;

        [STAThread]
        static void Main()
        {
            // Deklarasi dipindah ke atas untuk mematuhi aturan scoping C#
            bool isLicenseValid = false;
            bool isTimeManipulated = false;
            bool isExpired = false;
            // Starts true so that a missing license row or a thrown exception does not show the
            // device-mismatch message. Those cases fall through to the activation form with no
            // message.
            bool isHardwareMatch = true;

            try
            {
                if (Environment.OSVersion.Version.Major >= 10)
                {
                    SetProcessDpiAwarenessContext(DPI_AWARENESS_CONTEXT_PER_MONITOR_AWARE_V2);
                }
            }
            catch { }

            // Both calls must come before any form is created; SetCompatibleTextRenderingDefault
            // throws once a window exists.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // ==========================================
            // FORCE INITIALIZE DATABASE
            // Memastikan database siap sebelum logic cek lisensi dieksekusi.
            // ==========================================
            if (!DatabaseHelper.InitializeDatabase())
            {
                // No message loop is running yet, so the return is what ends the process.
                Application.Exit();
                return;
            }

            // ====================================================================
            // AUTO INSTALLER FONT ROBOTO (.TTF)
            // Mendeteksi file .ttf di folder aplikasi, lalu didaftarkan 
            // otomatis ke sistem operasi agar bisa terbaca normal
            // ====================================================================
            AutoInstallRobotoFont();

            // ====================================================================
            // LOGIKA PENGECEKAN LISENSI & KEAMANAN PINTU MASUK
            // ====================================================================
            
            try
            {
                // Only the first row is used. If the table is empty, every flag keeps its initial
                // value and the activation form opens silently.
                DataTable dtLicense = DatabaseHelper.ExecuteQuery("SELECT App_Expired, Last_Opened, Jenis_Lisensi FROM App_License LIMIT 1", null);

                if (dtLicense.Rows.Count > 0)
                {
                    DataRow rowLic = dtLicense.Rows[0];
                    // Convert.ToDateTime throws on a NULL column, and the catch below turns that
                    // into the activation form.
                    DateTime expDate = Convert.ToDateTime(rowLic["App_Expired"]);
                    DateTime lastOpened = Convert.ToDateTime(rowLic["Last_Opened"]);
                    
                    // --- HWID CHECK (VERSI HYBRID) ---
                    // Kita hitung keduanya sekaligus supaya pelanggan lama tetap bisa login!
                    string hardwareOld = GetPureHardwareID_VersiLama();
                        // Both IDs are computed so that a device registered under either
                        // derivation still matches.
                        string hardwareNew = GetPureHardwareID_VersiBaru();
                    
                    // The IN list matches a row registered under either ID; one row is enough.
                    string queryDevice = "SELECT Hardware_ID FROM App_Devices WHERE Hardware_ID IN ('" + hardwareOld + "', '" + hardwareNew + "') LIMIT 1";
                    DataTable dtDevice = DatabaseHelper.ExecuteQuery(queryDevice, null);

                    // An unknown device skips the time and expiry checks entirely.
                    if (dtDevice.Rows.Count == 0)
                    {
                        isHardwareMatch = false;
                    }
                    else
                    {
                        // 1. CEK ANTI-MANIPULASI WAKTU (ROLLBACK TIME CHECK)
                        if (DateTime.Now < lastOpened)
                        {
                            // Last_Opened only moves forward on a valid start, so a clock set
                            // earlier than the last good launch is flagged. For example, a stored
                            // noon against a current 11:00 on the same day trips this check.
                            isTimeManipulated = true;
                        }
                        else
                        {
                            // 2. CEK MASA BERLAKU LISENSI (EXPIRED)
                            if (DateTime.Now > expDate)
                            {
                                // The comparison is strict, so a start at exactly App_Expired
                                // still counts as valid.
                                isExpired = true;
                            }
                            else
                            {
                                // 3. AUTO-UPDATE TANGGAL LAST OPENED
                                DatabaseHelper.ExecuteNonQuery("UPDATE App_License SET Last_Opened = CURRENT_TIMESTAMP", null);
                                // This is the only place Last_Opened is advanced, which keeps it
                                // the baseline for the rollback check.
                                isLicenseValid = true;
                            }
                        }
                    }
                }
            }
            catch (Exception) 
            { 
                // Any failure in the query, conversion or update path routes to the activation
                // form below.
                isLicenseValid = false; 
            }

            // Cegat Tampilan berdasarkan status lisensi
            if (isTimeManipulated)
            {
                // Checked first, and unlike the other failures it exits without offering
                // activation.
                MessageBox.Show("TERDETEKSI MANIPULASI WAKTU SYSTEM!\n\nAplikasi mendeteksi bahwa tanggal/jam komputer Anda telah dimundurkan secara ilegal.\n\nHarap kembalikan tanggal komputer Anda ke waktu asli yang benar untuk dapat membuka aplikasi kembali.", "Security Tamper Warning", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
                return;
            }

            if (isExpired)
            {
                MessageBox.Show("MASA BERLAKU LISENSI TELAH HABIS!\n\nMasa uji coba (Trial) aplikasi GalsaNo Anda telah berakhir.\n\nSilakan hubungi Vendor untuk melakukan pembelian unit lisensi resmi.", "License Expired", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Application.Run blocks until the activation form closes; the return then ends
                // Main without reaching the login branch.
                Application.Run(new Frm_Aktivasi());
                return;
            }

            if (!isHardwareMatch)
            {
                MessageBox.Show("DATABASE TIDAK COCOK DENGAN PERANGKAT!\n\nSistem mendeteksi bahwa Anda menggunakan Database dari komputer lain.\nPerangkat ini belum terdaftar di dalam lisensi sistem.\n\nSilakan lakukan Aktivasi Ulang khusus untuk komputer ini.", "Security Check", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Run(new Frm_Aktivasi());
                return;
            }

            // Eksekusi form berdasarkan status
            if (isLicenseValid)
            {
                Application.Run(new Frm_New_Login());
            }
            else
            {
                // Reached when there is no license row or the license block threw.
                Application.Run(new Frm_Aktivasi());
            }
        }

        // ==========================================================
        // FUNGSI AUTO-INSTALL FONT ROBOTO (.TTF) DARI FOLDER APLIKASI
        // BISA INSTALL DI HKLM (ADMIN) & HKCU (USER)
        // ==========================================================
        private static void AutoInstallRobotoFont()
        {
            // Every error is swallowed so that font problems never block startup.
            try
            {
                // Deklarasi struktur file font biar bisa installer Regular & Bold barengan
                var fontInfos = new[] {
                    new { FileName = "roboto.ttf", RegName = "Roboto (TrueType)" },
                    new { FileName = "roboto-bold.ttf", RegName = "Roboto Bold (TrueType)" }
                };

                // Set only by the per-user path. A machine-wide install or an already registered
                // font does not trigger the broadcast.
                bool anyFontInstalled = false;

                foreach (var info in fontInfos)
                {
                    // Fonts are looked up beside the executable, and a missing file is skipped.
                    string sourceFontPath = Path.Combine(Application.StartupPath, info.FileName);
                    
                    if (File.Exists(sourceFontPath))
                    {
                        bool installedGlobal = false;

                        // 1. Coba Install Sistem Global (HKLM & C:\Windows\Fonts)
                        try
                        {
                            string globalFontDest = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Fonts), info.FileName);
                            // Opening the machine key for writing throws without administrator
                            // rights. The catch then leaves installedGlobal false, which selects
                            // the per-user path.
                            using (RegistryKey regSysFonts = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\Fonts", true))
                            {
                                if (regSysFonts != null)
                                {
                                    // Cek apakah font ini belum ada di registry global
                                    if (regSysFonts.GetValue(info.RegName) == null)
                                    {
                                        // Overwrites any file of the same name; the machine-wide
                                        // registry value stores only the file name.
                                        File.Copy(sourceFontPath, globalFontDest, true);
                                        regSysFonts.SetValue(info.RegName, info.FileName);
                                        AddFontResource(globalFontDest);
                                        installedGlobal = true;
                                    }
                                    else
                                    {
                                        // An existing registration counts as installed even if the
                                        // file itself is absent, so nothing is copied.
                                        installedGlobal = true; // Sudah ada sebelumnya
                                    }
                                }
                            }
                        }
                        catch { }

                        // 2. FALLBACK: Instal di HKCU (Jika tidak ada izin Admin / exe saat ini bukan admin)
                        if (!installedGlobal)
                        {
                            try
                            {
                                // The per-user font folder may not exist on a fresh profile, so it
                                // is created first.
                                string localFontFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Microsoft\\Windows\\Fonts");
                                if (!Directory.Exists(localFontFolder))
                                {
                                    Directory.CreateDirectory(localFontFolder);
                                }

                                string localFontDest = Path.Combine(localFontFolder, info.FileName);

                                using (RegistryKey regUserFonts = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion\\Fonts", true))
                                {
                                    // If the font is already registered for this user, nothing is
                                    // copied or registered.
                                    if (regUserFonts != null && regUserFonts.GetValue(info.RegName) == null)
                                    {
                                        File.Copy(sourceFontPath, localFontDest, true);
                                        // Unlike the machine-wide entry, the per-user value holds
                                        // the full path to the copied file.
                                        regUserFonts.SetValue(info.RegName, localFontDest);
                                        AddFontResource(localFontDest);
                                        anyFontInstalled = true;
                                    }
                                }
                            }
                            catch { }
                        }
                    }
                }

                // Jika ada font baru yang berhasil diinstal, paksa Windows memuat ulang cache font
                if (anyFontInstalled)
                {
                    // Tells running applications to refresh their font lists.
                    SendMessage(HWND_BROADCAST, WM_FONTCHANGE, 0, 0);
                }
            }
            catch { }
        }

        // ==========================================================
        // FUNGSI KOMBINASI VERSI LAMA & BARU SUPAYA PELANGGAN BISA LOGIN LAGI
        // ==========================================================
        
        // 1. Logika lama buat ngejamin HWID lama tetep jalan sukses!
        private static string GetPureHardwareID_VersiLama()
        {
            try
            {
                // Registry.GetValue returns the default only when the value is missing. A missing
                // key yields null, so ToString throws and the catch returns the fixed error ID.
                string guid = Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Cryptography", "MachineGuid", "GALSANO-SECRET-ID").ToString();
                using (var md5 = MD5.Create())
                {
                    byte[] hashBytes = md5.ComputeHash(Encoding.UTF8.GetBytes(guid + "GalsaNo_Salt"));
                    StringBuilder sb = new StringBuilder();
                    // Uses the first 8 of MD5's 16 bytes as uppercase hex, giving "DGF-" plus 16
                    // characters, 20 in total.
                    for (int i = 0; i < 8; i++) sb.Append(hashBytes[i].ToString("X2"));
                    return "DGF-" + sb.ToString();
                }
            }
            catch { return "DGF-SYSTEM-ERROR-99"; }
        }

        // 2. Pake logika Fallback baru buat cadangan seandainya registry kosong/berubah
        private static string GetPureHardwareID_VersiBaru()
        {
            // Used in place of the machine GUID when the value cannot be read.
            string uniqueIdentity = "GALSANO";
            try
            {
                object guidObj = Registry.GetValue("HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Cryptography", "MachineGuid", null);
                if (guidObj != null) uniqueIdentity = guidObj.ToString();
            }
            catch { }
            // The machine name and processor count are folded in, so renaming the machine or
            // changing the core count changes this ID. For example, GUID "g", name "PC01" and 8
            // cores give "g-PC01-8".
            uniqueIdentity = uniqueIdentity + "-" + Environment.MachineName + "-" + Environment.ProcessorCount.ToString();
            using (MD5 md5 = MD5.Create())
            {
                // The salt differs from the other method's, so the two IDs differ even for the
                // same GUID.
                byte[] hashBytes = md5.ComputeHash(Encoding.UTF8.GetBytes(uniqueIdentity + "GalsaNo_Salt_V2"));
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < 8; i++) sb.Append(hashBytes[i].ToString("X2"));
                return "DGF-" + sb.ToString();
            }
        }
    }
}
