/*
 * Tests what the work form shows when it opens: with a new session, with saved values, and with a
 * session saved mid-run; it also checks the autosave and a stop from the host. DirWithSession
 * writes a session file into a fresh host folder before the Host is built, so the plug-in reads it
 * at start. Most checks run inside Ui because the controls belong to the shared UI thread.
 */
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Obsalin;
using Obsalin.Dto;
using Obsalin.Shared;
using Sunny.UI;
using Xunit;

namespace Tests
{
    public class StartTests
    {
        static string DirWithSession(AppSession session)
        {
            var dir = Host.NewDir();
            // The file name follows the host's fixed account, code C1 and id 7, which is where the
            // plug-in reads its session.
            File.WriteAllText(Host.SessionPath(dir), JsonConvert.SerializeObject(session));
            return dir;
        }

        // A Category item as FrmDrabeTia.Designer.cs writes it; Module1 is internal to the plug-in.
        static string DesignerItem(string text, int key) =>
            (string)typeof(FrmDrabeTia).Assembly.GetType("Module1").GetMethod("SERT").Invoke(null, new object[] { text, key });

        [Fact]
        public void OpensWithNewSessionAndCategoryPage()
        {
            using var host = new Host();
            var view = host.Browser();
            Assert.Equal("https://www.talbeza.com/pages/articles/", host.Ui(() => view.Source.AbsoluteUri));
            Assert.Contains("Nile Star Trading", host.Ui(() => view.Text));
            // A new session starts with a limit of 10 and no category chosen, and the log and
            // result views sit in their own tabs.
            Assert.Equal("10", host.Ui(() => host.Get<UITextBox>("LimitResults").Text));
            Assert.True(host.Ui(() => host.Get<AxLog>("Log").Parent == host.Get<System.Windows.Forms.TabPage>("TabLogs")
                && host.Get<AxScrape>("Result").Parent == host.Get<System.Windows.Forms.TabPage>("TabResult")));
            Assert.Equal(-1, host.Ui(() => host.Get<UIComboBox>("Category").SelectedIndex));
            Assert.Equal("", host.Ui(() => host.Session.Category));
        }

        [Fact]
        public void SavedSessionValuesComeBack()
        {
            // Building the category through the same routine as the combo's items makes it equal
            // to one of them, so the restored selection can be compared below.
            var session = new AppSession("talbezacom", "Talbeza.com", new AppSettings()) { TargetLimit = 25, IsDebug = true, IsLoadImage = true, Category = DesignerItem(@"癯癜癏癌癏瘎癘癋瘎癯癜癏盉瘎白癋癅癚盘癜盒", 841381418) };
            using var host = new Host(DirWithSession(session));
            host.Browser();
            Assert.Equal("25", host.Ui(() => host.Get<UITextBox>("LimitResults").Text));
            Assert.Equal(session.Category, host.Ui(() => host.Get<UIComboBox>("Category").SelectedItem));
            Assert.True(host.Ui(() => host.Get<UICheckBox>("IsDebug").Checked && host.Get<UICheckBox>("IsLoadImages").Checked));
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void SessionSavedMidRunAsks(bool continueIt)
        {
            // The session is saved as still running, with one old result and one old log entry.
            var session = new AppSession("talbezacom", "Talbeza.com", new AppSettings()) { IsProcessing = true };
            session.Results.Add(new Lead { Name = "Old", Url = "https://www.talbeza.com/listing/9.html" });
            session.Logs.Add(new Log { Message = "old log" });
            using var host = new Host(DirWithSession(session));
            host.Answer("did not finish", continueIt);
            host.Browser();
            Assert.Equal(continueIt, host.Ui(() => host.Get<UIButton>("BtnContinue").Visible));
            // Continuing restores the saved result and log; declining starts empty.
            Assert.Equal(continueIt ? 1 : 0, host.Ui(() => host.Get<AxScrape>("Result").Datas.Count));
            Assert.Equal(continueIt, host.Ui(() => host.Get<AxLog>("Log").Datas.Exists(l => l.Message == "old log")));
            // Whatever the answer, the session no longer counts as running once it is open.
            Assert.False(host.Ui(() => host.Session.IsProcessing));
        }

        [Fact]
        public void AutosaveWritesTheSession()
        {
            using var host = new Host();
            host.Browser();
            host.Ui(() =>
            {
                host.Get<UITextBox>("LimitResults").Text = "42";
                var timer = host.Get<System.Timers.Timer>("timerSaveSetting");
                // The autosave timer is sped up and started so that it writes the limit typed into
                // the box.
                timer.Interval = 100;
                timer.Enabled = true;
            });
            host.WaitFor(() => File.Exists(host.SessionFile), "the session file");
            Assert.Equal(42, JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(host.SessionFile)).TargetLimit);
        }

        [Fact]
        public void HostStopClosesTheFormAndReleasesTheBrowser()
        {
            using var host = new Host();
            var view = host.Browser();
            host.Ui(() => host.Plugin.Stop());
            // Stop closes the work form and disposes the browser view with it.
            host.WaitFor(() => host.Form.IsDisposed && view.IsDisposed, "the form to close");
        }
    }
}
