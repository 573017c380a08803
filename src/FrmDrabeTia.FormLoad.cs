/*
 * Prepares the form for a run. It enables the start and action buttons and logs that the form is
 * ready. If the previous session did not finish, it asks whether to resume. Resuming binds the
 * saved logs and results to the panels and shows Continue. Declining resets paging and empties
 * every session list. Both answers then enable the periodic session save and initialise the
 * browser driver. The settings button reopens the options dialog and rebuilds the browser when the
 * filter URLs change.
 */
using System;
using System.Collections.Generic;

using Sunny.UI;
using Obsalin.Dto;
using Obsalin.Shared;

using static Module1;

namespace Obsalin;

public partial class FrmDrabeTia : FrmWithCallBack
{
    /// <summary>
    /// FormLoad is async void, so callers cannot await it, and code after a call may run before
    /// InitDriver finishes.
    /// </summary>
    public async void FormLoad()
    {
        this.BtnProses.Enabled = true;
        this.BtnActions.Enabled = true;

        this.AddLog(BaseConfig<FormTexts>.Current.ReadyToStart, SERT("", 1142137046), true);

        if (this.IsLastSessionNotCompleted)
        {
            // The flag is cleared before the prompt, so the question is asked once for each time
            // the flag is set.
            this.IsLastSessionNotCompleted = false;

            var confirmResult = this.ShowAskDialog(SERT("Information", 871318254),
                BaseConfig<FormTexts>.Current.SessionNotCompleted.Replace(FormTexts.ToolName, ToolName), UIStyle.Orange, true);

            if (confirmResult)
            {
                this.BtnContinue.Visible = true;

                // The panels receive the session's own list objects, so the panels and the session
                // share the same data.
                this.Log.Datas = this.Session.Logs;
                this.Log.AdaPerubahan = true;

                this.Result.Datas = this.Session.Results;
                this.Result.AdaPerubahan = true;

                // Reports the restored result count to the host, e.g. 12 saved results set the
                // host's total label to "12".
                this.FrmMenu.CreateUpdate_Session(this.Account, this.Result.Datas.Count.ToString());

                this.timerSaveSetting.Enabled = true;
                await this.Browser.InitDriver("");
            }
            else
            {
                this.BtnContinue.Visible = false;

                // Paging restarts from page 1 at scroll position 1, and the stop-scroll flag is
                // cleared.
                this.Session.Page = 1;
                this.Session.ScrollKe = 1;
                this.Session.IsProcessing = false;
                this.Session.IsStopScroll = false;

                this.Session.Targets = new List<LeadTarget>();
                this.Session.Logs = new List<Log>();
                this.Session.Results = new List<Lead>();

                this.Log.Datas = this.Session.Logs;
                this.Log.AdaPerubahan = true;

                this.Result.Datas = this.Session.Results;
                this.Result.AdaPerubahan = true;

                // LastUpdate is stamped in UTC.
                this.Session.LastUpdate = DateTime.UtcNow;

                this.timerSaveSetting.Enabled = true;
                await this.Browser.InitDriver("");
            }
        }
    }

    private async void BtnSetting_Click(object sender, EventArgs e)
    {
        string filterUrls = this.Session.Cfg.FilterUrls;

        FrmIndonetworkCoIdSetting frmSetting = new FrmIndonetworkCoIdSetting(this.Session);
        frmSetting.Render();
        frmSetting.ShowDialog();

        if (frmSetting.IsOK)
        {
            // The session is saved before the comparison, and the browser is rebuilt only when the
            // FilterUrls text differs.
            this.SaveSession(true);

            string newFilterUrls = this.Session.Cfg.FilterUrls;

            if (filterUrls != newFilterUrls)
            {
                // The old driver and browser are released before SetupBrowser creates the
                // replacement that InitBrowser then starts.
                this.Driver?.DisposeAsync();
                this.Browser?.DisposeBrowser();
                this.SetupBrowser();

                await this.Browser.InitBrowser();
            }
        }

        frmSetting.Dispose();
    }
}
