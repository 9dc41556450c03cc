/*
 * Backs up and restores the application's PostgreSQL database by running pg_dump or pg_restore
 * through a temporary batch file. Each button handler finds the tool with
 * CariPathKomponenPostgres, reads host, port, user, password and database from the app's
 * connection string via GetPgCredentials, writes a .bat into the temp folder and runs it hidden
 * with the password in PGPASSWORD. It then blocks until the tool exits and deletes the batch file
 * in finally. Restore also clears the Npgsql pools and ends other sessions on the target database
 * before running pg_restore, then restarts the application on success. KunciWarnaHeader reapplies
 * colours, title font and icon whenever the form is shown or activated.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using MaterialSkin;
using MaterialSkin.Controls;
using System.IO;
using System.Drawing;

using System.Diagnostics;
using Npgsql;
using GalsaNo.Helpers;

namespace GalsaNo
{
    /// <summary>
    /// Form with a single-column table: title, description, backup button and note, restore button
    /// and warning, then a bottom action panel.
    /// </summary>
    public class Frm_Backup_Restore : MaterialForm
    {
        // --- DESIGNER CONTROLS ---
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlMainBackground;
        private MaterialSkin.Controls.MaterialCard mcMain;
        private System.Windows.Forms.TableLayoutPanel tlpForm;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblDeskripsi;
        private MaterialSkin.Controls.MaterialButton btnBackup;
        private System.Windows.Forms.Label lblInfoBackup;
        private MaterialSkin.Controls.MaterialButton btnRestore;
        private System.Windows.Forms.Label lblInfoRestore;
        private System.Windows.Forms.Panel pnlAction;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelActions;

        public Frm_Backup_Restore()
        {
            InitializeComponent();

            // VisibleChanged also fires when the form is hidden, so styling is applied only when
            // it becomes visible; Activated reapplies it every time the form regains focus.
            this.VisibleChanged += (s, e) => { if (this.Visible) KunciWarnaHeader(); };
            this.Activated += (s, e) => { KunciWarnaHeader(); };

            // Runs after InitializeComponent, so these values replace whatever the designer code
            // left on the form.
            this.FormStyle = MaterialForm.FormStyles.StatusAndActionBar_None;
            this.Padding = new Padding(0);

            btnBackup.Click += BtnBackup_Click;
            btnRestore.Click += BtnRestore_Click;
        }

        /// <summary>
        /// Public and repeatable: it runs on every show and activation, and its values override the
        /// designer's, for example the title becomes 18-point Roboto Condensed instead of 20-point
        /// Roboto.
        /// </summary>
        public void KunciWarnaHeader()
        {
            this.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            pnlMainBackground.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);

            mcMain.BackColor = System.Drawing.Color.White;
            pnlAction.BackColor = System.Drawing.Color.White;
            lblTitle.BackColor = System.Drawing.Color.White;

            lblTitle.ForeColor = System.Drawing.Color.FromArgb(48, 63, 159);
            lblTitle.Font = new System.Drawing.Font("Roboto Condensed", 18, System.Drawing.FontStyle.Bold);

            btnBackup.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            btnRestore.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;

            // Any failure while loading the icon is swallowed, so a missing or unreadable file
            // leaves the title as text only.
            try
            {
                string iconPath = Path.Combine(Application.StartupPath, "Icons", "icon_backup.png");
                if (File.Exists(iconPath))
                {
                    // The file image is disposed as soon as a resized 48x48 Bitmap copy exists, so
                    // the label holds only the copy and the file is not kept open.
                    using (Image sumberIcon = Image.FromFile(iconPath))
                    {
                        // The previous icon is disposed only after the new one is assigned, so the
                        // label never shows a disposed image and repeated activations do not pile
                        // up bitmaps.
                        Image iconLama = lblTitle.Image;
                        lblTitle.Image = new Bitmap(sumberIcon, new Size(48, 48));
                        if (iconLama != null) iconLama.Dispose();
                    }
                    // With both aligned left, the leading spaces in the designer's title text keep
                    // the text clear of the icon.
                    lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                    lblTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
                }
            }
            catch { }
        }

        /// <summary>
        /// Keys missing from the connection string come back as the builder's defaults; Password
        /// and Database may be null, and callers substitute empty strings where they need text.
        /// </summary>
        private (string Host, int Port, string Username, string Password, string Database) GetPgCredentials()
        {
            var csb = new NpgsqlConnectionStringBuilder(DatabaseHelper.GetConnectionString());
            return (csb.Host, csb.Port, csb.Username, csb.Password, csb.Database);
        }

        // 🔥 MESIN PENCARI & DETEKTOR ULTIMATE UNTUK SEMUA SKENARIO INSTALASI PC KLIEN
        private string CariPathKomponenPostgres(string namaExe)
        {
            // 1. Cek di Environment Path Sistem Terlebih Dahulu
            string pathSistem = System.Environment.GetEnvironmentVariable("PATH");
            // PATH entries are searched first, in their listed order; an entry that makes
            // Path.Combine throw is skipped by the empty catch.
            if (pathSistem != null)
            {
                string[] folders = pathSistem.Split(System.IO.Path.PathSeparator);
                foreach (var folder in folders)
                {
                    try
                    {
                        string testPath = System.IO.Path.Combine(folder.Trim(), namaExe);
                        if (System.IO.File.Exists(testPath)) return testPath;
                    }
                    catch { }
                }
            }

            // 2. Cek di Folder Standar Bawaan PostgreSQL di Semua Drive & Arsitektur
            string[] basePaths = new string[]
            {
                System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFiles),
                System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFilesX86),
                @"C:\Program Files",
                @"C:\Program Files (x86)"
            }.Distinct().ToArray();

            // Distinct drops duplicates when the special folders resolve to the same literal
            // paths, so no directory is scanned twice.
            foreach (var baseDir in basePaths)
            {
                // Cek Folder Instalasi PostgreSQL Server
                string pgServerDir = System.IO.Path.Combine(baseDir, "PostgreSQL");
                if (System.IO.Directory.Exists(pgServerDir))
                {
                    // Folder names are sorted and then reversed, so the descending order checks a
                    // folder named 16 before one named 15 and returns the first bin folder holding
                    // the tool.
                    var versiDirs = System.IO.Directory.GetDirectories(pgServerDir);
                    Array.Sort(versiDirs); Array.Reverse(versiDirs);
                    foreach (var versi in versiDirs)
                    {
                        string testPath = System.IO.Path.Combine(versi, "bin", namaExe);
                        if (System.IO.File.Exists(testPath)) return testPath;
                    }
                }

                // Cek Folder pgAdmin 4
                string pgAdminDir = System.IO.Path.Combine(baseDir, "pgAdmin 4");
                if (System.IO.Directory.Exists(pgAdminDir))
                {
                    // pgAdmin keeps its tools in a runtime folder inside each subfolder, scanned
                    // in the same descending name order.
                    var subDirs = System.IO.Directory.GetDirectories(pgAdminDir);
                    Array.Sort(subDirs); Array.Reverse(subDirs);
                    foreach (var sub in subDirs)
                    {
                        string testPath = System.IO.Path.Combine(sub, "runtime", namaExe);
                        if (System.IO.File.Exists(testPath)) return testPath;
                    }
                }
            }

            // 3. Folder Internal GalsaNo (Fallback Terakhir)
            return System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "PSQL", namaExe);
        }

        /// <summary>
        /// Dumps the whole database to a user-chosen file in pg_dump custom format.
        /// </summary>
        private void BtnBackup_Click(object sender, EventArgs e)
        {
            string pgDumpPath = CariPathKomponenPostgres("pg_dump.exe");

            // The last fallback path is returned without an existence check, so this test is what
            // stops the handler when no tool is found anywhere.
            if (!File.Exists(pgDumpPath))
            {
                MessageBox.Show("Sistem gagal mendeteksi instalasi PostgreSQL di komputer ini!\nHarap pastikan Database Server PostgreSQL sudah terinstall dengan benar.",
                    "Komponen Tidak Ditemukan", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Title = "Simpan File Backup Database PostgreSQL";
            sfd.Filter = "PostgreSQL Backup (*.backup)|*.backup|All Files (*.*)|*.*";
            // The default name carries a timestamp, for example
            // GalsaNo_Backup_20240131_154502.backup, so repeated backups do not overwrite each
            // other.
            sfd.FileName = "GalsaNo_Backup_" + DateTime.Now.ToString("yyyyMMdd_HHmmss") + ".backup";

            // Cancelling the dialog ends the handler with nothing written.
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // Fixed name in the temp folder: each run overwrites it, and finally removes it.
                string tempBatPath = Path.Combine(Path.GetTempPath(), "galsano_backup.bat");

                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    var creds = GetPgCredentials();

                    // -F c writes the custom archive that pg_restore reads, -b includes large
                    // objects, -v is verbose, -f names the output; exit /b hands pg_dump's exit
                    // code back to the Process. The password never appears in the file.
                    string batContent = $@"@echo off
cd /d ""{Path.GetDirectoryName(pgDumpPath)}""
""{pgDumpPath}"" -h ""{creds.Host}"" -p {creds.Port} -U ""{creds.Username}"" -F c -b -v -f ""{sfd.FileName}"" ""{creds.Database}""
exit /b %ERRORLEVEL%";

                    File.WriteAllText(tempBatPath, batContent);

                    ProcessStartInfo psi = new ProcessStartInfo();
                    psi.FileName = tempBatPath;
                    // UseShellExecute must be false for EnvironmentVariables to take effect;
                    // CreateNoWindow keeps the console hidden.
                    psi.UseShellExecute = false;
                    psi.CreateNoWindow = true;
                    // pg_dump reads the password from PGPASSWORD, set only for this child process;
                    // a null password becomes an empty string.
                    psi.EnvironmentVariables["PGPASSWORD"] = creds.Password ?? string.Empty;

                    using (Process proc = Process.Start(psi))
                    {
                        // Waits without a timeout on the UI thread, so the form stays unresponsive
                        // until pg_dump finishes.
                        proc.WaitForExit();
                        // Only exit code 0 counts as success; the log entry is written only after
                        // a successful dump.
                        if (proc.ExitCode == 0)
                        {
                            // --- CATAT LOG SUKSES ---
                            DatabaseHelper.CatatLog("BACKUP", "DATABASE", "Melakukan backup ke file: " + Path.GetFileName(sfd.FileName));

                            MessageBox.Show("Proses Backup Berhasil!\nSeluruh data Anda telah diamankan.", "Sukses", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show($"Proses backup gagal (Exit Code: {proc.ExitCode}).", "Error Backup", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Catches failures in parsing the connection string, writing the batch file or
                    // starting the process.
                    MessageBox.Show("Gagal mengeksekusi data backup:\n" + ex.Message, "Error Exec", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                    // Runs on every path, so the cursor is restored and the batch file removed
                    // even after an exception.
                    if (File.Exists(tempBatPath)) File.Delete(tempBatPath);
                }
            }
        }

        /// <summary>
        /// Replaces the current database contents with a chosen custom-format backup, then restarts
        /// the app.
        /// </summary>
        private void BtnRestore_Click(object sender, EventArgs e)
        {
            string pgRestorePath = CariPathKomponenPostgres("pg_restore.exe");

            // Same existence check as backup, since the finder may return its unchecked fallback
            // path.
            if (!File.Exists(pgRestorePath))
            {
                MessageBox.Show("Sistem gagal mendeteksi instalasi PostgreSQL di komputer ini!\nHarap pastikan Database Server PostgreSQL sudah terinstall dengan benar.",
                    "Komponen Tidak Ditemukan", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = "Pilih File Backup Database Untuk Dipulihkan";
            ofd.Filter = "PostgreSQL Backup (*.backup)|*.backup|All Files (*.*)|*.*";

            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // Button2 makes No the default, so pressing Enter cancels the restore.
                DialogResult dr = MessageBox.Show(
                    "PERINGATAN KRITIS!\n\nProses ini akan MENGHAPUS seluruh tabel saat ini dan menimpanya dengan data dari file backup.\n\nAplikasi akan otomatis DITUTUP (Restart) setelah proses selesai.\n\nApakah Anda yakin ingin melanjutkan Restore?",
                    "Konfirmasi Restore", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);

                if (dr == DialogResult.Yes)
                {
                    string tempBatPath = Path.Combine(Path.GetTempPath(), "galsano_restore.bat");

                    try
                    {
                        this.Cursor = Cursors.WaitCursor;
                        var creds = GetPgCredentials();

                        // 🔥 ISOLASI KONEKSI (KUNCI UTAMA RESTORE):
                        NpgsqlConnection.ClearAllPools();
                        // Runs after the pool clear above, which closes idle pooled connections
                        // this process holds on the database.
                        System.GC.Collect();
                        System.GC.WaitForPendingFinalizers();

                        // Same server and credentials but connected to the postgres database, so
                        // the termination runs from a session outside the target database.
                        var pgBuilder = new NpgsqlConnectionStringBuilder();
                        pgBuilder.Host = creds.Host;
                        pgBuilder.Port = creds.Port;
                        pgBuilder.Username = creds.Username;
                        pgBuilder.Password = creds.Password;
                        pgBuilder.Database = "postgres";

                        using (var postgresConn = new NpgsqlConnection(pgBuilder.ConnectionString))
                        {
                            postgresConn.Open();
                            // Ends every other backend attached to the target database while
                            // excluding its own pid; the name is bound as a parameter, and when no
                            // sessions exist the query returns no rows.
                            using (var killCmd = new NpgsqlCommand("SELECT pg_terminate_backend(pid) FROM pg_stat_activity WHERE datname = @namaDb AND pid <> pg_backend_pid();", postgresConn))
                            {
                                killCmd.Parameters.AddWithValue("namaDb", creds.Database ?? string.Empty);
                                killCmd.ExecuteNonQuery();
                            }
                        }

                        // -c --if-exists drops each object before recreating it without failing on
                        // ones that are absent; -1 runs the whole restore in one transaction, so
                        // an error rolls everything back.
                        string batContent = $@"@echo off
cd /d ""{Path.GetDirectoryName(pgRestorePath)}""
""{pgRestorePath}"" -h ""{creds.Host}"" -p {creds.Port} -U ""{creds.Username}"" -d ""{creds.Database}"" -c --if-exists -F c -1 ""{ofd.FileName}""
exit /b %ERRORLEVEL%";

                        File.WriteAllText(tempBatPath, batContent);

                        ProcessStartInfo psi = new ProcessStartInfo();
                        psi.FileName = tempBatPath;
                        psi.UseShellExecute = false;
                        psi.CreateNoWindow = true;
                        // As with backup, the password reaches pg_restore only through PGPASSWORD.
                        psi.EnvironmentVariables["PGPASSWORD"] = creds.Password ?? string.Empty;

                        using (Process proc = Process.Start(psi))
                        {
                            proc.WaitForExit();

                            // Only exit code 0 counts as success, so the log entry, the message
                            // and the restart run only for it; any other code only shows the
                            // error and leaves the app running.
                            if (proc.ExitCode == 0)
                            {
                                // --- CATAT LOG SUKSES DULU (Sebelum Restart) ---
                                DatabaseHelper.CatatLog("RESTORE", "DATABASE", "Memulihkan data dari file backup: " + Path.GetFileName(ofd.FileName));

                                // Shown before the restart so the user confirms before the process
                                // ends.
                                MessageBox.Show("Restore Data Berhasil!\n\nAplikasi akan direstart.", "Sukses", MessageBoxButtons.OK, MessageBoxIcon.Information);

                                // Restart launches a new instance; Environment.Exit then ends this
                                // process at once instead of returning to the handler.
                                Application.Restart();
                                Environment.Exit(0);
                            }
                            else
                            {
                                // On failure the app keeps running, but the sessions ended above
                                // stay closed and other parts of the app must reconnect.
                                MessageBox.Show($"Proses pg_restore gagal. Kode Error: {proc.ExitCode}", "Error Restore", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Gagal melakukan restorasi data:\n" + ex.Message, "Error Restore Exec", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                        if (File.Exists(tempBatPath)) File.Delete(tempBatPath);
                    }
                }
            }
        }

        /// <summary>
        /// Disposes designer components only when called from Dispose, not from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing) { if (disposing && (components != null)) components.Dispose(); base.Dispose(disposing); }

        /// <summary>
        /// Seven table rows: five fixed heights of 50, 50, 55, 60 and 55, a percent row holding the
        /// restore warning that takes all remaining height, and a fixed 60 row for the action
        /// panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMainBackground = new System.Windows.Forms.Panel();
            this.mcMain = new MaterialSkin.Controls.MaterialCard();
            this.tlpForm = new System.Windows.Forms.TableLayoutPanel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblDeskripsi = new System.Windows.Forms.Label();
            this.btnBackup = new MaterialSkin.Controls.MaterialButton();
            this.lblInfoBackup = new System.Windows.Forms.Label();
            this.btnRestore = new MaterialSkin.Controls.MaterialButton();
            this.lblInfoRestore = new System.Windows.Forms.Label();
            this.pnlAction = new System.Windows.Forms.Panel();
            this.flowLayoutPanelActions = new System.Windows.Forms.FlowLayoutPanel();

            this.pnlMainBackground.SuspendLayout();
            this.mcMain.SuspendLayout();
            this.tlpForm.SuspendLayout();
            this.pnlAction.SuspendLayout();
            this.SuspendLayout();

            this.pnlMainBackground.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            this.pnlMainBackground.Controls.Add(this.mcMain);
            this.pnlMainBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainBackground.Location = new System.Drawing.Point(3, 64);
            this.pnlMainBackground.Name = "pnlMainBackground";
            this.pnlMainBackground.Padding = new System.Windows.Forms.Padding(20);
            this.pnlMainBackground.Size = new System.Drawing.Size(644, 453);
            this.pnlMainBackground.TabIndex = 0;

            this.mcMain.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.mcMain.Controls.Add(this.tlpForm);
            this.mcMain.Depth = 0;
            this.mcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcMain.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.mcMain.Location = new System.Drawing.Point(20, 20);
            this.mcMain.Margin = new System.Windows.Forms.Padding(14);
            this.mcMain.MouseState = MaterialSkin.MouseState.HOVER;
            this.mcMain.Name = "mcMain";
            this.mcMain.Padding = new System.Windows.Forms.Padding(20);
            this.mcMain.Size = new System.Drawing.Size(604, 413);
            this.mcMain.TabIndex = 0;

            // TABLE LAYOUT
            this.tlpForm.ColumnCount = 1;
            this.tlpForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForm.Controls.Add(this.lblTitle, 0, 0);
            this.tlpForm.Controls.Add(this.lblDeskripsi, 0, 1);
            this.tlpForm.Controls.Add(this.btnBackup, 0, 2);
            this.tlpForm.Controls.Add(this.lblInfoBackup, 0, 3);
            this.tlpForm.Controls.Add(this.btnRestore, 0, 4);
            this.tlpForm.Controls.Add(this.lblInfoRestore, 0, 5);
            this.tlpForm.Controls.Add(this.pnlAction, 0, 6);
            this.tlpForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpForm.Location = new System.Drawing.Point(20, 20);
            this.tlpForm.Name = "tlpForm";
            this.tlpForm.RowCount = 7;
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F)); // Filler
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tlpForm.Size = new System.Drawing.Size(564, 373);
            this.tlpForm.TabIndex = 0;

            // LABEL TITLE
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("Roboto", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(48, 63, 159);
            this.lblTitle.Location = new System.Drawing.Point(3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(558, 50);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "       Backup & Restore Database";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // LABEL DESKRIPSI
            this.lblDeskripsi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDeskripsi.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            this.lblDeskripsi.ForeColor = System.Drawing.Color.DimGray;
            this.lblDeskripsi.Location = new System.Drawing.Point(3, 50);
            this.lblDeskripsi.Name = "lblDeskripsi";
            this.lblDeskripsi.Size = new System.Drawing.Size(558, 50);
            this.lblDeskripsi.TabIndex = 1;
            this.lblDeskripsi.Text = "Amankan data transaksi dan master barang Anda secara berkala. Simpan file backup di Flashdisk atau Google Drive untuk keamanan maksimal.";

            // BUTTON BACKUP
            this.btnBackup.AutoSize = false;
            this.btnBackup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnBackup.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnBackup.Depth = 0;
            this.btnBackup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBackup.HighEmphasis = true;
            this.btnBackup.Icon = null;
            this.btnBackup.Location = new System.Drawing.Point(4, 106);
            this.btnBackup.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnBackup.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnBackup.Size = new System.Drawing.Size(556, 43);
            this.btnBackup.TabIndex = 2;
            this.btnBackup.Text = "💾 BACKUP DATA SEKARANG";
            this.btnBackup.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnBackup.UseAccentColor = false;
            this.btnBackup.UseVisualStyleBackColor = true;

            // LABEL INFO BACKUP
            this.lblInfoBackup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInfoBackup.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point);
            this.lblInfoBackup.ForeColor = System.Drawing.Color.FromArgb(46, 125, 50);
            this.lblInfoBackup.Location = new System.Drawing.Point(3, 155);
            this.lblInfoBackup.Name = "lblInfoBackup";
            this.lblInfoBackup.Size = new System.Drawing.Size(558, 60);
            this.lblInfoBackup.TabIndex = 3;
            this.lblInfoBackup.Text = "Klik tombol di atas untuk mengekstrak seluruh data ke file (.backup) PostgreSQL. Proses ini sangat aman dan tidak mengganggu aplikasi yang sedang berjalan.";

            // BUTTON RESTORE
            this.btnRestore.AutoSize = false;
            this.btnRestore.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnRestore.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnRestore.Depth = 0;
            this.btnRestore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRestore.HighEmphasis = true;
            this.btnRestore.Icon = null;
            this.btnRestore.Location = new System.Drawing.Point(4, 221);
            this.btnRestore.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnRestore.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnRestore.Size = new System.Drawing.Size(556, 43);
            this.btnRestore.TabIndex = 4;
            this.btnRestore.Text = "⚠️ RESTORE DATA (PULIHKAN)";
            this.btnRestore.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            this.btnRestore.UseAccentColor = false;
            this.btnRestore.UseVisualStyleBackColor = true;

            // LABEL INFO RESTORE
            this.lblInfoRestore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInfoRestore.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblInfoRestore.ForeColor = System.Drawing.Color.FromArgb(198, 40, 40);
            this.lblInfoRestore.Location = new System.Drawing.Point(3, 270);
            this.lblInfoRestore.Name = "lblInfoRestore";
            this.lblInfoRestore.Size = new System.Drawing.Size(558, 43);
            this.lblInfoRestore.TabIndex = 5;
            this.lblInfoRestore.Text = "PERHATIAN!\r\nMemulihkan data akan MENGHAPUS seluruh database saat ini dan menggantinya dengan data dari file Backup. Aplikasi akan otomatis tertutup dan restart setelah proses selesai.";

            // PANEL ACTION
            this.pnlAction.BackColor = System.Drawing.Color.Transparent;
            this.pnlAction.Controls.Add(this.flowLayoutPanelActions);
            this.pnlAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAction.Location = new System.Drawing.Point(0, 313);
            this.pnlAction.Margin = new System.Windows.Forms.Padding(0);
            this.pnlAction.Name = "pnlAction";
            this.pnlAction.Size = new System.Drawing.Size(564, 60);
            this.pnlAction.TabIndex = 6;

            this.flowLayoutPanelActions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelActions.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanelActions.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanelActions.Name = "flowLayoutPanelActions";
            this.flowLayoutPanelActions.Size = new System.Drawing.Size(564, 60);
            this.flowLayoutPanelActions.TabIndex = 0;

            // FORM UTAMA
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 520);
            this.Controls.Add(this.pnlMainBackground);
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 520);
            this.Name = "Frm_Backup_Restore";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Backup & Restore Database";
            this.pnlMainBackground.ResumeLayout(false);
            this.mcMain.ResumeLayout(false);
            this.tlpForm.ResumeLayout(false);
            this.pnlAction.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
