using Bunifu.UI.WinForms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using ZenriTia.Properties;

namespace ZenriTia
{
    internal class GeneralFunctions
    {
        public static string GetAppVersion(bool longVersion = false)
        {
            Version versionInfo = Assembly.GetExecutingAssembly().GetName().Version;
            if (longVersion)
            {
                return versionInfo.ToString();
            }
            else
            {
                return $"{versionInfo.Major}.{versionInfo.Minor}{versionInfo.Build}";
            }
        }

        public static void GoToMainForm(string userControl = null)
        {
            // If the main form is not open, nothing happens.
            if (Application.OpenForms["MainForm"] is MainForm mainForm)
            {
                if (!string.IsNullOrEmpty(userControl))
                {
                    mainForm.togglePanelMain(userControl);
                }
                else
                {
                    // With no control name given, the main form redisplays its currently active
                    // control.
                    mainForm.togglePanelMain(mainForm.ActiveUserControl);
                }
            }
        }

        public static bool HasVScrollBar(BunifuDataGridView datagrid)
        {
            return datagrid.Controls.OfType<ScrollBar>().Any(sb => sb.Visible && sb is VScrollBar);
        }

        public static bool HasHScrollBar(Bunifu.UI.WinForms.BunifuDataGridView datagrid)
        {
            return datagrid.Controls.OfType<ScrollBar>().Any(sb => sb.Visible && sb is HScrollBar);
        }

        public static string CapitalizeFirstLetter(string inputStr)
        {
            if (string.IsNullOrEmpty(inputStr))
            {
                // A null input is returned as an empty string, and an empty input is returned
                // unchanged.
                return inputStr ?? string.Empty;
            }

            return char.ToUpper(inputStr[0]) + inputStr.Substring(1);
        }

        public static void AdjustFlowPanelWidths(FlowLayoutPanel flowPanel)
        {
            const int spacing = 5;
            int childCount = flowPanel.Controls.Count;

            // Returning here with no children avoids dividing by zero.
            if (childCount == 0) return;

            int totalSpacing = spacing * (childCount - 1);
            // The free width is split evenly after the gaps. For example, a width of 500 with 3
            // children gives (500 - 10) / 3 = 163, and the remainder is left unused.
            int itemWidth = (flowPanel.Width - totalSpacing) / childCount;

            for (int i = 0; i < childCount; i++)
            {
                var ctrl = flowPanel.Controls[i];
                ctrl.Width = itemWidth;
                // Only the items between children get a right margin, so the last item ends flush
                // with the edge.
                ctrl.Margin = new Padding(0, 0, i < childCount - 1 ? spacing : 0, 0); // no trailing margin
            }
        }

        public static string GenerateToken(int length = 10,
                                        bool useUpper = true,
                                        bool useLower = true,
                                        bool useDigits = true,
                                        bool useSymbols = false)
        {
            const string upper = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            const string lower = "abcdefghijklmnopqrstuvwxyz";
            const string digits = "0123456789";
            const string symbols = "!@#$%^&*()_+-=[]{}|;:,.<>?";

            var charSetBuilder = new StringBuilder();

            if (useUpper) charSetBuilder.Append(upper);
            if (useLower) charSetBuilder.Append(lower);
            if (useDigits) charSetBuilder.Append(digits);
            if (useSymbols) charSetBuilder.Append(symbols);

            // With no set enabled, the modulo below would divide by zero, so an empty set is
            // rejected up front.
            if (charSetBuilder.Length == 0)
                throw new ArgumentException("At least one character set must be enabled.");

            var token = new StringBuilder(length);

            using (var rng = RandomNumberGenerator.Create())
            {
                byte[] buffer = new byte[4];
                for (int i = 0; i < length; i++)
                {
                    rng.GetBytes(buffer);
                    // Each character costs four fresh random bytes, which are reduced modulo the
                    // enabled set size. With upper, lower and digits enabled the set has 62
                    // characters, so the index is the value mod 62, in the range 0 to 61.
                    int index = (int)(BitConverter.ToUInt32(buffer, 0) % (uint)charSetBuilder.Length);
                    token.Append(charSetBuilder[index]);
                }
            }

            return token.ToString();
        }

        public static string GenerateCaseId(string cityName, string stateName, int caseNo)
        {
            // The NCR city table is checked first. The state table is used only when the city is
            // not found, and "XX" is used when neither matches. Both lookups write into the same
            // out variable, so a missed city lookup does not leak into the result.
            if (!Globals.NCRCityCodes.TryGetValue(cityName, out string cityCode) &&
                !Globals.IndianStateCodes.TryGetValue(stateName, out cityCode))
            {
                cityCode = "XX";
            }

            DateTime now = DateTime.Today;

            string yearCode = now.ToString("yy");
            string monthCode = now.ToString("MM");
            string dayCode = now.ToString("dd");
            var datePart = yearCode + monthCode + dayCode;

            // The serial resets to 1 only when the case is created on 1 April, the first day of
            // the Indian financial year. On any other day it is caseNo + 1, so the caller must
            // pass the last serial used. For example, caseNo 41 on 5 May 2025 gives serial "0042"
            // and date part "250505".
            int newCaseNo = (now.Day == 1 && now.Month == 4) ? 1 : caseNo + 1;
            // D4 pads to at least four digits. Serials above 9999 simply grow longer, so the ID
            // length is not fixed.
            string serialPart = newCaseNo.ToString("D4");

            // The ID is the region code, then yyMMdd, then the serial, for example "XX" + "250505"
            // + "0042".
            return cityCode + datePart + serialPart;
        }

        public static string ReverseString(string original)
        {
            return new string(original.Reverse().ToArray());
        }

        public static Panel GenerateImgLabel(string text, string image, int x, int y)
        {
            Panel panel = new Panel
            {
                Width = 250,
                Height = 30,
                Location = new Point(x, y)
            };

            // Icon PictureBox (perfectly centered vertically)
            PictureBox icon = new PictureBox
            {
                Image = image == "info" ? Resources.info20 : Resources.accept20,
                Size = new Size(20, 20),
                Location = new Point(5, (panel.Height - 20) / 2), // True vertical center
                SizeMode = PictureBoxSizeMode.StretchImage
            };

            // Label for Text
            Label label = new Label
            {
                Text = text,
                Font = new Font("Segoe UI", 9),
                ForeColor = Color.Black,
                Height = panel.Height,
                Location = new Point(25, 0),
                AutoSize = false,
                Width = panel.Width - 30,
                TextAlign = ContentAlignment.MiddleLeft
            };

            panel.Controls.Add(icon);
            panel.Controls.Add(label);

            return panel;
        }

        public static PictureBox GenerateImgPictureBox(Image image, string imageUrl)
        {
            PictureBox thumbPictureBox = new PictureBox
            {
                Image = new Bitmap(image, new Size(125, 125)),
                SizeMode = PictureBoxSizeMode.Zoom,
                Width = 125,
                Height = 125,
                Margin = new Padding(5),
                Cursor = Cursors.Hand,
                Tag = imageUrl
            };

            return thumbPictureBox;
        }

        /// <summary>
        /// Validates that the "From" date is not greater than the "To" date.
        /// </summary>
        public static bool ValidateDateRange(DateTimePicker fromDatePicker, DateTimePicker toDatePicker)
        {
            DateTime from = fromDatePicker.Value;
            DateTime to = toDatePicker.Value;
            if (from > to)
            {
                return false;
            }

            // A picker at DateTime.MinValue on either side counts as an unset range.
            if (from == DateTime.MinValue || to == DateTime.MinValue)
            {
                return false;
            }

            return true;
        }

        public static string FormatServerVersion(string serverVersion)
        {
            if (string.IsNullOrWhiteSpace(serverVersion))
                return string.Empty;

            string[] versionParts = serverVersion.Split('.');

            // Ensure there are enough parts to create the desired format
            if (versionParts.Length >= 3)
            {
                // For example, "1.2.3" gives "1.23", matching the short app version form. A fourth
                // part is ignored.
                return versionParts[0] + "." + versionParts[1] + versionParts[2];
            }

            // Strings with fewer than three parts are returned unchanged.
            return serverVersion; // Fallback if the format is unexpected
        }

        public static Dictionary<string, string> GetPageParameters(string savedFilterStr)
        {
            // Pairs are separated by "||", and empty segments are skipped.
            var parameters1 = savedFilterStr.Split(new string[]
            {
                "||"
            }, StringSplitOptions.RemoveEmptyEntries);
            Dictionary<string, string> parameters = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string param in parameters1)
            {
                var parts = param.Split(new char[]
                {
                    '='
                }, 2);
                if (parts.Length == 2)
                {
                    // The text splits only on the first '='. Key lookups ignore case, and a later
                    // duplicate key overwrites an earlier one.
                    parameters[parts[0].Trim()] = parts[1].Trim();
                }
            }
            return parameters;
        }
        /// <summary>
        /// Get input text from Bunifu control with proper trimming
        /// </summary>
        public static string GetSanitizedInput(BunifuTextBox textBox)
        {
            if (textBox == null) return null;
            string input = textBox.Text?.Trim();
            // "N/A" is treated like an empty entry, mirroring the placeholder that GetStrValueOrNA
            // produces.
            return string.IsNullOrEmpty(input) || input.Equals("N/A", StringComparison.OrdinalIgnoreCase) ? null : input;
        }

        /// <summary>
        /// Safely retrieves a string value from the dictionary.
        /// </summary>
        public static string GetStringFieldValue(Dictionary<string, object> data, string key)
        {
            return data.ContainsKey(key) && data[key] != null ? data[key].ToString() : string.Empty;
        }

        public static string GetStrValueOrNA(Dictionary<string, object> data, string key)
        {
            string value = GetStringFieldValue(data, key);
            return !string.IsNullOrEmpty(value) ? value : "N/A";
        }

        public static string FormatSQLDate(object inputDate)
        {
            if (inputDate is null)
                return "N/A";

            if (inputDate is DateTime dt)
            {
                // Midnight DateTime values are treated as date-only, so the time is not shown.
                if (dt.TimeOfDay == TimeSpan.Zero)
                    return dt.ToString("dd MMMM yyyy", CultureInfo.InvariantCulture);
                else
                    return dt.ToString("dd MMMM yyyy hh:mm:ss tt", CultureInfo.InvariantCulture);
            }

            if (inputDate is string s)
            {
                if (string.IsNullOrWhiteSpace(s))
                    return "N/A";

                // Handle yyyy-MM-dd or dd-MM-yyyy cleanly
                string pattern = @"^(?:(\d{4})-(\d{2})-(\d{2})|(\d{2})-(\d{2})-(\d{4}))(?: 00:00:00)?$";

                // Date-only strings in either order, optionally followed by a midnight time, are
                // shown without a time.
                if (Regex.IsMatch(s, pattern))
                {
                    // Parse cleanly with known format order
                    string[] formats = { "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss", "dd-MM-yyyy", "dd-MM-yyyy HH:mm:ss" };
                    if (DateTime.TryParseExact(s, formats, CultureInfo.InvariantCulture, DateTimeStyles.None, out var parsedDate))
                    {
                        // Return date without time if it's exactly 00:00:00
                        return parsedDate.ToString("dd MMMM yyyy", CultureInfo.InvariantCulture);
                    }
                }

                // If not matching weird case also try normal
                if (DateTime.TryParseExact(s, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out var parsedDateTime))
                {
                    return parsedDateTime.ToString("dd MMMM yyyy hh:mm:ss tt", CultureInfo.InvariantCulture);
                }
                else if (DateTime.TryParse(s, out var parsedAny)) // fallback if someone sends "2025-04-19"
                {
                    return parsedAny.ToString("dd MMMM yyyy hh:mm:ss tt", CultureInfo.InvariantCulture);
                }
            }
            return "Invalid date";
        }

        public static string GetComplaintStatusLabel(object value)
        {
            if (value == null)
                return "Unknown";

            // Convert value safely to int based on its type
            int statusCode;

            // Small integer types are widened to int directly. Anything else is parsed from its
            // text form, and unparseable input is labelled "Unknown".
            switch (value)
            {
                case sbyte sb:
                    statusCode = (sbyte)sb;
                    break;
                case byte b:
                    statusCode = (byte)b;
                    break;
                case int i:
                    statusCode = (int)i;
                    break;
                case long l:
                    statusCode = (int)(long)l;
                    break;
                default:
                    // Try parsing string or other types
                    if (int.TryParse(value.ToString(), out int parsedStatus))
                        statusCode = parsedStatus;
                    else
                        return "Unknown";
                    break;
            }

            // Lookup and return label
            if (Globals.ComplaintStatus.TryGetValue(statusCode, out string statusLabel))
                return statusLabel;

            return "Unknown"; // fallback if status code not found
        }

        public static string GetActiveInactiveLabel(object value)
        {
            switch (value)
            {
                case bool b:
                    {
                        return b ? "Active" : "Inactive";
                    }
                default:
                    // Only 1, or true, counts as active. Null, unparseable text and all other
                    // numbers give "Inactive".
                    if (int.TryParse(value?.ToString(), out var intValue))
                    {
                        return intValue == 1 ? "Active" : "Inactive";
                    }
                    break;
            }
            return "Inactive";
        }

        public static string GetYesNoLabel(object value)
        {
            switch (value)
            {
                case bool b:
                    {
                        return b ? "Yes" : "No";
                    }
                default:
                    // Only 1, or true, counts as yes. Everything else gives "No".
                    if (int.TryParse(value?.ToString(), out var intValue))
                    {
                        return intValue == 1 ? "Yes" : "No";
                    }
                    break;
            }
            return "No";
        }

        public static string GetRupeeSymbol()
        {
            return "₹" + " ";
        }

        /// <summary>
        /// Resizes the columns of a DataGridView based on percentage values provided by the user.
        /// </summary>
        /// <param name="dataGridView">The DataGridView to resize.</param>
        /// <param name="parentPanel">The parent panel to adjust column widths to.</param>
        /// <param name="isScrollVisible">Whether the vertical scrollbar is visible.</param>
        /// <param name="columnWidthPercents">List of percentage values for column widths.</param>
        /// <param name="fillColumnIndex">Optional: Column index to be filled if columns do not total exactly 100%.</param>
        public static void ResizeDataColumnsByPercent(DataGridView dataGridView, Panel parentPanel, bool isScrollVisible, List<int> columnWidthPercents, int fillColumnIndex = -1)
        {
            // The lists must line up one to one. A fillColumnIndex outside the column range leaves
            // all columns at their percent widths.
            if (dataGridView.Columns.Count != columnWidthPercents.Count)
            {
                throw new ArgumentException("The number of columns must match the number of percentage values.");
            }

            int panelWidth = parentPanel.ClientSize.Width;

            // 20 px is reserved so the vertical scrollbar does not cause horizontal scrolling.
            if (isScrollVisible)
                panelWidth -= 20;

            // First, reset all autosize modes to None to prevent conflicts
            foreach (DataGridViewColumn col in dataGridView.Columns)
            {
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            }

            int totalAssignedWidth = panelWidth;

            // Apply the percentage-based widths (skip the one we want to fill if specified)
            for (int i = 0; i < dataGridView.Columns.Count; i++)
            {
                if (i == fillColumnIndex) continue;

                // Integer division drops fractions. For example, 30% of 733 gives 219, and the
                // leftover pixels go only to the fill column.
                // Held at MinimumWidth, as .NET does; Mono throws below it.
                int colWidth = Math.Max((panelWidth * columnWidthPercents[i]) / 100, dataGridView.Columns[i].MinimumWidth);
                dataGridView.Columns[i].Width = colWidth;
                totalAssignedWidth -= colWidth;
            }

            // Fill the remaining space into the specified column to fill
            if (fillColumnIndex >= 0 && fillColumnIndex < dataGridView.Columns.Count)
            {
                dataGridView.Columns[fillColumnIndex].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                // If the other columns already take the full width, the fill column gets a 50 px
                // minimum.
                dataGridView.Columns[fillColumnIndex].Width = totalAssignedWidth > 0 ? totalAssignedWidth : 50;
            }

            dataGridView.Refresh(); // apply resizing immediately
        }

        /// <summary>
        /// Removes the leading WHERE keyword from a SQL WHERE clause for use in raw queries.
        /// </summary>
        /// <param name="whereClause">The original WHERE clause in the format "WHERE column = 'value'" etc.</param>
        /// <returns>The modified WHERE clause without the WHERE keyword.</returns>
        public static string RemoveWhereKeyword(string whereClause)
        {
            if (string.IsNullOrWhiteSpace(whereClause))
                return string.Empty;

            string trimmed = whereClause.Trim();

            // Remove standard WHERE keyword
            if (trimmed.StartsWith("WHERE ", StringComparison.OrdinalIgnoreCase))
            {
                // "WHERE " is 6 characters, as is "1 AND ", and "1=1 AND " is 8, so each Substring
                // drops exactly its prefix.
                return trimmed.Substring(6).Trim(); // Remove 'WHERE' and trim again
            }

            // Remove weird case WHERE 1 case
            if (trimmed.StartsWith("1 AND ", StringComparison.OrdinalIgnoreCase))
            {
                return trimmed.Substring(6).Trim(); // Remove first 'WHERE 1' and trim again
            }

            // Remove weird case WHERE 1=1 case
            if (trimmed.StartsWith("1=1 AND ", StringComparison.OrdinalIgnoreCase))
            {
                return trimmed.Substring(8).Trim(); // Remove first 'WHERE 1=1' and trim again
            }

            // Remove weird case WHERE 1=1 case only
            if (trimmed == "1=1")
            {
                return string.Empty;
            }

            // If no WHERE found, return as is
            return trimmed;
        }

        /// <summary>
        /// Returns the screen location just below the given text box for positioning the popup form.
        /// </summary>
        public static Point RepositionProductPopup(BunifuTextBox textBox)
        {
            Point screenLoc = textBox.PointToScreen(Point.Empty);
            return new Point(screenLoc.X, screenLoc.Y + textBox.Height);
        }

        public static decimal CalculateReverseGst(decimal unitPrice, decimal gstRate)
        {
            // This strips GST out of an inclusive price. For example, 118 at 18% gives 100.
            decimal basePrice = unitPrice / (1 + gstRate / 100);
            return basePrice;
        }

        public static decimal CalculateDiscount(decimal unitPrice, decimal discountRate)
        {
            // For example, 200 at a 10% rate gives a discount of 20.
            decimal discountAmount = unitPrice * (discountRate / 100);
            return discountAmount;
        }

        public static (decimal taxableValue, decimal taxableTotal, decimal totalValue, decimal totalDiscountedValue) CalculateGstValues(decimal unitPrice, decimal quantity, decimal gstRate, decimal discount)
        {
            // The unit price is treated as GST-inclusive. The discount applies to the pre-tax
            // base, and GST is then reapplied to the discounted rate. For example, price 118, GST
            // 18, discount 10 and quantity 2 give: base 100, discount 10 per unit, rate 90, total
            // 212.40, taxable 180, GST portion 32.40 and discount total 20.
            decimal basePrice = unitPrice / (1 + gstRate / 100);
            // A zero or negative discount rate gives no discount amount at all.
            decimal discountAmt = discount > 0 ? basePrice * (discount / 100) : decimal.Zero;

            // Calculate the total discount
            decimal discountTotal = discountAmt * quantity;

            // Calculate the rate after discount
            decimal rateAfterDiscount = basePrice - discountAmt;

            // Calculate the total value considering quantity, GST rate, and applying discount first
            decimal totalValue = rateAfterDiscount * (1 + gstRate / 100) * quantity;

            // Calculate the total taxable value without GST
            decimal taxableValue = rateAfterDiscount * quantity;

            // Calculate the taxable total (the GST portion after discount)
            decimal taxableTotal = totalValue - taxableValue;

            // The tuple order is taxable value, GST amount, gross total, discount total. Callers
            // unpacking by position depend on this order.
            return (taxableValue, taxableTotal, totalValue, discountTotal);
        }

        /// <summary>
        /// Generates the Order Number.
        /// </summary>
        public static string GetOrderNumber(string prevOrderNum)
        {
            int currentCount;

            if (string.IsNullOrWhiteSpace(prevOrderNum))
            {
                // If there's no previous invoice number, start from 1.
                currentCount = 1;
            }
            else
            {
                // Split the previous invoice number. New format: Prefix-02500001.
                string[] parts = prevOrderNum.Split('-');
                // The counter after the first '-' is parsed as an integer, so leading zeros are
                // dropped before the increment. For example, "WLX-02500001" gives 2500001, then
                // 2500002.
                if (parts.Length < 2 || !int.TryParse(parts[1], out currentCount))
                    return string.Empty;
                // Increment for genuine sequential generation.
                currentCount++;
            }

            // Format the number as a 3-digit string with padded zeros.
            string formattedInvoiceNum = FormatInvoiceNumber(currentCount);
            // The new number is re-padded to only three digits, so a parsed value of 2500002
            // becomes "WLX-2500002".
            return $"{"WLX-"}{formattedInvoiceNum}";
        }

        /// <summary>
        /// Generates the next invoice number based on the previous invoice number using the current Indian financial year.
        /// Expected previous invoice number format: MMPL/UP/26-27/001
        /// The sequence resets automatically when a new financial year starts.
        /// </summary>
        public static string GetInvoiceNumber(string prevInvNum, int paddingLength = 3)
        {
            // The year is taken from the local clock, so the same previous number can yield a
            // reset or an increment depending on the run date.
            string currentFY = GetFinancialYear(DateTime.Now);

            // Default values
            string startYear = string.Empty;
            string invCounter = string.Empty;

            // Format the first invoice of the FY (e.g., "001")
            string firstInvoice = 1.ToString($"D{paddingLength}");

            if (string.IsNullOrWhiteSpace(prevInvNum))
            {
                // No previous invoice number: start with the current FY.
                return "MMPL/UP/" + currentFY + "/" + firstInvoice;
            }
            else
            {
                // Split the previous invoice number and retrieve the FY part.
                string[] parts = prevInvNum.Split('/');

                // The number must have at least four '/'-separated parts. The year is expected at
                // index 2 and the counter at index 3.
                if (parts.Length < 4)
                    return string.Empty;

                // Extract the financial year part from the invoice number.
                startYear = parts[2]; // e.g., "26-27"
                invCounter = parts[3];
            }

            // If the current FY differs from that of the previous invoice, reset to "001"
            if (!IsSameFinancialYear(startYear, currentFY))
            {
                return "MMPL/UP/" + currentFY + "/" + firstInvoice;
            }

            // Since FY matches, attempt to increment the numeric counter.
            if (int.TryParse(invCounter, out int currentCount))
            {
                currentCount++;
                string formattedInvoiceNum = FormatInvoiceNumber(currentCount);
                // The year label from the previous number is reused, which matches the current
                // year because of the check above.
                return "MMPL/UP/" + startYear + "/" + formattedInvoiceNum;
            }

            // Fallback: if the counter isn't numeric, return an empty string.
            return string.Empty;
        }

        /// <summary>
        /// Returns the Indian financial year for the given date in a custom format.
        /// The format string may include placeholders:
        /// {startYYYY}, {endYYYY}, {startYY}, {endYY}.
        /// For example:
        /// GetFinancialYear(new DateTime(2025, 4, 1), "{startYY}-{endYY}") returns "25-26".
        /// </summary>
        /// <param name="date">The date to determine the financial year.</param>
        /// <param name="format">The format string for the financial year.</param>
        /// <returns>The formatted financial year string.</returns>
        public static string GetFinancialYear(DateTime date, string format = "{startYY}-{endYY}")
        {
            // The Indian financial year starts in April. For example, 15 March 2025 falls in
            // "24-25", and 1 April 2025 falls in "25-26".
            int startYear = date.Month >= 4 ? date.Year : date.Year - 1;
            int endYear = startYear + 1;
            string startYY = (startYear % 100).ToString("D2");
            string endYY = (endYear % 100).ToString("D2");
            string startYYYY = startYear.ToString("D4");
            string endYYYY = endYear.ToString("D4");

            // Replace placeholders with actual values.
            return format.Replace("{startYYYY}", startYYYY)
                         .Replace("{endYYYY}", endYYYY)
                         .Replace("{startYY}", startYY)
                         .Replace("{endYY}", endYY);
        }

        /// <summary>
        /// Formats an integer invoice number by padding it with zeros.
        /// If the number is less than 10, it returns "00X"
        /// If the number is less than 100, it returns "0XX".
        /// For larger numbers, it returns the number as is.
        /// </summary>
        private static string FormatInvoiceNumber(int number)
        {
            // For example, 7 gives "007", 42 gives "042", and 1234 gives "1234" unpadded.
            if (number < 10)
                return $"00{number}";
            else if (number < 100)
                return $"0{number}";
            else
                return number.ToString();
        }

        /// <summary>
        /// Compares two Indian financial year strings (e.g., "24-25", "2024-25", 2026-27) and returns true if they represent the same starting year.
        /// </summary>
        public static bool IsSameFinancialYear(string fy1, string fy2)
        {
            return GetStartYear(fy1) == GetStartYear(fy2);
        }

        /// <summary>
        /// Parses a financial year string (e.g., "24-25", "2024-25", "2024-2025") and returns the starting year as an integer.
        /// Returns -1 if the format is unrecognized.
        /// </summary>
        private static int GetStartYear(string fy)
        {
            if (string.IsNullOrWhiteSpace(fy))
                return -1;

            string[] parts = fy.Split('-');
            // Any string without exactly one hyphen gives -1, and two such strings compare as the
            // same year.
            if (parts.Length != 2)
                return -1;

            string startPart = parts[0].Trim();

            // Case 1: Two-digit year format (e.g., "24")
            // Convert to full year: 2000 + (value)
            if (startPart.Length == 2 && int.TryParse(startPart, out int yy))
            {
                // Two-digit years are always read as 20xx, so "24-25" and "2024-25" compare equal.
                return 2000 + yy;
            }

            // Case 2: Four-digit year format (e.g., "2024")
            if (startPart.Length == 4 && int.TryParse(startPart, out int yyyy))
            {
                return yyyy;
            }

            return -1; // Unrecognized format
        }

        /// <summary>
        /// Returns GST state code based on GST number (first 2 digits) 
        /// or falls back to state name if GST number is missing or invalid.
        /// </summary>
        public static string GetGstStateCode(string gstNumber, string stateName)
        {
            // Try extracting state code from GST number
            if (!string.IsNullOrWhiteSpace(gstNumber) && gstNumber.Length >= 2)
            {
                string prefix = gstNumber.Substring(0, 2);
                // The two-character prefix must be one of the known codes in the dictionary's
                // values. Otherwise the state name, trimmed and used as the key, decides the code.
                if (Globals.gstStateCodes.ContainsValue(prefix))
                {
                    return prefix; // Valid code found from number
                }
            }

            // Fallback to resolving from state name
            if (!string.IsNullOrWhiteSpace(stateName))
            {
                string cleanedState = stateName.Trim();

                if (Globals.gstStateCodes.TryGetValue(cleanedState, out var codeFromName))
                {
                    return codeFromName;
                }
            }

            return "NA"; // Fallback if no matching state/code
        }

        public static void CenterWidthControl(Control control, Control container)
        {
            // Ensure the control has its preferred size calculated
            control.Size = control.PreferredSize;

            // Calculate the center X position of the container
            int newX = (container.Width - control.Width) / 2;

            // Keep the existing Y position
            int newY = control.Location.Y;

            // Set the new location
            control.Location = new Point(newX, newY);
        }

        public static void CenterWidthControlByWidth(Control control, int containerWidth)
        {
            // Ensure the control has its preferred size calculated
            control.Size = control.PreferredSize;

            // Calculate the center X position of the container
            int newX = (containerWidth - control.Width) / 2;

            // Keep the existing Y position
            int newY = control.Location.Y;

            // Set the new location
            control.Location = new Point(newX, newY);
        }

        public static void CenterControl(Control control, Control container)
        {
            // Ensure the control has its preferred size calculated
            control.Size = control.PreferredSize;

            // Calculate the center X and Y positions of the container
            int newX = (container.Width - control.Width) / 2;
            int newY = (container.Height - control.Height) / 2;

            // Set the new location
            control.Location = new Point(newX, newY);
        }

        /// <summary>
        /// Handles key press events for numeric TextBoxes, allowing only digits and an optional decimal point.
        /// Enforces a maximum length constraint.
        /// </summary>
        /// <param name="e">The KeyPressEventArgs from the TextBox key press event.</param>
        /// <param name="currentText">The current text in the TextBox (to check for existing decimal point).</param>
        /// <param name="maxLength">The maximum allowed length of the text.</param>
        /// <param name="allowDecimal">Indicates whether decimal values are allowed. Defaults to false (integer only).</param>
        public static void HandleNumericInput(KeyPressEventArgs e, string currentText, int maxLength, bool allowDecimal = false)
        {
            // Allow control keys (backspace, delete, etc.)
            if (char.IsControl(e.KeyChar))
            {
                return;
            }

            // Handle decimal point: Allow only once if decimal is allowed
            if (allowDecimal && e.KeyChar == '.' && !currentText.Contains("."))
            {
                return;
            }

            // Calculate the new text after adding the pressed key
            string newText = currentText + e.KeyChar;

            // If the new text exceeds the max length, handle it
            if (maxLength > 0 && newText.Length > maxLength)
            {
                e.Handled = true;  // Block input if max length is reached
                return;
            }

            // Allow only numeric characters (0-9)
            if (char.IsDigit(e.KeyChar))
            {
                return;
            }

            // Block all other characters (non-numeric, non-control keys)
            e.Handled = true;
        }

        public static void HandleNumericKeyPress(object sender, KeyPressEventArgs e, int maxLength)
        {
            // Allow only digits and backspace
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
                return;
            }

            // Block input if max length reached
            if (sender is TextBox tb && tb.Text.Length >= maxLength && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        public static void HandlePaste(object sender, int limit)
        {
            if (sender is TextBox tb)
            {
                // After a paste, every non-digit is stripped and the text is cut to the limit.
                string digitsOnly = new string(tb.Text.Where(char.IsDigit).ToArray());

                if (digitsOnly.Length > limit)
                    digitsOnly = digitsOnly.Substring(0, limit);

                if (tb.Text != digitsOnly)
                {
                    int selectionStart = tb.SelectionStart;
                    tb.Text = digitsOnly;
                    // The caret is clamped so it never points past the shortened text.
                    tb.SelectionStart = Math.Min(selectionStart, digitsOnly.Length);
                }
            }
        }

        /// <summary>
        /// Resets all controls inside a given parent control (Form, Panel, GroupBox, etc.).
        /// </summary>
        /// <param name="parentControl">The parent control whose child controls need to be reset.</param>
        public static void ResetFormFields(Control parentControl)
        {
            foreach (Control ctrl in parentControl.Controls)
            {
                ResetControl(ctrl);
            }
        }

        /// <summary>
        /// Resets an individual control based on its type.
        /// </summary>
        private static void ResetControl(Control ctrl)
        {
            // Clear-able text controls are emptied, combos are deselected, checks and radios are
            // unticked, and images are removed. Other control types only have their children
            // visited.
            if (ctrl is TextBox)
            {
                ((TextBox)ctrl).Clear();
            }
            else if (ctrl is BunifuTextBox)
            {
                ((BunifuTextBox)ctrl).Clear();
            }
            else if (ctrl is ComboBox)
            {
                ((ComboBox)ctrl).SelectedIndex = -1; // Reset selection
            }
            else if (ctrl is CheckBox)
            {
                ((CheckBox)ctrl).Checked = false; // Uncheck checkbox
            }
            else if (ctrl is RadioButton)
            {
                ((RadioButton)ctrl).Checked = false; // Unselect radio button
            }
            else if (ctrl is PictureBox)
            {
                ((PictureBox)ctrl).Image = null; // Clear image
            }

            // Recursively reset child controls if this control has children (e.g., nested panels)
            if (ctrl.HasChildren)
            {
                foreach (Control childCtrl in ctrl.Controls)
                {
                    ResetControl(childCtrl);
                }
            }
        }

        public static void DisableDropdownScroll(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is BunifuDropdown dropdown)
                {
                    // Marking the wheel event handled keeps scrolling from changing the dropdown's
                    // selected item.
                    dropdown.MouseWheel += (s, e) => { ((HandledMouseEventArgs)e).Handled = true; };
                }

                if (control.HasChildren)
                {
                    // Nested containers are searched recursively, so dropdowns inside panels are
                    // included.
                    DisableDropdownScroll(control);
                }
            }
        }

        /// <summary>
        /// Gets the file extension from the provided file name.
        /// </summary>
        /// <param name="fileName">The name of the file.</param>
        /// <returns>The file extension including the dot (e.g., ".jpg").</returns>
        public static string GetFileExtension(string fileName)
        {
            string extension = Path.GetExtension(fileName)?.ToLower();

            // Allow only image, PDF and Excel extensions
            if (string.IsNullOrEmpty(extension) || !IsValidFileExtension(extension))
                return string.Empty;

            return extension;
        }

        /// <summary>
        /// Checks if the given file extension is valid.
        /// </summary>
        /// <param name="extension">The extension to check.</param>
        /// <returns>True if the extension is valid, false otherwise.</returns>
        private static bool IsValidFileExtension(string extension)
        {
            HashSet<string> validExtensions = new HashSet<string>() { ".jpg", ".jpeg", ".png", ".gif", ".bmp", ".pdf", ".xls", ".xlsx" };
            return validExtensions.Contains(extension);
        }

        public static string GetFileExtensionFromUrl(string urlToCheck)
        {
            // URL-decode the provided URL
            string decodedUrl = WebUtility.UrlDecode(urlToCheck);

            // Remove query parameters (if any) by cutting off at the first '?'
            int questionMarkIndex = decodedUrl.IndexOf('?');
            // The query string is cut off before the extension is read, so "a.pdf?x=1" gives
            // ".pdf".
            if (questionMarkIndex >= 0)
            {
                decodedUrl = decodedUrl.Substring(0, questionMarkIndex);
            }

            // Split the URL by '/' and get the last part (file name with extension)
            string[] parts = decodedUrl.Split('/');
            // The URL is decoded before splitting, so an encoded '/' in the file name also splits.
            // The last segment is used.
            string fileNameWithExtension = parts[parts.Length - 1];

            // Now use Path.GetExtension() to get the extension
            string extensionWithDot = Path.GetExtension(fileNameWithExtension);

            return extensionWithDot;
        }

        private static string GetFileNameFromUrl(string urlToCheck)
        {
            // URL-decode the provided URL
            string decodedUrl = WebUtility.UrlDecode(urlToCheck);

            // Remove query parameters (if any) by cutting off at the first '?'
            int questionMarkIndex = decodedUrl.IndexOf('?');
            if (questionMarkIndex >= 0)
            {
                decodedUrl = decodedUrl.Substring(0, questionMarkIndex);
            }

            // Split the URL by '/' and get the last part (file name with extension)
            string[] parts = decodedUrl.Split('/');

            return parts[parts.Length - 1];
        }

        public static PictureBox ShowLoadingImage(string imageUrl)
        {
            Image image = Resources.loading; // "loading" image from the resources

            PictureBox thumbPictureBox = new PictureBox
            {
                Image = image,
                SizeMode = PictureBoxSizeMode.Zoom,
                Width = 48, // Adjust size for a "loader" image
                Height = 48,
                Margin = new Padding(5),
                Cursor = Cursors.WaitCursor, // Use WaitCursor to show loading state
                Tag = imageUrl
            };

            return thumbPictureBox;
        }

        /// <summary>
        /// Loads images from a JSON string field
        /// </summary>
        /// <param name="imageJson">JSON string containing key-value pairs:
        /// - Key: Custom label/name for the image
        /// - Value: Image URL</param>
        /// <param name="flowPanel">FlowLayoutPanel to populate with image previews</param>
        /// <param name="displayMsg">Message to display when no images are found</param>
        /// <param name="labelCount">BunifuLabel to display total image count</param>
        public static async Task LoadAndDisplayImagesAsync(string imageJson, FlowLayoutPanel flowPanel,
            string displayMsg, BunifuLabel labelCount, int imageWidth = 125, int imageHeight = 125)
        {
            Dictionary<string, string> complaintImages = null;

            // Safely parse JSON if available
            if (!string.IsNullOrEmpty(imageJson))
            {
                try
                {
                    complaintImages = JsonConvert.DeserializeObject<Dictionary<string, string>>(imageJson);
                }
                catch (JsonException ex)
                {
                    AppErrorHandler.HandleError("parsing Image JSON", GlobalMsgs.MSG_JSON_PARSE_ERROR,
                        "UCEditComplaint_LoadAndDisplayImagesAsync", ex, false);
                }
            }

            // Old content is cleared before anything is added, so a failed JSON parse falls
            // through to the "no images" message.
            flowPanel.Controls.Clear();

            if (complaintImages != null && complaintImages.Count > 0)
            {
                ToolTip toolTip = new ToolTip();

                labelCount.Text = complaintImages.Count.ToString();

                foreach (var kvp in complaintImages)
                {
                    string displayUrl = kvp.Value;

                    PictureBox pictureBoxImage = new PictureBox
                    {
                        Width = imageWidth,
                        Height = imageHeight,
                        Margin = new Padding(5),
                        Cursor = Cursors.Hand,
                        BorderStyle = BorderStyle.FixedSingle
                    };

                    // Each box is added before its image loads. Awaiting each load in turn keeps
                    // the downloads sequential and preserves the display order.
                    flowPanel.Controls.Add(pictureBoxImage);
                    await LoadAndDisplayPicBoxImageAsync(displayUrl, pictureBoxImage);
                }
            }
            else
            {
                // Show message if JSON is empty or invalid
                Label lblNoImages = new Label
                {
                    Text = displayMsg,
                    ForeColor = Color.Red,
                    AutoSize = true,
                    Margin = new Padding(5)
                };

                flowPanel.Controls.Add(lblNoImages);
            }
        }

        public static async Task LoadAndDisplayPicBoxImageAsync(string imageUrl, PictureBox pictureBoxImage)
        {
            // Show loading image
            PictureBox _loadingBox = GeneralFunctions.ShowLoadingImage(imageUrl);
            // The loading box sits as a child of the target. It is cleared only on a successful
            // download, so it stays visible after a null result or an error.
            pictureBoxImage.Controls.Add(_loadingBox);

            try
            {
                // Download Image from cloud URL 
                Image displayImg = await ImageUploader.DownloadImageAsync(imageUrl);

                ToolTip toolTip = new ToolTip();

                // Load and display images from cloud URLs
                if (displayImg != null)
                {
                    PictureBox thumbPictureBox = GeneralFunctions.GenerateImgPictureBox(displayImg, imageUrl);

                    // Click to view enlarged
                    thumbPictureBox.Click += (s, e) =>
                    {
                        // The URL is read back from Tag, which GenerateImgPictureBox set, so the
                        // handler carries no captured state.
                        string url = (s as PictureBox)?.Tag?.ToString();
                        if (!string.IsNullOrEmpty(url))
                        {
                            ImageViewer imageViewer = new ImageViewer(url);
                            imageViewer.ShowDialog();
                        }
                    };

                    // Hover effects
                    thumbPictureBox.MouseEnter += (s, e) => { Cursor.Current = Cursors.Hand; };
                    thumbPictureBox.MouseLeave += (s, e) => { Cursor.Current = Cursors.Default; };
                    toolTip.SetToolTip(thumbPictureBox, "Click to view enlarged");

                    pictureBoxImage.Controls.Clear();
                    pictureBoxImage.Controls.Add(thumbPictureBox);
                }
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("loading image(s)", GlobalMsgs.MSG_IMG_DISPLAY_ERROR,
                    "GeneralFunctions_LoadAndDisplayPicBoxImageAsync", ex, false);
            }
        }

        public static void DownloadChatFile(string fileUrl)
        {
            string extension = GetFileExtensionFromUrl(fileUrl);

            // Set file filter based on extension
            using (SaveFileDialog sfd = new SaveFileDialog())
            {
                // The extension comparison is case-sensitive, so ".PDF" falls into the unsupported
                // branch.
                if (extension == ".pdf")
                {
                    sfd.Filter = "PDF Files|*.pdf";
                }
                else if (extension == ".xls" || extension == ".xlsx")
                {
                    sfd.Filter = "Excel Files|*.xls;*.xlsx";
                }
                else if (extension == ".jpg" || extension == ".jpeg" || extension == ".png" || extension == ".gif")
                {
                    sfd.Filter = "Image Files|*.jpg;*.jpeg;*.png;*.gif";
                }
                else
                {
                    MessageBox.Show("Unsupported file type!",
                        "Download Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // The suggested file name is the last URL segment, with the query removed.
                sfd.FileName = GetFileNameFromUrl(fileUrl);
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        using (WebClient webClient = new WebClient())
                        {
                            // The download runs synchronously on the calling thread, so the dialog
                            // and UI are blocked until it finishes.
                            webClient.DownloadFile(fileUrl, sfd.FileName);
                            MessageBox.Show(extension.ToUpper() + " file downloaded successfully!", "Download",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    catch (Exception ex)
                    {
                        AppErrorHandler.HandleError("downloading the file", GlobalMsgs.MSG_FILE_DOWNLOAD_ERROR,
                            "GeneralFunctions_DownloadChatFile", ex, true);
                    }
                }
            }
        }

        public static void RemoveClickEvent(Control control)
        {
            // Get the private "EventClick" field using Reflection
            object eventClickObj = typeof(Control).GetField("EventClick",
                BindingFlags.NonPublic | BindingFlags.Static).GetValue(control);

            // Get the Events property
            EventHandlerList events = (EventHandlerList)control.GetType().GetProperty("Events",
                BindingFlags.NonPublic | BindingFlags.Instance).GetValue(control, null);

            // Remove the click event handler
            events.RemoveHandler(eventClickObj, events[eventClickObj]);
        }

        public static void EnableEscToClose(Form form)
        {
            // Without KeyPreview, a focused child control would receive Escape and the form's
            // KeyDown would not fire.
            form.KeyPreview = true; // Ensure form catches key events
            form.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Escape)
                {
                    form.Close(); // Close the form when Escape is pressed
                }
            };
        }

        public static void AttachHoverEventsToDropdowns(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                // Check if the control is a BunifuDropdown
                if (control is BunifuDropdown dropdown)
                {
                    BindDropdownHoverEvents(dropdown);
                }

                // If the control has child controls, search recursively
                if (control.HasChildren)
                {
                    AttachHoverEventsToDropdowns(control);
                }
            }
        }

        public static void BindDropdownHoverEvents(BunifuDropdown dropdown)
        {
            dropdown.Enter += (s, e) => dropdown.BorderColor = Color.DodgerBlue;
            dropdown.Leave += (s, e) => dropdown.BorderColor = Color.Silver;
        }

        #region Debugging

        public static void DebugStrDict(Dictionary<string, string> inputDict)
        {
            Globals.ConsoleLogger?.LogMessage("----- Debugging Dictionary<string, string> -----");

            foreach (var kvp in inputDict)
            {
                Globals.ConsoleLogger?.LogMessage($"{kvp.Key} :: {kvp.Value}");
            }

            Globals.ConsoleLogger?.LogMessage("----- End Debug -----");
        }

        public static void DebugObjDict(Dictionary<string, object> inputDict)
        {
            Globals.ConsoleLogger?.LogMessage("----- Debugging Dictionary<string, object> -----");

            foreach (var kvp in inputDict)
            {
                string key = kvp.Key;
                object value = kvp.Value;

                // Nested dictionaries are logged recursively, one level after another.
                if (value == null)
                {
                    Globals.ConsoleLogger?.LogMessage($"{key} :: null");
                }
                else if (value is string strValue)
                {
                    Globals.ConsoleLogger?.LogMessage($"{key} :: {strValue}");
                }
                else if (value is Dictionary<string, object> nestedDictObj)
                {
                    Globals.ConsoleLogger?.LogMessage($"{key} :: (Nested Dictionary)");
                    DebugObjDict(nestedDictObj);
                }
                else
                {
                    // fallback for unknown types
                    Globals.ConsoleLogger?.LogMessage($"{key} :: {value} (Type: {value.GetType()})");
                }
            }

            Globals.ConsoleLogger?.LogMessage("----- End Debug -----");
        }

        #endregion

        #region API Mapping Methods

        /// <summary>
        /// Maps API response into Complaint object.
        /// </summary>
        public static Complaint MapToComplaint(
            Dictionary<string, object> data,
            Dictionary<string, object> productData)
        {
            // A present key yields its text form, or "N/A" when the value is null or empty. An
            // absent key yields null.
            object GetValue(string key) => data.ContainsKey(key) ? GetStrValueOrNA(data, key) : (object)null;
            object GetProductValue(string key) => productData.ContainsKey(key) ? GetStrValueOrNA(productData, key) : (object)null;
            // The raw getter keeps the original object, so the image JSON and typed date values
            // are not turned into "N/A".
            object GetRawValue(string key) => data.ContainsKey(key) ? data[key] : (object)null;
            int? GetNullableInt(string key)
            {
                var raw = GetRawValue(key);
                // A missing or null ID stays null instead of becoming 0.
                return raw == null ? (int?)null : Convert.ToInt32(raw);
            }

            var complaint = new Complaint();

            // The local helpers capture data but run only when called, so this null check still
            // happens before any lookup.
            if (data == null)
                return complaint;

            complaint.Id = Convert.ToInt32(GetValue("id"));
            complaint.CaseId = GetValue("case_id")?.ToString();
            complaint.CustomerId = Convert.ToInt32(GetValue("customer_id"));
            complaint.CustomerName = GetValue("customer_name")?.ToString();
            complaint.CustomerMobile = GetValue("customer_mobile")?.ToString();
            complaint.CustomerAddress = GetValue("customer_address")?.ToString();
            complaint.PinCode = GetValue("pin_code")?.ToString();
            complaint.ShopName = GetValue("shop_name")?.ToString();
            complaint.ShopPhone = GetValue("shop_phone")?.ToString();
            complaint.ComplaintBy = GetValue("complaint_by")?.ToString();
            complaint.CustomerLocation = GetValue("customer_location")?.ToString();
            complaint.IssueDetails = GetValue("issue_details")?.ToString();
            complaint.ProductId = Convert.ToInt32(GetProductValue("product_id"));
            complaint.Product = GetProductValue("name")?.ToString();
            complaint.ProductColor = GetValue("product_color")?.ToString();
            complaint.PurchaseDate = GetRawValue("purchase_date") as DateTime?;
            complaint.PreferredTime = GetValue("preferred_time")?.ToString();
            complaint.WarrantyStatus = Convert.ToBoolean(GetValue("warranty_status"));
            complaint.ComplaintSource = GetValue("complaint_source")?.ToString();
            complaint.ComplaintImages = GetRawValue("complaint_images")?.ToString();
            complaint.CustomerUploadedImg = GetRawValue("customer_uploaded_img")?.ToString();
            complaint.TechnicianImages = GetRawValue("technician_images")?.ToString();
            complaint.AssignDate = GetRawValue("assign_date") as DateTime?;
            complaint.AssignTo = GetValue("assign_to")?.ToString();
            complaint.AssignTechId = GetNullableInt("assign_tech_id");
            complaint.AssignNotes = GetValue("assign_notes")?.ToString();
            complaint.ResolveDate = GetRawValue("resolve_date") as DateTime?;
            complaint.ResolveBy = GetValue("resolve_by")?.ToString();
            complaint.ResolveTechId = GetNullableInt("resolve_tech_id");
            complaint.ResolveNotes = GetValue("resolve_notes")?.ToString();
            complaint.CloseDate = GetRawValue("close_date") as DateTime?;
            complaint.CloseBy = GetValue("close_by")?.ToString();
            complaint.CloseById = GetNullableInt("close_by_id");
            complaint.CloseNotes = GetValue("close_comments")?.ToString();
            complaint.AddedBy = GetValue("added_by")?.ToString();
            complaint.AddedById = GetNullableInt("added_by_id");
            complaint.SendCustomerSms = Convert.ToBoolean(GetValue("send_customer_sms"));
            complaint.Status = Convert.ToSByte(GetValue("status"));
            complaint.ServiceCharge = GetValue("service_charge")?.ToString();
            complaint.SpareParts = GetValue("spare_parts")?.ToString();
            complaint.DateAt = Convert.ToDateTime(GetValue("date_at"));
            complaint.UpdateAt = Convert.ToDateTime(GetValue("update_at"));

            return complaint;
        }

        /// <summary>
        /// Maps API response into Customer object.
        /// </summary>
        public static Customer MapToCustomer(Dictionary<string, object> data)
        {
            object GetValue(string key) => data.ContainsKey(key) ? data[key] : null;
            int? GetNullableInt(string key)
            {
                var val = GetValue(key);
                return val == null ? (int?)null : Convert.ToInt32(val);
            }
            DateTime? GetNullableDateTime(string key)
            {
                var val = GetValue(key);
                return val == null ? (DateTime?)null : Convert.ToDateTime(val);
            }

            var customer = new Customer();

            if (data == null)
                return customer;

            // A missing ID becomes 0, and missing timestamps fall back to the current local time.
            customer.CustomerId = GetNullableInt("customer_id") ?? 0;
            customer.Name = GetValue("name")?.ToString();
            customer.Mobile = GetValue("mobile")?.ToString();
            customer.HouseNo = GetValue("house_no")?.ToString();
            customer.Area = GetValue("area")?.ToString();
            customer.Landmark = GetValue("landmark")?.ToString();
            customer.City = GetValue("city")?.ToString();
            customer.State = GetValue("state")?.ToString();
            customer.PinCode = GetValue("pin_code")?.ToString();
            customer.Type = GetValue("type")?.ToString();
            customer.DateAt = GetNullableDateTime("date_at") ?? DateTime.Now;
            customer.UpdateAt = GetNullableDateTime("update_at") ?? DateTime.Now;

            return customer;
        }

        public static (string ServerResponse, string SmsStatus) ParseSmsResponse(string response)
        {
            try
            {
                // Invalid JSON or a null response gives (null, null) after the error is logged.
                JObject jObject = JObject.Parse(response);

                // Extract response field
                string extractedResponse = jObject["response"]?["return"]?.ToString();

                // Normalize to readable status
                string smsStatus = null;
                // Only "true" or "false", in any case, map to a status. Any other value leaves the
                // status null.
                if (!string.IsNullOrEmpty(extractedResponse))
                {
                    if (extractedResponse.Equals("true", StringComparison.OrdinalIgnoreCase))
                    {
                        smsStatus = "success";
                    }
                    else if (extractedResponse.Equals("false", StringComparison.OrdinalIgnoreCase))
                    {
                        smsStatus = "failure";
                    }
                }

                // The server reply is returned re-serialized without indentation.
                return (jObject?.ToString(Formatting.None), smsStatus);
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("parsing SMS response", GlobalMsgs.MSG_DATA_PARSE_ERROR,
                    "GeneralFunctions_ParseSmsResponse", ex, false);
                return (null, null);
            }
        }

        public static void PopulateTechnicianDropdown(ComboBox dropdown, string techType, int? selectedTechId = null)
        {
            var activeUsers = GlobalCache.GetActiveTechnician();
            var inactiveUsers = GlobalCache.GetInactiveTechnician();

            // Start with all active users
            var dataSource = activeUsers
                .Select(u => new { UserId = u.Id, FullName = u.FullName, IsActive = true })
                .ToList();

            // Only if a selected tech ID is passed, merge inactive user (if found)
            if (selectedTechId.HasValue)
            {
                // When an ID appears in both lists the first entry wins, and active users come
                // first in the concat.
                var currentUsers = activeUsers.Concat(inactiveUsers)
                    .GroupBy(u => u.Id)
                    .Select(g => g.First()) // pick first (active has priority)
                    .ToList();

                // Any ID found in the inactive list is labelled and flagged inactive. An ID
                // present in both lists is therefore treated as inactive.
                dataSource = currentUsers.Select(u => new
                {
                    UserId = u.Id,
                    FullName = inactiveUsers.Any(i => i.Id == u.Id) ? $"{u.FullName} [INACTIVE]" : u.FullName,
                    IsActive = !inactiveUsers.Any(i => i.Id == u.Id)
                }).ToList();
            }

            // Add "Select" default
            dataSource.Insert(0, new { UserId = 0, FullName = "Select a technician", IsActive = false });

            dropdown.DataSource = dataSource;
            dropdown.DisplayMember = "FullName";
            dropdown.ValueMember = "UserId";

            // Select logic
            if (selectedTechId.HasValue)
            {
                var selIndex = dataSource.FindIndex(x => x.UserId == selectedTechId.Value);
                // An ID not found in the list falls back to the placeholder and shows a message
                // naming the technician type.
                dropdown.SelectedIndex = selIndex != -1 ? selIndex : 0;

                if (selIndex == -1)
                    GlobalMsgs.ShowMessageBox("NoUserTypeError", techType);
            }
            else
            {
                dropdown.SelectedIndex = 0;
            }

            // Prevent selecting inactive user
            dropdown.SelectedIndexChanged += (s, e) =>
            {
                dynamic selected = dropdown.SelectedItem;
                // Moving back to index 0 raises this event again. The placeholder has UserId 0, so
                // the second pass does nothing.
                if (selected != null && (bool)selected.IsActive == false && selected.UserId != 0)
                {
                    MessageBox.Show("Inactive technician cannot be selected.", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    dropdown.SelectedIndex = 0;
                }
            };
        }

        public static void AttachDataGridErrorLogger(BunifuDataGridView dataGridView, string controlName)
        {
            dataGridView.DataError += (sender, e) =>
            {
                // The column name falls back to "Unknown" when the sender is not a grid.
                string colName = (sender as DataGridView)?.Columns[e.ColumnIndex]?.Name ?? "Unknown";
                string rowIndex = e.RowIndex.ToString();

                // Log to console logger
                Globals.ConsoleLogger?.LogMessage($"DataError in Column '{colName}' at Row {rowIndex}: {e.Exception.Message}");
                Globals.ConsoleLogger?.LogMessage($"Stack Trace: {e.Exception.StackTrace}");

                // Build detailed message
                string userMessage = $"DataError in Column '{colName}' at Row {rowIndex}";

                // Log with full context
                ErrorLogger.LogErrorWithMsg(controlName + "_DatagridError", userMessage, e.Exception);
                // This stops the grid from rethrowing the binding error after it has been logged.
                e.ThrowException = false;
            };
        }

        #endregion

        #region JSON Handling Methods

        public static void AddControlsForJToken(JToken token, Control parent, ref int top,
                                               string key = null, int indentLevel = 0)
        {
            int keyWidth = 125;   // Width of the key label
            int valWidth = 370;   // Width of the value textbox

            // An object with a key gets a bold heading, then each property is laid out with its
            // own name as the key.
            if (token is JObject obj)
            {
                // If this object has a parent key, add a bold label for it.
                if (!string.IsNullOrEmpty(key))
                {
                    Label lblKey = new Label
                    {
                        Text = key,
                        Location = new Point(15, top),
                        Font = new Font("Segoe UI", 9f, FontStyle.Bold),
                        AutoSize = true,
                    };
                    parent.Controls.Add(lblKey);
                    top += 25;
                }

                // Process each property in this object
                foreach (var prop in obj.Properties())
                {
                    AddControlsForJToken(prop.Value, parent, ref top, prop.Name, 0);
                }
            }
            else if (token is JArray arr)
            {
                // Check if this is a single-element array
                if (arr.Count == 1)
                {
                    // If the single element is a string, integer or boolean, treat it as a single value
                    if (arr[0].Type == JTokenType.String || arr[0].Type == JTokenType.Integer || arr[0].Type == JTokenType.Boolean)
                    {
                        // Single element - treat as a simple value, not an array
                        AddControlsForJToken(arr[0], parent, ref top, key, indentLevel);
                        return;
                    }
                }

                // For multiple elements or complex structures, keep the array representation
                for (int i = 0; i < arr.Count; i++)
                {
                    string arrayKeyName = $"{key}[{i}]";
                    AddControlsForJToken(arr[i], parent, ref top, arrayKeyName, indentLevel);
                }
            }
            else
            {
                // Terminal (primitive) node
                // Create a label for the key name
                var lbl = new Label
                {
                    Text = key,
                    Location = new Point(15, top + 5),
                    Font = new Font("Segoe UI", 9f, FontStyle.Regular),
                    Width = keyWidth
                };
                parent.Controls.Add(lbl);

                // Create a textbox to display the primitive value
                var txt = new TextBox
                {
                    Text = token.ToString(),
                    Location = new Point(15 + keyWidth + 10, top),
                    Font = new Font("Segoe UI", 9f, FontStyle.Regular),
                    Width = valWidth,
                    ReadOnly = true
                };
                parent.Controls.Add(txt);
                // Each value row advances 35 px, and each object heading advances 25 px. top is
                // passed by ref so later rows stack beneath earlier ones.
                top += 35;
            }
        }

        #endregion

        /// <summary>
        /// Converts a decimal number to words following the Indian numbering system (lakh, crore).
        /// Example: 1596.52 → "One Thousand Five Hundred and Ninety Six Rupees and Fifty Two Paise Only"
        /// </summary>
        /// <param name="amount">The amount to convert to words.</param>
        /// <returns>A string representing the amount in words.</returns>
        public static string ConvertAmountToWords(decimal amount)
        {
            // Only exactly zero returns this short form. Below-one amounts such as 0.50 become
            // "Zero Rupees and Fifty Paise Only".
            if (amount == 0) return "Zero Rupees";

            long rupees = (long)Math.Floor(amount);
            // Paise are truncated, not rounded. For example, 12.349 gives 12 rupees and 34 paise.
            int paise = (int)((amount - rupees) * 100);

            string rupeesInWords = NumberToWordsIndian(rupees) + " Rupees";
            string paiseInWords = paise > 0 ? $" and {NumberToWordsIndian(paise)} Paise" : "";

            return $"{rupeesInWords}{paiseInWords} Only";
        }

        /// <summary>
        /// Converts an integer to words using the Indian numbering system.
        /// </summary>
        /// <param name="number">The number to convert.</param>
        /// <returns>A string representing the number in words.</returns>
        private static string NumberToWordsIndian(long number)
        {
            if (number == 0)
                return "Zero";

            // Negatives are spelled as the absolute value with a "Minus" prefix.
            if (number < 0)
                return "Minus " + NumberToWordsIndian(Math.Abs(number));

            string words = "";

            string[] units = { "", "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten", "Eleven", "Twelve", "Thirteen", "Fourteen", "Fifteen", "Sixteen", "Seventeen", "Eighteen", "Nineteen" };
            string[] tens = { "", "", "Twenty", "Thirty", "Forty", "Fifty", "Sixty", "Seventy", "Eighty", "Ninety" };

            // Process crores
            if (number / 10000000 > 0)
            {
                // Each Indian grouping is spelled by recursing on its quotient, and the remainder
                // carries on. For example, 12,34,56,789 gives "Twelve Crore Thirty Four Lakh Fifty
                // Six Thousand Seven Hundred and Eighty Nine".
                words += NumberToWordsIndian(number / 10000000) + " Crore ";
                number %= 10000000;
            }

            // Process lakhs
            if (number / 100000 > 0)
            {
                words += NumberToWordsIndian(number / 100000) + " Lakh ";
                number %= 100000;
            }

            // Process thousands
            if (number / 1000 > 0)
            {
                words += NumberToWordsIndian(number / 1000) + " Thousand ";
                number %= 1000;
            }

            // Process hundreds
            if (number / 100 > 0)
            {
                words += NumberToWordsIndian(number / 100) + " Hundred ";
                number %= 100;
            }

            if (number > 0)
            {
                // "and" is placed before the final under-100 part only when a higher group has
                // already been written. So 105 gives "One Hundred and Five", while 5 gives "Five".
                if (words != "")
                    words += "and ";

                // Values below 20 index the units table directly. Larger values are split into a
                // tens word and an optional unit word, so 40 gives "Forty" and 47 gives "Forty
                // Seven".
                if (number < 20)
                    words += units[number];
                else
                {
                    words += tens[number / 10];
                    if (number % 10 > 0)
                        words += " " + units[number % 10];
                }
            }

            return words.Trim();
        }

        public static void CreateLegendPopup(Button triggerButton, string moduleName)
        {
            LegendPopupForm popup = new LegendPopupForm();
            List<object> legendItems = new List<object>();

            // An unrecognized module name leaves the legend empty, but the popup is still shown.
            switch (moduleName.ToLower())
            {
                case "complaints":
                    legendItems = CreateComplaintLegend();
                    break;
                case "invoices":
                    legendItems = CreateInvoiceLegend();
                    break;
            }

            popup.SetLegend(legendItems);

            // Calculate target position (directly above button, shifted 75px left)
            Point targetPosition = triggerButton.PointToScreen(new Point(-75, -popup.Height));

            // Set initial position (while hidden) and show
            popup.Location = targetPosition;
            popup.Show();
            popup.BringToFront();
        }

        public static List<object> CreateComplaintLegend()
        {
            return new List<object>
            {
                new LegendSection { Title = "Product in Complaint" },
                new LegendItem { Color = Color.Sienna, Text = "No Product assigned" },
                new LegendSection { Title = "Complaint Done By" },
                new LegendItem { Color = Color.FromArgb(255, 200, 200), Text = "By Shopkeeper" },
                new LegendItem { Color = Color.Lavender, Text = "By Customer" },
            };
        }

        public static List<object> CreateInvoiceLegend()
        {
            return new List<object>
            {
                new LegendSection { Title = "Overdue Status" },
                new LegendItem { Color = Color.LightPink, Text = "Overdue" },
                new LegendItem { Color = Color.PaleGoldenrod, Text = "Due in 7 days" },
                new LegendItem { Color = Color.LightGoldenrodYellow, Text = "Due in 15 days" },

                new LegendSection { Title = "Payment Status" },
                new LegendItem { Color = Color.LimeGreen, Text = "Full Paid" },
                new LegendItem { Color = Color.PaleGreen, Text = "Part Paid" },
                new LegendItem { Color = Color.White, Text = "Pending" },

                new LegendSection { Title = "Invoice Status" },
                new LegendItem { Color = Color.IndianRed, Text = "Cancelled" },
            };
        }

        public static Dictionary<string, string> ConvertToStringDict(Dictionary<string, object> input)
        {
            var dict = new Dictionary<string, string>();
            foreach (var kvp in input)
            {
                string value;
                if (kvp.Value == null)
                {
                    value = "";
                }
                else
                {
                    try
                    {
                        // A value whose ToString throws is stored as an empty string, as a null
                        // value is.
                        value = kvp.Value.ToString();
                    }
                    catch
                    {
                        value = "";
                    }
                }
                dict[kvp.Key] = value;
            }
            return dict;
        }
    }
}
