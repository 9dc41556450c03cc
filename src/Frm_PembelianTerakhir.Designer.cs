namespace GalsaNo
{
    partial class Frm_PembelianTerakhir
    {
        private global::System.ComponentModel.IContainer components = null;
        private global::System.Windows.Forms.Panel pnlMainBackground;
        private global::System.Windows.Forms.TableLayoutPanel tableLayoutPanelHeader;
        private global::System.Windows.Forms.Label lblTitle;
        private global::System.Windows.Forms.Panel pnlWrapCariHeader;
        private global::System.Windows.Forms.Panel pnlBorderCariHeader;
        private global::System.Windows.Forms.TextBox txtCari;
        private MaterialSkin.Controls.MaterialCheckbox chkPilihSemua;
        private global::System.Windows.Forms.Panel pnlHeaderSpacer;
        private MaterialSkin.Controls.MaterialCard pnlGridContainer;
        private global::System.Windows.Forms.DataGridView dgvData;
        private global::System.Windows.Forms.Panel pnlFooter;
        private global::System.Windows.Forms.TableLayoutPanel tlpFooterButtons;
        private MaterialSkin.Controls.MaterialButton btnCetak;
        private MaterialSkin.Controls.MaterialButton btnPreview;
        private MaterialSkin.Controls.MaterialButton btnExcel;
        private MaterialSkin.Controls.MaterialButton btnPDF;
        private MaterialSkin.Controls.MaterialButton btnWhatsApp;
        private global::System.Windows.Forms.Timer searchTimer;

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
            this.pnlMainBackground = new global::System.Windows.Forms.Panel();
            this.tableLayoutPanelHeader = new global::System.Windows.Forms.TableLayoutPanel();
            this.lblTitle = new global::System.Windows.Forms.Label();
            this.pnlWrapCariHeader = new global::System.Windows.Forms.Panel();
            this.pnlBorderCariHeader = new global::System.Windows.Forms.Panel();
            this.txtCari = new global::System.Windows.Forms.TextBox();
            this.chkPilihSemua = new MaterialSkin.Controls.MaterialCheckbox();
            this.pnlHeaderSpacer = new global::System.Windows.Forms.Panel();
            this.pnlGridContainer = new MaterialSkin.Controls.MaterialCard();
            this.dgvData = new global::System.Windows.Forms.DataGridView();
            this.pnlFooter = new global::System.Windows.Forms.Panel();
            this.tlpFooterButtons = new global::System.Windows.Forms.TableLayoutPanel();
            this.btnCetak = new MaterialSkin.Controls.MaterialButton();
            this.btnPreview = new MaterialSkin.Controls.MaterialButton();
            this.btnExcel = new MaterialSkin.Controls.MaterialButton();
            this.btnPDF = new MaterialSkin.Controls.MaterialButton();
            this.btnWhatsApp = new MaterialSkin.Controls.MaterialButton();
            this.pnlMainBackground.SuspendLayout();
            this.tableLayoutPanelHeader.SuspendLayout();
            this.pnlWrapCariHeader.SuspendLayout();
            this.pnlBorderCariHeader.SuspendLayout();
            this.pnlGridContainer.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.pnlFooter.SuspendLayout();
            this.tlpFooterButtons.SuspendLayout();
            this.SuspendLayout();

            // 
            // Background & Header Grayscale Base
            // 
            this.pnlMainBackground.BackColor = global::System.Drawing.Color.FromArgb(243, 244, 246);
            this.pnlMainBackground.Controls.Add(this.pnlGridContainer);
            this.pnlMainBackground.Controls.Add(this.pnlFooter);
            this.pnlMainBackground.Controls.Add(this.pnlHeaderSpacer);
            this.pnlMainBackground.Controls.Add(this.tableLayoutPanelHeader);
            this.pnlMainBackground.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.pnlMainBackground.Location = new global::System.Drawing.Point(0, 0);
            this.pnlMainBackground.Name = "pnlMainBackground";
            this.pnlMainBackground.Padding = new global::System.Windows.Forms.Padding(20);
            this.pnlMainBackground.Size = new global::System.Drawing.Size(1024, 768);
            this.pnlMainBackground.TabIndex = 0;

            // Header Layout
            this.tableLayoutPanelHeader.ColumnCount = 3;
            this.tableLayoutPanelHeader.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 400F));
            this.tableLayoutPanelHeader.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelHeader.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanelHeader.Controls.Add(this.lblTitle, 0, 0);
            this.tableLayoutPanelHeader.Controls.Add(this.pnlWrapCariHeader, 1, 0);
            this.tableLayoutPanelHeader.Controls.Add(this.chkPilihSemua, 2, 0);
            this.tableLayoutPanelHeader.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelHeader.Location = new global::System.Drawing.Point(20, 20);
            this.tableLayoutPanelHeader.Name = "tableLayoutPanelHeader";
            this.tableLayoutPanelHeader.RowCount = 1;
            this.tableLayoutPanelHeader.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelHeader.Size = new global::System.Drawing.Size(984, 70);
            this.tableLayoutPanelHeader.TabIndex = 0;
            this.lblTitle.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new global::System.Drawing.Font("Roboto", 18F, global::System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = global::System.Drawing.Color.FromArgb(31, 41, 55);
            this.lblTitle.Location = new global::System.Drawing.Point(3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new global::System.Drawing.Size(394, 70);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "         Harga Pembelian Terakhir";
            this.lblTitle.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;

            this.pnlWrapCariHeader.Controls.Add(this.pnlBorderCariHeader);
            this.pnlWrapCariHeader.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.pnlWrapCariHeader.Location = new global::System.Drawing.Point(403, 3);
            this.pnlWrapCariHeader.Name = "pnlWrapCariHeader";
            this.pnlWrapCariHeader.Padding = new global::System.Windows.Forms.Padding(0, 15, 10, 0);
            this.pnlWrapCariHeader.Size = new global::System.Drawing.Size(418, 64);
            this.pnlWrapCariHeader.TabIndex = 1;

            this.pnlBorderCariHeader.BackColor = global::System.Drawing.Color.White;
            this.pnlBorderCariHeader.Controls.Add(this.txtCari);
            this.pnlBorderCariHeader.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.pnlBorderCariHeader.Location = new global::System.Drawing.Point(0, 15);
            this.pnlBorderCariHeader.Name = "pnlBorderCariHeader";
            this.pnlBorderCariHeader.Size = new global::System.Drawing.Size(408, 40);
            this.pnlBorderCariHeader.TabIndex = 0;

            this.txtCari.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left)
            | global::System.Windows.Forms.AnchorStyles.Right));
            this.txtCari.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            this.txtCari.Font = new global::System.Drawing.Font("Segoe UI", 11.5F);
            this.txtCari.ForeColor = global::System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtCari.Location = new global::System.Drawing.Point(12, 10);
            this.txtCari.Name = "txtCari";
            this.txtCari.Size = new global::System.Drawing.Size(384, 21);
            this.txtCari.TabIndex = 0;

            this.chkPilihSemua.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
            this.chkPilihSemua.AutoSize = true;
            this.chkPilihSemua.Depth = 0;
            this.chkPilihSemua.Location = new global::System.Drawing.Point(850, 16);
            this.chkPilihSemua.Margin = new global::System.Windows.Forms.Padding(0);
            this.chkPilihSemua.MouseLocation = new global::System.Drawing.Point(-1, -1);
            this.chkPilihSemua.MouseState = MaterialSkin.MouseState.HOVER;
            this.chkPilihSemua.Name = "chkPilihSemua";
            this.chkPilihSemua.ReadOnly = false;
            this.chkPilihSemua.Ripple = true;
            this.chkPilihSemua.Size = new global::System.Drawing.Size(134, 37);
            this.chkPilihSemua.TabIndex = 1;
            this.chkPilihSemua.Text = "Pilih Semua";
            this.chkPilihSemua.UseVisualStyleBackColor = true;

            this.pnlHeaderSpacer.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.pnlHeaderSpacer.Location = new global::System.Drawing.Point(20, 90);
            this.pnlHeaderSpacer.Name = "pnlHeaderSpacer";
            this.pnlHeaderSpacer.Size = new global::System.Drawing.Size(984, 15);
            this.pnlHeaderSpacer.TabIndex = 1;

            // Grid Container & Data Grid
            this.pnlGridContainer.BackColor = global::System.Drawing.Color.FromArgb(255, 255, 255);
            this.pnlGridContainer.Controls.Add(this.dgvData);
            this.pnlGridContainer.Depth = 0;
            this.pnlGridContainer.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.pnlGridContainer.Location = new global::System.Drawing.Point(20, 105);
            this.pnlGridContainer.Name = "pnlGridContainer";
            this.pnlGridContainer.Padding = new global::System.Windows.Forms.Padding(12);
            this.pnlGridContainer.Size = new global::System.Drawing.Size(984, 563);
            this.pnlGridContainer.TabIndex = 2;

            this.dgvData.AllowUserToAddRows = false;
            this.dgvData.AllowUserToDeleteRows = false;
            this.dgvData.BackgroundColor = global::System.Drawing.Color.White;
            this.dgvData.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            this.dgvData.ColumnHeadersHeightSizeMode = global::System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.dgvData.Location = new global::System.Drawing.Point(12, 12);
            this.dgvData.Name = "dgvData";
            this.dgvData.RowHeadersWidth = 51;
            this.dgvData.Size = new global::System.Drawing.Size(960, 539);
            this.dgvData.TabIndex = 0;

            // Footer Grayscale Setup & Rectangular Buttons (Autosize False)
            this.pnlFooter.BackColor = global::System.Drawing.Color.WhiteSmoke;
            this.pnlFooter.Controls.Add(this.tlpFooterButtons);
            this.pnlFooter.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            this.pnlFooter.Location = new global::System.Drawing.Point(20, 668);
            this.pnlFooter.Name = "pnlFooter";
            this.pnlFooter.Size = new global::System.Drawing.Size(984, 80);
            this.pnlFooter.TabIndex = 3;

            this.tlpFooterButtons.ColumnCount = 5;
            this.tlpFooterButtons.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpFooterButtons.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpFooterButtons.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpFooterButtons.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpFooterButtons.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 20F));
            this.tlpFooterButtons.Controls.Add(this.btnCetak, 0, 0);
            this.tlpFooterButtons.Controls.Add(this.btnPreview, 1, 0);
            this.tlpFooterButtons.Controls.Add(this.btnExcel, 2, 0);
            this.tlpFooterButtons.Controls.Add(this.btnPDF, 3, 0);
            this.tlpFooterButtons.Controls.Add(this.btnWhatsApp, 4, 0);
            this.tlpFooterButtons.Dock = global::System.Windows.Forms.DockStyle.Right;
            this.tlpFooterButtons.Location = new global::System.Drawing.Point(284, 0);
            this.tlpFooterButtons.Name = "tlpFooterButtons";
            this.tlpFooterButtons.Padding = new global::System.Windows.Forms.Padding(0, 15, 0, 15);
            this.tlpFooterButtons.RowCount = 1;
            this.tlpFooterButtons.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpFooterButtons.Size = new global::System.Drawing.Size(700, 80);
            this.tlpFooterButtons.TabIndex = 0;

            // Uniform Button Sizing 0 AutoSize = FALSE (Kiri Utama)
            this.btnCetak.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.btnCetak.AutoSize = false;
            this.btnCetak.Margin = new global::System.Windows.Forms.Padding(5);
            this.btnCetak.Text = "🖨️ CETAK";
            this.btnCetak.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;

            this.btnPreview.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.btnPreview.AutoSize = false;
            this.btnPreview.Margin = new global::System.Windows.Forms.Padding(5);
            this.btnPreview.Text = "👁️ PREVIEW";
            this.btnPreview.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;

            this.btnExcel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.btnExcel.AutoSize = false;
            this.btnExcel.Margin = new global::System.Windows.Forms.Padding(5);
            this.btnExcel.Text = "📊 EXPORT EXCEL";
            this.btnExcel.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;

            this.btnPDF.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.btnPDF.AutoSize = false;
            this.btnPDF.Margin = new global::System.Windows.Forms.Padding(5);
            this.btnPDF.Text = "📄 SAVE PDF";
            this.btnPDF.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;

            this.btnWhatsApp.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.btnWhatsApp.AutoSize = false;
            this.btnWhatsApp.Margin = new global::System.Windows.Forms.Padding(5);
            this.btnWhatsApp.Text = "🟢 KIRIM WA";
            this.btnWhatsApp.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;

            // 
            // Frm_PembelianTerakhir (High-Density Zero Padding)
            // 
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = global::System.Drawing.Color.FromArgb(243, 244, 246);
            this.ClientSize = new global::System.Drawing.Size(1024, 768);
            this.Controls.Add(this.pnlMainBackground);
            this.Name = "Frm_PembelianTerakhir";
            this.Padding = new global::System.Windows.Forms.Padding(0);
            this.Text = "Harga Pembelian Terakhir";
            this.WindowState = global::System.Windows.Forms.FormWindowState.Maximized;

            this.pnlMainBackground.ResumeLayout(false);
            this.tableLayoutPanelHeader.ResumeLayout(false);
            this.tableLayoutPanelHeader.PerformLayout();
            this.pnlWrapCariHeader.ResumeLayout(false);
            this.pnlBorderCariHeader.ResumeLayout(false);
            this.pnlBorderCariHeader.PerformLayout();
            this.pnlGridContainer.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.pnlFooter.ResumeLayout(false);
            this.tlpFooterButtons.ResumeLayout(false);
            this.tlpFooterButtons.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
