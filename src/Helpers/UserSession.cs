namespace GalsaNo.Helpers
{
    /// <summary>
    /// Data user yang sedang login, diisi oleh form login dan dikosongkan saat logout.
    /// UserID 0 berarti belum ada user yang login.
    /// </summary>
    public static class UserSession
    {
        public static int UserID { get; set; }

        /// <summary>Nama lengkap user (kolom Users.Nama), dipakai di tampilan dan log.</summary>
        public static string NamaUtama { get; set; }

        /// <summary>ADMIN, APOTEKER atau KASIR (kolom Users.Role).</summary>
        public static string Role { get; set; }
    }
}
