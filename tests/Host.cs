// Runs the example's host window with the plug-in on an STA thread with its own message loop, with
// the host's folders and the sites folder in a temporary directory, and acts through the controls.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Example;
using Obsalin;
using Obsalin.Shared;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public sealed class Host : IDisposable
    {
        /// <summary>
        /// The one UI thread of all the tests: under Mono the Windows Forms synchronization context
        /// posts every continuation to the thread that first made it.
        /// </summary>
        static readonly Control loop = StartLoop();

        public readonly string Dir;
        public readonly Account Account = new Account { Code = "C1", Id = "7" };
        public FrmMenu Menu;
        public AppPlugin Plugin;

        public Host(string dir = null)
        {
            Dir = dir ?? NewDir();
            Environment.SetEnvironmentVariable("OBSALIN_HOME", Dir);
            Environment.SetEnvironmentVariable("OBSALIN_SITES", Sites);
            loop.BeginInvoke(new Action(() =>
            {
                var menu = new FrmMenu();
                Plugin = new AppPlugin(Account, menu);
                menu.Open(Plugin);
                Menu = menu;
                menu.Show();
            }));
        }

        static Control StartLoop()
        {
            Control control = null;
            var ready = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                control = new Control();
                control.CreateControl();
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
            // Ends the loop before the runner unloads the domain, which would abort the thread mid-paint.
            AppDomain.CurrentDomain.DomainUnload += (s, e) =>
            {
                control.BeginInvoke(new Action(Application.ExitThread));
                thread.Join(10000);
            };
            return control;
        }

        /// <summary>A temporary folder for the host, with a copy of the sites.</summary>
        public static string NewDir()
        {
            var dir = Path.Combine(Path.GetTempPath(), "drabetia-" + Guid.NewGuid().ToString("N"));
            Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sites"), Path.Combine(dir, "sites"));
            Directory.CreateDirectory(Path.Combine(dir, "sessions"));
            return dir;
        }

        public string Sites => Path.Combine(Dir, "sites");
        public FrmDrabeTia Form => Plugin.FrmPlugin;
        public AppSession Session => Get<AppSession>("Session");
        public string SessionFile => SessionPath(Dir);
        public static string SessionPath(string dir) => Path.Combine(dir, "sessions", "talbezacom_C1_7.json");

        /// <summary>A private member of the work form: its controls, panels, browser and session.</summary>
        public T Get<T>(string name) => (T)typeof(FrmDrabeTia).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);

        public T Ui<T>(Func<T> func)
        {
            for (int i = 0; Menu == null; i++) { Assert.True(i < 300, "the host window did not open"); Thread.Sleep(50); }
            return (T)loop.Invoke(func);
        }

        public void Ui(Action action) => Ui(() => { action(); return 0; });

        /// <summary>Clicks a button or menu item of the work form without waiting, as a box it opens would block.</summary>
        public void Click(string control)
        {
            Ui(() => 0);
            loop.BeginInvoke(new Action(() => ((dynamic)Get<object>(control)).PerformClick()));
        }

        /// <summary>Makes a list in the store, refreshes the form's lists and checks it.</summary>
        public void CheckList(string name)
        {
            Ui(() => ListStore.AddList(name));
            Click("BtnRefreshList");
            WaitFor(() => Get<TreeView>("SaveToList").Nodes.Find(ListStore.GetLists().Last().Id, false).Any(), "the new list");
            Ui(() => Get<TreeView>("SaveToList").Nodes[Get<TreeView>("SaveToList").Nodes.Count - 1].Checked = true);
        }

        /// <summary>Starts a run with the limit, waits of zero but the detail wait, into a new list.</summary>
        public void Run(int limit, int detail = 0)
        {
            Browser();
            Fast(detail);
            CheckList("Leads");
            Start(limit);
        }

        public void Start(int limit)
        {
            Ui(() => Get<TextBox>("LimitResults").Text = limit.ToString());
            Click("BtnProses");
        }

        /// <summary>Waits for the end of a run that gives <paramref name="leads"/> leads.</summary>
        public Obsalin.Dto.Lead[] Leads(int leads)
        {
            WaitFor(() => !Session.IsProcessing && Get<AxScrape>("Result").Datas.Count == leads, leads + " leads");
            return Ui(() => Get<AxScrape>("Result").Datas.ToArray());
        }

        public void WaitFor(Func<bool> condition, string what, int seconds = 20)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!Ui(condition)) { Assert.True(DateTime.Now < end, "timed out waiting for " + what); Thread.Sleep(50); }
        }

        /// <summary>The browser view once the plug-in has started and opened its first page.</summary>
        public BrowserView Browser()
        {
            WaitFor(() => Get<AxBrowser>("Browser")?.WebView.Source != null, "the browser");
            return Ui(() => Get<AxBrowser>("Browser").WebView);
        }

        /// <summary>Waits for a modal box whose text holds <paramref name="text"/>, then answers it.</summary>
        public void Answer(string text, bool ok, string input = null)
        {
            Form box = null;
            WaitFor(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Controls.Cast<Control>().Any(c => c.Text.Contains(text)))) != null, "a box saying " + text);
            Ui(() =>
            {
                if (input != null) box.Controls["Input"].Text = input;
                box.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<Button>()).First(b => b.Text == (ok ? "OK" : "Cancel")).PerformClick();
            });
        }

        /// <summary>Sets the session's waits to zero, the detail wait to <paramref name="detail"/> seconds.</summary>
        public void Fast(int detail = 0) => Ui(() =>
        {
            var cfg = Session.Cfg;
            cfg.IntervalListMin = cfg.IntervalListMax = cfg.IntervalNextPageMin = cfg.IntervalNextPageMax = 0;
            cfg.IntervalDetailMin = cfg.IntervalDetailMax = detail;
        });

        public void Dispose() => Ui(() => Menu.Close());

        static void Copy(string from, string to)
        {
            foreach (var file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            {
                var target = to + file.Substring(from.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
        }
    }
}
