using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;

namespace ZenriTia
{
    /// <summary>
    /// Settings, lookup tables and the state of the logged-in session, shared by every screen.
    /// </summary>
    internal class Globals
    {
        public static string AppDirectory = AppDomain.CurrentDomain.BaseDirectory;

        public static bool UseApiMode = false;
        public static bool ForceApiMode = Setting("ForceApiMode", "false") == "true";
        public static bool DebugSqlQuery = false;

        public static string AppUserAgent = $"ZenriTia/{GeneralFunctions.GetAppVersion(true)}";
        /// <summary>
        /// Data folder is a sibling of the app folder, shared with TeldaZo.
        /// </summary>
        public static string WdataFolder = Path.GetFullPath(Path.Combine(AppDirectory, @"..\wdata"));
        public static string sqliteDbPath = Path.Combine(WdataFolder, "zenritia.db");
        public static string appLogDbPath = Path.Combine(WdataFolder, "app_logs.db");

        // The database TeldaZo shares; TeldaZo's address is the fallback.
        public static readonly string SQLConnectionStr = Setting("SQLConnectionStr", "Server=172.16.8.70;Port=50505;Database=zenritia;Uid=app_user;Pwd=YOUR_DB_PASSWORD;");
        /// <summary>
        /// Prefix of the image URLs the image server returns; stored paths are relative to it. The
        /// code names no address, so this machine's is the fallback.
        /// </summary>
        public static readonly string ImageApiServer = Setting("ImageApiServer", "http://127.0.0.1:21213/");
        // Push notifications, SMS, invoice PDF and feedback; ApiCommService's address is the fallback.
        public static readonly string BackendApiUrl = Setting("BackendApiUrl", "https://backend.example/api");

        // The SQL API of API mode; the address MySqlDatabase named is the fallback.
        public static readonly string MySQLApiHost = Setting("MySQLApiHost", "http://203.0.113.10");
        public static readonly string MySQLApiPort = Setting("MySQLApiPort", "21212");
        /// <summary>
        /// Ends with "/" so that relative paths such as api/sql/query append to it.
        /// </summary>
        public static readonly string MySQLApiServer = MySQLApiHost + ":" + MySQLApiPort + "/";
        public const string MySQLApiUrl = "api/sql/query";
        public const string MySQLHealthApiUrl = "api/sql/health";
        public const string MySQLApiSentMethod = "POST";
        public const string MySQLApiKeyHeader = "X-Api-Key";
        public const string MySQLApiKeyValue = "YOUR_API_KEY";
        public const string MySQLApiClientHeader = "X-Client-App";
        public const string MySQLApiClientValue = "desktop-csharp";
        public const string MySQLApiTimeStampHeader = "X-Timestamp";
        public const string MySQLApiSignatureHeader = "X-Signature";
        public const string MySQLApiUsernameHeader = "X-Name";

        // The logged-in session; set by the login.
        public static AppUser CurrentUser;
        public static string LoggedInUserName = string.Empty;
        public static List<LockInfo> _activeEditLocks = new List<LockInfo>();
        public static ConsoleLogViewer ConsoleLogger;

        // Values handed from one screen to the next.
        public static string QueryString = string.Empty;
        public static string RecentComplaintId;
        public static string RecentInvoiceId;
        public static string TempDebugQuery;
        public static string TempSmsResponse;

        /// <summary>
        /// Keys of the local app_settings table.
        /// </summary>
        public static readonly Dictionary<string, string> SystemSettings = new Dictionary<string, string>
        {
            { "SystemSalt", "SystemSalt" },
            { "apiBase64", "apiBase64" },
            { "lastQuery", "lastQuery" }
        };

        public static readonly Dictionary<string, string> AppFilterSettings = new Dictionary<string, string>
        {
            { "sortColmnComplaints", "sortColmnComplaints" }
        };

        /// <summary>
        /// Key used in code, value stored in tbl_users.user_type.
        /// </summary>
        public static readonly Dictionary<string, string> UserTypes = new Dictionary<string, string>
        {
            { "Admin", "Admin" },
            { "SubAdmin", "Sub Admin" },
            { "Technician", "Technician" },
            { "Delivery", "Delivery" },
            { "Godowner", "Godowner" },
            { "SalesMan", "Sales Man" }
        };

        /// <summary>
        /// The UserTypes keys that make up each group of users offered in the dropdowns.
        /// </summary>
        public static readonly Dictionary<string, List<string>> UserTypeGroups = new Dictionary<string, List<string>>
        {
            { "Technicians", new List<string> { "Technician" } },
            { "Add_Complaint", new List<string> { "Admin", "SubAdmin" } },
            { "Add_Return", new List<string> { "Admin", "SubAdmin", "Delivery", "SalesMan" } },
            { "Sales_Man", new List<string> { "SalesMan" } }
        };

        /// <summary>
        /// tbl_complaints.status, in the order of the workflow.
        /// </summary>
        public static readonly Dictionary<int, string> ComplaintStatus = new Dictionary<int, string>
        {
            { 0, "Open" },
            { 2, "Assigned" },
            { 3, "Resolved" },
            { 1, "Closed" }
        };

        public static readonly List<string> ComplaintSource = new List<string> { "Customer", "Shopkeeper" };

        /// <summary>
        /// Shown text to tbl_complaints.warranty_status.
        /// </summary>
        public static readonly Dictionary<string, int> WarrantyStatus = new Dictionary<string, int>
        {
            { "In Warranty", 1 },
            { "Out of Warranty", 0 }
        };

        public static readonly Dictionary<int, string> PrefTimeTypes = new Dictionary<int, string>
        {
            { 1, "Morning (9 AM - 12 PM)" },
            { 2, "Afternoon (12 PM - 4 PM)" },
            { 3, "Evening (4 PM - 8 PM)" },
            { 4, "Any Time" }
        };

        /// <summary>
        /// tbl_products.status; the first entry is the default.
        /// </summary>
        public static readonly Dictionary<int, string> ItemStatus = new Dictionary<int, string>
        {
            { 1, "Active" },
            { 0, "Inactive" }
        };

        public static readonly Dictionary<int, string> DamageProStatus = new Dictionary<int, string>
        {
            { 0, "Not Damaged" },
            { 1, "Damaged" }
        };

        public static readonly Dictionary<int, string> ReturnProStatus = new Dictionary<int, string>
        {
            { 0, "Pending" },
            { 1, "Approved" },
            { 2, "Rejected" }
        };

        public static readonly Dictionary<string, string> SmsCaseTypes = new Dictionary<string, string>
        {
            { "generate", "generate" },
            { "assign", "assign" },
            { "resolve", "resolve" }
        };

        /// <summary>
        /// Operation to the suffix of the activity action type, e.g. "complaints" + "_add".
        /// </summary>
        public static readonly Dictionary<string, string> ActivityLogActions = new Dictionary<string, string>
        {
            { "add", "_add" },
            { "upd", "_update" },
            { "del", "_delete" }
        };

        public static readonly Dictionary<string, string> ActivityLogMessages = new Dictionary<string, string>
        {
            { "complaints_add", "A new complaint was registered." },
            { "complaints_update", "A complaint was updated." },
            { "complaints_delete", "A complaint was deleted." },
            { "users_add", "A new user was added." },
            { "users_update", "A user was updated." },
            { "users_delete", "A user was deleted." },
            { "products_add", "A new product was added." },
            { "products_update", "A product was updated." },
            { "products_delete", "A product was deleted." },
            { "returns_add", "A new return was added." },
            { "returns_update", "A return was updated." },
            { "returns_delete", "A return was deleted." },
            { "forums_add", "A new forum was created." },
            { "forums_update", "A forum was updated." },
            { "forums_delete", "A forum was deleted." },
            { "invoices_add", "A new invoice was created." },
            { "invoices_update", "An invoice was updated." },
            { "invoices_delete", "An invoice was deleted." },
            { "shopkeepers_add", "A new shopkeeper was added." },
            { "shopkeepers_update", "A shopkeeper was updated." },
            { "shopkeepers_delete", "A shopkeeper was deleted." }
        };

        /// <summary>
        /// tbl_complaint_logs.action_taken.
        /// </summary>
        public static readonly Dictionary<string, string> ComplaintLogMessages = new Dictionary<string, string>
        {
            { "add", "Complaint registered" },
            { "upd", "Complaint status updated" }
        };

        /// <summary>
        /// NCR city (stored in tbl_customers.city) to the two-letter prefix of the case id.
        /// </summary>
        public static readonly Dictionary<string, string> NCRCityCodes = new Dictionary<string, string>
        {
            { "Delhi", "DL" },
            { "Noida", "NO" },
            { "Greater Noida", "GN" },
            { "Ghaziabad", "GZ" },
            { "Gurugram", "GG" },
            { "Faridabad", "FB" }
        };

        /// <summary>
        /// State (stored in tbl_customers.state) to the two-letter prefix of the case id.
        /// </summary>
        public static readonly Dictionary<string, string> IndianStateCodes = new Dictionary<string, string>
        {
            { "Andaman and Nicobar Islands", "AN" },
            { "Andhra Pradesh", "AP" },
            { "Arunachal Pradesh", "AR" },
            { "Assam", "AS" },
            { "Bihar", "BR" },
            { "Chandigarh", "CH" },
            { "Chhattisgarh", "CG" },
            { "Dadra and Nagar Haveli and Daman and Diu", "DD" },
            { "Delhi", "DL" },
            { "Goa", "GA" },
            { "Gujarat", "GJ" },
            { "Haryana", "HR" },
            { "Himachal Pradesh", "HP" },
            { "Jammu and Kashmir", "JK" },
            { "Jharkhand", "JH" },
            { "Karnataka", "KA" },
            { "Kerala", "KL" },
            { "Ladakh", "LA" },
            { "Lakshadweep", "LD" },
            { "Madhya Pradesh", "MP" },
            { "Maharashtra", "MH" },
            { "Manipur", "MN" },
            { "Meghalaya", "ML" },
            { "Mizoram", "MZ" },
            { "Nagaland", "NL" },
            { "Odisha", "OD" },
            { "Puducherry", "PY" },
            { "Punjab", "PB" },
            { "Rajasthan", "RJ" },
            { "Sikkim", "SK" },
            { "Tamil Nadu", "TN" },
            { "Telangana", "TG" },
            { "Tripura", "TR" },
            { "Uttar Pradesh", "UP" },
            { "Uttarakhand", "UK" },
            { "West Bengal", "WB" }
        };

        /// <summary>
        /// State name to its GST state code (the first two digits of a GSTIN).
        /// </summary>
        public static readonly Dictionary<string, string> gstStateCodes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "Jammu and Kashmir", "01" },
            { "Himachal Pradesh", "02" },
            { "Punjab", "03" },
            { "Chandigarh", "04" },
            { "Uttarakhand", "05" },
            { "Haryana", "06" },
            { "Delhi", "07" },
            { "Rajasthan", "08" },
            { "Uttar Pradesh", "09" },
            { "Bihar", "10" },
            { "Sikkim", "11" },
            { "Arunachal Pradesh", "12" },
            { "Nagaland", "13" },
            { "Manipur", "14" },
            { "Mizoram", "15" },
            { "Tripura", "16" },
            { "Meghalaya", "17" },
            { "Assam", "18" },
            { "West Bengal", "19" },
            { "Jharkhand", "20" },
            { "Odisha", "21" },
            { "Chhattisgarh", "22" },
            { "Madhya Pradesh", "23" },
            { "Gujarat", "24" },
            { "Dadra and Nagar Haveli and Daman and Diu", "26" },
            { "Maharashtra", "27" },
            { "Karnataka", "29" },
            { "Goa", "30" },
            { "Lakshadweep", "31" },
            { "Kerala", "32" },
            { "Tamil Nadu", "33" },
            { "Puducherry", "34" },
            { "Andaman and Nicobar Islands", "35" },
            { "Telangana", "36" },
            { "Andhra Pradesh", "37" },
            { "Ladakh", "38" }
        };

        /// <summary>
        /// Column of the complaints export to its Excel header, in sheet order.
        /// </summary>
        public static readonly Dictionary<string, string> complaintsExcelColumnMappings = new Dictionary<string, string>
        {
            { "case_id", "Case ID" },
            { "date_at", "Complaint Date" },
            { "customer_name", "Customer Name" },
            { "customer_mobile", "Contact Number" },
            { "customer_address", "Customer Address" },
            { "house_no", "House No." },
            { "area", "Area" },
            { "landmark", "Landmark" },
            { "city", "City" },
            { "state", "State" },
            { "pin_code", "PIN Code" },
            { "complaint_by", "Complaint By" },
            { "shop_name", "Shop Name" },
            { "shop_phone", "Shop Phone No" },
            { "product", "Product Name" },
            { "purchase_date", "Purchase Date" },
            { "issue_details", "Issue" },
            { "preferred_time", "Preferred Time" },
            { "complaint_source", "Source" },
            { "status", "Status" },
            { "assign_to", "Assigned To" },
            { "assign_date", "Assigned Date" },
            { "assign_notes", "Assign Notes" },
            { "resolve_by", "Resolved By" },
            { "resolve_date", "Resolved Date" },
            { "resolve_notes", "Resolution Provided" },
            { "close_date", "Closing Date" }
        };

        /// <summary>
        /// Reads an appSettings value of App.config; the code's own value is the fallback.
        /// </summary>
        private static string Setting(string name, string fallback)
        {
            return ConfigurationManager.AppSettings[name] ?? fallback;
        }
    }
}
