namespace GalsaNo
{
    partial class Frm_HistoriPiutang
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelHeader;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlFilterDate;
        private System.Windows.Forms.DateTimePicker dtpAwal;
        private System.Windows.Forms.Label lblSd;
        private System.Windows.Forms.DateTimePicker dtpAkhir;
        private MaterialSkin.Controls.MaterialButton btnFilter;
        private System.Windows.Forms.Panel pnlSubHeader;
        private System.Windows.Forms.Panel pnlWrapCari;
        private System.Windows.Forms.Panel pnlBorderCari;
        private System.Windows.Forms.TextBox txtCari;
        private MaterialSkin.Controls.MaterialCard cardGrid;
        private System.Windows.Forms.DataGridView dgvData;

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
            this.pnlMain = new System.Windows.Forms.Panel();
            this.tableLayoutPanelHeader = new System.Windows.Forms.TableLayoutPanel();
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
            this.cardGrid = new MaterialSkin.Controls.MaterialCard();
            this.dgvData = new System.Windows.Forms.DataGridView();
            this.pnlMain.SuspendLayout();
            this.tableLayoutPanelHeader.SuspendLayout();
            this.pnlFilterDate.SuspendLayout();
            this.pnlSubHeader.SuspendLayout();
            this.pnlWrapCari.SuspendLayout();
            this.pnlBorderCari.SuspendLayout();
            this.cardGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlMain
            // 
            this.pnlMain.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            this.pnlMain.Controls.Add(this.cardGrid);
            this.pnlMain.Controls.Add(this.pnlSubHeader);
            this.pnlMain.Controls.Add(this.tableLayoutPanelHeader);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Padding = new System.Windows.Forms.Padding(20);
            this.pnlMain.Size = new System.Drawing.Size(1200, 700);
            this.pnlMain.TabIndex = 0;
            // 
            // tableLayoutPanelHeader
            // 
            this.tableLayoutPanelHeader.ColumnCount = 2;
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 450F));
            this.tableLayoutPanelHeader.Controls.Add(this.lblTitle, 0, 0);
            this.tableLayoutPanelHeader.Controls.Add(this.pnlFilterDate, 1, 0);
            this.tableLayoutPanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelHeader.Location = new System.Drawing.Point(20, 20);
            this.tableLayoutPanelHeader.Name = "tableLayoutPanelHeader";
            this.tableLayoutPanelHeader.RowCount = 1;
            this.tableLayoutPanelHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelHeader.Size = new System.Drawing.Size(1160, 60);
            this.tableLayoutPanelHeader.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.lblTitle.Location = new System.Drawing.Point(3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.lblTitle.Size = new System.Drawing.Size(704, 60);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "         Histori Penerimaan Piutang";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnlFilterDate
            // 
            this.pnlFilterDate.Controls.Add(this.dtpAwal);
            this.pnlFilterDate.Controls.Add(this.lblSd);
            this.pnlFilterDate.Controls.Add(this.dtpAkhir);
            this.pnlFilterDate.Controls.Add(this.btnFilter);
            this.pnlFilterDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFilterDate.Location = new System.Drawing.Point(710, 0);
            this.pnlFilterDate.Margin = new System.Windows.Forms.Padding(0);
            this.pnlFilterDate.Name = "pnlFilterDate";
            this.pnlFilterDate.Size = new System.Drawing.Size(450, 60);
            this.pnlFilterDate.TabIndex = 1;
            // 
            // dtpAwal
            // 
            this.dtpAwal.CustomFormat = "dd MMM yyyy";
            this.dtpAwal.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.dtpAwal.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpAwal.Location = new System.Drawing.Point(10, 15);
            this.dtpAwal.Name = "dtpAwal";
            this.dtpAwal.Size = new System.Drawing.Size(140, 26);
            this.dtpAwal.TabIndex = 1;
            // 
            // lblSd
            // 
            this.lblSd.AutoSize = true;
            this.lblSd.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblSd.Location = new System.Drawing.Point(155, 19);
            this.lblSd.Name = "lblSd";
            this.lblSd.Size = new System.Drawing.Size(28, 19);
            this.lblSd.TabIndex = 2;
            this.lblSd.Text = "s/d";
            // 
            // dtpAkhir
            // 
            this.dtpAkhir.CustomFormat = "dd MMM yyyy";
            this.dtpAkhir.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.dtpAkhir.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpAkhir.Location = new System.Drawing.Point(195, 15);
            this.dtpAkhir.Name = "dtpAkhir";
            this.dtpAkhir.Size = new System.Drawing.Size(140, 26);
            this.dtpAkhir.TabIndex = 3;
            // 
            // btnFilter
            // 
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
            this.btnFilter.TabIndex = 4;
            this.btnFilter.Text = "FILTER";
            this.btnFilter.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnFilter.UseAccentColor = false;
            // 
            // pnlSubHeader
            // 
            this.pnlSubHeader.Controls.Add(this.pnlWrapCari);
            this.pnlSubHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSubHeader.Location = new System.Drawing.Point(20, 80);
            this.pnlSubHeader.Name = "pnlSubHeader";
            this.pnlSubHeader.Size = new System.Drawing.Size(1160, 70);
            this.pnlSubHeader.TabIndex = 1;
            // 
            // pnlWrapCari
            // 
            this.pnlWrapCari.Controls.Add(this.pnlBorderCari);
            this.pnlWrapCari.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWrapCari.Location = new System.Drawing.Point(0, 0);
            this.pnlWrapCari.Name = "pnlWrapCari";
            this.pnlWrapCari.Padding = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.pnlWrapCari.Size = new System.Drawing.Size(1160, 70);
            this.pnlWrapCari.TabIndex = 0;
            // 
            // pnlBorderCari
            // 
            this.pnlBorderCari.BackColor = System.Drawing.Color.White;
            this.pnlBorderCari.Controls.Add(this.txtCari);
            this.pnlBorderCari.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlBorderCari.Location = new System.Drawing.Point(0, 15);
            this.pnlBorderCari.Name = "pnlBorderCari";
            this.pnlBorderCari.Size = new System.Drawing.Size(1160, 42);
            this.pnlBorderCari.TabIndex = 0;
            // 
            // txtCari
            // 
            this.txtCari.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtCari.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCari.Font = new System.Drawing.Font("Segoe UI", 11.5F);
            this.txtCari.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.txtCari.Location = new System.Drawing.Point(12, 10);
            this.txtCari.Name = "txtCari";
            this.txtCari.Size = new System.Drawing.Size(1136, 21);
            this.txtCari.TabIndex = 0;
            // 
            // cardGrid
            // 
            this.cardGrid.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.cardGrid.Controls.Add(this.dgvData);
            this.cardGrid.Depth = 0;
            this.cardGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cardGrid.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.cardGrid.Location = new System.Drawing.Point(20, 150);
            this.cardGrid.Margin = new System.Windows.Forms.Padding(14);
            this.cardGrid.MouseState = MaterialSkin.MouseState.HOVER;
            this.cardGrid.Name = "cardGrid";
            this.cardGrid.Padding = new System.Windows.Forms.Padding(14);
            this.cardGrid.Size = new System.Drawing.Size(1160, 530);
            this.cardGrid.TabIndex = 2;
            // 
            // dgvData
            // 
            this.dgvData.BackgroundColor = System.Drawing.Color.White;
            this.dgvData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvData.Location = new System.Drawing.Point(14, 14);
            this.dgvData.Name = "dgvData";
            this.dgvData.Size = new System.Drawing.Size(1132, 502);
            this.dgvData.TabIndex = 0;
            // 
            // Frm_HistoriPiutang
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 700);
            this.Controls.Add(this.pnlMain);
            this.Name = "Frm_HistoriPiutang";
            this.Text = "Histori Penerimaan Piutang";
            this.pnlMain.ResumeLayout(false);
            this.tableLayoutPanelHeader.ResumeLayout(false);
            this.pnlFilterDate.ResumeLayout(false);
            this.pnlFilterDate.PerformLayout();
            this.pnlSubHeader.ResumeLayout(false);
            this.pnlWrapCari.ResumeLayout(false);
            this.pnlBorderCari.ResumeLayout(false);
            this.pnlBorderCari.PerformLayout();
            this.cardGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvData)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
