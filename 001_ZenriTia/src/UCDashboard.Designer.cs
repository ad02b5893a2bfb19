namespace ZenriTia
{
    partial class UCDashboard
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCDashboard));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.mainContent = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panelTodaySales = new System.Windows.Forms.Panel();
            this.lblTodaySales = new Bunifu.UI.WinForms.BunifuLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnTodaySales = new System.Windows.Forms.Button();
            this.lblTdSale = new System.Windows.Forms.Label();
            this.panelTotalSales = new System.Windows.Forms.Panel();
            this.lblTotalSales = new Bunifu.UI.WinForms.BunifuLabel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnTotalSales = new System.Windows.Forms.Button();
            this.lblTtSale = new System.Windows.Forms.Label();
            this.panelTodayComplaints = new System.Windows.Forms.Panel();
            this.lblTodayComplaints = new Bunifu.UI.WinForms.BunifuLabel();
            this.lblTdComp = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btnTodayComplaints = new System.Windows.Forms.Button();
            this.panelOpenComplaints = new System.Windows.Forms.Panel();
            this.lblOpenComplaints = new Bunifu.UI.WinForms.BunifuLabel();
            this.lblOpComp = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnOpenComplaints = new System.Windows.Forms.Button();
            this.panelClosedComplaints = new System.Windows.Forms.Panel();
            this.lblClComp = new System.Windows.Forms.Label();
            this.lblClosedComplaints = new Bunifu.UI.WinForms.BunifuLabel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnClosedComplaints = new System.Windows.Forms.Button();
            this.panelTotalComplaints = new System.Windows.Forms.Panel();
            this.lblTtComp = new System.Windows.Forms.Label();
            this.lblTotalComplaints = new Bunifu.UI.WinForms.BunifuLabel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.btnTotalComplaints = new System.Windows.Forms.Button();
            this.dataGridViewImageColumn1 = new System.Windows.Forms.DataGridViewImageColumn();
            this.flowPanelCharts = new System.Windows.Forms.FlowLayoutPanel();
            this.panelMonthlyComplaints = new System.Windows.Forms.Panel();
            this.panelMonthlySales = new System.Windows.Forms.Panel();
            this.mainContent.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panelTodaySales.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panelTotalSales.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panelTodayComplaints.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panelOpenComplaints.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panelClosedComplaints.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panelTotalComplaints.SuspendLayout();
            this.panel8.SuspendLayout();
            this.flowPanelCharts.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainContent
            // 
            this.mainContent.AutoScroll = true;
            this.mainContent.AutoSize = true;
            this.mainContent.BackColor = System.Drawing.Color.White;
            this.mainContent.Controls.Add(this.flowPanelCharts);
            this.mainContent.Controls.Add(this.flowLayoutPanel1);
            this.mainContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainContent.Location = new System.Drawing.Point(0, 0);
            this.mainContent.Name = "mainContent";
            this.mainContent.Padding = new System.Windows.Forms.Padding(10);
            this.mainContent.Size = new System.Drawing.Size(1300, 500);
            this.mainContent.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(214)))), ((int)(((byte)(255)))));
            this.flowLayoutPanel1.Controls.Add(this.panelTodaySales);
            this.flowLayoutPanel1.Controls.Add(this.panelTotalSales);
            this.flowLayoutPanel1.Controls.Add(this.panelTodayComplaints);
            this.flowLayoutPanel1.Controls.Add(this.panelOpenComplaints);
            this.flowLayoutPanel1.Controls.Add(this.panelClosedComplaints);
            this.flowLayoutPanel1.Controls.Add(this.panelTotalComplaints);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(10, 10);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1280, 125);
            this.flowLayoutPanel1.TabIndex = 0;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // panelTodaySales
            // 
            this.panelTodaySales.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(109)))), ((int)(((byte)(215)))));
            this.panelTodaySales.Controls.Add(this.lblTodaySales);
            this.panelTodaySales.Controls.Add(this.panel2);
            this.panelTodaySales.Controls.Add(this.lblTdSale);
            this.panelTodaySales.Location = new System.Drawing.Point(10, 10);
            this.panelTodaySales.Margin = new System.Windows.Forms.Padding(10);
            this.panelTodaySales.Name = "panelTodaySales";
            this.panelTodaySales.Size = new System.Drawing.Size(150, 100);
            this.panelTodaySales.TabIndex = 0;
            this.panelTodaySales.Visible = false;
            // 
            // lblTodaySales
            // 
            this.lblTodaySales.AllowParentOverrides = false;
            this.lblTodaySales.AutoEllipsis = false;
            this.lblTodaySales.CursorType = null;
            this.lblTodaySales.Font = new System.Drawing.Font("Century Gothic", 20.25F, System.Drawing.FontStyle.Bold);
            this.lblTodaySales.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblTodaySales.Location = new System.Drawing.Point(59, 37);
            this.lblTodaySales.Name = "lblTodaySales";
            this.lblTodaySales.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTodaySales.Size = new System.Drawing.Size(15, 32);
            this.lblTodaySales.TabIndex = 3;
            this.lblTodaySales.Text = "0";
            this.lblTodaySales.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.lblTodaySales.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(93)))), ((int)(((byte)(183)))));
            this.panel2.Controls.Add(this.btnTodaySales);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 71);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(150, 29);
            this.panel2.TabIndex = 1;
            // 
            // btnTodaySales
            // 
            this.btnTodaySales.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTodaySales.FlatAppearance.BorderSize = 0;
            this.btnTodaySales.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTodaySales.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTodaySales.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnTodaySales.Image = global::ZenriTia.Properties.Resources.go_right;
            this.btnTodaySales.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTodaySales.Location = new System.Drawing.Point(30, 3);
            this.btnTodaySales.Name = "btnTodaySales";
            this.btnTodaySales.Size = new System.Drawing.Size(90, 23);
            this.btnTodaySales.TabIndex = 1;
            this.btnTodaySales.Text = "More Info";
            this.btnTodaySales.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTodaySales.UseVisualStyleBackColor = true;
            this.btnTodaySales.Click += new System.EventHandler(this.btnTodaySales_Click);
            // 
            // lblTdSale
            // 
            this.lblTdSale.AutoSize = true;
            this.lblTdSale.Font = new System.Drawing.Font("Century Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTdSale.ForeColor = System.Drawing.Color.White;
            this.lblTdSale.Location = new System.Drawing.Point(18, 13);
            this.lblTdSale.Name = "lblTdSale";
            this.lblTdSale.Size = new System.Drawing.Size(120, 23);
            this.lblTdSale.TabIndex = 2;
            this.lblTdSale.Text = "Today Sales";
            // 
            // panelTotalSales
            // 
            this.panelTotalSales.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(172)))), ((int)(((byte)(243)))));
            this.panelTotalSales.Controls.Add(this.lblTotalSales);
            this.panelTotalSales.Controls.Add(this.panel3);
            this.panelTotalSales.Controls.Add(this.lblTtSale);
            this.panelTotalSales.Location = new System.Drawing.Point(180, 10);
            this.panelTotalSales.Margin = new System.Windows.Forms.Padding(10);
            this.panelTotalSales.Name = "panelTotalSales";
            this.panelTotalSales.Size = new System.Drawing.Size(150, 100);
            this.panelTotalSales.TabIndex = 4;
            this.panelTotalSales.Visible = false;
            // 
            // lblTotalSales
            // 
            this.lblTotalSales.AllowParentOverrides = false;
            this.lblTotalSales.AutoEllipsis = false;
            this.lblTotalSales.CursorType = null;
            this.lblTotalSales.Font = new System.Drawing.Font("Century Gothic", 20.25F, System.Drawing.FontStyle.Bold);
            this.lblTotalSales.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblTotalSales.Location = new System.Drawing.Point(54, 37);
            this.lblTotalSales.Name = "lblTotalSales";
            this.lblTotalSales.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTotalSales.Size = new System.Drawing.Size(15, 32);
            this.lblTotalSales.TabIndex = 3;
            this.lblTotalSales.Text = "0";
            this.lblTotalSales.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.lblTotalSales.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(146)))), ((int)(((byte)(207)))));
            this.panel3.Controls.Add(this.btnTotalSales);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 71);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(150, 29);
            this.panel3.TabIndex = 1;
            // 
            // btnTotalSales
            // 
            this.btnTotalSales.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTotalSales.FlatAppearance.BorderSize = 0;
            this.btnTotalSales.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTotalSales.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTotalSales.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnTotalSales.Image = global::ZenriTia.Properties.Resources.go_right;
            this.btnTotalSales.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTotalSales.Location = new System.Drawing.Point(30, 3);
            this.btnTotalSales.Name = "btnTotalSales";
            this.btnTotalSales.Size = new System.Drawing.Size(90, 23);
            this.btnTotalSales.TabIndex = 1;
            this.btnTotalSales.Text = "More Info";
            this.btnTotalSales.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTotalSales.UseVisualStyleBackColor = true;
            this.btnTotalSales.Click += new System.EventHandler(this.btnTotalSales_Click);
            // 
            // lblTtSale
            // 
            this.lblTtSale.AutoSize = true;
            this.lblTtSale.Font = new System.Drawing.Font("Century Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTtSale.ForeColor = System.Drawing.Color.White;
            this.lblTtSale.Location = new System.Drawing.Point(24, 13);
            this.lblTtSale.Name = "lblTtSale";
            this.lblTtSale.Size = new System.Drawing.Size(107, 23);
            this.lblTtSale.TabIndex = 3;
            this.lblTtSale.Text = "Total Sales";
            // 
            // panelTodayComplaints
            // 
            this.panelTodayComplaints.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(139)))), ((int)(((byte)(128)))));
            this.panelTodayComplaints.Controls.Add(this.lblTodayComplaints);
            this.panelTodayComplaints.Controls.Add(this.lblTdComp);
            this.panelTodayComplaints.Controls.Add(this.panel6);
            this.panelTodayComplaints.Location = new System.Drawing.Point(350, 10);
            this.panelTodayComplaints.Margin = new System.Windows.Forms.Padding(10);
            this.panelTodayComplaints.Name = "panelTodayComplaints";
            this.panelTodayComplaints.Size = new System.Drawing.Size(200, 100);
            this.panelTodayComplaints.TabIndex = 6;
            // 
            // lblTodayComplaints
            // 
            this.lblTodayComplaints.AllowParentOverrides = false;
            this.lblTodayComplaints.AutoEllipsis = false;
            this.lblTodayComplaints.CursorType = null;
            this.lblTodayComplaints.Font = new System.Drawing.Font("Century Gothic", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTodayComplaints.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblTodayComplaints.Location = new System.Drawing.Point(65, 37);
            this.lblTodayComplaints.Name = "lblTodayComplaints";
            this.lblTodayComplaints.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTodayComplaints.Size = new System.Drawing.Size(15, 32);
            this.lblTodayComplaints.TabIndex = 3;
            this.lblTodayComplaints.Text = "0";
            this.lblTodayComplaints.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.lblTodayComplaints.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // lblTdComp
            // 
            this.lblTdComp.AutoSize = true;
            this.lblTdComp.Font = new System.Drawing.Font("Century Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTdComp.ForeColor = System.Drawing.Color.White;
            this.lblTdComp.Location = new System.Drawing.Point(16, 13);
            this.lblTdComp.Name = "lblTdComp";
            this.lblTdComp.Size = new System.Drawing.Size(178, 23);
            this.lblTdComp.TabIndex = 4;
            this.lblTdComp.Text = "Today Complaints";
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(118)))), ((int)(((byte)(109)))));
            this.panel6.Controls.Add(this.btnTodayComplaints);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel6.Location = new System.Drawing.Point(0, 71);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(200, 29);
            this.panel6.TabIndex = 1;
            // 
            // btnTodayComplaints
            // 
            this.btnTodayComplaints.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTodayComplaints.FlatAppearance.BorderSize = 0;
            this.btnTodayComplaints.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTodayComplaints.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTodayComplaints.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnTodayComplaints.Image = global::ZenriTia.Properties.Resources.go_right;
            this.btnTodayComplaints.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTodayComplaints.Location = new System.Drawing.Point(55, 3);
            this.btnTodayComplaints.Name = "btnTodayComplaints";
            this.btnTodayComplaints.Size = new System.Drawing.Size(90, 23);
            this.btnTodayComplaints.TabIndex = 1;
            this.btnTodayComplaints.Text = "More Info";
            this.btnTodayComplaints.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTodayComplaints.UseVisualStyleBackColor = true;
            this.btnTodayComplaints.Click += new System.EventHandler(this.btnTodayComplaints_Click);
            // 
            // panelOpenComplaints
            // 
            this.panelOpenComplaints.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(147)))), ((int)(((byte)(109)))), ((int)(((byte)(215)))));
            this.panelOpenComplaints.Controls.Add(this.lblOpenComplaints);
            this.panelOpenComplaints.Controls.Add(this.lblOpComp);
            this.panelOpenComplaints.Controls.Add(this.panel4);
            this.panelOpenComplaints.Location = new System.Drawing.Point(570, 10);
            this.panelOpenComplaints.Margin = new System.Windows.Forms.Padding(10);
            this.panelOpenComplaints.Name = "panelOpenComplaints";
            this.panelOpenComplaints.Size = new System.Drawing.Size(200, 100);
            this.panelOpenComplaints.TabIndex = 5;
            // 
            // lblOpenComplaints
            // 
            this.lblOpenComplaints.AllowParentOverrides = false;
            this.lblOpenComplaints.AutoEllipsis = false;
            this.lblOpenComplaints.CursorType = null;
            this.lblOpenComplaints.Font = new System.Drawing.Font("Century Gothic", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpenComplaints.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblOpenComplaints.Location = new System.Drawing.Point(63, 37);
            this.lblOpenComplaints.Name = "lblOpenComplaints";
            this.lblOpenComplaints.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblOpenComplaints.Size = new System.Drawing.Size(15, 32);
            this.lblOpenComplaints.TabIndex = 3;
            this.lblOpenComplaints.Text = "0";
            this.lblOpenComplaints.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.lblOpenComplaints.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // lblOpComp
            // 
            this.lblOpComp.AutoSize = true;
            this.lblOpComp.Font = new System.Drawing.Font("Century Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOpComp.ForeColor = System.Drawing.Color.White;
            this.lblOpComp.Location = new System.Drawing.Point(19, 13);
            this.lblOpComp.Name = "lblOpComp";
            this.lblOpComp.Size = new System.Drawing.Size(173, 23);
            this.lblOpComp.TabIndex = 5;
            this.lblOpComp.Text = "Open Complaints";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(93)))), ((int)(((byte)(183)))));
            this.panel4.Controls.Add(this.btnOpenComplaints);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 71);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(200, 29);
            this.panel4.TabIndex = 1;
            // 
            // btnOpenComplaints
            // 
            this.btnOpenComplaints.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOpenComplaints.FlatAppearance.BorderSize = 0;
            this.btnOpenComplaints.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenComplaints.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnOpenComplaints.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnOpenComplaints.Image = global::ZenriTia.Properties.Resources.go_right;
            this.btnOpenComplaints.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOpenComplaints.Location = new System.Drawing.Point(55, 3);
            this.btnOpenComplaints.Name = "btnOpenComplaints";
            this.btnOpenComplaints.Size = new System.Drawing.Size(90, 23);
            this.btnOpenComplaints.TabIndex = 1;
            this.btnOpenComplaints.Text = "More Info";
            this.btnOpenComplaints.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOpenComplaints.UseVisualStyleBackColor = true;
            this.btnOpenComplaints.Click += new System.EventHandler(this.btnOpenComplaints_Click);
            // 
            // panelClosedComplaints
            // 
            this.panelClosedComplaints.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(82)))), ((int)(((byte)(172)))), ((int)(((byte)(243)))));
            this.panelClosedComplaints.Controls.Add(this.lblClComp);
            this.panelClosedComplaints.Controls.Add(this.lblClosedComplaints);
            this.panelClosedComplaints.Controls.Add(this.panel5);
            this.panelClosedComplaints.Location = new System.Drawing.Point(790, 10);
            this.panelClosedComplaints.Margin = new System.Windows.Forms.Padding(10);
            this.panelClosedComplaints.Name = "panelClosedComplaints";
            this.panelClosedComplaints.Size = new System.Drawing.Size(200, 100);
            this.panelClosedComplaints.TabIndex = 8;
            // 
            // lblClComp
            // 
            this.lblClComp.AutoSize = true;
            this.lblClComp.Font = new System.Drawing.Font("Century Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClComp.ForeColor = System.Drawing.Color.White;
            this.lblClComp.Location = new System.Drawing.Point(12, 13);
            this.lblClComp.Name = "lblClComp";
            this.lblClComp.Size = new System.Drawing.Size(186, 23);
            this.lblClComp.TabIndex = 4;
            this.lblClComp.Text = "Closed Complaints";
            // 
            // lblClosedComplaints
            // 
            this.lblClosedComplaints.AllowParentOverrides = false;
            this.lblClosedComplaints.AutoEllipsis = false;
            this.lblClosedComplaints.CursorType = null;
            this.lblClosedComplaints.Font = new System.Drawing.Font("Century Gothic", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClosedComplaints.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblClosedComplaints.Location = new System.Drawing.Point(65, 37);
            this.lblClosedComplaints.Name = "lblClosedComplaints";
            this.lblClosedComplaints.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblClosedComplaints.Size = new System.Drawing.Size(15, 32);
            this.lblClosedComplaints.TabIndex = 3;
            this.lblClosedComplaints.Text = "0";
            this.lblClosedComplaints.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.lblClosedComplaints.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(70)))), ((int)(((byte)(146)))), ((int)(((byte)(207)))));
            this.panel5.Controls.Add(this.btnClosedComplaints);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(0, 71);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(200, 29);
            this.panel5.TabIndex = 1;
            // 
            // btnClosedComplaints
            // 
            this.btnClosedComplaints.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClosedComplaints.FlatAppearance.BorderSize = 0;
            this.btnClosedComplaints.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClosedComplaints.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClosedComplaints.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnClosedComplaints.Image = global::ZenriTia.Properties.Resources.go_right;
            this.btnClosedComplaints.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClosedComplaints.Location = new System.Drawing.Point(55, 3);
            this.btnClosedComplaints.Name = "btnClosedComplaints";
            this.btnClosedComplaints.Size = new System.Drawing.Size(90, 23);
            this.btnClosedComplaints.TabIndex = 1;
            this.btnClosedComplaints.Text = "More Info";
            this.btnClosedComplaints.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnClosedComplaints.UseVisualStyleBackColor = true;
            this.btnClosedComplaints.Click += new System.EventHandler(this.btnClosedComplaints_Click);
            // 
            // panelTotalComplaints
            // 
            this.panelTotalComplaints.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(95)))), ((int)(((byte)(139)))), ((int)(((byte)(128)))));
            this.panelTotalComplaints.Controls.Add(this.lblTtComp);
            this.panelTotalComplaints.Controls.Add(this.lblTotalComplaints);
            this.panelTotalComplaints.Controls.Add(this.panel8);
            this.panelTotalComplaints.Location = new System.Drawing.Point(1010, 10);
            this.panelTotalComplaints.Margin = new System.Windows.Forms.Padding(10);
            this.panelTotalComplaints.Name = "panelTotalComplaints";
            this.panelTotalComplaints.Size = new System.Drawing.Size(200, 100);
            this.panelTotalComplaints.TabIndex = 7;
            // 
            // lblTtComp
            // 
            this.lblTtComp.AutoSize = true;
            this.lblTtComp.Font = new System.Drawing.Font("Century Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTtComp.ForeColor = System.Drawing.Color.White;
            this.lblTtComp.Location = new System.Drawing.Point(22, 13);
            this.lblTtComp.Name = "lblTtComp";
            this.lblTtComp.Size = new System.Drawing.Size(165, 23);
            this.lblTtComp.TabIndex = 6;
            this.lblTtComp.Text = "Total Complaints";
            // 
            // lblTotalComplaints
            // 
            this.lblTotalComplaints.AllowParentOverrides = false;
            this.lblTotalComplaints.AutoEllipsis = false;
            this.lblTotalComplaints.CursorType = null;
            this.lblTotalComplaints.Font = new System.Drawing.Font("Century Gothic", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalComplaints.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lblTotalComplaints.Location = new System.Drawing.Point(63, 37);
            this.lblTotalComplaints.Name = "lblTotalComplaints";
            this.lblTotalComplaints.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblTotalComplaints.Size = new System.Drawing.Size(15, 32);
            this.lblTotalComplaints.TabIndex = 3;
            this.lblTotalComplaints.Text = "0";
            this.lblTotalComplaints.TextAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.lblTotalComplaints.TextFormat = Bunifu.UI.WinForms.BunifuLabel.TextFormattingOptions.Default;
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(81)))), ((int)(((byte)(118)))), ((int)(((byte)(109)))));
            this.panel8.Controls.Add(this.btnTotalComplaints);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel8.Location = new System.Drawing.Point(0, 71);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(200, 29);
            this.panel8.TabIndex = 1;
            // 
            // btnTotalComplaints
            // 
            this.btnTotalComplaints.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnTotalComplaints.FlatAppearance.BorderSize = 0;
            this.btnTotalComplaints.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnTotalComplaints.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnTotalComplaints.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnTotalComplaints.Image = global::ZenriTia.Properties.Resources.go_right;
            this.btnTotalComplaints.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnTotalComplaints.Location = new System.Drawing.Point(55, 3);
            this.btnTotalComplaints.Name = "btnTotalComplaints";
            this.btnTotalComplaints.Size = new System.Drawing.Size(90, 23);
            this.btnTotalComplaints.TabIndex = 1;
            this.btnTotalComplaints.Text = "More Info";
            this.btnTotalComplaints.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnTotalComplaints.UseVisualStyleBackColor = true;
            this.btnTotalComplaints.Click += new System.EventHandler(this.btnTotalComplaints_Click);
            // 
            // dataGridViewImageColumn1
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.NullValue = ((object)(resources.GetObject("dataGridViewCellStyle2.NullValue")));
            this.dataGridViewImageColumn1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewImageColumn1.HeaderText = "View";
            this.dataGridViewImageColumn1.Image = global::ZenriTia.Properties.Resources.zoom;
            this.dataGridViewImageColumn1.Name = "dataGridViewImageColumn1";
            this.dataGridViewImageColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewImageColumn1.ToolTipText = "View Details";
            this.dataGridViewImageColumn1.Width = 182;
            // 
            // flowPanelCharts
            // 
            this.flowPanelCharts.AutoScroll = true;
            this.flowPanelCharts.Controls.Add(this.panelMonthlyComplaints);
            this.flowPanelCharts.Controls.Add(this.panelMonthlySales);
            this.flowPanelCharts.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowPanelCharts.Location = new System.Drawing.Point(10, 135);
            this.flowPanelCharts.Name = "flowPanelCharts";
            this.flowPanelCharts.Padding = new System.Windows.Forms.Padding(30, 20, 20, 20);
            this.flowPanelCharts.Size = new System.Drawing.Size(1280, 348);
            this.flowPanelCharts.TabIndex = 9;
            // 
            // panelMonthlyComplaints
            // 
            this.panelMonthlyComplaints.BackColor = System.Drawing.Color.Transparent;
            this.panelMonthlyComplaints.Location = new System.Drawing.Point(33, 23);
            this.panelMonthlyComplaints.Name = "panelMonthlyComplaints";
            this.panelMonthlyComplaints.Size = new System.Drawing.Size(500, 300);
            this.panelMonthlyComplaints.TabIndex = 10;
            // 
            // panelMonthlySales
            // 
            this.panelMonthlySales.BackColor = System.Drawing.Color.Transparent;
            this.panelMonthlySales.Location = new System.Drawing.Point(539, 23);
            this.panelMonthlySales.Name = "panelMonthlySales";
            this.panelMonthlySales.Size = new System.Drawing.Size(500, 300);
            this.panelMonthlySales.TabIndex = 9;
            // 
            // UCDashboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainContent);
            this.Name = "UCDashboard";
            this.Size = new System.Drawing.Size(1300, 500);
            this.Load += new System.EventHandler(this.UCDashboard_Load);
            this.mainContent.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panelTodaySales.ResumeLayout(false);
            this.panelTodaySales.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panelTotalSales.ResumeLayout(false);
            this.panelTotalSales.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panelTodayComplaints.ResumeLayout(false);
            this.panelTodayComplaints.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panelOpenComplaints.ResumeLayout(false);
            this.panelOpenComplaints.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panelClosedComplaints.ResumeLayout(false);
            this.panelClosedComplaints.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panelTotalComplaints.ResumeLayout(false);
            this.panelTotalComplaints.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.flowPanelCharts.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel mainContent;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panelTodaySales;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnTodaySales;
        private Bunifu.UI.WinForms.BunifuLabel lblTodaySales;
        private System.Windows.Forms.Panel panelTotalSales;
        private Bunifu.UI.WinForms.BunifuLabel lblTotalSales;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnTotalSales;
        private System.Windows.Forms.Panel panelTodayComplaints;
        private Bunifu.UI.WinForms.BunifuLabel lblTodayComplaints;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Button btnTodayComplaints;
        private System.Windows.Forms.Panel panelOpenComplaints;
        private Bunifu.UI.WinForms.BunifuLabel lblOpenComplaints;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnOpenComplaints;
        private System.Windows.Forms.Panel panelClosedComplaints;
        private Bunifu.UI.WinForms.BunifuLabel lblClosedComplaints;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button btnClosedComplaints;
        private System.Windows.Forms.Panel panelTotalComplaints;
        private Bunifu.UI.WinForms.BunifuLabel lblTotalComplaints;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Button btnTotalComplaints;
        private System.Windows.Forms.Label lblClComp;
        private System.Windows.Forms.Label lblTtComp;
        private System.Windows.Forms.Label lblOpComp;
        private System.Windows.Forms.Label lblTdComp;
        private System.Windows.Forms.Label lblTtSale;
        private System.Windows.Forms.Label lblTdSale;
        private System.Windows.Forms.DataGridViewImageColumn dataGridViewImageColumn1;
        private System.Windows.Forms.FlowLayoutPanel flowPanelCharts;
        private System.Windows.Forms.Panel panelMonthlyComplaints;
        private System.Windows.Forms.Panel panelMonthlySales;
    }
}
