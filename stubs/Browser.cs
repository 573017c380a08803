// Stand-in for the host's WebView2 browser (AxBrowser and its helpers) and for WebView2.DevTools.Dom.
// A browser is a renderer and is not rebuilt: the view is a plain text box showing the page's URL
// and text. Pages are read from a folder that mirrors the sites by host and path (index.html for a
// folder): OBSALIN_SITES, else the "sites" folder beside the program.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using AngleSharp.Html.Parser;
using Microsoft.Web.WebView2.Core;
using WebView2.DevTools.Dom;

namespace Obsalin.Shared
{
    public class ObsalinBrowserConfig
    {
        public bool IsDefaultImageDetection { get; set; }
        public string SessionFolder { get; set; }
        public string OpeningUrl { get; set; }
        public bool AutoInitBrowser { get; set; }
        public bool AutoInitDriver { get; set; }
        public bool AutoOpenDevTools { get; set; }
        public bool IsAllowImages { get; set; }
        public bool DeleteFolderBeforeStart { get; set; }
        public bool IsDebug { get; set; }
    }

    public class ObsalinEventArgs : EventArgs
    {
        public ObsalinEventArgs(string url) => Url = url;
        public string Url { get; }
    }

    /// <summary>Tells of page loads: ProgressReceived carries the percentage loaded.</summary>
    public class WebChromeClient
    {
        public event EventHandler<int> ProgressReceived;
        internal void OnProgress(object view, int progress) => ProgressReceived?.Invoke(view, progress);
    }

    /// <summary>The browser's view: shows the URL and the text of the page it holds.</summary>
    public class BrowserView : TextBox
    {
        readonly Dictionary<string, string> cache = new Dictionary<string, string>();
        Uri source;

        public BrowserView(string homeUrl)
        {
            HomeUrl = homeUrl;
            Multiline = true;
            ReadOnly = true;
            ScrollBars = ScrollBars.Vertical;
        }

        public string HomeUrl { get; }
        public string Content { get; private set; } = "";
        public WebChromeClient Client { get; set; }
        internal event Action<string> Loaded;

        public static string SitesFolder => Environment.GetEnvironmentVariable("OBSALIN_SITES") is string sites && sites != ""
            ? sites : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sites");

        public Uri Source
        {
            get => source;
            set => Load(value, false);
        }

        public void Reload()
        {
            if (source != null) Load(source, true);
        }

        /// <summary>Pages load at once, so there is nothing to stop.</summary>
        public void Stop() { }

        public void ClearCache() => cache.Clear();

        void Load(Uri url, bool fresh)
        {
            source = url;
            if (fresh || !cache.TryGetValue(url.AbsoluteUri, out var html))
            {
                var path = Path.Combine(SitesFolder, url.Host, Uri.UnescapeDataString(url.AbsolutePath).TrimStart('/'));
                if (Directory.Exists(path)) path = Path.Combine(path, "index.html");
                cache[url.AbsoluteUri] = html = File.Exists(path) ? File.ReadAllText(path)
                    : "<html><head><title>404 Not Found</title></head><body><h1>404 Not Found</h1><p>The page was not found.</p></body></html>";
            }
            Content = html;
            var document = new HtmlParser().ParseDocument(html);
            var lines = (document.Title + "\n" + document.Body?.TextContent).Split('\n').Select(l => l.Trim()).Where(l => l != "");
            Text = url.AbsoluteUri + Environment.NewLine + Environment.NewLine + string.Join(Environment.NewLine, lines);
            Client?.OnProgress(this, 100);
            Loaded?.Invoke(url.AbsoluteUri);
        }
    }

    public class AxBrowser
    {
        Regex[] filters = new Regex[0];

        public event Action BrowserInitiated;
        public event Action BrowserReady;
        public event Action DriverInitiated;
        public event EventHandler<ObsalinEventArgs> ResponseFiltered;

        public AxBrowser(ObsalinBrowserConfig cfg)
        {
            Cfg = cfg;
            WebView = new BrowserView(cfg.OpeningUrl) { Dock = DockStyle.Fill };
            WebView.Loaded += url =>
            {
                if (filters.Any(f => f.IsMatch(url))) ResponseFiltered?.Invoke(this, new ObsalinEventArgs(url));
            };
        }

        public ObsalinBrowserConfig Cfg { get; }
        public BrowserView WebView { get; }
        public WebView2DevToolsContext DevToolsContext { get; private set; }

        public WebChromeClient WebChromeClient
        {
            get => WebView.Client;
            set => WebView.Client = value;
        }

        public Task InitBrowser()
        {
            BrowserInitiated?.Invoke();
            BrowserReady?.Invoke();
            return NavigateAndWaitAsync(Cfg.OpeningUrl, 30000);
        }

        public Task InitDriver(string url)
        {
            DevToolsContext = new WebView2DevToolsContext(WebView);
            DriverInitiated?.Invoke();
            return Task.CompletedTask;
        }

        public Task NavigateAndWaitAsync(string url, int timeout)
        {
            WebView.Source = new Uri(url);
            return Task.CompletedTask;
        }

        /// <summary>Pages whose URL matches one of the wildcard filters raise ResponseFiltered.</summary>
        public void InitFilterUrl(string[] urls, CoreWebView2WebResourceContext context) =>
            filters = urls.Where(u => u != "").Select(u => new Regex("^" + Regex.Escape(u).Replace(@"\*", ".*") + "$")).ToArray();

        public void DisposeBrowser()
        {
            WebView.Parent?.Controls.Remove(WebView);
            WebView.Dispose();
        }
    }

    public static class WebView2Helper
    {
        /// <summary>Empties the view's cache of pages it has read and answers its home address.</summary>
        public static Task<string> ClearCache(BrowserView view)
        {
            view.ClearCache();
            return Task.FromResult(view.HomeUrl);
        }

        public static Task<WebView2.DevTools.Dom.HtmlElement> FindElementSafe(WebView2DevToolsContext context, string selector, bool ignoreErrors) =>
            context.FindElementSafe(selector, ignoreErrors);
    }
}

namespace WebView2.DevTools.Dom
{
    /// <summary>Reads the page that the browser's view holds.</summary>
    public class WebView2DevToolsContext
    {
        readonly Obsalin.Shared.BrowserView view;

        public WebView2DevToolsContext(Obsalin.Shared.BrowserView view) => this.view = view;

        public Task<string> GetContentAsync() => Task.FromResult(view.Content);

        /// <summary>The first element matching the selector, or null when none does.</summary>
        public Task<HtmlElement> FindElementSafe(string selector, bool ignoreErrors)
        {
            var element = new HtmlParser().ParseDocument(view.Content).QuerySelector(selector);
            return Task.FromResult(element == null ? null : new HtmlElement(element));
        }

        public Task DisposeAsync() => Task.CompletedTask;
    }

    public class HtmlElement
    {
        public HtmlElement(AngleSharp.Dom.IElement element) => Element = element;
        public AngleSharp.Dom.IElement Element { get; }
    }
}
