namespace GalsaNo
{
    partial class Frm_CetakBarcodeMassal
    {
        private System.ComponentModel.IContainer components = null;

        // Deklarasi Seluruh Block Kontrol UI Utama
        private System.Windows.Forms.Panel pnlMainBackground;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelHeader;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlSearchWrapper;
        private MaterialSkin.Controls.MaterialButton btnCetak;
        private MaterialSkin.Controls.MaterialButton btnKosongkan;
        private System.Windows.Forms.Panel pnlHeaderSpacer;

        private System.Windows.Forms.TableLayoutPanel tlpMainContent;
        private MaterialSkin.Controls.MaterialCard pnlLeftCard;
        private System.Windows.Forms.TableLayoutPanel tlpLeftSplit;
        private System.Windows.Forms.Label lblMasterTitle;
        private System.Windows.Forms.DataGridView dgvMaster;
        private System.Windows.Forms.Label lblCetakTitle;
        private System.Windows.Forms.DataGridView dgvCetak;

        private MaterialSkin.Controls.MaterialCard pnlRightCard;
        private System.Windows.Forms.PictureBox picPreview;
        private System.Windows.Forms.Label lblPreviewTitle;

        private System.Windows.Forms.Panel pnlWrapCariHeader;
        private System.Windows.Forms.Panel pnlBorderCariHeader;
        private System.Windows.Forms.TextBox txtCari;
        private System.Windows.Forms.Label lblCariDummy;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlMainBackground = new System.Windows.Forms.Panel();
            this.tlpMainContent = new System.Windows.Forms.TableLayoutPanel();
            this.pnlLeftCard = new MaterialSkin.Controls.MaterialCard();
            this.tlpLeftSplit = new System.Windows.Forms.TableLayoutPanel();
            this.lblMasterTitle = new System.Windows.Forms.Label();
            this.dgvMaster = new System.Windows.Forms.DataGridView();
            this.lblCetakTitle = new System.Windows.Forms.Label();
            this.dgvCetak = new System.Windows.Forms.DataGridView();
            this.pnlRightCard = new MaterialSkin.Controls.MaterialCard();
            this.picPreview = new System.Windows.Forms.PictureBox();
            this.lblPreviewTitle = new System.Windows.Forms.Label();
            this.pnlHeaderSpacer = new System.Windows.Forms.Panel();
            this.tableLayoutPanelHeader = new System.Windows.Forms.TableLayoutPanel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlSearchWrapper = new System.Windows.Forms.Panel();
            this.btnKosongkan = new MaterialSkin.Controls.MaterialButton();
            this.btnCetak = new MaterialSkin.Controls.MaterialButton();

            // Panggil builder kolom input
            this.CreateSaaSInput(out this.pnlWrapCariHeader, out this.pnlBorderCariHeader, out this.txtCari, out this.lblCariDummy, "", 0, true);

            this.pnlMainBackground.SuspendLayout();
            this.tlpMainContent.SuspendLayout();
            this.pnlLeftCard.SuspendLayout();
            this.tlpLeftSplit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCetak)).BeginInit();
            this.pnlRightCard.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).BeginInit();
            this.tableLayoutPanelHeader.SuspendLayout();
            this.pnlSearchWrapper.SuspendLayout();
            this.SuspendLayout();

            // 
            // pnlMainBackground
            // 
            this.pnlMainBackground.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            this.pnlMainBackground.Controls.Add(this.tlpMainContent);
            this.pnlMainBackground.Controls.Add(this.pnlHeaderSpacer);
            this.pnlMainBackground.Controls.Add(this.tableLayoutPanelHeader);
            this.pnlMainBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainBackground.Location = new System.Drawing.Point(0, 0);
            this.pnlMainBackground.Name = "pnlMainBackground";
            this.pnlMainBackground.Padding = new System.Windows.Forms.Padding(20);
            this.pnlMainBackground.Size = new System.Drawing.Size(1200, 768);
            this.pnlMainBackground.TabIndex = 0;

            // 
            // tlpMainContent
            // 
            this.tlpMainContent.ColumnCount = 2;
            this.tlpMainContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tlpMainContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tlpMainContent.Controls.Add(this.pnlLeftCard, 0, 0);
            this.tlpMainContent.Controls.Add(this.pnlRightCard, 1, 0);
            this.tlpMainContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMainContent.Location = new System.Drawing.Point(20, 105);
            this.tlpMainContent.Name = "tlpMainContent";
            this.tlpMainContent.RowCount = 1;
            this.tlpMainContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpMainContent.Size = new System.Drawing.Size(1160, 643);
            this.tlpMainContent.TabIndex = 4;

            // 
            // pnlLeftCard
            // 
            this.pnlLeftCard.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.pnlLeftCard.Controls.Add(this.tlpLeftSplit);
            this.pnlLeftCard.Depth = 0;
            this.pnlLeftCard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlLeftCard.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.pnlLeftCard.Location = new System.Drawing.Point(0, 0);
            this.pnlLeftCard.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.pnlLeftCard.MouseState = MaterialSkin.MouseState.HOVER;
            this.pnlLeftCard.Name = "pnlLeftCard";
            this.pnlLeftCard.Padding = new System.Windows.Forms.Padding(12);
            this.pnlLeftCard.Size = new System.Drawing.Size(512, 643);
            this.pnlLeftCard.TabIndex = 0;

            // 
            // tlpLeftSplit
            // 
            this.tlpLeftSplit.ColumnCount = 1;
            this.tlpLeftSplit.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpLeftSplit.Controls.Add(this.lblMasterTitle, 0, 0);
            this.tlpLeftSplit.Controls.Add(this.dgvMaster, 0, 1);
            this.tlpLeftSplit.Controls.Add(this.lblCetakTitle, 0, 2);
            this.tlpLeftSplit.Controls.Add(this.dgvCetak, 0, 3);
            this.tlpLeftSplit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpLeftSplit.Location = new System.Drawing.Point(12, 12);
            this.tlpLeftSplit.Name = "tlpLeftSplit";
            this.tlpLeftSplit.RowCount = 4;
            this.tlpLeftSplit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlpLeftSplit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tlpLeftSplit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlpLeftSplit.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tlpLeftSplit.Size = new System.Drawing.Size(488, 619);
            this.tlpLeftSplit.TabIndex = 0;

            // 
            // lblMasterTitle
            // 
            this.lblMasterTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMasterTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblMasterTitle.ForeColor = System.Drawing.Color.FromArgb(44, 51, 56);
            this.lblMasterTitle.Location = new System.Drawing.Point(3, 0);
            this.lblMasterTitle.Name = "lblMasterTitle";
            this.lblMasterTitle.Size = new System.Drawing.Size(482, 45);
            this.lblMasterTitle.TabIndex = 0;
            this.lblMasterTitle.Text = "1. Pilih Barang (Klik Ganda pada Tabel)";
            this.lblMasterTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;

            // 
            // dgvMaster
            // 
            this.dgvMaster.BackgroundColor = System.Drawing.Color.White;
            this.dgvMaster.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvMaster.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMaster.Location = new System.Drawing.Point(3, 48);
            this.dgvMaster.Name = "dgvMaster";
            this.dgvMaster.RowHeadersWidth = 51;
            this.dgvMaster.Size = new System.Drawing.Size(482, 232);
            this.dgvMaster.TabIndex = 2;

            // 
            // lblCetakTitle
            // 
            this.lblCetakTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblCetakTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblCetakTitle.ForeColor = System.Drawing.Color.FromArgb(44, 51, 56);
            this.lblCetakTitle.Location = new System.Drawing.Point(3, 283);
            this.lblCetakTitle.Name = "lblCetakTitle";
            this.lblCetakTitle.Padding = new System.Windows.Forms.Padding(0, 10, 0, 0);
            this.lblCetakTitle.Size = new System.Drawing.Size(482, 45);
            this.lblCetakTitle.TabIndex = 3;
            this.lblCetakTitle.Text = "2. Daftar Antrean (Isi Kolom Jml)";
            this.lblCetakTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;

            // 
            // dgvCetak
            // 
            this.dgvCetak.BackgroundColor = System.Drawing.Color.White;
            this.dgvCetak.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvCetak.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCetak.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCetak.Location = new System.Drawing.Point(3, 331);
            this.dgvCetak.Name = "dgvCetak";
            this.dgvCetak.RowHeadersWidth = 51;
            this.dgvCetak.Size = new System.Drawing.Size(482, 285);
            this.dgvCetak.TabIndex = 4;

            // 
            // pnlRightCard
            // 
            this.pnlRightCard.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.pnlRightCard.Controls.Add(this.picPreview);
            this.pnlRightCard.Controls.Add(this.lblPreviewTitle);
            this.pnlRightCard.Depth = 0;
            this.pnlRightCard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlRightCard.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.pnlRightCard.Location = new System.Drawing.Point(532, 0);
            this.pnlRightCard.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.pnlRightCard.MouseState = MaterialSkin.MouseState.HOVER;
            this.pnlRightCard.Name = "pnlRightCard";
            this.pnlRightCard.Padding = new System.Windows.Forms.Padding(12);
            this.pnlRightCard.Size = new System.Drawing.Size(628, 643);
            this.pnlRightCard.TabIndex = 1;

            // 
            // picPreview
            // 
            this.picPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picPreview.Location = new System.Drawing.Point(12, 57);
            this.picPreview.Name = "picPreview";
            this.picPreview.Size = new System.Drawing.Size(604, 574);
            this.picPreview.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picPreview.TabIndex = 1;
            this.picPreview.TabStop = false;
            this.picPreview.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);

            // 
            // lblPreviewTitle
            // 
            this.lblPreviewTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblPreviewTitle.Font = new System.Drawing.Font("Segoe UI Semibold", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            this.lblPreviewTitle.ForeColor = System.Drawing.Color.FromArgb(44, 51, 56);
            this.lblPreviewTitle.Location = new System.Drawing.Point(12, 12);
            this.lblPreviewTitle.Name = "lblPreviewTitle";
            this.lblPreviewTitle.Size = new System.Drawing.Size(604, 45);
            this.lblPreviewTitle.TabIndex = 2;
            this.lblPreviewTitle.Text = "3. Pratinjau Kertas A4 (Live Preview)";
            this.lblPreviewTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;

            // 
            // pnlHeaderSpacer
            // 
            this.pnlHeaderSpacer.BackColor = System.Drawing.Color.Transparent;
            this.pnlHeaderSpacer.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeaderSpacer.Location = new System.Drawing.Point(20, 90);
            this.pnlHeaderSpacer.Name = "pnlHeaderSpacer";
            this.pnlHeaderSpacer.Size = new System.Drawing.Size(1160, 15);
            this.pnlHeaderSpacer.TabIndex = 3;

            // 
            // tableLayoutPanelHeader
            // 
            this.tableLayoutPanelHeader.ColumnCount = 4;
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanelHeader.Controls.Add(this.lblTitle, 0, 0);
            this.tableLayoutPanelHeader.Controls.Add(this.pnlSearchWrapper, 1, 0);
            this.tableLayoutPanelHeader.Controls.Add(this.btnKosongkan, 2, 0);
            this.tableLayoutPanelHeader.Controls.Add(this.btnCetak, 3, 0);
            this.tableLayoutPanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelHeader.Location = new System.Drawing.Point(20, 20);
            this.tableLayoutPanelHeader.Name = "tableLayoutPanelHeader";
            this.tableLayoutPanelHeader.RowCount = 1;
            this.tableLayoutPanelHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelHeader.Size = new System.Drawing.Size(1160, 70);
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
            this.lblTitle.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.lblTitle.Size = new System.Drawing.Size(320, 70);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "         Cetak Barcode Massal";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // 
            // pnlSearchWrapper
            // 
            this.pnlSearchWrapper.Controls.Add(this.pnlWrapCariHeader);
            this.pnlSearchWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSearchWrapper.Location = new System.Drawing.Point(329, 3);
            this.pnlSearchWrapper.Name = "pnlSearchWrapper";
            this.pnlSearchWrapper.Padding = new System.Windows.Forms.Padding(10, 15, 20, 10);
            this.pnlSearchWrapper.Size = new System.Drawing.Size(468, 64);
            this.pnlSearchWrapper.TabIndex = 1;

            // 
            // btnKosongkan
            // 
            this.btnKosongkan.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnKosongkan.Depth = 0;
            this.btnKosongkan.HighEmphasis = true;
            this.btnKosongkan.Icon = null;
            this.btnKosongkan.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnKosongkan.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnKosongkan.Text = "KOSONGKAN";
            this.btnKosongkan.UseAccentColor = true;
            this.btnKosongkan.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            this.btnKosongkan.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnKosongkan.AutoSize = false;
            this.btnKosongkan.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnKosongkan.Location = new System.Drawing.Point(810, 17);
            this.btnKosongkan.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnKosongkan.Name = "btnKosongkan";
            this.btnKosongkan.Size = new System.Drawing.Size(130, 36);
            this.btnKosongkan.TabIndex = 3;

            // 
            // btnCetak
            // 
            this.btnCetak.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnCetak.Depth = 0;
            this.btnCetak.HighEmphasis = true;
            this.btnCetak.Icon = null;
            this.btnCetak.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnCetak.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnCetak.Text = "🖨\uFE0F CETAK KE PRINTER";
            this.btnCetak.UseAccentColor = false;
            this.btnCetak.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnCetak.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCetak.AutoSize = false;
            this.btnCetak.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnCetak.Location = new System.Drawing.Point(950, 17);
            this.btnCetak.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.btnCetak.Name = "btnCetak";
            this.btnCetak.Size = new System.Drawing.Size(210, 36);
            this.btnCetak.TabIndex = 2;

            // 
            // Frm_CetakBarcodeMassal
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1200, 768);
            this.Controls.Add(this.pnlMainBackground);
            this.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            this.Name = "Frm_CetakBarcodeMassal";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Cetak Barcode Massal";
            this.pnlMainBackground.ResumeLayout(false);
            this.tlpMainContent.ResumeLayout(false);
            this.pnlLeftCard.ResumeLayout(false);
            this.tlpLeftSplit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCetak)).EndInit();
            this.pnlRightCard.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).EndInit();
            this.tableLayoutPanelHeader.ResumeLayout(false);
            this.tableLayoutPanelHeader.PerformLayout();
            this.pnlSearchWrapper.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void CreateSaaSInput(out System.Windows.Forms.Panel outWrap, out System.Windows.Forms.Panel outBorder, out System.Windows.Forms.TextBox outTxt, out System.Windows.Forms.Label outLbl, string labelText, int tabIndex, bool isHeader)
        {
            System.Windows.Forms.Panel wrapContainer = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel borderPanel = new System.Windows.Forms.Panel();
            System.Windows.Forms.TextBox internalTextBox = new System.Windows.Forms.TextBox();
            System.Windows.Forms.Label labelFloating = new System.Windows.Forms.Label();

            if (!isHeader)
            {
                labelFloating.Text = labelText;
                labelFloating.AutoSize = true;
                labelFloating.Location = new System.Drawing.Point(0, 0);
                labelFloating.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold);
                labelFloating.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
                borderPanel.Location = new System.Drawing.Point(0, 22);
                borderPanel.Height = 40;
                wrapContainer.Controls.Add(labelFloating);
            }
            else
            {
                borderPanel.Dock = System.Windows.Forms.DockStyle.Top;
                borderPanel.Height = 40;
            }

            borderPanel.BackColor = System.Drawing.Color.White;
            borderPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            borderPanel.Cursor = System.Windows.Forms.Cursors.IBeam;

            internalTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            internalTextBox.Font = new System.Drawing.Font("Segoe UI", 11.5F);
            internalTextBox.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            internalTextBox.Location = new System.Drawing.Point(12, 10);
            internalTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            internalTextBox.TabIndex = tabIndex;

            borderPanel.Controls.Add(internalTextBox);
            wrapContainer.Controls.Add(borderPanel);

            if (!isHeader)
            {
                borderPanel.Resize += (s, e) => { internalTextBox.Width = borderPanel.Width - 24; };
            }
            else
            {
                wrapContainer.Dock = System.Windows.Forms.DockStyle.Fill;
                borderPanel.Resize += (s, e) => { internalTextBox.Width = borderPanel.Width - 24; };
            }

            outWrap = wrapContainer;
            outBorder = borderPanel;
            outTxt = internalTextBox;
            outLbl = labelFloating;
        }
    }
}
