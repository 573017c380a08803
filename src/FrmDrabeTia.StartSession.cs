/*
 * After the form loads, this enables the Start and Actions buttons and, when the stored session
 * was mid-run, asks whether to continue it. Declining resets pages, targets, logs and results to
 * empty; accepting keeps them, shows the Continue button and reports the result count. Both
 * branches enable the session save timer and initialize the browser driver.
 */
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using Obsalin.Dto;
using Obsalin.Shared;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WebView2.DevTools.Dom;
using Microsoft.CSharp.RuntimeBinder;

namespace Obsalin
{
    public partial class FrmDrabeTia : FrmWithCallBack
    {
		private async void StartSessionAsync()
		{
			BtnProses.Enabled = true;
			BtnActions.Enabled = true;
			AddLog(BaseConfig<FormTexts>.Current.ReadyToStart, "Sessi Terakhir", true);
			if (IsLastSessionNotCompleted)
			{
				// Cleared first so the question is asked only once per load.
				IsLastSessionNotCompleted = false;
				if (!ShowAskDialog("𝐏𝐄𝐍𝐆𝐀𝐓𝐔𝐑𝐀𝐍 𝐒𝐄𝐒𝐈", BaseConfig<FormTexts>.Current.SessionNotCompleted.Replace(FormTexts.ToolName, ToolName), UIStyle.Orange, true))
				{
					BtnContinue.Visible = false;
					Session.Page = 1;
					Session.ScrollKe = 1;
					Session.IsProcessing = false;
					Session.IsStopScroll = false;
					// Fresh lists replace the stored ones in the session, and the views are then
					// given the same new lists.
					Session.Targets = new List<LeadTarget>();
					Session.Logs = new List<Obsalin.Dto.Log>();
					Session.Results = new List<Lead>();
					Log.Datas = Session.Logs;
					Log.AdaPerubahan = true;
					Result.Datas = Session.Results;
					Result.AdaPerubahan = true;
					Session.LastUpdate = DateTime.UtcNow;
					timerSaveSetting.Enabled = true;
					await Browser.InitDriver("");
				}
				else
				{
					BtnContinue.Visible = true;
					Log.Datas = Session.Logs;
					Log.AdaPerubahan = true;
					Result.Datas = Session.Results;
					Result.AdaPerubahan = true;
					// Reports the count of restored results to the menu for this account.
					FrmMenu.setTotalProcess(Account, Result.Datas.Count.ToString());
					timerSaveSetting.Enabled = true;
					await Browser.InitDriver("");
				}
			}
		}
    }
}
