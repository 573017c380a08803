/*
 * Starts a new run from the form's inputs. It requires a chosen list, copies the category, limit
 * and options into the session, and clears earlier logs, results, saved URLs and targets. It then
 * locks the inputs and turns the main button into Stop. Next it enables the periodic save timers,
 * writes the session file and initializes the browser driver. Any failure is logged with the step
 * number through the ErrorInsert format.
 */
using Obsalin.Shared;
using Microsoft.CSharp.RuntimeBinder;
using Obsalin.DrabeTia.Properties;
using Sunny.UI;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmDrabeTia : FrmWithCallBack
    {
        private async void StartScrape()
        {
            int step = 0;
            try
            {
                step = 1;
                // With no list chosen it returns before any state is changed.
                if (string.IsNullOrEmpty(SaveToList.Text))
                {
                    ShowWarningDialog(Sunny.UI.BaseConfig<FormTexts>.Current.SelectListBeforeStart, false);
                    return;
                }
                step = 2;
                // Disabled during setup so a second click cannot start another run; it is enabled
                // again once the button reads Stop.
                BtnProses.Enabled = false;
                step = 3;
                // The no-limit text is replaced by 10 so that Convert.ToInt32 gets a number; any
                // other non-numeric text throws and is logged with step 3.
                if(LimitResults.Text == Sunny.UI.BaseConfig<FormTexts>.Current.NoLimit) LimitResults.Text = "10";
                Session.Category = Category.Text;
                Session.TargetLimit = Convert.ToInt32(LimitResults.Text);
                Session.IsDebug = IsDebug.Checked;
                Session.IsLoadImage = IsLoadImages.Checked;
                step = 4;
                Session.LastProcess = "";
                AddLog(Sunny.UI.BaseConfig<FormTexts>.Current.Starting, "", true);
                FrmMenu.SetStatusBar(Account, "");
                Log.ClearData();
                Result.ClearData();
                SavedUrls.Clear();
                Session.Targets.Clear();
                Session.SearchKeyword = "";
                Session.Category = Category.Text;
                Session.TargetLimit = Convert.ToInt32(LimitResults.Text);
                // Node Name holds the list id and Text holds its name, so ListIds and ListIdsStr
                // are built in the same order from the same ticked nodes.
                Session.ListIds = TreeviewHelper.Descendants(SaveToList.Nodes).Where(n => n.Checked).Select(n => n.Name).ToList();
                Session.ListIdsStr = TreeviewHelper.Descendants(SaveToList.Nodes).Where(n => n.Checked).Select(n => n.Text).ToList();
                Session.IsDebug = IsDebug.Checked;
                Category.Enabled = false;
                LimitResults.Enabled = false;
                SaveToList.Enabled = false;
                BtnAddList.Enabled = false;
                BtnRefreshList.Enabled = false;
                BtnOtherOptions.Enabled = false;
                BtnActions.Enabled = false;
                Progres.Visible = true;
                BtnExportToExcel.Visible = Result.Datas.Count > 0;
                // Page and scroll counters restart at 1 for the new run.
                Session.Page = 1;
                Session.ScrollKe = 1;
                // IsProcessing is what the GetList and GetDetail loops check; IsStopScroll false
                // reopens the listing stage.
                Session.IsProcessing = true;
                Session.IsStopScroll = false;
                BtnProses.Text = Sunny.UI.BaseConfig<FormTexts>.Current.Stop;
                BtnProses.Enabled = true;
                Session.JmlInsert = 0;
                Session.JmlUpdate = 0;
                Session.JmlIgnored = 0;
                step = 5;

                timerSaveSetting.Enabled = true;
                timerSaveToDb.Enabled = true;

                Session.LastUpdate = DateTime.Now;
                // Saving now, with IsProcessing true, means a file left by an interrupted run is
                // seen as unfinished on the next load.
                SaveSession(false);
                step = 6;

                await Browser.InitDriver("");
            }
            catch (Exception ex)
            {
                AddLog(string.Format(Sunny.UI.BaseConfig<FormTexts>.Current.ErrorInsert, step, ex.Message), "System", true);
            }
        }
    }
}
