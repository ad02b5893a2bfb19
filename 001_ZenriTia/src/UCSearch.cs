using System;
using System.Windows.Forms;

namespace ZenriTia
{
    public partial class UCSearch : UserControl
    {
        /// <summary>
        /// Raised only with a non-empty trimmed term, after the reset box has replaced the search
        /// box.
        /// </summary>
        public event Action<string> SearchTermChanged;

        public UCSearch()
        {
            InitializeComponent();
        }

        // Purpose:
        // This function is used to clear the search term
        // It sets the text of the txtBoxSearch to an empty string

        public void ClearSearchTerm()
        {
            txtBoxSearch.Text = string.Empty;
        }

        // Purpose:
        // This function is used to set the focus ready for when the user
        // moves to the tab

        public void SetFocus()
        {
            // Deferred with BeginInvoke so the focus and caret change run after the current
            // handler, such as Load, has returned.
            this.BeginInvoke(new Action(() =>
            {
                txtBoxSearch.Focus();

                if (!string.IsNullOrWhiteSpace(txtBoxSearch.Text))
                {
                    txtBoxSearch.SelectionStart = txtBoxSearch.Text.Length; // moves the cursor to the end of the thing so people dont have to
                    txtBoxSearch.SelectionLength = 0; // get rid of selection since there is no to avoid confusion
                }
            }));
        }

        // Purpose:
        // This function is used to display the reset button and hide the search button
        // when the user clicks the search button or presses enter
        // It also calls the SearchTermChanged event to notify the parent form

        private void txtBoxSearch_OnIconRightClick(object sender, EventArgs e)
        {
            string searchTerm = txtBoxSearch.Text.Trim();
            performSearch(searchTerm);
        }

        // Purpose:
        // This function is used to fetch the text from the textbox when the user presses the
        // Enter key and calls the performSearch function to display the reset button and
        // hide the search button

        private void txtBoxSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                string searchTerm = txtBoxSearch.Text.Trim();
                performSearch(searchTerm);
            }
            
            if (e.KeyCode == Keys.Escape)
            {
                this.Hide();
                GeneralFunctions.GoToMainForm(null);
            }
        }

        // Purpose:
        // Displays the reset search button and hides the search button when the user 
        // Presses the search button or Enter key in the search textbox
        // It also calls the SearchTermChanged event to notify the parent form

        private void performSearch(string searchTerm)
        {
            // Callers trim first, so input that is only whitespace arrives here empty and shows
            // the error instead of searching.
            if (!string.IsNullOrEmpty(searchTerm))
            {
                txtBoxResetSearch.Text = searchTerm;
                txtBoxSearch.Visible = false; // Hide the search button
                txtBoxResetSearch.Visible = true; // Show the reset button
                txtBoxResetSearch.Focus();

                // The boxes are swapped before the event is raised. If nothing is subscribed,
                // nothing is notified.
                SearchTermChanged?.Invoke(searchTerm); // notify the parent form
            }
            else
            {
                GlobalMsgs.ShowMessageBox("SearchError", "");
            }
        }


        // Purpose:
        // This function is used to change the UI back to the search button from textbox

        private void txtBoxResetSearch_OnIconRightClick(object sender, EventArgs e)
        {
            // The search box keeps its previous text, so the old term is still there when it
            // reappears.
            txtBoxResetSearch.Visible = false;
            txtBoxSearch.Visible = true;
            GeneralFunctions.GoToMainForm(null);
        }

        private void txtBoxResetSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter in the reset box searches again with its edited text, and the reset box
                // stays shown.
                string searchTerm = txtBoxResetSearch.Text.Trim();
                performSearch(searchTerm);
            }

            if (e.KeyCode == Keys.Escape)
            {
                this.Hide();
                GeneralFunctions.GoToMainForm(null);
            }
        }

        private void UCSearch_Load(object sender, EventArgs e)
        {
            SetFocus();
        }
    }
}
