using System.Windows.Forms;
using System.Drawing;

namespace GalsaNo
{
    partial class Frm_MasterPelanggan_Baru
    {
        private System.ComponentModel.IContainer components = null;

        private Panel pnlMainBackground;
        private Panel pnlPreviewKartu;
        private Panel pnlPreviewHeader;
        private Label lblPreviewTitle;
        private PictureBox picPreviewKartu;
        private Panel pnlPreviewFooter;
        private MaterialSkin.Controls.MaterialButton btnTutupPreview;
        private MaterialSkin.Controls.MaterialButton btnKirimWA;
        private MaterialSkin.Controls.MaterialButton btnCetakKartuFisik;
        
        private Panel pnlPopupContainer;
        private Panel pnlPopupBody;
        private MaterialSkin.Controls.MaterialRadioButton rbPribadi;
        private MaterialSkin.Controls.MaterialRadioButton rbInstansi;
        private MaterialSkin.Controls.MaterialTextBox2 txtKodePelanggan;
        private MaterialSkin.Controls.MaterialTextBox2 txtNamaPelanggan;
        private MaterialSkin.Controls.MaterialTextBox2 txtNoKTP;
        private MaterialSkin.Controls.MaterialTextBox2 txtNPWP;
        private MaterialSkin.Controls.MaterialTextBox2 txtTelepon;
        private MaterialSkin.Controls.MaterialTextBox2 txtPIC;
        private Label lblTglLahir;
        private DateTimePicker dtpTanggalLahir;
        private MaterialSkin.Controls.MaterialCheckbox chkIsMember;
        private MaterialSkin.Controls.MaterialTextBox2 txtTermOfPayment;
        private MaterialSkin.Controls.MaterialTextBox2 txtCreditLimit;
        private MaterialSkin.Controls.MaterialMultiLineTextBox2 txtAlamat;
        private Panel pnlPopupFooter;
        private MaterialSkin.Controls.MaterialButton btnBatal;
        private MaterialSkin.Controls.MaterialButton btnSimpan;
        private Panel pnlPopupHeader;
        private Label lblPopupTitle;

        private MaterialSkin.Controls.MaterialCard pnlGridContainer;
        private DataGridView dgvData;
        private Panel pnlGridFooter;
        private Label lblPaginationInfo;
        private Panel pnlPagingControls;
        private Button btnNext;
        private Button btnPrev;
        private Label lblDari;
        private TextBox txtHalaman;
        private Label lblHalaman;
        
        // Spacer Padding Khusus Aman Antara Header dan Tabel
        private Panel pnlHeaderSpacer;
        private TableLayoutPanel tableLayoutPanelHeader;
        private Label lblTitle;
        private Panel pnlSearchWrapper;
        private MaterialSkin.Controls.MaterialTextBox2 txtCari;
        private MaterialSkin.Controls.MaterialButton btnTambahPelanggan;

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
            this.pnlPopupContainer = new System.Windows.Forms.Panel();
            this.pnlPopupBody = new System.Windows.Forms.Panel();
            this.rbPribadi = new MaterialSkin.Controls.MaterialRadioButton();
            this.rbInstansi = new MaterialSkin.Controls.MaterialRadioButton();
            this.txtKodePelanggan = new MaterialSkin.Controls.MaterialTextBox2();
            this.txtNamaPelanggan = new MaterialSkin.Controls.MaterialTextBox2();
            this.txtNoKTP = new MaterialSkin.Controls.MaterialTextBox2();
            this.txtNPWP = new MaterialSkin.Controls.MaterialTextBox2();
            this.txtTelepon = new MaterialSkin.Controls.MaterialTextBox2();
            this.txtPIC = new MaterialSkin.Controls.MaterialTextBox2();
            this.lblTglLahir = new System.Windows.Forms.Label();
            this.dtpTanggalLahir = new System.Windows.Forms.DateTimePicker();
            this.txtTermOfPayment = new MaterialSkin.Controls.MaterialTextBox2();
            this.txtCreditLimit = new MaterialSkin.Controls.MaterialTextBox2();
            this.txtAlamat = new MaterialSkin.Controls.MaterialMultiLineTextBox2();
            this.chkIsMember = new MaterialSkin.Controls.MaterialCheckbox();
            this.pnlPopupFooter = new System.Windows.Forms.Panel();
            this.btnBatal = new MaterialSkin.Controls.MaterialButton();
            this.btnSimpan = new MaterialSkin.Controls.MaterialButton();
            this.pnlPopupHeader = new System.Windows.Forms.Panel();
            this.lblPopupTitle = new System.Windows.Forms.Label();
            this.pnlPreviewKartu = new System.Windows.Forms.Panel();
            this.picPreviewKartu = new System.Windows.Forms.PictureBox();
            this.pnlPreviewFooter = new System.Windows.Forms.Panel();
            this.btnTutupPreview = new MaterialSkin.Controls.MaterialButton();
            this.btnKirimWA = new MaterialSkin.Controls.MaterialButton();
            this.btnCetakKartuFisik = new MaterialSkin.Controls.MaterialButton();
            this.pnlPreviewHeader = new System.Windows.Forms.Panel();
            this.lblPreviewTitle = new System.Windows.Forms.Label();
            
            this.pnlHeaderSpacer = new System.Windows.Forms.Panel();
            this.tableLayoutPanelHeader = new System.Windows.Forms.TableLayoutPanel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlSearchWrapper = new System.Windows.Forms.Panel();
            this.txtCari = new MaterialSkin.Controls.MaterialTextBox2();
            this.btnTambahPelanggan = new MaterialSkin.Controls.MaterialButton();
            
            // Init SuspendLayout untuk Kalkulasi Sisipan Susunan Layout Kedua Belah Pihak Sangat Ringan
            this.pnlMainBackground.SuspendLayout();
            this.pnlGridContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.pnlGridFooter.SuspendLayout();
            this.pnlPagingControls.SuspendLayout();
            this.pnlPopupContainer.SuspendLayout();
            this.pnlPopupBody.SuspendLayout();
            this.pnlPopupFooter.SuspendLayout();
            this.pnlPopupHeader.SuspendLayout();
            this.pnlPreviewKartu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPreviewKartu)).BeginInit();
            this.pnlPreviewFooter.SuspendLayout();
            this.pnlPreviewHeader.SuspendLayout();
            this.tableLayoutPanelHeader.SuspendLayout();
            this.pnlSearchWrapper.SuspendLayout();
            this.SuspendLayout();

            // 
            // pnlMainBackground
            // 
            this.pnlMainBackground.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            this.pnlMainBackground.Controls.Add(this.pnlGridContainer);
            this.pnlMainBackground.Controls.Add(this.pnlPopupContainer);
            this.pnlMainBackground.Controls.Add(this.pnlPreviewKartu); // Sisipkan Panel Preview Overlay di bawah Popup
            this.pnlMainBackground.Controls.Add(this.pnlHeaderSpacer); // Header harus di atas Padding Spacer
            this.pnlMainBackground.Controls.Add(this.tableLayoutPanelHeader);
            this.pnlMainBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainBackground.Location = new System.Drawing.Point(0, 0);
            this.pnlMainBackground.Name = "pnlMainBackground";
            this.pnlMainBackground.Padding = new System.Windows.Forms.Padding(20); // Padding Atas 20 agar tidak mepet atas
            this.pnlMainBackground.Size = new System.Drawing.Size(1024, 768);
            this.pnlMainBackground.TabIndex = 0;
            
            // 
            // pnlGridContainer
            // 
            this.pnlGridContainer.BackColor = System.Drawing.Color.White;
            this.pnlGridContainer.Controls.Add(this.dgvData);
            this.pnlGridContainer.Controls.Add(this.pnlGridFooter);
            this.pnlGridContainer.Depth = 0;
            this.pnlGridContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGridContainer.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.pnlGridContainer.Location = new System.Drawing.Point(20, 105); // KOORDINAT ATAS 105 MUTLAK!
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
            this.lblPaginationInfo.Text = "Menampilkan 1-25 dari 250 pelanggan";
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
            // PopupContainer
            // 
            this.pnlPopupContainer.BackColor = System.Drawing.Color.White;
            this.pnlPopupContainer.Controls.Add(this.pnlPopupBody);
            this.pnlPopupContainer.Controls.Add(this.pnlPopupFooter);
            this.pnlPopupContainer.Controls.Add(this.pnlPopupHeader);
            this.pnlPopupContainer.Location = new System.Drawing.Point(112, 50);
            this.pnlPopupContainer.Name = "pnlPopupContainer";
            this.pnlPopupContainer.Size = new System.Drawing.Size(800, 600);
            this.pnlPopupContainer.TabIndex = 2;
            this.pnlPopupContainer.Visible = false;

            // 
            // pnlPopupBody
            // 
            this.pnlPopupBody.AutoScroll = true;
            this.pnlPopupBody.Controls.Add(this.rbPribadi);
            this.pnlPopupBody.Controls.Add(this.rbInstansi);
            this.pnlPopupBody.Controls.Add(this.txtKodePelanggan);
            this.pnlPopupBody.Controls.Add(this.txtNamaPelanggan);
            this.pnlPopupBody.Controls.Add(this.txtNoKTP);
            this.pnlPopupBody.Controls.Add(this.txtNPWP);
            this.pnlPopupBody.Controls.Add(this.txtTelepon);
            this.pnlPopupBody.Controls.Add(this.txtPIC);
            this.pnlPopupBody.Controls.Add(this.lblTglLahir);
            this.pnlPopupBody.Controls.Add(this.dtpTanggalLahir);
            this.pnlPopupBody.Controls.Add(this.txtTermOfPayment);
            this.pnlPopupBody.Controls.Add(this.txtCreditLimit);
            this.pnlPopupBody.Controls.Add(this.txtAlamat);
            this.pnlPopupBody.Controls.Add(this.chkIsMember);
            this.pnlPopupBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPopupBody.Location = new System.Drawing.Point(0, 60);
            this.pnlPopupBody.Name = "pnlPopupBody";
            this.pnlPopupBody.Padding = new System.Windows.Forms.Padding(30);
            this.pnlPopupBody.Size = new System.Drawing.Size(800, 470);
            this.pnlPopupBody.TabIndex = 1;

            // rbPribadi
            this.rbPribadi.AutoSize = true;
            this.rbPribadi.Checked = true;
            this.rbPribadi.Depth = 0;
            this.rbPribadi.Location = new System.Drawing.Point(30, 10);
            this.rbPribadi.Margin = new System.Windows.Forms.Padding(0);
            this.rbPribadi.MouseLocation = new System.Drawing.Point(-1, -1);
            this.rbPribadi.MouseState = MaterialSkin.MouseState.HOVER;
            this.rbPribadi.Name = "rbPribadi";
            this.rbPribadi.Ripple = true;
            this.rbPribadi.Size = new System.Drawing.Size(165, 37);
            this.rbPribadi.TabIndex = 0;
            this.rbPribadi.TabStop = true;
            this.rbPribadi.Text = "Pelanggan Pribadi";
            this.rbPribadi.UseVisualStyleBackColor = true;

            // rbInstansi
            this.rbInstansi.AutoSize = true;
            this.rbInstansi.Depth = 0;
            this.rbInstansi.Location = new System.Drawing.Point(254, 10);
            this.rbInstansi.Margin = new System.Windows.Forms.Padding(0);
            this.rbInstansi.MouseLocation = new System.Drawing.Point(-1, -1);
            this.rbInstansi.MouseState = MaterialSkin.MouseState.HOVER;
            this.rbInstansi.Name = "rbInstansi";
            this.rbInstansi.Ripple = true;
            this.rbInstansi.Size = new System.Drawing.Size(206, 37);
            this.rbInstansi.TabIndex = 1;
            this.rbInstansi.Text = "Pelanggan Instansi / PT";
            this.rbInstansi.UseVisualStyleBackColor = true;

            // txtKodePelanggan
            this.txtKodePelanggan.AnimateReadOnly = false;
            this.txtKodePelanggan.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.txtKodePelanggan.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtKodePelanggan.Depth = 0;
            this.txtKodePelanggan.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtKodePelanggan.HideSelection = true;
            this.txtKodePelanggan.Hint = "Kode Pelanggan (Auto)";
            this.txtKodePelanggan.LeadingIcon = null;
            this.txtKodePelanggan.Location = new System.Drawing.Point(30, 60);
            this.txtKodePelanggan.MaxLength = 32767;
            this.txtKodePelanggan.MouseState = MaterialSkin.MouseState.OUT;
            this.txtKodePelanggan.Name = "txtKodePelanggan";
            this.txtKodePelanggan.PasswordChar = '\0';
            this.txtKodePelanggan.PrefixSuffixText = null;
            this.txtKodePelanggan.ReadOnly = true;
            this.txtKodePelanggan.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtKodePelanggan.SelectedText = "";
            this.txtKodePelanggan.SelectionLength = 0;
            this.txtKodePelanggan.SelectionStart = 0;
            this.txtKodePelanggan.ShortcutsEnabled = true;
            this.txtKodePelanggan.Size = new System.Drawing.Size(350, 48);
            this.txtKodePelanggan.TabIndex = 2;
            this.txtKodePelanggan.TabStop = false;
            this.txtKodePelanggan.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtKodePelanggan.TrailingIcon = null;
            this.txtKodePelanggan.UseSystemPasswordChar = false;

            // txtNamaPelanggan
            this.txtNamaPelanggan.AnimateReadOnly = false;
            this.txtNamaPelanggan.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.txtNamaPelanggan.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtNamaPelanggan.Depth = 0;
            this.txtNamaPelanggan.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtNamaPelanggan.HideSelection = true;
            this.txtNamaPelanggan.Hint = "Nama Lengkap / Instansi (*)";
            this.txtNamaPelanggan.LeadingIcon = null;
            this.txtNamaPelanggan.Location = new System.Drawing.Point(400, 60);
            this.txtNamaPelanggan.MaxLength = 32767;
            this.txtNamaPelanggan.MouseState = MaterialSkin.MouseState.OUT;
            this.txtNamaPelanggan.Name = "txtNamaPelanggan";
            this.txtNamaPelanggan.PasswordChar = '\0';
            this.txtNamaPelanggan.PrefixSuffixText = null;
            this.txtNamaPelanggan.ReadOnly = false;
            this.txtNamaPelanggan.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtNamaPelanggan.SelectedText = "";
            this.txtNamaPelanggan.SelectionLength = 0;
            this.txtNamaPelanggan.SelectionStart = 0;
            this.txtNamaPelanggan.ShortcutsEnabled = true;
            this.txtNamaPelanggan.Size = new System.Drawing.Size(350, 48);
            this.txtNamaPelanggan.TabIndex = 3;
            this.txtNamaPelanggan.TabStop = false;
            this.txtNamaPelanggan.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNamaPelanggan.TrailingIcon = null;
            this.txtNamaPelanggan.UseSystemPasswordChar = false;

            // txtNoKTP
            this.txtNoKTP.AnimateReadOnly = false;
            this.txtNoKTP.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.txtNoKTP.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtNoKTP.Depth = 0;
            this.txtNoKTP.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtNoKTP.HideSelection = true;
            this.txtNoKTP.Hint = "Nomor KTP";
            this.txtNoKTP.LeadingIcon = null;
            this.txtNoKTP.Location = new System.Drawing.Point(30, 125);
            this.txtNoKTP.MaxLength = 16;
            this.txtNoKTP.MouseState = MaterialSkin.MouseState.OUT;
            this.txtNoKTP.Name = "txtNoKTP";
            this.txtNoKTP.PasswordChar = '\0';
            this.txtNoKTP.PrefixSuffixText = null;
            this.txtNoKTP.ReadOnly = false;
            this.txtNoKTP.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtNoKTP.SelectedText = "";
            this.txtNoKTP.SelectionLength = 0;
            this.txtNoKTP.SelectionStart = 0;
            this.txtNoKTP.ShortcutsEnabled = true;
            this.txtNoKTP.Size = new System.Drawing.Size(350, 48);
            this.txtNoKTP.TabIndex = 4;
            this.txtNoKTP.TabStop = false;
            this.txtNoKTP.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNoKTP.TrailingIcon = null;
            this.txtNoKTP.UseSystemPasswordChar = false;

            // txtNPWP
            this.txtNPWP.AnimateReadOnly = false;
            this.txtNPWP.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.txtNPWP.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtNPWP.Depth = 0;
            this.txtNPWP.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtNPWP.HideSelection = true;
            this.txtNPWP.Hint = "Nomor NPWP";
            this.txtNPWP.LeadingIcon = null;
            this.txtNPWP.Location = new System.Drawing.Point(400, 125);
            this.txtNPWP.MaxLength = 30;
            this.txtNPWP.MouseState = MaterialSkin.MouseState.OUT;
            this.txtNPWP.Name = "txtNPWP";
            this.txtNPWP.PasswordChar = '\0';
            this.txtNPWP.PrefixSuffixText = null;
            this.txtNPWP.ReadOnly = false;
            this.txtNPWP.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtNPWP.SelectedText = "";
            this.txtNPWP.SelectionLength = 0;
            this.txtNPWP.SelectionStart = 0;
            this.txtNPWP.ShortcutsEnabled = true;
            this.txtNPWP.Size = new System.Drawing.Size(350, 48);
            this.txtNPWP.TabIndex = 5;
            this.txtNPWP.TabStop = false;
            this.txtNPWP.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtNPWP.TrailingIcon = null;
            this.txtNPWP.UseSystemPasswordChar = false;

            // txtTelepon
            this.txtTelepon.AnimateReadOnly = false;
            this.txtTelepon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.txtTelepon.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTelepon.Depth = 0;
            this.txtTelepon.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTelepon.HideSelection = true;
            this.txtTelepon.Hint = "No HP / WA (*)";
            this.txtTelepon.LeadingIcon = null;
            this.txtTelepon.Location = new System.Drawing.Point(30, 190);
            this.txtTelepon.MaxLength = 32767;
            this.txtTelepon.MouseState = MaterialSkin.MouseState.OUT;
            this.txtTelepon.Name = "txtTelepon";
            this.txtTelepon.PasswordChar = '\0';
            this.txtTelepon.PrefixSuffixText = null;
            this.txtTelepon.ReadOnly = false;
            this.txtTelepon.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtTelepon.SelectedText = "";
            this.txtTelepon.SelectionLength = 0;
            this.txtTelepon.SelectionStart = 0;
            this.txtTelepon.ShortcutsEnabled = true;
            this.txtTelepon.Size = new System.Drawing.Size(350, 48);
            this.txtTelepon.TabIndex = 6;
            this.txtTelepon.TabStop = false;
            this.txtTelepon.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtTelepon.TrailingIcon = null;
            this.txtTelepon.UseSystemPasswordChar = false;

            // txtPIC
            this.txtPIC.AnimateReadOnly = false;
            this.txtPIC.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.txtPIC.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtPIC.Depth = 0;
            this.txtPIC.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtPIC.HideSelection = true;
            this.txtPIC.Hint = "Nama PIC (Kontak Person)";
            this.txtPIC.LeadingIcon = null;
            this.txtPIC.Location = new System.Drawing.Point(400, 190);
            this.txtPIC.MaxLength = 100;
            this.txtPIC.MouseState = MaterialSkin.MouseState.OUT;
            this.txtPIC.Name = "txtPIC";
            this.txtPIC.PasswordChar = '\0';
            this.txtPIC.PrefixSuffixText = null;
            this.txtPIC.ReadOnly = false;
            this.txtPIC.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPIC.SelectedText = "";
            this.txtPIC.SelectionLength = 0;
            this.txtPIC.SelectionStart = 0;
            this.txtPIC.ShortcutsEnabled = true;
            this.txtPIC.Size = new System.Drawing.Size(350, 48);
            this.txtPIC.TabIndex = 7;
            this.txtPIC.TabStop = false;
            this.txtPIC.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtPIC.TrailingIcon = null;
            this.txtPIC.UseSystemPasswordChar = false;

            // lblTglLahir
            this.lblTglLahir.AutoSize = true;
            this.lblTglLahir.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTglLahir.ForeColor = System.Drawing.Color.Gray;
            this.lblTglLahir.Location = new System.Drawing.Point(26, 255);
            this.lblTglLahir.Name = "lblTglLahir";
            this.lblTglLahir.Size = new System.Drawing.Size(89, 19);
            this.lblTglLahir.TabIndex = 8;
            this.lblTglLahir.Text = "Tanggal Lahir";

            // dtpTanggalLahir
            this.dtpTanggalLahir.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpTanggalLahir.Location = new System.Drawing.Point(30, 277);
            this.dtpTanggalLahir.Name = "dtpTanggalLahir";
            this.dtpTanggalLahir.Size = new System.Drawing.Size(218, 32);
            this.dtpTanggalLahir.TabIndex = 9;

            // txtTermOfPayment
            this.txtTermOfPayment.AnimateReadOnly = false;
            this.txtTermOfPayment.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.txtTermOfPayment.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtTermOfPayment.Depth = 0;
            this.txtTermOfPayment.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtTermOfPayment.HideSelection = true;
            this.txtTermOfPayment.Hint = "Default Jatuh Tempo (Hari)";
            this.txtTermOfPayment.LeadingIcon = null;
            this.txtTermOfPayment.Location = new System.Drawing.Point(271, 268);
            this.txtTermOfPayment.MaxLength = 4;
            this.txtTermOfPayment.MouseState = MaterialSkin.MouseState.OUT;
            this.txtTermOfPayment.Name = "txtTermOfPayment";
            this.txtTermOfPayment.PasswordChar = '\0';
            this.txtTermOfPayment.PrefixSuffixText = null;
            this.txtTermOfPayment.ReadOnly = false;
            this.txtTermOfPayment.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtTermOfPayment.SelectedText = "";
            this.txtTermOfPayment.SelectionLength = 0;
            this.txtTermOfPayment.SelectionStart = 0;
            this.txtTermOfPayment.ShortcutsEnabled = true;
            this.txtTermOfPayment.Size = new System.Drawing.Size(225, 48);
            this.txtTermOfPayment.TabIndex = 10;
            this.txtTermOfPayment.TabStop = false;
            this.txtTermOfPayment.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtTermOfPayment.TrailingIcon = null;
            this.txtTermOfPayment.UseSystemPasswordChar = false;

            // txtCreditLimit
            this.txtCreditLimit.AnimateReadOnly = false;
            this.txtCreditLimit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.txtCreditLimit.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtCreditLimit.Depth = 0;
            this.txtCreditLimit.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtCreditLimit.HideSelection = true;
            this.txtCreditLimit.Hint = "Batas Kredit Maksimal (Rp)";
            this.txtCreditLimit.LeadingIcon = null;
            this.txtCreditLimit.Location = new System.Drawing.Point(502, 268);
            this.txtCreditLimit.MaxLength = 32767;
            this.txtCreditLimit.MouseState = MaterialSkin.MouseState.OUT;
            this.txtCreditLimit.Name = "txtCreditLimit";
            this.txtCreditLimit.PasswordChar = '\0';
            this.txtCreditLimit.PrefixSuffix = MaterialSkin.Controls.MaterialTextBox2.PrefixSuffixTypes.Prefix;
            this.txtCreditLimit.PrefixSuffixText = "Rp ";
            this.txtCreditLimit.ReadOnly = false;
            this.txtCreditLimit.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCreditLimit.SelectedText = "";
            this.txtCreditLimit.SelectionLength = 0;
            this.txtCreditLimit.SelectionStart = 0;
            this.txtCreditLimit.ShortcutsEnabled = true;
            this.txtCreditLimit.Size = new System.Drawing.Size(248, 48);
            this.txtCreditLimit.TabIndex = 11;
            this.txtCreditLimit.TabStop = false;
            this.txtCreditLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtCreditLimit.TrailingIcon = null;
            this.txtCreditLimit.UseSystemPasswordChar = false;

            // txtAlamat
            this.txtAlamat.AnimateReadOnly = false;
            this.txtAlamat.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.txtAlamat.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtAlamat.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtAlamat.Depth = 0;
            this.txtAlamat.HideSelection = true;
            this.txtAlamat.Hint = "Alamat Lengkap (*)";
            this.txtAlamat.Location = new System.Drawing.Point(30, 330);
            this.txtAlamat.MaxLength = 32767;
            this.txtAlamat.MouseState = MaterialSkin.MouseState.OUT;
            this.txtAlamat.Name = "txtAlamat";
            this.txtAlamat.PasswordChar = '\0';
            this.txtAlamat.ReadOnly = false;
            this.txtAlamat.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txtAlamat.SelectedText = "";
            this.txtAlamat.SelectionLength = 0;
            this.txtAlamat.SelectionStart = 0;
            this.txtAlamat.ShortcutsEnabled = true;
            this.txtAlamat.Size = new System.Drawing.Size(720, 100);
            this.txtAlamat.TabIndex = 12;
            this.txtAlamat.TabStop = false;
            this.txtAlamat.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtAlamat.UseSystemPasswordChar = false;

            // chkIsMember
            this.chkIsMember.AutoSize = true;
            this.chkIsMember.Depth = 0;
            this.chkIsMember.Location = new System.Drawing.Point(30, 445);
            this.chkIsMember.Margin = new System.Windows.Forms.Padding(0);
            this.chkIsMember.MouseLocation = new System.Drawing.Point(-1, -1);
            this.chkIsMember.MouseState = MaterialSkin.MouseState.HOVER;
            this.chkIsMember.Name = "chkIsMember";
            this.chkIsMember.ReadOnly = false;
            this.chkIsMember.Ripple = true;
            this.chkIsMember.Size = new System.Drawing.Size(270, 37);
            this.chkIsMember.TabIndex = 13;
            this.chkIsMember.Text = "Daftarkan Sebagai Member Toko";
            this.chkIsMember.UseVisualStyleBackColor = true;

            // 
            // pnlPopupFooter
            // 
            this.pnlPopupFooter.BackColor = System.Drawing.Color.FromArgb(248, 249, 250);
            this.pnlPopupFooter.Controls.Add(this.btnBatal);
            this.pnlPopupFooter.Controls.Add(this.btnSimpan);
            this.pnlPopupFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlPopupFooter.Location = new System.Drawing.Point(0, 530);
            this.pnlPopupFooter.Name = "pnlPopupFooter";
            this.pnlPopupFooter.Size = new System.Drawing.Size(800, 70);
            this.pnlPopupFooter.TabIndex = 2;

            // btnBatal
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
            this.btnBatal.Size = new System.Drawing.Size(100, 36);
            this.btnBatal.TabIndex = 1;
            this.btnBatal.Text = "BATAL";
            this.btnBatal.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            this.btnBatal.UseAccentColor = false;

            // btnSimpan
            this.btnSimpan.AutoSize = false;
            this.btnSimpan.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSimpan.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnSimpan.Depth = 0;
            this.btnSimpan.HighEmphasis = true;
            this.btnSimpan.Icon = null;
            this.btnSimpan.Location = new System.Drawing.Point(648, 15);
            this.btnSimpan.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnSimpan.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnSimpan.Name = "btnSimpan";
            this.btnSimpan.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnSimpan.Size = new System.Drawing.Size(120, 36);
            this.btnSimpan.TabIndex = 2;
            this.btnSimpan.Text = "💾 SIMPAN";
            this.btnSimpan.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnSimpan.UseAccentColor = false;

            // 
            // pnlPopupHeader
            // 
            this.pnlPopupHeader.BackColor = System.Drawing.Color.FromArgb(44, 51, 56);
            this.pnlPopupHeader.Controls.Add(this.lblPopupTitle);
            this.pnlPopupHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPopupHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlPopupHeader.Name = "pnlPopupHeader";
            this.pnlPopupHeader.Size = new System.Drawing.Size(800, 60);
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
            this.lblPopupTitle.Size = new System.Drawing.Size(800, 60);
            this.lblPopupTitle.TabIndex = 0;
            this.lblPopupTitle.Text = "Tambah Pelanggan Baru";
            this.lblPopupTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // 
            // pnlPreviewKartu
            // 
            this.pnlPreviewKartu.BackColor = System.Drawing.Color.White;
            this.pnlPreviewKartu.Controls.Add(this.picPreviewKartu);
            this.pnlPreviewKartu.Controls.Add(this.pnlPreviewFooter);
            this.pnlPreviewKartu.Controls.Add(this.pnlPreviewHeader);
            this.pnlPreviewKartu.Location = new System.Drawing.Point(100, 100);
            this.pnlPreviewKartu.Name = "pnlPreviewKartu";
            this.pnlPreviewKartu.Size = new System.Drawing.Size(800, 560);
            this.pnlPreviewKartu.TabIndex = 4;
            this.pnlPreviewKartu.Visible = false;

            // 
            // picPreviewKartu
            // 
            this.picPreviewKartu.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            this.picPreviewKartu.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picPreviewKartu.Location = new System.Drawing.Point(0, 60);
            this.picPreviewKartu.Name = "picPreviewKartu";
            this.picPreviewKartu.Padding = new System.Windows.Forms.Padding(20);
            this.picPreviewKartu.Size = new System.Drawing.Size(800, 422);
            this.picPreviewKartu.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picPreviewKartu.TabIndex = 1;
            this.picPreviewKartu.TabStop = false;

            // 
            // pnlPreviewFooter
            // 
            this.pnlPreviewFooter.BackColor = System.Drawing.Color.FromArgb(248, 249, 250);
            this.pnlPreviewFooter.Controls.Add(this.btnTutupPreview);
            this.pnlPreviewFooter.Controls.Add(this.btnKirimWA);
            this.pnlPreviewFooter.Controls.Add(this.btnCetakKartuFisik);
            this.pnlPreviewFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlPreviewFooter.Location = new System.Drawing.Point(0, 482);
            this.pnlPreviewFooter.Name = "pnlPreviewFooter";
            this.pnlPreviewFooter.Size = new System.Drawing.Size(800, 78);
            this.pnlPreviewFooter.TabIndex = 2;

            // btnTutupPreview
            this.btnTutupPreview.AutoSize = false;
            this.btnTutupPreview.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnTutupPreview.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnTutupPreview.Depth = 0;
            this.btnTutupPreview.HighEmphasis = true;
            this.btnTutupPreview.Icon = null;
            this.btnTutupPreview.Location = new System.Drawing.Point(623, 16);
            this.btnTutupPreview.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnTutupPreview.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnTutupPreview.Name = "btnTutupPreview";
            this.btnTutupPreview.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnTutupPreview.Size = new System.Drawing.Size(120, 46);
            this.btnTutupPreview.TabIndex = 2;
            this.btnTutupPreview.Text = "TUTUP";
            this.btnTutupPreview.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            this.btnTutupPreview.UseAccentColor = false;

            // btnKirimWA
            this.btnKirimWA.AutoSize = false;
            this.btnKirimWA.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnKirimWA.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnKirimWA.Depth = 0;
            this.btnKirimWA.HighEmphasis = true;
            this.btnKirimWA.Icon = null;
            this.btnKirimWA.Location = new System.Drawing.Point(242, 16);
            this.btnKirimWA.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnKirimWA.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnKirimWA.Name = "btnKirimWA";
            this.btnKirimWA.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnKirimWA.Size = new System.Drawing.Size(250, 46);
            this.btnKirimWA.TabIndex = 1;
            this.btnKirimWA.Text = "📱 KIRIM VIA WHATSAPP";
            this.btnKirimWA.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnKirimWA.UseAccentColor = true;

            // btnCetakKartuFisik
            this.btnCetakKartuFisik.AutoSize = false;
            this.btnCetakKartuFisik.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCetakKartuFisik.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnCetakKartuFisik.Depth = 0;
            this.btnCetakKartuFisik.HighEmphasis = true;
            this.btnCetakKartuFisik.Icon = null;
            this.btnCetakKartuFisik.Location = new System.Drawing.Point(54, 16);
            this.btnCetakKartuFisik.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnCetakKartuFisik.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnCetakKartuFisik.Name = "btnCetakKartuFisik";
            this.btnCetakKartuFisik.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnCetakKartuFisik.Size = new System.Drawing.Size(180, 46);
            this.btnCetakKartuFisik.TabIndex = 0;
            this.btnCetakKartuFisik.Text = "🖨\uFE0F CETAK KARTU";
            this.btnCetakKartuFisik.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnCetakKartuFisik.UseAccentColor = false;

            // 
            // pnlPreviewHeader
            // 
            this.pnlPreviewHeader.BackColor = System.Drawing.Color.FromArgb(44, 51, 56);
            this.pnlPreviewHeader.Controls.Add(this.lblPreviewTitle);
            this.pnlPreviewHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlPreviewHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlPreviewHeader.Name = "pnlPreviewHeader";
            this.pnlPreviewHeader.Size = new System.Drawing.Size(800, 60);
            this.pnlPreviewHeader.TabIndex = 0;

            // 
            // lblPreviewTitle
            // 
            this.lblPreviewTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPreviewTitle.Font = new System.Drawing.Font("Segoe UI", 16F, System.Drawing.FontStyle.Bold);
            this.lblPreviewTitle.ForeColor = System.Drawing.Color.White;
            this.lblPreviewTitle.Location = new System.Drawing.Point(0, 0);
            this.lblPreviewTitle.Name = "lblPreviewTitle";
            this.lblPreviewTitle.Size = new System.Drawing.Size(800, 60);
            this.lblPreviewTitle.TabIndex = 0;
            this.lblPreviewTitle.Text = "PREVIEW KARTU MEMBER";
            this.lblPreviewTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            // 
            // pnlHeaderSpacer
            // 
            this.pnlHeaderSpacer.BackColor = System.Drawing.Color.Transparent;
            this.pnlHeaderSpacer.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeaderSpacer.Location = new System.Drawing.Point(20, 90); // Tepat di bawahnya header table (20 + 70 = 90px)
            this.pnlHeaderSpacer.Name = "pnlHeaderSpacer";
            this.pnlHeaderSpacer.Size = new System.Drawing.Size(984, 15);
            this.pnlHeaderSpacer.TabIndex = 3;

            // 
            // tableLayoutPanelHeader
            // 
            this.tableLayoutPanelHeader.ColumnCount = 3;
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelHeader.Controls.Add(this.lblTitle, 0, 0);
            this.tableLayoutPanelHeader.Controls.Add(this.pnlSearchWrapper, 1, 0);
            this.tableLayoutPanelHeader.Controls.Add(this.btnTambahPelanggan, 2, 0);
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
            this.lblTitle.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.Location = new System.Drawing.Point(3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.lblTitle.Size = new System.Drawing.Size(252, 70);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "         Data Pelanggan";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 
            // pnlSearchWrapper
            // 
            this.pnlSearchWrapper.Controls.Add(this.txtCari);
            this.pnlSearchWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSearchWrapper.Location = new System.Drawing.Point(261, 3);
            this.pnlSearchWrapper.Name = "pnlSearchWrapper";
            this.pnlSearchWrapper.Padding = new System.Windows.Forms.Padding(10, 10, 20, 10);
            this.pnlSearchWrapper.Size = new System.Drawing.Size(490, 64);
            this.pnlSearchWrapper.TabIndex = 1;

            // 
            // txtCari
            // 
            this.txtCari.AnimateReadOnly = false;
            this.txtCari.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.txtCari.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.txtCari.Depth = 0;
            this.txtCari.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCari.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtCari.HideSelection = true;
            this.txtCari.Hint = "🔍 Cari Nama / Tgl Lahir / No HP...";
            this.txtCari.LeadingIcon = null;
            this.txtCari.Location = new System.Drawing.Point(10, 10);
            this.txtCari.MaxLength = 32767;
            this.txtCari.MouseState = MaterialSkin.MouseState.OUT;
            this.txtCari.Name = "txtCari";
            this.txtCari.PasswordChar = '\0';
            this.txtCari.PrefixSuffixText = null;
            this.txtCari.ReadOnly = false;
            this.txtCari.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtCari.SelectedText = "";
            this.txtCari.SelectionLength = 0;
            this.txtCari.SelectionStart = 0;
            this.txtCari.ShortcutsEnabled = true;
            this.txtCari.Size = new System.Drawing.Size(460, 48);
            this.txtCari.TabIndex = 1;
            this.txtCari.TabStop = false;
            this.txtCari.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtCari.TrailingIcon = null;
            this.txtCari.UseSystemPasswordChar = false;

            // 
            // btnTambahPelanggan
            // 
            this.btnTambahPelanggan.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnTambahPelanggan.AutoSize = false;
            this.btnTambahPelanggan.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnTambahPelanggan.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnTambahPelanggan.Depth = 0;
            this.btnTambahPelanggan.HighEmphasis = true;
            this.btnTambahPelanggan.Icon = null;
            this.btnTambahPelanggan.Location = new System.Drawing.Point(764, 17);
            this.btnTambahPelanggan.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnTambahPelanggan.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnTambahPelanggan.Name = "btnTambahPelanggan";
            this.btnTambahPelanggan.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnTambahPelanggan.Size = new System.Drawing.Size(220, 36);
            this.btnTambahPelanggan.TabIndex = 2;
            this.btnTambahPelanggan.Text = "➕ TAMBAH PELANGGAN";
            this.btnTambahPelanggan.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnTambahPelanggan.UseAccentColor = false;
            
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.pnlMainBackground);
            this.Name = "Frm_MasterPelanggan_Baru";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "Master Data Pelanggan";
            
            // Resume Layout
            this.pnlMainBackground.ResumeLayout(false);
            this.pnlGridContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.pnlGridFooter.ResumeLayout(false);
            this.pnlPagingControls.ResumeLayout(false);
            this.pnlPagingControls.PerformLayout();
            this.pnlPopupContainer.ResumeLayout(false);
            this.pnlPopupBody.ResumeLayout(false);
            this.pnlPopupBody.PerformLayout();
            this.pnlPopupFooter.ResumeLayout(false);
            this.pnlPopupHeader.ResumeLayout(false);
            this.pnlPreviewKartu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picPreviewKartu)).EndInit();
            this.pnlPreviewFooter.ResumeLayout(false);
            this.pnlPreviewHeader.ResumeLayout(false);
            this.tableLayoutPanelHeader.ResumeLayout(false);
            this.tableLayoutPanelHeader.PerformLayout();
            this.pnlSearchWrapper.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
