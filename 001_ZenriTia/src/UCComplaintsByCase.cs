/*
 * Lists every complaint tied to one mobile number in a read-only grid. The constructor stores the
 * number and creates the data services, then the Load event calls LoadComplaintsByMobileData. That
 * method fetches rows through GetComplaintsDataFromSQL, which delegates to
 * MySqlService.GetComplaintsDataByMobile. Each returned dictionary becomes thirteen display
 * strings added as one grid row. A loader window stays up for the whole load and is hidden in a
 * finally block.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;
using Bunifu.UI.WinForms;

namespace ZenriTia
{
    public partial class UCComplaintsByCase : UserControl
    {
        private readonly MySqlService sqlService;
        private readonly SQLiteService sqlLiteService;
        /// <summary>
        /// Set only by the constructor and read only by the Load handler. Calling
        /// LoadComplaintsByMobileData directly with another number leaves this value unchanged.
        /// </summary>
        private string caseMobileNo;

        public UCComplaintsByCase(string mobileNo)
        {
            InitializeComponent();
            sqlService = new MySqlService();
            sqlLiteService = new SQLiteService();
            dtGdViewComplaintsByCase.Rows.Clear();
            caseMobileNo = mobileNo;
            GeneralFunctions.AttachDataGridErrorLogger(dtGdViewComplaintsByCase, nameof(UCComplaintsByCase));
        }

        /// <summary>
        /// async void is required by the event signature. It cannot leak unhandled exceptions from
        /// the load, because LoadComplaintsByMobileData catches everything itself.
        /// </summary>
        private async void UCComplaintsByCase_Load(object sender, EventArgs e)
        {
            await LoadComplaintsByMobileData(caseMobileNo);
        }

        // Method to load complaints data into the grid
        public async Task LoadComplaintsByMobileData(string mobileNo)
        {
            LoaderForm loaderForm = new LoaderForm();
            loaderForm.Show(); // Show loader

            // Clearing before the fetch means a repeated call replaces the previous rows instead
            // of appending to them.
            dtGdViewComplaintsByCase.Rows.Clear();

            try
            {
                var complaintsData = await GetComplaintsDataFromSQL(1, mobileNo);

                int rowIndex = 1;
                if (complaintsData != null && complaintsData.Count > 0)
                {
                    foreach (var complaints in complaintsData)
                    {
                        // Dictionary keys follow the query's field names, which do not always
                        // match the grid column names. For example, customer_name fills the Name
                        // column and issue_details fills the Issue column.
                        string complaintCaseID = GeneralFunctions.GetStrValueOrNA(complaints, "case_id");
                        string complaintByName = GeneralFunctions.GetStrValueOrNA(complaints, "added_by");
                        string complaintName = GeneralFunctions.GetStrValueOrNA(complaints, "customer_name");
                        string complaintCustomerMobile = GeneralFunctions.GetStrValueOrNA(complaints, "customer_mobile");
                        string complaintBy = GeneralFunctions.GetStrValueOrNA(complaints, "complaint_by");
                        string complaintCustomerAddress = GeneralFunctions.GetStrValueOrNA(complaints, "customer_address");
                        string complaintPinCode = GeneralFunctions.GetStrValueOrNA(complaints, "pin_code");
                        string complaintProduct = GeneralFunctions.GetStrValueOrNA(complaints, "product");
                        string complaintIssue = GeneralFunctions.GetStrValueOrNA(complaints, "issue_details");
                        string complaintAssignTo = GeneralFunctions.GetStrValueOrNA(complaints, "assign_to");
                        string complaintCount = GeneralFunctions.GetStrValueOrNA(complaints, "complaint_count");
                        string complaintStatus = GeneralFunctions.GetStrValueOrNA(complaints, "status");
                        // TryGetValue leaves the object null when the key is absent. The null
                        // check then passes null to FormatSQLDate rather than calling ToString on
                        // a missing value.
                        complaints.TryGetValue("assign_date", out var assignDateObj);
                        string complaintAssignedDate = GeneralFunctions.FormatSQLDate(assignDateObj != null ? assignDateObj.ToString() : null);
                        complaints.TryGetValue("date_at", out var addedDateObj);
                        string complaintsDate = GeneralFunctions.FormatSQLDate(addedDateObj != null ? addedDateObj.ToString() : null);

                        // Status is stored as an integer code and mapped to a label through
                        // Globals.ComplaintStatus. A non-numeric value such as "abc" keeps
                        // "Invalid status". A number that is not a key in the map, such as "99"
                        // when absent, shows "Unknown".
                        string compStatus = "Invalid status";
                        if (int.TryParse(complaintStatus, out int companiesStatus))
                        {
                            if (Globals.ComplaintStatus.ContainsKey(companiesStatus))
                            {
                                compStatus = Globals.ComplaintStatus[companiesStatus];
                            }
                            else
                            {
                                compStatus = "Unknown";
                            }
                        }

                        int complaintCaseID_Int;
                        int.TryParse(complaintCaseID, out complaintCaseID_Int);
                        // Values go in the order of the designer's 13 columns (case_id … status).
                        dtGdViewComplaintsByCase.Rows.Add(
                            complaintCaseID,
                            complaintsDate,
                            complaintByName,
                            complaintName,
                            complaintCustomerMobile,
                            complaintBy,
                            complaintCustomerAddress,
                            complaintPinCode,
                            complaintProduct,
                            complaintIssue,
                            complaintAssignTo,
                            complaintAssignedDate,
                            compStatus
                        );
                        rowIndex++;
                    }
                }
                else
                {
                    // This branch runs for both a null list and an empty one. It also runs when
                    // the fetch failed, because GetComplaintsDataFromSQL turns errors into an
                    // empty list.
                    GlobalMsgs.ShowMessageBox("NoDataFound", "");
                }
            }
            catch (Exception ex)
            {
                // Reached mainly by errors while building rows, since fetch errors are already
                // handled in GetComplaintsDataFromSQL. Rows added before the failure stay in the
                // grid.
                AppErrorHandler.HandleError("loading Complaints (by mobile) data", GlobalMsgs.MSG_LISTING_ERROR, "UCComplaintsByCase_LoadComplaintsData", ex, true);
            }
            finally
            {

                loaderForm.Hide(); // Hide loader
            }
        }

        // Method to fetch complaints data from SQL database
        public async Task<List<Dictionary<string, object>>> GetComplaintsDataFromSQL(int pageNumber, string mobileNo)
        {
            try
            {
                // Service exceptions are reported here and never reach the caller. The caller
                // therefore cannot tell a failed query from one that matched no complaints.
                return await sqlService.GetComplaintsDataByMobile(mobileNo);
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError($"fetching complaints data", GlobalMsgs.MSG_FETCH_DATA_ERROR, "UCComplaintsByCase_GetComplaintsDataFromSQL", ex, true);
                return new List<Dictionary<string, object>>(); // Return empty list on error
            }
        }

    }
}
