/*
 * Runs the program's entry point against an empty database, and drives the activation form
 * directly. The first test reaches the non-public static Main through reflection, lets it build
 * the schema and show the activation form, then compares the number of created tables with the
 * CREATE TABLE IF NOT EXISTS statements in the shipped schema.sql. The second test checks that a
 * device code appears only once every profile field is filled. It also checks that neither a
 * pasted device code nor a malformed key writes a license or device row.
 */
using System;
using System.Reflection;
using MaterialSkin.Controls;
using Xunit;

namespace GalsaNo.Tests
{
    /// <summary>Start program dan aktivasi.</summary>
    public class MulaiTests : Basis
    {
        [Fact]
        public void Start_DatabaseKosong_DibuatLaluMenujuAktivasi()
        {
            // Deleting the database first makes Main take the path that creates it from scratch.
            HapusDatabase();
            Layar.TutupForm.Add("Frm_Aktivasi");
            MethodInfo main = typeof(Frm_Aktivasi).Assembly.GetType("GalsaNo.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);

            main.Invoke(null, null);

            Assert.Contains("Frm_Aktivasi", Layar.FormMuncul);
            string skema = System.IO.File.ReadAllText(System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database", "schema.sql"));
            // Each CREATE TABLE IF NOT EXISTS statement should yield one table in the public
            // schema, so the two counts must match exactly; an extra or a missing table fails the
            // test.
            Assert.Equal(System.Text.RegularExpressions.Regex.Matches(skema, "CREATE TABLE IF NOT EXISTS").Count,
                Nilai<int>("SELECT COUNT(*) FROM information_schema.tables WHERE table_schema = 'public'"));
            Assert.Equal(0L, Nilai<long>("SELECT COUNT(*) FROM App_License"));
            // Startup seeds exactly one ADMIN user while the license table stays empty.
            Assert.Equal(1L, Nilai<long>("SELECT COUNT(*) FROM Users WHERE Role = 'ADMIN'"));
        }

        [Fact]
        public void Aktivasi_KodePerangkatDariProfil_KunciAsingDitolak()
        {
            using (var frm = new Frm_Aktivasi())
            {
                var hwid = Field<MaterialMultiLineTextBox2>(frm, "txtHardwareID");
                var serial = Field<MaterialMultiLineTextBox2>(frm, "txtSerialKey");

                Panggil(frm, "BtnGenerateKode_Click", null, EventArgs.Empty);
                Assert.Contains("HARAP ISI SEMUA KOLOM PROFIL", Layar.SemuaPesan);
                Assert.Equal("", hwid.Text);

                Field<MaterialTextBox2>(frm, "txtNamaToko").Text = "Apotek Sehat";
                Field<MaterialTextBox2>(frm, "txtNamaOwner").Text = "Budi";
                Field<MaterialTextBox2>(frm, "txtNoHP").Text = "08123456789";
                Field<MaterialTextBox2>(frm, "txtPasswordWeb").Text = "rahasia";
                Panggil(frm, "BtnGenerateKode_Click", null, EventArgs.Empty);
                // The pattern is eight uppercase hex digits followed by one or more dash-separated
                // groups of one to eight hex digits.
                Assert.Matches("^[0-9A-F]{8}(-[0-9A-F]{1,8})+$", hwid.Text);

                // Kode perangkat sendiri yang ditempel sebagai serial, lalu kunci yang korup.
                serial.Text = hwid.Text;
                Panggil(frm, "BtnAktivasi_Click", null, EventArgs.Empty);
                Assert.Contains("KODE TERTUKAR", Layar.SemuaPesan);
                serial.Text = "00112233-44556677-8899AABB-CCDDEEFF";
                Panggil(frm, "BtnAktivasi_Click", null, EventArgs.Empty);
                Assert.Contains("Aktivasi Gagal", Layar.SemuaPesan);

                Assert.Equal(0L, Nilai<long>("SELECT COUNT(*) FROM App_License"));
                Assert.Equal(0L, Nilai<long>("SELECT COUNT(*) FROM App_Devices"));
            }
        }
    }
}
