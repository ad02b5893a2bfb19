/*
 * Writes and reads user activity records in one MySQL table through MySqlDatabase.
 * LogActivityAsync turns an action key into a row holding the current user, module, action and
 * stored message. GetNewLogsAsync fetches other users' rows past a known id, and SummarizeLogs
 * folds such rows into one sentence per module and action. CleanupOldLogsAsync deletes rows by
 * age. ExportLogsToCsvAsync writes every row to a timestamped CSV file and can then delete the
 * exported rows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace ZenriTia
{
    public class MySqlActivityLogger
    {
        private readonly MySqlDatabase sqlDatabase;
        private const string LogTable = "tbl_activity_logs";

        public MySqlActivityLogger()
        {
            sqlDatabase = new MySqlDatabase();
        }

        /// <summary>
        /// Logs an activity into the activity log table using predefined log messages.
        /// </summary>
        /// <param name="actionType">Action type e.g. ADD</param>
        /// <param name="entityId">Optional ID of the entity affected.</param>
        public async Task LogActivityAsync(string actionType, int? entityId = null)
        {
            string message = Globals.ActivityLogMessages[actionType];
            // The key must have the form MODULE_ACTION: "PRODUCT_ADD" gives module PRODUCT and
            // action ADD. A key without an underscore makes parts[1] throw
            // IndexOutOfRangeException.
            string[] parts = actionType.Split('_');

            var model = new DataModel(TableSchemas.GetActivityLogSchema());

            model.Set("user_id", Globals.CurrentUser.UserId);
            model.Set("user_name", Globals.LoggedInUserName);
            model.Set("action_type", parts[1]);
            model.Set("module_name", parts[0]);
            model.Set("entity_id", entityId);
            model.Set("message", message);


            // Null values are dropped, so a missing entity_id is left out of the insert rather
            // than sent as null.
            var addData = model.GetData("add")
                .Where(kv => kv.Value != null)
                .ToDictionary(kv => kv.Key, kv => kv.Value);




            await sqlDatabase.InsertDataAsync(LogTable, addData);
        }

        public async Task<List<Dictionary<string, object>>> GetNewLogsAsync(long lastSeenId)
        {
            // Rows logged by the current user are excluded, and ascending order puts the highest
            // log_id last in the returned list.
            string where = "log_id > @lastSeenId AND user_id != @currentUserId";
            var parameters = new Dictionary<string, object>
    {
        { "lastSeenId", lastSeenId },
        { "currentUserId", Globals.CurrentUser.UserId }
    };

            return await sqlDatabase.SelectDataAsync(
                tableName: LogTable,
                whereClause: where,
                whereParams: parameters,
                sortColumn: "log_id",
                sortDirection: "ASC");
        }



        public List<string> SummarizeLogs(List<Dictionary<string, object>> logs)
        {
            // Rows missing any of the three keys are skipped, as are the current user's rows. A
            // null user_id also drops out, because the null-conditional comparison yields null,
            // which is not equal to false.
            return logs
                .Where(log => log.ContainsKey("module_name")
                           && log.ContainsKey("action_type")
                           && log.ContainsKey("user_id")
                           && log["user_id"]?.ToString().Equals(Globals.CurrentUser.UserId.ToString()) == false)
                .GroupBy(log => new
                {
                    Entity = log["module_name"]?.ToString() ?? "Unknown",
                    Action = log["action_type"]?.ToString() ?? "UNKNOWN",
                })
                .Select(group =>
                {
                    int count = group.Count();
                    string entity = group.Key.Entity;
                    string action = group.Key.Action.ToLower() switch
                    {
                        "add" => "added",
                        "update" => "updated",
                        "delete" => "deleted",
                        _ => group.Key.Action.ToLower()
                    };
                    // Three rows with module product and action ADD give: 3 record(s) added in
                    // "PRODUCT" section. Actions other than add, update and delete appear
                    // lowercased as stored.
                    return $"{count} record(s) {action} in \"{entity.ToUpper()}\" section.";
                })
                .ToList();
        }



        /// <summary>
        /// Deletes activity logs older than the specified number of days.
        /// </summary>
        public async Task<int> CleanupOldLogsAsync(int olderThanDays = 7)
        {
            // With the default of 7, rows whose date_at is more than seven days before the
            // database server's current time are deleted.
            string whereClause = "date_at < NOW() - INTERVAL @days DAY";
            var parameters = new Dictionary<string, object>
    {
        { "days", olderThanDays }
    };

            var result = await sqlDatabase.DeleteDataAsync(LogTable, whereClause, parameters);
            // Returns 0 when the result has no rows_affected entry or that entry is not an int.
            return result.TryGetValue("rows_affected", out var count) && count is int rows ? rows : 0;
        }

        /// <summary>
        /// Exports activity logs to a CSV file in the specified folder path.
        /// If deleteAfterExport is true, deletes all exported data from the log table.
        /// </summary>
        public async Task<string> ExportLogsToCsvAsync(string exportPath, bool deleteAfterExport = false)
        {
            var logs = await sqlDatabase.SelectDataAsync(LogTable);

            if (logs.Count == 0)
            {
                // Returns null instead of a path, meaning no file was written.
                return null;
            }

            // The timestamp has second resolution, so a second export within the same second
            // replaces the earlier file.
            string fileName = $"activity_log_{DateTime.Now:yyyyMMdd_HHmmss}.csv";
            string fullPath = Path.Combine(exportPath, fileName);

            // Prepare CSV content
            var sb = new StringBuilder();
            // Column names come from the first row and are written unquoted, and every row is read
            // with these same keys.
            var headers = logs[0].Keys;
            sb.AppendLine(string.Join(",", headers));

            foreach (var row in logs)
            {
                // Every value is wrapped in quotes, and a null value becomes an empty quoted
                // field.
                var values = headers.Select(h =>
                    "\"" + (row[h]?.ToString()?.Replace("\"", "\"\"")) + "\""); // escape quotes

                sb.AppendLine(string.Join(",", values));
            }

            // Save to file
            using (var writer = new StreamWriter(fullPath, false, Encoding.UTF8))
            {
                await writer.WriteAsync(sb.ToString());
            }

            // Optionally delete exported rows
            if (deleteAfterExport)
            {
                // Only the rows written to the file go: rows logged after the select have higher ids.
                var parameters = new Dictionary<string, object> { { "lastLogId", logs.Max(l => Convert.ToInt64(l["log_id"])) } };
                await sqlDatabase.DeleteDataAsync(LogTable, "log_id <= @lastLogId", parameters);
            }

            return fullPath;
        }
    }
}
