/*
 * Runs the results stage of a run after a random wait. It checks that a results container exists,
 * collects targets through GetList and, if any were found while the run is still on, starts
 * GetDetail; otherwise it stops the run and logs. EntryPoint refreshes the list tree, waits up to
 * ten seconds for the Browser object and then initializes it. Both methods are async void, so
 * their errors are caught here and logged with the step reached rather than passed to a caller.
 */
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;
using WebView2.DevTools.Dom;
using Obsalin.Shared;
using Z.ExtensionMethods;
namespace Obsalin
{
    public partial class FrmDrabeTia : FrmWithCallBack
    {

        private async void ScrapeResult()
        {
            int step = 0;
            try
            { 
                step = 1;
                Session.LastProcess = "";
                step = 2;
                //Wait loader
                int interval = new RandomGenerator().RandomNumber(Session.Cfg.IntervalListMin, Session.Cfg.IntervalListMax);
                ShowWaiting(interval);
                await Task.Delay(interval * 1000);

                if (IsDevelopment)
                {
                    App.IsiListKode(ToolId, 201, "", "Menunggu proses dropdown list {selector}" );
                }
                // Wait result
                string prosesCode = App.ProsesCode(ToolId, "");
                // The default selector is a comma list, so either the id or the class form
                // matches.
                if (prosesCode.IsNullOrEmpty()) { prosesCode = "#list-result,.list-result"; }

                step = 6;


                WebView2.DevTools.Dom.HtmlElement elmResult = await WebView2Helper.FindElementSafe(Driver, prosesCode, true);
                // A missing container is treated as an empty result: the run is stopped and the
                // user is warned.
                if (elmResult == null)
                {
                    step = 7;
                    StopScrape();
                    AddLog(Sunny.UI.BaseConfig<FormTexts>.Current.NoResultStop, "“”‘’", true);
                    ShowWarningDialog(Sunny.UI.BaseConfig<FormTexts>.Current.NoResultStop, true);
                    return;
                }
                else
                {
                    // scrape rendered list results again - interval

                    step = 7; 
                    // GetList is awaited, so Session.Targets is complete before it is counted.
                    await GetList();

                    int count = Session.Targets.Count;
                    step = 8;
                    if (count > 0)
                    {
                        // GetDetail is async void and is not awaited, so this method returns while
                        // the details are still being fetched.
                        if (Session.IsProcessing) { GetDetail(); }
                    }
                    else
                    {
                        // No targets means nothing to visit; the listing stage is flagged as over
                        // before the stop.
                        Session.IsStopScroll = true;
                        AddLog(Sunny.UI.BaseConfig<FormTexts>.Current.NoResultStop, "”“’‘", true);
                        StopScrape();
                    }
                    
                }

               


            }
            catch (Exception ex)
            {
                AddLog(string.Format("GetListApi Index {0} - {1}", step, ex.Message), "‘”’“", true);
                StopScrape();
            }

        }
        

        private async void EntryPoint()
        {
            int step = 0;
            try
            {
                step = 1;
                await SetDataList(false);
                step = 2;
                int waitMax = 10000;
                int waited = 0;
                // 10000 / 100 gives 100 checks 100 ms apart, so the wait lasts at most about ten
                // seconds. Step 3 runs afterwards whether or not Browser was found.
                while (waited < waitMax / 100)
                {
                    if (Browser != null) { break; }
                    await Task.Delay(100);
                    waited++;
                }
                step = 3;
                await Browser.InitBrowser(); 
                 
            }
            catch (Exception ex)
            {
                AddLog(string.Format("GetDetailSetting Index {0} - {1}", step, ex.Message), "REZQBFBIVGAY", true);
            }
        }
         
    }
}
