/*
 * Drives the login form, the main menu and the cashier menu as real WinForms instances, then
 * checks the open forms and database rows they leave behind. Terbuka looks in
 * Application.OpenForms for a live form of a given type. SaatDialog arms a polling timer before a
 * call that shows a modal dialog, so the dialog can be filled and submitted from inside its own
 * message loop. The cashier test depends on step order: the shift is opened, logout is refused,
 * the shift is closed, and only then does logout succeed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GalsaNo.Helpers;
using MaterialSkin.Controls;
using Xunit;

namespace GalsaNo.Tests
{
    /// <summary>Login, menu utama, menu kasir dengan shift, tutup kasir.</summary>
    public class MenuTests : Basis
    {
        /// <summary>
        /// A form of type T counts as open only while it is not disposed.
        /// </summary>
        private static bool Terbuka<T>() => Application.OpenForms.Cast<Form>().Any(f => f is T && !f.IsDisposed);

        /// <summary>Mengerjakan dialog modal buatan kode dari dalam loop modalnya sendiri.</summary>
        private static void SaatDialog(string label, Action<Form> aksi)
        {
            // The timer ticks on the UI thread, so it keeps firing while a modal dialog blocks the
            // calling test code; it must be started before the call that shows the dialog.
            var t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                // The dialog is found by a visible form holding a label whose text contains the
                // given text, not by its type.
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && Cari<Label>(x, l => l.Text.Contains(label)) != null);
                if (f == null) return;
                // Disposing the timer on the first match makes the action run once, even if the
                // dialog stays open for more ticks.
                t.Dispose();
                // BeginInvoke queues the action so it runs after this Tick handler returns, still
                // inside the dialog's message loop.
                f.BeginInvoke(aksi, f);
            };
            t.Start();
        }

        [Fact]
        public void Login_BenarMembukaMenuPerannya_SalahDitolak()
        {
            Q("INSERT INTO Users (Username, Password, Nama, Role) VALUES ('kasir1', 'rahasia', 'Sari', 'KASIR')");
            var login = new Frm_New_Login();
            login.Show();

            Assert.False(login.ProsesLogin("admin", "salah"));
            // An empty username is rejected too, even with the password that the later admin login
            // accepts.
            Assert.False(login.ProsesLogin("", "admin"));
            Assert.True(login.Visible);
            // Failed logins must keep the login form showing and open neither menu.
            Assert.False(Terbuka<Frm_Menu_Baru>() || Terbuka<Frm_Menu_Kasir>());

            Assert.True(login.ProsesLogin("kasir1", "rahasia"));
            Assert.Equal("Sari", UserSession.NamaUtama);
            Assert.Equal("KASIR", UserSession.Role);
            // Role KASIR opens the cashier menu only.
            Assert.True(Terbuka<Frm_Menu_Kasir>());
            Assert.False(Terbuka<Frm_Menu_Baru>());

            Assert.True(login.ProsesLogin("admin", "admin"));
            Assert.True(Terbuka<Frm_Menu_Baru>());
            // The two successful logins give the count of 2, so the two rejected attempts must add
            // no LOGIN row.
            Assert.Equal(2L, Nilai<long>("SELECT COUNT(*) FROM SystemLogs WHERE Aksi = 'LOGIN'"));
        }

        [Fact]
        public void MenuUtama_ModulDibukaDiPanelLaluDiganti()
        {
            var menu = new Frm_Menu_Baru();
            menu.Show();
            Application.DoEvents();
            var flp = Field<FlowLayoutPanel>(menu, "flpMenu");
            var panel = Field<Panel>(menu, "pnlMain");

            Cari<Button>(flp, b => b.Text.EndsWith("ALAT")).PerformClick();
            Cari<Button>(flp, b => b.Text.Trim() == "Log Sistem").PerformClick();
            // The module is embedded as a non-top-level child docked to fill pnlMain, and Single
            // also requires it to be the only form there.
            var log = panel.Controls.OfType<Frm_SystemLog>().Single();
            Assert.False(log.TopLevel);
            Assert.Equal(DockStyle.Fill, log.Dock);

            menu.BukaFormDiPanel(new Frm_MasterGolongan());
            Application.DoEvents();
            // Opening another module disposes the previous embedded form instead of stacking it.
            Assert.True(log.IsDisposed);
            Assert.IsType<Frm_MasterGolongan>(panel.Controls.OfType<Form>().Single());

            Field<MaterialButton>(menu, "btnHome").PerformClick();
            // btnHome removes every embedded form from the panel.
            Assert.Empty(panel.Controls.OfType<Form>());

            // Grup satu modul langsung membuka Kasir; entri Retur Konsinyasi menyembunyikan menu samping.
            Cari<Button>(flp, b => b.Text.EndsWith("PENJUALAN")).PerformClick();
            Assert.IsType<Frm_Penjualan>(panel.Controls.OfType<Form>().Single());
            Cari<Button>(flp, b => b.Text.EndsWith("KONSINYASI")).PerformClick();
            Cari<Button>(flp, b => b.Text.Trim() == "Retur Konsinyasi").PerformClick();
            Field<MaterialButton>(panel.Controls.OfType<Form>().Single(), "btnTambahRetur").PerformClick();
            Assert.False(Field<Panel>(menu, "pnlSideMenu").Visible);
        }

        [Fact]
        public void ShiftKasir_DibukaLogoutDitolak_TutupKasirMemostingLaciLaluLogoutBoleh()
        {
            // Role is set directly instead of through login, and the shift rows use
            // UserSession.UserID as it stands.
            UserSession.Role = "KASIR";
            var menu = new Frm_Menu_Kasir();
            menu.Show();
            Application.DoEvents();

            SaatDialog("BUKA SHIFT KASIR", f => { Cari<TextBox>(f).Text = "150000"; Cari<Button>(f, b => b.Text == "BUKA SHIFT").PerformClick(); });
            // The watcher is armed first because CekDanBukaShift waits on the shift dialog, and
            // the typed 150000 becomes ModalAwal.
            Assert.True((bool)Panggil(menu, "CekDanBukaShift"));
            Assert.Equal(150000m, Nilai<decimal>("SELECT ModalAwal FROM ShiftKasir WHERE Status = 'OPEN' AND UserID = @p0", UserSession.UserID));

            Field<MaterialButton>(menu, "btnLogout").PerformClick();
            // While a shift is OPEN, logout only shows the refusal and does not return to the
            // login form.
            Assert.Contains("AKSES LOGOUT DITOLAK", Layar.SemuaPesan);
            Assert.False(Terbuka<Frm_New_Login>());

            // Rekap yang gagal dibaca (error database) tidak menutup shift.
            var tutupGagal = new Frm_TutupKasir();
            tutupGagal.Show();
            // Renaming SalesReturns makes the recap fail, and the finally block restores the name
            // so the later steps see the table again.
            Q("ALTER TABLE SalesReturns RENAME TO SalesReturns_x");
            try { Assert.False(tutupGagal.ProsesTutupKasir()); }
            finally { Q("ALTER TABLE SalesReturns_x RENAME TO SalesReturns"); }
            Assert.Equal("OPEN", Nilai<string>("SELECT Status FROM ShiftKasir"));
            Assert.Contains("Gagal membaca transaksi", Layar.SemuaPesan);

            // Penjualan tunai yang belum disetor masuk ke rekap laci saat tutup kasir.
            Q("INSERT INTO Transactions (InvoiceNo, UserID, Total_Belanja, Pembulatan, Metode_Bayar, Status, Is_Posted_Kas) VALUES ('INV-1', @p0, 20000, 55, 'TUNAI', 'COMPLETED', 0)", UserSession.UserID);
            // The two detail lines sum to 9,945 + 10,000 = 19,945, which plus the 55 rounding
            // equals Total_Belanja 20,000.
            Q("INSERT INTO Items (Kode_Barang, Nama_Barang) VALUES ('BRG001', 'Paracetamol'); INSERT INTO TransactionDetails (TransactionID, ItemID, Subtotal) VALUES (1, 1, 9945), (1, 1, 10000)");
            var tutup = new Frm_TutupKasir();
            tutup.Show();
            SaatDialog("MASUKKAN UANG FISIK", f =>
            {
                // The cash-count box is found by its starting text 0, and 20000 is typed to match
                // the expected drawer total.
                Cari<TextBox>(f, t => t.Text == "0").Text = "20000";
                Cari<Button>(f, b => b.Text.StartsWith("SIMPAN")).PerformClick();
            });
            Assert.True(tutup.ProsesTutupKasir());
            Assert.Equal("CLOSED", Nilai<string>("SELECT Status FROM ShiftKasir"));
            Assert.Equal(1L, Nilai<long>("SELECT COUNT(*) FROM ShiftKasir WHERE WaktuTutup IS NOT NULL"));
            Assert.Equal(1, Nilai<int>("SELECT Is_Posted_Kas FROM Transactions"));
            // CashBook totals 20,000, which is 55 in the rounding entry and 19,945 in the rest.
            Assert.Equal(20000m, Nilai<decimal>("SELECT SUM(Nominal) FROM CashBook"));
            Assert.Equal(55m, Nilai<decimal>("SELECT Nominal FROM CashBook WHERE NomorBukti LIKE '%-T-PBL'"));   // sekali per transaksi, bukan per baris

            Field<MaterialButton>(menu, "btnLogout").PerformClick();
            // Once the shift is CLOSED, the same logout button returns to the login form.
            Assert.True(Terbuka<Frm_New_Login>());
        }
    }
}
