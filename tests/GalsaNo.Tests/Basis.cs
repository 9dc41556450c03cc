/*
 * Shared base for the WinForms tests. The constructor starts the Layar watcher, rebuilds the test
 * database and fills UserSession from an ADMIN row. Dispose disposes every form that is still open
 * or that Layar saw. The helpers bind SQL parameters by position, call private members by
 * reflection, show forms under a WinForms synchronization context and pump messages until a
 * condition holds. Layar polls from a thread-pool timer, shares its lists with the test thread
 * under the lock on Pesan and acts on forms only through BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalsaNo.Helpers;
using Npgsql;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GalsaNo.Tests
{
    /// <summary>
    /// Dasar setiap tes: database uji yang baru (galsano_test, dibuat oleh DatabaseHelper.InitializeDatabase),
    /// sesi admin, dan pengawas layar yang menutup MessageBox agar tidak ada tes yang tertahan.
    /// </summary>
    public abstract class Basis : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts here. Layar.Mulai runs
        /// first so that a MessageBox raised during the rebuild is already answered. Rows[0] throws
        /// if the new database has no ADMIN user.
        /// </summary>
        protected Basis()
        {
            Layar.Mulai();
            DatabaseBaru();
            DataRow admin = Q("SELECT * FROM users WHERE role = 'ADMIN' LIMIT 1").Rows[0];
            UserSession.UserID = Convert.ToInt32(admin["userid"]);
            UserSession.NamaUtama = admin["nama"].ToString();
            UserSession.Role = "ADMIN";
        }

        /// <summary>
        /// ToList takes a snapshot because disposing a form removes it from OpenForms. Terlihat
        /// adds forms that were seen visible but may have left that list, and Distinct keeps a form
        /// from being disposed twice.
        /// </summary>
        public virtual void Dispose()
        {
            // Dialog buatan kode yang sudah ditutup juga dibuang di sini: di Mono finalizer-nya
            // bisa menjatuhkan runner di akhir.
            foreach (Form f in Application.OpenForms.Cast<Form>().Concat(Layar.Terlihat()).Distinct().ToList()) f.Dispose();
        }

        /// <summary>Menghapus database uji; InitializeDatabase membuatnya lagi dari schema.sql.</summary>
        public static void HapusDatabase()
        {
            // The builder switches to the postgres maintenance database, since PostgreSQL will not
            // drop the database a session is connected to.
            var csb = new NpgsqlConnectionStringBuilder(ConfigurationManager.ConnectionStrings["GalsaNo"].ConnectionString);
            string nama = csb.Database;
            csb.Database = "postgres";
            // Idle pooled connections of this process are closed first. WITH (FORCE) ends other
            // sessions still attached, and IF EXISTS lets a first run pass when there is nothing
            // to drop.
            NpgsqlConnection.ClearAllPools();
            using (var conn = new NpgsqlConnection(csb.ConnectionString))
            {
                conn.Open();
                using (var cmd = new NpgsqlCommand("DROP DATABASE IF EXISTS " + nama + " WITH (FORCE)", conn)) cmd.ExecuteNonQuery();
            }
        }

        public static void DatabaseBaru()
        {
            HapusDatabase();
            Assert.True(DatabaseHelper.InitializeDatabase());
        }

        /// <summary>SQL uji dengan parameter @p0, @p1, ...</summary>
        protected static DataTable Q(string sql, params object[] nilai)
        {
            // Values bind by position, so Q(sql, f, T) binds f to @p0 and T to @p1. A placeholder
            // may appear more than once, and a C# null becomes DBNull.Value.
            var p = nilai.Select((v, i) => new NpgsqlParameter("@p" + i, v ?? DBNull.Value)).ToArray();
            return DatabaseHelper.ExecuteQuery(sql, p);
        }

        protected static T Nilai<T>(string sql, params object[] nilai)
        {
            // A COUNT(*) bigint comes back as long and a numeric SUM as decimal; an empty result
            // throws at Rows[0].
            object v = Q(sql, nilai).Rows[0][0];
            return (T)Convert.ChangeType(v, typeof(T));
        }

        /// <summary>Memanggil method (juga private, seperti handler event) pada form.</summary>
        protected static object Panggil(object obj, string nama, params object[] args)
        {
            // Methods are matched by name and argument count only, so among overloads with the
            // same number of parameters the first one listed wins. Inherited protected methods
            // such as Control.OnClick are found as well.
            MethodInfo m = obj.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                .First(x => x.Name == nama && x.GetParameters().Length == args.Length);
            try { return m.Invoke(m.IsStatic ? null : obj, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>Field (juga private) dari sebuah form, misalnya kontrolnya.</summary>
        protected static T Field<T>(object obj, string nama)
        {
            // GetField does not return private fields declared in a base class, so each type up
            // the chain is asked in turn.
            for (Type t = obj.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(nama, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) return (T)f.GetValue(obj);
            }
            throw new MissingFieldException(obj.GetType().Name, nama);
        }

        protected static void SetField(object obj, string nama, object nilai)
        {
            for (Type t = obj.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(nama, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (f != null) { f.SetValue(obj, nilai); return; }
            }
            throw new MissingFieldException(obj.GetType().Name, nama);
        }

        /// <summary>Form ditampilkan (Load jalan); lanjutan "await" di handler diproses lewat antrean pesan.</summary>
        internal static T Buka<T>(Func<T> buat) where T : Form
        {
            // With this context installed, code after await in the form's async handlers is posted
            // back to the test thread. It then runs during DoEvents or Tunggu rather than on a
            // pool thread.
            if (!(System.Threading.SynchronizationContext.Current is WindowsFormsSynchronizationContext))
                System.Threading.SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            T f = buat();
            f.Show();
            Application.DoEvents();
            return f;
        }

        protected static T Buka<T>() where T : Form, new() => Buka(() => new T());

        /// <summary>Memompa antrean pesan (timer, lanjutan await) sampai syarat terpenuhi.</summary>
        internal static void Tunggu(Func<bool> syarat, int ms = 10000)
        {
            // The condition is tested before any wait. Each round checks the deadline, pumps
            // messages and sleeps 15 ms, and the timeout message lists every MessageBox recorded
            // so far.
            var sw = System.Diagnostics.Stopwatch.StartNew();
            while (!syarat())
            {
                Assert.True(sw.ElapsedMilliseconds < ms, "Waktu habis. Pesan: " + Layar.SemuaPesan);
                Application.DoEvents();
                System.Threading.Thread.Sleep(15);
            }
        }

        /// <summary>Dialog file Mono (DialogForm) berikutnya: ketik path lalu tekan Simpan/Buka.</summary>
        protected static void JawabDialogFile(string path)
        {
            // This timer ticks only while the UI thread pumps messages, which here happens inside
            // the dialog's modal loop. Call this before the action that opens the dialog; the
            // timer stops itself once a visible DialogForm appears.
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                Form d = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm" && f.Visible);
                if (d == null) return;
                t.Stop();
                object fd = d.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(d);
                Field<ComboBox>(fd, "fileNameComboBox").Text = path;
                Field<Button>(fd, "openSaveButton").PerformClick();
            };
            t.Start();
        }

        /// <summary>
        /// Cetakan laporan (dtPrint mulai di y 160, baris 25) digambar halaman demi halaman ke bitmap,
        /// dengan baris terakhir berakhir 50 di atas batas bawah; hasilnya jumlah halaman yang digambar.
        /// </summary>
        protected static int HalamanCetak(Form f)
        {
            // With 3 rows, bawah is 160 + 75 + 50 = 285. The margin rectangle starts at y 50 with
            // height 235, so its bottom edge falls at 285.
            int bawah = 160 + 25 * Field<DataTable>(f, "dtPrint").Rows.Count + 50, halaman = 0;
            Panggil(f, "ResetPrintEngine", null, null);
            using (var bmp = new System.Drawing.Bitmap(1215, bawah + 40))
            using (var g = System.Drawing.Graphics.FromImage(bmp))
            {
                System.Drawing.Printing.PrintPageEventArgs e;
                do
                {
                    // Each page gets a fresh PrintPageEventArgs, and HasMorePages is read back
                    // from it. The loop stops after five pages, so the result is never more than
                    // 5.
                    e = new System.Drawing.Printing.PrintPageEventArgs(g, new System.Drawing.Rectangle(50, 50, 1115, bawah - 50), new System.Drawing.Rectangle(0, 0, 1215, bawah + 40), new System.Drawing.Printing.PageSettings());
                    Panggil(f, "FormatKertasPrint", null, e); halaman++;
                } while (e.HasMorePages && halaman < 5);
            }
            return halaman;
        }

        /// <summary>Kontrol pertama di dalam form yang memenuhi syarat.</summary>
        protected static T Cari<T>(Control induk, Func<T, bool> cocok = null) where T : Control
        {
            // The search is depth-first: a child's descendants are searched before its next
            // sibling. A null predicate accepts any control of type T.
            foreach (Control c in induk.Controls)
            {
                if (c is T t && (cocok == null || cocok(t))) return t;
                T hasil = Cari(c, cocok);
                if (hasil != null) return hasil;
            }
            return null;
        }
    }

    /// <summary>
    /// Mengawasi form yang terbuka dari thread lain: setiap MessageBox dicatat lalu dijawab,
    /// dan form yang namanya ada di TutupForm ditutup begitu muncul.
    /// </summary>
    public static class Layar
    {
        /// <summary>
        /// Pesan also serves as the lock for every shared collection here, because Periksa runs on
        /// a pool thread while tests read and clear them.
        /// </summary>
        public static readonly List<string> Pesan = new List<string>();
        public static readonly List<string> FormMuncul = new List<string>();
        public static readonly HashSet<string> TutupForm = new HashSet<string>();
        public static DialogResult Jawaban = DialogResult.Yes;
        private static System.Threading.Timer timer;
        /// <summary>
        /// teksPesan is null when Mono's private MessageBoxForm or its text field is missing. The
        /// recorded entry is then only the title followed by ": ".
        /// </summary>
        private static readonly FieldInfo teksPesan = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic)?
            .GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);

        public static void Mulai()
        {
            lock (Pesan) { Pesan.Clear(); FormMuncul.Clear(); TutupForm.Clear(); Jawaban = DialogResult.Yes; }
            // The timer is static and created once per process, so it keeps polling every 100 ms
            // through all later tests.
            if (timer == null) timer = new System.Threading.Timer(_ => Periksa(), null, 100, 100);
        }

        private static readonly HashSet<Form> terlihat = new HashSet<Form>();

        public static List<Form> Terlihat() { lock (Pesan) { var l = terlihat.ToList(); terlihat.Clear(); return l; } }

        public static string SemuaPesan { get { lock (Pesan) return string.Join("\n", Pesan); } }

        private static readonly HashSet<Form> sudah = new HashSet<Form>();

        private static void Periksa()
        {
            List<Form> forms;
            // Enumerating OpenForms can throw while the UI thread changes it; that poll is then
            // skipped.
            try { forms = Application.OpenForms.Cast<Form>().ToList(); } catch { return; }
            foreach (Form f in forms)
            {
                if (!f.IsHandleCreated || f.IsDisposed || !f.Visible) continue;
                lock (Pesan)
                {
                    terlihat.Add(f);
                    // sudah makes sure each form is handled once, even though it stays visible
                    // over several polls until the posted answer runs.
                    if (sudah.Contains(f)) continue;
                    bool pesan = f.GetType().Name == "MessageBoxForm";
                    if (!FormMuncul.Contains(f.GetType().Name)) FormMuncul.Add(f.GetType().Name);
                    if (!pesan && !TutupForm.Contains(f.GetType().Name)) continue;
                    sudah.Add(f);
                    if (pesan) Pesan.Add(f.Text + ": " + teksPesan?.GetValue(f));
                }
                // Jawaban is copied now so the posted action uses this poll's value. Modal forms
                // get a DialogResult, which ends ShowDialog, and other forms are closed.
                DialogResult jawab = Jawaban;
                try { f.BeginInvoke((Action)(() => { if (f.Modal) f.DialogResult = jawab; else f.Close(); })); } catch { }
            }
        }
    }
}
