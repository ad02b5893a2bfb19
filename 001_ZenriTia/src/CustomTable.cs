/*
 * Builds a grid of bordered labels inside a given panel from header and row strings, with one
 * Panel per row stacked by row height. When enabled, each data row also gets Edit and Del buttons
 * that raise events carrying the zero-based data-row index. After construction, cells are read and
 * restyled by row and column index, where row 0 is the header.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ZenriTia
{
    class CustomTable
    {
        private Panel _container;
        private int _rows;
        private int _columns;
        /// <summary>
        /// InitializeTable is the only reader of these sizes, and it runs only from the
        /// constructor.
        /// </summary>
        private int _rowHeight = 30;
        private int _columnWidth = 100;

        /// <summary>
        /// One list per table row, header included, holding only the text labels and not the action
        /// buttons.
        /// </summary>
        private List<List<Label>> _cells = new List<List<Label>>();
        private bool _hasActionsColumn;
        public event Action<int> EditClicked;
        public event Action<int> DeleteClicked;

        public CustomTable(Panel container, List<string> headers, List<List<string>> dataRows,
                           bool hasActionsColumn = false)
        {
            _container = container;
            _columns = headers.Count;
            _hasActionsColumn = hasActionsColumn;
            // Example: two data rows give _rows = 3, with row 0 as the header.
            _rows = dataRows.Count + 1; // +1 for header
            InitializeTable(headers, dataRows);
        }

        private void InitializeTable(List<string> headers, List<List<string>> dataRows)
        {
            // Removes whatever the panel already held, so the table takes over the whole
            // container.
            _container.Controls.Clear();
            _cells.Clear();
            int totalHeight = 0;

            for (int r = 0; r < _rows; r++)
            {
                // Rows are placed by absolute Top, so row r sits at r * _rowHeight. With the
                // default sizes, three headers and an actions column, each row is 400 wide.
                Panel rowPanel = new Panel()
                {
                    Width = (_columns + (_hasActionsColumn ? 1 : 0)) * _columnWidth,
                    Height = _rowHeight,
                    Top = r * _rowHeight,
                    Left = 0
                };

                List<Label> rowCells = new List<Label>();
                for (int c = 0; c < _columns; c++)
                {
                    Label cell = new Label()
                    {
                        Width = _columnWidth,
                        Height = _rowHeight,
                        BorderStyle = BorderStyle.FixedSingle,
                        TextAlign = ContentAlignment.MiddleCenter,
                        Location = new Point(c * _columnWidth, 0),
                        BackColor = (r == 0) ? Color.LightGray : Color.White,
                        Font = new Font("Segoe UI", 9, r == 0 ? FontStyle.Bold : FontStyle.Regular)
                    };

                    // Headers fill row 0. A data row shorter than the headers leaves its trailing
                    // cells blank, and values beyond the header count are dropped.
                    if (r == 0)
                        cell.Text = headers[c];
                    else if (c < dataRows[r - 1].Count)
                        cell.Text = dataRows[r - 1][c];

                    rowPanel.Controls.Add(cell);
                    rowCells.Add(cell);
                }

                // Add Edit/Delete buttons if enabled and not header row
                if (_hasActionsColumn && r != 0)
                {
                    // Create FlowLayoutPanel to hold buttons horizontally
                    FlowLayoutPanel actionPanel = new FlowLayoutPanel()
                    {
                        Width = _columnWidth,
                        Height = _rowHeight,
                        Location = new Point(_columns * _columnWidth, 0),
                        FlowDirection = FlowDirection.LeftToRight,
                        Padding = new Padding(2)
                    };

                    // Tag stores the zero-based data-row index (table row minus one), so the first
                    // data row reports 0.
                    var editBtn = new Button()
                    {
                        Text = "Edit",
                        Width = 40,
                        Height = _rowHeight - 6,
                        Tag = r - 1
                    };
                    editBtn.Click += (s, e) => {
                        int rowIndex = (int)((Button)s).Tag;
                        EditClicked?.Invoke(rowIndex);
                    };

                    var deleteBtn = new Button()
                    {
                        Text = "Del",
                        Width = 40,
                        Height = _rowHeight - 6,
                        Tag = r - 1
                    };
                    deleteBtn.Click += (s, e) => {
                        int rowIndex = (int)((Button)s).Tag;
                        DeleteClicked?.Invoke(rowIndex);
                    };

                    actionPanel.Controls.Add(editBtn);
                    actionPanel.Controls.Add(deleteBtn);

                    rowPanel.Controls.Add(actionPanel);
                }

                _container.Controls.Add(rowPanel);

                _cells.Add(rowCells);
                // This sums to _rows * _rowHeight, which sets the scroll area together with the
                // row width. Example: three headers with actions and two data rows give 400 by 90.
                totalHeight += _rowHeight;
            }

            // Adjust container scroll size
            _container.AutoScrollMinSize = new Size((_columns + (_hasActionsColumn ? 1 : 0)) * _columnWidth, totalHeight);
        }

        // Set text
        public void SetCell(int row, int col, string text)
        {
            // Rows count from the header, so data row i is row i + 1. Out-of-range indexes are
            // ignored without error.
            if (IsValidCell(row, col))
                _cells[row][col].Text = text;
        }

        // Get text
        public string GetCell(int row, int col)
        {
            // Returns null for an out-of-range cell, which sets it apart from an empty cell's
            // text.
            return IsValidCell(row, col) ? _cells[row][col].Text : null;
        }

        // Style a specific cell
        public void SetCellStyle(int row, int col, Color backColor, Font font, Color foreColor)
        {
            if (IsValidCell(row, col))
            {
                var cell = _cells[row][col];
                cell.BackColor = backColor;
                cell.Font = font;
                cell.ForeColor = foreColor;
            }
        }

        // Adjust column/row size
        public void SetDimensions(int columnWidth, int rowHeight)
        {
            // Only the stored values change; panels and labels already built keep their sizes.
            _columnWidth = columnWidth;
            _rowHeight = rowHeight;
        }

        private bool IsValidCell(int row, int col)
        {
            // The column bound is the header count, so the actions column is never addressable
            // here.
            return row >= 0 && row < _rows && col >= 0 && col < _columns;
        }
    }
}
