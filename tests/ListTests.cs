/*
 * Each test here builds a fresh Host with its own temporary folders and drives the work form
 * through its controls. It then checks the list store, the session's insert, update and ignored
 * counters, or the exported workbook. Rerun and Counts are helpers that start a further run in the
 * same host and read the three counters.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using Obsalin.Shared;
using Xunit;

namespace Tests
{
    public class ListTests
    {
        /// <summary>A run starts on the page the browser shows: back to the category page, as the user would.</summary>
        static void Rerun(Host host)
        {
            host.Ui(() => host.Browser().Source = new System.Uri("https://www.talbeza.com/pages/articles/"));
            // Start only sets the limit and presses the button, so the lists checked and the zero
            // waits set for the first run carry over.
            host.Start(2);
            // The wait needs the result grid to hold exactly two leads, so it passes only if a new
            // run replaces the earlier results instead of adding to them.
            host.Leads(2);
        }

        /// <summary>
        /// The order is inserts, updates, ignored, as in the arrays the tests compare against.
        /// </summary>
        static int[] Counts(Host host) => host.Ui(() => new[] { host.Session.JmlInsert, host.Session.JmlUpdate, host.Session.JmlIgnored });

        [Fact]
        public void LeadsLandInCheckedListsAsInsertsThenIgnoredThenUpdated()
        {
            using var host = new Host();
            host.Browser();
            host.CheckList("Cairo");
            host.Run(2);
            host.Leads(2);
            // Two lists are checked, Cairo here and Leads inside Run, and two leads go into each:
            // 2 × 2 = 4 inserts.
            Assert.Equal(new[] { 4, 0, 0 }, Counts(host));
            Assert.All(host.Ui(() => ListStore.GetLists()), list => Assert.Equal(new[] { "Nile Star Trading", "Cairo Print House" }, list.Leads.Select(l => l.Name)));

            Rerun(host);
            // The same two leads reach the same two lists unchanged, so all four are counted as
            // ignored.
            Assert.Equal(new[] { 0, 0, 4 }, Counts(host));

            var page = Path.Combine(host.Sites, "www.talbeza.com", "listing", "1.html");
            // Changing the phone on the first listing, and clearing the browser cache so the file
            // is read again, makes the first lead differ: it is updated in both lists (2) while
            // the second is ignored in both (2).
            File.WriteAllText(page, File.ReadAllText(page).Replace("+20 2 2345 6701", "+20 2 2345 9999"));
            host.Ui(() => host.Get<AxBrowser>("Browser").WebView.ClearCache());
            Rerun(host);
            Assert.Equal(new[] { 0, 2, 2 }, Counts(host));
            Assert.All(host.Ui(() => ListStore.GetLists()), list => Assert.Equal("+20 2 2345 9999", list.Leads[0].Phone));
        }

        [Fact]
        public void OnlyWithPhoneIgnoresALeadWithoutPhone()
        {
            using var host = new Host();
            host.Browser();
            host.Ui(() => host.Session.Cfg.IsSaveOnlyHasPhone = true);
            host.Run(5);
            host.Leads(5);
            // Only the Leads list is checked: the four leads with a phone are inserted and the one
            // without is ignored, yet the result grid still shows all five.
            Assert.Equal(new[] { 4, 0, 1 }, Counts(host));
            Assert.DoesNotContain(host.Ui(() => ListStore.GetLists()[0].Leads), l => l.Name == "Red Sea Travel");
        }

        [Fact]
        public void RefreshShowsNewListsAndKeepsTheChecks()
        {
            using var host = new Host();
            host.Browser();
            host.CheckList("Cairo");
            host.Ui(() => ListStore.AddList("Giza"));
            host.Click("BtnRefreshList");
            // Giza is added to the store directly, so only the refresh puts a second node in the
            // tree.
            host.WaitFor(() => host.Get<TreeView>("SaveToList").Nodes.Count == 2, "the new list");
            Assert.Equal("Cairo", host.Ui(() => host.Get<TreeView>("SaveToList").Text));
        }

        [Fact]
        public void AddListAddsANamedListAndNoneWithoutName()
        {
            using var host = new Host();
            host.Browser();
            host.Click("BtnAddList");
            // Click does not wait because the name box is modal; Answer types the name into its
            // Input field and presses OK.
            host.Answer("Save to list", true, "Luxor");
            host.WaitFor(() => host.Get<TreeView>("SaveToList").Nodes.Count == 1, "the new list");
            Assert.Equal("Luxor", host.Ui(() => ListStore.GetLists().Single().Name));

            host.Click("BtnAddList");
            // A blank name with OK and a name with Cancel both add nothing, so one list remains.
            host.Answer("Save to list", true, " ");
            host.Click("BtnAddList");
            host.Answer("Save to list", false, "Aswan");
            Assert.Single(host.Ui(() => ListStore.GetLists()));
        }

        [Fact]
        public void ExportWritesTheResults()
        {
            using var host = new Host();
            host.Run(2);
            host.Leads(2);
            host.Click("BtnExportToExcel");
            var exports = Path.Combine(host.Dir, "exports");
            // The export lands in the host folder's exports subfolder under a name matched by the
            // pattern, so the wait polls until the file appears.
            host.WaitFor(() => Directory.Exists(exports) && Directory.GetFiles(exports, "Talbeza.com_*.xlsx").Any(), "the export");
            using var book = new XLWorkbook(Directory.GetFiles(exports).Single());
            var rows = book.Worksheet(1).RangeUsed().RowsUsed().Select(r => r.Cell(1).GetString()).ToArray();
            // The first cell of each used row: the header, then the two leads in run order.
            Assert.Equal(new[] { "Name", "Nile Star Trading", "Cairo Print House" }, rows);
        }
    }
}
