/*
 * Builds a small legend window from a mixed list of section titles and colour entries. SetLegend
 * rebuilds the one top-down panel from scratch and sizes the form around it. Only after that does
 * it wire the controls to close on click, so it has to run after construction and before the popup
 * is shown. The form's start position is manual, so the caller sets Location.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZenriTia
{
    public class LegendSection
    {
        public string Title { get; set; }
    }

    public class LegendItem
    {
        public Color Color { get; set; }
        public string Text { get; set; }
    }

    /// <summary>
    /// A borderless popup explaining the row colours of a list: section titles, each followed by
    /// colour swatches with their meaning. It closes when it loses focus or is clicked.
    /// </summary>
    public class LegendPopupForm : Form
    {
        private readonly FlowLayoutPanel panelItems;

        public LegendPopupForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            TopMost = true;
            BackColor = Color.White;

            panelItems = new FlowLayoutPanel
            {
                FlowDirection = FlowDirection.TopDown,
                WrapContents = false,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Location = new Point(8, 8)
            };
            Controls.Add(panelItems);
            // Deactivate fires when another window takes focus, so clicking anywhere outside
            // dismisses the popup.
            Deactivate += (s, e) => Close();
        }

        /// <summary>
        /// Lays out the LegendSection and LegendItem entries in order and sizes the popup to them,
        /// so Height is known before the popup is placed.
        /// </summary>
        public void SetLegend(List<object> items)
        {
            panelItems.Controls.Clear();
            foreach (var item in items)
            {
                if (item is LegendSection section)
                {
                    panelItems.Controls.Add(new Label
                    {
                        Text = section.Title,
                        AutoSize = true,
                        Font = new Font("Segoe UI", 9F, FontStyle.Bold),
                        Margin = new Padding(0, 6, 0, 2)
                    });
                }
                else if (item is LegendItem legendItem)
                {
                    // The row keeps the default left-to-right flow, so the swatch and its label
                    // sit side by side within the top-down list.
                    var row = new FlowLayoutPanel { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Margin = new Padding(0) };
                    row.Controls.Add(new Panel
                    {
                        BackColor = legendItem.Color,
                        BorderStyle = BorderStyle.FixedSingle,
                        Size = new Size(16, 16),
                        Margin = new Padding(2, 2, 6, 2)
                    });
                    row.Controls.Add(new Label { Text = legendItem.Text, AutoSize = true, Font = new Font("Segoe UI", 9F), Margin = new Padding(0, 2, 0, 2) });
                    panelItems.Controls.Add(row);
                }
            }

            Size preferred = panelItems.GetPreferredSize(Size.Empty);
            // The 16 adds 8 pixels each side, matching panelItems' Location, and the width is at
            // least 150: a 120 x 80 panel gives a 166 x 96 client area, and a 200 x 80 one gives
            // 216 x 96.
            ClientSize = new Size(Math.Max(preferred.Width, 150) + 16, preferred.Height + 16);
            CloseOnClick(this);
        }

        /// <summary>
        /// Click events do not bubble up in Windows Forms, so the handler goes on the form and,
        /// recursively, on every row, label and swatch inside it.
        /// </summary>
        private void CloseOnClick(Control control)
        {
            control.Click += (s, e) => Close();
            foreach (Control child in control.Controls)
            {
                CloseOnClick(child);
            }
        }
    }
}
