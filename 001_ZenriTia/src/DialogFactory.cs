/*
 * Builds dialog windows from a title and a size text such as "400x300". CreateDialog parses the
 * size through ParseSize and returns a Form without showing it. The Form is centred on its parent,
 * has a fixed or sizable border, no minimize or maximize box and no taskbar entry.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ZenriTia
{
    public static class DialogFactory
    {
        public static Form CreateDialog(string title, string size, bool autoScroll = false, bool resizable = false)
        {
            Size dialogSize = ParseSize(size);

            return new Form
            {
                Text = title,
                Size = dialogSize,
                Icon =  ZenriTia.Properties.Resources.logo,
                StartPosition = FormStartPosition.CenterParent,
                FormBorderStyle = resizable ? FormBorderStyle.Sizable : FormBorderStyle.FixedDialog,
                MaximizeBox = false,
                MinimizeBox = false,
                KeyPreview = true,
                ShowInTaskbar = false,
                AutoScroll = autoScroll
            };
        }

        /// <summary>
        /// Finds a run of digits, an x or X, and a run of digits anywhere in the trimmed text. For
        /// "(640 x 480)" the trim leaves "640 x 480", and the groups give width 640 and height 480.
        /// </summary>
        private static Size ParseSize(string sizeStr)
        {
            if (string.IsNullOrWhiteSpace(sizeStr))
                throw new ArgumentException("Size string cannot be null or empty");

            // Remove parentheses and whitespace
            sizeStr = sizeStr.Trim('(', ')', ' ');

            // Match pattern "number x number" (case insensitive)
            var match = Regex.Match(sizeStr, @"(\d+)\s*[xX]\s*(\d+)");

            if (!match.Success || match.Groups.Count < 3)
                throw new FormatException("Size string must be in the format 'WIDTHxHEIGHT'");

            // A digit run too long for an int makes int.Parse throw OverflowException.
            int width = int.Parse(match.Groups[1].Value);
            int height = int.Parse(match.Groups[2].Value);

            return new Size(width, height);
        }
    }
}
