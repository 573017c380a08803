/*
 * Hosts an embedded browser inside a COM-visible form that scrapes articles by category, with
 * start/stop toggling, Excel export, logging and periodic saving. SetupBrowser builds the browser
 * config from the account, the session category and the option checkboxes, hooks the browser
 * events and docks the WebView in the left panel. When the browser initiates, LoadFilterUrls is
 * marshalled to the UI thread. A save timer repeatedly calls SaveToMyObsaLin, and Stop tears down
 * the session flag, the log, the result, the driver and the browser in that order.
 */
using AngleSharp.Dom;
using AngleSharp.Html.Parser;
using Obsalin.Shared;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Dynamic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using WebView2.DevTools.Dom;
using Z.ExtensionMethods;


namespace Obsalin
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public partial class FrmDrabeTia : FrmWithCallBack
    {
        /// <summary>
        /// Its Code and Id become parts of the per-account browser session folder path built in
        /// SetupBrowser.
        /// </summary>
        public Account Account;
        public dynamic FrmMenu;
        public int ToolId = 1004;
        public string ToolCode = @"talbezacom";
        public string ToolName = @"Talbeza.com";
        /// <summary>
        /// Base of the opening URL; a category id "x" yields UrlUtama + "/pages/articles/x".
        /// </summary>
        public string UrlUtama = @"https://www.talbeza.com";

        /// <summary>
        /// Set back to zero by ResetCount.
        /// </summary>
        public int CountNewMessage = 0;
        public bool IsDevelopment = false;

        private AxLog Log;
        private AxScrape Result;
        private AxBrowser Browser;
        private AppSession Session;
        private WebView2DevToolsContext Driver;

        bool IsLastSessionNotCompleted = false;
        DateTime LastUpdateSession = DateTime.Now;
        private List<string> SavedUrls = new List<string>();
        private readonly HtmlParser Parser = new HtmlParser();
        /// <summary>
        /// Fires every 30 seconds once enabled; it is created disabled.
        /// </summary>
        private readonly System.Timers.Timer timerSaveSetting = new System.Timers.Timer { Interval = 30000, Enabled = false };
        /// <summary>
        /// Created disabled with a 3000 ms interval; OnTimerSaveToDb stops and restarts it around
        /// each save.
        /// </summary>
        private readonly System.Timers.Timer timerSaveToDb = new System.Timers.Timer { Interval = 3000, Enabled = false };

        private System.ComponentModel.IContainer components = null;
        private Sunny.UI.UISplitContainer MainContainer;
        private Sunny.UI.UITabControl Tab1;
        private System.Windows.Forms.TabPage TabProcess;
        private System.Windows.Forms.TabPage TabResult;
        private System.Windows.Forms.TabPage TabLogs;
        private Sunny.UI.UIButton BtnProses;
        private Sunny.UI.UICheckBox IsLoadImages;
        private Sunny.UI.UIButton BtnExportToExcel;
        private Sunny.UI.UILabel LblOptions;
        private Sunny.UI.UILabel LblLimitResults;
        private Sunny.UI.UITextBox LimitResults;
        private Sunny.UI.UILabel LblData;
        private Sunny.UI.UICheckBox IsDebug;
        private Sunny.UI.UIButton BtnActions;
        private Sunny.UI.UIProcessBar Progres;
        private Sunny.UI.UIButton BtnOtherOptions;
        private Sunny.UI.UIProgressIndicator Waiting;
        private System.Windows.Forms.Timer TimerWaiting;
        private Sunny.UI.UIComboBox Category;
        private Sunny.UI.UILabel LblCategory;
        private Sunny.UI.UIButton BtnContinue;
        private Sunny.UI.UILabel LblSaveToList;
        private Sunny.UI.UIComboTreeView SaveToList;
        private Sunny.UI.UISymbolButton BtnAddList;
        private Sunny.UI.UISymbolButton BtnRefreshList;
        private Sunny.UI.UIContextMenuStrip MnActions;
        private System.Windows.Forms.ToolStripMenuItem MnClearCache;
        private System.Windows.Forms.ToolStripMenuItem MnTest;


        /// <summary>
        /// InitializeComponent runs first so the controls exist before the account and menu are
        /// stored.
        /// </summary>
        public FrmDrabeTia(Account account, dynamic frmMenu)
        {
            InitializeComponent();
            this.Account = account;
            this.FrmMenu = frmMenu;
        }

        #region Functionalities

        void BtnProses_Click(object sender, EventArgs e)
        {
            // One button toggles the work: it starts scraping when idle, otherwise it stops and
            // logs a cancellation using the localized StopByUser text.
            if (!Session.IsProcessing) StartScrape();
            else
            {
                StopScrape();
                AddLog(Sunny.UI.BaseConfig<FormTexts>.Current.StopByUser, @"Canceled", true);
            }
        }

        /// <summary>
        /// Invoke runs the restore on the form's UI thread.
        /// </summary>
        void BtnContinue_Click(object sender, EventArgs e) => Invoke(new Action(ApplySavedSessionState));

        void BtnExportToExcel_Click(object sender, EventArgs e) => Result.ExportData(@"");

        /// <summary>
        /// The menu opens directly below the button because the y offset equals the button height.
        /// </summary>
        void BtnActions_Click(object sender, EventArgs e) => BtnActions.ShowContextMenuStrip(MnActions, 0, BtnActions.Height);

        void MnTest_Click(object sender, EventArgs e)
        {
        }


        void LimitResults_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Marking the key handled keeps Enter from reaching other handlers, then Enter
                // acts exactly like clicking BtnProses, including stopping a running scrape.
                e.Handled = true;
                BtnProses_Click(this, e);
            }
        }

        void LimitResults_TextChanged(object sender, EventArgs e)
        {
            // Only non-empty numeric text changes TargetLimit; clearing the box or typing letters
            // keeps the previous limit.
            if (String.IsNullOrEmpty(LimitResults.Text) == false)
                if (StringHelper.IsNumber(LimitResults.Text)) Session.TargetLimit = Convert.ToInt32(LimitResults.Text);
        }

        void IsDebug_CheckedChanged(object sender, EventArgs e)
        {
            Session.IsDebug = IsDebug.Checked;
            // Browser is null until SetupBrowser succeeds, so only the session flag changes in
            // that case.
            if (Browser != null) Browser.Cfg.IsDebug = IsDebug.Checked;
        }

        void TimerWaiting_Tick(object sender, EventArgs e) => Invoke(new Action(HideWaitingIndicator));

        #endregion

        #region Browser

        void OnBrowserInitiated()
        {
            try
            {
                // The init event may arrive off the UI thread, hence Invoke; any exception from it
                // is swallowed so it never propagates back into the browser's event.
                Invoke(new Action(LoadFilterUrls));
            }
            catch
            {
                // ignored
            }
        }

        void OnResponseFiltered(object sender, ObsalinEventArgs e)
        {
        }
        
        /// <summary>
        /// Navigates the embedded WebView to a URL raised by the result view; new Uri throws on a
        /// malformed string.
        /// </summary>
        void OnResultOpenUrl(object sender, string e) => Browser.WebView.Source = new Uri(e);

        void OnTimerSaveToDb(object source, System.EventArgs e)
        {
            try
            {
                // Stopping first means no further tick fires while the save runs; the finally
                // restarts it, so the next save comes a full interval after this one ends, even
                // after an error.
                timerSaveToDb.Stop();
                SaveToMyObsaLin();
            }
            catch (Exception ex)
            {
                AddLog($"Error: {ex.Message}", "Save", true);
            }
            finally
            {
                timerSaveToDb.Start();
            }
        }
        void SetupBrowser()
        {
            // Records the stage reached so the error log shows where setup failed: 1 config and
            // browser creation, 2 event wiring, 3 docking the WebView.
            int step = 0;
            try
            {
                step = 1;
                // Path.Combine joins these parts into
                // App.PathSessions/<Account.Code>/talbeza/<Account.Id>/sessions.
                string[] pathSessions = { App.PathSessions, Account.Code, @"talbeza", Account.Id, @"sessions" };
                string sessionFolder = System.IO.Path.Combine(pathSessions);
                string categoryId = GetCategoryId(Session.Category);
                string openingUrl = UrlUtama + @"/pages/articles/" + categoryId;

                // With AutoInitBrowser and AutoInitDriver false, constructing AxBrowser does not
                // start the browser or the driver; images follow the IsLoadImages checkbox.
                ObsalinBrowserConfig cfgBrowser = new ObsalinBrowserConfig
                {
                    IsDefaultImageDetection = true,
                    SessionFolder = sessionFolder,
                    OpeningUrl = openingUrl,
                    AutoInitBrowser = false,
                    AutoInitDriver = false,
                    AutoOpenDevTools = false,
                    IsAllowImages = IsLoadImages.Checked,
                    DeleteFolderBeforeStart = false,
                    IsDebug = IsDebug.Checked
                };
                Browser = new AxBrowser(cfgBrowser);

                step = 2;
                Browser.BrowserInitiated += OnBrowserInitiated;
                Browser.BrowserReady += OnBrowserReady;
                Browser.DriverInitiated += OnDriverInitiated;
                Browser.ResponseFiltered += OnResponseFiltered;

                step = 3;
                // The WebView fills the split container's first panel, beside the tabs.
                MainContainer.Panel1.Controls.Add(Browser.WebView);
            }
            catch (Exception e)
            {
                AddLog(String.Format(@"Setup Browser (step: {0}), {1}", step, e.Message), @"Error", true);
            }
        }
        
        #endregion

        #region ProsesScrape

        /// <summary>
        /// The reset to idle runs on the UI thread through Invoke.
        /// </summary>
        void StopScrape() => Invoke(new Action(ResetToIdleState));

        #endregion

        #region Public

        /// <summary>
        /// Clears the processing flag first, then stops the log and the result, starts disposing
        /// the driver without awaiting it, and disposes the browser; a null log, result, driver or
        /// browser is skipped.
        /// </summary>
        public void Stop()
        {
            Session.IsProcessing = false;
            if (Log != null) Log.Stop();
            Result?.Stop();
            Driver?.DisposeAsync();
            Browser?.DisposeBrowser();
        }

        public void ResetCount() => CountNewMessage = 0;

        #endregion
    }
}
