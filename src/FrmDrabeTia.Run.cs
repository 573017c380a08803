/*
 * A run's two steps: GetList gathers the listing links page by page up to the limit, GetDetail
 * visits them one by one and turns each into a lead.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using AngleSharp.Dom;
using Obsalin.Dto;
using Obsalin.Shared;
using Sunny.UI;
using Z.ExtensionMethods;

namespace Obsalin
{
    public partial class FrmDrabeTia : FrmWithCallBack
    {
        /// <summary>
        /// Runs the listing stage, collecting target URLs page by page. The loop ends when
        /// Session.IsProcessing turns false, the limit is reached, or the page has no rel=next
        /// link. The browser stays on the last page visited, and IsStopScroll is set on every exit
        /// from the loop.
        /// </summary>
        private async Task GetList()
        {
            // The selector for the listing containers comes from the tool's process code. When
            // none is set, it falls back to "#thumblist_card".
            var processCode = App.ProsesCode(ToolId, "提取页面内容循环");
            if (processCode.IsNullOrEmpty()) processCode = "#thumblist_card";
            while (Session.IsProcessing)
            {
                // The page is parsed again on each pass, so it reflects the page reached by the
                // navigation at the end of the previous pass.
                var document = Parser.ParseDocument(await Driver.GetContentAsync());
                foreach (var link in document.QuerySelectorAll(processCode).SelectMany(list => list.QuerySelectorAll("a[href]")))
                {
                    // The limit is checked before each link, so a page adds only as many as fit.
                    // For example, with a limit of 10 and 8 targets held, at most 2 are added.
                    if (Session.Targets.Count >= Session.TargetLimit) break;
                    var url = new Uri(Browser.WebView.Source, link.GetAttribute("href")).AbsoluteUri;
                    // A URL already queued, or already present in the results, is skipped, so
                    // revisiting a page or resuming a run adds no duplicates.
                    if (Session.Targets.Any(t => t.Url == url) || Result.Datas.Any(l => l.Url == url)) continue;
                    Session.Targets.Add(new LeadTarget { Url = url });
                }
                AddLog(string.Format("Page {0}: {1} / {2}", Session.Page, Session.Targets.Count, Session.TargetLimit), "List", true);

                var nextPage = document.QuerySelector("a[rel=next]");
                // The loop stops right after the page where the limit was reached or where no next
                // link exists, without the wait below.
                if (Session.Targets.Count >= Session.TargetLimit || nextPage == null) break;
                // The wait is a random number of seconds between the configured minimum and
                // maximum, which is why it is multiplied by 1000 for Task.Delay.
                var interval = new RandomGenerator().RandomNumber(Session.Cfg.IntervalNextPageMin, Session.Cfg.IntervalNextPageMax);
                ShowWaiting(interval);
                await Task.Delay(interval * 1000);
                // The page counter goes up before navigating, so the log on the next pass shows
                // the new page number.
                Session.Page++;
                await Browser.NavigateAndWaitAsync(new Uri(Browser.WebView.Source, nextPage.GetAttribute("href")).AbsoluteUri, 30000);
            }
            Session.IsStopScroll = true;
        }

        /// <summary>
        /// Works through Session.Targets from the front, turning each page into a Lead. A target is
        /// removed only after its lead has been added, so a stop or an exception leaves the
        /// unvisited target queued. A completed pass saves to the chosen lists and stops the run.
        /// </summary>
        private async void GetDetail()
        {
            // errorStep records how far the current item got, and is written into the error log by
            // the catch block.
            int errorStep = 0;
            try
            {
                errorStep = 1;
                // Marks the detail stage in LastProcess; ApplySavedSessionState compares the same
                // value to resume this stage.
                Session.LastProcess = Module1.SERT(ConstantText01(), 720911208);
                Progres.Value = 0;
                // Math.Max keeps the maximum at 1 or more even when the queue is empty.
                Progres.Maximum = Math.Max(Session.Targets.Count, 1);
                while (Session.IsProcessing && Session.Targets.Count > 0)
                {
                    errorStep = 2;
                    var target = Session.Targets[0];
                    var interval = new RandomGenerator().RandomNumber(Session.Cfg.IntervalDetailMin, Session.Cfg.IntervalDetailMax);
                    ShowWaiting(interval);
                    await Task.Delay(interval * 1000);
                    // Checked again after the delay, so a stop during the wait starts no
                    // navigation; it returns without saving or calling StopScrape.
                    if (!Session.IsProcessing) return;

                    errorStep = 3;
                    await Browser.NavigateAndWaitAsync(target.Url, 30000);
                    var document = Parser.ParseDocument(await Driver.GetContentAsync());
                    errorStep = 4;
                    Result.Datas.Add(new Lead
                    {
                        Name = TextOf(document, ".name"),
                        Phone = TextOf(document, ".phone"),
                        Address = TextOf(document, ".address"),
                        Category = Session.Category,
                        Url = target.Url
                    });
                    Result.AdaPerubahan = true;
                    // Removes the same object that was read from index 0, so the next pass takes
                    // the following target.
                    Session.Targets.Remove(target);
                    AdvanceProgressBar();
                    CountNewMessage++;
                }
                // A stop during the loop returns here without the final save; only an emptied
                // queue goes on to save and stop.
                if (!Session.IsProcessing) return;
                AddLog(string.Format("{0}: {1}", BaseConfig<FormTexts>.Current.Successfully, Result.Datas.Count), "Done", true);
                SaveToMyObsaLin();
                StopScrape();
            }
            catch (Exception ex)
            {
                AddLog(string.Format("{1} - {0}", errorStep, ex.Message), FormTexts.dataFormat.代码错误, true);
                StopScrape();
            }
        }

        /// <summary>
        /// Returns the trimmed text of the first match, or "" when nothing matches, so every Lead
        /// field is non-null.
        /// </summary>
        private static string TextOf(IDocument document, string selector) => document.QuerySelector(selector)?.TextContent.Trim() ?? "";
    }
}
