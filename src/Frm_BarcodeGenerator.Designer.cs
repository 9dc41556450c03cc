using MaterialSkin.Controls;

namespace GalsaNo
{
    partial class Frm_BarcodeGenerator
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel pnlMainBackground;
        private MaterialSkin.Controls.MaterialCard mcMain;
        private System.Windows.Forms.TableLayoutPanel tlpForm;

        private System.Windows.Forms.Label lblTitle;
        private MaterialSkin.Controls.MaterialTextBox2 txtKodeBarcode;
        private MaterialSkin.Controls.MaterialButton btnGenerate;
        private System.Windows.Forms.PictureBox picBarcode;

        // Pemisahan Panel & Menggunakan FlowLayoutPanel Murni
        private System.Windows.Forms.Panel pnlAction; 
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelActions; // Tombol tersusun rapi tanpa celah
        
        private MaterialSkin.Controls.MaterialButton btnSimpan;
        private MaterialSkin.Controls.MaterialButton btnCetak;
        private MaterialSkin.Controls.MaterialButton btnBatal;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlMainBackground = new System.Windows.Forms.Panel();
            this.mcMain = new MaterialSkin.Controls.MaterialCard();
            this.tlpForm = new System.Windows.Forms.TableLayoutPanel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtKodeBarcode = new MaterialSkin.Controls.MaterialTextBox2();
            this.btnGenerate = new MaterialSkin.Controls.MaterialButton();
            this.picBarcode = new System.Windows.Forms.PictureBox();
            this.pnlAction = new System.Windows.Forms.Panel();
            this.flowLayoutPanelActions = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSimpan = new MaterialSkin.Controls.MaterialButton();
            this.btnCetak = new MaterialSkin.Controls.MaterialButton();
            this.btnBatal = new MaterialSkin.Controls.MaterialButton();

            this.pnlMainBackground.SuspendLayout();
            this.mcMain.SuspendLayout();
            this.tlpForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBarcode)).BeginInit();
            this.pnlAction.SuspendLayout();
            this.flowLayoutPanelActions.SuspendLayout();
            this.SuspendLayout();

            this.pnlMainBackground.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            this.pnlMainBackground.Controls.Add(this.mcMain);
            this.pnlMainBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainBackground.Location = new System.Drawing.Point(2, 52);
            this.pnlMainBackground.Margin = new System.Windows.Forms.Padding(2);
            this.pnlMainBackground.Name = "pnlMainBackground";
            this.pnlMainBackground.Padding = new System.Windows.Forms.Padding(15, 16, 15, 16);
            this.pnlMainBackground.Size = new System.Drawing.Size(446, 352);
            this.pnlMainBackground.TabIndex = 0;

            this.mcMain.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.mcMain.Controls.Add(this.tlpForm);
            this.mcMain.Depth = 0;
            this.mcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mcMain.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.mcMain.Location = new System.Drawing.Point(15, 16);
            this.mcMain.Margin = new System.Windows.Forms.Padding(10, 11, 10, 11);
            this.mcMain.MouseState = MaterialSkin.MouseState.HOVER;
            this.mcMain.Name = "mcMain";
            this.mcMain.Padding = new System.Windows.Forms.Padding(15, 16, 15, 16);
            this.mcMain.Size = new System.Drawing.Size(416, 320);
            this.mcMain.TabIndex = 0;

            // TableLayoutPanel 5 baris
            this.tlpForm.ColumnCount = 1;
            this.tlpForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForm.Controls.Add(this.lblTitle, 0, 0);
            this.tlpForm.Controls.Add(this.txtKodeBarcode, 0, 1);
            this.tlpForm.Controls.Add(this.btnGenerate, 0, 2);
            this.tlpForm.Controls.Add(this.picBarcode, 0, 3);
            this.tlpForm.Controls.Add(this.pnlAction, 0, 4);
            this.tlpForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpForm.Location = new System.Drawing.Point(15, 16);
            this.tlpForm.Margin = new System.Windows.Forms.Padding(2);
            this.tlpForm.Name = "tlpForm";
            this.tlpForm.RowCount = 5;
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 41F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 57F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.tlpForm.Size = new System.Drawing.Size(386, 288);
            this.tlpForm.TabIndex = 0;

            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(48, 63, 159);
            this.lblTitle.Location = new System.Drawing.Point(2, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(382, 41);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "GENERATOR BARCODE";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            this.txtKodeBarcode.AnimateReadOnly = false;
            this.txtKodeBarcode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.txtKodeBarcode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtKodeBarcode.Depth = 0;
            this.txtKodeBarcode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtKodeBarcode.Font = new System.Drawing.Font("Roboto", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.txtKodeBarcode.HideSelection = true;
            this.txtKodeBarcode.Hint = "Masukkan Kode Barang (Contoh: BRG-001)";
            this.txtKodeBarcode.LeadingIcon = null;
            this.txtKodeBarcode.Location = new System.Drawing.Point(2, 43);
            this.txtKodeBarcode.Margin = new System.Windows.Forms.Padding(2);
            this.txtKodeBarcode.MaxLength = 50;
            this.txtKodeBarcode.MouseState = MaterialSkin.MouseState.OUT;
            this.txtKodeBarcode.Name = "txtKodeBarcode";
            this.txtKodeBarcode.PasswordChar = '\0';
            this.txtKodeBarcode.PrefixSuffixText = null;
            this.txtKodeBarcode.ReadOnly = false;
            this.txtKodeBarcode.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtKodeBarcode.SelectedText = "";
            this.txtKodeBarcode.SelectionLength = 0;
            this.txtKodeBarcode.SelectionStart = 0;
            this.txtKodeBarcode.ShortcutsEnabled = true;
            this.txtKodeBarcode.Size = new System.Drawing.Size(382, 48);
            this.txtKodeBarcode.TabIndex = 1;
            this.txtKodeBarcode.TabStop = false;
            this.txtKodeBarcode.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txtKodeBarcode.TrailingIcon = null;
            this.txtKodeBarcode.UseSystemPasswordChar = false;

            this.btnGenerate.AutoSize = false;
            this.btnGenerate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnGenerate.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnGenerate.Depth = 0;
            this.btnGenerate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnGenerate.HighEmphasis = true;
            this.btnGenerate.Icon = null;
            this.btnGenerate.Location = new System.Drawing.Point(3, 103);
            this.btnGenerate.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnGenerate.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnGenerate.Size = new System.Drawing.Size(380, 35);
            this.btnGenerate.TabIndex = 2;
            this.btnGenerate.Text = "⚙\uFE0F BUAT BARCODE";
            this.btnGenerate.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnGenerate.UseAccentColor = false;
            this.btnGenerate.UseVisualStyleBackColor = true;

            this.picBarcode.BackColor = System.Drawing.Color.WhiteSmoke;
            this.picBarcode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picBarcode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picBarcode.Location = new System.Drawing.Point(2, 145);
            this.picBarcode.Margin = new System.Windows.Forms.Padding(2);
            this.picBarcode.Name = "picBarcode";
            this.picBarcode.Size = new System.Drawing.Size(382, 92);
            this.picBarcode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picBarcode.TabIndex = 3;
            this.picBarcode.TabStop = false;

            // PNL ACTION
            this.pnlAction.BackColor = System.Drawing.Color.Transparent;
            this.pnlAction.Controls.Add(this.flowLayoutPanelActions);
            this.pnlAction.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlAction.Location = new System.Drawing.Point(0, 239);
            this.pnlAction.Margin = new System.Windows.Forms.Padding(0);
            this.pnlAction.Name = "pnlAction";
            this.pnlAction.Size = new System.Drawing.Size(386, 49);
            this.pnlAction.TabIndex = 4;

            // FlowLayoutPanel untuk merapikan tombol tanpa sisa space
            this.flowLayoutPanelActions.Controls.Add(this.btnSimpan);
            this.flowLayoutPanelActions.Controls.Add(this.btnCetak);
            this.flowLayoutPanelActions.Controls.Add(this.btnBatal);
            this.flowLayoutPanelActions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelActions.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanelActions.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanelActions.Margin = new System.Windows.Forms.Padding(2);
            this.flowLayoutPanelActions.Name = "flowLayoutPanelActions";
            this.flowLayoutPanelActions.Size = new System.Drawing.Size(386, 49);
            this.flowLayoutPanelActions.TabIndex = 0;

            this.btnSimpan.AutoSize = false;
            this.btnSimpan.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSimpan.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnSimpan.Depth = 0;
            this.btnSimpan.Enabled = false;
            this.btnSimpan.HighEmphasis = true;
            this.btnSimpan.Icon = null;
            this.btnSimpan.Location = new System.Drawing.Point(263, 5);
            this.btnSimpan.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnSimpan.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnSimpan.Name = "btnSimpan";
            this.btnSimpan.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnSimpan.Size = new System.Drawing.Size(120, 39);
            this.btnSimpan.TabIndex = 0;
            this.btnSimpan.Text = "💾 SIMPAN";
            this.btnSimpan.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            this.btnSimpan.UseAccentColor = false;
            this.btnSimpan.UseVisualStyleBackColor = true;

            this.btnCetak.AutoSize = false;
            this.btnCetak.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCetak.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnCetak.Depth = 0;
            this.btnCetak.Enabled = false;
            this.btnCetak.HighEmphasis = true;
            this.btnCetak.Icon = null;
            this.btnCetak.Location = new System.Drawing.Point(167, 5);
            this.btnCetak.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnCetak.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnCetak.Name = "btnCetak";
            this.btnCetak.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnCetak.Size = new System.Drawing.Size(90, 39);
            this.btnCetak.TabIndex = 1;
            this.btnCetak.Text = "🖨\uFE0F CETAK";
            this.btnCetak.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnCetak.UseAccentColor = false;
            this.btnCetak.UseVisualStyleBackColor = true;

            this.btnBatal.AutoSize = false;
            this.btnBatal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnBatal.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnBatal.Depth = 0;
            this.btnBatal.HighEmphasis = true;
            this.btnBatal.Icon = null;
            this.btnBatal.Location = new System.Drawing.Point(71, 5);
            this.btnBatal.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnBatal.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnBatal.Name = "btnBatal";
            this.btnBatal.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnBatal.Size = new System.Drawing.Size(90, 39);
            this.btnBatal.TabIndex = 2;
            this.btnBatal.Text = "TUTUP";
            this.btnBatal.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Text;
            this.btnBatal.UseAccentColor = false;
            this.btnBatal.UseVisualStyleBackColor = true;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(450, 406);
            this.Controls.Add(this.pnlMainBackground);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimumSize = new System.Drawing.Size(375, 406);
            this.Name = "Frm_BarcodeGenerator";
            this.Padding = new System.Windows.Forms.Padding(2, 52, 2, 2);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Barcode Generator";

            this.pnlMainBackground.ResumeLayout(false);
            this.mcMain.ResumeLayout(false);
            this.tlpForm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picBarcode)).EndInit();
            this.pnlAction.ResumeLayout(false);
            this.flowLayoutPanelActions.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
