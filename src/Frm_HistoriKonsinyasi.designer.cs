namespace GalsaNo
{
    partial class Frm_HistoriKonsinyasi
    {
        /// <summary> Required designer variable.
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel pnlMainBackground;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.Panel pnlSubHeader;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlFilterDate;
        private System.Windows.Forms.Panel pnlWrapCari;
        private System.Windows.Forms.Panel pnlBorderCari;
        private System.Windows.Forms.TextBox txtCari;
        private System.Windows.Forms.DateTimePicker dtpAwal;
        private System.Windows.Forms.Label lblSd;
        private System.Windows.Forms.DateTimePicker dtpAkhir;
        private MaterialSkin.Controls.MaterialButton btnFilter;
        private System.Windows.Forms.Panel pnlButtonWrapper;
        private MaterialSkin.Controls.MaterialButton btnKembali;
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

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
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
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlFilterDate = new System.Windows.Forms.Panel();
            this.dtpAwal = new System.Windows.Forms.DateTimePicker();
            this.lblSd = new System.Windows.Forms.Label();
            this.dtpAkhir = new System.Windows.Forms.DateTimePicker();
            this.btnFilter = new MaterialSkin.Controls.MaterialButton();
            this.pnlSubHeader = new System.Windows.Forms.Panel();
            this.pnlWrapCari = new System.Windows.Forms.Panel();
            this.pnlBorderCari = new System.Windows.Forms.Panel();
            this.txtCari = new System.Windows.Forms.TextBox();
            this.pnlButtonWrapper = new System.Windows.Forms.Panel();
            this.btnKembali = new MaterialSkin.Controls.MaterialButton();

            this.pnlMainBackground.SuspendLayout();
            this.pnlGridContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.pnlGridFooter.SuspendLayout();
            this.pnlPagingControls.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.pnlFilterDate.SuspendLayout();
            this.pnlSubHeader.SuspendLayout();
            this.pnlWrapCari.SuspendLayout();
            this.pnlBorderCari.SuspendLayout();
            this.pnlButtonWrapper.SuspendLayout();
            this.SuspendLayout();

            // pnlMainBackground
            this.pnlMainBackground.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            this.pnlMainBackground.Controls.Add(this.pnlGridContainer);
            this.pnlMainBackground.Controls.Add(this.pnlSubHeader);
            this.pnlMainBackground.Controls.Add(this.pnlHeader);
            this.pnlMainBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainBackground.Location = new System.Drawing.Point(0, 0);
            this.pnlMainBackground.Name = "pnlMainBackground";
            this.pnlMainBackground.Padding = new System.Windows.Forms.Padding(20);
            this.pnlMainBackground.Size = new System.Drawing.Size(1244, 783);
            this.pnlMainBackground.TabIndex = 0;

            // pnlHeader
            this.pnlHeader.Controls.Add(this.lblTitle);
            this.pnlHeader.Controls.Add(this.pnlFilterDate);
            this.pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeader.Location = new System.Drawing.Point(20, 20);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(1204, 60);
            this.pnlHeader.TabIndex = 0;

            // lblTitle
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(754, 60);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "         Histori Pelunasan Konsinyasi";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // pnlFilterDate
            this.pnlFilterDate.Controls.Add(this.dtpAwal);
            this.pnlFilterDate.Controls.Add(this.lblSd);
            this.pnlFilterDate.Controls.Add(this.dtpAkhir);
            this.pnlFilterDate.Controls.Add(this.btnFilter);
            this.pnlFilterDate.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlFilterDate.Location = new System.Drawing.Point(754, 0);
            this.pnlFilterDate.Name = "pnlFilterDate";
            this.pnlFilterDate.Size = new System.Drawing.Size(450, 60);
            this.pnlFilterDate.TabIndex = 1;

            // dtpAwal
            this.dtpAwal.Font = new System.Drawing.Font("Roboto", 10.5F);
            this.dtpAwal.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpAwal.Location = new System.Drawing.Point(10, 15);
            this.dtpAwal.Name = "dtpAwal";
            this.dtpAwal.Size = new System.Drawing.Size(140, 24);
            this.dtpAwal.TabIndex = 0;

            // lblSd
            this.lblSd.AutoSize = true;
            this.lblSd.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblSd.Location = new System.Drawing.Point(155, 19);
            this.lblSd.Name = "lblSd";
            this.lblSd.Size = new System.Drawing.Size(28, 19);
            this.lblSd.TabIndex = 1;
            this.lblSd.Text = "s/d";

            // dtpAkhir
            this.dtpAkhir.Font = new System.Drawing.Font("Roboto", 10.5F);
            this.dtpAkhir.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpAkhir.Location = new System.Drawing.Point(195, 15);
            this.dtpAkhir.Name = "dtpAkhir";
            this.dtpAkhir.Size = new System.Drawing.Size(140, 24);
            this.dtpAkhir.TabIndex = 2;

            // btnFilter
            this.btnFilter.AutoSize = false;
            this.btnFilter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnFilter.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnFilter.Depth = 0;
            this.btnFilter.HighEmphasis = true;
            this.btnFilter.Icon = null;
            this.btnFilter.Location = new System.Drawing.Point(345, 12);
            this.btnFilter.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnFilter.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnFilter.Name = "btnFilter";
            this.btnFilter.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnFilter.Size = new System.Drawing.Size(90, 36);
            this.btnFilter.TabIndex = 3;
            this.btnFilter.Text = "FILTER";
            this.btnFilter.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnFilter.UseAccentColor = false;

            // pnlSubHeader
            this.pnlSubHeader.Controls.Add(this.pnlWrapCari);
            this.pnlSubHeader.Controls.Add(this.pnlButtonWrapper);
            this.pnlSubHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSubHeader.Location = new System.Drawing.Point(20, 80);
            this.pnlSubHeader.Name = "pnlSubHeader";
            this.pnlSubHeader.Size = new System.Drawing.Size(1204, 70);
            this.pnlSubHeader.TabIndex = 2;

            // pnlWrapCari
            this.pnlWrapCari.Controls.Add(this.pnlBorderCari);
            this.pnlWrapCari.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWrapCari.Location = new System.Drawing.Point(0, 0);
            this.pnlWrapCari.Name = "pnlWrapCari";
            this.pnlWrapCari.Padding = new System.Windows.Forms.Padding(0, 15, 10, 0);
            this.pnlWrapCari.Size = new System.Drawing.Size(954, 70);
            this.pnlWrapCari.TabIndex = 1;

            // pnlBorderCari
            this.pnlBorderCari.BackColor = System.Drawing.Color.White;
            this.pnlBorderCari.Controls.Add(this.txtCari);
            this.pnlBorderCari.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBorderCari.Location = new System.Drawing.Point(0, 15);
            this.pnlBorderCari.Name = "pnlBorderCari";
            this.pnlBorderCari.Size = new System.Drawing.Size(944, 42);
            this.pnlBorderCari.TabIndex = 0;

            // txtCari
            this.txtCari.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
            this.txtCari.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCari.Font = new System.Drawing.Font("Segoe UI", 11.5F);
            this.txtCari.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtCari.Location = new System.Drawing.Point(12, 10);
            this.txtCari.Name = "txtCari";
            this.txtCari.Size = new System.Drawing.Size(920, 26);
            this.txtCari.TabIndex = 0;

            // pnlButtonWrapper
            this.pnlButtonWrapper.Controls.Add(this.btnKembali);
            this.pnlButtonWrapper.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlButtonWrapper.Location = new System.Drawing.Point(954, 0);
            this.pnlButtonWrapper.Margin = new System.Windows.Forms.Padding(0);
            this.pnlButtonWrapper.Name = "pnlButtonWrapper";
            this.pnlButtonWrapper.Size = new System.Drawing.Size(250, 70);
            this.pnlButtonWrapper.TabIndex = 2;

            // btnKembali
            this.btnKembali.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnKembali.AutoSize = false;
            this.btnKembali.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnKembali.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnKembali.Depth = 0;
            this.btnKembali.HighEmphasis = true;
            this.btnKembali.Icon = null;
            this.btnKembali.Location = new System.Drawing.Point(10, 15);
            this.btnKembali.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnKembali.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnKembali.Name = "btnKembali";
            this.btnKembali.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnKembali.Size = new System.Drawing.Size(230, 40);
            this.btnKembali.TabIndex = 0;
            this.btnKembali.Text = "⬅️ KEMBALI KE HUTANG";
            this.btnKembali.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnKembali.UseAccentColor = false;

            // pnlGridContainer
            this.pnlGridContainer.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.pnlGridContainer.Controls.Add(this.dgvData);
            this.pnlGridContainer.Controls.Add(this.pnlGridFooter);
            this.pnlGridContainer.Depth = 0;
            this.pnlGridContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGridContainer.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.pnlGridContainer.Location = new System.Drawing.Point(20, 160);
            this.pnlGridContainer.Margin = new System.Windows.Forms.Padding(14);
            this.pnlGridContainer.MouseState = MaterialSkin.MouseState.HOVER;
            this.pnlGridContainer.Name = "pnlGridContainer";
            this.pnlGridContainer.Padding = new System.Windows.Forms.Padding(12);
            this.pnlGridContainer.Size = new System.Drawing.Size(1204, 603);
            this.pnlGridContainer.TabIndex = 1;

            // dgvData
            this.dgvData.BackgroundColor = System.Drawing.Color.White;
            this.dgvData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.Location = new System.Drawing.Point(12, 12);
            this.dgvData.Name = "dgvData";
            this.dgvData.RowHeadersWidth = 51;
            this.dgvData.Size = new System.Drawing.Size(1180, 529);
            this.dgvData.TabIndex = 0;

            // pnlGridFooter
            this.pnlGridFooter.Controls.Add(this.lblPaginationInfo);
            this.pnlGridFooter.Controls.Add(this.pnlPagingControls);
            this.pnlGridFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlGridFooter.Location = new System.Drawing.Point(12, 541);
            this.pnlGridFooter.Name = "pnlGridFooter";
            this.pnlGridFooter.Size = new System.Drawing.Size(1180, 50);
            this.pnlGridFooter.TabIndex = 1;

            // lblPaginationInfo
            this.lblPaginationInfo.Dock = System.Windows.Forms.DockStyle.Right;
            this.lblPaginationInfo.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblPaginationInfo.ForeColor = System.Drawing.Color.Gray;
            this.lblPaginationInfo.Location = new System.Drawing.Point(780, 0);
            this.lblPaginationInfo.Name = "lblPaginationInfo";
            this.lblPaginationInfo.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.lblPaginationInfo.Size = new System.Drawing.Size(400, 50);
            this.lblPaginationInfo.TabIndex = 1;
            this.lblPaginationInfo.Text = "Menampilkan 1-15 dari 150 kuitansi";
            this.lblPaginationInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // pnlPagingControls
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

            // btnNext
            this.btnNext.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnNext.Location = new System.Drawing.Point(236, 10);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(35, 30);
            this.btnNext.TabIndex = 4;
            this.btnNext.Text = ">";
            this.btnNext.UseVisualStyleBackColor = true;

            // btnPrev
            this.btnPrev.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.btnPrev.Location = new System.Drawing.Point(195, 10);
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(35, 30);
            this.btnPrev.TabIndex = 3;
            this.btnPrev.Text = "<";
            this.btnPrev.UseVisualStyleBackColor = true;

            // lblDari
            this.lblDari.AutoSize = true;
            this.lblDari.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblDari.Location = new System.Drawing.Point(125, 14);
            this.lblDari.Name = "lblDari";
            this.lblDari.Size = new System.Drawing.Size(62, 23);
            this.lblDari.TabIndex = 2;
            this.lblDari.Text = "dari 10";

            // txtHalaman
            this.txtHalaman.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.txtHalaman.Location = new System.Drawing.Point(83, 11);
            this.txtHalaman.Name = "txtHalaman";
            this.txtHalaman.Size = new System.Drawing.Size(40, 30);
            this.txtHalaman.TabIndex = 1;
            this.txtHalaman.Text = "1";
            this.txtHalaman.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            // lblHalaman
            this.lblHalaman.AutoSize = true;
            this.lblHalaman.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblHalaman.Location = new System.Drawing.Point(3, 14);
            this.lblHalaman.Name = "lblHalaman";
            this.lblHalaman.Size = new System.Drawing.Size(78, 23);
            this.lblHalaman.TabIndex = 0;
            this.lblHalaman.Text = "Halaman";

            // Frm_HistoriKonsinyasi (Form Parent)
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            this.ClientSize = new System.Drawing.Size(1250, 850);
            this.Controls.Add(this.pnlMainBackground);
            this.Name = "Frm_HistoriKonsinyasi";
            this.Text = "Histori Kuitansi Pelunasan Konsinyasi";

            this.pnlMainBackground.ResumeLayout(false);
            this.pnlGridContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.pnlGridFooter.ResumeLayout(false);
            this.pnlPagingControls.ResumeLayout(false);
            this.pnlPagingControls.PerformLayout();
            this.pnlHeader.ResumeLayout(false);
            this.pnlFilterDate.ResumeLayout(false);
            this.pnlFilterDate.PerformLayout();
            this.pnlSubHeader.ResumeLayout(false);
            this.pnlWrapCari.ResumeLayout(false);
            this.pnlBorderCari.ResumeLayout(false);
            this.pnlBorderCari.PerformLayout();
            this.pnlButtonWrapper.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
