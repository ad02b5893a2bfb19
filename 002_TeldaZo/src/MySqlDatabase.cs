/*
 * Runs reads and updates against MySQL, either directly through MySqlConnector or, when
 * Globals.UseApiMode is set, through MySqlApiBridge. InitializeModeAsync decides the mode once for
 * the whole process. SelectDataAsync and UpdateDataAsync branch on it per call, while
 * ExecuteQueryAsync and ExecuteNonQueryAsync refuse to run in API mode. In direct mode, SQL text
 * is assembled with backtick-quoted identifiers and @-named parameters. In API mode,
 * MySqlDslConverter tokenizes the where text into nested dictionaries and substitutes the
 * parameter values. Both paths return rows as column-name-to-value dictionaries.
 */
using MySqlConnector;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Threading.Tasks;
using System;
using System.IO;
using System.Linq;

namespace TeldaZo
{
    public class MySqlDatabase
    {
        /// <summary>
        /// Fixed per instance; every operation opens and disposes its own connection built from
        /// this string.
        /// </summary>
        private readonly string _connectionString;
        private readonly MySqlApiBridge _serverBridge;

        public MySqlDatabase()
        {
            _connectionString = Globals.SQLConnectionStr;
            _serverBridge = new MySqlApiBridge(Globals.MySQLApiServer);
        }

        private MySqlConnection GetConnection()
        {
            return new MySqlConnection(_connectionString);
        }
        /// <summary>
        /// Sets the static flag shared by every MySqlDatabase instance and by later calls. When
        /// ForceApiMode is on, the connection test is skipped, so no database error is shown or
        /// logged.
        /// </summary>
        public async Task InitializeModeAsync()
        {
            if (Globals.ForceApiMode == true)
            {
                Globals.UseApiMode = true;
                return;
            }

            // Any failed connection test switches to API mode; the API itself is not checked here,
            // and the failure is also shown to the user and logged by CanConnectAsync.
            Globals.UseApiMode = !await CanConnectAsync();  // If CanConnect fails, go API mode
            return;
        }
        /// <summary>
        /// Any exception counts as a failure, including a malformed connection string, not only an
        /// unreachable server.
        /// </summary>
        public async Task<bool> CanConnectAsync()
        {
            try
            {
                using (var connection = GetConnection())
                {
                    await connection.OpenAsync();
                }
                return true;
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleCustomMsg("TeldaZo : Connecting to database failed");
                ErrorLogger.LogErrorWithMsg("WAS_CanConnectAsync", "Connecting to the database", ex);
                return false;
            }
        }
        /// <summary>
        /// Despite the name, a synchronous read of the shared flag.
        /// </summary>
        private bool UseApiModeAsync()
        {
            return Globals.UseApiMode;
        }

        /// <summary>
        /// Returns the affected-row count. In API mode it throws, so raw SQL is only usable after a
        /// successful direct connection test.
        /// </summary>
        public async Task<int> ExecuteNonQueryAsync(string query, Dictionary<string, object> parameters = null)
        {
            if (Globals.UseApiMode)
            {
                throw new InvalidOperationException("API mode is active. Direct DB access is disabled.");
            }
            using (var connection = GetConnection())
            {
                await connection.OpenAsync();

                using (var command = connection.CreateCommand())
                {
                    command.CommandText = query;

                    AddParameters(command, parameters);

                    return await command.ExecuteNonQueryAsync();
                }
            }
        }

        /// <summary>
        /// Each row maps column name to value, with database NULL turned into C# null rather than
        /// DBNull. If two result columns share a name, for example id from two joined tables, the
        /// later one overwrites the earlier in the row.
        /// </summary>
        public async Task<List<Dictionary<string, object>>> ExecuteQueryAsync(string query, Dictionary<string, object> parameters = null)
        {
            if (Globals.UseApiMode)
            {
                throw new InvalidOperationException("API mode is active. Direct DB access is disabled.");
            }
            var result = new List<Dictionary<string, object>>();
            using (var connection = GetConnection())
            {
                await connection.OpenAsync();

                using (var command = connection.CreateCommand())
                {
                    command.CommandText = query;

                    AddParameters(command, parameters);

                    using (var reader = await command.ExecuteReaderAsync())
                    {
                        while (await reader.ReadAsync())
                        {
                            var row = new Dictionary<string, object>();
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                row[reader.GetName(i)] = await reader.IsDBNullAsync(i) ? null : reader.GetValue(i);
                            }
                            result.Add(row);
                        }
                    }
                }
            }
            return result;
        }

        private void AddParameters(MySqlCommand command, Dictionary<string, object> parameters)
        {
            if (parameters == null) return;
            foreach (var param in parameters)
            {
                command.Parameters.AddWithValue("@" + param.Key, param.Value ?? DBNull.Value);
            }
        }

        /// <summary>
        /// Wraps the name in backticks and doubles any backtick inside, so a`b becomes `a``b` and
        /// null becomes ``. A dotted name such as db.tbl becomes a single identifier `db.tbl`, not
        /// a qualified one.
        /// </summary>
        private static string QuoteIdentifier(string name)
        {
            return "`" + (name ?? string.Empty).Replace("`", "``") + "`";
        }

        /// <summary>
        /// Keeps the input order. Any entry that is neither SqlRaw nor string, including a null
        /// entry, throws ArgumentException.
        /// </summary>
        public List<ApiColumnDefinition> ConvertColumnList(List<object> columns)
        {
            if (columns == null) return new List<ApiColumnDefinition>();

            return columns.Select((object col) =>
            {
                if (col is SqlRaw raw)
                {
                    return new ApiColumnDefinition { Name = raw.Value, Raw = true };
                }
                else if (col is string str)
                {
                    return new ApiColumnDefinition { Name = str, Raw = false };
                }
                else
                {
                    throw new ArgumentException("Invalid column type in list.");
                }
            }).ToList();
        }
        public async Task<Dictionary<string, object>> UpdateDataAsync(string tableName,
            Dictionary<string, object> data, string whereClause, Dictionary<string, object> whereParams)
        {

            // Strips one leading "WHERE ", "1 AND " or an exact "1=1" before either branch uses
            // the clause.
            whereClause = RemoveWhereKeyword(whereClause);  // Sanitized it

            if (UseApiModeAsync())
            {
                return await _serverBridge.UpdateDataApiAsync(tableName, data, whereParams);
            }


            // Each data key is used both as a quoted column name and, prefixed with "set_", as the
            // parameter name, so keys must be valid parameter names.
            var setClauses = string.Join(", ", data.Keys.Select(k => $"{QuoteIdentifier(k)} = @set_{k}"));
            // Example: data {status: 1, name: "x"} on tbl_users with "user_id = @id" gives UPDATE
            // `tbl_users` SET `status` = @set_status, `name` = @set_name WHERE user_id = @id.
            var query = $"UPDATE {QuoteIdentifier(tableName)} SET {setClauses} WHERE {whereClause}";

            // Keys are stored without "@"; AddParameters adds it when binding.
            var parameters = data.ToDictionary(kv => "set_" + kv.Key, kv => kv.Value);
            if (whereParams != null)
            {
                foreach (var param in whereParams)
                {
                    // SET values use "set_"-prefixed names, so a where parameter named like a data key does not replace them.
                    parameters[param.Key] = param.Value;
                }
            }

            var affectedRows = await ExecuteNonQueryAsync(query, parameters);
            // success is true only when at least one row was reported as affected, so an update
            // that matches nothing returns false with rows_affected 0.
            return new Dictionary<string, object>
            {
                { "success", affectedRows > 0 },
                { "rows_affected", affectedRows }
            };
        }

        /// <summary>
        /// Returns all matching rows as dictionaries; an empty list means no match. sortDirection
        /// defaults to ascending.
        /// </summary>
        public async Task<List<Dictionary<string, object>>> SelectDataAsync(string tableName,
            List<string> columns = null, string whereClause = null,
            Dictionary<string, object> whereParams = null, string sortColumn = null,
            string sortDirection = "ASC",
            int? limit = null, int? offset = null)
        {
            whereClause = RemoveWhereKeyword(whereClause);  // Sanitized it

            if (UseApiModeAsync())
            {
                // A null column list is sent as an empty list rather than JSON null; plain strings
                // from here never produce Raw entries.
                var columnObjList = columns == null ? new List<object>() : columns.Cast<object>().ToList();
                var columnList = ConvertColumnList(columnObjList);

                object whereDsl = null;
                // A blank clause, including "1=1" already emptied by RemoveWhereKeyword, sends a
                // null where.
                if (!string.IsNullOrWhiteSpace(whereClause))
                {
                    // Parser errors, such as AND and OR mixed without parentheses, propagate to
                    // the caller.
                    whereDsl = MySqlDslConverter.ParseWhereClauseToDsl(whereClause, whereParams);
                }
                return await _serverBridge.SelectDataApiAsync(tableName, columnList, whereDsl, sortColumn, sortDirection, limit, offset);
            }

            // A null or empty column list selects every column with "*".
            var columnStr = (columns == null || columns.Count == 0) ? "*" : string.Join(", ", columns.Select(c => QuoteIdentifier(c)));
            var query = new StringBuilder($"SELECT {columnStr} FROM {QuoteIdentifier(tableName)}");

            if (!string.IsNullOrEmpty(whereClause))
            {
                query.Append($" WHERE {whereClause}");
            }

            if (!string.IsNullOrEmpty(sortColumn))
            {
                // Only "DESC", trimmed and in any case, gives descending order: "desc " sorts
                // descending and anything else, such as "down", sorts ascending. The API branch
                // passes sortDirection through unchanged.
                var direction = string.Equals(sortDirection?.Trim(), "DESC", StringComparison.OrdinalIgnoreCase) ? "DESC" : "ASC";
                query.Append($" ORDER BY {QuoteIdentifier(sortColumn)} {direction}");
            }

            if (limit.HasValue)
            {
                // MySQL accepts OFFSET only after LIMIT, so an offset needs a limit as well in
                // direct mode.
                query.Append($" LIMIT {limit.Value}");
            }

            if (offset.HasValue)
            {
                query.Append($" OFFSET {offset.Value}");
            }

            // The same dictionary binds the @names used in whereClause.
            return await ExecuteQueryAsync(query.ToString(), whereParams);
        }

        /// <summary>
        /// Returns only active accounts (status '1'). The list is empty for an unknown email and
        /// may hold several rows if the email is not unique. In API mode the clause becomes {"and":
        /// [{field: "email", operator: "=", value: &lt;email&gt;}, {field: "status", operator: "=",
        /// value: "1"}]}.
        /// </summary>
        public async Task<List<Dictionary<string, object>>> CheckLoginDetails(string email)
        {
            var columns = new List<string> {  "user_id", "first_name", "last_name", "email", "mobile", "password",
                            "user_type", "status", "user_modules",  "pc_use_status", "pc_use_date", "device_Id"};
            var parameters = new Dictionary<string, object> { { "email", email } };
            var where = "email = @email AND status = '1'";
            var allUsers = await SelectDataAsync(Globals.SqlTblUsers, columns,  where, parameters);
            return allUsers;
        }

        /// <summary>
        /// Removes at most one prefix: "  where id = 1" gives "id = 1", but "WHERE 1 AND x" gives
        /// "1 AND x". "1=1" is cleared only as that exact text, so "1 = 1" stays. Null or
        /// whitespace gives an empty string.
        /// </summary>
        public static string RemoveWhereKeyword(string whereClause)
        {
            if (string.IsNullOrWhiteSpace(whereClause))
            {
                return string.Empty;
            }

            var normalized = whereClause.Trim();

            if (normalized.StartsWith("WHERE ", StringComparison.OrdinalIgnoreCase))
            {
                normalized = normalized.Substring("WHERE ".Length).Trim();
            }
            else if(normalized.StartsWith("1 AND ", StringComparison.OrdinalIgnoreCase))
            {
                normalized = normalized.Substring("1 AND ".Length).Trim();
            }
            else if (normalized == "1=1")
            {
                normalized = string.Empty;
            }
            return normalized;
        }
    }

    /// <summary>
    /// Marks a column expression that ConvertColumnList sends with Raw = true instead of as a plain
    /// name.
    /// </summary>
    public class SqlRaw
    {
        public string Value { get; }
        public SqlRaw(string value)
        {
            Value = value;
        }
    }

    public static class MySqlDslConverter
    {
        /// <summary>
        /// A single condition comes back as a dictionary with field, operator and value; several
        /// become one {"and" or "or": [...]} entry.
        /// </summary>
        public static object ParseWhereClauseToDsl(string whereClause, Dictionary<string, object> whereParams)
        {
            var tokens = Tokenize(whereClause);
            int index = 0;
            var dsl = ParseGroup(tokens, ref index);

            // Replace parameter placeholders with real values
            var finalDsl = ReplaceParams(dsl, whereParams);
            return finalDsl;
        }

        enum TokenType { Identifier, Operator, Literal, Logical, ParenOpen, ParenClose, Comma }

        class Token
        {
            public TokenType Type { get; }
            public string Value { get; }
            public Token(TokenType type, string value)
            {
                Type = type;
                Value = value;
            }
        }

        private static List<Token> Tokenize(string input)
        {
            List<Token> tokens = new List<Token>();

            // Break down into rough raw tokens: identifiers, literals, operators, parens, commas, strings
            StringReader reader = new StringReader(input);
            StringBuilder buffer = new StringBuilder();

            void CommitBuffer()
            {
                if (buffer.Length == 0)
                {
                    return;
                }

                string text = buffer.ToString();
                buffer.Clear();

                // AND and OR are matched in any case and stored uppercase.
                if (text.ToUpperInvariant() == "AND" || text.ToUpperInvariant() == "OR")
                {
                    tokens.Add(new Token(TokenType.Logical, text.ToUpperInvariant()));
                }
                else if (text.StartsWith("'") && text.EndsWith("'"))
                {
                    // The quotes are stripped and the content stays a string, so '1' becomes the
                    // literal "1".
                    tokens.Add(new Token(TokenType.Literal, text.Trim('\'')));
                }
                else if (text.StartsWith("@"))
                {
                    // Kept with its "@" so ReplaceValue can recognise it.
                    tokens.Add(new Token(TokenType.Literal, text)); // keep @param for later replacement
                }
                else if (IsOperator(text.ToUpperInvariant()))
                {
                    tokens.Add(new Token(TokenType.Operator, text.ToUpperInvariant()));
                }
                else
                {
                    // Everything else becomes an identifier, including bare numbers such as 5 and
                    // unlisted words such as BETWEEN.
                    tokens.Add(new Token(TokenType.Identifier, text));
                }
            }

            while (reader.Peek() != -1)
            {
                char c = (char)reader.Read();

                if (c == '\'')  // Handle string literal in quotes
                {
                    buffer.Append(c);
                    // An unterminated quote consumes the rest of the input into this one token.
                    while (reader.Peek() != -1)
                    {
                        char next = (char)reader.Read();
                        buffer.Append(next);
                        if (next == '\'')
                        {
                            break;
                        }
                    }
                }
                else if (char.IsWhiteSpace(c))
                {
                    CommitBuffer();
                }
                else if (c == '(')
                {
                    CommitBuffer();
                    tokens.Add(new Token(TokenType.ParenOpen, "("));
                }
                else if (c == ')')
                {
                    CommitBuffer();
                    tokens.Add(new Token(TokenType.ParenClose, ")"));
                }
                else if (c == ',')
                {
                    CommitBuffer();
                    tokens.Add(new Token(TokenType.Comma, ","));
                }
                else
                {
                    buffer.Append(c);
                }
            }

            CommitBuffer();
            return tokens;
        }

        private static bool IsOperator(string value)
        {
            // NOT, IS and NULL are listed so that ParseGroup can combine them into NOT IN, NOT
            // LIKE, IS NULL and IS NOT NULL.
            switch (value)
            {
                case "IN":
                case "NOT":
                case "IS":
                case "NULL":
                case "LIKE":
                case "=":
                case "!=":
                case "<": 
                case ">": 
                case "<=": 
                case ">=":
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Reads tokens until a closing parenthesis or the end, recursing for each "(". "a = 1 AND
        /// (b = 2 OR c = 3)" yields {"and": [cond a, {"or": [cond b, cond c]}]}. A group holding a
        /// single item returns that item unwrapped, so "(a = 1)" equals "a = 1".
        /// </summary>
        private static object ParseGroup(List<Token> tokens, ref int index)
        {
            var items = new List<object>();
            string logicalOp = null;
            while (index < tokens.Count)
            {
                var token = tokens[index];

                if (token.Type == TokenType.ParenOpen)
                {
                    index++; // skip (
                    var subexpr = ParseGroup(tokens, ref index);
                    items.Add(subexpr);
                }
                else if (token.Type == TokenType.ParenClose)
                {
                    index++; // skip )
                    break; // return whatever we collected
                }
                else if (token.Type == TokenType.Logical)
                {
                    var currentOp = token.Value.ToLowerInvariant();
                    // Each group allows one connective, so "a = 1 AND b = 2 OR c = 3" throws.
                    if (logicalOp != null && logicalOp != currentOp)
                    {
                        throw new Exception("Mixed logical operators (AND/OR) without parentheses");
                    }

                    logicalOp = currentOp;
                    index++; // skip AND/OR
                }
                else if (token.Type == TokenType.Identifier)
                {
                    var field = token.Value;
                    index++;

                    if (index >= tokens.Count)
                    {
                        throw new Exception("Expected operator after identifier");
                    }

                    // The token after the field is taken as the operator without checking its
                    // type.
                    var op = tokens[index].Value.ToUpperInvariant();
                    index++;

                    // Combine NOT IN and NOT LIKE
                    if (op == "NOT" && index < tokens.Count &&
                        (tokens[index].Value.ToUpperInvariant() == "IN" || tokens[index].Value.ToUpperInvariant() == "LIKE"))
                    {
                        // The combined form is lowercased later, so NOT IN becomes "not in" in the
                        // output.
                        op = "NOT " + tokens[index].Value.ToUpperInvariant();
                        index++;
                    }

                    // Combine IS NOT NULL and IS NULL
                    else if (op == "IS" && (index + 1 < tokens.Count) && tokens[index].Value.ToUpperInvariant() == "NOT" && tokens[index+1].Value.ToUpperInvariant() == "NULL")
                    {
                        // Checked before plain IS NULL, which would otherwise match only the first
                        // two words.
                        op = "IS NOT NULL";
                        index += 2;
                    }
                    else if (op == "IS" && (index < tokens.Count) && tokens[index].Value.ToUpperInvariant() == "NULL")
                    {
                        op = "IS NULL";
                        index += 1;
                    }

                    object value = null;

                    // Handle IN / NOT IN ( ... )
                    if (op == "IN" || op == "NOT IN")
                    {
                        // IN without a following "(" leaves the value null.
                        if (index < tokens.Count && tokens[index].Type == TokenType.ParenOpen)
                        {
                            index++; // skip (
                            var values = new List<object>();

                            while (index < tokens.Count && tokens[index].Type != TokenType.ParenClose)
                            {
                                if (tokens[index].Type == TokenType.Literal || tokens[index].Type == TokenType.Identifier)
                                {
                                    // List items stay strings, so IN (1, 2) gives ["1", "2"];
                                    // @names are replaced later by ReplaceValue.
                                    values.Add(tokens[index].Value);
                                }

                                // Commas inside the list are skipped; quoted strings, @params and
                                // bare numbers such as IN (1, 2) are kept.
                                index++; // handles commas and values
                            }

                            // If the list reaches the end without ")", the index moves past the
                            // end and the outer loop stops.
                            index++; // skip )
                            value = values;
                        }
                    }
                    else if (op == "IS NULL" || op == "IS NOT NULL")
                    {
                        value = null;
                    }
                    else if (index < tokens.Count)  // Handle single value: = @param, 5, 'xyz'
                    {
                        // Numbers stay text here, so "= 5" yields the value "5".
                        value = tokens[index].Value;
                        index++;
                    }

                    var condition = new Dictionary<string, object>
                    {
                        { "field", field },
                        { "operator", op.ToLowerInvariant() },
                        { "value", value }
                    };

                    items.Add(condition);
                }
                else
                {
                    // Stray tokens, such as a literal without a field before it, are skipped.
                    index++; // skip unknown/unsupported tokens (commas, etc.)
                }
            }

            if (items.Count == 1)
            {
                return items[0];
            }
            // An empty group, for example "()", yields {"and": []}.
            return new Dictionary<string, object> { { logicalOp ?? "and", items } };
        }

        /// <summary>
        /// Only the "value" entries go through ReplaceValue; "field" and "operator" are copied as
        /// is, and the "and"/"or" lists recurse.
        /// </summary>
        private static object ReplaceParams(object expr, Dictionary<string, object> parameters)
        {
            if (expr is Dictionary<string, object> dict)
            {
                var result = new Dictionary<string, object>();
                foreach (var kvp in dict)
                {
                    if (kvp.Key == "field" || kvp.Key == "operator")
                        result[kvp.Key] = kvp.Value;
                    else if (kvp.Key == "value")
                        result["value"] = ReplaceValue(kvp.Value, parameters);
                    else
                        result[kvp.Key] = ReplaceParams(kvp.Value, parameters);
                }
                return result;
            }
            if (expr is List<object> list)
            {
                return list.Select(item => ReplaceParams(item, parameters)).ToList();
            }

            return expr;
        }

        private static object ReplaceValue(object val, Dictionary<string, object> parameters)
        {
            if (val is string strVal)
            {
                if (strVal.StartsWith("@"))
                {
                    var paramName = strVal.Substring(1);
                    if (parameters != null && parameters.ContainsKey(paramName))
                    {
                        return parameters[paramName];
                    }
                }
            }
            if (val is List<object> list)
            {
                return list.Select(item => ReplaceValue(item, parameters)).ToList();
            }

            return val;
        }

        public static string NormalizeDateConditionsForDsl(string whereClause)
        {
            if (string.IsNullOrWhiteSpace(whereClause))
            {
                return whereClause;
            }

            string normalized = whereClause;
            var dateRegex = new System.Text.RegularExpressions.Regex(
                @"DATE\s*\(\s*(\w+)\s*\)\s*=\s*CURDATE\(\s*\)",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase);

            normalized = dateRegex.Replace(normalized, match =>
            {
                string field = match.Groups[1].Value;
                return $"({field} >= @todayStart AND {field} < @tomorrowStart)";
            });

            return normalized;
        }
    }
}
