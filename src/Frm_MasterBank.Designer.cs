namespace GalsaNo
{
    partial class Frm_MasterBank
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.Panel pnlPopup;
        private System.Windows.Forms.Panel pnlPopupHeader;
        private System.Windows.Forms.Panel pnlPopupBody;
        private System.Windows.Forms.Panel pnlPopupFooter;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelHeader;
        private System.Windows.Forms.Panel pnlHeaderSpacer;
        private System.Windows.Forms.Panel pnlButtonWrapper;
        private MaterialSkin.Controls.MaterialCard cardGrid;
        private System.Windows.Forms.DataGridView dgvData;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblPopupTitle;

        private MaterialSkin.Controls.MaterialButton btnTambah;
        private MaterialSkin.Controls.MaterialButton btnBatal;
        private MaterialSkin.Controls.MaterialButton btnSimpan;
        private MaterialSkin.Controls.MaterialCheckbox chkAktif;

        private System.Windows.Forms.Panel pnlWrapCariHeader;
        private System.Windows.Forms.Panel pnlBorderCariHeader;
        private System.Windows.Forms.TextBox txtCari;

        private System.Windows.Forms.Panel pnlWrapNamaBank; private System.Windows.Forms.Panel pnlBorderNamaBank; private System.Windows.Forms.TextBox txtNamaBank; private System.Windows.Forms.Label lblNamaBank;
        private System.Windows.Forms.Panel pnlWrapNoRekening; private System.Windows.Forms.Panel pnlBorderNoRekening; private System.Windows.Forms.TextBox txtNoRekening; private System.Windows.Forms.Label lblNoRekening;
        private System.Windows.Forms.Panel pnlWrapAtasNama; private System.Windows.Forms.Panel pnlBorderAtasNama; private System.Windows.Forms.TextBox txtAtasNama; private System.Windows.Forms.Label lblAtasNama;
        private System.Windows.Forms.Panel pnlWrapCOA; private System.Windows.Forms.Panel pnlBorderCOA; private System.Windows.Forms.ComboBox cmbCOA; private System.Windows.Forms.Label lblCOA;
        private System.Windows.Forms.Panel pnlWrapPeruntukan; private System.Windows.Forms.Panel pnlBorderPeruntukan; private System.Windows.Forms.ComboBox cmbPeruntukan; private System.Windows.Forms.Label lblPeruntukan;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMain = new System.Windows.Forms.Panel();
            this.cardGrid = new MaterialSkin.Controls.MaterialCard();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.pnlHeaderSpacer = new System.Windows.Forms.Panel();
            this.tableLayoutPanelHeader = new System.Windows.Forms.TableLayoutPanel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlWrapCariHeader = new System.Windows.Forms.Panel();
            this.pnlBorderCariHeader = new System.Windows.Forms.Panel();
            this.txtCari = new System.Windows.Forms.TextBox();
            this.pnlButtonWrapper = new System.Windows.Forms.Panel();
            this.btnTambah = new MaterialSkin.Controls.MaterialButton();
            this.pnlPopup = new System.Windows.Forms.Panel();
            this.pnlPopupBody = new System.Windows.Forms.Panel();
            this.pnlWrapNamaBank = new System.Windows.Forms.Panel();
            this.pnlBorderNamaBank = new System.Windows.Forms.Panel();
            this.txtNamaBank = new System.Windows.Forms.TextBox();
            this.lblNamaBank = new System.Windows.Forms.Label();
            this.pnlWrapNoRekening = new System.Windows.Forms.Panel();
            this.pnlBorderNoRekening = new System.Windows.Forms.Panel();
            this.txtNoRekening = new System.Windows.Forms.TextBox();
            this.lblNoRekening = new System.Windows.Forms.Label();
            this.pnlWrapAtasNama = new System.Windows.Forms.Panel();
            this.pnlBorderAtasNama = new System.Windows.Forms.Panel();
            this.txtAtasNama = new System.Windows.Forms.TextBox();
            this.lblAtasNama = new System.Windows.Forms.Label();
            this.pnlWrapCOA = new System.Windows.Forms.Panel();
            this.pnlBorderCOA = new System.Windows.Forms.Panel();
            this.cmbCOA = new System.Windows.Forms.ComboBox();
            this.lblCOA = new System.Windows.Forms.Label();
            this.pnlWrapPeruntukan = new System.Windows.Forms.Panel();
            this.pnlBorderPeruntukan = new System.Windows.Forms.Panel();
            this.cmbPeruntukan = new System.Windows.Forms.ComboBox();
            this.lblPeruntukan = new System.Windows.Forms.Label();
            this.chkAktif = new MaterialSkin.Controls.MaterialCheckbox();
            this.pnlPopupFooter = new System.Windows.Forms.Panel();
            this.btnBatal = new MaterialSkin.Controls.MaterialButton();
            this.btnSimpan = new MaterialSkin.Controls.MaterialButton();
            this.pnlPopupHeader = new System.Windows.Forms.Panel();
            this.lblPopupTitle = new System.Windows.Forms.Label();
            this.pnlMain.SuspendLayout();
            this.cardGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.tableLayoutPanelHeader.SuspendLayout();
            this.pnlWrapCariHeader.SuspendLayout();
            this.pnlBorderCariHeader.SuspendLayout();
            this.pnlButtonWrapper.SuspendLayout();
            this.pnlPopup.SuspendLayout();
            this.pnlPopupBody.SuspendLayout();
            this.pnlWrapNamaBank.SuspendLayout();
            this.pnlBorderNamaBank.SuspendLayout();
            this.pnlWrapNoRekening.SuspendLayout();
            this.pnlBorderNoRekening.SuspendLayout();
            this.pnlWrapAtasNama.SuspendLayout();
            this.pnlBorderAtasNama.SuspendLayout();
            this.pnlWrapCOA.SuspendLayout();
            this.pnlBorderCOA.SuspendLayout();
            this.pnlWrapPeruntukan.SuspendLayout();
            this.pnlBorderPeruntukan.SuspendLayout();
            this.pnlPopupFooter.SuspendLayout();
            this.pnlPopupHeader.SuspendLayout();
            this.SuspendLayout();
            //
            // pnlMain
            //
            this.pnlMain.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            this.pnlMain.Controls.Add(this.cardGrid);
            this.pnlMain.Controls.Add(this.pnlHeaderSpacer);
            this.pnlMain.Controls.Add(this.tableLayoutPanelHeader);
            this.pnlMain.Controls.Add(this.pnlPopup);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(20);
            this.pnlMain.Size = new System.Drawing.Size(1024, 768);
            this.pnlMain.TabIndex = 0;
            //
            // cardGrid
            //
            this.cardGrid.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.cardGrid.Controls.Add(this.dgvData);
            this.cardGrid.Depth = 0;
            this.cardGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cardGrid.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.cardGrid.Location = new System.Drawing.Point(20, 105);
            this.cardGrid.Margin = new System.Windows.Forms.Padding(14);
            this.cardGrid.MouseState = MaterialSkin.MouseState.HOVER;
            this.cardGrid.Name = "cardGrid";
            this.cardGrid.Padding = new System.Windows.Forms.Padding(14);
            this.cardGrid.Size = new System.Drawing.Size(984, 643);
            this.cardGrid.TabIndex = 1;
            //
            // dgvData
            //
            this.dgvData.BackgroundColor = System.Drawing.Color.White;
            this.dgvData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.Location = new System.Drawing.Point(14, 14);
            this.dgvData.Name = "dgvData";
            this.dgvData.RowHeadersWidth = 51;
            this.dgvData.Size = new System.Drawing.Size(956, 615);
            this.dgvData.TabIndex = 0;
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
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 320f));
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 270f));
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
            this.lblTitle.AutoSize = true;
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.lblTitle.Location = new System.Drawing.Point(3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(314, 70);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "         Master Rekening Bank";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // pnlWrapCariHeader
            //
            this.pnlWrapCariHeader.Controls.Add(this.pnlBorderCariHeader);
            this.pnlWrapCariHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWrapCariHeader.Location = new System.Drawing.Point(323, 3);
            this.pnlWrapCariHeader.Name = "pnlWrapCariHeader";
            this.pnlWrapCariHeader.Padding = new System.Windows.Forms.Padding(0, 15, 10, 0);
            this.pnlWrapCariHeader.Size = new System.Drawing.Size(388, 64);
            this.pnlWrapCariHeader.TabIndex = 1;
            //
            // pnlBorderCariHeader
            //
            this.pnlBorderCariHeader.BackColor = System.Drawing.Color.White;
            this.pnlBorderCariHeader.Controls.Add(this.txtCari);
            this.pnlBorderCariHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBorderCariHeader.Location = new System.Drawing.Point(0, 15);
            this.pnlBorderCariHeader.Name = "pnlBorderCariHeader";
            this.pnlBorderCariHeader.Size = new System.Drawing.Size(378, 40);
            this.pnlBorderCariHeader.TabIndex = 0;
            //
            // txtCari
            //
            this.txtCari.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCari.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCari.Font = new System.Drawing.Font("Segoe UI", 11.5F);
            this.txtCari.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtCari.Location = new System.Drawing.Point(12, 10);
            this.txtCari.Name = "txtCari";
            this.txtCari.Size = new System.Drawing.Size(354, 21);
            this.txtCari.TabIndex = 0;
            //
            // pnlButtonWrapper
            //
            this.pnlButtonWrapper.Controls.Add(this.btnTambah);
            this.pnlButtonWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlButtonWrapper.Location = new System.Drawing.Point(714, 0);
            this.pnlButtonWrapper.Margin = new System.Windows.Forms.Padding(0);
            this.pnlButtonWrapper.Name = "pnlButtonWrapper";
            this.pnlButtonWrapper.Size = new System.Drawing.Size(270, 70);
            this.pnlButtonWrapper.TabIndex = 2;
            //
            // btnTambah
            //
            this.btnTambah.AutoSize = false;
            this.btnTambah.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnTambah.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnTambah.Depth = 0;
            this.btnTambah.HighEmphasis = true;
            this.btnTambah.Icon = null;
            this.btnTambah.Location = new System.Drawing.Point(5, 10);
            this.btnTambah.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnTambah.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnTambah.Name = "btnTambah";
            this.btnTambah.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnTambah.Size = new System.Drawing.Size(260, 48);
            this.btnTambah.TabIndex = 2;
            this.btnTambah.Text = "➕ TAMBAH REKENING BANK";
            this.btnTambah.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnTambah.UseAccentColor = false;
            //
            // pnlPopup
            //
            this.pnlPopup.BackColor = System.Drawing.Color.White;
            this.pnlPopup.Controls.Add(this.pnlPopupBody);
            this.pnlPopup.Controls.Add(this.pnlPopupFooter);
            this.pnlPopup.Controls.Add(this.pnlPopupHeader);
            this.pnlPopup.Location = new System.Drawing.Point(234, 45);
            this.pnlPopup.Name = "pnlPopup";
            this.pnlPopup.Size = new System.Drawing.Size(550, 530);
            this.pnlPopup.TabIndex = 4;
            this.pnlPopup.Visible = false;
            //
            // pnlPopupBody
            //
            this.pnlPopupBody.Controls.Add(this.pnlWrapNamaBank);
            this.pnlPopupBody.Controls.Add(this.pnlWrapNoRekening);
            this.pnlPopupBody.Controls.Add(this.pnlWrapAtasNama);
            this.pnlPopupBody.Controls.Add(this.pnlWrapCOA);
            this.pnlPopupBody.Controls.Add(this.pnlWrapPeruntukan);
            this.pnlPopupBody.Controls.Add(this.chkAktif);
            this.pnlPopupBody.Location = new System.Drawing.Point(0, 60);
            this.pnlPopupBody.Name = "pnlPopupBody";
            this.pnlPopupBody.Size = new System.Drawing.Size(550, 400);
            this.pnlPopupBody.TabIndex = 1;
            //
            // pnlWrapNamaBank
            //
            this.pnlWrapNamaBank.Controls.Add(this.pnlBorderNamaBank);
            this.pnlWrapNamaBank.Controls.Add(this.lblNamaBank);
            this.pnlWrapNamaBank.Location = new System.Drawing.Point(30, 15);
            this.pnlWrapNamaBank.Name = "pnlWrapNamaBank";
            this.pnlWrapNamaBank.Size = new System.Drawing.Size(490, 60);
            this.pnlWrapNamaBank.TabIndex = 0;
            //
            // pnlBorderNamaBank
            //
            this.pnlBorderNamaBank.BackColor = System.Drawing.Color.White;
            this.pnlBorderNamaBank.Controls.Add(this.txtNamaBank);
            this.pnlBorderNamaBank.Location = new System.Drawing.Point(0, 20);
            this.pnlBorderNamaBank.Name = "pnlBorderNamaBank";
            this.pnlBorderNamaBank.Size = new System.Drawing.Size(490, 40);
            this.pnlBorderNamaBank.TabIndex = 1;
            //
            // txtNamaBank
            //
            this.txtNamaBank.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNamaBank.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNamaBank.Font = new System.Drawing.Font("Segoe UI", 11.5F);
            this.txtNamaBank.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtNamaBank.Location = new System.Drawing.Point(12, 10);
            this.txtNamaBank.Name = "txtNamaBank";
            this.txtNamaBank.Size = new System.Drawing.Size(466, 21);
            this.txtNamaBank.TabIndex = 0;
            //
            // lblNamaBank
            //
            this.lblNamaBank.AutoSize = true;
            this.lblNamaBank.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblNamaBank.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblNamaBank.Location = new System.Drawing.Point(0, 0);
            this.lblNamaBank.Name = "lblNamaBank";
            this.lblNamaBank.Size = new System.Drawing.Size(216, 17);
            this.lblNamaBank.TabIndex = 0;
            this.lblNamaBank.Text = "Nama Bank (Misal: BCA, MANDIRI)";
            //
            // pnlWrapNoRekening
            //
            this.pnlWrapNoRekening.Controls.Add(this.pnlBorderNoRekening);
            this.pnlWrapNoRekening.Controls.Add(this.lblNoRekening);
            this.pnlWrapNoRekening.Location = new System.Drawing.Point(30, 80);
            this.pnlWrapNoRekening.Name = "pnlWrapNoRekening";
            this.pnlWrapNoRekening.Size = new System.Drawing.Size(490, 60);
            this.pnlWrapNoRekening.TabIndex = 1;
            //
            // pnlBorderNoRekening
            //
            this.pnlBorderNoRekening.BackColor = System.Drawing.Color.White;
            this.pnlBorderNoRekening.Controls.Add(this.txtNoRekening);
            this.pnlBorderNoRekening.Location = new System.Drawing.Point(0, 20);
            this.pnlBorderNoRekening.Name = "pnlBorderNoRekening";
            this.pnlBorderNoRekening.Size = new System.Drawing.Size(490, 40);
            this.pnlBorderNoRekening.TabIndex = 1;
            //
            // txtNoRekening
            //
            this.txtNoRekening.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNoRekening.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNoRekening.Font = new System.Drawing.Font("Segoe UI", 11.5F);
            this.txtNoRekening.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtNoRekening.Location = new System.Drawing.Point(12, 10);
            this.txtNoRekening.Name = "txtNoRekening";
            this.txtNoRekening.Size = new System.Drawing.Size(466, 21);
            this.txtNoRekening.TabIndex = 0;
            //
            // lblNoRekening
            //
            this.lblNoRekening.AutoSize = true;
            this.lblNoRekening.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblNoRekening.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblNoRekening.Location = new System.Drawing.Point(0, 0);
            this.lblNoRekening.Name = "lblNoRekening";
            this.lblNoRekening.Size = new System.Drawing.Size(111, 17);
            this.lblNoRekening.TabIndex = 0;
            this.lblNoRekening.Text = "Nomor Rekening";
            //
            // pnlWrapAtasNama
            //
            this.pnlWrapAtasNama.Controls.Add(this.pnlBorderAtasNama);
            this.pnlWrapAtasNama.Controls.Add(this.lblAtasNama);
            this.pnlWrapAtasNama.Location = new System.Drawing.Point(30, 145);
            this.pnlWrapAtasNama.Name = "pnlWrapAtasNama";
            this.pnlWrapAtasNama.Size = new System.Drawing.Size(490, 60);
            this.pnlWrapAtasNama.TabIndex = 2;
            //
            // pnlBorderAtasNama
            //
            this.pnlBorderAtasNama.BackColor = System.Drawing.Color.White;
            this.pnlBorderAtasNama.Controls.Add(this.txtAtasNama);
            this.pnlBorderAtasNama.Location = new System.Drawing.Point(0, 20);
            this.pnlBorderAtasNama.Name = "pnlBorderAtasNama";
            this.pnlBorderAtasNama.Size = new System.Drawing.Size(490, 40);
            this.pnlBorderAtasNama.TabIndex = 1;
            //
            // txtAtasNama
            //
            this.txtAtasNama.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAtasNama.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAtasNama.Font = new System.Drawing.Font("Segoe UI", 11.5F);
            this.txtAtasNama.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtAtasNama.Location = new System.Drawing.Point(12, 10);
            this.txtAtasNama.Name = "txtAtasNama";
            this.txtAtasNama.Size = new System.Drawing.Size(466, 21);
            this.txtAtasNama.TabIndex = 0;
            //
            // lblAtasNama
            //
            this.lblAtasNama.AutoSize = true;
            this.lblAtasNama.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblAtasNama.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblAtasNama.Location = new System.Drawing.Point(0, 0);
            this.lblAtasNama.Name = "lblAtasNama";
            this.lblAtasNama.Size = new System.Drawing.Size(190, 17);
            this.lblAtasNama.TabIndex = 0;
            this.lblAtasNama.Text = "Atas Nama (Pemilik Rekening)";
            //
            // pnlWrapCOA
            //
            this.pnlWrapCOA.Controls.Add(this.pnlBorderCOA);
            this.pnlWrapCOA.Controls.Add(this.lblCOA);
            this.pnlWrapCOA.Location = new System.Drawing.Point(30, 210);
            this.pnlWrapCOA.Name = "pnlWrapCOA";
            this.pnlWrapCOA.Size = new System.Drawing.Size(490, 60);
            this.pnlWrapCOA.TabIndex = 3;
            //
            // pnlBorderCOA
            //
            this.pnlBorderCOA.BackColor = System.Drawing.Color.White;
            this.pnlBorderCOA.Controls.Add(this.cmbCOA);
            this.pnlBorderCOA.Location = new System.Drawing.Point(0, 20);
            this.pnlBorderCOA.Name = "pnlBorderCOA";
            this.pnlBorderCOA.Size = new System.Drawing.Size(490, 40);
            this.pnlBorderCOA.TabIndex = 1;
            //
            // cmbCOA
            //
            this.cmbCOA.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbCOA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCOA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbCOA.Font = new System.Drawing.Font("Segoe UI", 11.5F);
            this.cmbCOA.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.cmbCOA.Location = new System.Drawing.Point(8, 6);
            this.cmbCOA.Name = "cmbCOA";
            this.cmbCOA.Size = new System.Drawing.Size(474, 28);
            this.cmbCOA.TabIndex = 0;
            //
            // lblCOA
            //
            this.lblCOA.AutoSize = true;
            this.lblCOA.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblCOA.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblCOA.Location = new System.Drawing.Point(0, 0);
            this.lblCOA.Name = "lblCOA";
            this.lblCOA.Size = new System.Drawing.Size(214, 17);
            this.lblCOA.TabIndex = 0;
            this.lblCOA.Text = "Tautkan ke Akun Akuntansi (COA)";
            //
            // pnlWrapPeruntukan
            //
            this.pnlWrapPeruntukan.Controls.Add(this.pnlBorderPeruntukan);
            this.pnlWrapPeruntukan.Controls.Add(this.lblPeruntukan);
            this.pnlWrapPeruntukan.Location = new System.Drawing.Point(30, 275);
            this.pnlWrapPeruntukan.Name = "pnlWrapPeruntukan";
            this.pnlWrapPeruntukan.Size = new System.Drawing.Size(490, 60);
            this.pnlWrapPeruntukan.TabIndex = 4;
            //
            // pnlBorderPeruntukan
            //
            this.pnlBorderPeruntukan.BackColor = System.Drawing.Color.White;
            this.pnlBorderPeruntukan.Controls.Add(this.cmbPeruntukan);
            this.pnlBorderPeruntukan.Location = new System.Drawing.Point(0, 20);
            this.pnlBorderPeruntukan.Name = "pnlBorderPeruntukan";
            this.pnlBorderPeruntukan.Size = new System.Drawing.Size(490, 40);
            this.pnlBorderPeruntukan.TabIndex = 1;
            //
            // cmbPeruntukan
            //
            this.cmbPeruntukan.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPeruntukan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPeruntukan.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cmbPeruntukan.Font = new System.Drawing.Font("Segoe UI", 11.5F);
            this.cmbPeruntukan.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.cmbPeruntukan.Items.AddRange(new object[] {
                        "PENERIMAAN PIUTANG",
                        "PEMBAYARAN HUTANG"});
            this.cmbPeruntukan.Location = new System.Drawing.Point(8, 6);
            this.cmbPeruntukan.Name = "cmbPeruntukan";
            this.cmbPeruntukan.Size = new System.Drawing.Size(474, 28);
            this.cmbPeruntukan.TabIndex = 0;
            //
            // lblPeruntukan
            //
            this.lblPeruntukan.AutoSize = true;
            this.lblPeruntukan.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblPeruntukan.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblPeruntukan.Location = new System.Drawing.Point(0, 0);
            this.lblPeruntukan.Name = "lblPeruntukan";
            this.lblPeruntukan.Size = new System.Drawing.Size(138, 17);
            this.lblPeruntukan.TabIndex = 0;
            this.lblPeruntukan.Text = "Peruntukan Transaksi";
            //
            // chkAktif
            //
            this.chkAktif.AutoSize = true;
            this.chkAktif.Checked = true;
            this.chkAktif.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAktif.Depth = 0;
            this.chkAktif.Location = new System.Drawing.Point(30, 345);
            this.chkAktif.Margin = new System.Windows.Forms.Padding(0);
            this.chkAktif.MouseLocation = new System.Drawing.Point(-1, -1);
            this.chkAktif.MouseState = MaterialSkin.MouseState.HOVER;
            this.chkAktif.Name = "chkAktif";
            this.chkAktif.ReadOnly = false;
            this.chkAktif.Ripple = true;
            this.chkAktif.Size = new System.Drawing.Size(318, 37);
            this.chkAktif.TabIndex = 5;
            this.chkAktif.Text = "Rekening Aktif (Tampil di Opsi Tagihan)";
            this.chkAktif.UseVisualStyleBackColor = true;
            //
            // pnlPopupFooter
            //
            this.pnlPopupFooter.BackColor = System.Drawing.Color.FromArgb(248, 249, 250);
            this.pnlPopupFooter.Controls.Add(this.btnBatal);
            this.pnlPopupFooter.Controls.Add(this.btnSimpan);
            this.pnlPopupFooter.Location = new System.Drawing.Point(0, 460);
            this.pnlPopupFooter.Name = "pnlPopupFooter";
            this.pnlPopupFooter.Size = new System.Drawing.Size(550, 70);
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
            this.btnBatal.Location = new System.Drawing.Point(290, 15);
            this.btnBatal.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnBatal.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnBatal.Name = "btnBatal";
            this.btnBatal.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnBatal.Size = new System.Drawing.Size(100, 40);
            this.btnBatal.TabIndex = 0;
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
            this.btnSimpan.Location = new System.Drawing.Point(400, 15);
            this.btnSimpan.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnSimpan.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnSimpan.Name = "btnSimpan";
            this.btnSimpan.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnSimpan.Size = new System.Drawing.Size(120, 40);
            this.btnSimpan.TabIndex = 1;
            this.btnSimpan.Text = "💾 SIMPAN";
            this.btnSimpan.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnSimpan.UseAccentColor = false;
            //
            // pnlPopupHeader
            //
            this.pnlPopupHeader.BackColor = System.Drawing.Color.FromArgb(44, 51, 56);
            this.pnlPopupHeader.Controls.Add(this.lblPopupTitle);
            this.pnlPopupHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlPopupHeader.Name = "pnlPopupHeader";
            this.pnlPopupHeader.Size = new System.Drawing.Size(550, 60);
            this.pnlPopupHeader.TabIndex = 0;
            //
            // lblPopupTitle
            //
            this.lblPopupTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPopupTitle.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Bold);
            this.lblPopupTitle.ForeColor = System.Drawing.Color.White;
            this.lblPopupTitle.Location = new System.Drawing.Point(0, 0);
            this.lblPopupTitle.Name = "lblPopupTitle";
            this.lblPopupTitle.Size = new System.Drawing.Size(550, 60);
            this.lblPopupTitle.TabIndex = 0;
            this.lblPopupTitle.Text = "Data Rekening Bank";
            this.lblPopupTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // Frm_MasterBank
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.pnlMain);
            this.Name = "Frm_MasterBank";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "Master Rekening Bank";
            this.pnlMain.ResumeLayout(false);
            this.cardGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.tableLayoutPanelHeader.ResumeLayout(false);
            this.tableLayoutPanelHeader.PerformLayout();
            this.pnlWrapCariHeader.ResumeLayout(false);
            this.pnlBorderCariHeader.ResumeLayout(false);
            this.pnlBorderCariHeader.PerformLayout();
            this.pnlButtonWrapper.ResumeLayout(false);
            this.pnlPopup.ResumeLayout(false);
            this.pnlPopupBody.ResumeLayout(false);
            this.pnlPopupBody.PerformLayout();
            this.pnlWrapNamaBank.ResumeLayout(false);
            this.pnlWrapNamaBank.PerformLayout();
            this.pnlBorderNamaBank.ResumeLayout(false);
            this.pnlBorderNamaBank.PerformLayout();
            this.pnlWrapNoRekening.ResumeLayout(false);
            this.pnlWrapNoRekening.PerformLayout();
            this.pnlBorderNoRekening.ResumeLayout(false);
            this.pnlBorderNoRekening.PerformLayout();
            this.pnlWrapAtasNama.ResumeLayout(false);
            this.pnlWrapAtasNama.PerformLayout();
            this.pnlBorderAtasNama.ResumeLayout(false);
            this.pnlBorderAtasNama.PerformLayout();
            this.pnlWrapCOA.ResumeLayout(false);
            this.pnlWrapCOA.PerformLayout();
            this.pnlBorderCOA.ResumeLayout(false);
            this.pnlWrapPeruntukan.ResumeLayout(false);
            this.pnlWrapPeruntukan.PerformLayout();
            this.pnlBorderPeruntukan.ResumeLayout(false);
            this.pnlPopupFooter.ResumeLayout(false);
            this.pnlPopupHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
