/*
 * The form's load and close, its session file, the lists it saves into and the page-load
 * indicator.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Obsalin.Dto;
using Obsalin.Shared;
using Sunny.UI;

namespace Obsalin
{
    public partial class FrmDrabeTia : FrmWithCallBack
    {
        /// <summary>
        /// One session file per tool and account. For example, ToolCode "T", Account.Code "A" and
        /// Id "7" give "T_A_7.json" under App.PathSessions.
        /// </summary>
        private string SessionFile => Path.Combine(App.PathSessions, ToolCode + "_" + Account.Code + "_" + Account.Id + ".json");

        private void FrmDrabeTia_Load(object sender, EventArgs e)
        {
            // An existing file restores the previous session, with its results and logs; otherwise
            // a new session with default settings is used.
            Session = File.Exists(SessionFile)
                ? JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(SessionFile))
                : new AppSession(ToolCode, ToolName, new AppSettings());
            // A session saved during a run is not running until the user continues it.
            IsLastSessionNotCompleted = Session.IsProcessing;
            Session.IsProcessing = false;

            Category.SelectedItem = Session.Category;
            LimitResults.Text = Session.TargetLimit.ToString();
            IsDebug.Checked = Session.IsDebug;
            IsLoadImages.Checked = Session.IsLoadImage;

            // The log and result views are built from the session's stored lists, so a restored
            // session shows its earlier data.
            Log = new AxLog(Session.Logs) { Dock = DockStyle.Fill };
            TabLogs.Controls.Add(Log);
            Result = new AxScrape(ToolName, Session.Results) { Dock = DockStyle.Fill };
            Result.OpenUrl += OnResultOpenUrl;
            TabResult.Controls.Add(Result);

            // With SynchronizingObject set to the form, the System.Timers handler runs on the
            // form's thread, where the grid data and controls belong.
            timerSaveSetting.SynchronizingObject = this;
            timerSaveSetting.Elapsed += (s, a) => SaveSession(false);
            timerSaveToDb.Elapsed += OnTimerSaveToDb;

            SetupBrowser();
            TranslateForm();
            // Called last, after the views, timers and browser are set up, because it uses Log,
            // Result and Browser.
            StartSessionAsync();
        }

        private void FrmDrabeTia_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Timers are switched off before Stop, so no timed save or database write fires during
            // shutdown.
            timerSaveSetting.Enabled = false;
            timerSaveToDb.Enabled = false;
            Stop();
        }

        /// <summary>Writes the session, with its results and logs, as JSON for this account.</summary>
        private void SaveSession(bool showTip)
        {
            Session.SetData(Result.Datas, Log.Datas);
            // The file is overwritten in full on every call.
            File.WriteAllText(SessionFile, JsonConvert.SerializeObject(Session, Formatting.Indented));
            if (showTip) UIMessageTip.ShowOk(BaseConfig<FormTexts>.Current.Successfully, -1);
        }

        /// <summary>Fills SaveToList from the lists store, checking the session's lists, or on a refresh the ones checked now.</summary>
        private Task SetDataList(bool isRefresh = false)
        {
            // On a refresh, the ticks the user has set now are kept, so rebuilding the tree does
            // not lose them. Otherwise the session's saved ids are used. Node Name holds the list
            // id and Text holds its name.
            var checkedIds = isRefresh
                ? TreeviewHelper.Descendants(SaveToList.Nodes).Where(n => n.Checked).Select(n => n.Name).ToList()
                : Session.ListIds;
            SaveToList.Nodes.Clear();
            foreach (var list in ListStore.GetLists())
                SaveToList.Nodes.Add(new TreeNode(list.Name) { Name = list.Id, Checked = checkedIds.Contains(list.Id) });
            // Runs synchronously and returns an already completed task, so awaiting it adds no
            // delay.
            return Task.CompletedTask;
        }

        private async void BtnAddList_Click(object sender, EventArgs e)
        {
            string name = "";
            // A list is added only when the dialog is confirmed and the name is not blank.
            if (ShowInputStringDialog(ref name, BaseConfig<FormTexts>.Current.SaveToList) && !string.IsNullOrWhiteSpace(name))
            {
                ListStore.AddList(name.Trim());
                await SetDataList(true);
            }
        }

        /// <summary>Saves the leads not saved yet in this run into each chosen list and counts the answers.</summary>
        private void SaveToMyObsaLin()
        {
            // Locking SavedUrls keeps overlapping calls from saving the same lead twice.
            lock (SavedUrls)
            {
                // Filters a snapshot of the results, so leads added while saving do not disturb
                // the loop.
                var leads = Result.Datas.ToArray().Where(l => !SavedUrls.Contains(l.Url)).ToList();
                if (leads.Count == 0) return;
                foreach (var lead in leads)
                {
                    foreach (var listId in Session.ListIds)
                    {
                        // Each lead is counted once per chosen list. With 2 lists, one lead
                        // without a phone under IsSaveOnlyHasPhone adds 2 to JmlIgnored. Any
                        // answer other than Inserted or Updated counts as ignored.
                        var answer = Session.Cfg.IsSaveOnlyHasPhone && string.IsNullOrEmpty(lead.Phone)
                            ? SaveAnswer.Ignored
                            : ListStore.SaveLead(listId, lead);
                        if (answer == SaveAnswer.Inserted) Session.JmlInsert++;
                        else if (answer == SaveAnswer.Updated) Session.JmlUpdate++;
                        else Session.JmlIgnored++;
                    }
                    // The URL is marked only after every list is done, so a lead whose save throws
                    // is tried again on a later call.
                    SavedUrls.Add(lead.Url);
                }
                AddLog(string.Format("Insert: {0}, Update: {1}, Ignored: {2}", Session.JmlInsert, Session.JmlUpdate, Session.JmlIgnored), "Save", true);
            }
        }

        /// <summary>
        /// Each progress event shows the indicator and restarts TimerWaiting, pushing its next tick
        /// back for as long as events keep arriving.
        /// </summary>
        private void EventClient_ProgressReceived(object sender, int progress)
        {
            Waiting.Visible = true;
            TimerWaiting.Stop();
            TimerWaiting.Start();
        }
    }
}
