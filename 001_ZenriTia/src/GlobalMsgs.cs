using System.Collections.Generic;
using System.Windows.Forms;

namespace ZenriTia
{
    /// <summary>
    /// The texts shown to the user. A message key selects title, text and icon; "{0}" in the text
    /// takes the caller's extra text (a record name, a count or the whole message).
    /// </summary>
    public static class GlobalMsgs
    {
        public const string MSG_CHATS_LOAD_ERROR = "Unable to load the chat messages.";
        public const string MSG_COMPLAINT_ADD_ERROR = "Unable to save the complaint details.";
        public const string MSG_COUNT_DATA_ERROR = "Unable to count the records.";
        public const string MSG_DATA_PARSE_ERROR = "Unable to read the response data.";
        public const string MSG_DB_CONNECT_ERROR = "Unable to connect to the database.";
        public const string MSG_DELETE_DATA_ERROR = "Unable to delete the record.";
        public const string MSG_DELIVERY_ADD_ERROR = "Unable to save the delivery details.";
        public const string MSG_EXCEL_EXPORT_ERROR = "Unable to save the Excel file.";
        public const string MSG_FETCH_DATA_ERROR = "Unable to fetch the data.";
        public const string MSG_FILE_DOWNLOAD_ERROR = "Unable to download the file.";
        public const string MSG_IMG_DELETE_ERROR = "Unable to delete the image.";
        public const string MSG_IMG_DISPLAY_ERROR = "Unable to display the image(s).";
        public const string MSG_IMG_UPLOAD_ERROR = "Unable to upload the image.";
        public const string MSG_JSON_PARSE_ERROR = "Unable to read the JSON data.";
        public const string MSG_LISTING_ERROR = "Unable to load the list.";
        public const string MSG_NOTIFICATION_SEND_ERROR = "Unable to send the notification.";
        public const string MSG_RETRIEVE_DATA_ERROR = "Unable to retrieve the data.";
        public const string MSG_RUNNING_OPS_ERROR = "Unable to complete the background operations.";
        public const string MSG_SHOW_CHART_ERROR = "Unable to show the chart.";
        public const string MSG_SMS_SEND_ERROR = "Unable to send the SMS.";

        private static readonly Dictionary<string, (string Title, string Text, MessageBoxIcon Icon)> Messages =
            new Dictionary<string, (string, string, MessageBoxIcon)>
        {
            { "NoDataFound", ("No Data", "No records found.", MessageBoxIcon.Information) },
            { "NoResponseData", ("No Data", "No response data is available.", MessageBoxIcon.Information) },
            { "NoSmsData", ("No Data", "No SMS log was found for this entry.", MessageBoxIcon.Information) },
            { "RecordNotFound", ("Not Found", "The {0} record was not found.", MessageBoxIcon.Warning) },
            { "RecordLock", ("Record Locked", "This {0} is being edited by another user. Please try again later.", MessageBoxIcon.Warning) },
            { "RecordIdMiss", ("Error", "The {0} ID is missing.", MessageBoxIcon.Error) },
            { "RecordDel", ("Deleted", "{0} deleted successfully.", MessageBoxIcon.Information) },
            { "RecordAdd", ("Saved", "{0} added successfully.", MessageBoxIcon.Information) },
            { "RecordEdit", ("Saved", "{0} updated successfully.", MessageBoxIcon.Information) },
            { "ValidationError", ("Validation Error", "Please correct the following:\n{0}", MessageBoxIcon.Warning) },
            { "NoUserTypeError", ("User Not Found", "The {0} saved on this record is not in the user list.", MessageBoxIcon.Warning) },
            { "NoSelection", ("No Selection", "Please select a {0}.", MessageBoxIcon.Warning) },
            { "SearchError", ("Search", "Please enter a search term.", MessageBoxIcon.Warning) },
            { "ImgUploadSuccess", ("Upload", "{0} image(s) uploaded successfully.", MessageBoxIcon.Information) },
            { "GeneralSuccess", ("Success", "{0}", MessageBoxIcon.Information) },
            { "GeneralSucess", ("Success", "{0}", MessageBoxIcon.Information) },
            { "GeneralError", ("Error", "{0}", MessageBoxIcon.Error) },
            { "GeneralCancel", ("Cancelled", "{0}", MessageBoxIcon.Information) },
            { "ConfirmQuestion", ("Confirm", "Are you sure you want to {0}?", MessageBoxIcon.Question) },
            { "ConfirmDelete", ("Confirm Delete", "Are you sure you want to delete this {0}?", MessageBoxIcon.Warning) },
            { "ConfirmDeleteBig", ("Confirm Delete", "{0}", MessageBoxIcon.Warning) }
        };

        public static void ShowMessageBox(string msgKey, string extra = "")
        {
            var msg = Messages[msgKey];
            MessageBox.Show(string.Format(msg.Text, extra), msg.Title, MessageBoxButtons.OK, msg.Icon);
        }

        /// <summary>
        /// The Confirm* keys ask Yes/No; the others only report and return OK.
        /// </summary>
        public static DialogResult ShowDialogMessageBox(string msgKey, string extra)
        {
            var msg = Messages[msgKey];
            var buttons = msgKey.StartsWith("Confirm") ? MessageBoxButtons.YesNo : MessageBoxButtons.OK;
            return MessageBox.Show(string.Format(msg.Text, extra), msg.Title, buttons, msg.Icon);
        }
    }
}
