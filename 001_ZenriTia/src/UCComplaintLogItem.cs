/*
 * Shows one complaint log entry: the constructor stores the log id and builds the designer layout,
 * then the Load handler queries logs matching that id and hands the first row to SetLogDetails,
 * which fills the labels, the notes box and the image panel.
 */
using Bunifu.UI.WinForms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZenriTia
{
    public partial class UCComplaintLogItem : UserControl
    {
        private readonly MySqlService sqlService;

        private string complaintLogId = String.Empty;

       

        public UCComplaintLogItem(string docId)
        {
            sqlService = new MySqlService();

            complaintLogId = docId;

            InitializeComponent();
        }

        private async void UCComplaintLogItem_Load(object sender, EventArgs e)
        {
            // The stored id is matched against the "log_id" column.
            var logInfos = await sqlService.GetComplaintLogsAsync(complaintLogId, "log_id");

            // Only the first returned row is displayed.
            SetLogDetails(logInfos[0]);
        }

        /// <summary>
        /// Reads each column by key from the row dictionary, so every key used below must be
        /// present in it.
        /// </summary>
        public async void SetLogDetails(Dictionary<string,object> log)
        {
            var toolTip = new ToolTip();

            lblStatus.Text = log["status"].ToString();
            lblUser.Text = log["first_name"].ToString() + " " + log["last_name"].ToString();
            lblActionTaken.Text = log["action_taken"].ToString();
            lblDate.Text = GeneralFunctions.FormatSQLDate(log["date_at"]);
            // Null values fall back to placeholder text.
            lblAssignee.Text = log["assignee_name"]?.ToString() ?? "N/A";
            txtNotes.Text = log["action_notes"]?.ToString() ?? "(No notes)";

            txtNotes.ReadOnly = true;

            // Images go into the flow panel as 75x75 thumbnails, and the count label is updated.
            await GeneralFunctions.LoadAndDisplayImagesAsync(log["image_url"]?.ToString(), flowPanelUploadedImg, "No images available.", lblImgCount, 75, 75);
        }

       
        private void pictureBoxImage_MouseEnter(object sender, EventArgs e)
        {
            // Changes the cursor for the whole control, not only for the sender.
            this.Cursor = Cursors.Hand;
        }

        private void pictureBoxImage_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }
    }
}
