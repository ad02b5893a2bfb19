using System.Drawing;
using System.Windows.Forms;
using Bunifu.UI.WinForms;

namespace ZenriTia
{
    partial class UCReturnDetails
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            groupBoxDetails = new GroupBox { Text = "Return Details", Location = new Point(10, 5), Size = new Size(489, 370) };
            lblCustomerName = AddRow("Customer Name :", 0);
            lblCustomerPhone = AddRow("Customer Phone :", 1);
            lblOrderId = AddRow("Order Id :", 2);
            lblProductId = AddRow("Product Id :", 3);
            lblSource = AddRow("Return From :", 4);
            lblReturnDate = AddRow("Return Date :", 5);
            lblDamage = AddRow("Damage Status :", 6);
            lblStatus = AddRow("Return Status :", 7);
            lblAddedBy = AddRow("Added By :", 8);
            lblDateAt = AddRow("Date Added :", 9);
            lblReason = AddRow("Reason :", 10);
            lblReason.AutoSize = false;
            lblReason.Size = new Size(310, 60);

            groupBoxImages = new GroupBox { Text = "Return Images", Location = new Point(10, 380), Size = new Size(489, 190) };
            lblImgCountCaption = new BunifuLabel { Text = "Images :", Location = new Point(15, 22) };
            lblImgCount = new BunifuLabel { Text = "0", Location = new Point(70, 22) };
            flowPanelImages = new FlowLayoutPanel { Location = new Point(10, 45), Size = new Size(469, 135), AutoScroll = true };
            groupBoxImages.Controls.AddRange(new Control[] { lblImgCountCaption, lblImgCount, flowPanelImages });

            Dock = DockStyle.Fill;
            Font = new Font("Segoe UI", 9F);
            Name = "UCReturnDetails";
            Size = new Size(509, 581);
            Controls.AddRange(new Control[] { groupBoxDetails, groupBoxImages });
            Load += UCReturnDetails_Load;
        }

        /// <summary>
        /// A bold caption and its value label, 28 px a row.
        /// </summary>
        private BunifuLabel AddRow(string caption, int row)
        {
            var value = new BunifuLabel { Location = new Point(160, 25 + row * 28), Text = "N/A" };
            groupBoxDetails.Controls.Add(new BunifuLabel { Location = new Point(20, 25 + row * 28), Text = caption, Font = new Font("Segoe UI", 9F, FontStyle.Bold) });
            groupBoxDetails.Controls.Add(value);
            return value;
        }

        #endregion

        private GroupBox groupBoxDetails;
        private BunifuLabel lblCustomerName;
        private BunifuLabel lblCustomerPhone;
        private BunifuLabel lblOrderId;
        private BunifuLabel lblProductId;
        private BunifuLabel lblSource;
        private BunifuLabel lblReturnDate;
        private BunifuLabel lblDamage;
        private BunifuLabel lblStatus;
        private BunifuLabel lblAddedBy;
        private BunifuLabel lblDateAt;
        private BunifuLabel lblReason;
        private GroupBox groupBoxImages;
        private BunifuLabel lblImgCountCaption;
        private BunifuLabel lblImgCount;
        private FlowLayoutPanel flowPanelImages;
    }
}
