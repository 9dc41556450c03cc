/*
 * Checks a remote XML feed for a newer build, shows its version and release notes, and on request
 * downloads a ZIP beside the executable and hands off to a generated batch script that replaces
 * the running program. Clicking the check button fetches the XML asynchronously; its completion
 * handler fills onlineVersion and downloadUrl and enables the update button only when the server
 * version is greater. The update button relies on downloadUrl from that check, starts the file
 * download, and on success writes and launches the script before exiting. KunciWarnaHeader
 * reapplies colours, fonts and the title icon on load, on becoming visible and on activation.
 */
using System;
using System.IO;
using System.Net;
using System.Xml;
using System.Diagnostics;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using MaterialSkin;
using MaterialSkin.Controls;

namespace GalsaNo
{
    public partial class Frm_Update : MaterialForm
    {
        private Panel pnlMainBackground;
        private MaterialCard mcMain;
        private TableLayoutPanel tlpForm;
        private Label lblTitle;
        private Panel pnlStatus;
        private Label lblVersiOnline;
        private Label lblVersiSekarang;
        private MaterialMultiLineTextBox2 txtCatatan;
        private MaterialProgressBar progressBarDownload;
        private Label lblStatusProgress;
        private Panel pnlAction;
        private MaterialButton btnUpdate;
        private MaterialButton btnCek;

        /// <summary>
        /// The feed address comes from the UpdateXmlUrl app setting; when that key is absent the
        /// literal fallback is used.
        /// </summary>
        private string urlVersionCheck = System.Configuration.ConfigurationManager.AppSettings["UpdateXmlUrl"] ?? "https://update-server.example/file-update/update.xml";
        /// <summary>
        /// onlineVersion and downloadUrl stay empty until a check parses the feed; MulaiDownload
        /// builds its Uri from downloadUrl, so an empty value throws there and lands in its catch.
        /// </summary>
        private string onlineVersion = "";
        private string downloadUrl = "";
        /// <summary>
        /// Both names are resolved against Application.StartupPath when written, and the batch
        /// script finds the ZIP through its own folder (%~dp0), so the script and ZIP must sit in
        /// the same directory.
        /// </summary>
        private string updateFileName = "GalsaNo_Update.zip";
        private string batFileName = "updater.bat";

        public Frm_Update()
        {
            InitializeComponent();

            // Re-applying the header on every show and activation keeps the title icon and colours
            // from KunciWarnaHeader in place each time the form appears or regains focus.
            this.VisibleChanged += (s, e) => { if (this.Visible) KunciWarnaHeader(); };
            this.Activated += (s, e) => { KunciWarnaHeader(); };

            this.FormStyle = MaterialForm.FormStyles.StatusAndActionBar_None;
            this.Padding = new Padding(0);

            // Event Handlers
            this.Load += new EventHandler(Form_Load);
            btnCek.Click += new EventHandler(BtnCek_Click);
            btnUpdate.Click += new EventHandler(BtnUpdate_Click);
        }

        // METODE KHUSUS UNTUK MEMAKSA WARNA DAN ICON UPDATE
        public void KunciWarnaHeader()
        {
            this.BackColor = Color.FromArgb(243, 244, 246);
            pnlMainBackground.BackColor = Color.FromArgb(243, 244, 246);
            mcMain.BackColor = Color.White;
            pnlAction.BackColor = Color.White;

            // --- STYLING LABEL JUDUL ---
            lblTitle.BackColor = Color.White;
            lblTitle.ForeColor = Color.FromArgb(48, 63, 159); // Indigo
            lblTitle.Font = new Font("Roboto", 18, FontStyle.Bold);

            // Tombol
            btnCek.Type = MaterialButton.MaterialButtonType.Outlined;
            btnUpdate.Type = MaterialButton.MaterialButtonType.Contained;

            // --- LOGO ICON UPDATE ---
            try
            {
                // The icon is optional: if the file is missing the title image is left as it is,
                // and any read or decode error is swallowed by the empty catch so styling cannot
                // stop the form from opening.
                string iconPath = System.IO.Path.Combine(Application.StartupPath, "Icons", "icon_update.png");
                if (File.Exists(iconPath))
                {
                    // The FileStream is closed right after the copy, so the PNG is not left
                    // locked; the 48x48 Bitmap is a separate copy that outlives the stream.
                    using (var stream = new FileStream(iconPath, FileMode.Open, FileAccess.Read))
                    {
                        lblTitle.Image = new Bitmap(Image.FromStream(stream), new Size(48, 48));
                    }
                    lblTitle.TextAlign = ContentAlignment.MiddleLeft;
                    lblTitle.ImageAlign = ContentAlignment.MiddleLeft;
                }
            }
            catch { }
        }

        private void Form_Load(object sender, EventArgs e)
        {
            // ProductVersion is parsed again as a System.Version in the check handler, so it must
            // be dotted numeric, such as 1.2.0.0.
            lblVersiSekarang.Text = "Versi Saat Ini: v" + Application.ProductVersion;
            lblVersiOnline.Text = "Versi Terbaru: Belum di-Cek";
            txtCatatan.Text = "Silakan klik tombol 'Cek Update' untuk mencari pembaruan.";
            progressBarDownload.Value = 0;

            KunciWarnaHeader();
        }

        private void BtnCek_Click(object sender, EventArgs e)
        {
            // Both buttons are disabled during the request; the completion handler re-enables the
            // check button on every outcome and the update button only when a newer version is
            // found.
            lblStatusProgress.Text = "Menghubungi server GalsaNo...";
            btnCek.Enabled = false;
            btnUpdate.Enabled = false;

            try
            {
                using (WebClient client = new WebClient())
                {
                    // The no-cache header and the tick-count query string give each request a
                    // distinct URL so a cached copy of the feed is not reused.
                    client.Headers.Add("Cache-Control", "no-cache");
                    client.DownloadStringCompleted += new DownloadStringCompletedEventHandler(Client_DownloadStringCompleted);
                    client.DownloadStringAsync(new Uri(urlVersionCheck + "?t=" + DateTime.Now.Ticks.ToString()));
                }
            }
            catch (Exception ex)
            {
                lblStatusProgress.Text = "Gagal terhubung ke server.";
                MessageBox.Show("Error koneksi: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                btnCek.Enabled = true;
            }
        }

        private void Client_DownloadStringCompleted(object sender, DownloadStringCompletedEventArgs e)
        {
            btnCek.Enabled = true;
            if (e.Error != null)
            {
                lblStatusProgress.Text = "Gagal mendapatkan informasi update.";
                MessageBox.Show("Tidak dapat mengecek update. Pastikan koneksi internet stabil.", "Gagal", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                XmlDocument doc = new XmlDocument();
                // Clearing XmlResolver stops the parser from fetching external entities or DTDs
                // referenced by the feed.
                doc.XmlResolver = null;
                doc.LoadXml(e.Result.Trim());

                // The feed needs a root item with version, url and changelog children; a missing
                // node makes SelectSingleNode return null, and the InnerText access throws into
                // the catch below.
                onlineVersion = doc.SelectSingleNode("item/version").InnerText;
                downloadUrl = doc.SelectSingleNode("item/url").InnerText;
                string changelog = doc.SelectSingleNode("item/changelog").InnerText;

                lblVersiOnline.Text = "Versi Terbaru: v" + onlineVersion;
                // The changelog carries literal backslash-n pairs that become real line breaks,
                // e.g. Fix A\nFix B shows as two lines.
                txtCatatan.Text = changelog.Replace("\\n", Environment.NewLine);

                Version serverVersion = new Version(onlineVersion);
                Version currentVersion = new Version(Application.ProductVersion);

                if (serverVersion > currentVersion)
                {
                    lblVersiOnline.ForeColor = Color.FromArgb(46, 125, 50);
                    lblStatusProgress.Text = "Pembaruan tersedia! Silakan klik Download & Install.";
                    btnUpdate.Enabled = true;
                }
                else
                {
                    lblVersiOnline.ForeColor = Color.DimGray;
                    lblStatusProgress.Text = "Anda sudah menggunakan versi terbaru.";
                    btnUpdate.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                lblStatusProgress.Text = "Format data XML dari server salah.";
                MessageBox.Show("Error parsing data: " + ex.Message);
            }
        }

        private void BtnUpdate_Click(object sender, EventArgs e)
        {
            // Declining leaves both buttons as they were, so the user can still download later.
            if (MessageBox.Show("Aplikasi akan mengunduh pembaruan.\n\nAplikasi akan tertutup otomatis setelah proses download selesai untuk mengekstrak file. Lanjutkan?", "Konfirmasi Download", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
            {
                btnUpdate.Enabled = false;
                btnCek.Enabled = false;
                MulaiDownload();
            }
        }

        /// <summary>
        /// Downloads the package asynchronously into the program folder; progress and completion
        /// arrive through the two handlers on the UI thread.
        /// </summary>
        private void MulaiDownload()
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    client.DownloadProgressChanged += new DownloadProgressChangedEventHandler(Client_DownloadProgressChanged);
                    client.DownloadFileCompleted += new AsyncCompletedEventHandler(Client_DownloadFileCompleted);
                    string savePath = System.IO.Path.Combine(Application.StartupPath, updateFileName);
                    client.DownloadFileAsync(new Uri(downloadUrl), savePath);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Gagal memulai download: " + ex.Message);
            }
        }

        private void Client_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            progressBarDownload.Value = e.ProgressPercentage;
            lblStatusProgress.Text = string.Format("Mengunduh File ZIP: {0}%", e.ProgressPercentage);
        }

        private void Client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                lblStatusProgress.Text = "Download gagal.";
                MessageBox.Show("Gagal mendownload file: " + e.Error.Message, "Error Download", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Only a successful download reaches the script step, which ends this process.
            lblStatusProgress.Text = "Download selesai! Menyiapkan instalasi...";
            EksekusiBatonPass();
        }

        /// <summary>
        /// Writes a batch file next to the executable and starts it hidden; the script waits,
        /// force-kills processes with this executable's name, expands the ZIP over the program
        /// folder, deletes the ZIP, restarts the program and finally deletes itself.
        /// </summary>
        private void EksekusiBatonPass()
        {
            // The same name serves as the taskkill image name and as the file restarted from the
            // script's folder, so the executable must live in StartupPath.
            string exeName = AppDomain.CurrentDomain.FriendlyName;
            string batPath = System.IO.Path.Combine(Application.StartupPath, batFileName);

            // Doubled quotes inside the verbatim string emit one quote each; %~dp0 is the script's
            // folder with a trailing backslash and %~f0 its full path, so the script does not
            // depend on the current directory.
            string batContent = @"
@echo off
title Memperbarui GalsaNo...
echo Menginstal pembaruan GalsaNo, mohon tunggu...
timeout /t 2 /nobreak > NUL

echo Mematikan aplikasi...
taskkill /f /im """ + exeName + @""" > NUL 2>&1
timeout /t 1 /nobreak > NUL

echo Mengekstrak dan menimpa file pembaruan...
powershell -command ""Expand-Archive -Path '%~dp0" + updateFileName + @"' -DestinationPath '%~dp0' -Force""

echo Membersihkan file sampah...
del ""%~dp0" + updateFileName + @"""

echo Menjalankan ulang aplikasi...
start """" ""%~dp0" + exeName + @"""
del ""%~f0""
";
            try
            {
                // The script must be on disk before Process.Start; UseShellExecute false with
                // CreateNoWindow runs it without a console window.
                File.WriteAllText(batPath, batContent);

                var psi = new ProcessStartInfo
                {
                    FileName = batPath,
                    CreateNoWindow = true,
                    UseShellExecute = false
                };
                Process.Start(psi);

                // Exiting right after starting the script frees the executable for overwriting;
                // the script's timeout and taskkill cover a slow shutdown.
                Application.Exit();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Gagal mengeksekusi script pembaruan: " + ex.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
