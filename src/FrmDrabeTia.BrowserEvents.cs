/*
 * Handles the browser-related events of the form. Toggling image loading reloads the page with the
 * new setting. Clearing the cache asks for confirmation first, then returns to a home address. Two
 * browser callbacks push their setup onto the UI thread: OnBrowserReady attaches a progress
 * listener, and OnDriverInitiated stores the DevTools context as Driver and resumes paging when a
 * session is running.
 */
using Obsalin.Shared;
using Sunny.UI;
using System;
using System.Windows.Forms;
using WebView2.DevTools.Dom;

namespace Obsalin
{
    public partial class FrmDrabeTia : FrmWithCallBack
    {
        private async void IsLoadImages_CheckedChanged(object sender, EventArgs e)
        {
            // With no browser yet, the checkbox change is not applied anywhere. The reload makes
            // the current page load again under the new image setting.
            if (Browser != null)
            {
                Browser.Cfg.IsAllowImages = IsLoadImages.Checked;
                Browser.WebView.Reload();
            }
        }
		private async void MnClearCache_Click(object sender, EventArgs e)
		{
            if (ShowAskDialog("Temizlik", "İnternet temp dosyalarını temizlemek istediğine emin misin?", UIStyle.Orange))
            {
                string homeAddress = await WebView2Helper.ClearCache(Browser.WebView);
                // A null or empty address counts as a failed clear, so no success tip is shown and
                // no navigation happens.
                if (!string.IsNullOrEmpty(homeAddress))
                {
                    UIMessageTip.ShowOk(BaseConfig<FormTexts>.Current.Successfully, -1);
                    await Browser.NavigateAndWaitAsync(homeAddress, 30000);
                }
            }
		}
        private async void OnBrowserReady()
        {
            try
            {
                // Invoke moves the listener setup onto the thread that owns the form and its
                // controls.
                Invoke(new Action(async () =>
                {
                    WebChromeClient eventClient = new WebChromeClient();
                    eventClient.ProgressReceived += EventClient_ProgressReceived; 
                    Browser.WebChromeClient = eventClient;
                }));
            }
            catch (Exception ex)
            {
                AddLog("Event client eklemede hata: " + ex.Message, "B", true);
            }
        }

        private async void OnDriverInitiated()
        {
            // Step records how far the UI-thread block got, so a logged error shows 1 for a
            // failure while reading the DevTools context and 2 for one during paging.
            int Step = 0;
            try
            {
                Invoke(new Action(async () =>
                {
                    try
                    {
                        Step = 1;
                        Driver = Browser.DevToolsContext;
                        Step = 2;
                        // Paging resumes only when the session is already marked as processing.
                        if (Session.IsProcessing) ScrollAndNextPage();
                    }
                    catch (Exception ex)
                    {
                        AddLog($"driver initiated step {Step} - okey toast: " + ex.Message, "B");
                    }
                }));
            }
            catch (Exception ex)
            {
                AddLog($"driver initiated step {Step}: {ex.Message}", "B", true);
            }
        }
    }
}
