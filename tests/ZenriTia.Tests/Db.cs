using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using MySqlConnector;

namespace ZenriTia.Tests
{
    /// <summary>Direct reads and writes of the test rows in MariaDB.</summary>
    internal static class Db
    {
        public const string AdminEmail = "admin@zenritia.local";
        public const string AdminPassword = "Admin@123";
        /// <summary>The request log of the backend stand-in, which tests/run.sh starts in the repository's root.</summary>
        public static readonly string BackendLog = System.IO.Path.GetFullPath(System.IO.Path.Combine(
            AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs-data/backend-requests.log"));

        private static MySqlCommand Command(MySqlConnection conn, string sql, object[] values)
        {
            var cmd = new MySqlCommand(sql, conn);
            for (int i = 0; i + 1 < values.Length; i += 2) cmd.Parameters.AddWithValue((string)values[i], values[i + 1]);
            return cmd;
        }

        /// <summary>
        /// Runs a statement; values come in name, value pairs. A statement chosen as a deadlock's
        /// victim (the program writing the same rows) is run again, as the server asks.
        /// </summary>
        public static int Exec(string sql, params object[] values)
        {
            for (int attempt = 1; ; attempt++)
            {
                try
                {
                    using (var conn = new MySqlConnection(Globals.SQLConnectionStr))
                    {
                        conn.Open();
                        return Command(conn, sql, values).ExecuteNonQuery();
                    }
                }
                catch (MySqlException ex) when (ex.ErrorCode == MySqlErrorCode.LockDeadlock && attempt < 5)
                {
                }
            }
        }

        public static object Scalar(string sql, params object[] values)
        {
            using (var conn = new MySqlConnection(Globals.SQLConnectionStr))
            {
                conn.Open();
                return Command(conn, sql, values).ExecuteScalar();
            }
        }

        public static List<Dictionary<string, object>> Rows(string sql, params object[] values)
        {
            var rows = new List<Dictionary<string, object>>();
            using (var conn = new MySqlConnection(Globals.SQLConnectionStr))
            {
                conn.Open();
                using (var reader = Command(conn, sql, values).ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var row = new Dictionary<string, object>();
                        for (int i = 0; i < reader.FieldCount; i++) row[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                        rows.Add(row);
                    }
                }
            }
            return rows;
        }
    }
}
