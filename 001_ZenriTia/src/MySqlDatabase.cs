using MySqlConnector;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ZenriTia
{
    /// <summary>
    /// Data access that either runs SQL directly through MySqlConnector or, when Globals.UseApiMode
    /// is set, forwards the same requests to MySqlApiBridge. The mode is read on each call, so it
    /// can change between calls on the same instance.
    /// </summary>
    public class MySqlDatabase
    {
        private readonly string _connectionString;
        private readonly MySqlApiBridge _serverBridge;
        private readonly SQLiteService sqliteService;

        // Constructor

        public MySqlDatabase()
        {
            // Settings are read once here, so changing Globals.SQLConnectionStr later does not
            // affect an existing instance.
            _connectionString = Globals.SQLConnectionStr;
            _serverBridge = new MySqlApiBridge(Globals.MySQLApiServer);
            sqliteService = new SQLiteService();
        }

        // Private Methods

        private MySqlConnection GetConnection()
        {
            // Each call returns a new connection, which the caller owns and must dispose.
            return new MySqlConnection(_connectionString);
        }

        // Public Methods

        public async Task<bool> CanConnectAsync()
        {
            try
            {
                using var connection = GetConnection();
                await connection.OpenAsync();
                return true;
            }
            catch (Exception ex)
            {
                // Failures are reported without rethrowing and turned into false, which
                // InitializeModeAsync uses to fall back to API mode.
                AppErrorHandler.HandleError(
                    "connecting to the database",
                    GlobalMsgs.MSG_DB_CONNECT_ERROR,
                    "MysqlDatabase_CanConnectAsync",
                    ex,
                    false
                );
                return false;
            }
        }

        public void InitializeModeAsync(bool canConnect)
        {
            // ForceApiMode wins over a working connection. Otherwise API mode is used exactly when
            // the direct connection failed.
            if (Globals.ForceApiMode)
            {
                Globals.UseApiMode = true;
            }
            else
            {
                Globals.UseApiMode = !canConnect;
            }

            // The logger is recreated if it is missing or closed, so the SQL debug logging has a
            // live target.
            if (Globals.ConsoleLogger == null || Globals.ConsoleLogger.IsDisposed)
            {
                Globals.ConsoleLogger = new ConsoleLogViewer();
            }
        }

        private bool UseApiModeAsync()
        {
            return Globals.UseApiMode;
        }

        /// <summary>
        /// Executes a non-query SQL statement (INSERT, UPDATE, DELETE) asynchronously.
        /// </summary>
        /// <param name="query">The SQL query to execute.</param>
        /// <param name="parameters">Optional parameters for the SQL query.</param>
        /// <returns>The number of rows affected.</returns>
        /// <exception cref="InvalidOperationException">Thrown if API mode is active.</exception>
        /// <remarks>
        /// This method is used for executing non-query SQL statements against the database.
        /// </remarks>
        /// <example>
        /// <code>
        /// int rowsAffected = await ExecuteNonQueryAsync("DELETE FROM table WHERE id = @id", new Dictionary<string, object> { { "id", 1 } });
        /// </code>
        /// </example>
        public async Task<int> ExecuteNonQueryAsync(string query, Dictionary<string, object> parameters = null)
        {
            // Callers must check the mode before reaching this method. The CRUD and select
            // wrappers below send requests to the bridge first.
            if (Globals.UseApiMode)
            {
                throw new InvalidOperationException("API mode is active. Direct DB access is disabled.");
            }
            else
            {
                // Each call opens and disposes its own connection, so statements from separate
                // calls share no session state or transaction.
                using var connection = GetConnection();
                await connection.OpenAsync();

                // When SQL debugging is off, only the latest query text is kept in TempDebugQuery,
                // and parameter values are never recorded. Logging happens after the connection
                // opens, so a failed open leaves the previous text in place.
                if (Globals.DebugSqlQuery)
                {
                    Globals.ConsoleLogger?.LogMessage(query);
                }
                else
                {
                    Globals.TempDebugQuery = query;
                }

                using var command = connection.CreateCommand();

                command.CommandText = query;
                AddParameters(command, parameters);

                return await command.ExecuteNonQueryAsync();
            }
        }

        /// <summary>
        /// Executes a scalar SQL query and returns the first column of the first row.
        /// </summary>
        /// <param name="query">The SQL query to execute.</param>
        /// <param name="parameters">Optional parameters for the SQL query.</param>
        /// <returns>The first column of the first row in the result set, or null if no rows are returned.</returns>
        /// <exception cref="InvalidOperationException">Thrown if API mode is active.</exception>
        /// <remarks>
        /// This method is used for executing SQL queries that return a single value.
        /// </remarks>
        /// <example>
        /// <code>
        /// object result = await ExecuteScalarAsync("SELECT COUNT(*) FROM table WHERE column = @value", new Dictionary<string, object> { { "value", 123 } });
        /// </code>
        /// </example>
        public async Task<object> ExecuteScalarAsync(string query, Dictionary<string, object> parameters = null)
        {
            if (Globals.UseApiMode)
            {
                throw new InvalidOperationException("API mode is active. Direct DB access is disabled.");
            }
            else
            {
                using var connection = GetConnection();
                await connection.OpenAsync();

                if (Globals.DebugSqlQuery)
                {
                    Globals.ConsoleLogger?.LogMessage(query);
                }
                else
                {
                    Globals.TempDebugQuery = query;
                }

                using var command = connection.CreateCommand();

                command.CommandText = query;
                AddParameters(command, parameters);

                return await command.ExecuteScalarAsync();
            }
        }

        /// <summary>
        /// Executes a SQL query and returns the results as a list of dictionaries.
        /// </summary>
        /// <param name="query">The SQL query to execute.</param>
        /// <param name="parameters">Optional parameters for the SQL query.</param>
        /// <returns>A list of dictionaries representing the query results.</returns>
        /// <exception cref="InvalidOperationException">Thrown if API mode is active.</exception>
        /// <remarks>
        /// This method is used for executing SQL queries and retrieving the results directly.
        /// </remarks>
        /// <example>
        /// <code>
        /// var results = await ExecuteQueryAsync("SELECT * FROM table WHERE column = @value", new Dictionary<string, object> { { "value", 123 } });
        /// foreach (var row in results)
        /// {
        ///     Console.WriteLine(row["ColumnName"]);
        /// }
        /// </code>
        public async Task<List<Dictionary<string, object>>> ExecuteQueryAsync(string query, Dictionary<string, object> parameters = null)
        {
            if (Globals.UseApiMode)
            {
                throw new InvalidOperationException("API mode is active. Direct DB access is disabled.");
            }
            else
            {
                var result = new List<Dictionary<string, object>>();

                using var connection = GetConnection();
                await connection.OpenAsync();

                if (Globals.DebugSqlQuery)
                {
                    Globals.ConsoleLogger?.LogMessage(query);
                }
                else
                {
                    Globals.TempDebugQuery = query;
                }

                using var command = connection.CreateCommand();
                command.CommandText = query;
                AddParameters(command, parameters);

                using var reader = await command.ExecuteReaderAsync();
                while (await reader.ReadAsync())
                {
                    var row = new Dictionary<string, object>();

                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        // Values are assigned by column name, so a later column with the same name
                        // overwrites an earlier one. In a join that selects t1.id and t2.id, the
                        // row holds only the last id. DBNull is turned into null.
                        row[reader.GetName(i)] = await reader.IsDBNullAsync(i) ? null : reader.GetValue(i);
                    }

                    result.Add(row);
                }

                return result;
            }
        }

        /// <summary>
        /// Executes a join SQL query and returns the results as a list of dictionaries.
        /// </summary>
        /// <param name="joinQuery">The SQL join query to execute.</param>
        /// <param name="parameters">Optional parameters for the SQL query.</param>
        /// <returns>A list of dictionaries representing the query results.</returns>
        /// <exception cref="InvalidOperationException">Thrown if API mode is active.</exception>
        /// <remarks>
        /// This method is used for executing SQL join queries and retrieving the results directly.
        /// </remarks>
        /// <example>
        /// <code>
        /// var results = await ExecuteJoinQueryAsync("SELECT t1.*, t2.* FROM table1 t1 JOIN table2 t2 ON t1.id = t2.table1_id WHERE t1.column = @value", new Dictionary<string, object> { { "value", 123 } });
        /// foreach (var row in results)
        /// {
        ///     Console.WriteLine(row["TableColumnName"]);
        /// }
        /// </code>
        /// </example>
        public async Task<List<Dictionary<string, object>>> ExecuteJoinQueryAsync(string joinQuery, Dictionary<string, object> parameters = null)
        {
            // This behaves exactly like ExecuteQueryAsync, including the exception in API mode.
            return await ExecuteQueryAsync(joinQuery, parameters);
        }

        // Helper method to add parameters to the command
        private void AddParameters(MySqlCommand command, Dictionary<string, object> parameters)
        {
            if (parameters == null) return;

            foreach (var param in parameters)
            {
                // Keys are given without the "@", and the prefix is added here. A null value is
                // sent as DBNull so the parameter still exists in the command.
                command.Parameters.AddWithValue($"@{param.Key}", param.Value ?? DBNull.Value);
            }
        }

        public List<ApiColumnDefinition> ConvertColumnList(List<object> columns)
        {
            // Null yields an empty list, and any element other than SqlRaw or string throws.
            if (columns == null) return new List<ApiColumnDefinition>();

            return columns.Select(col =>
            {
                if (col is SqlRaw raw)
                {
                    return new ApiColumnDefinition { Name = raw.Value, Raw = true };
                }
                else if (col is string str)
                {
                    return new ApiColumnDefinition { Name = str, Raw = false };
                }
                throw new ArgumentException("Invalid column type in list.");
            }).ToList();
        }

        /// <summary>
        /// Converts a raw SQL where clause (e.g., containing literal values) into a parameterized SQL statement and a dictionary of parameters.
        /// </summary>
        /// <param name="rawWhere">The raw SQL where clause to convert.</param>
        /// <returns>A tuple containing the parameterized SQL statement and a dictionary of parameters.</returns>
        /// <remarks>
        /// This method is used to prevent SQL injection by replacing literal values with named parameters.
        /// </remarks>
        /// <example>
        /// <code>
        /// var (sql, parameters) = ConvertWhereStmtToParams("status = 'active' AND created_at > 1633072800");
        /// // sql: "status = @status_1 AND created_at > 1633072800"
        /// // parameters: { "status_1": "active" }
        /// </code>
        public static (string sql, Dictionary<string, object> parameters) ConvertWhereStmtToParams(string rawWhere)
        {
            var parameters = new Dictionary<string, object>();
            // The builder starts as a copy of the input, and match positions come from rawWhere,
            // which is never changed.
            var sqlBuilder = new StringBuilder(rawWhere);

            // Pattern to match: column LIKE 'value', where a doubled quote ('') stands for one quote of the value
            var pattern = new Regex(@"(?<column>\w+)\s+(?<operator>LIKE|=)\s+'(?<value>(?:[^']|'')*)'", RegexOptions.IgnoreCase);

            int paramIndex = 0;

            // Matches are rewritten from the last one backwards, so each replacement changes only
            // text after the earlier matches and their Index values stay valid in sqlBuilder.
            // Because of that, numbering runs right to left: "kind = 'a''b' AND code LIKE 'x%'"
            // becomes "kind = @kind_2 AND code LIKE @code_1" with { code_1: "x%", kind_2: "a'b" }.
            foreach (Match match in pattern.Matches(rawWhere).Cast<Match>().OrderByDescending(m => m.Index))
            {
                paramIndex++;

                string column = match.Groups["column"].Value;
                // The operator is uppercased so the rewritten clause always reads "LIKE" or "=".
                string operatorValue = match.Groups["operator"].Value.ToUpper();
                string value = match.Groups["value"].Value.Replace("''", "'");

                // The running index keeps names unique when the same column is matched more than
                // once. Only single-quoted values after LIKE or = are lifted out; unquoted numbers
                // and other operators stay in the text as they are.
                string paramName = $"{column}_{paramIndex}";
                parameters[paramName] = value;

                sqlBuilder.Remove(match.Index, match.Length);
                sqlBuilder.Insert(match.Index, $"{column} {operatorValue} @{paramName}");
            }

            return (sqlBuilder.ToString(), parameters);
        }

        /// <summary>
        /// Parses a SQL where clause into a dictionary of parameters.
        /// </summary>
        /// <param name="whereClause">The SQL where clause to parse.</param>
        /// <param name="whereParams">The dictionary of parameters to include.</param>
        /// <returns>A dictionary of parameters with values from the where clause.</returns>
        /// <remarks>
        /// This method is used to create a parameter dictionary for the CRUD API from a SQL where clause.
        /// </remarks>
        /// <example>
        /// <code>
        /// var parsed = ParseWhereClauseToDict("id = @user_id AND status LIKE @status", new Dictionary<string, object> { { "user_id", 123 }, { "status", "active" } });
        /// // parsed: { "user_id": 123, "status": "active" }
        /// </code>
        /// </example>
        public static Dictionary<string, object> ParseWhereClauseToDict(string whereClause, Dictionary<string, object> whereParams)
        {
            if (string.IsNullOrEmpty(whereClause) || whereParams == null)
                return null;

            var result = new Dictionary<string, object>();

            // Supported operators (sorted by length to avoid partial matches)
            string[] operators = new[] { ">=", "<=", "<>", "!=", "=", ">", "<", "LIKE" };

            // Split by AND/OR
            var parts = Regex.Split(whereClause, @"\bAND\b|\bOR\b", RegexOptions.IgnoreCase).Where(p => !string.IsNullOrWhiteSpace(p)).ToArray();

            foreach (var part in parts)
            {
                string foundOp = null;
                string right = null;

                // Two-character operators are tried before "=", ">" and "<". Splitting "a >= @b"
                // on ">" would give "= @b" as the right side, and the trim below would leave that
                // unchanged. A part counts only when the split yields exactly two non-empty
                // pieces. "LIKE" is matched case-sensitively because string.Split compares
                // ordinally.
                foreach (var op in operators)
                {
                    // Split for operator
                    var split = part.Split(new[] { op }, StringSplitOptions.RemoveEmptyEntries);
                    if (split.Length == 2)
                    {
                        foundOp = op;
                        right = split[1].Trim().TrimStart('@', '`', ' ');
                        break;
                    }
                }

                if (foundOp != null && right != null)
                {
                    // Remove table prefix like `table`.`column` or table.column
                    string key = right.Contains('.') ? right.Substring(right.LastIndexOf('.') + 1) : right;

                    // Only keys present in whereParams are copied. A placeholder with no supplied
                    // value is dropped without an error.
                    if (whereParams.TryGetValue(key, out var value))
                    {
                        result[key] = value;
                    }
                }
            }

            // Null, not an empty dictionary, is returned both for missing input and when nothing
            // matched.
            return result.Count > 0 ? result : null;
        }

        /// <summary>
        /// Inserts a new row into the specified table with the given data.
        /// </summary>
        /// <param name="tableName">The name of the target table.</param>
        /// <param name="data">A dictionary of column names and their values to insert.</param>
        /// <returns>A dictionary indicating success and the inserted row ID.</returns>
        public async Task<Dictionary<string, object>> InsertDataAsync(string tableName, Dictionary<string, object> data)
        {
            if (UseApiModeAsync())
            {
                return await _serverBridge.InsertDataApiAsync(tableName, data);
            }

            string columns = string.Join(", ", data.Keys.Select(k => $"`{k}`"));
            string values = string.Join(", ", data.Keys.Select(k => $"@{k}"));
            // Both statements run in one command on one connection. LAST_INSERT_ID() is tracked
            // per connection, and every Execute* call opens its own connection, so a separate
            // SELECT would not see this insert's id. The keys of data serve as both column names
            // and parameter names.
            string query = $"INSERT INTO `{tableName}` ({columns}) VALUES ({values}); SELECT LAST_INSERT_ID();";

            var result = await ExecuteScalarAsync(query, data);
            // "success" is always true here, because a failed insert throws from
            // ExecuteScalarAsync instead.
            return new Dictionary<string, object> { { "success", true }, { "insert_id", result } };
        }

        /// <summary>
        /// Updates existing rows in the specified table with new data based on a condition.
        /// </summary>
        /// <param name="tableName">The name of the target table.</param>
        /// <param name="data">A dictionary of column values to update.</param>
        /// <param name="whereClause">A SQL `WHERE` clause specifying which rows to update.</param>
        /// <param name="whereParams">A dictionary of parameters used in the `WHERE` clause.</param>
        /// <returns>A dictionary indicating success and the number of rows affected.</returns>
        public async Task<Dictionary<string, object>> UpdateDataAsync(string tableName, Dictionary<string, object> data, string whereClause, Dictionary<string, object> whereParams)
        {
            whereClause = GeneralFunctions.RemoveWhereKeyword(whereClause);

            if (UseApiModeAsync())
            {
                // In API mode only the parameter values are sent to the bridge; the where clause
                // text is not passed on.
                return await _serverBridge.UpdateDataApiAsync(tableName, data, whereParams);
            }

            // SET values use "set_"-prefixed names, so a where parameter named like a data key does not replace them.
            string setClause = string.Join(", ", data.Keys.Select(k => $"`{k}` = @set_{k}"));
            string query = $"UPDATE `{tableName}` SET {setClause} WHERE {whereClause}";

            // Where parameters are copied after the SET values, so a where key named "set_x" would
            // replace the value for column x. whereParams may be null here.
            var parameters = data.ToDictionary(kv => "set_" + kv.Key, kv => kv.Value);
            if (whereParams != null)
            {
                foreach (var param in whereParams)
                {
                    parameters[param.Key] = param.Value;
                }
            }

            int rowsAffected = await ExecuteNonQueryAsync(query, parameters);
            // When zero rows match, success is reported as false without throwing.
            return new Dictionary<string, object> { { "success", rowsAffected > 0 }, { "rows_affected", rowsAffected } };
        }

        /// <summary>
        /// Deletes rows from the specified table based on a condition.
        /// </summary>
        /// <param name="tableName">The name of the target table.</param>
        /// <param name="whereClause">A SQL `WHERE` clause specifying which rows to delete.</param>
        /// <param name="whereParams">A dictionary of parameters used in the `WHERE` clause.</param>
        /// <returns>A dictionary indicating success and the number of rows affected.</returns>
        public async Task<Dictionary<string, object>> DeleteDataAsync(string tableName, string whereClause, Dictionary<string, object> whereParams)
        {
            whereClause = GeneralFunctions.RemoveWhereKeyword(whereClause);

            if (UseApiModeAsync())
            {
                // As with update, only whereParams reach the bridge in API mode.
                return await _serverBridge.DeleteDataApiAsync(tableName, whereParams);
            }

            string query = $"DELETE FROM `{tableName}` WHERE {whereClause}";
            int rowsAffected = await ExecuteNonQueryAsync(query, whereParams);
            return new Dictionary<string, object> { { "success", rowsAffected > 0 }, { "rows_affected", rowsAffected } };
        }

        /// <summary>
        /// Selects data from the specified table based on the provided criteria.
        /// </summary>
        /// <param name="tableName">The name of the target table.</param>
        /// <param name="columns">A list of column names to select. If null or empty, all columns are selected.</param>
        /// <param name="whereClause">The SQL `WHERE` clause to filter the results.</param>
        /// <param name="whereParams">The parameters for the `WHERE` clause.</param>
        /// <param name="sortColumn">The column to sort by.</param>
        /// <param name="sortDirection">The direction of the sort (ASC or DESC).</param>
        /// <param name="limit">The maximum number of records to return.</param>
        /// <param name="offset">The number of records to skip before starting to return records.</param>
        /// <returns>A list of dictionaries representing the selected data.</returns>
        /// <example>
        /// <code>
        /// var data = await SelectDataAsync("users", new List<string> { "id", "name" }, "status = @status", new Dictionary<string, object> { { "status", "active" } }, null, "created_at", "DESC", 10, 0);
        /// </code>
        /// </example>
        public async Task<List<Dictionary<string, object>>> SelectDataAsync(
            string tableName,
            List<string> columns = null,
            string whereClause = null,
            Dictionary<string, object> whereParams = null,
            List<string> groupBy = null,
            string sortColumn = null,
            string sortDirection = "ASC",
            int? limit = null,
            int? offset = null)
        {
            // The WHERE keyword is stripped before the mode check, so both the DSL parser and the
            // SQL text receive the bare condition.
            whereClause = GeneralFunctions.RemoveWhereKeyword(whereClause);

            if (UseApiModeAsync())
            {
                // A null column list becomes an empty list for the bridge, the counterpart of "*"
                // below.
                List<object> colList = columns == null ? new List<object>() : columns.Cast<object>().ToList();
                List<ApiColumnDefinition> columnList = ConvertColumnList(colList);
                object dsl = null;
                if (!string.IsNullOrWhiteSpace(whereClause))
                {
                    dsl = MySqlDslConverter.ParseWhereClauseToDsl(whereClause, whereParams);
                }
                return await _serverBridge.SelectDataApiAsync(tableName, columnList, dsl, sortColumn, sortDirection, groupBy, limit, offset);
            }

            // Each name is wrapped in backticks as one identifier, so "t.col" would be read as a
            // single column named "t.col". Qualified names and expressions need
            // RawSelectWithJoinAsync or SqlRaw.
            string columnList2 = columns == null || columns.Count == 0
                ? "*"
                : string.Join(", ", columns.Select(c => $"`{c}`"));

            var query = new StringBuilder($"SELECT {columnList2} FROM `{tableName}`");

            if (!string.IsNullOrEmpty(whereClause))
                query.Append($" WHERE {whereClause}");

            if (groupBy != null && groupBy.Count > 0)
            {
                // Dotted group-by names are quoted per part, so "u.city" becomes `u`.`city`.
                var quotedGroupByColumns = groupBy.Select(g =>
                    g.Contains(".") ? string.Join(".", g.Split('.').Select(p => $"`{p}`")) : $"`{g}`");

                query.Append($" GROUP BY {string.Join(", ", quotedGroupByColumns)}");
            }

            if (!string.IsNullOrEmpty(sortColumn))
                query.Append($" ORDER BY `{sortColumn}` {sortDirection}");

            if (limit.HasValue)
                query.Append($" LIMIT {limit.Value}");

            if (offset.HasValue)
                query.Append($" OFFSET {offset.Value}");

            // The keys of whereParams must match the @names used in whereClause.
            return await ExecuteQueryAsync(query.ToString(), whereParams);
        }

        /// <summary>
        /// Selects raw data from the specified table based on the provided criteria.
        /// </summary>
        /// <param name="tableName">The name of the target table.</param>
        /// <param name="columns">A list of column names or SQL expressions to select. If null or empty, all columns are selected.</param>
        /// <param name="whereClause">The SQL `WHERE` clause to filter the results.</param>
        /// <param name="whereParams">The parameters for the `WHERE` clause.</param>
        /// <param name="sortColumn">The column to sort by.</param>
        /// <param name="sortDirection">The direction of the sort (ASC or DESC).</param>
        /// <param name="limit">The maximum number of records to return.</param>
        /// <param name="offset">The number of records to skip before starting to return records.</param>
        /// <returns>A list of dictionaries representing the selected raw data.</returns>
        /// <example>
        /// <code>
        /// var rawData = await RawSelectDataAsync("users", new List<object> { "id", new SqlRaw("COUNT(*) as total") }, "status = @status", new Dictionary<string, object> { { "status", "active" } }, null, "created_at", "DESC", 10, 0);
        /// </code>
        /// </example>
        public async Task<List<Dictionary<string, object>>> RawSelectDataAsync(
            string tableName,
            List<object> columns = null,
            string whereClause = null,
            Dictionary<string, object> whereParams = null,
            List<string> groupBy = null,
            string sortColumn = null,
            string sortDirection = "ASC",
            int? limit = null,
            int? offset = null)
        {
            whereClause = GeneralFunctions.RemoveWhereKeyword(whereClause);

            if (UseApiModeAsync())
            {
                List<ApiColumnDefinition> columnList = ConvertColumnList(columns);
                object dsl = null;
                if (!string.IsNullOrWhiteSpace(whereClause))
                {
                    // Only this method normalises date conditions before building the DSL; the
                    // other select paths pass the clause unchanged.
                    var normalizedWhereClause = MySqlDslConverter.NormalizeDateConditionsForDsl(whereClause);
                    dsl = MySqlDslConverter.ParseWhereClauseToDsl(normalizedWhereClause, whereParams);
                }
                return await _serverBridge.SelectRawDataApiAsync(tableName, columnList, dsl, sortColumn, sortDirection, groupBy, limit, offset);
            }

            string columnList2;
            if (columns == null || columns.Count == 0)
            {
                columnList2 = "*";
            }
            else
            {
                var colStrings = new List<string>();
                foreach (var col in columns)
                {
                    if (col is SqlRaw raw)
                    {
                        // SqlRaw text is inserted verbatim, so it may hold expressions and aliases
                        // such as "COUNT(*) AS Count".
                        colStrings.Add(raw.Value);
                    }
                    else if (col is string s)
                    {
                        colStrings.Add($"`{s}`");
                    }
                    else
                    {
                        throw new ArgumentException("Invalid column type.");
                    }
                }
                columnList2 = string.Join(", ", colStrings);
            }

            var query = new StringBuilder($"SELECT {columnList2} FROM `{tableName}`");

            if (!string.IsNullOrEmpty(whereClause))
                query.Append($" WHERE {whereClause}");

            if (groupBy != null && groupBy.Count > 0)
            {
                var quotedGroupByColumns = groupBy.Select(g =>
                    g.Contains(".") ? string.Join(".", g.Split('.').Select(p => $"`{p}`")) : $"`{g}`");

                query.Append($" GROUP BY {string.Join(", ", quotedGroupByColumns)}");
            }

            if (!string.IsNullOrEmpty(sortColumn))
                query.Append($" ORDER BY `{sortColumn}` {sortDirection}");

            if (limit.HasValue)
                query.Append($" LIMIT {limit.Value}");

            if (offset.HasValue)
                query.Append($" OFFSET {offset.Value}");

            return await ExecuteQueryAsync(query.ToString(), whereParams);
        }

        /// <summary>
        /// Selects raw data with a join clause from the specified table based on the provided criteria.
        /// </summary>
        /// <param name="fromClause">The FROM clause including join.</param>
        /// <param name="columns">A list of column names or SQL expressions to select. If null or empty, all columns are selected.</param>
        /// <param name="whereClause">The SQL `WHERE` clause to filter the results.</param>
        /// <param name="whereParams">The parameters for the `WHERE` clause.</param>
        /// <param name="sortColumn">The column to sort by.</param>
        /// <param name="sortDirection">The direction of the sort (ASC or DESC).</param>
        /// <param name="limit">The maximum number of records to return.</param>
        /// <param name="offset">The number of records to skip before starting to return records.</param>
        /// <returns>A list of dictionaries representing the selected raw data.</returns>
        /// <example>
        /// <code>
        /// var rawData = await RawSelectWithJoinAsync("users_accounts u INNER JOIN accounts a ON u.id = a.user_id", new List<object> { "u.id", "u.name", new SqlRaw("COUNT(a.id) as account_count") }, "u.action = @status", new Dictionary<string, object> { { "status", "200" } }, null, "u.created_at", "DESC", 10, 0);
        /// </code>
        /// </example>
        public async Task<List<Dictionary<string, object>>> RawSelectWithJoinAsync(
            string fromClause,
            List<object> columns = null,
            string whereClause = null,
            Dictionary<string, object> whereParams = null,
            List<string> groupBy = null,
            string sortColumn = null,
            string sortDirection = "ASC",
            int? limit = null,
            int? offset = null)
        {
            whereClause = GeneralFunctions.RemoveWhereKeyword(whereClause);

            if (UseApiModeAsync())
            {
                List<ApiColumnDefinition> columnList = ConvertColumnList(columns);
                object dsl = null;
                if (!string.IsNullOrWhiteSpace(whereClause))
                {
                    dsl = MySqlDslConverter.ParseWhereClauseToDsl(whereClause, whereParams);
                }
                return await _serverBridge.SelectRawJoinDataApiAsync(fromClause, columnList, dsl, sortColumn, sortDirection, groupBy, limit, offset);
            }

            string columnList2;
            if (columns == null || columns.Count == 0)
            {
                columnList2 = "*";
            }
            else
            {
                var colStrings = new List<string>();
                foreach (var col in columns)
                {
                    if (col is SqlRaw raw)
                    {
                        colStrings.Add(raw.Value);
                    }
                    else if (col is string s)
                    {
                        // "a.b" becomes `a`.`b`, and a name with more dots is quoted whole.
                        if (s.Contains("."))
                        {
                            var parts = s.Split('.');
                            if (parts.Length == 2)
                            {
                                colStrings.Add($"`{parts[0]}`.`{parts[1]}`");
                            }
                            else
                            {
                                colStrings.Add($"`{s}`");
                            }
                        }
                        else
                        {
                            colStrings.Add($"`{s}`");
                        }
                    }
                    else
                    {
                        throw new ArgumentException("Invalid column type.");
                    }
                }
                columnList2 = string.Join(", ", colStrings);
            }

            // fromClause is inserted unquoted, so it can carry joins and aliases.
            var query = new StringBuilder($"SELECT {columnList2} FROM {fromClause}");

            if (!string.IsNullOrEmpty(whereClause))
                query.Append($" WHERE {whereClause}");

            if (groupBy != null && groupBy.Count > 0)
            {
                var quotedGroupByColumns = groupBy.Select(g =>
                    g.Contains(".") ? string.Join(".", g.Split('.').Select(p => $"`{p}`")) : $"`{g}`");

                query.Append($" GROUP BY {string.Join(", ", quotedGroupByColumns)}");
            }

            if (!string.IsNullOrEmpty(sortColumn))
                query.Append($" ORDER BY {sortColumn} {sortDirection}");

            if (limit.HasValue)
                query.Append($" LIMIT {limit.Value}");

            if (offset.HasValue)
                query.Append($" OFFSET {offset.Value}");

            return await ExecuteQueryAsync(query.ToString(), whereParams);
        }

        /// <summary>
        /// Selects records from the specified table based on the provided criteria.
        /// </summary>
        /// <param name="tableName">The name of the target table.</param>
        /// <param name="columnList">The columns to select, either as a comma-separated string or "*".</param>
        /// <param name="whereClause">The SQL `WHERE` clause, optional.</param>
        /// <param name="whereParams">The dictionary of parameters for the `WHERE` clause.</param>
        /// <returns>A list of dictionaries representing the selected records.</returns>
        /// <remarks>
        /// This method is used to retrieve a specific set of records from a table based on the provided criteria.
        /// </remarks>
        /// <example>
        /// <code>
        /// var records = await GetRecordDetailsAsync("users", "id, name", "status = @account_status", new Dictionary<string, object> { { "account_status", 1 } });
        ///  var records = await GetRecordDetailsAsync("users", "*", null, null);
        /// </code>
        /// </example>
        public async Task<List<Dictionary<string, object>>> GetRecordDetailsAsync(
            string tableName,
            string columnList,
            string whereClause = null,
            Dictionary<string, object> whereParams = null)
        {
            // Only the exact string "*" selects all columns. Anything else is split on commas, and
            // each trimmed name is later quoted as one column.
            var columnsList = columnList == "*"
                ? null
                : columnList.Split(',').Select(col => col.Trim()).ToList();

            return await SelectDataAsync(
                tableName: tableName,
                columns: columnsList,
                whereClause: whereClause,
                whereParams: whereParams);
        }

        public async Task<List<Dictionary<string, object>>> GetRecordsforExportAsync(
            string tableName,
            string columnList,
            string whereClause,
            Dictionary<string, object> whereParams,
            string sortColumn,
            string sortDirection)
        {
            var columnsList = columnList == "*"
                ? null
                : columnList.Split(',').Select(col => col.Trim()).ToList();

            // No limit or offset is passed, so every matching row is returned.
            return await SelectDataAsync(
                tableName: tableName,
                columns: columnsList,
                whereClause: whereClause,
                whereParams: whereParams,
                groupBy: null,
                sortColumn: sortColumn,
                sortDirection: sortDirection);
        }

        public (string Condition, Dictionary<string, object> Params) ParseWhereCondition(string rawWhere)
        {
            // These forms mean "no filter". "1" is returned so callers can still write "WHERE
            // {condition}".
            if (string.IsNullOrWhiteSpace(rawWhere)
                || string.Equals(rawWhere.Trim(), "WHERE 1", StringComparison.OrdinalIgnoreCase)
                || string.Equals(rawWhere.Trim(), "WHERE 1=1", StringComparison.OrdinalIgnoreCase))
            {
                return ("1", null);
            }

            var parameters = new Dictionary<string, object>();

            // Only "col = 'value'" pairs are turned into parameters. Other operators, unquoted
            // values and values holding a quote stay in the text.
            string pattern = @"(\w+)\s*=\s*'([^']*)'";
            var replacements = new Dictionary<string, string>();

            foreach (Match match in Regex.Matches(rawWhere, pattern))
            {
                string original = match.Value; // Full matched clause
                string left = match.Groups[1].Value; // e.g., col1
                string rightValue = match.Groups[2].Value; // e.g., value inside quotes

                // An identical clause seen again is skipped, since Replace below rewrites every
                // occurrence of the first one.
                if (replacements.ContainsKey(original))
                    continue;

                string paramName = left;
                int suffix = 1;
                // The first use of a column gets the bare name and later ones a numeric suffix. "a
                // = 'x' AND a = 'y'" gives "a = @a AND a = @a_1" with { a: "x", a_1: "y" }.
                while (parameters.ContainsKey(paramName))
                    paramName = $"{left}_{suffix++}";
                parameters.Add(paramName, rightValue);

                replacements[original] = $"{left} = @{paramName}";
            }

            foreach (var replacement in replacements)
            {
                rawWhere = rawWhere.Replace(replacement.Key, replacement.Value);
            }

            // Remove leading "where" keyword
            if (rawWhere.TrimStart().StartsWith("WHERE ", StringComparison.OrdinalIgnoreCase))
                rawWhere = rawWhere.Substring(6).Trim();

            // Params is null when no literal was lifted out.
            return (Condition: rawWhere, Params: parameters.Count > 0 ? parameters : null);
        }

        public async Task<List<Dictionary<string, object>>> GetRecordsWithOrderByAndLimit(
            string tableName,
            string columnList,
            string whereCondition,
            string orderByColumn,
            bool ascending,
            int limit,
            int offset)
        {
            var results = new List<Dictionary<string, object>>();

            try
            {
                var columnsList = columnList == "*"
                    ? null
                    : columnList.Split(',').Select(col => col.Trim()).ToList();

                whereCondition = GeneralFunctions.RemoveWhereKeyword(whereCondition);
                // Quoted literals are lifted into parameters so the condition can go to either the
                // direct path or the API path.
                var (updatedWhere, whereParams) = ConvertWhereStmtToParams(whereCondition);

                var sortDirection = ascending ? "ASC" : "DESC";

                // For this table each row also gets complaint_count, a window count per
                // customer_mobile. That needs the raw select path, because the plain path
                // backticks every column.
                if (tableName.Equals("tbl_complaints", StringComparison.OrdinalIgnoreCase))
                {
                    // "*" is passed as SqlRaw so it is not backticked into a column named "*".
                    var columns = columnList == "*"
                        ? new List<object> { new SqlRaw("*") }
                        : columnList.Split(',').Select(col => (object)col.Trim()).ToList();

                    columns.Add(new SqlRaw("COUNT(*) OVER (PARTITION BY customer_mobile) AS complaint_count"));

                    results = await RawSelectDataAsync(
                        tableName: tableName,
                        columns: columns,
                        whereClause: updatedWhere,
                        whereParams: whereParams,
                        groupBy: null,
                        sortColumn: orderByColumn,
                        sortDirection: sortDirection,
                        limit: limit,
                        offset: offset);
                }
                else
                {
                    // Execute the query
                    results = await SelectDataAsync(
                        tableName: tableName,
                        columns: columnsList,
                        whereClause: updatedWhere,
                        whereParams: whereParams,
                        groupBy: null,
                        sortColumn: orderByColumn,
                        sortDirection: sortDirection,
                        limit: limit,
                        offset: offset);
                }

                // The stored text is built from the caller's original condition before parameters
                // were lifted out, not from the SQL that actually ran.
                var query = $"SELECT {columnList} FROM {tableName} WHERE {whereCondition} ORDER BY {orderByColumn} {sortDirection} LIMIT {limit} OFFSET {offset}";
                sqliteService.SetAppSetting(Globals.SystemSettings["lastQuery"], query);

            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError(
                    "fetching records data",
                    GlobalMsgs.MSG_FETCH_DATA_ERROR,
                    "MysqlDatabase_GetRecordsWithOrderByAndLimit",
                    ex,
                    false
                );
            }

            // On any error the handler is called and the list is still returned. It is empty
            // unless the failure came after the select, for example while saving the last query.
            return results;
        }

        public async Task<List<Dictionary<string, object>>> GetJoinRecordsWithOrderByAndLimit(
            string fromClause,
            string columnList,
            string whereCondition,
            string orderByColumn,
            bool ascending,
            int limit,
            int offset)
        {
            var results = new List<Dictionary<string, object>>();

            try
            {
                // Parse the column list
                var columnsList = columnList == "*"
                    ? new List<object> { new SqlRaw("*") }
                    : columnList.Split(',').Select(col => (object)col.Trim()).ToList();

                // Parse the WHERE condition into parameter dictionary
                whereCondition = GeneralFunctions.RemoveWhereKeyword(whereCondition);
                // Only @today and @status get values here. ParseWhereClauseToDict then keeps those
                // that appear after an operator, and it may return null.
                var whereParams = string.IsNullOrWhiteSpace(whereCondition)
                    ? new Dictionary<string, object>()
                    : ExtractWhereParamsFromCondition(whereCondition);
                var whereDict = ParseWhereClauseToDict(whereCondition, whereParams);

                var sortDirection = ascending ? "ASC" : "DESC";

                // Execute the join query using RawSelectWithJoinAsync
                results = await RawSelectWithJoinAsync(
                    fromClause: fromClause,
                    columns: columnsList,
                    whereClause: whereCondition,
                    whereParams: whereDict,
                    groupBy: null,
                    sortColumn: orderByColumn,
                    sortDirection: sortDirection,
                    limit: limit,
                    offset: offset);

                var query = $"SELECT {columnList} FROM {fromClause} WHERE {whereCondition} ORDER BY {orderByColumn} {sortDirection} LIMIT {limit} OFFSET {offset}";
                sqliteService.SetAppSetting(Globals.SystemSettings["lastQuery"], query);
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError(
                    "fetching join records",
                    GlobalMsgs.MSG_FETCH_DATA_ERROR,
                    "MysqlDatabase_GetJoinRecordsWithOrderByAndLimit",
                    ex,
                    false
                );
            }

            return results;
        }

        public async Task<int> GetTableRecordCount(string tableName, string whereCondition)
        {
            try
            {
                // Remove extra WHERE keyword if present
                whereCondition = GeneralFunctions.RemoveWhereKeyword(whereCondition);

                Dictionary<string, object> whereParams = null;
                // Parameters are looked for only when the condition contains "@"; otherwise the
                // clause is sent without any.
                if (!string.IsNullOrWhiteSpace(whereCondition) && whereCondition.Contains("@"))
                {
                    whereParams = ExtractWhereParamsFromCondition(whereCondition);
                }

                var parsedWhere = whereParams != null
                    ? ParseWhereClauseToDict(whereCondition, whereParams)
                    : null;

                var columns = new List<object> { new SqlRaw("COUNT(*) AS Count") };

                // A limit of 1 is enough because COUNT(*) without GROUP BY yields one row.
                var result = await RawSelectDataAsync(
                    tableName: tableName,
                    columns: columns,
                    whereClause: whereCondition,
                    whereParams: parsedWhere,
                    groupBy: null,
                    sortColumn: null,
                    sortDirection: "ASC",
                    limit: 1,
                    offset: null);

                // Return count or 0 if not found
                if (result != null && result.Count > 0 && result[0].ContainsKey("Count"))
                {
                    // The key must match the "Count" alias exactly. A count beyond int range makes
                    // Convert.ToInt32 throw, which is caught below and returns 0.
                    return Convert.ToInt32(result[0]["Count"]);
                }

                return 0;
            }
            catch (Exception ex)
            {
                // Errors are reported and 0 is returned, the same result as an empty table.
                AppErrorHandler.HandleError(
                    "getting total record count",
                    GlobalMsgs.MSG_COUNT_DATA_ERROR,
                    "MysqlDatabase_GetTableRecordCount",
                    ex,
                    false
                );
                return 0;
            }
        }

        public async Task<int> GetJoinTableRecordCount(string joinQuery, Dictionary<string, object> parameters = null)
        {
            try
            {
                // joinQuery must alias its count column as "Count". The query goes through
                // ExecuteQueryAsync directly, which throws in API mode; that lands in the catch
                // below and yields 0.
                var dict = (await ExecuteJoinQueryAsync(joinQuery, parameters)).ToList();

                if (dict.Count > 0 && dict[0].ContainsKey("Count"))
                {
                    return Convert.ToInt32(dict[0]["Count"]);
                }

                return 0;
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError(
                    "getting joined table record count",
                    GlobalMsgs.MSG_COUNT_DATA_ERROR,
                    "MysqlDatabase_GetJoinTableRecordCount",
                    ex,
                    false
                );
                return 0;
            }
        }

        public async Task<Dictionary<string, object>> ManageEntity(
            string tableName,
            string operation, // "add", "upd", "del"
            Dictionary<string, object> data = null,
            string whereClause = null,
            Dictionary<string, object> whereParams = null)
        {
            if (string.IsNullOrWhiteSpace(tableName))
                throw new ArgumentException(nameof(tableName));

            // Matching ignores case, so "ADD" and "Add" both work.
            operation = operation.ToLowerInvariant();

            switch (operation)
            {
                case "add":
                    if (data == null) throw new ArgumentNullException(nameof(data));
                    return await InsertDataAsync(tableName, data);

                case "upd":
                    // Update and delete need a non-null clause and a non-null parameter
                    // dictionary; an empty dictionary passes.
                    if (data == null || whereClause == null || whereParams == null)
                        throw new ArgumentException("Update requires both data and condition.");
                    return await UpdateDataAsync(tableName, data, whereClause, whereParams);

                case "del":
                    if (whereClause == null || whereParams == null)
                        throw new ArgumentException("Delete requires condition.");
                    return await DeleteDataAsync(tableName, whereClause, whereParams);

                default:
                    throw new InvalidOperationException("Unsupported operation: " + operation);
            }
        }

        public async Task<Dictionary<int, Dictionary<string, object>>> GetAllItemsAsDictionaryAsync(string tableName, string primaryKeyColumn)
        {
            var result = new Dictionary<int, Dictionary<string, object>>();

            var allRecords = await GetRecordDetailsAsync(tableName, "*", whereClause: null, whereParams: null);

            foreach (var record in allRecords)
            {
                if (record.TryGetValue(primaryKeyColumn, out object primaryKeyValue) && primaryKeyValue != null)
                {
                    if (int.TryParse(primaryKeyValue.ToString(), out int primaryKey))
                    {
                        // Rows whose key is 0 or 20 are left out. A repeated key keeps the last
                        // row.
                        if (primaryKey == 0 || primaryKey == 20) continue;

                        result[primaryKey] = record;
                    }
                     else
                    {
                        // One row with a missing or non-integer key aborts the whole load with an
                        // exception.
                        throw new Exception($"Invalid '{primaryKeyColumn}' format: '{primaryKeyValue}' in row.");
                    }
                }
                else
                {
                    throw new Exception($"Missing '{primaryKeyColumn}' column in row data.");
                }
            }

            return result;
        }

        public async Task<Dictionary<int, Dictionary<string, object>>> FetchActiveRecordsAsync(string tableName, string whereColumn, object whereValue, string primaryKeyColumn)
        {
            var whereParams = new Dictionary<string, object>
            {
                { whereColumn, whereValue }
            };

            // The column name doubles as the parameter name, so it must be a plain identifier.
            string whereClause = $"{whereColumn} = @{whereColumn}";

            var records = await GetRecordDetailsAsync(tableName, "*", whereClause, whereParams);

            var activeDict = new Dictionary<int, Dictionary<string, object>>();

            foreach (var record in records)
            {
                if (record.TryGetValue(primaryKeyColumn, out object primaryKeyValue) && primaryKeyValue != null)
                {
                    if (int.TryParse(primaryKeyValue.ToString(), out int primaryKey))
                    {
                        // With duplicate keys the last row wins here, unlike FetchAllRecordsAsync,
                        // which throws.
                        activeDict[primaryKey] = record;
                    }
                    else
                    {
                        throw new Exception($"Invalid '{primaryKeyColumn}' format: '{primaryKeyValue}' in row.");
                    }
                }
                else
                {
                    throw new Exception($"Missing '{primaryKeyColumn}' column in row data.");
                }
            }

            return activeDict;
        }

        public async Task<Dictionary<int, Dictionary<string, object>>> FetchAllRecordsAsync(string tableName, string primaryKeyColumn)
        {
            var rows = await GetRecordDetailsAsync(tableName, "*");

            var result = new Dictionary<int, Dictionary<string, object>>();

            foreach (var row in rows)
            {
                if (row.TryGetValue(primaryKeyColumn, out object primaryKeyValue) && primaryKeyValue != null)
                {
                    if (int.TryParse(primaryKeyValue.ToString(), out int primaryKey))
                    {
                        // A repeated key throws instead of overwriting the earlier row.
                        if (result.ContainsKey(primaryKey))
                        {
                            throw new Exception($"Duplicate primary key '{primaryKey}' found in table '{tableName}'.");
                        }

                        result[primaryKey] = row;
                    }
                    else
                    {
                        throw new Exception($"Invalid '{primaryKeyColumn}' format: '{primaryKeyValue}' in row.");
                    }
                }
                else
                {
                    throw new Exception($"Missing '{primaryKeyColumn}' column in row data.");
                }
            }

            return result;
        }

        private Dictionary<string, object> ExtractWhereParamsFromCondition(string whereCondition)
        {
            var whereParams = new Dictionary<string, object>();
            var matches = Regex.Matches(whereCondition, @"@\w+");

            foreach (Match match in matches)
            {
                // Placeholder names are lowercased, so @Today and @TODAY are filled too. Only
                // today and status are known; any other placeholder gets no value.
                string paramKey = match.Value.TrimStart('@').ToLower();

                switch (paramKey)
                {
                    case "today":
                        // The value is the local date as yyyy-MM-dd text.
                        whereParams["today"] = DateTime.Today.ToString("yyyy-MM-dd");
                        break;
                    case "status":
                        // Status is always bound to the text "0".
                        whereParams["status"] = "0";
                        break;
                    default:
                        break;
                }
            }

            return whereParams;
        }
    }
}
