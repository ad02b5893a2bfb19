using System;
using System.Collections.Generic;

namespace ZenriTia
{
    /// <summary>
    /// A table that a DataModel writes to, with the values an insert needs that the database
    /// cannot default.
    /// </summary>
    public class TableSchema
    {
        public string TableName { get; }
        public Dictionary<string, Func<object>> AddDefaults { get; }

        public TableSchema(string tableName, Dictionary<string, Func<object>> addDefaults = null)
        {
            TableName = tableName;
            AddDefaults = addDefaults ?? new Dictionary<string, Func<object>>();
        }
    }

    /// <summary>
    /// Collects column values for one insert or update of its table.
    /// </summary>
    public class DataModel
    {
        private readonly TableSchema schema;
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        public DataModel(TableSchema schema)
        {
            this.schema = schema;
        }

        public void Set(string column, object value)
        {
            values[column] = value;
        }

        /// <summary>
        /// A new dictionary each call: "upd" gives only the columns set, null values included;
        /// "add" also gives the schema's defaults for the columns not set.
        /// </summary>
        public Dictionary<string, object> GetData(string operation)
        {
            var data = new Dictionary<string, object>(values);

            if (operation == "add")
            {
                foreach (var item in schema.AddDefaults)
                {
                    if (!data.ContainsKey(item.Key))
                        data[item.Key] = item.Value();
                }
            }

            return data;
        }
    }

    public static class TableSchemas
    {
        public static TableSchema GetActivityLogSchema() => new TableSchema("tbl_activity_logs");
        public static TableSchema GetChatsSchema() => new TableSchema("tbl_chats");
        public static TableSchema GetColorSchema() => new TableSchema("tbl_product_colors");
        public static TableSchema GetComplaintLogSchema() => new TableSchema("tbl_complaint_logs");
        public static TableSchema GetComplaintSchema() => new TableSchema("tbl_complaints");
        public static TableSchema GetCustomerSchema() => new TableSchema("tbl_customers");
        public static TableSchema GetForumMessageSchema() => new TableSchema("tbl_forum_messages");
        public static TableSchema GetForumReadSchema() => new TableSchema("tbl_forum_reads");
        public static TableSchema GetForumSchema() => new TableSchema("tbl_forums");
        public static TableSchema GetForumUserSchema() => new TableSchema("tbl_forum_users");
        public static TableSchema GetInvoicePaymentSchema() => new TableSchema("tbl_invoice_payments");
        public static TableSchema GetInvoiceSchema() => new TableSchema("tbl_invoices");
        public static TableSchema GetPcNotificationSchema() => new TableSchema("tbl_pc_notifications");
        public static TableSchema GetProductSchema() => new TableSchema("tbl_products");
        public static TableSchema GetSmsLogSchema() => new TableSchema("tbl_sms_logs");
        public static TableSchema GetSystemNotifSchema() => new TableSchema("tbl_system_notifs");

        // The lock belongs to the user taking it; without user_id it could never be released.
        public static TableSchema GetEditLockSchema() => new TableSchema("tbl_edit_locks",
            new Dictionary<string, Func<object>> { { "user_id", () => Globals.CurrentUser.UserId } });
    }
}
