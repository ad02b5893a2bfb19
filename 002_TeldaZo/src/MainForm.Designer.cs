namespace TeldaZo
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem optionOpenCrm;
        private System.Windows.Forms.ToolStripMenuItem optionNotifyStatus;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem optionExitApp;
        private System.Windows.Forms.NotifyIcon notifyIcon;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(components);
            optionOpenCrm = new System.Windows.Forms.ToolStripMenuItem();
            optionNotifyStatus = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            optionExitApp = new System.Windows.Forms.ToolStripMenuItem();
            notifyIcon = new System.Windows.Forms.NotifyIcon(components);
            contextMenuStrip.SuspendLayout();
            SuspendLayout();
            // 
            // contextMenuStrip
            // 
            contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { optionOpenCrm, optionNotifyStatus, toolStripSeparator1, optionExitApp });
            contextMenuStrip.Name = "contextMenuStrip";
            contextMenuStrip.Size = new System.Drawing.Size(221, 124);
            // 
            // optionOpenCrm
            // 
            optionOpenCrm.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            optionOpenCrm.Image = Properties.Resources.logo;
            optionOpenCrm.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            optionOpenCrm.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            optionOpenCrm.Name = "optionOpenCrm";
            optionOpenCrm.Size = new System.Drawing.Size(220, 38);
            optionOpenCrm.Text = "Open Norsalin CRM";
            optionOpenCrm.Click += optionOpenCrm_Click;
            // 
            // optionNotifyStatus
            // 
            optionNotifyStatus.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            optionNotifyStatus.Image = Properties.Resources.bell;
            optionNotifyStatus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            optionNotifyStatus.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            optionNotifyStatus.Name = "optionNotifyStatus";
            optionNotifyStatus.Size = new System.Drawing.Size(220, 38);
            optionNotifyStatus.Text = "Turn OFF Notifications";
            optionNotifyStatus.Click += optionNotifyStatus_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(217, 6);
            // 
            // optionExitApp
            // 
            optionExitApp.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            optionExitApp.Image = Properties.Resources.log_out;
            optionExitApp.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            optionExitApp.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            optionExitApp.Name = "optionExitApp";
            optionExitApp.Size = new System.Drawing.Size(220, 38);
            optionExitApp.Text = "Exit";
            optionExitApp.Click += optionExitApp_Click;
            // 
            // notifyIcon
            // 
            notifyIcon.ContextMenuStrip = contextMenuStrip;
            notifyIcon.Icon = (System.Drawing.Icon)resources.GetObject("notifyIcon.Icon");
            notifyIcon.Text = "TeldaZo";
            notifyIcon.Visible = true;
            // 
            // MainForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(0, 0);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "MainForm";
            ShowInTaskbar = false;
            Text = "MainForm";
            Load += MainForm_Load;
            contextMenuStrip.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
