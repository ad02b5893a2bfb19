/*
 * When the control loads for an Admin or Sub Admin user, it queries complaint counts and a monthly
 * complaint series through one shared MySqlService and shows them as tiles and a column chart. For
 * every user, it then waits one second on a background thread and refreshes the device record and
 * the cached users and product colours. Each complaint tile's button writes a SQL filter fragment
 * into Globals.QueryString before switching the main form to the complaints view, so that view is
 * expected to read the fragment. The sales tiles receive local zeros rather than query results.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace ZenriTia
{
    public partial class UCDashboard : UserControl
    {
        /// <summary>
        /// Single service instance created in the constructor and used by the chart, the tile
        /// counts and the background refresh.
        /// </summary>
        private MySqlService sqlService;

        public UCDashboard()
        {
            InitializeComponent();
            sqlService = new MySqlService(); // Initialize service for DB operations
        }

        private void UCDashboard_Load(object sender, EventArgs e)
        {
            // Exact, case-sensitive string match on the user type; any other user keeps the
            // designer's "0" labels and an empty chart panel.
            if (Globals.CurrentUser.UserType == "Admin" || Globals.CurrentUser.UserType == "Sub Admin")
            {
                // Both methods are async void, so each runs until its first await and then
                // returns; Load does not wait for either, and their database calls overlap.
                GenerateComplaintsChart();
                GenerateDashboardNumbers();
            }

            // Task.Run moves the refresh off the UI thread, and the 1000 ms delay lets the
            // dashboard's own queries start first; any exception is passed to AppErrorHandler
            // instead of escaping the pool thread.
            Task.Run(async () =>
            {
                await Task.Delay(1000);
                try
                {
                    await PostLoadOperationsAsync();
                }
                catch (Exception ex)
                {
                    AppErrorHandler.HandleError("post dashboard load operations", GlobalMsgs.MSG_RUNNING_OPS_ERROR, "UCDashboard_PostLoadOperationsAsync", ex, false);
                }
            });
        }

        /// <summary>
        /// The three calls run in sequence: the device update, then the users dictionary, then the
        /// active product colours. The method touches only the service and GlobalCache, never
        /// controls, which matters because it runs on a pool thread.
        /// </summary>
        private async Task PostLoadOperationsAsync()
        {
            await sqlService.UpdatePcDeviceAsync(Globals.CurrentUser.UserId);
            GlobalCache.Users = await sqlService.GetAllUsersAsDictionaryAsync();
            GlobalCache.ProductColors = await sqlService.FetchActiveProductColors();
        }

        /// <summary>
        /// The zero sales values never come from a query. The complaint counts are awaited one
        /// after another, and because the method is started from Load on the UI thread, the label
        /// updates after them resume on that thread.
        /// </summary>
        private async void GenerateDashboardNumbers()
        {
            int totalTodayMeet = 0;
            int totalMeetings = 0;

            int todayComplaints = await sqlService.GetTotalRecordCount("tbl_complaints", "DATE(date_at) = CURDATE()");
            int openComplaints = await sqlService.GetTotalRecordCount("tbl_complaints", "status = '0'");
            int closedComplaints = await sqlService.GetTotalRecordCount("tbl_complaints", "status = '1'");
            // An empty condition string asks for the count of every row in the table.
            int totalComplaints = await sqlService.GetTotalRecordCount("tbl_complaints", ""); // Get total complaints from complaints table

            lblTodaySales.Text = totalTodayMeet.ToString();
            lblTotalSales.Text = totalMeetings.ToString();

            lblTodayComplaints.Text = todayComplaints.ToString();
            lblOpenComplaints.Text = openComplaints.ToString();
            lblClosedComplaints.Text = closedComplaints.ToString();
            lblTotalComplaints.Text = totalComplaints.ToString();

            // Each label is resized to fit its new text before centring; a count such as 1234 is
            // wider than the designer's 15-pixel width.
            lblTodaySales.Size = lblTodaySales.PreferredSize;
            lblTotalSales.Size = lblTotalSales.PreferredSize;

            lblTodayComplaints.Size = lblTodayComplaints.PreferredSize;
            lblOpenComplaints.Size = lblOpenComplaints.PreferredSize;
            lblClosedComplaints.Size = lblClosedComplaints.PreferredSize;
            lblTotalComplaints.Size = lblTotalComplaints.PreferredSize;

            lblTdSale.Size = lblTdSale.PreferredSize;
            lblTtSale.Size = lblTtSale.PreferredSize;
            lblTdComp.Size = lblTdComp.PreferredSize;
            lblOpComp.Size = lblOpComp.PreferredSize;
            lblTtComp.Size = lblTtComp.PreferredSize;
            lblClComp.Size = lblClComp.PreferredSize;

            // Centres each title and value label horizontally within its own tile panel, after the
            // resizing above.
            GeneralFunctions.CenterWidthControl(lblTdSale, panelTodaySales);
            GeneralFunctions.CenterWidthControl(lblTodaySales, panelTodaySales);
            GeneralFunctions.CenterWidthControl(lblTtSale, panelTotalSales);
            GeneralFunctions.CenterWidthControl(lblTotalSales, panelTotalSales);

            GeneralFunctions.CenterWidthControl(lblTdComp, panelTodayComplaints);
            GeneralFunctions.CenterWidthControl(lblTodayComplaints, panelTodayComplaints);
            GeneralFunctions.CenterWidthControl(lblOpComp, panelOpenComplaints);
            GeneralFunctions.CenterWidthControl(lblOpenComplaints, panelOpenComplaints);
            GeneralFunctions.CenterWidthControl(lblClComp, panelClosedComplaints);
            GeneralFunctions.CenterWidthControl(lblClosedComplaints, panelClosedComplaints);
            GeneralFunctions.CenterWidthControl(lblTtComp, panelTotalComplaints);
            GeneralFunctions.CenterWidthControl(lblTotalComplaints, panelTotalComplaints);
        }

        private async void GenerateComplaintsChart()
        {
            List<(string, int)> complaintsData = await
                sqlService.GetChartDataByMonthAsync
                (
                    "tbl_complaints",
                    "date_at IS NOT NULL"
                );

            // A null or empty result leaves the complaints chart panel unchanged.
            if (complaintsData != null && complaintsData.Count > 0)
            {
                InitializeChartFromData(panelMonthlyComplaints, complaintsData, "Complaints by Month", "Month", "Complaints");
            }
        }

        /// <summary>
        /// Builds a column chart in code from (label, count) pairs. For example, [("Jan", 3),
        /// ("Feb", 1200)] gives two columns labelled "3" and "1,200". Any exception is reported
        /// through AppErrorHandler.
        /// </summary>
        private void InitializeChartFromData(Panel chartPanel, List<(string, int)> data, string chartTitle, string xAxisTitle, string seriesName)
        {
            try
            {
                Chart chart = new Chart
                {
                    Dock = DockStyle.Fill
                };

                // Clearing first means a repeated call replaces the previous chart instead of
                // adding a second one to the panel.
                chartPanel.Controls.Clear();
                chartPanel.Controls.Add(chart);

                // Initialize chart area and series
                ChartArea chartArea = new ChartArea("ChartArea1");
                chart.ChartAreas.Add(chartArea);

                Series series = new Series(seriesName)
                {
                    ChartType = SeriesChartType.Column,
                };

                // Populate chart data
                foreach (var (month, total) in data)
                {
                    series.Points.AddXY(month, total);
                }

                chart.Series.Add(series);

                // Set chart title and axis properties
                chart.Titles.Add(new Title(chartTitle, Docking.Top, new Font("Arial", 14), Color.Black));
                chartArea.AxisX.Title = xAxisTitle;
                // An interval of 1 labels every month on the X axis, and the -45 degree angle
                // keeps long labels from overlapping.
                chartArea.AxisX.Interval = 1;
                chartArea.AxisX.LabelStyle.Angle = -45;

                // Display labels on top of each bar
                foreach (DataPoint point in series.Points)
                {
                    // Labels are switched on per point, so only points added in the loop above get
                    // them.
                    point.IsValueShownAsLabel = true;
                    point.LabelForeColor = Color.Black;
                    point.LabelBackColor = Color.White;
                    point.LabelBorderWidth = 1;
                }

                // Set thousands separator
                series.LabelFormat = "#,0";
            }
            catch (Exception ex)
            {
                AppErrorHandler.HandleError("initializing chart", GlobalMsgs.MSG_SHOW_CHART_ERROR, "UCDashboard_InitializeChartFromData", ex, false);
            }
        }

        private void btnTodaySales_Click(object sender, EventArgs e)
        {

        }

        private void btnTotalSales_Click(object sender, EventArgs e)
        {

        }

        private void btnTodayComplaints_Click(object sender, EventArgs e)
        {
            // The fragment matches the filter the Today tile's count used and starts with AND, so
            // it is written to follow an existing condition.
            Globals.QueryString = " AND DATE(date_at) = CURDATE() ";
            GeneralFunctions.GoToMainForm("complaints");
        }

        private void btnOpenComplaints_Click(object sender, EventArgs e)
        {
            // Status '0' is the same value the open-complaints count queries.
            Globals.QueryString = " AND status = '0' ";
            GeneralFunctions.GoToMainForm("complaints");
        }

        private void btnClosedComplaints_Click(object sender, EventArgs e)
        {
            Globals.QueryString = " AND status = '1' ";
            GeneralFunctions.GoToMainForm("complaints");
        }

        private void btnTotalComplaints_Click(object sender, EventArgs e)
        {
            // Globals.QueryString is cleared here, so no filter an earlier tile left in it
            // applies when the list opens.
            Globals.QueryString = "";
            GeneralFunctions.GoToMainForm("complaints");
        }
    }
}
