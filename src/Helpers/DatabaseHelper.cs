using System.Data;
using Npgsql;
namespace GalsaNo.Helpers {
public static class DatabaseHelper {
 public static DataTable ExecuteQuery(string q, params NpgsqlParameter[] p) => null;
 public static int ExecuteNonQuery(string q, params NpgsqlParameter[] p) => 0;
 public static NpgsqlConnection CreateConnection() => null;
 public static void CatatLog(string a, string m, string k) {}
 public static bool InitializeDatabase() => true;
 public static string GetConnectionString() => null;
 public static string GenerateKodeBarang() => null;
}
public static class UserSession { public static int UserID; public static string NamaUtama; public static string Role; }
}
