/*
 * Shows one return record read-only. Load fetches the return by id and writes each field into its
 * label, using "N/A" for missing text. Numeric damage and status codes are turned into text
 * through lookup tables in Globals. The stored image list is then handed to the shared image
 * loader, along with the panel and the count label. Any exception is reported through
 * AppErrorHandler.
 */
using System;
using System.Windows.Forms;

namespace ZenriTia
{
    /// <summary>
    /// Shows one return (tbl_returns) read-only, with its images.
    /// </summary>
    public partial class UCReturnDetails : UserControl
    {
        private readonly MySqlService sqlService = new MySqlService();
        private readonly string returnId;

        public UCReturnDetails(string id, MainForm form)
        {
            InitializeComponent();
            returnId = id;
        }

        private async void UCReturnDetails_Load(object sender, EventArgs e)
        {
            try
            {
                var records = await sqlService.GetReturnData(returnId);
                // A null or empty result leaves every label at the "N/A" text set when the labels
                // were built.
                if (records == null || records.Count == 0)
                {
                    GlobalMsgs.ShowMessageBox("RecordNotFound", "Return");
                    return;
                }

                var record = records[0];
                lblCustomerName.Text = GeneralFunctions.GetStrValueOrNA(record, "customer_name");
                lblCustomerPhone.Text = GeneralFunctions.GetStrValueOrNA(record, "customer_phone");
                lblOrderId.Text = GeneralFunctions.GetStrValueOrNA(record, "order_id");
                lblProductId.Text = GeneralFunctions.GetStrValueOrNA(record, "product_id");
                lblSource.Text = GeneralFunctions.GetStrValueOrNA(record, "return_source");
                lblReturnDate.Text = GeneralFunctions.FormatSQLDate(record["return_date"]);
                // The stored number selects the text. A value Convert.ToInt32 cannot convert
                // throws here, and the catch leaves the labels below at "N/A".
                lblDamage.Text = Globals.DamageProStatus[Convert.ToInt32(record["product_damage"])];
                lblStatus.Text = Globals.ReturnProStatus[Convert.ToInt32(record["status"])];
                string addedBy = GlobalCache.GetCurrentUserFullName(GeneralFunctions.GetStringFieldValue(record, "user_id"));
                // An empty name from the cache is shown as "N/A".
                lblAddedBy.Text = addedBy.Length > 0 ? addedBy : "N/A";
                lblDateAt.Text = GeneralFunctions.FormatSQLDate(record["date_at"]);
                lblReason.Text = GeneralFunctions.GetStrValueOrNA(record, "reason");

                // A null field is passed on as null rather than as text.
                await GeneralFunctions.LoadAndDisplayImagesAsync(record["return_images"]?.ToString(), flowPanelImages,
                    "No images available.", lblImgCount, 100, 100);
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("fetching return details", GlobalMsgs.MSG_RETRIEVE_DATA_ERROR, "UCReturnDetails_Load", ex);
            }
        }
    }
}
