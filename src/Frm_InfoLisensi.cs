/*
 * Shows the stored license and registration details from the first row of App_License, builds an
 * encrypted device code for this machine, and applies an upgrade serial pasted by the user. On
 * Load, the border panels get rounded focus-aware painting, colors and the title are reset, and
 * the license row fills the read-only boxes, after which the device code is rebuilt from a
 * hardware ID plus the shown business, owner and phone values. The device code and upgrade serials
 * share one AES key and IV: the code is encrypted to hex, and a serial is decrypted, split on
 * pipes, matched against two hardware ID schemes and written back to the database before the
 * screen reloads. Colors are re-applied whenever the form becomes visible, is activated or
 * deactivated, or is resized.
 */
using System;
using System.IO;
using System.Data;
using System.Text;
using System.Linq;
using System.Drawing;
using System.Security;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.Windows.Forms;
using Microsoft.Win32;    // Untuk Registry MachineGuid
using Npgsql;
using MaterialSkin.Controls;
using GalsaNo.Helpers;

namespace GalsaNo
{
    public class Frm_InfoLisensi : MaterialForm
    {
        // Kunci 16 Karakter Tetap
        private static readonly byte[] AES_Key = Encoding.UTF8.GetBytes("PLACEHOLDER_KEY!");
        /// <summary>
        /// Key and IV are both 16 bytes, so AES runs with a 128-bit key and a full block-sized IV.
        /// Device codes are encrypted and serials are decrypted with these same values, so changing
        /// either makes every existing serial undecryptable.
        /// </summary>
        private static readonly byte[] AES_IV = Encoding.UTF8.GetBytes("PLACEHOLDER_IV16");

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlMainBackground;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelHeader;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Panel pnlButtonWrapper;
        private System.Windows.Forms.Panel pnlHeaderSpacer;
        private System.Windows.Forms.TableLayoutPanel tlpCards;
        private MaterialSkin.Controls.MaterialCard cardProfil;
        private System.Windows.Forms.Label lblHeaderProfil;
        private MaterialSkin.Controls.MaterialButton btnCopyKode;
        private MaterialSkin.Controls.MaterialCard cardLisensi;
        private System.Windows.Forms.Label lblHeaderLisensi;
        private System.Windows.Forms.Panel pnlDivider;
        private System.Windows.Forms.Label lblHeaderUpgrade;
        private MaterialSkin.Controls.MaterialButton btnUpgrade;
        /// <summary>
        /// Each field follows one pattern: a Wrap panel holds a hint label at y=0 and a Border
        /// panel at y=22, and the Border panel holds one borderless TextBox that SetupModernPanels
        /// finds to drive the border color.
        /// </summary>
        private System.Windows.Forms.Panel pnlWrapNamaBisnis;
        private System.Windows.Forms.Panel pnlBorderNamaBisnis;
        private System.Windows.Forms.TextBox txtNamaBisnis;
        private System.Windows.Forms.Label lblNamaBisnisHint;
        private System.Windows.Forms.Panel pnlWrapNamaOwner;
        private System.Windows.Forms.Panel pnlBorderNamaOwner;
        private System.Windows.Forms.TextBox txtNamaOwner;
        private System.Windows.Forms.Label lblNamaOwnerHint;
        private System.Windows.Forms.Panel pnlWrapNoHP;
        private System.Windows.Forms.Panel pnlBorderNoHP;
        private System.Windows.Forms.TextBox txtNoHP;
        private System.Windows.Forms.Label lblNoHPHint;
        private System.Windows.Forms.Panel pnlWrapKodePerangkat;
        private System.Windows.Forms.Panel pnlBorderKodePerangkat;
        private System.Windows.Forms.TextBox txtKodePerangkat;
        private System.Windows.Forms.Label lblKodePerangkatHint;
        private System.Windows.Forms.Panel pnlWrapStatusSistem;
        private System.Windows.Forms.Panel pnlBorderStatusSistem;
        private System.Windows.Forms.TextBox txtStatusSistem;
        private System.Windows.Forms.Label lblStatusSistemHint;
        private System.Windows.Forms.Panel pnlWrapMasaMaintenance;
        private System.Windows.Forms.Panel pnlBorderMasaMaintenance;
        private System.Windows.Forms.TextBox txtMasaMaintenance;
        private System.Windows.Forms.Label lblMasaMaintenanceHint;
        private System.Windows.Forms.Panel pnlWrapKuotaLisensi;
        private System.Windows.Forms.Panel pnlBorderKuotaLisensi;
        private System.Windows.Forms.TextBox txtKuotaLisensi;
        private System.Windows.Forms.Label lblKuotaLisensiHint;
        private System.Windows.Forms.Panel pnlWrapSerialAktif;
        private System.Windows.Forms.Panel pnlBorderSerialAktif;
        private System.Windows.Forms.TextBox txtSerialAktif;
        private System.Windows.Forms.Label lblSerialAktifHint;
        private System.Windows.Forms.Panel pnlWrapSerialBaru;
        private System.Windows.Forms.Panel pnlBorderSerialBaru;
        private System.Windows.Forms.TextBox txtSerialBaru;
        private System.Windows.Forms.Label lblHeaderUpgradeHint;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a gray background with a header table, a 15 px spacer and a two-column card
        /// table. The header is added last, so it docks first at the top, the spacer docks below
        /// it, and tlpCards fills the rest. Field rows sit at y=65, 135, 205 and 275, a 70 px step
        /// over 65 px wrappers. The device code box is narrowed to 315 px so COPY fits at x=347
        /// (23+315+9), and the second half-width field starts at 23+200+24=247.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlMainBackground = new System.Windows.Forms.Panel();
            this.tlpCards = new System.Windows.Forms.TableLayoutPanel();
            this.cardProfil = new MaterialSkin.Controls.MaterialCard();
            this.lblHeaderProfil = new System.Windows.Forms.Label();
            this.btnCopyKode = new MaterialSkin.Controls.MaterialButton();
            this.cardLisensi = new MaterialSkin.Controls.MaterialCard();
            this.lblHeaderLisensi = new System.Windows.Forms.Label();
            this.pnlDivider = new System.Windows.Forms.Panel();
            this.lblHeaderUpgrade = new System.Windows.Forms.Label();
            this.btnUpgrade = new MaterialSkin.Controls.MaterialButton();
            this.pnlHeaderSpacer = new System.Windows.Forms.Panel();
            this.tableLayoutPanelHeader = new System.Windows.Forms.TableLayoutPanel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pnlButtonWrapper = new System.Windows.Forms.Panel();
            this.pnlWrapNamaBisnis = new System.Windows.Forms.Panel();
            this.pnlBorderNamaBisnis = new System.Windows.Forms.Panel();
            this.txtNamaBisnis = new System.Windows.Forms.TextBox();
            this.lblNamaBisnisHint = new System.Windows.Forms.Label();
            this.pnlWrapNamaOwner = new System.Windows.Forms.Panel();
            this.pnlBorderNamaOwner = new System.Windows.Forms.Panel();
            this.txtNamaOwner = new System.Windows.Forms.TextBox();
            this.lblNamaOwnerHint = new System.Windows.Forms.Label();
            this.pnlWrapNoHP = new System.Windows.Forms.Panel();
            this.pnlBorderNoHP = new System.Windows.Forms.Panel();
            this.txtNoHP = new System.Windows.Forms.TextBox();
            this.lblNoHPHint = new System.Windows.Forms.Label();
            this.pnlWrapKodePerangkat = new System.Windows.Forms.Panel();
            this.pnlBorderKodePerangkat = new System.Windows.Forms.Panel();
            this.txtKodePerangkat = new System.Windows.Forms.TextBox();
            this.lblKodePerangkatHint = new System.Windows.Forms.Label();
            this.pnlWrapStatusSistem = new System.Windows.Forms.Panel();
            this.pnlBorderStatusSistem = new System.Windows.Forms.Panel();
            this.txtStatusSistem = new System.Windows.Forms.TextBox();
            this.lblStatusSistemHint = new System.Windows.Forms.Label();
            this.pnlWrapMasaMaintenance = new System.Windows.Forms.Panel();
            this.pnlBorderMasaMaintenance = new System.Windows.Forms.Panel();
            this.txtMasaMaintenance = new System.Windows.Forms.TextBox();
            this.lblMasaMaintenanceHint = new System.Windows.Forms.Label();
            this.pnlWrapKuotaLisensi = new System.Windows.Forms.Panel();
            this.pnlBorderKuotaLisensi = new System.Windows.Forms.Panel();
            this.txtKuotaLisensi = new System.Windows.Forms.TextBox();
            this.lblKuotaLisensiHint = new System.Windows.Forms.Label();
            this.pnlWrapSerialAktif = new System.Windows.Forms.Panel();
            this.pnlBorderSerialAktif = new System.Windows.Forms.Panel();
            this.txtSerialAktif = new System.Windows.Forms.TextBox();
            this.lblSerialAktifHint = new System.Windows.Forms.Label();
            this.pnlWrapSerialBaru = new System.Windows.Forms.Panel();
            this.pnlBorderSerialBaru = new System.Windows.Forms.Panel();
            this.txtSerialBaru = new System.Windows.Forms.TextBox();
            this.lblHeaderUpgradeHint = new System.Windows.Forms.Label();

            this.pnlMainBackground.SuspendLayout();
            this.tlpCards.SuspendLayout();
            this.cardProfil.SuspendLayout();
            this.cardLisensi.SuspendLayout();
            this.tableLayoutPanelHeader.SuspendLayout();
            this.pnlWrapNamaBisnis.SuspendLayout();
            this.pnlBorderNamaBisnis.SuspendLayout();
            this.pnlWrapNamaOwner.SuspendLayout();
            this.pnlBorderNamaOwner.SuspendLayout();
            this.pnlWrapNoHP.SuspendLayout();
            this.pnlBorderNoHP.SuspendLayout();
            this.pnlWrapKodePerangkat.SuspendLayout();
            this.pnlBorderKodePerangkat.SuspendLayout();
            this.pnlWrapStatusSistem.SuspendLayout();
            this.pnlBorderStatusSistem.SuspendLayout();
            this.pnlWrapMasaMaintenance.SuspendLayout();
            this.pnlBorderMasaMaintenance.SuspendLayout();
            this.pnlWrapKuotaLisensi.SuspendLayout();
            this.pnlBorderKuotaLisensi.SuspendLayout();
            this.pnlWrapSerialAktif.SuspendLayout();
            this.pnlBorderSerialAktif.SuspendLayout();
            this.pnlWrapSerialBaru.SuspendLayout();
            this.pnlBorderSerialBaru.SuspendLayout();
            this.SuspendLayout();

            // --- pnlMainBackground ---
            this.pnlMainBackground.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            this.pnlMainBackground.Controls.Add(this.tlpCards);
            this.pnlMainBackground.Controls.Add(this.pnlHeaderSpacer);
            this.pnlMainBackground.Controls.Add(this.tableLayoutPanelHeader);
            this.pnlMainBackground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMainBackground.Location = new System.Drawing.Point(0, 0);
            this.pnlMainBackground.Name = "pnlMainBackground";
            this.pnlMainBackground.Padding = new System.Windows.Forms.Padding(20);
            this.pnlMainBackground.Size = new System.Drawing.Size(1000, 700);
            this.pnlMainBackground.TabIndex = 0;

            // --- tlpCards ---
            this.tlpCards.ColumnCount = 2;
            this.tlpCards.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpCards.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpCards.Controls.Add(this.cardProfil, 0, 0);
            this.tlpCards.Controls.Add(this.cardLisensi, 1, 0);
            this.tlpCards.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpCards.Location = new System.Drawing.Point(20, 105);
            this.tlpCards.Name = "tlpCards";
            this.tlpCards.RowCount = 1;
            this.tlpCards.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlpCards.Size = new System.Drawing.Size(960, 575);
            this.tlpCards.TabIndex = 4;

            // ==========================================
            // CARD KIRI: PROFIL PENDAFTARAN (Sangat Compact)
            // ==========================================
            this.cardProfil.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.cardProfil.Controls.Add(this.lblHeaderProfil);
            this.cardProfil.Controls.Add(this.pnlWrapNamaBisnis);
            this.cardProfil.Controls.Add(this.pnlWrapNamaOwner);
            this.cardProfil.Controls.Add(this.pnlWrapNoHP);
            this.cardProfil.Controls.Add(this.pnlWrapKodePerangkat);
            this.cardProfil.Controls.Add(this.btnCopyKode);
            this.cardProfil.Depth = 0;
            this.cardProfil.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cardProfil.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.cardProfil.Location = new System.Drawing.Point(0, 0);
            this.cardProfil.Margin = new System.Windows.Forms.Padding(0, 0, 10, 0);
            this.cardProfil.MouseState = MaterialSkin.MouseState.HOVER;
            this.cardProfil.Name = "cardProfil";
            this.cardProfil.Padding = new System.Windows.Forms.Padding(20);
            this.cardProfil.Size = new System.Drawing.Size(470, 575);
            this.cardProfil.TabIndex = 0;

            // Header Profil
            this.lblHeaderProfil.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeaderProfil.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Bold);
            this.lblHeaderProfil.Location = new System.Drawing.Point(20, 20);
            this.lblHeaderProfil.Name = "lblHeaderProfil";
            this.lblHeaderProfil.Size = new System.Drawing.Size(430, 35);
            this.lblHeaderProfil.TabIndex = 0;
            this.lblHeaderProfil.Text = "👤 PROFIL PENDAFTARAN";

            // 1. Wrapper Nama Bisnis (Tinggi 65px: Hint 22 + Border 43)
            this.pnlWrapNamaBisnis.Controls.Add(this.pnlBorderNamaBisnis);
            this.pnlWrapNamaBisnis.Controls.Add(this.lblNamaBisnisHint);
            this.pnlWrapNamaBisnis.Location = new System.Drawing.Point(23, 65);
            this.pnlWrapNamaBisnis.Name = "pnlWrapNamaBisnis";
            this.pnlWrapNamaBisnis.Size = new System.Drawing.Size(424, 65);
            this.pnlWrapNamaBisnis.TabIndex = 1;

            this.lblNamaBisnisHint.AutoSize = true;
            this.lblNamaBisnisHint.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblNamaBisnisHint.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblNamaBisnisHint.Location = new System.Drawing.Point(0, 0);
            this.lblNamaBisnisHint.Text = "Nama Bisnis / Apotek";

            this.pnlBorderNamaBisnis.BackColor = System.Drawing.Color.White;
            this.pnlBorderNamaBisnis.Controls.Add(this.txtNamaBisnis);
            this.pnlBorderNamaBisnis.Location = new System.Drawing.Point(0, 22);
            this.pnlBorderNamaBisnis.Size = new System.Drawing.Size(424, 40);

            this.txtNamaBisnis.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtNamaBisnis.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNamaBisnis.Font = new System.Drawing.Font("Segoe UI", 11.5F);
            this.txtNamaBisnis.Location = new System.Drawing.Point(12, 10);
            this.txtNamaBisnis.ReadOnly = true;
            this.txtNamaBisnis.Size = new System.Drawing.Size(400, 21);

            // 2. Wrapper Nama Owner (Tinggi 65px)
            this.pnlWrapNamaOwner.Controls.Add(this.pnlBorderNamaOwner);
            this.pnlWrapNamaOwner.Controls.Add(this.lblNamaOwnerHint);
            this.pnlWrapNamaOwner.Location = new System.Drawing.Point(23, 135);
            this.pnlWrapNamaOwner.Name = "pnlWrapNamaOwner";
            this.pnlWrapNamaOwner.Size = new System.Drawing.Size(424, 65);
            this.pnlWrapNamaOwner.TabIndex = 2;

            this.lblNamaOwnerHint.AutoSize = true;
            this.lblNamaOwnerHint.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblNamaOwnerHint.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblNamaOwnerHint.Location = new System.Drawing.Point(0, 0);
            this.lblNamaOwnerHint.Text = "Nama Owner";

            this.pnlBorderNamaOwner.BackColor = System.Drawing.Color.White;
            this.pnlBorderNamaOwner.Controls.Add(this.txtNamaOwner);
            this.pnlBorderNamaOwner.Location = new System.Drawing.Point(0, 22);
            this.pnlBorderNamaOwner.Size = new System.Drawing.Size(424, 40);

            this.txtNamaOwner.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtNamaOwner.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNamaOwner.Font = new System.Drawing.Font("Segoe UI", 11.5F);
            this.txtNamaOwner.Location = new System.Drawing.Point(12, 10);
            this.txtNamaOwner.ReadOnly = true;
            this.txtNamaOwner.Size = new System.Drawing.Size(400, 21);

            // 3. Wrapper No HP (Tinggi 65px)
            this.pnlWrapNoHP.Controls.Add(this.pnlBorderNoHP);
            this.pnlWrapNoHP.Controls.Add(this.lblNoHPHint);
            this.pnlWrapNoHP.Location = new System.Drawing.Point(23, 205);
            this.pnlWrapNoHP.Name = "pnlWrapNoHP";
            this.pnlWrapNoHP.Size = new System.Drawing.Size(424, 65);
            this.pnlWrapNoHP.TabIndex = 3;

            this.lblNoHPHint.AutoSize = true;
            this.lblNoHPHint.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblNoHPHint.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblNoHPHint.Location = new System.Drawing.Point(0, 0);
            this.lblNoHPHint.Text = "Nomor Handphone (Akun Web)";

            this.pnlBorderNoHP.BackColor = System.Drawing.Color.White;
            this.pnlBorderNoHP.Controls.Add(this.txtNoHP);
            this.pnlBorderNoHP.Location = new System.Drawing.Point(0, 22);
            this.pnlBorderNoHP.Size = new System.Drawing.Size(424, 40);

            this.txtNoHP.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtNoHP.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtNoHP.Font = new System.Drawing.Font("Segoe UI", 11.5F);
            this.txtNoHP.Location = new System.Drawing.Point(12, 10);
            this.txtNoHP.ReadOnly = true;
            this.txtNoHP.Size = new System.Drawing.Size(400, 21);

            // 4. Wrapper Kode Perangkat (Lebar 315px karena ada tombol COPY di kanan)
            this.pnlWrapKodePerangkat.Controls.Add(this.pnlBorderKodePerangkat);
            this.pnlWrapKodePerangkat.Controls.Add(this.lblKodePerangkatHint);
            this.pnlWrapKodePerangkat.Location = new System.Drawing.Point(23, 275);
            this.pnlWrapKodePerangkat.Name = "pnlWrapKodePerangkat";
            this.pnlWrapKodePerangkat.Size = new System.Drawing.Size(315, 65);
            this.pnlWrapKodePerangkat.TabIndex = 4;

            this.lblKodePerangkatHint.AutoSize = true;
            this.lblKodePerangkatHint.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblKodePerangkatHint.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblKodePerangkatHint.Location = new System.Drawing.Point(0, 0);
            this.lblKodePerangkatHint.Text = "Kode Perangkat Pintar Anda";

            this.pnlBorderKodePerangkat.BackColor = System.Drawing.Color.White;
            this.pnlBorderKodePerangkat.Controls.Add(this.txtKodePerangkat);
            this.pnlBorderKodePerangkat.Location = new System.Drawing.Point(0, 22);
            this.pnlBorderKodePerangkat.Size = new System.Drawing.Size(315, 40);

            this.txtKodePerangkat.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtKodePerangkat.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtKodePerangkat.Font = new System.Drawing.Font("Segoe UI", 11.5F);
            this.txtKodePerangkat.Location = new System.Drawing.Point(12, 10);
            this.txtKodePerangkat.ReadOnly = true;
            this.txtKodePerangkat.Size = new System.Drawing.Size(291, 21);

            // Tombol Copy Kode Perangkat
            this.btnCopyKode.AutoSize = false;
            this.btnCopyKode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnCopyKode.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnCopyKode.Depth = 0;
            this.btnCopyKode.HighEmphasis = true;
            this.btnCopyKode.Icon = null;
            this.btnCopyKode.Location = new System.Drawing.Point(347, 297);
            this.btnCopyKode.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnCopyKode.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnCopyKode.Name = "btnCopyKode";
            this.btnCopyKode.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnCopyKode.Size = new System.Drawing.Size(100, 40);
            this.btnCopyKode.TabIndex = 5;
            this.btnCopyKode.Text = "COPY";
            this.btnCopyKode.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
            this.btnCopyKode.UseAccentColor = false;
            this.btnCopyKode.UseVisualStyleBackColor = true;

            // ==========================================
            // CARD KANAN: INFO LISENSI & UPGRADE
            // ==========================================
            this.cardLisensi.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.cardLisensi.Controls.Add(this.lblHeaderLisensi);
            this.cardLisensi.Controls.Add(this.pnlWrapStatusSistem);
            this.cardLisensi.Controls.Add(this.pnlWrapMasaMaintenance);
            this.cardLisensi.Controls.Add(this.pnlWrapKuotaLisensi);
            this.cardLisensi.Controls.Add(this.pnlWrapSerialAktif);
            this.cardLisensi.Controls.Add(this.pnlDivider);
            this.cardLisensi.Controls.Add(this.lblHeaderUpgrade);
            this.cardLisensi.Controls.Add(this.pnlWrapSerialBaru);
            this.cardLisensi.Controls.Add(this.btnUpgrade);
            this.cardLisensi.Depth = 0;
            this.cardLisensi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cardLisensi.ForeColor = System.Drawing.Color.FromArgb(222, 0, 0, 0);
            this.cardLisensi.Location = new System.Drawing.Point(490, 0);
            this.cardLisensi.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.cardLisensi.MouseState = MaterialSkin.MouseState.HOVER;
            this.cardLisensi.Name = "cardLisensi";
            this.cardLisensi.Padding = new System.Windows.Forms.Padding(20);
            this.cardLisensi.Size = new System.Drawing.Size(470, 575);
            this.cardLisensi.TabIndex = 1;

            // Header Lisensi
            this.lblHeaderLisensi.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHeaderLisensi.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Bold);
            this.lblHeaderLisensi.Location = new System.Drawing.Point(20, 20);
            this.lblHeaderLisensi.Name = "lblHeaderLisensi";
            this.lblHeaderLisensi.Size = new System.Drawing.Size(430, 35);
            this.lblHeaderLisensi.TabIndex = 0;
            this.lblHeaderLisensi.Text = "🛡️ STATUS LISENSI";

            // 1. Status Sistem
            this.pnlWrapStatusSistem.Controls.Add(this.pnlBorderStatusSistem);
            this.pnlWrapStatusSistem.Controls.Add(this.lblStatusSistemHint);
            this.pnlWrapStatusSistem.Location = new System.Drawing.Point(23, 65);
            this.pnlWrapStatusSistem.Name = "pnlWrapStatusSistem";
            this.pnlWrapStatusSistem.Size = new System.Drawing.Size(424, 65);
            this.pnlWrapStatusSistem.TabIndex = 1;

            this.lblStatusSistemHint.AutoSize = true;
            this.lblStatusSistemHint.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblStatusSistemHint.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblStatusSistemHint.Location = new System.Drawing.Point(0, 0);
            this.lblStatusSistemHint.Text = "Status Sistem (Aktif / Trial / Expired)";

            this.pnlBorderStatusSistem.BackColor = System.Drawing.Color.White;
            this.pnlBorderStatusSistem.Controls.Add(this.txtStatusSistem);
            this.pnlBorderStatusSistem.Location = new System.Drawing.Point(0, 22);
            this.pnlBorderStatusSistem.Size = new System.Drawing.Size(424, 40);

            this.txtStatusSistem.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtStatusSistem.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtStatusSistem.Font = new System.Drawing.Font("Segoe UI", 11.5F);
            this.txtStatusSistem.Location = new System.Drawing.Point(12, 10);
            this.txtStatusSistem.ReadOnly = true;
            this.txtStatusSistem.Size = new System.Drawing.Size(400, 21);

            // 2. Masa Maintenance (Lebar 200px untuk Kiri)
            this.pnlWrapMasaMaintenance.Controls.Add(this.pnlBorderMasaMaintenance);
            this.pnlWrapMasaMaintenance.Controls.Add(this.lblMasaMaintenanceHint);
            this.pnlWrapMasaMaintenance.Location = new System.Drawing.Point(23, 135);
            this.pnlWrapMasaMaintenance.Name = "pnlWrapMasaMaintenance";
            this.pnlWrapMasaMaintenance.Size = new System.Drawing.Size(200, 65);
            this.pnlWrapMasaMaintenance.TabIndex = 2;

            this.lblMasaMaintenanceHint.AutoSize = true;
            this.lblMasaMaintenanceHint.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblMasaMaintenanceHint.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblMasaMaintenanceHint.Location = new System.Drawing.Point(0, 0);
            this.lblMasaMaintenanceHint.Text = "Batas Expired Maintenance";

            this.pnlBorderMasaMaintenance.BackColor = System.Drawing.Color.White;
            this.pnlBorderMasaMaintenance.Controls.Add(this.txtMasaMaintenance);
            this.pnlBorderMasaMaintenance.Location = new System.Drawing.Point(0, 22);
            this.pnlBorderMasaMaintenance.Size = new System.Drawing.Size(200, 40);

            this.txtMasaMaintenance.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtMasaMaintenance.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtMasaMaintenance.Font = new System.Drawing.Font("Segoe UI", 11.5F);
            this.txtMasaMaintenance.Location = new System.Drawing.Point(12, 10);
            this.txtMasaMaintenance.ReadOnly = true;
            this.txtMasaMaintenance.Size = new System.Drawing.Size(176, 21);

            // 3. Kuota Lisensi (Lebar 200px untuk Kanan, XStart = 23+200+24 = 247)
            this.pnlWrapKuotaLisensi.Controls.Add(this.pnlBorderKuotaLisensi);
            this.pnlWrapKuotaLisensi.Controls.Add(this.lblKuotaLisensiHint);
            this.pnlWrapKuotaLisensi.Location = new System.Drawing.Point(247, 135);
            this.pnlWrapKuotaLisensi.Name = "pnlWrapKuotaLisensi";
            this.pnlWrapKuotaLisensi.Size = new System.Drawing.Size(200, 65);
            this.pnlWrapKuotaLisensi.TabIndex = 3;

            this.lblKuotaLisensiHint.AutoSize = true;
            this.lblKuotaLisensiHint.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblKuotaLisensiHint.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblKuotaLisensiHint.Location = new System.Drawing.Point(0, 0);
            this.lblKuotaLisensiHint.Text = "Kuota Maks PC";

            this.pnlBorderKuotaLisensi.BackColor = System.Drawing.Color.White;
            this.pnlBorderKuotaLisensi.Controls.Add(this.txtKuotaLisensi);
            this.pnlBorderKuotaLisensi.Location = new System.Drawing.Point(0, 22);
            this.pnlBorderKuotaLisensi.Size = new System.Drawing.Size(200, 40);

            this.txtKuotaLisensi.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtKuotaLisensi.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtKuotaLisensi.Font = new System.Drawing.Font("Segoe UI", 11.5F);
            this.txtKuotaLisensi.Location = new System.Drawing.Point(12, 10);
            this.txtKuotaLisensi.ReadOnly = true;
            this.txtKuotaLisensi.Size = new System.Drawing.Size(176, 21);

            // 4. Serial Key Aktif
            this.pnlWrapSerialAktif.Controls.Add(this.pnlBorderSerialAktif);
            this.pnlWrapSerialAktif.Controls.Add(this.lblSerialAktifHint);
            this.pnlWrapSerialAktif.Location = new System.Drawing.Point(23, 205);
            this.pnlWrapSerialAktif.Name = "pnlWrapSerialAktif";
            this.pnlWrapSerialAktif.Size = new System.Drawing.Size(424, 65);
            this.pnlWrapSerialAktif.TabIndex = 4;

            this.lblSerialAktifHint.AutoSize = true;
            this.lblSerialAktifHint.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblSerialAktifHint.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblSerialAktifHint.Location = new System.Drawing.Point(0, 0);
            this.lblSerialAktifHint.Text = "Serial Key Saat Ini (Tersamarkan)";

            this.pnlBorderSerialAktif.BackColor = System.Drawing.Color.White;
            this.pnlBorderSerialAktif.Controls.Add(this.txtSerialAktif);
            this.pnlBorderSerialAktif.Location = new System.Drawing.Point(0, 22);
            this.pnlBorderSerialAktif.Size = new System.Drawing.Size(424, 40);

            this.txtSerialAktif.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtSerialAktif.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSerialAktif.Font = new System.Drawing.Font("Segoe UI", 11.5F);
            this.txtSerialAktif.Location = new System.Drawing.Point(12, 10);
            this.txtSerialAktif.ReadOnly = true;
            this.txtSerialAktif.Size = new System.Drawing.Size(400, 21);

            // 5. Garis Divider Pemisah
            this.pnlDivider.BackColor = System.Drawing.Color.FromArgb(229, 231, 235);
            this.pnlDivider.Location = new System.Drawing.Point(23, 285);
            this.pnlDivider.Name = "pnlDivider";
            this.pnlDivider.Size = new System.Drawing.Size(424, 2);
            this.pnlDivider.TabIndex = 5;

            // Header Upgrade (Diturunkan ke area bawah yang lapang, mulai Y=298)
            this.lblHeaderUpgrade.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblHeaderUpgrade.ForeColor = System.Drawing.Color.FromArgb(22, 101, 52);
            this.lblHeaderUpgrade.Location = new System.Drawing.Point(23, 298);
            this.lblHeaderUpgrade.Name = "lblHeaderUpgrade";
            this.lblHeaderUpgrade.Size = new System.Drawing.Size(424, 25);
            this.lblHeaderUpgrade.TabIndex = 6;
            this.lblHeaderUpgrade.Text = "🚀 UPGRADE / PERPANJANG LISENSI";

            // 6. Wrapper Input Upgrade Serial Key Baru (Lebar 424px, Tinggi diperbesar ke 85px)
            this.pnlWrapSerialBaru.Controls.Add(this.pnlBorderSerialBaru);
            this.pnlWrapSerialBaru.Controls.Add(this.lblHeaderUpgradeHint);
            this.pnlWrapSerialBaru.Location = new System.Drawing.Point(23, 330);
            this.pnlWrapSerialBaru.Name = "pnlWrapSerialBaru";
            this.pnlWrapSerialBaru.Size = new System.Drawing.Size(424, 85);
            this.pnlWrapSerialBaru.TabIndex = 7;

            this.lblHeaderUpgradeHint.AutoSize = true;
            this.lblHeaderUpgradeHint.Font = new System.Drawing.Font("Segoe UI Semibold", 9.5F, System.Drawing.FontStyle.Bold);
            this.lblHeaderUpgradeHint.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.lblHeaderUpgradeHint.Location = new System.Drawing.Point(0, 0);
            this.lblHeaderUpgradeHint.Text = "Paste Serial Key Upgrade Baru Di Sini...";

            this.pnlBorderSerialBaru.BackColor = System.Drawing.Color.White;
            this.pnlBorderSerialBaru.Controls.Add(this.txtSerialBaru);
            this.pnlBorderSerialBaru.Location = new System.Drawing.Point(0, 22);
            this.pnlBorderSerialBaru.Size = new System.Drawing.Size(424, 60);

            this.txtSerialBaru.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.txtSerialBaru.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSerialBaru.Font = new System.Drawing.Font("Segoe UI", 11.5F);
            this.txtSerialBaru.Location = new System.Drawing.Point(12, 8);
            this.txtSerialBaru.Multiline = true;
            this.txtSerialBaru.Name = "txtSerialBaru";
            this.txtSerialBaru.Size = new System.Drawing.Size(400, 44);

            // Tombol Eksekusi Upgrade (Diturunkan di bawah kotak input di Y=435)
            this.btnUpgrade.AutoSize = false;
            this.btnUpgrade.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnUpgrade.Density = MaterialSkin.Controls.MaterialButton.MaterialButtonDensity.Default;
            this.btnUpgrade.Depth = 0;
            this.btnUpgrade.HighEmphasis = true;
            this.btnUpgrade.Icon = null;
            this.btnUpgrade.Location = new System.Drawing.Point(23, 435);
            this.btnUpgrade.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.btnUpgrade.MouseState = MaterialSkin.MouseState.HOVER;
            this.btnUpgrade.Name = "btnUpgrade";
            this.btnUpgrade.NoAccentTextColor = System.Drawing.Color.Empty;
            this.btnUpgrade.Size = new System.Drawing.Size(424, 48);
            this.btnUpgrade.TabIndex = 8;
            this.btnUpgrade.Text = "PROSES UPGRADE LISENSI SEKARANG";
            this.btnUpgrade.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            this.btnUpgrade.UseAccentColor = false;
            this.btnUpgrade.UseVisualStyleBackColor = true;

            // --- pnlHeaderSpacer ---
            this.pnlHeaderSpacer.BackColor = System.Drawing.Color.Transparent;
            this.pnlHeaderSpacer.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlHeaderSpacer.Location = new System.Drawing.Point(20, 90);
            this.pnlHeaderSpacer.Name = "pnlHeaderSpacer";
            this.pnlHeaderSpacer.Size = new System.Drawing.Size(960, 15);
            this.pnlHeaderSpacer.TabIndex = 3;

            // --- tableLayoutPanelHeader ---
            this.tableLayoutPanelHeader.ColumnCount = 2;
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelHeader.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelHeader.Controls.Add(this.lblTitle, 0, 0);
            this.tableLayoutPanelHeader.Controls.Add(this.pnlButtonWrapper, 1, 0);
            this.tableLayoutPanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanelHeader.Location = new System.Drawing.Point(20, 20);
            this.tableLayoutPanelHeader.Name = "tableLayoutPanelHeader";
            this.tableLayoutPanelHeader.RowCount = 1;
            this.tableLayoutPanelHeader.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelHeader.Size = new System.Drawing.Size(960, 70);
            this.tableLayoutPanelHeader.TabIndex = 0;

            // --- lblTitle ---
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTitle.Font = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(31, 41, 55);
            this.lblTitle.Location = new System.Drawing.Point(3, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(474, 70);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "         Informasi Lisensi Sistem";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;

            // --- pnlButtonWrapper ---
            this.pnlButtonWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlButtonWrapper.Location = new System.Drawing.Point(483, 3);
            this.pnlButtonWrapper.Name = "pnlButtonWrapper";
            this.pnlButtonWrapper.Size = new System.Drawing.Size(474, 64);
            this.pnlButtonWrapper.TabIndex = 1;

            // --- Frm_InfoLisensi ---
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(243, 244, 246);
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.pnlMainBackground);
            this.Name = "Frm_InfoLisensi";
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Text = "Informasi Lisensi";

            this.pnlMainBackground.ResumeLayout(false);
            this.tlpCards.ResumeLayout(false);
            this.cardProfil.ResumeLayout(false);
            this.cardLisensi.ResumeLayout(false);
            this.tableLayoutPanelHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Handlers are attached after InitializeComponent, so the designer values are in place
        /// before any handler runs.
        /// </summary>
        public Frm_InfoLisensi()
        {
            InitializeComponent();
            this.FormStyle = MaterialSkin.Controls.MaterialForm.FormStyles.ActionBar_None;
            this.Padding = new System.Windows.Forms.Padding(0);
            this.Load += new System.EventHandler(this.Frm_InfoLisensi_Load);

            // KunciWarnaHeader runs on each of these events, not only once, so each call rebuilds
            // the title font and reloads the icon file.
            this.VisibleChanged += (s, e) => { if (this.Visible) KunciWarnaHeader(); };
            this.Activated += (s, e) => KunciWarnaHeader();
            this.Deactivate += (s, e) => KunciWarnaHeader();
            this.SizeChanged += (s, e) => KunciWarnaHeader();

            // The buttons are wired here rather than in InitializeComponent.
            this.btnCopyKode.Click += new System.EventHandler(this.BtnCopyKode_Click);
            this.btnUpgrade.Click += new System.EventHandler(this.BtnUpgrade_Click);
        }

        /// <summary>
        /// Attaches a Paint handler and focus handlers to each border panel. It must run only once
        /// per form instance, because a second call would stack another Paint handler and another
        /// pair of focus handlers on every panel.
        /// </summary>
        private void SetupModernPanels()
        {
            // Interaktif saat Focus (Berubah biru) & Bulat rounded 8px
            var allPanels = new[] {
                pnlBorderNamaBisnis, pnlBorderNamaOwner, pnlBorderNoHP, pnlBorderKodePerangkat,
                pnlBorderStatusSistem, pnlBorderMasaMaintenance, pnlBorderKuotaLisensi, pnlBorderSerialAktif, pnlBorderSerialBaru
            };

            foreach (var pnl in allPanels)
            {
                // Panels without a TextBox are skipped. Each panel listed here holds exactly one,
                // so all nine get a border.
                var txt = pnl.Controls.OfType<TextBox>().FirstOrDefault();
                if (txt != null)
                {
                    pnl.Paint += (s, e) =>
                    {
                        e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        // Clearing to white erases the previous stroke, so moving from the 2 px
                        // blue border to the 1 px gray one leaves no blue edge behind.
                        e.Graphics.Clear(Color.White);
                        
                        // Warna border fokus: Biru & Abu-abu muda
                        Color borderColor = txt.Focused ? Color.FromArgb(41, 128, 185) : Color.FromArgb(204, 204, 204);
                        int borderWidth = txt.Focused ? 2 : 1;

                        using (var path = new System.Drawing.Drawing2D.GraphicsPath())
                        {
                            int r = 8; // Sudut bulat
                            // The inset leaves room for a 2 px pen, whose stroke is centered on
                            // the path. For example, a 424x40 panel gives a rect of (1,1,420,36),
                            // whose right edge is 421 and bottom edge is 37, inside the 424x40
                            // client area.
                            var rect = new Rectangle(1, 1, pnl.Width - 4, pnl.Height - 4);
                            // The arcs go clockwise from the top-left corner at 180°, then 270°,
                            // 0° and 90°. AddArc joins consecutive arcs with straight edges, and
                            // CloseFigure draws the final left edge.
                            path.AddArc(rect.X, rect.Y, r, r, 180, 90);
                            path.AddArc(rect.Right - r, rect.Y, r, r, 270, 90);
                            path.AddArc(rect.Right - r, rect.Bottom - r, r, r, 0, 90);
                            path.AddArc(rect.X, rect.Bottom - r, r, r, 90, 90);
                            path.CloseFigure();

                            using (Pen p = new Pen(borderColor, borderWidth))
                            {
                                e.Graphics.DrawPath(p, path);
                            }
                        }
                    };

                    // Update paint saat focus/blur textbox agar warna border instan berubah
                    txt.GotFocus += (s, e) => pnl.Invalidate();
                    // The Paint handler reads txt.Focused, so invalidating on focus changes makes
                    // the border switch color at once instead of waiting for an unrelated repaint.
                    txt.LostFocus += (s, e) => pnl.Invalidate();
                }
            }
        }

        /// <summary>
        /// Resets the form, panel and card backgrounds, the title and the button types. Its title
        /// text replaces the text set in InitializeComponent.
        /// </summary>
        public void KunciWarnaHeader()
        {
            // Warna tema abu-abu
            Color grayBackground = Color.FromArgb(243, 244, 246); 
            this.BackColor = grayBackground;
            this.pnlMainBackground.BackColor = grayBackground;
            this.tableLayoutPanelHeader.BackColor = grayBackground;
            this.pnlButtonWrapper.BackColor = grayBackground;
            this.pnlHeaderSpacer.BackColor = Color.Transparent;

            // Atur warna Card agar tetap putih bersih di atas background abu-abu
            this.cardProfil.BackColor = Color.White;
            this.cardLisensi.BackColor = Color.White;

            // Tulisan Header & Ikon Lisensi
            lblTitle.BackColor = Color.Transparent;
            lblTitle.Text = "         Informasi Lisensi";
            lblTitle.Font = new System.Drawing.Font("Roboto", 18F, System.Drawing.FontStyle.Bold);
            lblTitle.ForeColor = Color.FromArgb(31, 41, 55);
            lblTitle.TextAlign = ContentAlignment.MiddleLeft;
            lblTitle.ImageAlign = ContentAlignment.MiddleLeft;

            try
            {
                // The icon is looked up under an Icons folder beside the executable. If the file
                // is missing, the title simply has no image, and any load error is swallowed.
                string pathIcon = Path.Combine(Application.StartupPath, "Icons", "icon_lisensi.png");
                if (File.Exists(pathIcon))
                {
                    // Scales the loaded image to 36x36 pixels before assigning it to the label.
                    lblTitle.Image = new Bitmap(Image.FromFile(pathIcon), new Size(36, 36));
                }
            }
            catch { }

            // Reset warna border panel asli
            var listPanel = new[] {
                pnlBorderNamaBisnis, pnlBorderNamaOwner, pnlBorderNoHP, pnlBorderKodePerangkat,
                pnlBorderStatusSistem, pnlBorderMasaMaintenance, pnlBorderKuotaLisensi, pnlBorderSerialAktif, pnlBorderSerialBaru
            };
            foreach(var pnl in listPanel)
            {
                // The Paint handlers clear to white regardless of this value. Setting it keeps the
                // unpainted background consistent.
                if (pnl != null) pnl.BackColor = Color.White;
            }

            // Atur tipe Tombol Upgrade & Tombol Copy
            btnUpgrade.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Contained;
            // Both button types are re-asserted on every call.
            btnCopyKode.Type = MaterialSkin.Controls.MaterialButton.MaterialButtonType.Outlined;
        }

        /// <summary>
        /// The order is required. The border painting is attached first, then colors are reset,
        /// then the data is loaded, and the device code is generated at the end of LoadDataLisensi,
        /// because it reads the boxes that loading fills.
        /// </summary>
        private void Frm_InfoLisensi_Load(object sender, EventArgs e)
        {
            SetupModernPanels();
            KunciWarnaHeader();
            LoadDataLisensi();
        }

        /// <summary>
        /// Reads only the first row of App_License. With no rows, every box keeps its previous text
        /// and no device code is generated. Any exception, such as a null date, stops filling at
        /// that point and leaves the boxes already set as they are.
        /// </summary>
        private void LoadDataLisensi()
        {
            try
            {
                string sqlLic = "SELECT * FROM App_License LIMIT 1";
                var dtLic = DatabaseHelper.ExecuteQuery(sqlLic, null);

                if (dtLic.Rows.Count > 0)
                {
                    var r = dtLic.Rows[0];
                    txtNamaBisnis.Text = r["Nama_Toko"].ToString();
                    txtNamaOwner.Text = r["Nama_Owner"].ToString();
                    txtNoHP.Text = r["No_HP"].ToString();
                    // For example, a Max_Devices value of 3 shows "3 Komputer (PC)".
                    txtKuotaLisensi.Text = r["Max_Devices"].ToString() + " Komputer (PC)";

                    // Samarkan tampilan serial key aktif agar aman & profesional (Tampilkan 5 karakter awal)
                    string rawKey = r["Serial_Key"].ToString();
                    // Keys of 11 or more characters show the first 5 characters, a fixed mask and
                    // the last 4. For example, "ABCDE12345XYZW" becomes
                    // "ABCDE••••-••••-••••-XYZW". Shorter keys leave the box unchanged.
                    if (rawKey.Length > 10)
                    {
                        txtSerialAktif.Text = rawKey.Substring(0, 5) + "••••-••••-••••-" + rawKey.Substring(rawKey.Length - 4);
                    }

                    // Parsing status & tanggal expired
                    DateTime appExp = Convert.ToDateTime(r["App_Expired"]);
                    string jenisLic = r["Jenis_Lisensi"].ToString();

                    // Any expiry year of 2099 or later is shown as a full version, with no day
                    // count.
                    if (appExp.Year >= 2099)
                    {
                        txtStatusSistem.Text = "FULL VERSION (" + jenisLic + ")";
                    }
                    else
                    {
                        // TimeSpan.Days truncates toward zero. With 12 hours left it gives 0 ("0
                        // Hari Tersisa"), and 12 hours past expiry also gives 0, so EXPIRED
                        // appears only once a full day has passed.
                        int sisaHari = (appExp - DateTime.Now).Days;
                        if (sisaHari < 0)
                            txtStatusSistem.Text = "EXPIRED (MASA BERLAKU HABIS)";
                        else
                            txtStatusSistem.Text = $"{jenisLic.ToUpper()} ({sisaHari} Hari Tersisa)";
                    }

                    // Maintenance visual
                    DateTime maint = Convert.ToDateTime(r["Maintenance_Until"]);
                    // The same truncation applies here, so maintenance shows as expired only after
                    // at least one whole day past the date.
                    int sisaMaint = (maint - DateTime.Now).Days;
                    if (sisaMaint < 0)
                        txtMasaMaintenance.Text = "Expired sejak " + maint.ToString("dd MMM yyyy");
                    else
                        txtMasaMaintenance.Text = "Aktif s/d " + maint.ToString("dd MMM yyyy");

                    // Generate ulang kode perangkat di layar
                    GenerateKodePerangkatVisual();
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is shown, and the form stays open with whatever was
                // filled before the failure.
                MessageBox.Show("Gagal memuat info lisensi: " + ex.Message);
            }
        }

        // --- 1. HARDWARE ID MURNI MESIN ---
        private string GetPureHardwareID_VersiLama()
        {
            // Hashes the registry MachineGuid plus a fixed salt with MD5. Registry.GetValue
            // returns the given default when the value is missing, but returns null when the key
            // itself is missing; ToString then throws, and every such machine gets the same fixed
            // error ID from the catch.
            try
            {
                string fixedCore = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Cryptography", 
                                                     "MachineGuid", "GALSANO-SECRET-ID").ToString();
                using (MD5 md5 = MD5.Create())
                {
                    byte[] inputBytes = Encoding.UTF8.GetBytes(fixedCore + "GalsaNo_Salt");
                    byte[] hashBytes = md5.ComputeHash(inputBytes);
                    StringBuilder sb = new StringBuilder();
                    // Takes 8 of the 16 hash bytes as uppercase hex, giving 16 characters after
                    // the prefix. Uppercase matters because BtnUpgrade_Click uppercases the
                    // serial's ID before an exact comparison.
                    for (int i = 0; i < 8; i++) sb.Append(hashBytes[i].ToString("X2"));
                    return "VALMERIA-" + sb.ToString();
                }
            }
            catch { return "VALMERIA-SYSTEM-ERROR-99"; }
        }

        /// <summary>
        /// Registry failures fall back to a fixed core string instead of an error ID. Machine name
        /// and processor count are appended, so renaming the PC or changing its core count changes
        /// this ID, and the different salt makes it differ from the older scheme on the same
        /// machine.
        /// </summary>
        private string GetPureHardwareID_VersiBaru()
        {
            string fixedCore = "GALSANO"; try { object guidReg = Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Cryptography", "MachineGuid", null); if (guidReg != null) fixedCore = guidReg.ToString(); } catch { }
            fixedCore = fixedCore + "-" + Environment.MachineName + "-" + Environment.ProcessorCount.ToString();
            using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                byte[] inputBytes = System.Text.Encoding.UTF8.GetBytes(fixedCore + "GalsaNo_Salt_V2");
                byte[] hashBytes = md5.ComputeHash(inputBytes);
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                for (int i = 0; i < 8; i++) sb.Append(hashBytes[i].ToString("X2"));
                return "VALMERIA-" + sb.ToString();
            }
        }

        // --- 2. FUNGSI ENKRIPSI / DEKRIPSI AES ---
        private string EncryptAES(string plainText)
        {
            // Aes.Create defaults to CBC mode with PKCS7 padding. StreamWriter encodes the text as
            // UTF-8.
            using (Aes aes = Aes.Create())
            {
                aes.Key = AES_Key;
                aes.IV = AES_IV;
                ICryptoTransform encryptor = aes.CreateEncryptor(aes.Key, aes.IV);
                using (MemoryStream ms = new MemoryStream())
                {
                    using (CryptoStream cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
                    using (StreamWriter sw = new StreamWriter(cs)) sw.Write(plainText);
                    // ToArray runs after the using block has closed the CryptoStream, which writes
                    // the final padded block; reading earlier would miss it. For example, 40 bytes
                    // of input pad to 48 bytes, giving 96 hex characters.
                    return BitConverter.ToString(ms.ToArray()).Replace("-", "");
                }
            }
        }

        /// <summary>
        /// Every non-hex character is stripped first, so the dashes from the 8-character grouping,
        /// spaces and line breaks from the multiline box are all ignored. A wrong key or bad
        /// padding throws to the caller.
        /// </summary>
        private string DecryptAES(string cipherHex)
        {
            string cleanHex = Regex.Replace(cipherHex, @"[^0-9A-Fa-f]", "");
            if (cleanHex.Length % 2 != 0) throw new FormatException("Karakter tidak lengkap.");
            byte[] cipherBytes = new byte[cleanHex.Length / 2];
            // Each pair of hex digits becomes one byte. For example, "0A" becomes 10.
            for (int i = 0; i < cipherBytes.Length; i++) cipherBytes[i] = Convert.ToByte(cleanHex.Substring(i * 2, 2), 16);

            using (Aes aes = Aes.Create())
            {
                aes.Key = AES_Key;
                aes.IV = AES_IV;
                ICryptoTransform decryptor = aes.CreateDecryptor(aes.Key, aes.IV);
                using (MemoryStream ms = new MemoryStream(cipherBytes))
                using (CryptoStream cs = new CryptoStream(ms, decryptor, CryptoStreamMode.Read))
                using (StreamReader sr = new StreamReader(cs)) return sr.ReadToEnd();
            }
        }

        /// <summary>
        /// Encrypts a pipe-separated string of a fixed leading tag, the newer hardware ID, the
        /// shown business, owner and phone values, and a fixed tail. Because it reads those boxes,
        /// it must run after they are filled.
        /// </summary>
        private void GenerateKodePerangkatVisual()
        {
            string rawData = "GalsaNo|" + GetPureHardwareID_VersiBaru() + "|" +
                             txtNamaBisnis.Text + "|" + txtNamaOwner.Text + "|" +
                             txtNoHP.Text + "|**HIDDEN**";
            string enkripsi = EncryptAES(rawData);
            StringBuilder format = new StringBuilder();
            for (int i = 0; i < enkripsi.Length; i++)
            {
                // Inserts a dash before every 8th character after the first. For example, 96 hex
                // characters become 12 groups joined by 11 dashes.
                if (i > 0 && i % 8 == 0) format.Append("-");
                format.Append(enkripsi[i]);
            }
            txtKodePerangkat.Text = format.ToString();
        }

        private void BtnCopyKode_Click(object sender, EventArgs e)
        {
            // Clipboard.SetText throws on an empty string, so the copy is skipped until a code has
            // been generated.
            if (!string.IsNullOrEmpty(txtKodePerangkat.Text))
            {
                Clipboard.SetText(txtKodePerangkat.Text);
                new MaterialSkin.Controls.MaterialSnackBar("Kode Perangkat berhasil disalin!", "OK").Show(this);
            }
        }

        /// <summary>
        /// Decrypts the pasted serial, rejects a pasted device code, parses five fields, checks the
        /// hardware ID, updates the license and registers the device, then reloads the screen.
        /// </summary>
        private void BtnUpgrade_Click(object sender, EventArgs e)
        {
            string newSerial = txtSerialBaru.Text.Trim();

            if (string.IsNullOrEmpty(newSerial))
            {
                new MaterialSkin.Controls.MaterialSnackBar("Masukkan Serial Key Upgrade terlebih dahulu!", "OK").Show(this);
                return;
            }

            try
            {
                // 1. BUKA ENKRIPSI SERIAL KEY BARU
                string decryptedStr = DecryptAES(newSerial);

                // Cek Salah Paste (Double Check)
                if (decryptedStr.StartsWith("GalsaNo|", StringComparison.OrdinalIgnoreCase))
                {
                    // A device code decrypts with the same key, so its leading tag is what tells
                    // it apart from an upgrade serial.
                    MessageBox.Show("Ini adalah Kode Perangkat Anda, bukan Serial Key Upgrade!", "Salah Paste", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                string[] parts = decryptedStr.Split('|');
                // The field order is hardware ID | PC quota | app expiry | maintenance expiry |
                // license type. Any fields beyond the fifth are ignored.
                if (parts.Length < 5) throw new FormatException("Parameter tidak lengkap.");

                string extractedHWID = parts[0].Trim().ToUpper();
                int extractedMax;
                if (!int.TryParse(parts[1].Trim(), out extractedMax)) throw new FormatException("Format Kuota PC tidak valid.");
                // The dates stay strings and are cast by PostgreSQL through ::timestamp, so a
                // malformed date fails at the UPDATE and lands in the outer catch.
                string extractedAppExp = parts[2].Trim();
                string extractedMaintExp = parts[3].Trim();
                string extractedJenis = parts[4].Trim();

                // 2. VALIDASI HARDWARE ID MESIN INI
                // LEBIH FLEKSIBEL: Terima jika cocok dengan HWID metode Lama ATAU metode Baru (Backward Compatible)
                string pureHardwareIDLama = GetPureHardwareID_VersiLama();
                string pureHardwareIDBaru = GetPureHardwareID_VersiBaru();

                // A serial matching either the older or the newer hardware ID scheme is accepted.
                if (extractedHWID != pureHardwareIDLama && extractedHWID != pureHardwareIDBaru)
                {
                    MessageBox.Show("Serial Key Upgrade ini ditujukan untuk PC lain!", "Gagal Upgrade", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // 3. EKSEKUSI UPDATE DATABASE POSTGRESQL
                string queryUpgrade = @"UPDATE App_License SET 
                                     Serial_Key = @key, Max_Devices = @max, 
                                     App_Expired = @appexp::timestamp, 
                                     Maintenance_Until = @maintexp::timestamp, 
                                     Jenis_Lisensi = @jenis";

                // The UPDATE has no WHERE clause, so it sets every row of App_License. The serial
                // is stored exactly as pasted after trimming, dashes included.
                var paramsLic = new NpgsqlParameter[] {
                    new NpgsqlParameter("@key", newSerial),
                    new NpgsqlParameter("@max", extractedMax),
                    new NpgsqlParameter("@appexp", extractedAppExp),
                    new NpgsqlParameter("@maintexp", extractedMaintExp),
                    new NpgsqlParameter("@jenis", extractedJenis)
                };

                // If this update throws, device registration and the success message are skipped.
                DatabaseHelper.ExecuteNonQuery(queryUpgrade, paramsLic);

                // 4. DAFTARKAN MESIN KE DAFTAR PERANGKAT YANG AKTIF
                try
                {
                    // ON CONFLICT requires a unique constraint on Hardware_ID. Upgrading the same
                    // machine again adds no second row, and any failure here is swallowed, so
                    // success is still reported.
                    string queryDev = "INSERT INTO App_Devices (Hardware_ID, Computer_Name) VALUES (@hwid, @pc) ON CONFLICT (Hardware_ID) DO NOTHING";
                    var paramsDev = new NpgsqlParameter[] {
                        new NpgsqlParameter("@hwid", extractedHWID),
                        new NpgsqlParameter("@pc", Environment.MachineName)
                    };
                    DatabaseHelper.ExecuteNonQuery(queryDev, paramsDev);
                }
                catch { }

                MessageBox.Show("Upgrade Sukses!\nTerima kasih telah memperpanjang lisensi Anda.", "Berhasil", MessageBoxButtons.OK, MessageBoxIcon.Information);
                txtSerialBaru.Clear();
                // Reloading also regenerates the device code, so the screen reflects the new
                // license row.
                LoadDataLisensi(); // Refresh informasi di layar secara instan
            }
            catch (Exception ex)
            {
                // Covers hex, decryption, field-format and database errors, showing the exception
                // message after a fixed prompt.
                MessageBox.Show("Gagal melakukan upgrade. Pastikan kode yang dimasukkan benar!\n\nDetail: " + ex.Message, "Error Upgrade", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
