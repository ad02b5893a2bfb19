/*
 * Wraps reads and writes for the application's MySQL tables in one service class that sends every
 * query to a MySqlDatabase instance it creates itself. Read methods build a WHERE text with named
 * @placeholders and a matching parameter dictionary, pass both to the database helper, and return
 * its rows as dictionaries keyed by column name. The Manage* methods take an operation string
 * ("add", "upd", "del"), add a keyed WHERE for updates and deletes, and for several tables then
 * write an activity entry through MySqlActivityLogger. Join queries get their FROM text from
 * BuildJoinClause. The chat and forum methods chain several queries, such as resolving a forum
 * name, loading its members and inserting one row per member, and they take the current user from
 * the shared Globals state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ZenriTia
{
    /// <summary>
    /// Holds one database helper and one activity logger for its whole lifetime. Its methods keep
    /// no other state between calls, so any shared context, such as the current user, the in-memory
    /// edit locks and the activity action names, comes from Globals.
    /// </summary>
    internal class MySqlService
    {
        /// <summary>
        /// Every query and write in this class goes through this helper. It is readonly and
        /// assigned once in the constructor.
        /// </summary>
        private readonly MySqlDatabase sqlDatabase;
        /// <summary>
        /// Used by the Manage* methods for complaints, users, products, returns, forums, invoices
        /// and parties to write an activity entry after a row changes. No other method calls it.
        /// </summary>
        private readonly MySqlActivityLogger activityLogger;


        /// <summary>
        /// Each MySqlService creates its own MySqlDatabase and MySqlActivityLogger, so two service
        /// instances never share these objects.
        /// </summary>
        public MySqlService()
        {
            sqlDatabase = new MySqlDatabase();
            activityLogger = new MySqlActivityLogger();            
        }

        //general
        public async Task<Dictionary<string, object>> GetMmplData()
        {
            // Reads every column of every row but returns only the first row. An empty result
            // makes results[0] throw ArgumentOutOfRangeException, so this call depends on the
            // table holding at least one row.
            List<Dictionary<string, object>> results = await sqlDatabase.GetRecordDetailsAsync("tbl_mmpl_data", "*");
            return results[0];
        }

        public async Task<bool> FetchBoolAppSetting(string settingName)
        {
            // Only the exact text "1" yields true. "0", "true", an empty value, and the null that
            // FetchAppSetting returns for a missing row or column all yield false.
            return (await FetchAppSetting(settingName)) == "1";
        }

        public async Task<string> FetchServerVersion()
        {
            // Reads the win_version column through FetchAppSetting, so the result is null when the
            // settings table has no row or no value in that column.
            return await FetchAppSetting("win_version");
        }

        //login page
        public async Task<List<Dictionary<string, object>>> CheckLoginDetails(string email)
        {
            // Build the whitelist of columns
            var columnList = new List<string> { "user_id", "first_name", "last_name", "email", "mobile", "password", "user_type", "status", "user_modules", "pc_use_status", "pc_use_date", "device_Id" };

            // Build parameters dictionary
            var whereParams = new Dictionary<string, object>
            {
                { "email", email }
            };

            // WHERE clause
            var whereClause = "email = @email AND status = '1'";

            // Rows must match the email and have status '1', so an unknown email and an inactive
            // account look the same to the caller. No password check happens here: the password
            // column comes back with the other listed columns and is left to the caller to
            // compare.
            var results = await sqlDatabase.SelectDataAsync(
                "tbl_users",   // Table name
                columnList,    // List of columns
                whereClause,   // WHERE clause
                whereParams    // Parameters
            );

            return results;
        }

        public async Task UpdatePcDeviceAsync(string userId)
        {
            // pc_use_date takes the local machine clock through DateTime.Now, not the database
            // server's clock and not UTC.
            var data = new Dictionary<string, object>
            {
                { "pc_use_status", 1 },
                { "pc_use_date",   DateTime.Now }
            };

            // The named placeholder @user_id must match the "user_id" key in the dictionary below,
            // not just the column name.
            string whereClause = "user_id = @user_id";
            var whereParams = new Dictionary<string, object>
            {
                { "user_id", userId }
            };

            // 3. Update the record
            await sqlDatabase.UpdateDataAsync(
                "tbl_users",
                data,
                whereClause,
                whereParams
            );

            // The message is written once the update call returns, whether or not any row matched
            // userId. A thrown error skips it. The null-conditional call writes nothing when no
            // console logger is set.
            Globals.ConsoleLogger?.LogMessage("PC device info updated successfully.");
        }

        //sales_window
        public async Task<Dictionary<int, Dictionary<string, object>>> GetAllUsersAsDictionaryAsync()
        {
            // Returns every user keyed by the user_id value, so a caller can look up a user by id
            // without scanning a list.
            return await sqlDatabase.GetAllItemsAsDictionaryAsync("tbl_users", "user_id");
        }

        //dashboard

        public async Task<List<(string YearMonth, int NumberCount)>> GetChartDataByMonthAsync(string tableName, string whereClause)
        {
            // 1) Construct raw SQL expressions
            var customColumns = new List<object>
            {
                new SqlRaw("DATE_FORMAT(date_at, '%Y') AS year"),
                new SqlRaw("DATE_FORMAT(date_at, '%m') AS month"),
                new SqlRaw("COUNT(*) AS NumberCount")
            };

            // 2) Specify columns to group by
            var groupingColumns = new List<string> { "year", "month" };

            // 3) Specify order by
            var orderBy = "year";

            // 4) Execute the raw select
            var results = await sqlDatabase.RawSelectDataAsync(
                tableName,
                customColumns,
                whereClause,
                whereParams: null,
                groupBy: groupingColumns,
                sortColumn: orderBy,
                sortDirection: "ASC"
            );

            // The query groups the rows by the year and month of date_at and counts each group.
            // whereClause is passed through verbatim with no parameter dictionary, so it must hold
            // literal values and no @placeholders. A null or empty result returns an empty list
            // instead of throwing.
            if (results == null || results.Count == 0)
            {
                // The null-conditional call skips logging when no console logger is set, and an
                // empty list is still returned.
                Globals.ConsoleLogger?.LogMessage("No chart data found for the given parameters.");
                return new List<(string, int)>();
            }

            // 5) Filter out invalid rows then order in memory
            var sortedResults = results
                .Where(r => r["year"] != null && r["month"] != null) // Filter out nulls first
                .OrderBy(r => int.Parse(r["year"].ToString())) // Now that we know they're not null, we can safely parse
                .ThenBy(r => int.Parse(r["month"].ToString()))
                .ToList();

            // 6) Check if we have rows after filtering
            if (sortedResults.Count == 0)
            {
                // Reached when every grouped row had a null year or month. DATE_FORMAT yields NULL
                // for rows whose date_at is NULL, so such rows group together and are dropped by
                // the filter above.
                Globals.ConsoleLogger?.LogMessage("No valid chart rows after filtering out nulls.");
                return new List<(string, int)>();
            }

            // 7) Build the final list of (YearMonth, NumberCount)
            var chartData = sortedResults
                .Select(r =>
                {
                    // DATE_FORMAT returns text, so year and month are parsed back to integers to
                    // build a DateTime. Example: year "2024" and month "7" give 1 July 2024. "MMM
                    // yyyy" follows the current culture, so this shows as "Jul 2024" under an
                    // English culture.
                    var yearStr = r["year"].ToString();
                    // PadLeft only changes a month that arrives without a leading zero. int.Parse
                    // gives the same number either way, so "7" and "07" both become month 7.
                    var monthStr = r["month"].ToString().PadLeft(2, '0');

                    // Build a DateTime
                    var dt = new DateTime(int.Parse(yearStr), int.Parse(monthStr), 1);

                    // Format as "MMM yyyy", e.g. "Jan 2025"
                    string yearMonth = dt.ToString("MMM yyyy");

                    // Parse the count (Int64) -> int
                    var count = Convert.ToInt32(r["NumberCount"]);

                    // Convert.ToInt32 throws OverflowException if a month's count exceeds
                    // int.MaxValue.
                    return (YearMonth: yearMonth, NumberCount: count);
                })
                .ToList();

            // The list is ordered by year and then month, oldest first, and holds one entry for
            // each month that has at least one row. Months with no rows are absent rather than
            // listed with zero.
            return chartData;
        }

        //complaints
        public async Task<List<Dictionary<string, object>>> GetComplaintData(string complaintId)
        {
            // "*" selects every column of the complaint row.
            string columnList = "*";

            // This will hold your named parameters
            var whereParams = new Dictionary<string, object>
            {
                { "complaint_id", complaintId }
            };

            string whereClause = "complaint_id = @complaint_id";

            // Every row whose complaint_id equals the given text is returned. An unknown id yields
            // no rows rather than an exception from this method.
            var results = await sqlDatabase.GetRecordDetailsAsync(
                "tbl_complaints",
                columnList,
                whereClause,
                whereParams
            );

            return results;
        }

        public async Task<List<Dictionary<string, object>>> GetComplaintsDataByMobile(string mobileNo)
        {
            string columnList = "*";

            // This will hold your named parameters
            var whereParams = new Dictionary<string, object>
            {
                { "mobile", mobileNo }
            };

            // The placeholder is @mobile while the column is customer_mobile. The dictionary key
            // must match the placeholder name, not the column name.
            string whereClause = "customer_mobile = @mobile";

            var results = await sqlDatabase.GetRecordDetailsAsync(
                "tbl_complaints",
                columnList,
                whereClause,
                whereParams
            );

            return results;
        }

        public async Task<List<Dictionary<string, object>>> GetComplaintsExportData(string whereCondition)
        {
            // RemoveWhereKeyword runs before parsing. ParseWhereCondition then turns the remaining
            // text into a processed clause plus a parameter dictionary, and both go on to the join
            // query unchanged.
            whereCondition = GeneralFunctions.RemoveWhereKeyword(whereCondition);
            var (processedWhere, parameters) = sqlDatabase.ParseWhereCondition(whereCondition);

            // The LEFT JOINs keep complaints that have no matching product or customer row. For
            // such complaints the product name and the customer address columns come back null.
            string fromClause = "tbl_complaints c " +
                            "LEFT JOIN tbl_products p ON c.product_id = p.product_id " +
                            "LEFT JOIN tbl_customers cust ON c.customer_id = cust.customer_id";

            // Alias each selected column with c
            // For the joined columns like p.name, the syntax is also valid
            // if we do: p.name AS product
            var selectedCols = new List<object>
            {
                // Complaint columns (c.*)
                "c.case_id",
                "c.customer_name",
                "c.customer_mobile",
                "c.customer_address",
                "cust.house_no",
                "cust.area",
                "cust.landmark",
                "cust.city",
                "cust.state",
                "c.pin_code",
                "c.shop_name",
                "c.shop_phone",
                "c.complaint_by",
                new SqlRaw("p.name AS product"),
                "c.issue_details",
                "c.purchase_date",
                "c.date_at",
                "c.status",
                "c.assign_to",
                "c.assign_date",
                "c.assign_notes",
                "c.resolve_by",
                "c.resolve_date",
                "c.resolve_notes",
                "c.close_date",
                "c.complaint_source",
                "c.preferred_time"
            };

            // Rows come back newest first by complaint date, with no limit or offset, so the whole
            // filtered set is returned in one call. selectedCols.ToList() hands over a new list
            // that mixes plain column strings with one SqlRaw alias.
            var results = await sqlDatabase.RawSelectWithJoinAsync(
                fromClause: fromClause,
                columns: selectedCols.ToList(),
                whereClause: processedWhere,
                whereParams: parameters,

                // Decide order by / limit
                sortColumn: "c.date_at",  // use table alias
                sortDirection: "DESC",
                limit: null,
                offset: null
            );

            return results;
        }

        public async Task<string> GetLatestCaseIdAsync()
        {
            // Build the whitelist of columns
            var columnList = new List<string> { "case_id" };

            // no where
            Dictionary<string, object> whereParams = null;
            string whereClause = null;

            // Sorts by complaint_id descending and keeps one row, so the result is the case_id of
            // the complaint with the highest complaint_id, not of the one with the latest date.
            var results = await sqlDatabase.SelectDataAsync(
                "tbl_complaints",
                columnList,          // <-- pass List<string>
                whereClause,
                whereParams,
                sortColumn: "complaint_id",
                sortDirection: "DESC",
                limit: 1,
                offset: 0
            );

            // A missing row and a null case_id both give an empty string, so a caller cannot tell
            // an empty table from a row with no case_id.
            if (results != null && results.Count > 0 && results[0].ContainsKey("case_id"))
            {
                return results[0]["case_id"]?.ToString() ?? string.Empty;
            }
            return string.Empty;
        }

        public async Task<Dictionary<string, object>> ManageComplaints(
            string operation,
            Dictionary<string, object> data = null,
            string complaintId = null)
        {
            string tableName = "tbl_complaints";

            // operation is lowercased only for this switch, so "ADD" and "Upd" are accepted too. A
            // null operation throws NullReferenceException here, before any query runs.
            switch (operation.ToLowerInvariant())
            {
                // The insert needs no WHERE. The activity entry is written only when the result
                // holds an insert_id that parses as an int, so an insert that reports no id leaves
                // no log.
                case "add":
                    // no where
                    var addResult = await sqlDatabase.ManageEntity(tableName, "add",
                        data, whereClause: null, whereParams: null);

                    if (addResult.TryGetValue("insert_id", out var insertIdObj) && !string.IsNullOrEmpty(insertIdObj?.ToString()))
                    {
                        if (int.TryParse(insertIdObj.ToString(), out int insertedId))
                        {
                            await activityLogger.LogActivityAsync("complaints" + Globals.ActivityLogActions["add"], insertedId);
                        }
                    }
                    return addResult;

                case "upd":
                case "del":
                    // Update and delete both need the id. Without it the method throws before
                    // ManageEntity is reached, so no unkeyed update or delete is sent from here.
                    if (string.IsNullOrWhiteSpace(complaintId))
                        throw new ArgumentException("Complaint ID is required for update or delete.");

                    // parametrized where clause
                    string whereClause = "complaint_id = @complaint_id";
                    var whereParams = new Dictionary<string, object>
                    {
                        { "complaint_id", complaintId }
                    };

                    // operation is passed in its original casing, not in the lowercased form that
                    // the switch compared.
                    var result = await sqlDatabase.ManageEntity(
                        tableName,
                        operation,
                        data,
                        whereClause,
                        whereParams
                    );

                    // The activity entry is written after the database call returns, and only when
                    // complaintId is numeric. The action lookup uses operation exactly as passed,
                    // not its lowercased form, and a missing key falls back to the raw operation
                    // text after the "complaints" prefix.
                    if (int.TryParse(complaintId, out int logRecordId))
                    {
                        string logAction = Globals.ActivityLogActions.ContainsKey(operation)
                            ? Globals.ActivityLogActions[operation]
                            : operation;
                        await activityLogger.LogActivityAsync("complaints" + logAction, logRecordId);
                    }
                    return result;

                default:
                    // Any other operation string throws before a query runs. The other Manage*
                    // methods below follow the same rule.
                    throw new InvalidOperationException("Unsupported operation: " + operation);
            }
        }

        public async Task<List<Dictionary<string, object>>> GetComplaintLogsAsync(string key, string keyType = "complaint_id")
        {
            // With joinOnLeft null, BuildJoinClause uses joinOnRight as the whole ON condition,
            // which gives "tbl_complaint_logs logs LEFT JOIN tbl_users users ON logs.user_id =
            // users.user_id". The LEFT JOIN keeps log rows with no matching user, and their name
            // columns come back null.
            var joins = new List<(string joinType, string table, string joinOnLeft, string joinOnRight)>
            {
                // example: "LEFT JOIN tbl_users users ON logs.user_id = users.user_id"
                ("LEFT JOIN", "tbl_users users", null, "logs.user_id = users.user_id")
            };

            // columns
            var columns = new List<object>
            {
                "logs.log_id",
                "logs.complaint_id",
                "logs.status",
                "logs.action_taken",
                "logs.assignee_name",
                "logs.date_at",
                "logs.action_notes",
                "logs.image_url",
                "users.first_name",
                "users.last_name"
            };

            // WHERE condition
            string whereCondition;
            Dictionary<string, object> parameters;

            // keyType picks the filter column. Any value other than "log_id" and "complaint_id"
            // throws ArgumentException before a query runs.
            if (keyType == "log_id")
            {
                whereCondition = "logs.log_id = @log_id";
                parameters = new Dictionary<string, object>
                {
                    { "log_id", key }
                };
            }
            else if (keyType == "complaint_id")
            {
                // Use "@complaintId" to avoid "@complaint_id"
                whereCondition = "logs.complaint_id = @complaintId";
                parameters = new Dictionary<string, object>
                {
                    { "complaintId", key }
                };
            }
            else
            {
                throw new ArgumentException("Invalid keyType. Must be 'log_id' or 'complaint_id'.");
            }

            // BuildJoinClause
            string baseTable = "tbl_complaint_logs logs"; // base table includes alias "logs"
            // BuildJoinClause takes a List<string>, so each SqlRaw entry is turned into its text
            // here. The column text it returns is discarded, and the original object list goes to
            // the query, so SqlRaw items keep their type there.
            var columnListStrings = columns.Select(c =>
            {
                // If it's literal SQL (like new SqlRaw("DATE_FORMAT(...) AS key")), return the raw value.
                // Otherwise, return the string.
                if (c is SqlRaw raw)
                {
                    return raw.Value;
                }
                else
                {
                    return c.ToString();
                }
            }).ToList();

            var (joinClause, _) = BuildJoinClause(baseTable, joins, columnListStrings);

            // No sort, group, limit or offset arguments are passed, so the defaults of
            // RawSelectWithJoinAsync apply.
            var results = await sqlDatabase.RawSelectWithJoinAsync(
                fromClause: joinClause,
                columns: columns,
                whereClause: whereCondition,
                whereParams: parameters
            );

            return results;
        }

        public async Task<Dictionary<string, object>> ManageComplaintLogs(
            string operation,
            Dictionary<string, object> data = null,
            string complaintId = null,
            string logId = null)
        {
            string tableName = "tbl_complaint_logs";

            // Same lowercase-only switch as ManageComplaints. No activity entry is written for
            // complaint log rows in any branch.
            switch (operation.ToLowerInvariant())
            {
                case "add":
                    // no where
                    # pragma warning disable CS0618 // Type or member is obsolete
                    return await sqlDatabase.ManageEntity(tableName, "add",
                        data, whereClause: null, whereParams: null);

                // Update and delete match on both the complaint id and the log id, so only rows
                // carrying both values are changed or removed. A blank value for either id throws
                // before any query.
                case "upd":
                case "del":
                    // parametrized where clause
                    if (string.IsNullOrWhiteSpace(complaintId) || string.IsNullOrWhiteSpace(logId))
                        throw new ArgumentException("Complaint ID and Log ID is required for update or delete.");

                    string whereClause = "complaint_id = @complaint_id AND log_id = @log_id";
                    var whereParams = new Dictionary<string, object>
                    {
                        { "complaint_id", complaintId },
                        { "log_id", logId }
                    };

                    // operation goes on in its original casing, and data is forwarded even for a
                    // delete.
                    return await sqlDatabase.ManageEntity(
                        tableName,
                        operation,
                        data,
                        whereClause,
                        whereParams
                    );

                default:
                    throw new InvalidOperationException("Unsupported operation: " + operation);
            }
        }


        public async Task<Dictionary<string, object>> ManageEditLocks(
            string operation,
            Dictionary<string, object> data = null,
            string lockUid = null,
            string entityId = null,
            string lockModule = null,
            bool isDeleteAll = false)
        {
            // Only "add" and "del" are accepted for edit locks. Any other value, including "upd",
            // throws.
            string tableName = "tbl_edit_locks";
            // whereClause and whereParams stay null for "add", which returns early. Each "del"
            // branch fills them before the shared ManageEntity call at the end.
            string whereClause = null;
            Dictionary<string, object> whereParams = null;

            switch (operation.ToLowerInvariant())
            {
                // Inserts the lock row from data. The in-memory Globals._activeEditLocks
                // collection is not touched here.
                case "add":
                    return await sqlDatabase.ManageEntity(tableName, "add",
                        data, whereClause: null, whereParams: null);

                case "del":
                    // isDeleteAll removes every row with lock_status 1, whoever holds it. It
                    // passes an empty parameter dictionary because the clause has no placeholders,
                    // and it empties the in-memory lock collection.
                    if (isDeleteAll)
                    {
                        whereClause = "lock_status=1";
                        whereParams = new Dictionary<string, object>();

                        // remove all lock objects
                        Globals._activeEditLocks.Clear();
                    }
                    else
                    {
                        // if key params are missing, apply delete filter with current user id
                        if (string.IsNullOrWhiteSpace(lockUid) || string.IsNullOrWhiteSpace(entityId))
                        {
                            // When lockUid or entityId is blank, every lock row of the current
                            // user is deleted and the whole in-memory collection is cleared with
                            // it.
                            whereClause = "user_id = @user_id";
                            whereParams = new Dictionary<string, object>
                            {
                                { "user_id", Globals.CurrentUser.UserId }
                            };

                            // remove all lock objects
                            Globals._activeEditLocks.Clear();
                        }
                        else
                        {
                            // A targeted delete needs all four values to match, including
                            // lockModule and the current user's id. Only a lock row stored under
                            // the current user's id is removed, and the in-memory collection is
                            // left as it is in this case.
                            whereClause = "lock_uid = @lock_uid AND entity_id = @entity_id AND lock_module = @lock_module AND user_id = @user_id";
                            whereParams = new Dictionary<string, object>
                            {
                                { "lock_uid", lockUid },
                                { "entity_id", entityId },
                                { "lock_module", lockModule },
                                { "user_id", Globals.CurrentUser.UserId }
                            };
                        }
                    }
                    // In both clearing branches the in-memory collection is emptied before the
                    // database call, so it is already empty even if that call throws.
                    break;

                default:
                    throw new InvalidOperationException("Unsupported operation: " + operation);
            }
            // operation is passed as the caller wrote it. Globals.CurrentUser must be set for the
            // two user-scoped delete branches, which read its UserId.
            return await sqlDatabase.ManageEntity(
                tableName,
                operation,
                data,
                whereClause,
                whereParams
            );
        }

        //sms logs
        public async Task<List<Dictionary<string, object>>> GetSmsLogsData(string complaintId)
        {
            // The table we’re selecting from
            string tableName = "tbl_sms_logs";

            // All columns
            string columnList = "*";

            // Build the where parameters and clause
            var whereParams = new Dictionary<string, object>
            {
                { "complaint_id", complaintId }
            };

            // The single @complaint_id placeholder matches the one dictionary key above.
            string whereClause = "complaint_id = @complaint_id";

            // Execute the parameterized query
            var results = await sqlDatabase.GetRecordDetailsAsync(
                tableName,         // table name
                columnList,        // "*"
                whereClause,       // "complaint_id = @complaint_id"
                whereParams        // dictionary with @complaint_id value
            );

            return results;
        }

        public async Task<List<Dictionary<string, object>>> GetSmsLogsDataById(string logId)
        {
            // The table we’re querying
            string tableName = "tbl_sms_logs";

            // All columns
            string columnList = "*";

            // Build the parameter dictionary and WHERE clause
            var whereParams = new Dictionary<string, object>
            {
                { "log_id", logId }
            };

            // Named parameter for WHERE
            string whereClause = "log_id = @log_id";

            // Perform the parameterized query
            var results = await sqlDatabase.GetRecordDetailsAsync(
                tableName,   // table name
                columnList,  // "*" to select all columns
                whereClause, // "log_id = @log_id"
                whereParams  // dictionary with @log_id parameter
            );

            return results;
        }

        /// <summary>
        /// Narrows the SMS rows to those for one log entry of one complaint. Both ids must match,
        /// and the log id goes in through the complaint_logid column.
        /// </summary>
        public async Task<List<Dictionary<string, object>>> GetSmsLogsDataByComplaintLogId(string complaintId, string complaintLogId)
        {
            // The table we’re querying
            string tableName = "tbl_sms_logs";

            // Columns to select
            string columnList = "*";

            // Build the parameter dictionary
            var whereParams = new Dictionary<string, object>
            {
                { "complaint_id", complaintId },
                { "complaint_logid", complaintLogId }
            };

            // Named parameters for the WHERE clause
            string whereClause = "complaint_id = @complaint_id AND complaint_logid = @complaint_logid";

            // Now call the parametrized method
            var results = await sqlDatabase.GetRecordDetailsAsync(
                tableName,   // e.g. "tbl_sms_logs"
                columnList,  // "*"
                whereClause, // e.g. "complaint_id = @complaint_id AND complaint_logid = @complaint_logid"
                whereParams  // dictionary with parameter values
            );

            return results;
        }

        /// <summary>
        /// Counts SMS log rows that have a matching complaint, filtered by a condition the caller
        /// builds. That condition text goes into the query as raw SQL.
        /// </summary>
        public async Task<int> GetSmsLogRecordCount(string whereCondition)
        {
            try
            {
                // 1) Build the JOIN
                var joins = new List<(string joinType, string table, string joinOnLeft, string joinOnRight)>
                {
                    ("JOIN", "tbl_complaints", null, "tbl_sms_logs.complaint_id = tbl_complaints.complaint_id")
                };

                // 2) Single custom column with the COUNT(*) expression
                var customColumns = new List<object>
                {
                    new SqlRaw("COUNT(*) AS sms_count")
                };

                // 3) WHERE condition (the list's own, so the tables keep their names) & parameters
                var additionalParams = new Dictionary<string, object>();

                // 4) Build and execute the raw JOIN
                string baseTable = "tbl_sms_logs";
                // Same flattening as in GetComplaintLogsAsync. Only the join text from
                // BuildJoinClause is used afterwards.
                var columnListStrings = customColumns.Select(c =>
                {
                    // If it's literal SQL (like new SqlRaw("DATE_FORMAT(...) AS key")), return the raw value.
                    // Otherwise, return the string.
                    if (c is SqlRaw raw)
                    {
                        return raw.Value;
                    }
                    else
                    {
                        return c.ToString();
                    }
                }).ToList();

                // Produces "tbl_sms_logs JOIN tbl_complaints ON tbl_sms_logs.complaint_id =
                // tbl_complaints.complaint_id". The inner JOIN drops SMS rows with no matching
                // complaint, so those are never counted.
                var (joinClause, _) = BuildJoinClause(baseTable, joins, columnListStrings);

                // whereCondition is passed through unchanged with an empty parameter dictionary,
                // so it must hold literal values rather than @placeholders. It can name columns of
                // either table in full, for example tbl_complaints.status.
                var results = await sqlDatabase.RawSelectWithJoinAsync(
                    joinClause,
                    customColumns,
                    whereCondition,
                    additionalParams
                );

                // 5) Extract the sms_count from the first row
                if (results != null && results.Count > 0 && results[0].TryGetValue("sms_count", out var val))
                {
                    // COUNT(*) without GROUP BY returns exactly one row, so a successful query
                    // always ends here, including when the count is 0.
                    return Convert.ToInt32(val);
                }

                return 0;
            }
            catch (Exception ex)
            {
                // Any failure, including a malformed whereCondition, is reported with a message
                // box and turned into 0. A caller therefore cannot tell an error from an empty
                // result.
                AppErrorHandler.HandleError(
                    action: "getting SMS log record count",
                    message: GlobalMsgs.MSG_COUNT_DATA_ERROR,
                    source: "MySqlService_GetSmsLogRecordCountAsync",
                    exception: ex,
                    showMessageBox: true
                );

                return 0;
            }
        }

        public async Task<Dictionary<string, object>> ManageSmsLogs(
            string operation,
            Dictionary<string, object> data = null,
            string complaintId = null,
            string logId = null)
        {
            string tableName = "tbl_sms_logs";

            // Same add and keyed update/delete pattern as ManageComplaintLogs, with no activity
            // entry.
            switch (operation.ToLowerInvariant())
            {
                case "add":
                    // no where
                    return await sqlDatabase.ManageEntity(tableName, "add",
                        data, whereClause: null, whereParams: null);

                // Both the complaint id and the log id are required, and both must match for an
                // SMS row to be changed or removed.
                case "upd":
                case "del":
                    // parametrized where clause
                    if (string.IsNullOrWhiteSpace(complaintId) || string.IsNullOrWhiteSpace(logId))
                        throw new ArgumentException("Complaint ID and Log ID is required for update or delete.");

                    string whereClause = "complaint_id = @complaint_id AND log_id = @log_id";
                    var whereParams = new Dictionary<string, object>
                    {
                        { "complaint_id", complaintId },
                        { "log_id", logId }
                    };

                    return await sqlDatabase.ManageEntity(
                        tableName,
                        operation,
                        data,
                        whereClause,
                        whereParams
                    );

                default:
                    throw new InvalidOperationException("Unsupported operation: " + operation);
            }
        }

        //customers
        public async Task<List<Dictionary<string, object>>> GetCustomerData(string mobile)
        {
            // All columns
            string columnList = "*";

            // Build parameter dictionary
            var whereParams = new Dictionary<string, object>
            {
                { "mobile", mobile }
            };

            // WHERE clause with a named parameter
            string whereClause = "mobile = @mobile";

            // Execute the safe, parameterized SELECT
            var results = await sqlDatabase.GetRecordDetailsAsync(
                "tbl_customers",  // Table name
                columnList,       // "*" for all columns
                whereClause,      // "mobile = @mobile"
                whereParams       // Parameter dictionary
            );

            // Every row with that mobile value is returned, so if mobile is not unique in
            // tbl_customers, the caller can receive several customers.
            return results;
        }

        public async Task<Dictionary<string, object>> ManageCustomers(
            string operation,
            Dictionary<string, object> data = null,
            string customerId = null)
        {
            string tableName = "tbl_customers";

            switch (operation.ToLowerInvariant())
            {
                // The add passes its null WHERE arguments by position rather than by name. The
                // effect is the same as in the other add branches.
                case "add":
                    // 'Add' typically does not need a WHERE.
                    # pragma warning disable CS0618 // Type or member is obsolete
                    return await sqlDatabase.ManageEntity(tableName, "add",
                        data, null, null);

                // Requires customerId for update and delete. No activity entry is written for
                // customers, unlike users and products.
                case "upd":
                case "del":
                    // For update/delete, we need a record ID to find which row to change.
                    if (string.IsNullOrWhiteSpace(customerId))
                        throw new ArgumentException("Customer ID is required for update or delete.");

                    // Build a parameterized WHERE clause
                    string whereClause = "customer_id = @customer_id";
                    var whereParams = new Dictionary<string, object>
                    {
                        { "customer_id", customerId }
                    };

                    // Pass WHERE clause & parameters to ManageEntity
                    return await sqlDatabase.ManageEntity(
                        tableName,
                        operation,
                        data,
                        whereClause,
                        whereParams
                    );

                default:
                    throw new InvalidOperationException("Unsupported operation: " + operation);
            }
        }

        //users
        public async Task<List<Dictionary<string, object>>> GetUserData(string userId)
        {
            // Columns you want to retrieve
            string columnList = "*";

            // Build a dictionary for WHERE-clause parameters
            var whereParams = new Dictionary<string, object>
            {
                { "user_id", userId }
            };

            // The WHERE clause, with a named parameter
            string whereClause = "user_id = @user_id";

            // Execute the safe, parameterized SELECT
            var results = await sqlDatabase.GetRecordDetailsAsync(
                "tbl_users",   // Table name
                columnList,    // "*" to select all columns
                whereClause,   // "user_id = @user_id"
                whereParams    // Parameter dictionary
            );

            // Returns every column of the matching user row, including any stored password column,
            // exactly as the database holds it.
            return results;
        }

        public async Task<bool> CheckUserEmailOrPhone(string fieldToCheck, string fieldValue, string userId = null)
        {
            // fieldToCheck becomes part of the SQL text as a column name, so only "email" and
            // "mobile" pass. The same array goes to CheckFieldValueExistsAsync, which checks it
            // again.
            var allowedFields = new[] { "email", "mobile" };
            if (!allowedFields.Contains(fieldToCheck))
            {
                throw new ArgumentException("Invalid field specified.");
            }

            // With a userId, that user's own row is left out. Editing user 7 with an unchanged
            // email builds "email = @email AND user_id != @user_id" and finds no clash. With a
            // blank userId, excludeField is null and every row is searched.
            return await CheckFieldValueExistsAsync("tbl_users", fieldToCheck, fieldValue, (string.IsNullOrWhiteSpace(userId) ? null : "user_id"), userId, allowedFields);
        }

        public async Task<Dictionary<string, object>> ManageUsers(
            string operation,
            Dictionary<string, object> data = null,
            string userId = null)
        {
            string tableName = "tbl_users";

            switch (operation.ToLowerInvariant())
            {
                // Same add-then-log pattern as ManageComplaints, under the "users" prefix. The
                // entry is written only when insert_id parses as an int.
                case "add":
                    // The 'add' operation typically doesn't need a WHERE.
                    var addResult = await sqlDatabase.ManageEntity(tableName, "add",
                        data, whereClause: null, whereParams: null);

                    if (addResult.TryGetValue("insert_id", out var insertIdObj) && !string.IsNullOrEmpty(insertIdObj?.ToString()))
                    {
                        if (int.TryParse(insertIdObj.ToString(), out int insertedId))
                        {
                            await activityLogger.LogActivityAsync("users" + Globals.ActivityLogActions["add"], insertedId);
                        }
                    }

                    return addResult;

                case "upd":
                case "del":
                    // Must have a User ID for update/delete
                    if (string.IsNullOrWhiteSpace(userId))
                        throw new ArgumentException("User ID is required for update or delete.");

                    // Build a parameterized WHERE clause
                    string whereClause = "user_id = @user_id";
                    var whereParams = new Dictionary<string, object>
                    {
                        { "user_id", userId }
                    };

                    // Execute the database operation with the WHERE parameters
                    var result = await sqlDatabase.ManageEntity(
                        tableName,
                        operation,
                        data,
                        whereClause,
                        whereParams
                    );

                    // The log is written only for a numeric userId. The action name comes from
                    // TryGetValue on operation as passed, and a missing key falls back to the raw
                    // operation text.
                    if (int.TryParse(userId, out int logRecordId))
                    {
                        string logAction = Globals.ActivityLogActions.TryGetValue(operation, out var act)
                            ? act
                            : operation;
                        await activityLogger.LogActivityAsync("users" + logAction, logRecordId);
                    }
                    return result;

                default:
                    throw new InvalidOperationException("Unsupported operation: " + operation);
            }
        }

        //products
        public async Task<List<Dictionary<string, object>>> GetProductData(string productDetail, string dataType = "id")
        {
            Dictionary<string, object> parameters;
            string whereClause;

            // Only "name" filters by product name. "id", any other value and null all fall to the
            // product_id branch rather than throwing, unlike GetReviewData.
            switch (dataType)
            {
                case "name":
                    parameters = new Dictionary<string, object>
                    {
                        { "name", productDetail }
                    };
                    whereClause = "name = @name";
                    break;

                case "id":
                default:
                    parameters = new Dictionary<string, object>
                    {
                        { "product_id", productDetail }
                    };
                    whereClause = "product_id = @product_id";
                    break;
            }

            var results = await sqlDatabase.GetRecordDetailsAsync(
                "tbl_products",   // Table name
                "*",
                whereClause,
                parameters
            );

            return results;
        }

        public async Task<bool> CheckProductData(string name)
        {
            // Prepare parameters
            var parameters = new Dictionary<string, object>
            {
                { "name", name }
            };

            string whereClause = "name = @name";

            // Matching uses SQL equality on name, not a LIKE search.
            var results = await sqlDatabase.GetRecordDetailsAsync(
                "tbl_products",
                "*",
                whereClause,
                parameters
            );

            // If any rows come back, product exists
            return results.Count > 0;
        }

        public async Task<Dictionary<string, object>> ManageProducts(
            string operation,
            Dictionary<string, object> data = null,
            string productId = null)
        {
            string tableName = "tbl_products";

            switch (operation.ToLowerInvariant())
            {
                case "add":
                    // The duplicate-name check runs before the insert. data must contain a "name"
                    // key, since the dictionary indexer throws KeyNotFoundException otherwise. A
                    // null name is checked as an empty string.
                    if (await CheckProductData(data["name"]?.ToString() ?? string.Empty))
                    {
                        // A duplicate is reported through an "error" key in the returned
                        // dictionary rather than an exception, so callers must look for that key.
                        // No row is inserted and nothing is logged.
                        return new Dictionary<string, object>
                        {
                            { "error", "Product with the same name already exists" }
                        };
                    }

                    // Called without WHERE arguments, so ManageEntity's defaults for them apply.
                    var addResult = await sqlDatabase.ManageEntity(tableName, "add", data);

                    // Unlike the other add branches, this one also accepts a null result before
                    // looking for insert_id. The int.TryParse check on a null string simply fails.
                    if (addResult != null && addResult.TryGetValue("insert_id", out var insertIdObj) &&
                        int.TryParse(insertIdObj?.ToString(), out int insertedId))
                    {
                        await activityLogger.LogActivityAsync("products" + Globals.ActivityLogActions["add"], insertedId);
                    }
                    return addResult;

                case "upd":
                case "del":
                    if (string.IsNullOrWhiteSpace(productId))
                        throw new ArgumentException("Product ID is required for update or delete.");

                    string whereClause = "product_id = @product_id";
                    var whereParams = new Dictionary<string, object>
                    {
                        { "product_id", productId }
                    };

                    var result = await sqlDatabase.ManageEntity(tableName, operation, data, whereClause, whereParams);

                    if (int.TryParse(productId, out int logRecordId))
                    {
                        // Same fallback as ManageUsers: a missing action key leaves the raw
                        // operation text after the "products" prefix.
                        string logAction = Globals.ActivityLogActions.TryGetValue(operation, out var act) ? act : operation;
                        await activityLogger.LogActivityAsync("products" + logAction, logRecordId);
                    }
                    return result;

                default:
                    throw new InvalidOperationException("Unsupported operation: " + operation);
            }
        }

        //reviews
        public async Task<List<Dictionary<string, object>>> GetReviewData(string reviewDetail, string dataType = "product_id")
        {
            Dictionary<string, object> parameters;
            string whereClause;

            // dataType selects the filter column. Unlike GetProductData, an unknown value throws
            // ArgumentException instead of falling back to a default column.
            switch (dataType)
            {
                case "product_id":
                    parameters = new Dictionary<string, object>
                    {
                        { "product_id", reviewDetail }
                    };
                    whereClause = "product_id = @product_id";
                    break;

                case "complaint_id":
                    parameters = new Dictionary<string, object>
                    {
                        { "complaint_id", reviewDetail }
                    };
                    whereClause = "complaint_id = @complaint_id";
                    break;

                case "review_id":
                    parameters = new Dictionary<string, object>
                    {
                        { "review_id", reviewDetail }
                    };
                    whereClause = "review_id = @review_id";
                    break;

                default:
                    throw new ArgumentException("Invalid dataType: " + dataType);
            }

            var results = await sqlDatabase.GetRecordDetailsAsync(
                "tbl_product_reviews",
                "*",
                whereClause,
                parameters
            );

            return results;
        }

        public async Task<Dictionary<string, object>> ManageProductReviews(
            string operation,
            Dictionary<string, object> data = null,
            string reviewId = null)
        {
            string tableName = "tbl_product_reviews";

            switch (operation.ToLowerInvariant())
            {
                case "add":
                    // no where
                    return await sqlDatabase.ManageEntity(tableName, "add",
                        data, whereClause: null, whereParams: null);

                // Review update and delete are keyed by review_id alone. No activity entry is
                // written for reviews.
                case "upd":
                case "del":
                    // parametrized where clause
                    if (string.IsNullOrWhiteSpace(reviewId))
                        throw new ArgumentException("Review ID is required for update or delete.");

                    string whereClause = "review_id = @review_id";
                    var whereParams = new Dictionary<string, object>
                    {
                        { "review_id", reviewId }
                    };

                    return await sqlDatabase.ManageEntity(
                        tableName,
                        operation,
                        data,
                        whereClause,
                        whereParams
                    );

                default:
                    throw new InvalidOperationException("Unsupported operation: " + operation);
            }
        }

        #region Public Methods

        /// <summary>
        /// Retrieves only Active Products.
        /// </summary>
        public async Task<Dictionary<int, Dictionary<string, object>>> FetchActiveProducts()
        {
            // 'FetchActiveRecordsAsync' lets us pass table, flagColumn, flagValue, idColumn
            return await sqlDatabase.FetchActiveRecordsAsync("tbl_products", "status", "1", "product_id");
        }

        /// <summary>
        /// Same status "1" filter as for active products, but the result is keyed by color_id.
        /// </summary>
        public async Task<Dictionary<int, Dictionary<string, object>>> FetchActiveProductColors()
        {
            // 'FetchActiveRecordsAsync' lets us pass table, flagColumn, flagValue, idColumn
            return await sqlDatabase.FetchActiveRecordsAsync("tbl_product_colors", "status", "1", "color_id");
        }

        public async Task<Dictionary<int, Dictionary<string, object>>> FetchAllProducts()
        {
            // Every product regardless of status, keyed by product_id.
            return await sqlDatabase.FetchAllRecordsAsync("tbl_products", "product_id");
        }

        #endregion

        //returns
        public async Task<List<Dictionary<string, object>>> GetReturnData(string returnId)
        {
            // Prepare parameters
            var parameters = new Dictionary<string, object>
            {
                { "return_id", returnId }
            };

            // Every row with that return_id is returned. An unknown id gives no rows.
            string whereClause = "return_id = @return_id";

            // Call the refactored parameterized method
            var results = await sqlDatabase.GetRecordDetailsAsync(
                "tbl_returns",          // Table name
                "*",                    // Retrieve all columns
                whereClause,            // Parameterized WHERE
                parameters             // Dictionary of {"return_id", value}
            );

            return results;
        }

        public async Task<Dictionary<string, object>> ManageReturns(
            string operation,
            Dictionary<string, object> data = null,
            string returnId = null)
        {
            string tableName = "tbl_returns";

            switch (operation.ToLowerInvariant())
            {
                // Return adds are logged under the "returns" prefix only when insert_id parses as
                // an int.
                case "add":
                    // No WHERE needed
                    var addResult = await sqlDatabase.ManageEntity(tableName, "add",
                        data, whereClause: null, whereParams: null);

                    if (addResult.TryGetValue("insert_id", out var insertIdObj) && !string.IsNullOrEmpty(insertIdObj?.ToString()))
                    {
                        if (int.TryParse(insertIdObj.ToString(), out int insertedId))
                        {
                            await activityLogger.LogActivityAsync("returns" + Globals.ActivityLogActions["add"], insertedId);
                        }
                    }
                    return addResult;

                case "upd":
                case "del":
                    // Need a return_id for update/delete
                    if (string.IsNullOrWhiteSpace(returnId))
                        throw new ArgumentException("Return ID is required for update or delete.");

                    // Parameterized WHERE
                    string whereClause = "return_id = @return_id";
                    var whereParams = new Dictionary<string, object>
                    {
                        { "return_id", returnId }
                    };

                    var result = await sqlDatabase.ManageEntity(
                        tableName,
                        operation,
                        data,
                        whereClause,
                        whereParams
                    );

                    // Updates and deletes are logged only for a numeric returnId, after the
                    // database call has returned.
                    if (int.TryParse(returnId, out int logRecordId))
                    {
                        string logAction = Globals.ActivityLogActions.TryGetValue(operation, out var act)
                            ? act
                            : operation;
                        await activityLogger.LogActivityAsync("returns" + logAction, logRecordId);
                    }
                    return result;

                default:
                    throw new InvalidOperationException("Unsupported operation: " + operation);
            }
        }

        //deliveries
        public async Task<List<Dictionary<string, object>>> GetDeliveryData(string deliveryId)
        {
            var parameters = new Dictionary<string, object>
            {
                { "delivery_id", deliveryId }
            };

            // Inline form of the usual keyed lookup: one clause and one parameter whose name
            // matches its placeholder.
            return await sqlDatabase.GetRecordDetailsAsync("tbl_deliveries", "*", "delivery_id = @delivery_id", parameters);
        }

        /// <summary>
        /// Deliveries are only added (UCAddDelivery); ManageEntity refuses updates and deletes
        /// without a condition.
        /// </summary>
        public async Task<Dictionary<string, object>> ManageDeliveries(string operation, Dictionary<string, object> data = null)
        {
            // operation goes to ManageEntity unchecked, without a WHERE clause or parameters, and
            // no activity entry is written.
            return await sqlDatabase.ManageEntity("tbl_deliveries", operation, data);
        }

        //godown
        public async Task<List<Dictionary<string, object>>> GetGodownData(string godownId)
        {
            var parameters = new Dictionary<string, object>
            {
                { "godown_id", godownId }
            };

            // Same inline keyed lookup, on godown_id.
            return await sqlDatabase.GetRecordDetailsAsync("tbl_godown", "*", "godown_id = @godown_id", parameters);
        }

        /// <summary>
        /// Godown In and Out entries are only added (UCAddGodownIn, UCAddGodownOut).
        /// </summary>
        public async Task<Dictionary<string, object>> ManageGodown(string operation, Dictionary<string, object> data = null)
        {
            // Like ManageDeliveries, the operation is forwarded without checks or a condition.
            return await sqlDatabase.ManageEntity("tbl_godown", operation, data);
        }

        //chats
        public async Task<Dictionary<string, object>> ManageForums(
            string operation,
            Dictionary<string, object> data = null,
            string forumId = null)
        {
            string tableName = "tbl_forums";

            switch (operation.ToLowerInvariant())
            {
                // Forum adds and keyed updates and deletes follow the complaint pattern and are
                // logged under the "forums" prefix.
                case "add":
                    var addResult = await sqlDatabase.ManageEntity(tableName, "add",
                        data, whereClause: null, whereParams: null);

                    if (addResult.TryGetValue("insert_id", out var insertIdObj) && !string.IsNullOrEmpty(insertIdObj?.ToString()))
                    {
                        if (int.TryParse(insertIdObj.ToString(), out int insertedId))
                        {
                            await activityLogger.LogActivityAsync("forums" + Globals.ActivityLogActions["add"], insertedId);
                        }
                    }
                    return addResult;

                case "upd":
                case "del":
                    if (string.IsNullOrWhiteSpace(forumId))
                        throw new ArgumentException("Forum ID is required for update or delete.");

                    string whereClause = "forum_id = @forum_id";
                    var whereParams = new Dictionary<string, object>
                    {
                        { "forum_id", forumId }
                    };

                    var result = await sqlDatabase.ManageEntity(
                        tableName, operation, data, whereClause, whereParams);

                    if (int.TryParse(forumId, out int logRecordId))
                    {
                        string logAction = Globals.ActivityLogActions.TryGetValue(operation, out var act)
                            ? act
                            : operation;
                        await activityLogger.LogActivityAsync("forums" + logAction, logRecordId);
                    }
                    return result;

                default:
                    throw new InvalidOperationException("Unsupported operation: " + operation);
            }
        }

        public async Task<Dictionary<string, object>> ManageForumUsers(
            string operation,
            Dictionary<string, object> data = null,
            string userId = null,
            string forumId = null)
        {
            string tableName = "tbl_forum_users";

            switch (operation.ToLowerInvariant())
            {
                case "add":
                    return await sqlDatabase.ManageEntity(tableName, "add",
                        data, whereClause: null, whereParams: null);

                case "upd":
                case "del":
                    // A membership row is identified by the pair of user and forum, so both ids
                    // are required to change or remove it.
                    if (string.IsNullOrWhiteSpace(userId) || string.IsNullOrWhiteSpace(forumId))
                        throw new ArgumentException("User ID and Forum ID is required for update or delete.");

                    string whereClause = "user_id = @user_id AND forum_id = @forum_id";
                    var whereParams = new Dictionary<string, object>
                    {
                        { "user_id", userId },
                        { "forum_id", forumId }
                    };

                    return await sqlDatabase.ManageEntity(
                        tableName,
                        operation,
                        data,
                        whereClause,
                        whereParams
                    );

                default:
                    throw new InvalidOperationException("Unsupported operation: " + operation);
            }
        }

        public async Task<Dictionary<string, object>> ManageChatMessages(
            string operation,
            Dictionary<string, object> data = null,
            string senderId = null,
            string receiverId = null)
        {
            string tableName = "tbl_chats";

            switch (operation.ToLowerInvariant())
            {
                case "add":
                    return await sqlDatabase.ManageEntity(tableName, "add",
                        data, whereClause: null, whereParams: null);

                case "upd":
                case "del":
                    if (string.IsNullOrWhiteSpace(senderId) || string.IsNullOrWhiteSpace(receiverId))
                        throw new ArgumentException("Sender ID and Receiver ID is required for update or delete.");

                    // Updates and deletes only touch messages from senderId to receiverId that are
                    // still unread (read_status "0"), so a message that is already read is never
                    // changed through this method.
                    string whereClause = "sender_id = @sender_id AND receiver_id = @receiver_id AND read_status = \"0\"";
                    var whereParams = new Dictionary<string, object>
                    {
                        { "sender_id", senderId },
                        { "receiver_id", receiverId }
                    };

                    return await sqlDatabase.ManageEntity(
                        tableName,
                        operation,
                        data,
                        whereClause,
                        whereParams
                    );

                default:
                    throw new InvalidOperationException("Unsupported operation: " + operation);
            }
        }

        public async Task<List<Dictionary<string, object>>> GetForums()
        {
            // Every forum row with every column, without filter or sort arguments.
            return await sqlDatabase.GetRecordDetailsAsync("tbl_forums", "*");
        }

        public async Task<int> GetForumId(string forumName)
        {
            string whereClause = "name = @name";
            var parameters = new Dictionary<string, object>
            {
                { "name", forumName }
            };

            var results = await sqlDatabase.GetRecordDetailsAsync("tbl_forums", "*", whereClause, parameters);

            // When several forums share a name, the first row returned decides the id.
            if (results != null && results.Count > 0)
            {
                return Convert.ToInt32(results[0]["forum_id"]);
            }

            // -1 marks an unknown name. Callers pass it on as an ordinary id, so their later
            // queries filter on forum_id -1.
            return -1;
        }

        public async Task<List<Dictionary<string, object>>> GetForumUsers(string forumId = null, string forumName = null)
        {
            int parsedForumId;

            // An explicit forumId takes priority over forumName. It is parsed with int.Parse,
            // which throws FormatException for non-numeric text. Otherwise the name is resolved,
            // giving -1 when it is unknown.
            if (!string.IsNullOrEmpty(forumId))
            {
                parsedForumId = int.Parse(forumId);
            }
            else
            {
                parsedForumId = await GetForumId(forumName);
            }

            string whereClause = "forum_id = @forum_id";

            var parameters = new Dictionary<string, object>
            {
                { "forum_id", parsedForumId }
            };

            // Only the user_id column is selected, one row per membership row in the forum.
            return await sqlDatabase.GetRecordDetailsAsync(
                "tbl_forum_users",
                "user_id",
                whereClause,
                parameters
            );
        }

        public async Task<List<Dictionary<string, object>>> GetForumsForUser(string userId)
        {
            string baseTable = "tbl_forums";

            // We'll define the JOIN for tbl_forum_users
            var joinData = new List<(string joinType, string table, string joinOnLeft, string joinOnRight)>
            {
                (joinType: "INNER JOIN", table: "tbl_forum_users", joinOnLeft: "tbl_forums.forum_id", joinOnRight: "tbl_forum_users.forum_id")
            };

            // Both columns are fully qualified because the two joined tables share the forum_id
            // column name.
            var selectedColumns = new List<string>
            {
                "tbl_forums.forum_id",
                "tbl_forums.name"
            };

            // Build the join clause
            var (joinClause, joinedCols) = BuildJoinClause(baseTable, joinData, selectedColumns);

            // Build WHERE clause referencing tbl_forum_users (numeric id only)
            int.TryParse(userId, out int parsedUserId);
            // int.TryParse leaves parsedUserId at 0 when userId is not numeric, so the query then
            // looks for user_id 0. The interpolated value is an int. This condition carries its
            // own WHERE keyword, the form passed to GetJoinSqlDataWithOrderByAndLimit.
            string whereCondition = $"WHERE tbl_forum_users.user_id = {parsedUserId}";

            // Returns at most 50 forums, highest forum_id first, so a member of more than 50
            // forums gets only the first 50 from this call.
            var forums = await GetJoinSqlDataWithOrderByAndLimit(
                fromClause: joinClause,
                columnList: joinedCols,
                whereCondition: whereCondition,

                orderByColumn: "tbl_forums.forum_id",
                ascending: false,
                limit: 50,
                offset: 0
            );

            return forums;
        }

        /// <summary>
        /// msgData is inserted as given through ManageChatMessages("add"). No activity entry is
        /// written and nothing is returned.
        /// </summary>
        public async Task SendChatMsgAsync(Dictionary<string, object> msgData)
        {
            // Insert into tbl_chats
            await ManageChatMessages("add", msgData);
        }

        public async Task SendForumChatMsgAsync(string forumName, string message, string msgType = "text")
        {
            // A forum message is stored as one tbl_forum_messages row per member, each with its
            // own receiver_id. The sender is included when they are a member, and their own copy
            // is marked as read at once.
            int forumId = await GetForumId(forumName);
            // The current user id must be numeric. int.Parse throws FormatException otherwise,
            // before anything is inserted.
            int senderId = int.Parse(Globals.CurrentUser.UserId);

            // The forum id is already resolved here, so members are looked up by id. An unknown
            // forum name passes "-1" here.
            var forumUsers = await GetForumUsers(forumId: forumId.ToString(), null);

            var forumMsgModel = new DataModel(TableSchemas.GetForumMessageSchema());

            forumMsgModel.Set("forum_id", forumId);
            forumMsgModel.Set("sender_id", senderId);

            // msgType decides where message goes: text to message, image to image_url, file to
            // file_url. Any other type sets no content column and no message_type.
            switch (msgType)
            {
                case "text":
                    forumMsgModel.Set("message", message);
                    forumMsgModel.Set("message_type", msgType);
                    break;

                case "image":
                    forumMsgModel.Set("message_type", msgType);
                    forumMsgModel.Set("image_url", message);
                    break;

                case "file":
                    forumMsgModel.Set("message_type", msgType);
                    forumMsgModel.Set("file_url", message);
                    break;
            }

            // One model is reused for every member, with receiver_id overwritten on each pass, so
            // each GetData("add") reflects the current receiver. Example: members 3, 5 and 8 with
            // sender 5 give three message rows and one tbl_forum_reads row, for user 5's copy.
            foreach (var user in forumUsers)
            {
                int receiverId = Convert.ToInt32(user["user_id"]);
                forumMsgModel.Set("receiver_id", receiverId);

                Dictionary<string, object> data = forumMsgModel.GetData("add");

                var result = await sqlDatabase.ManageEntity("tbl_forum_messages", "add", data);
                // The result must contain insert_id, or the dictionary indexer throws
                // KeyNotFoundException. The loop then stops with the earlier copies already
                // inserted.
                int messageId = Convert.ToInt32(result["insert_id"]);

                // Insert into forum_reads for the sender
                if (receiverId == senderId)
                {
                    var forumReadModel = new DataModel(TableSchemas.GetForumReadSchema());

                    forumReadModel.Set("user_id", senderId);
                    forumReadModel.Set("message_id", messageId);

                    data = forumReadModel.GetData("add");

                    await sqlDatabase.ManageEntity("tbl_forum_reads", "add", data);
                }
            }
        }

        public async Task MarkChatMsgAsReadAsync(string senderId, string receiverId)
        {
            // Only read_status is set in the model. ManageChatMessages adds the read_status "0"
            // filter, so the update covers exactly the unread messages from senderId to
            // receiverId.
            var chatsMsgModel = new DataModel(TableSchemas.GetChatsSchema());
            chatsMsgModel.Set("read_status", 1);

            // Update read_status to 1 (read) in tbl_chats
            Dictionary<string, object> data = chatsMsgModel.GetData("upd");

            await ManageChatMessages("upd", data, senderId, receiverId);
        }

        public async Task<int> MarkForumMessagesAsReadAsync(string forumName, string userId)
        {
            int forumId = await GetForumId(forumName);

            // The LEFT JOIN together with r.message_id IS NULL keeps only messages that have no
            // tbl_forum_reads row at all. The join does not look at the reader's user_id.
            var joins = new List<(string joinType, string table, string joinOnLeft, string joinOnRight)>
            {
                ("LEFT JOIN", "tbl_forum_reads r", "m.message_id", "r.message_id")
            };

            var columns = new List<object> { "m.message_id" };

            // The conditions are joined with AND. Their placeholders @forumId and @UserId match
            // the dictionary keys below.
            var conditions = new List<string>
            {
                "m.forum_id = @forumId",
                "m.receiver_id = @UserId",
                "r.message_id IS NULL"
            };

            // userId is bound as the caller's string, while forumId is the int from GetForumId,
            // which is -1 for an unknown name.
            var parameters = new Dictionary<string, object>
            {
                { "forumId", forumId },
                { "UserId", userId }
            };

            // Join into final condition string
            string whereCondition = string.Join(" AND ", conditions);

            string baseTable = "tbl_forum_messages m"; // base table includes alias "m"
            var columnListStrings = columns.Select(c =>
            {
                // If it's literal SQL (like new SqlRaw("DATE_FORMAT(...) AS key")), return the raw value.
                // Otherwise, return the string.
                if (c is SqlRaw raw)
                {
                    return raw.Value;
                }
                else
                {
                    return c.ToString();
                }
            }).ToList();

            var (joinClause, _) = BuildJoinClause(baseTable, joins, columnListStrings);

            var results = await sqlDatabase.RawSelectWithJoinAsync(
                fromClause: joinClause,
                columns: columns,
                whereClause: whereCondition,
                whereParams: parameters,
                sortDirection: null
            );

            // Nothing unread returns 0 without inserting anything.
            if (results == null || results.Count == 0)
                return 0;

            int insertedCount = 0;

            // Insert read records if needed
            foreach (var row in results)
            {
                // Only ids that arrive boxed as long are marked. A row whose message_id has
                // another runtime type is skipped and not counted.
                if (row.TryGetValue("message_id", out var msgIdObj) && msgIdObj is long)
                {
                    long messageId = (long)msgIdObj;

                    var forumReadModel = new DataModel(TableSchemas.GetForumReadSchema());
                    forumReadModel.Set("user_id", userId);
                    forumReadModel.Set("message_id", messageId);

                    var data = forumReadModel.GetData("add");

                    await sqlDatabase.ManageEntity("tbl_forum_reads", "add", data);
                    insertedCount++;
                }
            }

            // The count is the number of read rows inserted, one per message that had none. Three
            // unread messages give 3.
            return insertedCount;
        }

        public async Task<int> GetUnreadMessageCountAsync(string senderId)
        {
            try
            {
                // Choose the table and columns you want to query
                string tableName = "tbl_chats";
                // Counts direct messages from senderId to the current user that still have
                // read_status 0. The current user's id comes from Globals and is bound as a
                // parameter.
                string whereClause = "receiver_id = @receiver_id AND read_status = 0 AND sender_id = @sender_id";

                var whereParams = new Dictionary<string, object>
                {
                    { "receiver_id", Globals.CurrentUser.UserId },
                    { "sender_id", senderId }
                };

                // We do a "custom" select on: COUNT(*) AS Count
                var customColumns = new List<object> { new SqlRaw("COUNT(*) AS Count") };

                // No GroupBy needed because we want a simple count 
                // No ORDER BY needed since we just want an aggregate count
                var results = await sqlDatabase.RawSelectDataAsync(
                    tableName,
                    customColumns,
                    whereClause,
                    whereParams,
                    groupBy: null,
                    sortColumn: null,
                    sortDirection: "ASC",
                    limit: 1,   // Could limit to 1 row 
                    offset: null
                );

                // 'results' is a List<Dictionary<string, object>>.
                // Typically, the first dictionary holds "Count".
                if (results != null && results.Count > 0
                    && results[0].TryGetValue("Count", out var val))
                {
                    // Convert the value to int
                    return Convert.ToInt32(val);
                }

                return 0;
            }
            catch (Exception ex)
            {
                // As with the SMS count, a failure shows a message box and returns 0.
                AppErrorHandler.HandleError(
                    action: "getting chat unread message count",
                    message: GlobalMsgs.MSG_COUNT_DATA_ERROR,
                    source: "MySqlService_GetUnreadMessageCount",
                    exception: ex,
                    showMessageBox: true
                );

                return 0;
            }
        }

        public async Task<int> GetForumUnreadMessageCountAsync(string forumName)
        {
            int forumId = await GetForumId(forumName);

            // Here the user filter sits inside the ON condition, so only the current user's read
            // rows can join. A message that someone else read but this user did not still counts
            // as unread. @UserId appears in both the join text and the WHERE, and one dictionary
            // entry serves both.
            var joins = new List<(string joinType, string table, string joinOnLeft, string joinOnRight)>
            {
                ("LEFT JOIN", "tbl_forum_reads r", null, "m.message_id = r.message_id AND r.user_id = @UserId")
            };

            var columns = new List<object> { new SqlRaw("COUNT(*) AS unread_count") };

            // The interpolated string has no inserted values. The forum id and user id both come
            // from the parameters below.
            var whereCondition = $"m.forum_id = @ForumId AND m.receiver_id = @UserId AND r.message_id IS NULL";

            var parameters = new Dictionary<string, object>
            {
                { "UserId", Globals.CurrentUser.UserId },
                { "ForumId", forumId }
            };

            string baseTable = "tbl_forum_messages m"; // base table includes alias "m"
            var columnListStrings = columns.Select(c =>
            {
                // If it's literal SQL (like new SqlRaw("DATE_FORMAT(...) AS key")), return the raw value.
                // Otherwise, return the string.
                if (c is SqlRaw raw)
                {
                    return raw.Value;
                }
                else
                {
                    return c.ToString();
                }
            }).ToList();

            var (joinClause, _) = BuildJoinClause(baseTable, joins, columnListStrings);

            // There is no try/catch here, unlike the direct-message counts, so a failed query
            // propagates to the caller.
            var results = await sqlDatabase.RawSelectWithJoinAsync(
                fromClause: joinClause,
                columns: columns,
                whereClause: whereCondition,
                whereParams: parameters
            );

            if (results != null && results.Count > 0 && results[0].ContainsKey("unread_count"))
            {
                return Convert.ToInt32(results[0]["unread_count"]);
            }

            // Since COUNT(*) returns a row whenever the query succeeds, 0 here means that row or
            // its column was missing.
            return 0;
        }

        public async Task<int> GetTotalUnreadMessageCountAsync()
        {
            try
            {
                // Choose the table and columns you want to query
                string tableName = "tbl_chats";
                // Counts every unread direct message to the current user, from any sender. It is
                // GetUnreadMessageCountAsync without the sender filter.
                string whereClause = "receiver_id = @receiver_id AND read_status = 0";

                var whereParams = new Dictionary<string, object>
                {
                    { "receiver_id", Globals.CurrentUser.UserId }
                };

                // We do a "custom" select on: COUNT(*) AS Count
                var customColumns = new List<object> { new SqlRaw("COUNT(*) AS Count") };

                // No GroupBy needed because we want a simple count 
                // No ORDER BY needed since we just want an aggregate count
                var results = await sqlDatabase.RawSelectDataAsync(
                    tableName,
                    customColumns,
                    whereClause,
                    whereParams,
                    groupBy: null,
                    sortColumn: null,
                    sortDirection: "ASC",
                    limit: 1,   // Could limit to 1 row 
                    offset: null
                );

                // 'results' is a List<Dictionary<string, object>>.
                // Typically, the first dictionary holds "Count".
                if (results != null && results.Count > 0
                    && results[0].TryGetValue("Count", out var val))
                {
                    // Convert the value to int
                    return Convert.ToInt32(val);
                }

                return 0;
            }
            catch (Exception ex)
            {
                // Failures are reported with a message box and turned into 0, like the other
                // direct-message count.
                AppErrorHandler.HandleError(
                    action: "getting total chats unread message count",
                    message: GlobalMsgs.MSG_COUNT_DATA_ERROR,
                    source: "MySqlService_GetUnreadMessageCount",
                    exception: ex,
                    showMessageBox: true
                );

                return 0;
            }
        }

        public async Task<int> GetTotalForumUnreadMessageCountAsync()
        {
            try
            {
                // Convert.ToInt32 throws for a non-numeric current user id. Because the call is
                // inside the try, that failure is reported and 0 is returned.
                int userId = Convert.ToInt32(Globals.CurrentUser.UserId);

                var joins = new List<(string joinType, string table, string joinOnLeft, string joinOnRight)>
                {
                    ("LEFT JOIN", "tbl_forum_reads fr", "fm.message_id", "fr.message_id")
                };

                var columns = new List<object> { new SqlRaw("COUNT(*) AS unread_count") };

                // Counts joined rows for messages to the current user, across every forum, where
                // no read row exists or the joined read row belongs to another user. Example: a
                // message with no read row counts 1, and a message whose only read row belongs to
                // the current user counts 0.
                var whereCondition = $"fm.receiver_id = @UserId AND (fr.message_id IS NULL OR fr.user_id != @UserId)";

                var parameters = new Dictionary<string, object>
                {
                    { "UserId", userId },
                };

                string baseTable = "tbl_forum_messages fm"; // base table includes alias "fm"
                var columnListStrings = columns.Select(c =>
                {
                    // If it's literal SQL (like new SqlRaw("DATE_FORMAT(...) AS key")), return the raw value.
                    // Otherwise, return the string.
                    if (c is SqlRaw raw)
                    {
                        return raw.Value;
                    }
                    else
                    {
                        return c.ToString();
                    }
                }).ToList();

                var (joinClause, _) = BuildJoinClause(baseTable, joins, columnListStrings);

                var results = await sqlDatabase.RawSelectWithJoinAsync(
                    fromClause: joinClause,
                    columns: columns,
                    whereClause: whereCondition,
                    whereParams: parameters
                );

                // 'results' is a List<Dictionary<string, object>>.
                // Typically, the first dictionary holds "unread_count".
                if (results != null && results.Count > 0
                    && results[0].TryGetValue("unread_count", out var val))
                {
                    return Convert.ToInt32(val);
                }

                return 0;
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError(
                    action: "getting total forum unread message count",
                    message: GlobalMsgs.MSG_COUNT_DATA_ERROR,
                    source: "MySqlService_GetTotalForumUnreadMessageCount",
                    exception: ex,
                    showMessageBox: true
                );

                return 0;
            }
        }

        // Chat Get Method
        public async Task<List<Dictionary<string, object>>> GetChatMessagesForUser(string senderId, string receiverId, long? lastMessageId)
        {
            // History page: messages older than lastMessageId, newest first.
            return await GetUserChatMessages(senderId, receiverId, lastMessageId, isRealtime: false);
        }

        public async Task<List<Dictionary<string, object>>> GetForumChatMessagesForUser(string forumName, string userId, long? lastMessageId)
        {
            // History page for a forum: messages older than lastMessageId, newest first.
            return await GetForumChatMessages(forumName, userId, lastMessageId, isRealtime: false);
        }

        public async Task<List<Dictionary<string, object>>> GetRealtimeChatMessagesForUser(string senderId, string receiverId, long? lastMessageId)
        {
            // Polling: messages newer than lastMessageId, oldest first.
            return await GetUserChatMessages(senderId, receiverId, lastMessageId, isRealtime: true);
        }

        public async Task<List<Dictionary<string, object>>> GetRealtimeForumChatMessagesForUser(string forumName, string userId, long? lastMessageId)
        {
            // Polling for a forum: messages newer than lastMessageId, oldest first.
            return await GetForumChatMessages(forumName, userId, lastMessageId, isRealtime: true);
        }

        // Chat Get Helper Methods
        public async Task<List<Dictionary<string, object>>> GetUserChatMessages(string senderId, string receiverId, long? messageId, bool isRealtime)
        {
            // Only one direction is read: rows sent by senderId to receiverId. The other side of a
            // conversation needs a second call with the ids swapped.
            var whereParts = new List<string>
            {
                "sender_id = @sender_id",
                "receiver_id = @receiver_id"
            };

            // Example with messageId 120: history takes ids below 120 in descending order (119,
            // 118, ...), and realtime takes ids above 120 in ascending order, each up to 20 rows.
            // Without messageId there is no id filter, and the first 20 rows in that sort order
            // are returned.
            if (messageId.HasValue)
            {
                string op = isRealtime ? ">" : "<";
                whereParts.Add($"message_id {op} @MessageId");
            }

            string whereClause = string.Join(" AND ", whereParts);

            // MessageId is always added, holding null when no id was given. The clause refers to
            // it only when messageId has a value.
            var parameters = new Dictionary<string, object>
            {
                { "sender_id", senderId },
                { "receiver_id", receiverId },
                { "MessageId", messageId }
            };

            // select columns
            List<string> columnList = null;

            // No column list is given. limit 20 and offset 0 fix the page size for both
            // directions.
            var results = await sqlDatabase.SelectDataAsync(
                "tbl_chats",
                columnList,
                whereClause,
                parameters,
                sortColumn: "message_id",
                sortDirection: isRealtime ? "ASC" : "DESC",
                limit: 20,
                offset: 0
            );

            return results;
        }

        public async Task<List<Dictionary<string, object>>> GetForumChatMessages(string forumName, string userId, long? lastMessageId, bool isRealtime)
        {
            // forumName is resolved first. An unknown name gives -1, which is then written into
            // the condition.
            int forumId = await GetForumId(forumName);

            // 1) The JOIN parts
            var joins = new List<(string joinType, string table, string joinOnLeft, string joinOnRight)>
            {
                ("LEFT JOIN", "tbl_forum_reads r", "m.message_id", "r.message_id")
            };

            // 2) Which columns are returned in SELECT
            var columns = new List<object>
            {
                "m.message_id",
                "m.forum_id",
                "m.receiver_id",
                "m.sender_id",
                "m.message",
                "m.message_type",
                "m.audio_url",
                "m.image_url",
                "m.file_url",
                "m.date_at",
                new SqlRaw("CASE WHEN r.message_id IS NOT NULL AND r.user_id = @UserId THEN 1 ELSE 0 END AS is_read")
            };

            // 3) Build the WHERE condition(s)
            var whereParts = new List<string>
            {
                $"m.forum_id = {forumId}",
                "m.receiver_id = @UserId"
            };

            // If lastMessageId is specified, add that condition + parameters
            var parameters = new Dictionary<string, object>
            {
                { "UserId", userId },
                { "ForumId", forumId }
            };

            // MessageId is added to the parameters only when the clause refers to it, unlike in
            // GetUserChatMessages.
            if (lastMessageId.HasValue)
            {
                string op = isRealtime ? ">" : "<";
                whereParts.Add($"m.message_id {op} @MessageId");
                parameters["MessageId"] = lastMessageId.Value;
            }

            // The forum id is written into the text as an int, while @UserId is bound. @UserId is
            // also read by the is_read CASE in the select list, which gives 1 when a read row from
            // this user is joined.
            string whereCondition = string.Join(" AND ", whereParts);

            string baseTable = "tbl_forum_messages m"; // base table includes alias "m"
            var columnListStrings = columns.Select(c =>
            {
                // If it's literal SQL (like new SqlRaw("DATE_FORMAT(...) AS key")), return the raw value.
                // Otherwise, return the string.
                if (c is SqlRaw raw)
                {
                    return raw.Value;
                }
                else
                {
                    return c.ToString();
                }
            }).ToList();

            var (joinClause, _) = BuildJoinClause(baseTable, joins, columnListStrings);

            // 4) Execute raw, joined select
            var results = await sqlDatabase.RawSelectWithJoinAsync(
                fromClause: joinClause,         // "tbl_forum_messages m LEFT JOIN ..."
                columns: columns,           
                whereClause: whereCondition,
                whereParams: parameters,
                groupBy: null,           
                sortColumn: "m.message_id",
                sortDirection: isRealtime ? "ASC" : "DESC",
                limit: 20,
                offset: 0
            );

            // At most 20 rows, ordered by message_id in the direction that isRealtime chose.
            return results;
        }

        public async Task SendDeviceNotificationAsync(string notifyMsg, string role = null, string userId = null)
        {
            List<string> uIds;

            // role takes priority: when it is set, userId is ignored. With neither set, the method
            // returns without writing anything.
            if (!string.IsNullOrWhiteSpace(role))
            {
                uIds = GlobalCache.GetActivePcUsers(role); // List of User IDs with the specified role
            }
            else if (!string.IsNullOrWhiteSpace(userId))
            {
                uIds = GlobalCache.GetSingleActivePcUser(userId); // Single User ID in a list
            }
            else
            {
                // Do nothing if neither role nor userId is provided
                return;
            }

            // Send Notification For Specific Users
            if (uIds.Count > 0)
            {
                // The model is built once with the fixed device value "PC" and the message. Only
                // user_id changes per recipient, so each GetData("add") yields one notification
                // row for that user, and an empty id list writes nothing.
                var notificatioModel = new DataModel(TableSchemas.GetPcNotificationSchema());
                notificatioModel.Set("fcm_device", "PC");
                notificatioModel.Set("message", notifyMsg);

                foreach (string uId in uIds)
                {
                    notificatioModel.Set("user_id", uId);

                    var addData = notificatioModel.GetData("add");

                    // Use unified ManageEntity
                    await sqlDatabase.ManageEntity(
                        "tbl_pc_notifications",
                        "add",
                        addData,
                        whereClause: null,
                        whereParams: null
                    );
                }
            }
        }

        public async Task AddSystemNotif(string message, string callingFunction)
        {
            // Fills the author fields from Globals for the logged-in user and tags the row with
            // callingFunction. It then inserts the row through ManageSysNotifs and returns
            // nothing.
            var sysModel = new DataModel(TableSchemas.GetSystemNotifSchema());
            sysModel.Set("user_id", Globals.CurrentUser.UserId);
            sysModel.Set("user_name", Globals.LoggedInUserName);
            sysModel.Set("user_type", Globals.CurrentUser.UserType);
            sysModel.Set("calling_function", callingFunction);
            sysModel.Set("message", message);

            // Retrieve the data with the "add" operation
            Dictionary<string, object> data = sysModel.GetData("add");

            // Insert the data into the tbl_system_notifs table
            await ManageSysNotifs("add", data);
        }

        public async Task<Dictionary<string, object>> ManageSysNotifs(
            string operation,
            Dictionary<string, object> data)
        {
            // Only "add", in any casing, reaches ManageEntity. Every other operation throws.
            string tableName = "tbl_system_notifs";

            // Handle 'add' operation
            if (operation.ToLowerInvariant() == "add")
            {
                // Since we're adding, we don't need a WHERE clause
                return await sqlDatabase.ManageEntity(
                    tableName,
                    "add",
                    data,
                    whereClause: null,
                    whereParams: null
                );
            }

            // Updates and deletes are not allowed
            throw new InvalidOperationException("Unsupported operation: " + operation);
        }

        //invoices
        public async Task<List<Dictionary<string, object>>> GetInvoiceData(string invoiceId)
        {
            // The table to retrieve records from
            string tableName = "tbl_invoices";

            // Specify which columns to fetch
            string columnList = "*";

            // WHERE clause with a named parameter
            string whereClause = "invoice_id = @invoice_id";
            // Dictionary of parameters
            var whereParams = new Dictionary<string, object>
            {
                { "invoice_id", invoiceId }
            };

            // Use the parameterized method
            var results = await sqlDatabase.GetRecordDetailsAsync(
                tableName,
                columnList,
                whereClause,
                whereParams
            );

            // Every invoice row with that invoice_id, with all columns.
            return results;
        }

        public async Task<List<Dictionary<string, object>>> GetInvoiceItemsData(string invoiceId)
        {
            // The table to retrieve from
            string tableName = "tbl_invoice_items";

            // Specify which columns you want
            string columnList = "*";

            // Build a parameterized WHERE clause and parameters
            string whereClause = "invoice_id = @invoice_id";
            var whereParams = new Dictionary<string, object>
            {
                { "invoice_id", invoiceId }
            };

            // Call the parameterized method
            var results = await sqlDatabase.GetRecordDetailsAsync(
                tableName,
                columnList,
                whereClause,
                whereParams
            );

            // All item lines of the invoice, since many rows can share one invoice_id.
            return results;
        }

        public async Task<List<Dictionary<string, object>>> GetInvoicePaymentsData(string invoiceId)
        {
            // The table to retrieve records from
            string tableName = "tbl_invoice_payments";

            // Specify which columns to fetch
            string columnList = "*";

            // WHERE clause with a named parameter
            string whereClause = "invoice_id = @invoice_id";
            var whereParams = new Dictionary<string, object>
            {
                { "invoice_id", invoiceId }
            };

            // Use the parameterized method
            var results = await sqlDatabase.GetRecordDetailsAsync(
                tableName,
                columnList,
                whereClause,
                whereParams
            );

            // All payments recorded against the invoice. GetInvoicePaymentTotalAsync sums these.
            return results;
        }

        public async Task<List<Dictionary<string, object>>> GetInvoicePaymentData(string paymentId)
        {
            // The table to query
            string tableName = "tbl_invoice_payments";

            // All columns
            string columnList = "*";

            // Build the WHERE clause and corresponding parameters
            string whereClause = "payment_id = @payment_id";
            var whereParams = new Dictionary<string, object>
            {
                { "payment_id", paymentId }
            };

            // Call the parameterized method
            var results = await sqlDatabase.GetRecordDetailsAsync(
                tableName,
                columnList,
                whereClause,
                whereParams
            );

            // A single payment, looked up by payment_id rather than by invoice.
            return results;
        }

        public async Task<string> GetLastInvoiceIdAsync()
        {
            // Reads invoice_no from the invoice with the latest date_at. An empty table gives an
            // empty string, and a null value gives null.
            return await GetLastColumnValueAsync("tbl_invoices", "invoice_no");
        }

        public async Task<string> GetLastOrderIdAsync()
        {
            // Same lookup as above, reading order_no instead.
            return await GetLastColumnValueAsync("tbl_invoices", "order_no");
        }

        public async Task<decimal> GetInvoicePaymentTotalAsync(string invoiceID)
        {
            // 1) Retrieve payment records
            var paymentRecords = await GetInvoicePaymentsData(invoiceID);
            if (paymentRecords != null && paymentRecords.Count > 0)
            {
                decimal totalPayments = 0m;

                // 2) Sum up each record's "amount"
                foreach (var paymentRow in paymentRecords)
                {
                    // Amounts that are missing, null or unparsable are skipped rather than causing
                    // a failure, and parsing follows the current culture. Example: "1500.00", null
                    // and "250.50" total 1750.50.
                    if (paymentRow.TryGetValue("amount", out var amountObj)
                        && amountObj != null
                        && decimal.TryParse(amountObj.ToString(), out decimal amount))
                    {
                        totalPayments += amount;
                    }
                }

                // 3) Return the total
                return totalPayments;
            }

            // 4) Return 0 if there are no payment records
            return 0m;
        }

        public async Task<decimal> GetInvoiceBalanceAsync(string invoiceID)
        {
            // 1) Retrieve invoice record details
            var invoiceList = await GetInvoiceData(invoiceID);
            // An unknown invoice returns 0, the same value as a fully paid one.
            if (invoiceList is null || invoiceList.Count == 0)
                return 0m;

            // 2) Get the first row and parse "grand_total"
            var invoiceRow = invoiceList[0];
            decimal grandTotal = 0m;

            if (invoiceRow.TryGetValue("grand_total", out var grandTotalObj) && grandTotalObj != null)
            {
                // If grand_total does not parse, TryParse sets grandTotal to 0, so the balance
                // then also comes out as 0.
                decimal.TryParse(grandTotalObj.ToString(), out grandTotal);
            }

            // 3) Calculate total from the payment records
            var paymentTotal = await GetInvoicePaymentTotalAsync(invoiceID);

            // 4) Calculate and return the balance
            //    (Ensuring we never return a negative balance)
            decimal balance = grandTotal - paymentTotal;
            // Overpayment is clamped. A grand total of 2000 with payments of 1750.50 gives 249.50,
            // while payments of 2100 give 0, not -100.
            return (balance < 0m) ? 0m : balance;
        }

        // Manage invoices: add, update, delete
        public async Task<Dictionary<string, object>> ManageInvoices(
            string operation,
            Dictionary<string, object> data = null,
            string invoiceId = null)
        {
            string tableName = "tbl_invoices";

            switch (operation.ToLowerInvariant())
            {
                // Invoice adds are logged under the "invoices" prefix only when insert_id parses
                // as an int.
                case "add":
                    // no where
                    var addResult = await sqlDatabase.ManageEntity(tableName, "add",
                        data, whereClause: null, whereParams: null);

                    if (addResult.TryGetValue("insert_id", out var insertIdObj) && !string.IsNullOrEmpty(insertIdObj?.ToString()))
                    {
                        if (int.TryParse(insertIdObj.ToString(), out int insertedId))
                        {
                            await activityLogger.LogActivityAsync("invoices" + Globals.ActivityLogActions["add"], insertedId);
                        }
                    }
                    return addResult;

                case "upd":
                case "del":
                    if (string.IsNullOrWhiteSpace(invoiceId))
                        throw new ArgumentException("Invoice ID is required for update or delete.");

                    // parametrized where clause
                    string whereClause = "invoice_id = @invoice_id";
                    var whereParams = new Dictionary<string, object>
                    {
                        { "invoice_id", invoiceId }
                    };

                    var result = await sqlDatabase.ManageEntity(
                        tableName,
                        operation,
                        data,
                        whereClause,
                        whereParams
                    );

                    // The log is written only for a numeric invoiceId. The action lookup uses
                    // operation as passed, with the raw text as fallback.
                    if (int.TryParse(invoiceId, out int logRecordId))
                    {
                        string logAction = Globals.ActivityLogActions.ContainsKey(operation)
                            ? Globals.ActivityLogActions[operation]
                            : operation;
                        await activityLogger.LogActivityAsync("invoices" + logAction, logRecordId);
                    }
                    return result;
                default:
                    throw new InvalidOperationException("Unsupported operation: " + operation);
            }
        }

        public async Task<Dictionary<string, object>> ManageInvoiceItems(
            string operation,
            Dictionary<string, object> data = null,
            string invoiceId = null)
        {
            string tableName = "tbl_invoice_items";

            switch (operation.ToLowerInvariant())
            {
                case "add":
                    // no where
                    return await sqlDatabase.ManageEntity(tableName, "add",
                        data, whereClause: null, whereParams: null);

                // Update and delete are keyed by invoice_id alone, so one call changes or removes
                // every item line of that invoice. No activity entry is written.
                case "upd":
                case "del":
                    // parametrized where clause
                    if (string.IsNullOrWhiteSpace(invoiceId))
                        throw new ArgumentException("Invoice ID is required for update or delete.");
                    string whereClause = "invoice_id = @invoice_id";
                    var whereParams = new Dictionary<string, object>
                    {
                        { "invoice_id", invoiceId }
                    };
                    return await sqlDatabase.ManageEntity(
                        tableName,
                        operation,
                        data,
                        whereClause,
                        whereParams
                    );

                default:
                    throw new InvalidOperationException("Unsupported operation: " + operation);
            }
        }

        public async Task<Dictionary<string, object>> ManageInvoicePayments(
            string operation,
            Dictionary<string, object> data = null,
            string paymentId = null)
        {
            string tableName = "tbl_invoice_payments";

            switch (operation.ToLowerInvariant())
            {
                case "add":
                    // no where
                    return await sqlDatabase.ManageEntity(tableName, "add",
                        data, whereClause: null, whereParams: null);

                // Payments are keyed by payment_id, so an update or delete affects only the rows
                // with that id, and no activity entry is written.
                case "upd":
                case "del":
                    // parametrized where clause
                    if (string.IsNullOrWhiteSpace(paymentId))
                        throw new ArgumentException("Payment ID is required for update or delete.");

                    string whereClause = "payment_id = @payment_id";
                    var whereParams = new Dictionary<string, object>
                    {
                        { "payment_id", paymentId }
                    };

                    return await sqlDatabase.ManageEntity(
                        tableName,
                        operation,
                        data,
                        whereClause,
                        whereParams
                    );

                default:
                    throw new InvalidOperationException("Unsupported operation: " + operation);
            }
        }

        //parties
        public async Task<List<Dictionary<string, object>>> GetPartyData(string partyDetail, string dataType = "id")
        {
            Dictionary<string, object> parameters;
            string whereClause;

            // Same name-or-id switch as GetProductData: anything other than "name", including
            // null, filters by party_id.
            switch (dataType)
            {
                case "name":
                    parameters = new Dictionary<string, object>
                    {
                        { "name", partyDetail }
                    };
                    whereClause = "name = @name";
                    break;

                case "id":
                default:
                    parameters = new Dictionary<string, object>
                    {
                        { "party_id", partyDetail }
                    };
                    whereClause = "party_id = @party_id";
                    break;
            }

            var results = await sqlDatabase.GetRecordDetailsAsync(
                "tbl_parties",   // Table name
                "*",
                whereClause,
                parameters
            );

            return results;
        }

        public async Task<Dictionary<string, object>> ManageParty(
            string operation,
            Dictionary<string, object> data = null,
            string partyId = null)
        {
            string tableName = "tbl_parties";

            switch (operation.ToLowerInvariant())
            {
                case "add":
                    var addResult = await sqlDatabase.ManageEntity(tableName, "add",
                        data, whereClause: null, whereParams: null);

                    if (addResult.TryGetValue("insert_id", out var insertIdObj) && !string.IsNullOrEmpty(insertIdObj?.ToString()))
                    {
                        if (int.TryParse(insertIdObj.ToString(), out int insertedId))
                        {
                            // Party adds are logged under the "shopkeepers" prefix. The update and
                            // delete branch below writes no activity entry.
                            await activityLogger.LogActivityAsync("shopkeepers" + Globals.ActivityLogActions["add"], insertedId);
                        }
                    }
                    return addResult;

                case "upd":
                case "del":
                    if (string.IsNullOrWhiteSpace(partyId))
                        throw new ArgumentException("Party ID is required for update or delete.");

                    string whereClause = "party_id = @party_id";
                    var whereParams = new Dictionary<string, object>
                    {
                        { "party_id", partyId }
                    };

                    // Updates and deletes are keyed by party_id, and the result goes straight back
                    // to the caller.
                    var result = await sqlDatabase.ManageEntity(tableName, operation, data, whereClause, whereParams);
                    return result;

                default:
                    throw new InvalidOperationException("Unsupported operation: " + operation);
            }
        }

        #region Public Methods

        /// <summary>
        /// Retrieves only Active Parties.
        /// </summary>
        public async Task<Dictionary<int, Dictionary<string, object>>> FetchActiveParties()
        {
            // 'FetchActiveRecordsAsync' lets us pass table, flagColumn, flagValue, idColumn
            return await sqlDatabase.FetchActiveRecordsAsync("tbl_parties", "status", "1", "party_id");
        }

        public async Task<int> GetPartyUid()
        {
            // Build the whitelist of columns
            var columnList = new List<string> { "party_uid" };

            // no where
            Dictionary<string, object> whereParams = null;
            string whereClause = null;

            // Sorts by party_uid itself, descending, and keeps one row, so the result is the
            // largest stored value in the order the database gives that column.
            var results = await sqlDatabase.SelectDataAsync(
                "tbl_parties",
                columnList,          // <-- pass List<string>
                whereClause,
                whereParams,
                sortColumn: "party_uid",
                sortDirection: "DESC",
                limit: 1,
                offset: 0
            );

            if (results != null && results.Count > 0 && results[0].ContainsKey("party_uid"))
            {
                if (int.TryParse(results[0]["party_uid"]?.ToString(), out var party_uid))
                {
                    return party_uid;
                }
            }
            // 0 covers an empty table, a null value and text that does not parse as an int.
            return 0;
        }

        /// <summary>
        /// Checks if a mobile number exists in 'contact_details' (as JSON).
        /// If excludePartyId is provided, we exclude that party_id from matching.
        /// </summary>
        public async Task<bool> CheckMobileNumber(string mobileNo, string excludePartyId = null)
        {
            // We search for something like: "Mobile":"<number>"
            string pattern = "\"Mobile\"\\s*:\\s*\"" + mobileNo + "\"";

            // Parameterize it in a dictionary so we don't embed raw input in the SQL
            // e.g. 'REGEXP @myPattern'
            string whereClause = "contact_details REGEXP @regexPattern";

            // Build the parameters: our base pattern
            var whereParams = new Dictionary<string, object>
            {
                { "regexPattern", pattern }
            };

            // If we need to exclude a specific party_id, add that
            if (!string.IsNullOrWhiteSpace(excludePartyId) && int.TryParse(excludePartyId, out int excludeId))
            {
                // The exclusion is added only when excludePartyId parses as an int. Any other text
                // leaves every party in the search.
                whereClause += " AND party_id != @excludeId";
                whereParams["excludeId"] = excludeId;
            }

            // Use refactored parameterized method
            var customColumns = new List<object>
            {
                new SqlRaw("COUNT(*) AS matches")
            };

            // The pattern is bound as a parameter and tested with MySQL REGEXP against the
            // contact_details text. For mobileNo "12345" the pattern is "Mobile"\s*:\s*"12345",
            // which allows spaces around the colon and requires the quoted value to be exactly
            // that number.
            var results = await sqlDatabase.RawSelectDataAsync(
                "tbl_parties",
                customColumns,
                whereClause,
                whereParams,
                groupBy: null,
                sortColumn: null
            );

            if (results != null && results.Count > 0 && results[0].TryGetValue("matches", out var val))
            {
                // COUNT(*) usually arrives as long, and int is also accepted. A value of any other
                // type leads to false.
                if (val is long lcount) // sometimes returns as Int64
                    return lcount > 0;
                if (val is int icount)
                    return icount > 0;
            }

            return false;
        }

        #endregion

        //product colors
        public async Task<Dictionary<string, object>> ManageProductColors(
            string operation,
            Dictionary<string, object> data = null,
            string forumId = null)
        {
            string tableName = "tbl_product_colors";

            switch (operation.ToLowerInvariant())
            {
                // Only "add" is supported for colors. Updates and deletes throw.
                case "add":
                    return await sqlDatabase.ManageEntity(tableName, "add",
                        data, whereClause: null, whereParams: null);

                default:
                    throw new InvalidOperationException("Unsupported operation: " + operation);
            }
        }

        // general
        /// <summary>
        /// Retrieves the single active row from 'tbl_app_setting'.
        /// </summary>
        public async Task<string> FetchAppSetting(string settingName)
        {
            // settingName is both the column to select and the key read from the returned row.
            var columnList = new List<string> { settingName };

            string whereClause = null;
            Dictionary<string, object> whereParams = null; // none, since no where

            // No filter, sort or limit is applied, and only the first returned row is read.
            var results = await sqlDatabase.SelectDataAsync(
                "tbl_app_settings",
                columnList,        // sanitized columns
                whereClause,
                whereParams,
                // no order by
                sortColumn: null,
                sortDirection: "ASC",
                limit: null,
                offset: null
            );

            if (results != null && results.Count > 0 && results[0].ContainsKey(settingName))
            {
                return results[0][settingName]?.ToString();
            }
            // null means there was no row or no such key. A present but null value also gives null
            // through ?.ToString().
            return null;
        }

        public async Task<int> GetTotalRecordCount(string tableName, string whereCondition)
        {
            // tableName and whereCondition are passed to GetTableRecordCount unchanged.
            return await sqlDatabase.GetTableRecordCount(tableName, whereCondition);
        }

        /// <summary>
        /// Works only for tables that have a date_at column, since the sort column is fixed to it.
        /// The value returned is columnName from the latest row.
        /// </summary>
        public async Task<string> GetLastColumnValueAsync(string tableName, string columnName)
        {
            // 1) Prepare a whitelisted column list
            var columnList = new List<string> { columnName };

            // We have no where, so no parameters
            Dictionary<string, object> whereParams = null;
            string whereClause = null;

            // 2) Call SelectDataAsync with a DESC order by "date_at", limit=1
            var results = await sqlDatabase.SelectDataAsync(
                tableName,
                columnList,       // sanitized list
                whereClause,
                whereParams,
                sortColumn: "date_at",
                sortDirection: "DESC",
                limit: 1,
                offset: 0
            );

            // 3) If we have a row and the key exists, return the string value
            if (results != null && results.Count > 0 && results[0].ContainsKey(columnName))
            {
                return results[0][columnName]?.ToString();
            }

            // No row gives an empty string, while a row with a null value gives null from the
            // branch above.
            return string.Empty;
        }

        public async Task<List<Dictionary<string, object>>> FetchRecordDetailsAsync(
            string tableName,
            string columnList,
            string whereClause = null,
            Dictionary<string, object> whereParams = null)
        {
            // Passes all four arguments straight to GetRecordDetailsAsync.
            return await sqlDatabase.GetRecordDetailsAsync(tableName, columnList, whereClause, whereParams);
        }

        public async Task<List<Dictionary<string, object>>> GetJoinSqlDataWithOrderByAndLimit(
            string fromClause,
            string columnList,
            string whereCondition,
            string orderByColumn,
            bool ascending,
            int limit,
            int offset)
        {
            // Passes the arguments through unchanged. The FROM text usually comes from
            // BuildJoinClause, and the condition text is used exactly as the caller built it.
            return await sqlDatabase.GetJoinRecordsWithOrderByAndLimit(fromClause, columnList, whereCondition, orderByColumn, ascending, limit, offset);
        }

        public async Task<List<Dictionary<string, object>>> GetSqlDataWithOrderByAndLimit(
            string tableName,
            string columnList,
            string whereCondition,
            string orderByColumn,
            bool ascending,
            int limit,
            int offset)
        {
            // Single-table form of the method above, with the same unchanged pass-through.
            return await sqlDatabase.GetRecordsWithOrderByAndLimit(tableName, columnList, whereCondition, orderByColumn, ascending, limit, offset);
        }

        public async Task<bool> CheckFieldValueExistsAsync(
            string tableName,
            string fieldName,
            object fieldValue,
            string excludeField = null,
            object excludeValue = null,
            string[] allowedFields = null)
        {
            // If allowedFields is not null, check that fieldName is in it
            if (allowedFields != null && !allowedFields.Contains(fieldName))
            {
                // With allowedFields null no check happens, so fieldName and excludeField enter
                // the SQL text exactly as given.
                throw new ArgumentException("Invalid field name.");
            }

            // Build a parameter dictionary + WHERE conditions
            var whereParams = new Dictionary<string, object>();
            // Any returned row counts as a match, and a null result counts as none.
            var whereConditions = new List<string>();

            // Normal condition
            whereConditions.Add(fieldName + " = @" + fieldName);
            // Each column name also serves as its parameter name: fieldName "mobile" gives "mobile
            // = @mobile".
            whereParams.Add(fieldName, fieldValue);

            // If we also want to exclude a specific ID from the search:
            if (!string.IsNullOrWhiteSpace(excludeField) && excludeValue != null)
            {
                // The exclusion needs both a non-blank excludeField and a non-null excludeValue.
                // If excludeField equals fieldName, the Add below throws ArgumentException for the
                // duplicate key.
                whereConditions.Add(excludeField + " != @" + excludeField);
                whereParams.Add(excludeField, excludeValue);
            }

            // Combine all conditions with AND
            string whereClause = string.Join(" AND ", whereConditions);

            // Execute a parameterized query
            var results = await sqlDatabase.GetRecordDetailsAsync(
                tableName,
                "*",
                whereClause,
                whereParams
            );

            // If we got any rows back, it means a match was found
            return (results != null && results.Count > 0);
        }

        //build where
        public string BuildWhereCondition(string searchDb, string searchTerm)
        {
            // An unrecognised or null searchDb returns this empty string, so the caller gets no
            // filter at all.
            string whereCondition = "";

            // Escape the term so it cannot break out of the SQL string literals
            searchTerm = (searchTerm ?? string.Empty).Replace("\\", "\\\\").Replace("'", "''");

            // The escaping above doubles backslashes and single quotes before the term goes inside
            // '...' literals, so it's becomes it''s and a\b becomes a\\b. Every non-empty result
            // starts with "WHERE 1 AND (" and wraps its alternatives in one pair of parentheses.
            switch (searchDb)
            {
                case "sales":
                    // Each LIKE '%term%' is a substring match. An empty term therefore matches
                    // every row with a non-null value in at least one listed column.
                    whereCondition = "WHERE 1 AND (add_by LIKE '%" + searchTerm + "%'";
                    whereCondition += " OR customer_name LIKE '%" + searchTerm + "%'";
                    whereCondition += " OR mobile LIKE '%" + searchTerm + "%')";
                    break;

                case "delivery":
                    whereCondition = "WHERE 1 AND (customer_name LIKE '%" + searchTerm + "%'";
                    whereCondition += " OR mobile LIKE '%" + searchTerm + "%')";
                    break;

                case "complaints":
                    whereCondition = "WHERE 1 AND (case_Id LIKE '%" + searchTerm + "%'";
                    whereCondition += " OR issue_details LIKE '%" + searchTerm + "%'";
                    whereCondition += " OR customer_mobile LIKE '%" + searchTerm + "%'";
                    whereCondition += " OR customer_name LIKE '%" + searchTerm + "%'";
                    whereCondition += " OR product LIKE '%" + searchTerm + "%'";
                    whereCondition += " OR shop_name LIKE '%" + searchTerm + "%'";
                    whereCondition += " OR shop_phone LIKE '%" + searchTerm + "%')";
                    break;

                case "godown":
                    whereCondition = "WHERE 1 AND (seller_name LIKE '%" + searchTerm + "%'";
                    whereCondition += " OR customer_name LIKE '%" + searchTerm + "%'";
                    whereCondition += " OR invoice LIKE '%" + searchTerm + "%')";
                    break;

                case "returns":
                    whereCondition = "WHERE 1 AND (customer_name LIKE '%" + searchTerm + "%'";
                    whereCondition += " OR customer_phone LIKE '%" + searchTerm + "%')";
                    break;

                case "users":
                    whereCondition = "WHERE 1 AND (first_name LIKE '%" + searchTerm + "%'";
                    whereCondition += " OR last_name LIKE '%" + searchTerm + "%'";
                    whereCondition += " OR mobile LIKE '%" + searchTerm + "%'";
                    whereCondition += " OR email LIKE '%" + searchTerm + "%')";
                    break;

                case "products":
                    whereCondition = "WHERE 1 AND (name LIKE '%" + searchTerm + "%')";
                    break;

                case "invoices":
                    whereCondition = "WHERE 1 AND (invoice_no LIKE '%" + searchTerm + "%'";
                    whereCondition += " OR order_no LIKE '%" + searchTerm + "%'";
                    whereCondition += " OR party_name LIKE '%" + searchTerm + "%'";
                    whereCondition += " OR party_mobile LIKE '%" + searchTerm + "%')";
                    break;

                case "parties":
                    // Parties add a REGEXP test on contact_details that uses the same "Mobile"
                    // pattern as CheckMobileNumber, but written into the literal instead of bound.
                    // It matches only a whole mobile value, while the LIKE tests match substrings.
                    string searchPattern = "\"Mobile\"\\s*:\\s*\"" + searchTerm + "\"";
                    whereCondition = "WHERE 1 AND (name LIKE '%" + searchTerm + "%'";
                    whereCondition += " OR address LIKE '%" + searchTerm + "%'";
                    whereCondition += " OR city LIKE '%" + searchTerm + "%'";
                    whereCondition += " OR state LIKE '%" + searchTerm + "%'";
                    whereCondition += " OR pincode LIKE '%" + searchTerm + "%'";
                    whereCondition += " OR market_name LIKE '%" + searchTerm + "%'";
                    whereCondition += " OR gstin LIKE '%" + searchTerm + "%'";
                    whereCondition += " OR visit_day LIKE '%" + searchTerm + "%'";
                    whereCondition += " OR email LIKE '%" + searchTerm + "%'";
                    whereCondition += " OR sales_person LIKE '%" + searchTerm + "%'";
                    whereCondition += " OR mobile LIKE '%" + searchTerm + "%'";
                    whereCondition += " OR contact_details REGEXP '" + searchPattern + "'";
                    whereCondition += " OR party_tally_id LIKE '%" + searchTerm + "%')";
                    break;
            }

            return whereCondition;
        }

        public (string joinClause, string selectColumns) BuildJoinClause(
            string baseTable,
            List<(string joinType, string table, string joinOnLeft, string joinOnRight)> joins,
            List<string> selectedColumns)
        {
            // The base table text, alias included, starts the clause, and the joins are appended
            // in list order.
            var joinClause = new StringBuilder(baseTable);
            foreach (var (joinType, table, joinOnLeft, joinOnRight) in joins)
            {
                // When both sides are given, the result is "ON left = right". Example: ("INNER
                // JOIN", "tbl_forum_users", "tbl_forums.forum_id", "tbl_forum_users.forum_id")
                // appends " INNER JOIN tbl_forum_users ON tbl_forums.forum_id =
                // tbl_forum_users.forum_id".
                if (!string.IsNullOrEmpty(joinOnLeft) && !string.IsNullOrEmpty(joinOnRight))
                {
                    joinClause.Append($" {joinType} {table} ON {joinOnLeft} = {joinOnRight}");
                }
                else if (!string.IsNullOrEmpty(joinOnRight))
                {
                    // With an empty left side, the right side becomes the whole ON text, which
                    // allows compound conditions such as "m.message_id = r.message_id AND
                    // r.user_id = @UserId".
                    joinClause.Append($" {joinType} {table} ON {joinOnRight}");
                }
                else
                {
                    // An empty right side throws even when a left side is given.
                    throw new ArgumentException("Invalid join parameters: both joinOnLeft and joinOnRight are empty.");
                }
            }

            // The columns are only joined with ", ", with no checks or quoting, and an empty list
            // gives an empty string.
            string selectColumns = string.Join(", ", selectedColumns);
            return (joinClause.ToString(), selectColumns);
        }

    }
}
