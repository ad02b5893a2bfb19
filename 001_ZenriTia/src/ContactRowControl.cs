/*
 * Provides one editable contact row (a primary radio, name and mobile boxes, and add and remove
 * buttons) for a parent to arrange and listen to. Button clicks, and the radio becoming checked,
 * are re-raised as the row's own events with the row as sender. Typing a ten-digit mobile starts
 * an asynchronous lookup whose result is kept in a flag. ValidateRow reads that flag together with
 * the name and format checks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ZenriTia
{
    public partial class ContactRowControl : UserControl
    {
        /// <summary>
        /// Created once per row in the constructor and used only for the mobile lookup.
        /// </summary>
        private readonly MySqlService sqlService;

        public event EventHandler AddClicked;
        public event EventHandler RemoveClicked;
        public event EventHandler PrimaryChanged;
        /// <summary>
        /// Holds the result of the last completed lookup; each edit resets it to false, so a value
        /// that is not ten digits never counts as taken.
        /// </summary>
        private bool isMobileTaken;

        private string _partyId;
        public string PartyId
        {
            get => _partyId;
            set
            {
                _partyId = value;
                // A non-blank id sets the Name and Mobile labels to regular weight and clears the
                // red asterisk; a blank value leaves them unchanged.
                if (!string.IsNullOrWhiteSpace(_partyId))
                {
                    bunifuLabel9.Font = new Font("Segoe UI", 9, FontStyle.Regular);
                    bunifuLabel1.Font = new Font("Segoe UI", 9, FontStyle.Regular);
                    bunifuLabel7.Text = "";
                }
            }
        }

        public bool IsPrimary
        {
            get => radioPrimary.Checked;
            set => radioPrimary.Checked = value;
        }

        public string ContactName
        {
            get => txtName.Text;
            set => txtName.Text = value;
        }

        public string Mobile
        {
            get => txtMobile.Text;
            set => txtMobile.Text = value;
        }
        /// <summary>
        /// Here and in ShowRemoveButton the button stays visible either way; false disables it and
        /// turns it dark grey.
        /// </summary>
        public void ShowAddButton(bool show)
        {
            btnAdd.Visible = true; // always visible
            btnAdd.Enabled = show;
            btnAdd.BackColor = show ? Color.DodgerBlue : Color.DarkGray;
        }

        public void ShowRemoveButton(bool show)
        {
            btnRemove.Visible = true; // always visible
            btnRemove.Enabled = show;
            btnRemove.BackColor = show ? Color.DodgerBlue : Color.DarkGray;
        }
        public ContactRowControl()
        {
            InitializeComponent();
            sqlService = new MySqlService();

            // Forward control buttons
            btnAdd.Click += (s, e) => AddClicked?.Invoke(this, EventArgs.Empty);
            btnRemove.Click += (s, e) => RemoveClicked?.Invoke(this, EventArgs.Empty);

            // Only a change from unchecked to checked raises PrimaryChanged; unchecking raises
            // nothing.
            radioPrimary.CheckedChanged += (s, e) =>
            {
                if (radioPrimary.Checked)
                    PrimaryChanged?.Invoke(this, EventArgs.Empty);
            };
        }

        private async void txtMobile_TextChange(object sender, EventArgs e)
        {
            GeneralFunctions.HandlePaste(sender, 10);
            isMobileTaken = false;
            // Only a full ten-digit value such as 9876543210 is looked up, and PartyId is passed
            // with it; a nine-digit entry leaves the flag false.
            if (Regex.IsMatch(Mobile, @"^\d{10}$"))
            {
                isMobileTaken = await sqlService.CheckMobileNumber(Mobile, PartyId);
            }
        }

        /// <summary>
        /// Collects every failing check into errorMessage, one line each, and focuses only the
        /// first failing box. An empty mobile passes, and the taken check runs only when the format
        /// check passed. Example: a blank name with mobile 12345 gives two lines, and focus goes to
        /// the name box.
        /// </summary>
        public bool ValidateRow(int rowNumber, out string errorMessage)
        {
            var errors = new List<string>();
            bool isValid = true;

            // Validate Contact Name
            if (string.IsNullOrWhiteSpace(ContactName))
            {
                errors.Add($"- Please enter Contact Name at row {rowNumber}.");
                if (isValid) txtName.Focus();
                isValid = false;
            }

            // Validate Mobile number
            if (!Regex.IsMatch(Mobile, @"^\d{10}$") && !string.IsNullOrWhiteSpace(Mobile))
            {
                errors.Add($"- Mobile Number must be 10 digits at row {rowNumber}.");
                if (isValid) txtMobile.Focus();
                isValid = false;
            }

            // Validate mobile number of shopkeeper
            else if (!string.IsNullOrWhiteSpace(Mobile) && isMobileTaken)
            {
                errors.Add($"- The Mobile Number \"{Mobile}\" is already present with a shopkeeper at row {rowNumber}.");
                if (isValid) txtMobile.Focus();
                isValid = false;
            }

            errorMessage = string.Join(Environment.NewLine, errors);
            return isValid;
        }

    }
}
