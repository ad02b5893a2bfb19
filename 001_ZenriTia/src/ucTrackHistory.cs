/*
 * Hosts a browser control that fills this control and opens a fixed tracking page. The browser is
 * created when the control loads, not in the constructor. CleanupWebView disposes it and clears
 * the field, and a second call does nothing.
 */
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Net.Http;
using System.Security.Policy;
using System.Timers;
using System.Windows.Forms;
using static System.Net.WebRequestMethods;

namespace ZenriTia
{
    public partial class UCTrackHistory : UserControl
    {
        public UCTrackHistory()
        {
            InitializeComponent();
            
        }       

        /// <summary>
        /// Async void: Load returns before the browser engine is ready, and Source is set only
        /// after EnsureCoreWebView2Async completes.
        /// </summary>
        private async void InitializeWebView()
        {
            this.webView2TrkHistory = new WebView2 { Dock = DockStyle.Fill };
            this.Controls.Add(this.webView2TrkHistory);

            await this.webView2TrkHistory.EnsureCoreWebView2Async();
            this.webView2TrkHistory.Source = new Uri("https://tracking.example/api/gps_track");
        }

        /// <summary>
        /// The null check lets this run when no browser was created or after an earlier cleanup.
        /// </summary>
        public void CleanupWebView()
        {
            if (webView2TrkHistory != null)
            {
                webView2TrkHistory.Dispose();
                webView2TrkHistory = null;
            }
        }

        private void UCTrackHistory_Load(object sender, EventArgs e)
        {
            InitializeWebView();
        }
    }
}
