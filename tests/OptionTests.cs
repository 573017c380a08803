/*
 * Tests the other-options dialog, the limit box, the load-images and clear-cache controls, and the
 * indicator shown while a page loads. Settings clicks the options button without waiting, finds
 * the modal dialog among the open forms and sets one field by control name. It then presses OK or
 * Cancel and waits for the dialog to be disposed, so the steps that follow see its effect. Page
 * files are rewritten in the host's sites copy to tell a fresh load from a cached one.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json;
using Obsalin;
using Obsalin.Shared;
using Xunit;

namespace Tests
{
    public class OptionTests
    {
        /// <summary>Opens Other options, sets a field and presses OK or Cancel.</summary>
        static void Settings(Host host, string field, string value, bool ok)
        {
            host.Click("BtnOtherOptions");
            FrmIndonetworkCoIdSetting dialog = null;
            // The dialog is modal, so Click returns before it shows and it has to be polled for
            // among the open forms.
            host.WaitFor(() => (dialog = Application.OpenForms.OfType<FrmIndonetworkCoIdSetting>().FirstOrDefault()) != null, "the settings");
            host.Ui(() =>
            {
                // Find with true searches nested containers, so fields inside panels are found by
                // name.
                dialog.Controls.Find(field, true)[0].Text = value;
                ((Button)dialog.Controls.Find(ok ? "btnOK" : "btnCancel", true)[0]).PerformClick();
            });
            host.WaitFor(() => dialog.IsDisposed, "the settings to close");
        }

        [Fact]
        public void SettingsOkChangesAndSavesCancelChangesNothing()
        {
            using var host = new Host();
            host.Browser();
            Settings(host, "Username", "bob", true);
            Assert.Equal("bob", host.Ui(() => host.Session.Cfg.Username));
            // The file read right after OK already holds the new name, so OK writes the session
            // without waiting for the autosave.
            Assert.Equal("bob", JsonConvert.DeserializeObject<AppSession>(File.ReadAllText(host.SessionFile)).Cfg.Username);

            Settings(host, "Username", "eve", false);
            // Cancel leaves the value set by the earlier OK.
            Assert.Equal("bob", host.Ui(() => host.Session.Cfg.Username));
        }

        [Fact]
        public void ChangedFilterUrlRebuildsTheBrowserWithIt()
        {
            using var host = new Host();
            var oldView = host.Browser();
            Settings(host, "FilterUrls", "https://www.talbeza.com/listing/*", true);
            // Saving a new filter disposes the old view and builds a new browser, which is why the
            // browser is read from the field again below.
            host.WaitFor(() => oldView.IsDisposed && host.Get<AxBrowser>("Browser").WebView.Source != null, "the new browser");
            string filtered = null;
            host.Ui(() =>
            {
                var browser = host.Get<AxBrowser>("Browser");
                browser.ResponseFiltered += (s, e) => filtered = e.Url;
                browser.WebView.Source = new Uri("https://www.talbeza.com/pages/articles/page-2.html");
                // A page outside the listing pattern raises no filtered event; the checks run with
                // no wait, so the event is expected while the Source setter runs.
                Assert.Null(filtered);
                browser.WebView.Source = new Uri("https://www.talbeza.com/listing/3.html");
            });
            // A page matching the pattern raises the event with its URL.
            Assert.Equal("https://www.talbeza.com/listing/3.html", filtered);
        }

        [Fact]
        public void LimitBoxTakesDigitsAndEnterStartsARun()
        {
            using var host = new Host();
            host.Browser();
            host.Fast();
            host.CheckList("Leads");
            var limit = host.Ui(() => host.Get<TextBox>("LimitResults"));
            host.Ui(() => limit.Text = "3");
            host.Ui(() => limit.Text = "3x");
            // The text with a letter is refused and the session keeps the last valid limit, 3.
            Assert.Equal(3, host.Ui(() => host.Session.TargetLimit));
            host.Ui(() => limit.Text = "3");
            // OnKeyDown is protected, so it is invoked through reflection to make the box handle
            // Enter as it would a real key press.
            host.Ui(() => typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(limit, new object[] { new KeyEventArgs(Keys.Enter) }));
            host.Leads(3);
        }

        [Fact]
        public void NoLimitTextRunsWithTheDefaultLimit()
        {
            using var host = new Host();
            host.Browser();
            host.Fast();
            host.CheckList("Leads");
            // The no-limit text from the form texts gives the default limit of 10, and the run
            // stops after the five leads the site's pages hold.
            host.Ui(() => host.Get<TextBox>("LimitResults").Text = Sunny.UI.BaseConfig<FormTexts>.Current.NoLimit);
            host.Click("BtnProses");
            host.Leads(5);
            Assert.Equal(10, host.Ui(() => host.Session.TargetLimit));
        }

        [Fact]
        public void LoadImagesReloadsThePage()
        {
            using var host = new Host();
            var view = host.Browser();
            // The category page is rewritten, so only a fresh load shows the new text.
            File.WriteAllText(Path.Combine(host.Sites, "www.talbeza.com", "pages", "articles", "index.html"), "<html><body>Reloaded</body></html>");
            host.Ui(() => host.Get<CheckBox>("IsLoadImages").Checked = true);
            // No wait is made, so the reload is already done when the checkbox setter returns.
            Assert.Contains("Reloaded", host.Ui(() => view.Text));
            Assert.True(host.Ui(() => host.Get<AxBrowser>("Browser").Cfg.IsAllowImages));
        }

        [Fact]
        public void ClearCacheOnYesReadsPagesAgainAndGoesHome()
        {
            using var host = new Host();
            var view = host.Browser();
            File.WriteAllText(Path.Combine(host.Sites, "www.talbeza.com", "pages", "articles", "index.html"), "<html><body>Changed</body></html>");
            // The browser leaves the category page first so that coming back loads it again.
            host.Ui(() => view.Source = new Uri("https://www.talbeza.com/listing/1.html"));
            host.Click("MnClearCache");
            // Cancel keeps the cache, so returning to the page still shows the old copy.
            host.Answer("temizlemek", false);
            host.Ui(() => view.Source = new Uri("https://www.talbeza.com/pages/articles/"));
            Assert.DoesNotContain("Changed", host.Ui(() => view.Text));

            host.Ui(() => view.Source = new Uri("https://www.talbeza.com/listing/1.html"));
            host.Click("MnClearCache");
            host.Answer("temizlemek", true);
            // Yes clears the cache and goes back to the category page, which now shows the
            // rewritten file, and then a Tip window opens.
            host.WaitFor(() => view.Source.AbsoluteUri == "https://www.talbeza.com/pages/articles/", "the home page");
            Assert.Contains("Changed", host.Ui(() => view.Text));
            host.WaitFor(() => Application.OpenForms.Cast<Form>().Any(f => f.Text == "Tip"), "the tip");
        }

        [Fact]
        public void IndicatorShowsOnAPageLoadAndHidesOnTheTimer()
        {
            using var host = new Host();
            var view = host.Browser();
            var waiting = host.Ui(() => host.Get<ProgressBar>("Waiting"));
            host.WaitFor(() => !waiting.Visible, "the indicator to hide");
            host.Ui(() => view.Source = new Uri("https://www.talbeza.com/listing/2.html"));
            // The indicator shows as soon as a navigation starts, with no wait, and a timer hides
            // it later.
            Assert.True(host.Ui(() => waiting.Visible));
            host.WaitFor(() => !waiting.Visible, "the indicator to hide");
        }
    }
}
