namespace GalsaNo
{
    partial class Frm_User_Baru
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlMainBackground = new System.Windows.Forms.Panel();
            this.pnlPopupContainer = new System.Windows.Forms.Panel();
            this.pnlPopupBody = new System.Windows.Forms.Panel();
            this.tlpPopupBody = new System.Windows.Forms.TableLayoutPanel();
            this.pnlLeftPopup = new System.Windows.Forms.Panel();
            this.pnlWrapNama = new System.Windows.Forms.Panel();
            this.pnlNama = new System.Windows.Forms.Panel();
            this.txtNama = new System.Windows.Forms.TextBox();
            this.lblNama = new System.Windows.Forms.Label();
            this.pnlWrapRole = new System.Windows.Forms.Panel();
            this.pnlRole = new System.Windows.Forms.Panel();
            this.cmbRole = new System.Windows.Forms.ComboBox();
            this.lblRole = new System.Windows.Forms.Label();
            this.pnlRightPopup = new System.Windows.Forms.Panel();
            this.pnlWrapUsername = new System.Windows.Forms.Panel();
            this.pnlUsername = new System.Windows.Forms.Panel();
            this.txtUsername = new System.Windows.Forms.TextBox();
            this.lblUsername = new System.Windows.Forms.Label();
            this.chkUbahPassword = new MaterialSkin.Controls.MaterialCheckbox();
            this.pnlWrapPasswordLama = new System.Windows.Forms.Panel();
            this.pnlPasswordLama = new System.Windows.Forms.Panel();
            this.txtPasswordLama = new System.Windows.Forms.TextBox();
            this.lblPasswordLama = new System.Windows.Forms.Label();
            this.pnlWrapPassword = new System.Windows.Forms.Panel();
            this.pnlPassword = new System.Windows.Forms.Panel();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.pnlPopupFooter = new System.Windows.Forms.Panel();
            this.btnBatal = new MaterialSkin.Controls.MaterialButton();
            this.btnSimpan = new MaterialSkin.Controls.MaterialButton();
            this.progressBarSave = new MaterialSkin.Controls.MaterialProgressBar();
            this.pnlPopupHeader = new System.Windows.Forms.Panel();
            this.lblPopupTitle = new System.Windows.Forms.Label();
            this.pnlGridContainer = new MaterialSkin.Controls.MaterialCard();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.pnlGridFooter = new System.Windows.Forms.Panel();
            this.lblPaginationInfo = new System.Windows.Forms.Label();
            this.pnlPagingControls = new System.Windows.Forms.Panel();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnPrev = new System.Windows.Forms.Button();
            this.lblDari = new System.Windows.Forms.Label();
            this.txtHalaman = new System.Windows.Forms.TextBox();
            this.lblHalaman = new System.Windows.Forms.Label();
            this.pnlHeaderSpacer = new System.Windows.Forms.Panel();
            this.tableLayoutPanelHeader = new System.Windows.Forms.TableLayoutPanel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlSearchWrapper = new System.Windows.Forms.Panel();
            this.pnlWrapCariHeader = new System.Windows.Forms.Panel();
            this.pnlBorderCariHeader = new System.Windows.Forms.Panel();
            this.txtCari = new System.Windows.Forms.TextBox();
            this.pnlButtonWrapper = new System.Windows.Forms.Panel();
            this.btnTambahUser = new MaterialSkin.Controls.MaterialButton();
            this.pnlMainBackground.SuspendLayout();
            this.pnlPopupContainer.SuspendLayout();
            this.pnlPopupBody.SuspendLayout();
            this.tlpPopupBody.SuspendLayout();
            this.pnlLeftPopup.SuspendLayout();
            this.pnlWrapNama.SuspendLayout();
            this.pnlNama.SuspendLayout();
            this.pnlWrapRole.SuspendLayout();
            this.pnlRole.SuspendLayout();
            this.pnlRightPopup.SuspendLayout();
            this.pnlWrapUsername.SuspendLayout();
            this.pnlUsername.SuspendLayout();
            this.pnlWrapPasswordLama.SuspendLayout();
            this.pnlPasswordLama.SuspendLayout();
            this.pnlWrapPassword.SuspendLayout();
            this.pnlPassword.SuspendLayout();
            this.pnlPopupFooter.SuspendLayout();
            this.pnlPopupHeader.SuspendLayout();
            this.pnlGridContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.pnlGridFooter.SuspendLayout();
            this.pnlPagingControls.SuspendLayout();
            this.tableLayoutPanelHeader.SuspendLayout();
            this.pnlSearchWrapper.SuspendLayout();
            this.pnlButtonWrapper.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlMainBackground
            // 
            this.pnlMainBackground.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            this.pnlMainBackground.Controls.Add(this.pnlPopupContainer);
            this.pnlMainBackground.Controls.Add(this.pnlGridContainer);
            this.pnlMainBackground.Controls.Add(this.pnlHeaderSpacer);
            this.pnlMainBackground.Controls.Add(this.tableLayoutPanelHeader);
            this.pnlMainBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainBackground.Location = new System.Drawing.Point(0, 0);
            this.pnlMainBackground.Name = "pnlMainBackground";
            this.pnlMainBackground.Padding = new System.Windows.Forms.Padding(20);
            this.pnlMainBackground.Size = new System.Drawing.Size(1024, 768);
            this.pnlMainBackground.TabIndex = 0;
            // 
            // pnlPopupContainer
            // 
            this.pnlPopupContainer.BackColor = System.Drawing.Color.White;
            this.pnlPopupContainer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPopupContainer.Controls.Add(this.pnlPopupBody);
            this.pnlPopupContainer.Controls.Add(this.pnlPopupFooter);
            this.pnlPopupContainer.Controls.Add(this.pnlPopupHeader);
            this.pnlPopupContainer.Location = new System.Drawing.Point(100, 100);
            this.pnlPopupContainer.Name = "pnlPopupContainer";
            this.pnlPopupContainer.Size = new System.Drawing.Size(820, 520);
            this.pnlPopupContainer.TabIndex = 2;
            this.pnlPopupContainer.Visible = false;
            // 
            // pnlPopupBody
            // 
            this.pnlPopupBody.AutoScroll = true;
            this.pnlPopupBody.Controls.Add(this.tlpPopupBody);
            this.pnlPopupBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPopupBody.Location = new System.Drawing.Point(0, 60);
            this.pnlPopupBody.Name = "pnlPopupBody";
            this.pnlPopupBody.Padding = new System.Windows.Forms.Padding(15);
            this.pnlPopupBody.Size = new System.Drawing.Size(818, 388);
            this.pnlPopupBody.TabIndex = 1;
            // 
            // tlpPopupBody
            // 
            this.tlpPopupBody.ColumnCount = 2;
            this.tlpPopupBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPopupBody.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpPopupBody.Controls.Add(this.pnlLeftPopup, 0, 0);
            this.tlpPopupBody.Controls.Add(this.pnlRightPopup, 1, 0);
            this.tlpPopupBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPopupBody.Location = new System.Drawing.Point(15, 15);
            this.tlpPopupBody.Name = "tlpPopupBody";
            this.tlpPopupBody.RowCount = 1;
            this.tlpPopupBody.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpPopupBody.Size = new System.Drawing.Size(788, 358);
            this.tlpPopupBody.TabIndex = 0;
            // 
            // pnlLeftPopup
            // 
            this.pnlLeftPopup.Controls.Add(this.pnlWrapNama);
            this.pnlLeftPopup.Controls.Add(this.pnlWrapRole);
            this.pnlLeftPopup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeftPopup.Location = new System.Drawing.Point(3, 3);
            this.pnlLeftPopup.Name = "pnlLeftPopup";
            this.pnlLeftPopup.Size = new System.Drawing.Size(388, 352);
            this.pnlLeftPopup.TabIndex = 0;
            // 
            // pnlWrapNama
            // 
            this.pnlWrapNama.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlWrapNama.Controls.Add(this.pnlNama);
            this.pnlWrapNama.Controls.Add(this.lblNama);
            this.pnlWrapNama.Location = new System.Drawing.Point(10, 10);
            this.pnlWrapNama.Name = "pnlWrapNama";
            this.pnlWrapNama.Size = new System.Drawing.Size(368, 70);
            this.pnlWrapNama.TabIndex = 0;
            // 
            // pnlNama
            // 
            this.pnlNama.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlNama.BackColor = System.Drawing.Color.White;
            this.pnlNama.Controls.Add(this.txtNama);
            this.pnlNama.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.pnlNama.Location = new System.Drawing.Point(0, 25);
            this.pnlNama.Name = "pnlNama";
            this.pnlNama.Size = new System.Drawing.Size(368, 42);
            this.pnlNama.TabIndex = 1;
            // 
            // txtNama
            // 
            this.txtNama.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNama.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNama.Font = new System.Drawing.Font("Segoe UI", 11.5F);
            this.txtNama.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtNama.Location = new System.Drawing.Point(12, 10);
            this.txtNama.Name = "txtNama";
            this.txtNama.Size = new System.Drawing.Size(344, 21);
            this.txtNama.TabIndex = 0;
            // 
            // lblNama
            // 
            this.lblNama.AutoSize = true;
            this.lblNama.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblNama.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblNama.Location = new System.Drawing.Point(0, 0);
            this.lblNama.Name = "lblNama";
            this.lblNama.Size = new System.Drawing.Size(183, 17);
            this.lblNama.TabIndex = 0;
            this.lblNama.Text = "Nama Lengkap Pengguna (*)";
            // 
            // pnlWrapRole
            // 
            this.pnlWrapRole.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlWrapRole.Controls.Add(this.pnlRole);
            this.pnlWrapRole.Controls.Add(this.lblRole);
            this.pnlWrapRole.Location = new System.Drawing.Point(10, 100);
            this.pnlWrapRole.Name = "pnlWrapRole";
            this.pnlWrapRole.Size = new System.Drawing.Size(368, 70);
            this.pnlWrapRole.TabIndex = 1;
            // 
            // pnlRole
            // 
            this.pnlRole.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlRole.BackColor = System.Drawing.Color.White;
            this.pnlRole.Controls.Add(this.cmbRole);
            this.pnlRole.Location = new System.Drawing.Point(0, 25);
            this.pnlRole.Name = "pnlRole";
            this.pnlRole.Size = new System.Drawing.Size(368, 42);
            this.pnlRole.TabIndex = 1;
            // 
            // cmbRole
            // 
            this.cmbRole.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbRole.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRole.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbRole.Font = new System.Drawing.Font("Segoe UI", 11.5F);
            this.cmbRole.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.cmbRole.FormattingEnabled = true;
            this.cmbRole.Items.AddRange(new object[] {
            "ADMIN",
            "APOTEKER",
            "KASIR"});
            this.cmbRole.Location = new System.Drawing.Point(8, 5);
            this.cmbRole.Name = "cmbRole";
            this.cmbRole.Size = new System.Drawing.Size(352, 28);
            this.cmbRole.TabIndex = 0;
            // 
            // lblRole
            // 
            this.lblRole.AutoSize = true;
            this.lblRole.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblRole.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblRole.Location = new System.Drawing.Point(0, 0);
            this.lblRole.Name = "lblRole";
            this.lblRole.Size = new System.Drawing.Size(109, 17);
            this.lblRole.TabIndex = 0;
            this.lblRole.Text = "Hak Akses (Role)";
            // 
            // pnlRightPopup
            // 
            this.pnlRightPopup.Controls.Add(this.pnlWrapUsername);
            this.pnlRightPopup.Controls.Add(this.chkUbahPassword);
            this.pnlRightPopup.Controls.Add(this.pnlWrapPasswordLama);
            this.pnlRightPopup.Controls.Add(this.pnlWrapPassword);
            this.pnlRightPopup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRightPopup.Location = new System.Drawing.Point(397, 3);
            this.pnlRightPopup.Name = "pnlRightPopup";
            this.pnlRightPopup.Size = new System.Drawing.Size(388, 352);
            this.pnlRightPopup.TabIndex = 1;
            // 
            // pnlWrapUsername
            // 
            this.pnlWrapUsername.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlWrapUsername.Controls.Add(this.pnlUsername);
            this.pnlWrapUsername.Controls.Add(this.lblUsername);
            this.pnlWrapUsername.Location = new System.Drawing.Point(10, 10);
            this.pnlWrapUsername.Name = "pnlWrapUsername";
            this.pnlWrapUsername.Size = new System.Drawing.Size(368, 70);
            this.pnlWrapUsername.TabIndex = 0;
            // 
            // pnlUsername
            // 
            this.pnlUsername.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlUsername.BackColor = System.Drawing.Color.White;
            this.pnlUsername.Controls.Add(this.txtUsername);
            this.pnlUsername.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.pnlUsername.Location = new System.Drawing.Point(0, 25);
            this.pnlUsername.Name = "pnlUsername";
            this.pnlUsername.Size = new System.Drawing.Size(368, 42);
            this.pnlUsername.TabIndex = 1;
            // 
            // txtUsername
            // 
            this.txtUsername.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtUsername.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtUsername.Font = new System.Drawing.Font("Segoe UI", 11.5F);
            this.txtUsername.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtUsername.Location = new System.Drawing.Point(12, 10);
            this.txtUsername.Name = "txtUsername";
            this.txtUsername.Size = new System.Drawing.Size(344, 21);
            this.txtUsername.TabIndex = 0;
            // 
            // lblUsername
            // 
            this.lblUsername.AutoSize = true;
            this.lblUsername.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblUsername.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblUsername.Location = new System.Drawing.Point(0, 0);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new System.Drawing.Size(164, 17);
            this.lblUsername.TabIndex = 0;
            this.lblUsername.Text = "Username untuk Login (*)";
            // 
            // chkUbahPassword
            // 
            this.chkUbahPassword.AutoSize = true;
            this.chkUbahPassword.Depth = 0;
            this.chkUbahPassword.Location = new System.Drawing.Point(10, 85);
            this.chkUbahPassword.Margin = new System.Windows.Forms.Padding(0);
            this.chkUbahPassword.MouseLocation = new System.Drawing.Point(-1, -1);
            this.chkUbahPassword.MouseState = MaterialSkin.MouseState.HOVER;
            this.chkUbahPassword.Name = "chkUbahPassword";
            this.chkUbahPassword.ReadOnly = false;
            this.chkUbahPassword.Ripple = true;
            this.chkUbahPassword.Size = new System.Drawing.Size(146, 37);
            this.chkUbahPassword.TabIndex = 1;
            this.chkUbahPassword.Text = "Ubah Password";
            this.chkUbahPassword.UseVisualStyleBackColor = true;
            this.chkUbahPassword.Visible = false;
            // 
            // pnlWrapPasswordLama
            // 
            this.pnlWrapPasswordLama.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlWrapPasswordLama.Controls.Add(this.pnlPasswordLama);
            this.pnlWrapPasswordLama.Controls.Add(this.lblPasswordLama);
            this.pnlWrapPasswordLama.Location = new System.Drawing.Point(10, 130);
            this.pnlWrapPasswordLama.Name = "pnlWrapPasswordLama";
            this.pnlWrapPasswordLama.Size = new System.Drawing.Size(368, 70);
            this.pnlWrapPasswordLama.TabIndex = 2;
            this.pnlWrapPasswordLama.Visible = false;
            // 
            // pnlPasswordLama
            // 
            this.pnlPasswordLama.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlPasswordLama.BackColor = System.Drawing.Color.White;
            this.pnlPasswordLama.Controls.Add(this.txtPasswordLama);
            this.pnlPasswordLama.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.pnlPasswordLama.Location = new System.Drawing.Point(0, 25);
            this.pnlPasswordLama.Name = "pnlPasswordLama";
            this.pnlPasswordLama.Size = new System.Drawing.Size(368, 42);
            this.pnlPasswordLama.TabIndex = 1;
            // 
            // txtPasswordLama
            // 
            this.txtPasswordLama.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPasswordLama.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPasswordLama.Font = new System.Drawing.Font("Segoe UI", 11.5F);
            this.txtPasswordLama.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtPasswordLama.Location = new System.Drawing.Point(12, 10);
            this.txtPasswordLama.Name = "txtPasswordLama";
            this.txtPasswordLama.PasswordChar = '●';
            this.txtPasswordLama.Size = new System.Drawing.Size(344, 21);
            this.txtPasswordLama.TabIndex = 0;
            this.txtPasswordLama.UseSystemPasswordChar = true;
            // 
            // lblPasswordLama
            // 
            this.lblPasswordLama.AutoSize = true;
            this.lblPasswordLama.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblPasswordLama.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblPasswordLama.Location = new System.Drawing.Point(0, 0);
            this.lblPasswordLama.Name = "lblPasswordLama";
            this.lblPasswordLama.Size = new System.Drawing.Size(186, 17);
            this.lblPasswordLama.TabIndex = 0;
            this.lblPasswordLama.Text = "Masukkan Password Lama (*)";
            // 
            // pnlWrapPassword
            // 
            this.pnlWrapPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlWrapPassword.Controls.Add(this.pnlPassword);
            this.pnlWrapPassword.Controls.Add(this.lblPassword);
            this.pnlWrapPassword.Location = new System.Drawing.Point(10, 210);
            this.pnlWrapPassword.Name = "pnlWrapPassword";
            this.pnlWrapPassword.Size = new System.Drawing.Size(368, 70);
            this.pnlWrapPassword.TabIndex = 3;
            // 
            // pnlPassword
            // 
            this.pnlPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlPassword.BackColor = System.Drawing.Color.White;
            this.pnlPassword.Controls.Add(this.txtPassword);
            this.pnlPassword.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.pnlPassword.Location = new System.Drawing.Point(0, 25);
            this.pnlPassword.Name = "pnlPassword";
            this.pnlPassword.Size = new System.Drawing.Size(368, 42);
            this.pnlPassword.TabIndex = 1;
            // 
            // txtPassword
            // 
            this.txtPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPassword.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPassword.Font = new System.Drawing.Font("Segoe UI", 11.5F);
            this.txtPassword.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtPassword.Location = new System.Drawing.Point(12, 10);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '●';
            this.txtPassword.Size = new System.Drawing.Size(344, 21);
            this.txtPassword.TabIndex = 0;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblPassword.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblPassword.Location = new System.Drawing.Point(0, 0);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(84, 17);
            this.lblPassword.TabIndex = 0;
            this.lblPassword.Text = "Password (*)";
            // 
            // pnlPopupFooter
            // 
            this.pnlPopupFooter.BackColor = System.Drawing.Color.FromArgb(248, 249, 250);
            this.pnlPopupFooter.Controls.Add(this.btnBatal);
            this.pnlPopupFooter.Controls.Add(this.btnSimpan);
            this.pnlPopupFooter.Controls.Add(this.progressBarSave);
            this.pnlPopupFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlPopupFooter.Location = new System.Drawing.Point(0, 448);
            this.pnlPopupFooter.Name = "pnlPopupFooter";
            this.pnlPopupFooter.Size = new System.Drawing.Size(818, 70);
            this.pnlPopupFooter.TabIndex = 2;
            // 
            // btnBatal
            // 
            this.btnBatal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBatal.AutoSize = false;
            this.btnBatal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnBatal.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnBatal.Depth = 0;
            this.btnBatal.HighEmphasis = true;
            this.btnBatal.Icon = null;
            this.btnBatal.Location = new System.Drawing.Point(540, 15);
            this.btnBatal.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnBatal.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnBatal.Name = "btnBatal";
            this.btnBatal.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnBatal.Size = new System.Drawing.Size(110, 40);
            this.btnBatal.TabIndex = 1;
            this.btnBatal.Text = "BATAL";
            this.btnBatal.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            this.btnBatal.UseAccentColor = false;
            // 
            // btnSimpan
            // 
            this.btnSimpan.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSimpan.AutoSize = false;
            this.btnSimpan.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSimpan.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnSimpan.Depth = 0;
            this.btnSimpan.HighEmphasis = true;
            this.btnSimpan.Icon = null;
            this.btnSimpan.Location = new System.Drawing.Point(660, 15);
            this.btnSimpan.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnSimpan.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnSimpan.Name = "btnSimpan";
            this.btnSimpan.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnSimpan.Size = new System.Drawing.Size(140, 40);
            this.btnSimpan.TabIndex = 2;
            this.btnSimpan.Text = "💾 SIMPAN";
            this.btnSimpan.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnSimpan.UseAccentColor = false;
            // 
            // progressBarSave
            // 
            this.progressBarSave.Depth = 0;
            this.progressBarSave.Dock = System.Windows.Forms.DockStyle.Top;
            this.progressBarSave.Location = new System.Drawing.Point(0, 0);
            this.progressBarSave.MouseState = MaterialSkin.MouseState.HOVER;
            this.progressBarSave.Name = "progressBarSave";
            this.progressBarSave.Size = new System.Drawing.Size(818, 5);
            this.progressBarSave.TabIndex = 3;
            this.progressBarSave.Visible = false;
            // 
            // pnlPopupHeader
            // 
            this.pnlPopupHeader.BackColor = System.Drawing.Color.FromArgb(44, 51, 56);
            this.pnlPopupHeader.Controls.Add(this.lblPopupTitle);
            this.pnlPopupHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPopupHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlPopupHeader.Name = "pnlPopupHeader";
            this.pnlPopupHeader.Size = new System.Drawing.Size(818, 60);
            this.pnlPopupHeader.TabIndex = 0;
            // 
            // lblPopupTitle
            // 
            this.lblPopupTitle.BackColor = System.Drawing.Color.Transparent;
            this.lblPopupTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPopupTitle.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Bold);
            this.lblPopupTitle.ForeColor = System.Drawing.Color.White;
            this.lblPopupTitle.Location = new System.Drawing.Point(0, 0);
            this.lblPopupTitle.Name = "lblPopupTitle";
            this.lblPopupTitle.Size = new System.Drawing.Size(818, 60);
            this.lblPopupTitle.TabIndex = 0;
            this.lblPopupTitle.Text = "Tambah User Baru";
            this.lblPopupTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pnlGridContainer
            // 
            this.pnlGridContainer.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.pnlGridContainer.Controls.Add(this.dgvData);
            this.pnlGridContainer.Controls.Add(this.pnlGridFooter);
            this.pnlGridContainer.Depth = 0;
            this.pnlGridContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGridContainer.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.pnlGridContainer.Location = new System.Drawing.Point(20, 105);
            this.pnlGridContainer.Margin = new System.Windows.Forms.Padding(14);
            this.pnlGridContainer.MouseState = MaterialSkin.MouseState.HOVER;
            this.pnlGridContainer.Name = "pnlGridContainer";
            this.pnlGridContainer.Padding = new System.Windows.Forms.Padding(12);
            this.pnlGridContainer.Size = new System.Drawing.Size(984, 643);
            this.pnlGridContainer.TabIndex = 1;
            // 
            // dgvData
            // 
            this.dgvData.BackgroundColor = System.Drawing.Color.White;
            this.dgvData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.Location = new System.Drawing.Point(12, 12);
            this.dgvData.Name = "dgvData";
            this.dgvData.RowHeadersWidth = 51;
            this.dgvData.Size = new System.Drawing.Size(960, 569);
            this.dgvData.TabIndex = 0;
            // 
            // pnlGridFooter
            // 
            this.pnlGridFooter.Controls.Add(this.lblPaginationInfo);
            this.pnlGridFooter.Controls.Add(this.pnlPagingControls);
            this.pnlGridFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlGridFooter.Location = new System.Drawing.Point(12, 581);
            this.pnlGridFooter.Name = "pnlGridFooter";
            this.pnlGridFooter.Size = new System.Drawing.Size(960, 50);
            this.pnlGridFooter.TabIndex = 1;
            // 
            // lblPaginationInfo
            // 
            this.lblPaginationInfo.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblPaginationInfo.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblPaginationInfo.ForeColor = System.Drawing.Color.Gray;
            this.lblPaginationInfo.Location = new System.Drawing.Point(560, 0);
            this.lblPaginationInfo.Name = "lblPaginationInfo";
            this.lblPaginationInfo.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.lblPaginationInfo.Size = new System.Drawing.Size(400, 50);
            this.lblPaginationInfo.TabIndex = 1;
            this.lblPaginationInfo.Text = "Menampilkan 1-25 dari 250 pengguna";
            this.lblPaginationInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlPagingControls
            // 
            this.pnlPagingControls.Controls.Add(this.btnNext);
            this.pnlPagingControls.Controls.Add(this.btnPrev);
            this.pnlPagingControls.Controls.Add(this.lblDari);
            this.pnlPagingControls.Controls.Add(this.txtHalaman);
            this.pnlPagingControls.Controls.Add(this.lblHalaman);
            this.pnlPagingControls.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlPagingControls.Location = new System.Drawing.Point(0, 0);
            this.pnlPagingControls.Name = "pnlPagingControls";
            this.pnlPagingControls.Size = new System.Drawing.Size(350, 50);
            this.pnlPagingControls.TabIndex = 0;
            // 
            // btnNext
            // 
            this.btnNext.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnNext.Location = new System.Drawing.Point(236, 10);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(35, 30);
            this.btnNext.TabIndex = 4;
            this.btnNext.Text = ">";
            this.btnNext.UseVisualStyleBackColor = true;
            // 
            // btnPrev
            // 
            this.btnPrev.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnPrev.Location = new System.Drawing.Point(195, 10);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(35, 30);
            this.btnPrev.TabIndex = 3;
            this.btnPrev.Text = "<";
            this.btnPrev.UseVisualStyleBackColor = true;
            // 
            // lblDari
            // 
            this.lblDari.AutoSize = true;
            this.lblDari.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblDari.Location = new System.Drawing.Point(125, 14);
            this.lblDari.Name = "lblDari";
            this.lblDari.Size = new System.Drawing.Size(52, 19);
            this.lblDari.TabIndex = 2;
            this.lblDari.Text = "dari 10";
            // 
            // txtHalaman
            // 
            this.txtHalaman.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.txtHalaman.Location = new System.Drawing.Point(82, 11);
            this.txtHalaman.Name = "txtHalaman";
            this.txtHalaman.Size = new System.Drawing.Size(40, 25);
            this.txtHalaman.TabIndex = 1;
            this.txtHalaman.Text = "1";
            this.txtHalaman.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblHalaman
            // 
            this.lblHalaman.AutoSize = true;
            this.lblHalaman.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblHalaman.Location = new System.Drawing.Point(3, 14);
            this.lblHalaman.Name = "lblHalaman";
            this.lblHalaman.Size = new System.Drawing.Size(63, 19);
            this.lblHalaman.TabIndex = 0;
            this.lblHalaman.Text = "Halaman";
            // 
            // pnlHeaderSpacer
            // 
            this.pnlHeaderSpacer.BackColor = System.Drawing.Color.Transparent;
            this.pnlHeaderSpacer.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeaderSpacer.Location = new System.Drawing.Point(20, 90);
            this.pnlHeaderSpacer.Name = "pnlHeaderSpacer";
            this.pnlHeaderSpacer.Size = new System.Drawing.Size(984, 15);
            this.pnlHeaderSpacer.TabIndex = 3;
            // 
            // tableLayoutPanelHeader
            // 
            this.tableLayoutPanelHeader.ColumnCount = 3;
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 300F));
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 250F));
            this.tableLayoutPanelHeader.Controls.Add(this.lblTitle, 0, 0);
            this.tableLayoutPanelHeader.Controls.Add(this.pnlWrapCariHeader, 1, 0);
            this.tableLayoutPanelHeader.Controls.Add(this.pnlButtonWrapper, 2, 0);
            this.tableLayoutPanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelHeader.Location = new System.Drawing.Point(20, 20);
            this.tableLayoutPanelHeader.Name = "tableLayoutPanelHeader";
            this.tableLayoutPanelHeader.RowCount = 1;
            this.tableLayoutPanelHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelHeader.Size = new System.Drawing.Size(984, 70);
            this.tableLayoutPanelHeader.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(48, 63, 159);
            this.lblTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.Location = new System.Drawing.Point(3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(294, 70);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "         Data Pengguna";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlSearchWrapper
            // 
            this.pnlSearchWrapper.Controls.Add(this.txtCari);
            this.pnlSearchWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSearchWrapper.Location = new System.Drawing.Point(303, 3);
            this.pnlSearchWrapper.Name = "pnlSearchWrapper";
            this.pnlSearchWrapper.Padding = new System.Windows.Forms.Padding(15, 10, 15, 10);
            this.pnlSearchWrapper.Size = new System.Drawing.Size(428, 64);
            this.pnlSearchWrapper.TabIndex = 1;
            // 
            // pnlWrapCariHeader
            // 
            this.pnlWrapCariHeader.Controls.Add(this.pnlBorderCariHeader);
            this.pnlWrapCariHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWrapCariHeader.Location = new System.Drawing.Point(303, 3);
            this.pnlWrapCariHeader.Name = "pnlWrapCariHeader";
            this.pnlWrapCariHeader.Padding = new System.Windows.Forms.Padding(0, 15, 10, 0);
            this.pnlWrapCariHeader.Size = new System.Drawing.Size(428, 64);
            this.pnlWrapCariHeader.TabIndex = 1;
            // 
            // pnlBorderCariHeader
            // 
            this.pnlBorderCariHeader.BackColor = System.Drawing.Color.White;
            this.pnlBorderCariHeader.Controls.Add(this.txtCari);
            this.pnlBorderCariHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBorderCariHeader.Location = new System.Drawing.Point(0, 15);
            this.pnlBorderCariHeader.Name = "pnlBorderCariHeader";
            this.pnlBorderCariHeader.Size = new System.Drawing.Size(418, 40);
            this.pnlBorderCariHeader.TabIndex = 0;
            // 
            // txtCari
            // 
            this.txtCari.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCari.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCari.Font = new System.Drawing.Font("Segoe UI", 11.5F);
            this.txtCari.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtCari.Location = new System.Drawing.Point(10, 10);
            this.txtCari.Name = "txtCari";
            this.txtCari.Size = new System.Drawing.Size(398, 26);
            this.txtCari.TabIndex = 0;
            // 
            // pnlButtonWrapper
            // 
            this.pnlButtonWrapper.Controls.Add(this.btnTambahUser);
            this.pnlButtonWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlButtonWrapper.Location = new System.Drawing.Point(737, 3);
            this.pnlButtonWrapper.Name = "pnlButtonWrapper";
            this.pnlButtonWrapper.Size = new System.Drawing.Size(244, 64);
            this.pnlButtonWrapper.TabIndex = 2;
            // 
            // btnTambahUser
            // 
            this.btnTambahUser.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnTambahUser.AutoSize = false;
            this.btnTambahUser.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnTambahUser.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnTambahUser.Depth = 0;
            this.btnTambahUser.HighEmphasis = true;
            this.btnTambahUser.Icon = null;
            this.btnTambahUser.Location = new System.Drawing.Point(14, 12);
            this.btnTambahUser.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnTambahUser.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnTambahUser.Name = "btnTambahUser";
            this.btnTambahUser.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnTambahUser.Size = new System.Drawing.Size(220, 40);
            this.btnTambahUser.TabIndex = 2;
            this.btnTambahUser.Text = "➕ Tambah User Baru";
            this.btnTambahUser.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnTambahUser.UseAccentColor = false;
            // 
            // Frm_User_Baru
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.pnlMainBackground);
            this.Name = "Frm_User_Baru";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "Master Data User";
            this.pnlMainBackground.ResumeLayout(false);
            this.pnlPopupContainer.ResumeLayout(false);
            this.pnlPopupBody.ResumeLayout(false);
            this.tlpPopupBody.ResumeLayout(false);
            this.pnlLeftPopup.ResumeLayout(false);
            this.pnlWrapNama.ResumeLayout(false);
            this.pnlWrapNama.PerformLayout();
            this.pnlNama.ResumeLayout(false);
            this.pnlNama.PerformLayout();
            this.pnlWrapRole.ResumeLayout(false);
            this.pnlWrapRole.PerformLayout();
            this.pnlRole.ResumeLayout(false);
            this.pnlRightPopup.ResumeLayout(false);
            this.pnlRightPopup.PerformLayout();
            this.pnlWrapUsername.ResumeLayout(false);
            this.pnlWrapUsername.PerformLayout();
            this.pnlUsername.ResumeLayout(false);
            this.pnlUsername.PerformLayout();
            this.pnlWrapPasswordLama.ResumeLayout(false);
            this.pnlWrapPasswordLama.PerformLayout();
            this.pnlPasswordLama.ResumeLayout(false);
            this.pnlPasswordLama.PerformLayout();
            this.pnlWrapPassword.ResumeLayout(false);
            this.pnlWrapPassword.PerformLayout();
            this.pnlPassword.ResumeLayout(false);
            this.pnlPassword.PerformLayout();
            this.pnlPopupFooter.ResumeLayout(false);
            this.pnlPopupHeader.ResumeLayout(false);
            this.pnlGridContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.pnlGridFooter.ResumeLayout(false);
            this.pnlPagingControls.ResumeLayout(false);
            this.pnlPagingControls.PerformLayout();
            this.tableLayoutPanelHeader.ResumeLayout(false);
            this.pnlSearchWrapper.ResumeLayout(false);
            this.pnlButtonWrapper.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlMainBackground;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelHeader;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlSearchWrapper;
        private System.Windows.Forms.Panel pnlWrapCariHeader;
        private System.Windows.Forms.Panel pnlBorderCariHeader;
        private System.Windows.Forms.TextBox txtCari;
        private System.Windows.Forms.Panel pnlButtonWrapper;
        private MaterialSkin.Controls.MaterialButton btnTambahUser;
        private System.Windows.Forms.Panel pnlHeaderSpacer;
        private MaterialSkin.Controls.MaterialCard pnlGridContainer;
        private System.Windows.Forms.DataGridView dgvData;
        private System.Windows.Forms.Panel pnlGridFooter;
        private System.Windows.Forms.Label lblPaginationInfo;
        private System.Windows.Forms.Panel pnlPagingControls;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Label lblDari;
        private System.Windows.Forms.TextBox txtHalaman;
        private System.Windows.Forms.Label lblHalaman;
        private System.Windows.Forms.Panel pnlPopupContainer;
        private System.Windows.Forms.Panel pnlPopupHeader;
        private System.Windows.Forms.Label lblPopupTitle;
        private System.Windows.Forms.Panel pnlPopupBody;
        private System.Windows.Forms.TableLayoutPanel tlpPopupBody;
        private System.Windows.Forms.Panel pnlLeftPopup;
        private System.Windows.Forms.Panel pnlWrapNama;
        private System.Windows.Forms.Panel pnlNama;
        private System.Windows.Forms.TextBox txtNama;
        private System.Windows.Forms.Label lblNama;
        private System.Windows.Forms.Panel pnlWrapRole;
        private System.Windows.Forms.Panel pnlRole;
        private System.Windows.Forms.ComboBox cmbRole;
        private System.Windows.Forms.Label lblRole;
        private System.Windows.Forms.Panel pnlRightPopup;
        private System.Windows.Forms.Panel pnlWrapUsername;
        private System.Windows.Forms.Panel pnlUsername;
        private System.Windows.Forms.TextBox txtUsername;
        private System.Windows.Forms.Label lblUsername;
        private MaterialSkin.Controls.MaterialCheckbox chkUbahPassword;
        private System.Windows.Forms.Panel pnlWrapPasswordLama;
        private System.Windows.Forms.Panel pnlPasswordLama;
        private System.Windows.Forms.TextBox txtPasswordLama;
        private System.Windows.Forms.Label lblPasswordLama;
        private System.Windows.Forms.Panel pnlWrapPassword;
        private System.Windows.Forms.Panel pnlPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Panel pnlPopupFooter;
        private MaterialSkin.Controls.MaterialButton btnBatal;
        private MaterialSkin.Controls.MaterialButton btnSimpan;
        private MaterialSkin.Controls.MaterialProgressBar progressBarSave;
    }
}
