/*
 * Runs the scraper end to end: a limited run, stopping, resuming a session left mid-run, picking a
 * category, double-clicking a result, skipping known targets, and a category page with no list.
 * Leads reads the result grid without waiting, and Idle reads the session's processing flag. Idle
 * is only called inside Ui or WaitFor, which run it on the UI thread.
 */
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json;
using Obsalin;
using Obsalin.Shared;
using Xunit;

namespace Tests
{
    public class RunTests
    {
        /// <summary>
        /// Unlike Host.Leads, this returns whatever the grid holds at once.
        /// </summary>
        static Obsalin.Dto.Lead[] Leads(Host host) => host.Ui(() => host.Get<AxScrape>("Result").Datas.ToArray());
        static bool Idle(Host host) => !host.Session.IsProcessing;

        [Fact]
        public void RunWithLimitFourGivesFourLeadsAndStops()
        {
            using var host = new Host();
            host.Run(4);
            var leads = host.Leads(4);
            Assert.Equal(new[] { "Nile Star Trading", "Cairo Print House", "Delta Fresh Foods", "Giza Stone Works" }, leads.Select(l => l.Name));
            Assert.Equal("+20 2 3777 0404", leads[3].Phone);
            Assert.Equal("12 Tahrir Street, Cairo", leads[0].Address);
            Assert.Equal("https://www.talbeza.com/listing/2.html", leads[1].Url);
            // The start button toggles between Start and Stop, so its text shows the run has
            // ended.
            Assert.Equal("Start", host.Ui(() => host.Get<Button>("BtnProses").Text));
        }

        [Fact]
        public void StartWithNoListWarnsAndStartsNothing()
        {
            using var host = new Host();
            host.Browser();
            host.Click("BtnProses");
            // Browser was awaited but no list was checked, so pressing Start only brings up the
            // warning.
            host.Answer("Select a list before you start", true);
            Assert.True(host.Ui(() => Idle(host) && host.Get<Button>("BtnProses").Enabled));
            Assert.Equal("https://www.talbeza.com/pages/articles/", host.Ui(() => host.Browser().Source.AbsoluteUri));
        }

        [Fact]
        public void StopEndsTheRun()
        {
            using var host = new Host();
            // A one-second wait before each detail page keeps the run going long enough to be
            // stopped after its first lead.
            host.Run(5, detail: 1);
            host.WaitFor(() => host.Get<AxScrape>("Result").Datas.Count >= 1, "a first lead");
            host.Click("BtnProses");
            host.WaitFor(() => Idle(host), "the run to stop");
            var url = host.Ui(() => host.Browser().Source);
            var count = Leads(host).Length;
            // Waiting longer than the detail wait shows that neither the page nor the lead count
            // moves after the stop.
            Thread.Sleep(2500);
            Assert.Equal(url, host.Ui(() => host.Browser().Source));
            Assert.Equal(count, Leads(host).Length);
            Assert.Contains(host.Ui(() => host.Get<AxLog>("Log").Datas.ToArray()), l => l.Category == "Canceled");
            // The session file is rewritten with the run marked as ended.
            Assert.False(JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(host.SessionFile)).IsProcessing);
        }

        [Fact]
        public void ResumeFinishesTheRemainingTargets()
        {
            string dir;
            using (var first = new Host())
            {
                dir = first.Dir;
                // A two-second detail wait leaves the run unfinished when the first host closes.
                first.Run(4, detail: 2);
                first.WaitFor(() => first.Get<AxScrape>("Result").Datas.Count >= 1, "a first lead");
                // A 100 ms autosave interval gets the session, with its first result, written to
                // disk before the host is disposed.
                first.Ui(() => first.Get<System.Timers.Timer>("timerSaveSetting").Interval = 100);
                first.WaitFor(() => JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(first.SessionFile)).Results.Count >= 1, "the autosave");
            }
            using var host = new Host(dir);
            // The second host on the same folder finds the session saved mid-run and asks whether
            // to keep it.
            host.Answer("did not finish", true);
            host.Browser();
            // The saved settings still carry the two-second detail wait, so the waits are zeroed
            // again.
            host.Fast();
            host.Click("BtnContinue");
            // The resumed run ends with four distinct leads: the one saved before and the three
            // remaining targets.
            Assert.Equal(4, host.Leads(4).Select(l => l.Url).Distinct().Count());
            Assert.Empty(host.Ui(() => host.Session.Targets));
        }

        [Fact]
        public void CategoryChoiceOpensItsPage()
        {
            using var host = new Host();
            var view = host.Browser();
            host.Ui(() => view.Source = new System.Uri("https://www.talbeza.com/listing/1.html"));
            var name = host.Ui(() => (string)host.Get<ComboBox>("Category").Items[1]);
            // GetCategoryId is private, so reflection reads the id the form derives from the
            // item's name.
            var id = (string)typeof(FrmDrabeTia).GetMethod("GetCategoryId", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(host.Form, new object[] { name });
            Assert.NotEmpty(id);
            host.Ui(() => host.Get<ComboBox>("Category").SelectedIndex = 1);
            // AbsoluteUri normalises the joined address so that it compares equal to the view's
            // source.
            var page = new System.Uri(host.Form.UrlUtama + "/pages/articles/" + id).AbsoluteUri;
            host.WaitFor(() => view.Source.AbsoluteUri == page, "the category page");
            Assert.Equal(name, host.Ui(() => host.Session.Category));
        }

        [Fact]
        public void DoubleClickedResultOpensItsUrl()
        {
            using var host = new Host();
            host.Run(2);
            // The grid is the first child control of the result view.
            var grid = (DataGridView)host.Ui(() => host.Get<AxScrape>("Result").Controls[0]);
            host.WaitFor(() => Idle(host) && grid.Rows.Count == 2, "two leads");
            host.Ui(() =>
            {
                // OnCellDoubleClick is protected; cell (0, 0) is the first lead, whose URL the
                // browser should open.
                grid.GetType().GetMethod("OnCellDoubleClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, 0) });
            });
            Assert.Equal("https://www.talbeza.com/listing/1.html", host.Ui(() => host.Browser().Source.AbsoluteUri));
        }

        [Fact]
        public void KnownTargetsAreSkippedAndTheLastPageEndsTheScroll()
        {
            using var host = new Host();
            var page2 = Path.Combine(host.Sites, "www.talbeza.com", "pages", "articles", "page-2.html");
            // A link to the first listing is added to page 2, so the run meets a target it already
            // has.
            File.WriteAllText(page2, File.ReadAllText(page2).Replace("<div id=\"thumblist_card\">", "<div id=\"thumblist_card\"><a href=\"/listing/1.html\">again</a>"));
            host.Run(10);
            // Even with a limit of 10 the run gives five distinct leads: the repeat is skipped,
            // and page 2, the last page, ends the scroll.
            Assert.Equal(5, host.Leads(5).Select(l => l.Url).Distinct().Count());
            Assert.Equal(2, host.Ui(() => host.Session.Page));
        }

        [Fact]
        public void MissingListStopsWithNoResult()
        {
            using var host = new Host();
            // The category page is replaced by one without any listing.
            File.WriteAllText(Path.Combine(host.Sites, "www.talbeza.com", "pages", "articles", "index.html"), "<html><body>Nothing here</body></html>");
            host.Run(4);
            host.Answer("No results found", true);
            host.WaitFor(() => Idle(host), "the run to stop");
            Assert.Empty(Leads(host));
            Assert.Contains(host.Ui(() => host.Get<AxLog>("Log").Datas.ToArray()), l => l.Message.StartsWith("No results found"));
        }
    }
}
