/*
 * Shows the login window and checks typed credentials against the Users table through
 * DatabaseHelper. On success it fills UserSession, writes a LOGIN audit entry, opens the menu form
 * for the user's role and hides itself. When that menu closes without a logout, the session is
 * cleared and this same form reappears. When the login form itself closes and no other window is
 * visible, the application exits.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MaterialSkin;
using MaterialSkin.Controls;
using GalsaNo.Helpers;
using Npgsql;

namespace GalsaNo
{
    public class Frm_New_Login : MaterialForm
    {
        private Panel pnlMainBackground;
        private TableLayoutPanel tlpMainCenter;
        private MaterialCard mcMain;
        private TableLayoutPanel tlpContent;
        private Label lblAppName;
        private Label lblSubTitle;
        private MaterialTextBox2 txtUsername;
        private MaterialTextBox2 txtPassword;
        private MaterialButton btnLogin;
        private MaterialButton btnKeluar;

        public Frm_New_Login()
        {
            InitializeComponent();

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

            // Enter anywhere on the form triggers btnLogin, and so ProsesLogin.
            this.AcceptButton = btnLogin;
            this.Shown += (s, e) => txtUsername.Focus();
            btnLogin.Click += (s, e) => ProsesLogin(txtUsername.Text, txtPassword.Text);
            btnKeluar.Click += (s, e) => Application.Exit();

            // Form login ini bisa bukan form utama Application.Run (dibuka oleh Frm_Aktivasi atau
            // oleh logout menu, sementara form lama tersembunyi). Bila ditutup dan tak ada jendela
            // lain yang tampil, aplikasi diakhiri agar tidak tertinggal proses tanpa jendela.
            this.FormClosed += (s, e) =>
            {
                // Application.Exit already closes every form, so a close it caused is not answered
                // with another Exit.
                if (e.CloseReason == CloseReason.ApplicationExitCall) return;
                if (!Application.OpenForms.Cast<Form>().Any(f => f != this && f.Visible)) Application.Exit();
            };
        }

        /// <summary>
        /// Mencocokkan username dan password dengan tabel Users (password disimpan apa adanya oleh
        /// Frm_User_Baru), mengisi UserSession, lalu membuka menu sesuai role: KASIR ke
        /// Frm_Menu_Kasir, ADMIN dan APOTEKER ke Frm_Menu_Baru. Gagal: MessageBox, form tetap.
        /// </summary>
        public bool ProsesLogin(string username, string password)
        {
            // A null username is treated as empty and surrounding spaces are removed; the password
            // is not trimmed, so its spaces are part of the match.
            username = (username ?? "").Trim();
            if (username == "" || string.IsNullOrEmpty(password))
            {
                MessageBox.Show("Username dan Password wajib diisi!", "Validasi", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            DataTable dt;
            try
            {
                // Both values go in as parameters, and LIMIT 1 means at most one row comes back
                // even if several rows match.
                dt = DatabaseHelper.ExecuteQuery("SELECT UserID, Nama, Role FROM Users WHERE Username = @user AND Password = @pass LIMIT 1",
                    new NpgsqlParameter("@user", username), new NpgsqlParameter("@pass", password));
            }
            catch (Exception ex)
            {
                MessageBox.Show("Gagal memeriksa data pengguna:\n" + ex.Message, "Error Database", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // On a mismatch only the password is cleared, so the username can be kept for the next
            // try.
            if (dt.Rows.Count == 0)
            {
                MessageBox.Show("Username atau Password salah!", "Login Gagal", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtPassword.Text = "";
                txtPassword.Focus();
                return false;
            }

            DataRow r = dt.Rows[0];
            UserSession.UserID = Convert.ToInt32(r["UserID"]);
            UserSession.NamaUtama = r["Nama"].ToString();
            UserSession.Role = r["Role"].ToString();
            // Role is normalised for comparison, so " admin " becomes "ADMIN"; UserSession.Role
            // keeps the stored spelling.
            string role = UserSession.Role.Trim().ToUpper();

            // Written after UserSession is filled, so the log entry carries this user's ID and
            // name.
            DatabaseHelper.CatatLog("LOGIN", "SISTEM", "Login sebagai " + role + " (Username: " + username + ")");

            // Only ADMIN and APOTEKER get Frm_Menu_Baru; every other role, including an empty or
            // unknown one, gets Frm_Menu_Kasir.
            Form menu = (role == "ADMIN" || role == "APOTEKER") ? (Form)new Frm_Menu_Baru() : new Frm_Menu_Kasir();
            menu.FormClosed += (s, e) =>
            {
                // Logout dari menu membuka Frm_New_Login baru sendiri, maka form ini tetap
                // tersembunyi. Menu yang ditutup tanpa logout kembali ke form login ini.
                if (e.CloseReason == CloseReason.ApplicationExitCall) return;
                if (Application.OpenForms.OfType<Frm_New_Login>().Any(f => f != this && f.Visible)) return;
                UserSession.NamaUtama = "";
                UserSession.Role = "";
                UserSession.UserID = 0;
                // The check skips Show if this form has already been disposed.
                if (!this.IsDisposed) this.Show();
            };

            // Cleared so the password is empty when this form is shown again after the menu
            // closes.
            txtPassword.Text = "";
            // Hidden, not closed: closing would run the FormClosed handler before the menu is
            // visible and exit the application, and this form is needed again when the menu closes
            // without logout.
            this.Hide();
            menu.Show();
            return true;
        }

        /// <summary>
        /// The card's fixed 420 x 380 cell sits between two 50% rows and columns, so it stays
        /// centred at any window size; its six content rows total 312, which fits within 380 - 20
        /// margin - 32 padding = 328.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMainBackground = new Panel();
            this.tlpMainCenter = new TableLayoutPanel();
            this.mcMain = new MaterialCard();
            this.tlpContent = new TableLayoutPanel();
            this.lblAppName = new Label();
            this.lblSubTitle = new Label();
            this.txtUsername = new MaterialTextBox2();
            this.txtPassword = new MaterialTextBox2();
            this.btnLogin = new MaterialButton();
            this.btnKeluar = new MaterialButton();

            this.pnlMainBackground.SuspendLayout();
            this.tlpMainCenter.SuspendLayout();
            this.mcMain.SuspendLayout();
            this.tlpContent.SuspendLayout();
            this.SuspendLayout();

            this.pnlMainBackground.BackColor = Color.FromArgb(243, 244, 246);
            this.pnlMainBackground.Controls.Add(this.tlpMainCenter);
            this.pnlMainBackground.Dock = DockStyle.Fill;
            this.pnlMainBackground.Name = "pnlMainBackground";

            // Kartu login di sel tengah, seperti Frm_Aktivasi.
            this.tlpMainCenter.ColumnCount = 3;
            this.tlpMainCenter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpMainCenter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 420F));
            this.tlpMainCenter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tlpMainCenter.RowCount = 3;
            this.tlpMainCenter.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tlpMainCenter.RowStyles.Add(new RowStyle(SizeType.Absolute, 380F));
            this.tlpMainCenter.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tlpMainCenter.Controls.Add(this.mcMain, 1, 1);
            this.tlpMainCenter.Dock = DockStyle.Fill;
            this.tlpMainCenter.Name = "tlpMainCenter";

            this.mcMain.BackColor = Color.White;
            this.mcMain.Controls.Add(this.tlpContent);
            this.mcMain.Depth = 0;
            this.mcMain.Dock = DockStyle.Fill;
            this.mcMain.Margin = new Padding(10);
            this.mcMain.MouseState = MouseState.HOVER;
            this.mcMain.Name = "mcMain";
            this.mcMain.Padding = new Padding(20, 16, 20, 16);

            this.tlpContent.ColumnCount = 1;
            this.tlpContent.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpContent.RowCount = 6;
            this.tlpContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 50F)); // AppName
            this.tlpContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F)); // SubTitle
            this.tlpContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 62F)); // Username
            this.tlpContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 62F)); // Password
            this.tlpContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 56F)); // Tombol Masuk
            this.tlpContent.RowStyles.Add(new RowStyle(SizeType.Absolute, 46F)); // Tombol Keluar
            this.tlpContent.Controls.Add(this.lblAppName, 0, 0);
            this.tlpContent.Controls.Add(this.lblSubTitle, 0, 1);
            this.tlpContent.Controls.Add(this.txtUsername, 0, 2);
            this.tlpContent.Controls.Add(this.txtPassword, 0, 3);
            this.tlpContent.Controls.Add(this.btnLogin, 0, 4);
            this.tlpContent.Controls.Add(this.btnKeluar, 0, 5);
            this.tlpContent.Dock = DockStyle.Fill;
            this.tlpContent.Name = "tlpContent";

            this.lblAppName.Dock = DockStyle.Fill;
            this.lblAppName.Font = new Font("Roboto", 25F, FontStyle.Bold);
            this.lblAppName.ForeColor = Color.FromArgb(48, 63, 159);
            this.lblAppName.Name = "lblAppName";
            this.lblAppName.Text = "GALSANO";
            this.lblAppName.TextAlign = ContentAlignment.MiddleCenter;

            this.lblSubTitle.Dock = DockStyle.Fill;
            this.lblSubTitle.Font = new Font("Segoe UI", 10F, FontStyle.Regular);
            this.lblSubTitle.ForeColor = Color.DimGray;
            this.lblSubTitle.Name = "lblSubTitle";
            this.lblSubTitle.Text = "Silakan masuk dengan akun Anda.";
            this.lblSubTitle.TextAlign = ContentAlignment.TopCenter;

            this.txtUsername.Dock = DockStyle.Fill;
            this.txtUsername.Font = new Font("Roboto", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtUsername.Hint = "Username";
            this.txtUsername.Margin = new Padding(15, 4, 15, 4);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.TabIndex = 0;

            this.txtPassword.Dock = DockStyle.Fill;
            this.txtPassword.Font = new Font("Roboto", 16F, FontStyle.Regular, GraphicsUnit.Pixel);
            this.txtPassword.Hint = "Password";
            this.txtPassword.Margin = new Padding(15, 4, 15, 4);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.UseSystemPasswordChar = true;
            this.txtPassword.TabIndex = 1;

            this.btnLogin.AutoSize = false;
            this.btnLogin.Density = MaterialButton.MaterialButtonDensity.Default;
            this.btnLogin.Depth = 0;
            this.btnLogin.Dock = DockStyle.Fill;
            this.btnLogin.HighEmphasis = true;
            this.btnLogin.Icon = null;
            this.btnLogin.Margin = new Padding(15, 8, 15, 4);
            this.btnLogin.MouseState = MouseState.HOVER;
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.NoAccentTextColor = Color.Empty;
            this.btnLogin.TabIndex = 2;
            this.btnLogin.Text = "🔑 MASUK";
            this.btnLogin.Type = MaterialButton.MaterialButtonType.Contained;
            this.btnLogin.UseAccentColor = false;

            this.btnKeluar.AutoSize = false;
            this.btnKeluar.Density = MaterialButton.MaterialButtonDensity.Default;
            this.btnKeluar.Depth = 0;
            this.btnKeluar.Dock = DockStyle.Fill;
            this.btnKeluar.HighEmphasis = false;
            this.btnKeluar.Icon = null;
            this.btnKeluar.Margin = new Padding(15, 4, 15, 4);
            this.btnKeluar.MouseState = MouseState.HOVER;
            this.btnKeluar.Name = "btnKeluar";
            this.btnKeluar.NoAccentTextColor = Color.Empty;
            this.btnKeluar.TabIndex = 3;
            this.btnKeluar.Text = "KELUAR";
            this.btnKeluar.Type = MaterialButton.MaterialButtonType.Text;
            this.btnKeluar.UseAccentColor = false;

            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(900, 600);
            this.Controls.Add(this.pnlMainBackground);
            this.Name = "Frm_New_Login";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Login GalsaNo";

            this.pnlMainBackground.ResumeLayout(false);
            this.tlpMainCenter.ResumeLayout(false);
            this.mcMain.ResumeLayout(false);
            this.tlpContent.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
