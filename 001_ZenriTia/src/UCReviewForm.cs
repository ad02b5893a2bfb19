/*
 * Adds or edits a product review, with the form built in code. Load shows the customer and the
 * product, then looks up a review by complaint id. If one exists, its id goes into reviewId and
 * its rating and text fill the form, so Save updates it rather than adding. On save, a new review
 * also carries the product, complaint and customer fields, and sends the feedback message after
 * the add succeeds. The host form is then closed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Bunifu.UI.WinForms;

namespace ZenriTia
{
    /// <summary>
    /// Adds or edits the one product review (rating 1 to 5 and text) kept per complaint in
    /// tbl_product_reviews. A new review also sends the customer the feedback message. The host
    /// dialog closes after a save.
    /// </summary>
    public class UCReviewForm : UserControl
    {
        private readonly MySqlService sqlService = new MySqlService();
        private readonly string complaintId;
        private readonly string productId;
        private readonly string customerName;
        private readonly string customerMobile;
        /// <summary>
        /// Null until Load finds a review. Empty or null means btnSave adds; anything else means it
        /// updates this id.
        /// </summary>
        private string reviewId;

        private BunifuLabel lblCustomer;
        private BunifuLabel lblProduct;
        private BunifuLabel lblRating;
        private BunifuDropdown drpDownRating;
        private BunifuLabel lblReview;
        private BunifuTextBox txtReview;
        private Panel panel_bottom;
        private Button btnSave;

        public UCReviewForm(string complaintId, string productId, string customerName, string customerMobile, MainForm form)
        {
            InitializeComponent();
            this.complaintId = complaintId;
            this.productId = productId;
            this.customerName = customerName;
            this.customerMobile = customerMobile;
        }

        /// <summary>
        /// DialogResult None means a click on Save does not close the host dialog by itself;
        /// btnSave_Click closes it only after a successful save.
        /// </summary>
        private void InitializeComponent()
        {
            lblCustomer = new BunifuLabel { Location = new Point(15, 12) };
            lblProduct = new BunifuLabel { Location = new Point(15, 36) };
            lblRating = new BunifuLabel { Location = new Point(15, 68), Text = "Rating" };
            drpDownRating = new HelperFunctions().CreateDropdown(15, 88, new[] { "-- Select --", "1", "2", "3", "4", "5" });
            drpDownRating.DropDownStyle = ComboBoxStyle.DropDownList;
            lblReview = new BunifuLabel { Location = new Point(15, 132), Text = "Review" };
            txtReview = new BunifuTextBox { Location = new Point(15, 152), Size = new Size(285, 170), Multiline = true, PlaceholderText = "Customer feedback on the product" };
            panel_bottom = HelperFunctions.CreateButtonPanel();
            btnSave = HelperFunctions.CreateStyledButton("Save", 95);
            btnSave.DialogResult = DialogResult.None;
            panel_bottom.Controls.Add(btnSave);
            BackColor = Color.White;
            Font = new Font("Segoe UI", 9F);
            Name = "UCReviewForm";
            Size = new Size(319, 416);
            Controls.AddRange(new Control[] { lblCustomer, lblProduct, lblRating, drpDownRating, lblReview, txtReview, panel_bottom });
            Load += UCReviewForm_Load;
            btnSave.Click += btnSave_Click;
        }

        /// <summary>
        /// An existing review of this complaint is loaded for editing; without one the form adds.
        /// </summary>
        private async void UCReviewForm_Load(object sender, EventArgs e)
        {
            lblCustomer.Text = "Customer : " + customerName + " (" + customerMobile + ")";
            // Shows the cached product's name only when productId parses as an int and is in
            // GlobalCache.Products; otherwise "N/A".
            lblProduct.Text = "Product : " + (int.TryParse(productId, out int id) && GlobalCache.Products.TryGetValue(id, out var product)
                ? GeneralFunctions.GetStrValueOrNA(product, "name") : "N/A");
            try
            {
                var reviews = await sqlService.GetReviewData(complaintId, "complaint_id");
                // Only the first review found is used. With none, reviewId stays null and the form
                // adds.
                Dictionary<string, object> review = reviews.FirstOrDefault();
                if (review != null)
                {
                    reviewId = review["review_id"]?.ToString();
                    // Set as a string so that it matches one of the string items.
                    drpDownRating.SelectedItem = review["rating"]?.ToString();
                    txtReview.Text = review["review"]?.ToString();
                }
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("fetching product review", GlobalMsgs.MSG_FETCH_DATA_ERROR, "UCReviewForm_Load", ex);
            }
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            // Rejects both the placeholder (index 0) and no selection (index -1).
            if (drpDownRating.SelectedIndex <= 0)
            {
                GlobalMsgs.ShowMessageBox("NoSelection", "Rating");
                return;
            }

            var data = new Dictionary<string, object>
            {
                { "rating", Convert.ToInt32(drpDownRating.SelectedItem) },
                { "review", txtReview.Text.Trim() },
                { "user_id", Globals.CurrentUser.UserId }
            };
            bool isNew = string.IsNullOrEmpty(reviewId);
            if (isNew)
            {
                // Null when productId is not an integer.
                data["product_id"] = int.TryParse(productId, out int id) ? id : (object)null;
                data["complaint_id"] = complaintId;
                data["customer_name"] = customerName;
                data["customer_mobile"] = customerMobile;
            }

            btnSave.Enabled = false;
            try
            {
                // On add, reviewId is null.
                await sqlService.ManageProductReviews(isNew ? "add" : "upd", data, reviewId);
                // The feedback message goes out once, when the review is first recorded.
                if (isNew)
                {
                    await ApiCommService.SendFeedbackMsgAsync(customerName, customerMobile);
                }
                GlobalMsgs.ShowDialogMessageBox(isNew ? "RecordAdd" : "RecordEdit", "Review");
                // FindForm returns null when the control is not hosted on a form, and then nothing
                // is closed.
                FindForm()?.Close();
            }
            catch (Exception ex)
            {
                // Enabled again only on failure; a successful save closes the form instead.
                btnSave.Enabled = true;
                AppErrorHandler.HandleError("saving product review", "Review Save Failed", "UCReviewForm_btnSave_Click", ex);
            }
        }
    }
}
