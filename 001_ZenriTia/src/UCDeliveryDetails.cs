/*
 * Loads one delivery by its id when the control loads, then fills the read-only boxes from that
 * row's named fields. The order and payment fields hold JSON text, which is turned into one line
 * per entry. The image field is handed to a shared loader that fills the image panel and the count
 * label.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace ZenriTia
{
    /// <summary>
    /// One delivery of tbl_deliveries, read-only, in the dialog that the delivery list opens.
    /// </summary>
    public partial class UCDeliveryDetails : UserControl
    {
        /// <summary>
        /// Each control creates its own service instance.
        /// </summary>
        private readonly MySqlService sqlService = new MySqlService();
        private readonly string deliveryId;

        public UCDeliveryDetails(string id, MainForm form)
        {
            InitializeComponent();
            deliveryId = id;
        }

        /// <summary>
        /// The whole body sits in one try block, so a failure in this async void handler is
        /// reported instead of escaping it.
        /// </summary>
        private async void UCDeliveryDetails_Load(object sender, EventArgs e)
        {
            try
            {
                // An empty result gives null through FirstOrDefault, which is handled just below;
                // if there are several rows, only the first is shown.
                var delivery = (await sqlService.GetDeliveryData(deliveryId)).FirstOrDefault();
                if (delivery == null)
                {
                    // Returning here leaves every box at its empty designer state.
                    GlobalMsgs.ShowMessageBox("RecordNotFound", "delivery");
                    return;
                }

                txtCustomerName.Text = GeneralFunctions.GetStrValueOrNA(delivery, "customer_name");
                txtMobile.Text = GeneralFunctions.GetStrValueOrNA(delivery, "mobile");
                txtContactPerson.Text = GeneralFunctions.GetStrValueOrNA(delivery, "email");
                txtShopNo.Text = GeneralFunctions.GetStrValueOrNA(delivery, "shop_no");
                txtPinCode.Text = GeneralFunctions.GetStrValueOrNA(delivery, "pin_code");
                txtAddress.Text = GeneralFunctions.GetStrValueOrNA(delivery, "address");
                txtStatus.Text = GeneralFunctions.GetStrValueOrNA(delivery, "status");
                txtNote.Text = GeneralFunctions.GetStrValueOrNA(delivery, "meeting_conversation");
                txtAddBy.Text = GeneralFunctions.GetStrValueOrNA(delivery, "add_by");
                txtDateAt.Text = GeneralFunctions.FormatSQLDate(delivery["date_at"]);

                // Only an "Open" delivery has an order and a payment; the others show N/A.
                var products = JsonConvert.DeserializeObject<List<DeliveryProductDetail>>(GeneralFunctions.GetStringFieldValue(delivery, "order_details"));
                // A null or empty list shows N/A; two products give two lines, such as "Fan : 2".
                txtOrderDetails.Text = products?.Count > 0
                    ? string.Join(Environment.NewLine, products.Select(p => $"{p.Name} : {p.Quantity}"))
                    : "N/A";
                var payment = JsonConvert.DeserializeObject<Dictionary<string, string>>(GeneralFunctions.GetStringFieldValue(delivery, "payment_detail"));
                // Only null shows N/A; an empty JSON object gives a blank box.
                txtPaymentDetails.Text = payment != null
                    ? string.Join(Environment.NewLine, payment.Select(kv => $"{kv.Key} : {kv.Value}"))
                    : "N/A";
                await GeneralFunctions.LoadAndDisplayImagesAsync(GeneralFunctions.GetStringFieldValue(delivery, "image"), flowPanelImages,
                    "No images available.", lblImgCount, 100, 100);
            }
            catch (Exception ex)
            {
                // Any failure lands here, including bad JSON; boxes filled before the failure keep
                // their text.
                AppErrorHandler.HandleError("loading delivery details", GlobalMsgs.MSG_FETCH_DATA_ERROR, "UCDeliveryDetails_Load", ex, true);
            }
        }
    }
}
