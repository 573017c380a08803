/*
 * Start prepares the form: it refreshes the list tree, waits up to ten seconds for the Browser
 * object and initializes it. ScrollAndNextPage runs the listing stage of a run. After a random
 * wait it checks that the listing container exists, collects targets through GetList and, if any
 * were found while the run is still on, starts GetDetail. A missing container or an empty list
 * stops the run. Errors in either method are logged with the last step number reached.
 */
using Obsalin.Shared;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using Sunny.UI;
using WebView2.DevTools.Dom;
using Z.ExtensionMethods;

namespace Obsalin
{
    public partial class FrmDrabeTia : FrmWithCallBack
    {
        #region Functions
        public async void Start()
        {
            int errorStep = 0;
            try
            {
                errorStep = 1;
                // With no argument, the tree is ticked from the session's saved list ids.
                await SetDataList();
                errorStep = 2;
                int waitMax = 10000;
                // 100 checks 100 ms apart, so at most about ten seconds; step 3 runs whether or
                // not Browser appeared.
                for (int index = 0; index < waitMax / 100; index++)
                {
                    if (Browser != null) break;
                    await Task.Delay(100);
                }
                errorStep = 3;
                await Browser.InitBrowser();
            }
            catch (Exception ex)
            {
                AddLog(string.Format("{1} - {0}", errorStep, ex.Message), FormTexts.dataFormat.代码错误, true);
            }
        }

        #region ScrollAndNextPage

        public async void ScrollAndNextPage()
        {
            int errorStep = 0;
            try
            {
                errorStep = 1;
                Session.LastProcess = "Menunggu Looping";
                errorStep = 2;
                // A random number of seconds within the configured list range.
                var waitInterval = new RandomGenerator().RandomNumber(Session.Cfg.IntervalListMin, Session.Cfg.IntervalListMax);
                ShowWaiting(waitInterval);
                await Task.Delay(waitInterval * 1000);

                if (IsDevelopment)
                {
                    App.IsiListKode(ToolId, 197, "", App.Str("찇찇챌챁챞챳챋챇챆챜챉챁챆챛찀챜챍챐챜찀찁찄찏챩챚챉챌촙촷촙챆찈쳴챚쳔챆쳔찈챪챝채챉책챉챌촙촷촙챆챉찈쳴챒쳔채챌쳔챃찆찏찁챵"));
                }
                // Uses the same process code and default as GetList, so the presence check matches
                // what GetList reads.
                var processCode = App.ProsesCode(ToolId, "提取页面内容循环");
                if (processCode.IsNullOrEmpty()) processCode = "#thumblist_card";
                errorStep = 6;
                var element = await Driver.FindElementSafe(processCode, true);
                // A null element means the listing container was not found; the run stops and the
                // user is warned.
                if (element == null)
                {
                    errorStep = 7;
                    StopScrape();
                    AddLog(BaseConfig<FormTexts>.Current.NoResultStop, "Data tidak ditemukan", true);
                    ShowWarningDialog(BaseConfig<FormTexts>.Current.NoResultStop, true);
                }
                else
                {
                    errorStep = 7;
                    // Awaited, so Session.Targets is complete before it is counted.
                    await GetList();
                    var targetCount = Session.Targets.Count;
                    errorStep = 8;
                    if (targetCount > 0)
                    {

                        if (Session.IsProcessing) GetDetail();//while the run is on, go on with the details

                    }
                    else
                    {
                        // No targets were collected: the listing stage is flagged as over and the
                        // run stops.
                        Session.IsStopScroll = true;
                        AddLog(BaseConfig<FormTexts>.Current.NoResultStop, "", true);
                        StopScrape();
                    }
                }
            }
            catch (Exception ex)
            {
                AddLog(string.Format("{1} - {0}", errorStep, ex.Message), FormTexts.dataFormat.代码错误, true);
                StopScrape();
            }
        }
        #endregion
        #endregion
    }
}
