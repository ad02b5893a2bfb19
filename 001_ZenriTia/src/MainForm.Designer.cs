namespace ZenriTia
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.flowPanelMenu = new System.Windows.Forms.FlowLayoutPanel();
            this.btnChats = new Bunifu.Framework.UI.BunifuFlatButton();
            this.panelTop = new System.Windows.Forms.Panel();
            this.toolStripTop = new System.Windows.Forms.ToolStrip();
            this.menuUtilities = new System.Windows.Forms.ToolStripDropDownButton();
            this.lblUser = new System.Windows.Forms.ToolStripLabel();
            this.ucSearch = new ZenriTia.UCSearch();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.lblNotice = new System.Windows.Forms.Label();
            this.btnLegend = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.flowPanelPager = new System.Windows.Forms.FlowLayoutPanel();
            this.btnPrev = new System.Windows.Forms.Button();
            this.lblRange = new System.Windows.Forms.Label();
            this.btnNext = new System.Windows.Forms.Button();
            this.panelMain = new System.Windows.Forms.Panel();
            this.timerActivityLogs = new System.Windows.Forms.Timer(this.components);
            this.flowPanelMenu.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.toolStripTop.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.flowPanelPager.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowPanelMenu
            // 
            this.flowPanelMenu.AutoScroll = true;
            this.flowPanelMenu.Dock = System.Windows.Forms.DockStyle.Left;
            this.flowPanelMenu.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowPanelMenu.Name = "flowPanelMenu";
            this.flowPanelMenu.Padding = new System.Windows.Forms.Padding(5);
            this.flowPanelMenu.Size = new System.Drawing.Size(190, 760);
            this.flowPanelMenu.WrapContents = false;
            // 
            // btnChats
            // 
            this.btnChats.Name = "btnChats";
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.toolStripTop);
            this.panelTop.Controls.Add(this.ucSearch);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1090, 40);
            // 
            // toolStripTop
            // 
            this.toolStripTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolStripTop.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripTop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuUtilities,
            this.lblUser});
            this.toolStripTop.Name = "toolStripTop";
            // 
            // menuUtilities
            // 
            this.menuUtilities.Name = "menuUtilities";
            this.menuUtilities.Text = "Utilities";
            // 
            // lblUser
            // 
            this.lblUser.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.lblUser.Name = "lblUser";
            // 
            // ucSearch
            // 
            this.ucSearch.Dock = System.Windows.Forms.DockStyle.Right;
            this.ucSearch.Name = "ucSearch";
            this.ucSearch.Size = new System.Drawing.Size(300, 40);
            this.ucSearch.SearchTermChanged += new System.Action<string>(this.ucSearch_SearchTermChanged);
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.lblNotice);
            this.panelBottom.Controls.Add(this.btnLegend);
            this.panelBottom.Controls.Add(this.btnExport);
            this.panelBottom.Controls.Add(this.flowPanelPager);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new System.Drawing.Size(1090, 40);
            // 
            // lblNotice
            // 
            this.lblNotice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblNotice.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblNotice.Name = "lblNotice";
            this.lblNotice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnLegend
            // 
            this.btnLegend.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnLegend.Name = "btnLegend";
            this.btnLegend.Size = new System.Drawing.Size(90, 40);
            this.btnLegend.Text = "Legend";
            this.btnLegend.Click += new System.EventHandler(this.btnLegend_Click);
            // 
            // btnExport
            // 
            this.btnExport.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(110, 40);
            this.btnExport.Text = "Export to Excel";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // flowPanelPager
            // 
            this.flowPanelPager.AutoSize = true;
            this.flowPanelPager.Controls.Add(this.btnPrev);
            this.flowPanelPager.Controls.Add(this.lblRange);
            this.flowPanelPager.Controls.Add(this.btnNext);
            this.flowPanelPager.Dock = System.Windows.Forms.DockStyle.Left;
            this.flowPanelPager.Name = "flowPanelPager";
            this.flowPanelPager.WrapContents = false;
            // 
            // btnPrev
            // 
            this.btnPrev.Name = "btnPrev";
            this.btnPrev.Size = new System.Drawing.Size(90, 30);
            this.btnPrev.Text = "< Previous";
            this.btnPrev.Click += new System.EventHandler(this.btnPrev_Click);
            // 
            // lblRange
            // 
            this.lblRange.Name = "lblRange";
            this.lblRange.Size = new System.Drawing.Size(260, 30);
            this.lblRange.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnNext
            // 
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(90, 30);
            this.btnNext.Text = "Next >";
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // panelMain
            // 
            this.panelMain.AutoScroll = true;
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Name = "panelMain";
            // 
            // timerActivityLogs
            // 
            this.timerActivityLogs.Interval = 60000;
            this.timerActivityLogs.Tick += new System.EventHandler(this.timerActivityLogs_Tick);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 760);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.flowPanelMenu);
            this.Icon = Properties.Resources.logo;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ZenriTia CRM";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.flowPanelMenu.ResumeLayout(false);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.toolStripTop.ResumeLayout(false);
            this.toolStripTop.PerformLayout();
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            this.flowPanelPager.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowPanelMenu;
        private Bunifu.Framework.UI.BunifuFlatButton btnChats;
        private System.Windows.Forms.Panel panelTop;
        private System.Windows.Forms.ToolStrip toolStripTop;
        private System.Windows.Forms.ToolStripDropDownButton menuUtilities;
        private System.Windows.Forms.ToolStripLabel lblUser;
        private UCSearch ucSearch;
        private System.Windows.Forms.Panel panelBottom;
        private System.Windows.Forms.Label lblNotice;
        private System.Windows.Forms.Button btnLegend;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.FlowLayoutPanel flowPanelPager;
        private System.Windows.Forms.Button btnPrev;
        private System.Windows.Forms.Label lblRange;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Timer timerActivityLogs;
    }
}
